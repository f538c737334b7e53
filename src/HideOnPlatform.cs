/*
 * Deactivates its object at start whenever the bAndroid flag is set.
 */
using UnityEngine;

public class HideOnPlatform : MonoBehaviour {

	public bool bWeb;
	public bool bEditor;
	public bool bIOS;
	public bool bAndroid;
	public bool bAmazon;
	public bool bMac;

	// Use this for initialization
	void Start () 
	{
		if(bAndroid)
			gameObject.SetActive(false);	
	}
}
