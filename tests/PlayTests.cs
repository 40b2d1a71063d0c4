/*
 * Plays rounds in the map's scene. Game.Play loads the current map after a fresh start, and tests
 * then set the static counters and manager values a round would have produced. They end the round
 * through Over, which writes hits, shots and bWin before ShowGameOver. Assertions check the over
 * panel, saved progress, coins, and the ad and Android calls printed to the captured log.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

/// <summary>
/// The play scene: pause, end of round and its buttons, the rate prompt, and the ad mediation.
/// </summary>
public class PlayTests
{
	/// <summary>
	/// Ends the round as the round's caller does: the result is decided first.
	/// </summary>
	static void Over (bool win, int reason, int hits, int shots)
	{
		PlayerRManager.player.shoothited = hits;
		PlayerRManager.player.shootCount = shots;
		GameR.gameManager.bWin = win;
		OverUI.overUIScript.ShowGameOver (reason);
	}

	[Fact]
	public void PauseShowsTheAimValuesResumeSavesThemAndExitLeavesForTheMenu ()
	{
		Game.Play ();
		Assert.Equal (GameState.GAMEPLAY, GameR.gameState);
		// The pause panel shows this value as text and also maps it onto the slider. The expected
		// pairs fit value = 0.2 + 2 × slider: 1.2 sits at 0.5, and a slide to 0.25 gives 0.70.
		GameR.sensitivityValue = 1.2f;
		Game.Run ("click Play/HUD/PauseBtn");
		Assert.Equal (GameState.PAUSE, GameR.gameState);
		Assert.Equal (1f, Game.Alpha ("Pause/Panel"));
		Assert.Equal ("1.2", Game.Text ("Pause/Panel/SensitivityValue"));
		Assert.Equal (0.5f, Game.Get<UISlider> ("Pause/Panel/Sensitivity").value, 4);
		Assert.Equal (1, Ads.showAdsCount);
		Game.Run ("slide Pause/Panel/Sensitivity 0.25");
		Assert.Equal ("0.70", Game.Text ("Pause/Panel/SensitivityValue"));
		// Sliding changes only the shown value; the pref still reads back the default 0 until
		// Resume writes 0.7.
		Assert.Equal (0f, PreviewLabs.PlayerPrefs.GetFloat (GameR.sensitivityStr, 0f));
		Game.Run ("click Pause/Panel/Resume", "wait 0.4");
		Assert.Equal (0.7f, PreviewLabs.PlayerPrefs.GetFloat (GameR.sensitivityStr, 0f), 4);
		Assert.Equal (GameState.GAMEPLAY, GameR.gameState);
		Assert.Equal (0f, Game.Alpha ("Pause/Panel"));

		Game.Run ("click Play/HUD/PauseBtn");
		// timeScale is forced to 0 before Exit, to check that leaving the pause puts it back to 1
		// on the way to the menu.
		Time.timeScale = 0f;
		string printed = Game.Run ("click Pause/Panel/Exit");
		Assert.Contains ("AdMob banner shown", printed);
		Assert.Equal (GameState.PROGRESS, GameR.gameState);
		Assert.True (Game.Shown ("Pause/Panel/Slider"));
		Assert.Equal (1f, Time.timeScale);
		Assert.True (Ads.HasPlayedGame);
		Game.Run ("wait 1");
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (GameState.WEAPON, GameR.gameState);
		// By the time a level is started from the store, showAdsCount has reached 3, counting the
		// pause's one.
		Game.Run ("click Store/Main/LevelBtn", "click Store/Level/PlayBtn1");
		Assert.Equal (3, Ads.showAdsCount);
	}

	[Fact]
	public void ALevelWinUnlocksTheNextLevelKeepsTheBestStarsAndShowsThemOneASecond ()
	{
		Game.Play ();
		// Map 1 is reached up to level 2 and its level 1 has two stars. Winning level 2 with 8 of
		// 10 hits is expected to reach level 3, give level 2 three stars and move the selection to
		// 3.
		GameR.modeManager.setLevelModeLevel (1, 2);
		GameR.modeManager.setStars (GameMode.LevelMode, 1, 1, 2);
		LevelModeManager.curSelectLevel = 2;
		LevelModeManager.killedCount = 5;
		GameManagerR.rewardCoins = 300;
		Over (true, 0, 8, 10);
		Assert.Equal ("YOU WIN!", Game.Text ("Over/Panel/Result"));
		Assert.Equal (Color.green, Game.Get<UILabel> ("Over/Panel/Result").color);
		Assert.Equal ("5", Game.Text ("Over/Panel/Kills"));
		Assert.Equal ("L2", Game.Text ("Over/Panel/LevelObj/Level"));
		Assert.Equal (3, GameR.modeManager.getLevelModeLevel (1));
		Assert.Equal (3, GameR.modeManager.getStars (GameMode.LevelMode, 1, 2));
		Assert.Equal (3, LevelModeManager.curSelectLevel);
		Assert.Equal (300, PlayerRManager.player.coins);
		// The stars come one a second: none at first, one after 1.05, and all three after 2 more.
		Assert.True (Game.Shown ("Over/Panel/NextLevelBtn") && !Game.Shown ("Over/Panel/Star1"));
		Assert.False (Game.Shown ("Play/HUD"));
		Game.Run ("wait 1.05");
		Assert.True (Game.Shown ("Over/Panel/Star1") && !Game.Shown ("Over/Panel/Star2"));
		Game.Run ("wait 2");
		Assert.True (Game.Shown ("Over/Panel/Star3"));

		// Replaying level 1 with 1 of 10 hits keeps its earlier 2 stars and the reached level 3,
		// while the 300 reward is paid again: 300 + 300 = 600.
		LevelModeManager.curSelectLevel = 1;
		Over (true, 0, 1, 10);
		Assert.Equal (3, GameR.modeManager.getLevelModeLevel (1));
		Assert.Equal (2, GameR.modeManager.getStars (GameMode.LevelMode, 1, 1));
		Assert.Equal (600, PlayerRManager.player.coins);
	}

	[Fact]
	public void LossesSayWhyWearArmorAndGlovesAndTheRatePromptShowsThreeTimes ()
	{
		Game.Play ();
		// The armor holds one item at 1 durability and the gloves hold two fresh items. One loss
		// uses up the armor and takes one point off the gloves, leaving Durability − 1.
		GameR.propManager.getCurSelectedArmor ().setCount (1, true);
		GameR.propManager.getCurSelectedArmor ().setDamage (1, true);
		GameR.propManager.getCurSelectedGloves ().setCount (2, true);
		Over (false, 0, 0, 0);
		Assert.Equal ("YOU FAIL", Game.Text ("Over/Panel/Result"));
		Assert.Equal (Color.gray, Game.Get<UILabel> ("Over/Panel/Result").color);
		Assert.False (Game.Shown ("Over/Panel/NextLevelBtn"));
		Assert.Equal (0, GameR.propManager.getCurSelectedArmor ().getCount ());
		Assert.Equal (PropR.Durability - 1, GameR.propManager.getCurSelectedGloves ().getDamage ());
		// The first loss opens the rate prompt; Rate prints the Android call and Close moves on to
		// QGAMEOVER.
		Assert.Equal (GameState.RATE, GameR.gameState);
		string printed = Game.Run ("click Rate/Panel/Rate", "click Rate/Panel/Close");
		Assert.Contains ("currentActivity.rateGame()", printed);
		Assert.Equal (GameState.QGAMEOVER, GameR.gameState);
		Assert.False (Game.Shown ("Rate/Panel"));
		// Reason 0 reads "YOU FAIL" in gray, and reason 1 reads "TIME UP" in red.
		Over (false, 1, 0, 0);
		Assert.Equal ("TIME UP", Game.Text ("Over/Panel/Result"));
		Assert.Equal (Color.red, Game.Get<UILabel> ("Over/Panel/Result").color);
		Over (false, 0, 0, 0);
		Game.Run ("click Rate/Panel/Close");
		// After three prompts rateCount is 3, so the fourth loss shows none, and the gloves' count
		// stays 2 through all four losses.
		Over (false, 0, 0, 0);
		Assert.Equal (3, PlayerRManager.player.rateCount);
		Assert.False (Game.Shown ("Rate/Panel"));
		Assert.Equal (2, GameR.propManager.getCurSelectedGloves ().getCount ());
		Assert.Equal (1, GameR.propManager.getCurSelectedGloves ().getDamage ());
	}

	[Fact]
	public void CompetitiveResultsGoToTheCompetitiveStats ()
	{
		Game.Play ();
		GameR.modeManager.setCurMode (GameMode.CompetitiveMode);
		GangsterQModeManager.killedCount = 6;
		GangsterQModeManager.headshots = 2;
		GameManagerR.rewardCoins = 100;
		// A competitive win is expected to show the reward but not the level block and to count
		// one win. The 6 kills are stored in the prefs under the key built from PlayerR.CTJ,
		// PlayerR.TJKills and 2, and are added to allKillCount.
		Over (true, 0, 0, 0);
		Assert.Equal ("100", Game.Text ("Over/Panel/Reward"));
		Assert.False (Game.Shown ("Over/Panel/LevelObj"));
		PlayerRManager.player.getCTJ (2);
		Assert.Equal (1, PlayerRManager.player.CWin);
		Assert.Equal (6, PreviewLabs.PlayerPrefs.GetInt (PlayerR.CTJ + PlayerR.TJKills + 2, 0));
		Assert.Equal (6, PlayerRManager.player.allKillCount);
	}

	[Fact]
	public void RestartReplaysTheWonLevelInEveryLevelModeAndNextPlaysTheNext ()
	{
		GameMode[] modes = { GameMode.LevelMode, GameMode.BreakBomb, GameMode.HostageRescue, GameMode.ZombieMode };
		string[] roles = { "LevelModeManager/Gangster", "BreakBombModeManager/Gangster", "HostageRescueModeManager/Gangster", "ZombieQModeManager/Zombie" };
		Game.Play ();
		for (int i = 0; i < modes.Length; i++) {
			GameR.modeManager.setCurMode (modes [i]);
			// Every mode's selected level is set to 3 before the win. Restart is expected to bring
			// back level 3, whose roles end at index 5, one more than the four of level 2 in
			// RulesTests.
			LevelModeManager.curSelectLevel = BreakBombModeManager.curSelectLevel = HostageRescueModeManager.curSelectLevel = ZombieQModeManager.curSelectLevel = 3;
			Over (true, 0, 0, 0);
			Game.Run ("click Over/Panel/RestartBtn", "wait 0.2");
			Assert.True (Game.Shown (roles [i] + "5") && !Game.Shown (roles [i] + "6"));
		}
		// The loop ends in ZombieMode; Next after this win is expected to load the following
		// level, one role more, up to Zombie6.
		Over (true, 0, 0, 0);
		Game.Run ("click Over/Panel/NextLevelBtn", "wait 0.2");
		Assert.True (Game.Shown ("ZombieQModeManager/Zombie6"));
		Assert.Equal (GameState.GAMEPLAY, GameR.gameState);
	}

	[Fact]
	public void OverButtonsReachBoardsAndroidCoinsAndTheMenu ()
	{
		GameMode[] modes = { GameMode.LevelMode, GameMode.BreakBomb, GameMode.ZombieMode, GameMode.CompetitiveMode, GameMode.HostageRescue };
		// Each mode must print its own leaderboard pair, pinned here in the same order as the
		// modes.
		string[] boards = { "(1, 2)", "(1, 14)", "(1, 8)", "(0, 6)", "(1, 10)" };
		Game.Play ();
		// One loss opens the over screen; the rate prompt is closed first so the over buttons can
		// be reached in the loop.
		Over (false, 0, 0, 0);
		Game.Run ("click Rate/Panel/Close");
		for (int i = 0; i < modes.Length; i++) {
			GameR.modeManager.setCurMode (modes [i]);
			Assert.Contains ("ShowLeaderboardsRequested" + boards [i], Game.Run ("click Over/Panel/RankBtn"));
		}
		string printed = Game.Run ("click Over/Panel/RateBtn", "click Over/Panel/ShareBtn", "click Over/Panel/Game1", "click Over/Panel/GetFreeCoinsBtn");
		Assert.Contains ("rateGame()", printed);
		Assert.Contains ("ShareOther()", printed);
		Assert.Contains ("OpenDownload(com.calvizo.cs)", printed);
		Assert.Equal (500, PlayerRManager.player.coins);
		// Menu acts like the pause's Exit: a banner, PROGRESS with its slider, then scene 0 after
		// a 1-second wait.
		printed = Game.Run ("click Over/Panel/MenuBtn");
		Assert.Contains ("AdMob banner shown", printed);
		Assert.Equal (GameState.PROGRESS, GameR.gameState);
		Assert.True (Game.Shown ("Over/Panel/Slider") && Ads.HasPlayedGame);
		Game.Run ("wait 1");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void AdsFallBackFromOneNetworkToTheOther ()
	{
		Game.Play ();
		// getShowAdsIndex is expected to give 1 on repeated calls.
		Ads ads = Ads.ads;
		Assert.Equal (1, ads.getShowAdsIndex ());
		Assert.Equal (1, ads.getShowAdsIndex ());
		// With fill off, AdMob has no interstitial loaded, so showAdMobInterstitial falls back to
		// the Chartboost one cached here and rV becomes 0.
		GoogleMobileAds.Api.InterstitialAd.fill = false;
		Assert.True (ads.showAdMobInterstitialOnly ());
		Assert.False (ads.CheckInterstitialLoaded ());
		Chartboost.cacheInterstitial (CBLocation.Default);
		Assert.Contains ("Chartboost interstitial shown", Game.Run ("send Games showAdMobInterstitial"));
		Assert.Equal (0, Ads.rV);
		// Chartboost's cached interstitial is shown here first. With AdMob filled again,
		// showChartboost is then expected to end on AdMob and set rV to 1.
		Chartboost.showInterstitial (CBLocation.Default);
		GoogleMobileAds.Api.InterstitialAd.fill = true;
		Assert.Contains ("AdMob interstitial shown", Game.Run ("send Games showChartboost"));
		Assert.Equal (1, Ads.rV);
		Assert.Contains ("AdMob banner hidden", Game.Run ("send Games hideAdmob"));
		Assert.Contains ("AdMob banner shown", Game.Run ("send Games displayAdmob"));
	}
}
