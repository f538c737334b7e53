/*
 * Start sends each listed name as a message to this GameObject, in array order.
 */
using UnityEngine;

public class CallFunctionsOnStart : MonoBehaviour {
	
	public string[] functionNames;
	
	void Start() {
		foreach(string szFunction in functionNames) {		
			gameObject.SendMessage(szFunction);
		}
	}
}
