/*
 * Drives the menu scene through Game's helpers. Each test calls Game.Start to clear the saved
 * prefs and reset the shared static flags, then sends click, key and wait commands. It checks
 * panel alpha, which objects are shown, GameR.gameState and the text the commands printed. The
 * tests run one at a time because they all share this static state.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The first start, the main menu and the exit dialog.
/// </summary>
public class MenuTests
{
	[Fact]
	public void FirstStartShowsLoadingThenTheMenuAndALaterLoadTheWeaponTab ()
	{
		// Start(false) skips the 1.5 wait so the loading phase can be seen: at 0.5 the loading
		// panel is up and the menu hidden, and after 1.2 more, 1.7 in all, the menu is in and the
		// state is MENU.
		Game.Start (false);
		Game.Run ("wait 0.5");
		Assert.True (Game.Shown ("Loading/Panel"));
		Assert.Equal (0f, Game.Alpha ("Menu/Panel"));
		Assert.Equal (GameState.NONE, GameR.gameState);
		Game.Run ("wait 1.2");
		Assert.False (Game.Shown ("Loading/Panel"));
		Assert.Equal (1f, Game.Alpha ("Menu/Panel"));
		Assert.Equal (GameState.MENU, GameR.gameState);
		// Scene 0 is loaded a second time in the same run, with no Start in between; this load is
		// expected to skip the loading panel and open on the weapon tab.
		Application.LoadLevel (0);
		Game.Run ("wait 0.5");
		Assert.Equal (GameState.WEAPON, GameR.gameState);
		Assert.Equal (1f, Game.Alpha ("Store/Weapon"));
		Assert.False (Game.Shown ("Loading/Panel"));
	}

	[Fact]
	public void MenuButtonsOpenTheirScreensAndCallAndroid ()
	{
		Game.Start ();
		string printed = Game.Run ("click Menu/Panel/PlayBtn", "wait 0.5");
		Assert.Contains ("AdMob interstitial shown", printed);
		Assert.Equal (GameState.WEAPON, GameR.gameState);
		Assert.Equal (0f, Game.Alpha ("Menu/Panel"));
		// While the weapon screen is open the Shop button leaves the state alone; only after the
		// store's exit does it reach SHOP2.
		Game.Run ("click Menu/Panel/ShopBtn");
		Assert.Equal (GameState.WEAPON, GameR.gameState);
		Game.Run ("click Store/Main/ExitBtn", "click Menu/Panel/ShopBtn");
		Assert.Equal (GameState.SHOP2, GameR.gameState);
		Game.Run ("click Store/Main/ExitBtn", "click Menu/Panel/SettingBtn");
		Assert.Equal (GameState.SETTING, GameR.gameState);
		Game.Run ("click Store/Main/ExitBtn");
		Assert.Equal (GameState.MENU, GameR.gameState);
		printed = Game.Run ("click Menu/Panel/ShareBtn", "click Menu/Panel/RateBtn", "click Menu/Panel/Game1", "click Menu/Panel/GetFreeCoinsBtn");
		Assert.Contains ("currentActivity.ShareOther()", printed);
		Assert.Contains ("currentActivity.rateGame()", printed);
		Assert.Contains ("currentActivity.OpenDownload(com.calvizo.cs)", printed);
		Assert.Equal (500, PlayerRManager.player.coins);
		Assert.Equal ("Got 500 Coins", Game.Text ("Message/Label"));
	}

	[Fact]
	public void ExitDialogShowsYesOnlyToExitAndNoRestoresTheState ()
	{
		Game.Start ();
		Game.Run ("click Menu/Panel/MoreBtn");
		Assert.Equal (GameState.EXIT, GameR.gameState);
		Assert.True (Game.Shown ("Exit/Panel/No"));
		Assert.False (Game.Shown ("Exit/Panel/Yes"));
		Game.Run ("click Exit/Panel/No");
		Assert.False (Game.Shown ("Exit/Panel"));
		Assert.Equal (GameState.MENU, GameR.gameState);
		string printed = Game.Run ("click Menu/Panel/ExitBtn");
		Assert.True (Game.Shown ("Exit/Panel/Yes"));
		Assert.Contains ("Unity Ads video shown", printed);
		// Escape reopens the exit dialog with Yes, yet the ad count stays at 1, so reopening shows
		// no second video.
		Game.Run ("click Exit/Panel/No", "key Escape");
		Assert.True (Game.Shown ("Exit/Panel/Yes"));
		Assert.Equal (1, Ads.showAdsCount);
		Game.Run ("key Escape", "click Exit/Panel/No");
		Assert.Equal (GameState.MENU, GameR.gameState);
		Game.Run ("key Escape");
		bool quit = false;
		Action onQuit = () => quit = true;
		// Application.quitting is reached through the type, so the handler outlives this test
		// unless it is removed right after the click.
		Application.quitting += onQuit;
		Game.Run ("click Exit/Panel/Yes");
		Application.quitting -= onQuit;
		Assert.True (quit);
	}
}
