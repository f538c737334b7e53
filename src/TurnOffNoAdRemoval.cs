using UnityEngine;

/// <summary>
/// Hides the object unless the AdRemoval flag is positive. The AdRemoved message shows it again.
/// </summary>
public class TurnOffNoAdRemoval : MonoBehaviour {
	
	void Awake()
	{
		if(CryptoPlayerPrefs.GetInt("AdRemoval") <= 0)
			gameObject.SetActive(false);
	}
	
	void AdRemoved()
	{
		gameObject.SetActive(true);
	}
}
