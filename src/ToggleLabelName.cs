using UnityEngine;

/// <summary>
/// Switches its UILabel between the starting text and otherName on each ToggleName call. Without a
/// UILabel it does nothing.
/// </summary>
public class ToggleLabelName : MonoBehaviour {
	
	public string otherName;
	
	private string szName;
	
	private bool bToggled = false;
	private UILabel label;
	
	// Use this for initialization
	void Start () {
		label = GetComponent<UILabel>();
		
		if(label)
		{
			// The starting text is saved so the second toggle can restore it.
			szName = label.text;
			
		}
	}
	
	void ToggleName()
	{
		bToggled = !bToggled;
		
		if(bToggled)
		{
			if(label)
			{
				label.text = otherName;
			}
		}
		else if(label)
		{
			label.text = szName;
		}
	}
}
