/*
 * Hides objToDeactivate in Awake and shows it again fTimeToActivate seconds later.
 */
using UnityEngine;

public class DeactivateOnAwakeActivateAfterSeconds : MonoBehaviour {
	
	public GameObject objToDeactivate;
	public float fTimeToActivate;
	
	void Awake() {
		objToDeactivate.SetActive(false);
		Invoke("ReActivate",fTimeToActivate);
	}
	
	void ReActivate() {
		objToDeactivate.SetActive(true);	
	}
}
