using UnityEngine;

/// <summary>
/// On the character's root: receives DecapitateCharacter's message and lets the head fall off.
/// </summary>
public class Decapitate : MonoBehaviour {
	
	public Transform head;
	
	void DoDecapitate() {
		Destroy(head.GetComponent<Joint>());
		head.parent = null;
		head.rigidbody.isKinematic = false;
	}
}
