// Stand-in for Unity's Social API (game services): reports are logged and always succeed.
using System;

namespace UnityEngine
{
	public static class Social {
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			Debug.Log("Social: " + achievementID + " " + progress);
			callback(true);
		}
	}
}
