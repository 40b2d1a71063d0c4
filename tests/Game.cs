using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Runs the game behind the device check: on this machine GameR.Awake stops at the check, so this
/// does what it does after it, then runs the example's scenes and commands.
/// </summary>
public static class Game
{
	public static StringWriter log;

	/// <summary>
	/// What GameR.Awake does after the check: the managers, the player and the saved aim settings.
	/// </summary>
	public static void Behind ()
	{
		GameR.mapManager = new MapManagerR ();
		GameR.weaponManager = new WeaponManagerR ();
		GameR.propManager = new PropManagerR ();
		GameR.modeManager = new ModeManagerR ();
		GameR.gameManager = new GameManagerR ();
		GameR.sensitivityValue = PreviewLabs.PlayerPrefs.GetFloat (GameR.sensitivityStr, 0.5f);
		GameR.smoothSpeed = PreviewLabs.PlayerPrefs.GetFloat (GameR.smoothSpeedStr, 0.5f);
		PlayerRManager.player = new PlayerR ();
	}

	/// <summary>
	/// A first start with nothing saved; the menu is reached unless toMenu is false.
	/// </summary>
	public static void Start (bool toMenu = true)
	{
		Application.persistentDataPath = Path.Combine (Path.GetTempPath (), "games-tests");
		PreviewLabs.PlayerPrefs.DeleteAll ();
		log = new StringWriter ();
		Console.SetOut (log);
		Behind ();
		Scenes.Register (() => GameR.gameSoundRes = GameObject.FindGameObjectWithTag ("Games").GetComponent<GameSoundResR> ());
		Application.LoadLevel (0);
		Application.Frame (Commands.frame);
		// The old scene's scripts ran in that frame; the new scene's start in the next one.
		GameR.gameState = GameState.NONE;
		MenuFps1.bStarted = false;
		Ads.bFirst = true;
		Ads.LoadingAdsShowed = false;
		Ads.HasPlayedGame = false;
		Ads.showAdsCount = 0;
		GoogleMobileAds.Api.InterstitialAd.fill = true;
		Time.timeScale = 1f;
		Time.time = 0f;
		GangsterQModeManager.eCount = 4;
		GameManagerR.rewardCoins = 0;
		if (toMenu) {
			Run ("wait 1.5");
		}
	}

	/// <summary>
	/// The play scene of the current map, loaded as a round's start would load it.
	/// </summary>
	public static void Play ()
	{
		Start (false);
		Application.LoadLevel (GameR.mapManager.curMapIndex);
		Run ("wait 0.2");
	}

	/// <summary>
	/// Runs the commands and returns what they printed.
	/// </summary>
	public static string Run (params string[] commands)
	{
		int from = log.GetStringBuilder ().Length;
		foreach (string c in commands) {
			Commands.Run (c);
		}
		return log.ToString ().Substring (from);
	}

	public static T Get<T> (string path) where T : class
	{
		return GameObject.Find (path).GetComponent<T> ();
	}

	public static string Text (string path)
	{
		return Get<UILabel> (path).text;
	}

	public static float Alpha (string path)
	{
		return Get<UIPanel> (path).alpha;
	}

	public static bool Shown (string path)
	{
		return GameObject.Find (path) != null;
	}
}
