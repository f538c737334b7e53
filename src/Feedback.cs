/*
 * Opens an email composer for feedback a short moment after Email is called.
 */
using UnityEngine;

public class Feedback : MonoBehaviour {

	bool bSending;

	void Email()
	{
		// bSending drops repeat calls until the delayed Send has run and cleared it.
		if(!bSending)
		{
			bSending = true;
			Invoke("Send", 0.2f);
		}
	}

	void Send()
	{
		EtceteraAndroid.showEmailComposer("feedback@support.example", "Feedback for Kick The Dummy", "Enter Message Here:\n\n\n\n\n" + "----------------------------------------------------------------------\n" + "For a reply for tech support, delete the following text:  D3L3T3M3", false);

		bSending = false;
	}
}
