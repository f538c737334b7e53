// Stand-in for the promo SDK's binding: each call logs its name.
using UnityEngine;

public static class PPPromoBinding {
	public static void triggerCustomEvent(string eventName) {
		Debug.Log("PPPromoBinding.triggerCustomEvent: " + eventName);
	}

	public static void moreGreatApps() {
		Debug.Log("PPPromoBinding.moreGreatApps");
	}

	public static void applicationDidLaunchDontShowAdPromos() {
		Debug.Log("PPPromoBinding.applicationDidLaunchDontShowAdPromos");
	}

	public static void userDidPurchaseAdRemoval() {
		Debug.Log("PPPromoBinding.userDidPurchaseAdRemoval");
	}
}
