/*
 * Shows a top banner and interstitial ads from AdMob, with Chartboost and a UnityAds component as
 * alternatives. Start stores the instance in a static field, requests the banner and loads the
 * first interstitial; only that first load hides the loading screen. Whenever an AdMob
 * interstitial is not ready or has just closed, a fresh one is requested. Most show methods try
 * one network and fall back to the other, and the static rV records which network was picked or
 * used.
 */
using UnityEngine;
using System;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using ChartboostSDK;
using Kakera;
using KGFUtils.Settings;

public class Ads : MonoBehaviour {
	public const string				BANNERID						= "ca-app-pub-0000000000000000/0000000000";
	public const string				INTERSID						= "ca-app-pub-0000000000000000/1111111111";

	/// <summary>
	/// Set in Start so other code can call these methods through it.
	/// </summary>
	public static Ads				ads;
	public static bool				HasPlayedGame					= false;
	public static bool				LoadingAdsShowed				= false;
	public static BannerView		_bannerView;

	private static InterstitialAd	interstitial;

	/// <summary>
	/// Cleared by the first OnAdLoaded, so the loading screen is hidden only once.
	/// </summary>
	public static bool				bFirst							= true;
	private static int 				show3Ads						= -1;
	public static int				rV								= -1;
	public static int				showAdsCount					= 0;

	// Use this for initialization
	void Start () {
		Ads.ads							= this;
		
		showAdmob ();
		loadAdMobInterstitial ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showAdmob(){
		try {
			// Exceptions while creating or loading the banner are caught and dropped.
			_bannerView				= new BannerView(BANNERID, AdSize.Banner, AdPosition.Top);
			AdRequest request 		= new AdRequest.Builder().Build();
			_bannerView.LoadAd(request);
		}catch(Exception){
		}
	}
	

	public void loadAdMobInterstitial(){
		interstitial				= new InterstitialAd(INTERSID);
		// Only this first interstitial gets the loaded handler, which ties it to the loading
		// screen.
		interstitial.OnAdLoaded 	+= HandleInterstitialLoaded2;
		interstitial.OnAdClosed		+= AdClosed;
		
		AdRequest request 			=  new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}
	
	/// <summary>
	/// Reloads skip OnAdLoaded so later loads never touch the loading screen; AdClosed is
	/// reattached because each call destroys the interstitial and creates a new one.
	/// </summary>
	public void loadAdMobInterstitialM2(){
		interstitial.Destroy();
		interstitial				= new InterstitialAd(INTERSID);
		interstitial.OnAdClosed		+= AdClosed;
		
		AdRequest request 			=  new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}
	
	public bool CheckInterstitialLoaded(){
		// When the ad is not ready, this also requests a fresh interstitial before returning
		// false.
		if(!interstitial.IsLoaded()){
			loadAdMobInterstitialM2();
			return false;
		}else{
			return true;
		}
	}
	
	public void showAdMobInterstitial(){
		if(interstitial.IsLoaded()){
			interstitial.Show();
		}else{
			// With no AdMob ad ready, a cached Chartboost interstitial is shown if there is one,
			// and rV becomes 0. Chartboost is re-cached and AdMob reloaded either way.
			if(Chartboost.hasInterstitial(CBLocation.Default)){
				Chartboost.showInterstitial(CBLocation.Default);
				rV						= 0;
			}
			Chartboost.cacheInterstitial(CBLocation.Default);
			loadAdMobInterstitialM2();
		}
	}
	
	public void HandleInterstitialLoaded2(object sender, EventArgs args)
	{
		if(bFirst){
			bFirst					= false;
			Loading.loadScript.HideLoadingDeleay();
		}
	}

	public void AdClosed(object sender, EventArgs args)
	{
		loadAdMobInterstitialM2();
	}
	
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
	}
	
	public void showAllAds() {
		// Range(0, 3) yields 0, 1 or 2, so the default branch is never reached. In case 2, if
		// UnityAds reports nothing shown, a coin flip picks AdMob or Chartboost.
		rV								= UnityEngine.Random.Range(0, 3);
		switch(rV){
		case 0:
			showChartboost();
			break;
		case 1:
			showAdMobInterstitial();
			break;
		case 2:
			if(UnityAds.unityads.ShowAds() == false) {
				if(UnityEngine.Random.Range(0, 2) == 1) {
					showAdMobInterstitial();
				} else {
					showChartboost();
				}
			}

			break;
		default:
			showAdMobInterstitial();
			break;
		}
		
		showAdsCount++;
	}

	public int getShowAdsIndex() {
		// Returns 0 or 1 for ShowAllAdsByIndex (Chartboost or AdMob). Until showAllAds has run
		// once, it is forced to 1, which is AdMob.
		rV								= UnityEngine.Random.Range(0, 2);
		if (showAdsCount == 0) {
			rV							= 1;
		}

		return rV;
	}

	public void ShowAllAdsByIndex(int index){
		switch(index) {
		case 0:
			showChartboost();
			break;
		case 1:
			showAdMobInterstitial();
			break;
		default:
			showAdMobInterstitial();
			break;
		}

	}
	
	public void showChartboostTest() {
		
		int random						= UnityEngine.Random.Range(0, 2);
		if(random == 1){
			Chartboost.showRewardedVideo(CBLocation.Default);
		}else{
			Chartboost.showInterstitial(CBLocation.Default);
		}
	}
	
	public void showChartboost(){
		// The AdMob interstitial is refreshed if it is not ready. When Chartboost has nothing
		// cached, rV is set to 1 and AdMob is tried instead.
		if(!CheckInterstitialLoaded()){
			loadAdMobInterstitialM2();
		}
		if(!Chartboost.hasInterstitial(CBLocation.Default)){
			rV						= 1;
			showAdMobInterstitial();
		}else{
			Chartboost.showInterstitial(CBLocation.Default);
		}
		
		Chartboost.cacheInterstitial(CBLocation.Default);
	}
	
	public bool showAdMobInterstitialOnly(){
		// Works like showAdMobInterstitial but has no Chartboost fallback and reports whether an
		// ad was shown.
		if(interstitial.IsLoaded()){
			interstitial.Show();
			return true;
		}else{
			loadAdMobInterstitialM2();
		}
		return false;
	}

	public bool showChartboostOnly(){
		if(!CheckInterstitialLoaded()){
			loadAdMobInterstitialM2();
		}
		// Returns true only when Chartboost had an interstitial, and re-caches it in both cases.
		if(Chartboost.hasInterstitial(CBLocation.Default)){
			Chartboost.showInterstitial(CBLocation.Default);
			Chartboost.cacheInterstitial(CBLocation.Default);
			return true;
		}
		
		Chartboost.cacheInterstitial(CBLocation.Default);
		return false;
	}
	
	

	public void displayAdmob(){
		_bannerView.Show();
	}
	
	public void hideAdmob(){
		_bannerView.Hide();
	}
}
