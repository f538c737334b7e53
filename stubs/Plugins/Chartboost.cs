// Stand-in for the Chartboost plug-in: one cached interstitial that a show uses up.
using UnityEngine;

namespace ChartboostSDK {
	public enum CBLocation { Default }

	public static class Chartboost {
		internal static bool s_bCached;

		public static void setAutoCacheAds(bool autoCacheAds) {
		}

		public static void cacheInterstitial(CBLocation location) {
			s_bCached = true;
		}

		public static bool hasInterstitial(CBLocation location) {
			return s_bCached;
		}

		public static void showInterstitial(CBLocation location) {
			Debug.Log("Chartboost: showing interstitial at " + location);
			s_bCached = false;
		}
	}
}
