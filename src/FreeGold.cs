using UnityEngine;
using System.Collections;

/// <summary>
/// Offers cash for a rewarded video: the button shows only once an ad is available, and a "Yes" on
/// the native alert plays it.
/// </summary>
public class FreeGold : MonoBehaviour {

	public GameObject objToEnableDisable;
	bool bEnabled;
	public int nGoldPerView = 200;

	// Use this for initialization
	void Start () 
	{
		EtceteraAndroidManager.alertButtonClickedEvent += AlertClicked;
	}

	void OnDestroy()
	{
		// Unhooks the static event so a destroyed instance is not called by later alerts.
		EtceteraAndroidManager.alertButtonClickedEvent -= AlertClicked;
	}

	void OnEnable()
	{
		StartCoroutine(ShowButtonCheck());
	}

	/// <summary>
	/// Polls once a second until a video is available, then shows the button and ends; it never
	/// hides the button itself.
	/// </summary>
	IEnumerator ShowButtonCheck()
	{
		while(true)
		{
			if(AdsManager.VideoIncentiveAvailable())
			{
				Debug.Log(AdsManager.VideoIncentiveAvailable());
				objToEnableDisable.SetActive(true);
				break;
			}

			yield return new WaitForSeconds(1.0f);
		}

	}

	void IncentiveVideoFinished(string id)
	{
		UpdateCash.AddCash(nGoldPerView);
		EtceteraAndroid.showToast("You gained " + nGoldPerView + " Cash for viewing this video.", false);
	}

	void Clicked()
	{
		// Hides the button while the alert is up, so it cannot be pressed twice.
		objToEnableDisable.SetActive(false);
		EtceteraAndroid.showAlert("Watch Video Ad?", "Watch a video ad for " + nGoldPerView + " Cash?", "Yes", "No");
	}

	void AlertClicked(string value)
	{	
		// Compares against the button label passed to showAlert, so both strings must change
		// together.
		if(value == "Yes")
		{
			AdsManager.ShowVideoAdIncentive(IncentiveVideoFinished);
		}
		// Restarts polling whatever the answer, since a video that does not finish never calls
		// back; the button comes back when another video is ready.
		StartCoroutine(ShowButtonCheck());
	}
}
