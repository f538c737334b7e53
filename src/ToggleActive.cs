using UnityEngine;
using System.Collections;

/// <summary>
/// Switches which of two groups is highlighted. Each child of obj and obj2 must have a child named
/// "UISlicedSprite", which is shown or hidden. Start shows obj's sprites and hides obj2's. Each
/// click swaps which group shows its sprites, swaps the world positions of the two roots, and asks
/// both UITables to lay themselves out again. MakeActive is a coroutine that activates a given
/// object after a delay in seconds.
/// </summary>
public class ToggleActive : MonoBehaviour {

	public GameObject obj;
	public GameObject obj2;
	
	private bool bToggled = false;
	
	// Use this for initialization
	void Start () {
	
		foreach(Transform child in obj.transform)
		{
			// Find returns null when the named child is missing, so SetActive would throw.
			child.Find("UISlicedSprite").gameObject.SetActive(true);
		}
		
		foreach(Transform child in obj2.transform)
		{
			child.Find("UISlicedSprite").gameObject.SetActive(false);
		}
		
		obj.gameObject.GetComponent<UITable>().repositionNow = true;
	}
	
	void OnClick()
	{
		bToggled = !bToggled;
		
		if(bToggled)
		{
			foreach(Transform child in obj.transform)
			{
				child.Find("UISlicedSprite").gameObject.SetActive(false);
			}
			
			foreach(Transform child in obj2.transform)
			{
				child.Find("UISlicedSprite").gameObject.SetActive(true);
			}
			
			// switch spots
			
			Vector3 v = obj.transform.position;
			
			obj.transform.position = obj2.transform.position;
			obj2.transform.position = v;
		}
		else
		{
			foreach(Transform child in obj.transform)
			{
				child.Find("UISlicedSprite").gameObject.SetActive(true);
			}
			
			foreach(Transform child in obj2.transform)
			{
				child.Find("UISlicedSprite").gameObject.SetActive(false);
			}
			
			// switch spots
			
			Vector3 v = obj.transform.position;
			
			obj.transform.position = obj2.transform.position;
			obj2.transform.position = v;
		}
		
		// Both tables are repositioned because each one's sprite visibility just changed.
		obj.gameObject.GetComponent<UITable>().repositionNow = true;
		obj2.gameObject.GetComponent<UITable>().repositionNow = true;
	}
	
	IEnumerator MakeActive(float waitTime, GameObject ob)
	{
		yield return new WaitForSeconds(waitTime);
		
		ob.SetActive(true);
	}
}
