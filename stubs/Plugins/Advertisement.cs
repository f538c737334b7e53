// Stand-in for the Unity Ads plug-in: always supported, ready once initialised, every show finishes.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		internal static bool s_bInitialised;
		public static bool allowPrecache;
		public static bool isSupported => true;

		public static void Initialize(string appId, bool testMode) {
			s_bInitialised = true;
		}

		public static bool isReady(string zone) {
			return s_bInitialised;
		}

		public static void Show(string zone, ShowOptions options = null) {
			Debug.Log("Unity Ads: showing zone " + zone);
			// Unlike Unity Ads, the callback runs at once and always gets Finished.
			if(options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
		}
	}
}
