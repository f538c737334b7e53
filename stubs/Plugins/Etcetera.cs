// Stand-in for the Etcetera Android plug-in: native dialogs are logged, the host answers alerts.
using System;
using UnityEngine;

public static class EtceteraAndroid {
	public static void showAlert(string title, string message, string positiveButton, string negativeButton) {
		Debug.Log("Alert: " + title + " | " + message + " [" + positiveButton + "] [" + negativeButton + "]");
	}

	public static void showToast(string text, bool useShortDuration) {
		Debug.Log("Toast: " + text);
	}

	public static void showEmailComposer(string toAddress, string subject, string text, bool isHTML) {
		Debug.Log("E-mail to " + toAddress + ": " + subject + "\n" + text);
	}
}

public static class EtceteraAndroidManager {
	public static event Action<string> alertButtonClickedEvent;

	// Host-facing: the user pressed the alert button with this label.
	public static void alertButtonClicked(string szButton) {
		if(alertButtonClickedEvent != null) alertButtonClickedEvent(szButton);
	}

	internal static void Reset() {
		alertButtonClickedEvent = null;
	}
}
