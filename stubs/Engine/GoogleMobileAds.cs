// Stand-in for the AdMob SDK (GoogleMobileAds): no ad network is reached. An interstitial loads at
// once while the network has a fill; Show prints, unloads and closes it; Destroy unloads it.
// Banners print.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdSize
	{
		Banner
	}

	public enum AdPosition
	{
		Top
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class BannerView
	{
		public BannerView (string adUnitId, AdSize size, AdPosition position)
		{
		}

		public void LoadAd (AdRequest request)
		{
			Debug.Log ("AdMob banner loaded");
		}

		public void Show ()
		{
			Debug.Log ("AdMob banner shown");
		}

		public void Hide ()
		{
			Debug.Log ("AdMob banner hidden");
		}
	}

	public class InterstitialAd
	{
		/// <summary>
		/// Whether the network has an ad to give; a test sets it false for "no fill".
		/// </summary>
		public static bool fill = true;
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<EventArgs> OnAdClosed;
		bool loaded = false;

		public InterstitialAd (string adUnitId)
		{
		}

		public void LoadAd (AdRequest request)
		{
			loaded = fill;
			if (loaded && OnAdLoaded != null) {
				OnAdLoaded (this, EventArgs.Empty);
			}
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Destroy ()
		{
			loaded = false;
		}

		public void Show ()
		{
			Debug.Log ("AdMob interstitial shown");
			loaded = false;
			if (OnAdClosed != null) {
				OnAdClosed (this, EventArgs.Empty);
			}
		}
	}
}
