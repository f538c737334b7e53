using UnityEngine;

/// <summary>
/// Shows the object only while the AdRemoval flag is not positive. The AdRemoved message hides it.
/// </summary>
public class TurnOnNoAdRemoval : MonoBehaviour {
	
	void Awake()
	{
		if(CryptoPlayerPrefs.GetInt("AdRemoval") <= 0)
			gameObject.SetActive(true);
		else
			gameObject.SetActive(false);
	}
	
	void AdRemoved()
	{
		gameObject.SetActive(false);
	}
}
