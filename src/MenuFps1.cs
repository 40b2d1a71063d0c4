/*
 * Drives the main menu. Start sets player blood to 100; on the first start it hides the menu and
 * shows loading, and on later starts it calls the store's ShowWp. OnClick sends menu buttons,
 * matched by name, to store, settings, ad, share and rating calls. ShowMenu fades the menu through
 * the AlphaTween.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using ChartboostSDK;






public class MenuFps1 : MonoBehaviour {
	public GameObject menuFps1;

	
	/// <summary>
	/// Static, so it keeps its value when the scene reloads, and later Start calls skip the loading
	/// screen.
	/// </summary>
	public static bool bStarted = false;

	public AlphaTween at;


	public static MenuFps1 menuScript = null;

	void Start () {
		PlayerRManager.player.blood = 100;

		menuScript = this;
		if (bStarted == false) {
			ShowMenu (false);
			Loading.loadScript.ShowLoading (true);
		} else {
			StoreFps1.storeScript.ShowWp();
		}
		bStarted = true;
	}

	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape)){
			ExitFps1.exitScript.ShowExit(true);
			Ads.ads.showAllAds ();
		}
	}

	public void OnClick(){
		// Clicks are ignored while the game is in any other state, such as MAP or RATE.
		if (GameR.gameState != GameState.MENU)
			return;
		string btnname = UIButton.current.gameObject.name;
		Debug.Log (btnname);

		switch(btnname){
		case "PlayBtn":
			// Once the static flag is set, later Play clicks skip the interstitial.
			if (!Ads.LoadingAdsShowed) {
				Ads.ads.showAdMobInterstitialOnly ();
				Ads.LoadingAdsShowed = true;
			}
			StoreFps1.storeScript.ShowWp ();
			ShowMenu (false);

			break;
		case "ShopBtn":
			StoreFps1.storeScript.ShowShop ();
			ShowMenu (false);
			break;
		

		case "SettingBtn":
			StoreFps1.storeScript.ShowSetting();
			ShowMenu (false);
			break;

		case "MoreBtn":
			if(Chartboost.hasMoreApps (CBLocation.Default)){  
				Chartboost.showMoreApps (CBLocation.Default);
			}
			else{
				ExitFps1.exitScript.ShowExit(false);
			}
			break;
			case "ExitBtn":
			ExitFps1.exitScript.ShowExit(true);
			if(!UnityAds.unityads.ShowAds()){
				Ads.ads.showAllAds();
			}
				break;
			case "ShareBtn":
			U3dCallAndroid.ShareOther();
				break;
			
			case "RateBtn":
			U3dCallAndroid.rateGame();
				break;

			case "Game1":
				U3dCallAndroid.OpenDownload("com.calvizo.cs");
				break;


			case "GetFreeCoinsBtn":
				UnityAds.unityads.ShowRewordAds();
			break;
		}


		GameSoundResR.gameSoundRes.ButtonClick ();

	}

	private void ShowExitDeleay(){
		
	}

	public void ShowMenu(bool b){
		if (b) {
			// The fade-in plays only when coming from another state, so a repeated ShowMenu(true)
			// does not replay it.
			if (GameR.gameState != GameState.MENU) {
				at.PlayForward ();
			}
			GameR.gameState = GameState.MENU;

		} else {
			at.PlayBack ();
		}
	}

}
