// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no ad network is reached. An ad is
// always ready; Show prints and reports Finished.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool IsReady (string placementId)
		{
			return true;
		}

		public static void Show (string placementId, ShowOptions showOptions)
		{
			Debug.Log ("Unity Ads " + placementId + " shown");
			if (showOptions.resultCallback != null) {
				showOptions.resultCallback (ShowResult.Finished);
			}
		}
	}
}
