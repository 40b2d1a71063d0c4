// Stand-in for the Chartboost SDK: no ad network is reached. An interstitial is there after a
// cache and gone after a show; no more-apps page is ever cached. Shows print.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static CBLocation Default = new CBLocation ();
	}

	public class Chartboost
	{
		static bool cached = false;

		public static bool hasInterstitial (CBLocation location)
		{
			return cached;
		}

		public static void cacheInterstitial (CBLocation location)
		{
			cached = true;
		}

		public static void showInterstitial (CBLocation location)
		{
			if (cached) {
				Debug.Log ("Chartboost interstitial shown");
			}
			cached = false;
		}

		public static void showRewardedVideo (CBLocation location)
		{
			Debug.Log ("Chartboost rewarded video shown");
		}

		public static bool hasMoreApps (CBLocation location)
		{
			return false;
		}

		public static void showMoreApps (CBLocation location)
		{
			Debug.Log ("Chartboost more apps shown");
		}
	}
}
