/*
 * Every 1–1.5 s, after a random start of 0–0.5 s, checks the preference named after this
 * GameObject. Once it is positive, hides itemsToHideOnUnlock and removes this component.
 */
using UnityEngine;

public class CheckUnlocked : MonoBehaviour {
	
	public GameObject itemsToHideOnUnlock;
	
	private string inappName;
	public string defaultUnlockedName;
	
	void Start() {
		inappName = gameObject.name;
		if(inappName == defaultUnlockedName) {
			CryptoPlayerPrefs.SetInt(inappName,1);	
		}
		
		InvokeRepeating("DoUpdate",Random.Range(0f,0.5f),Random.Range(1f,1.5f));
	}
	
	void DoUpdate() {
		if(CryptoPlayerPrefs.GetInt(inappName) > 0) {
			itemsToHideOnUnlock.SetActive(false);
			Destroy(this);	
		}
	}
}
