/*
 * Walks the store scene through its buttons. Menu starts the game, opens one menu screen and waits
 * for it. Each test then clicks, types, slides or sends messages, and checks GameR.gameState,
 * panel alpha and what is shown, along with the coins and the values the managers saved. The
 * asserts' numbers pin prices, mode buttons and the level layout.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The store: tabs, weapons, defense, settings, modes, missions, the level grid, starting a round,
/// the competitive set-up, ranks and free coins.
/// </summary>
public class StoreTests
{
	static void Menu (string button)
	{
		Game.Start ();
		Game.Run ("click Menu/Panel/" + button, "wait 0.4");
	}

	[Fact]
	public void TabsSwitchAndExitGoesBackFromTheLevelScreenOrToTheMenu ()
	{
		Menu ("ShopBtn");
		// The weapon, setting and rank tabs are clicked in turn and only the last one stays: rank
		// alpha 1, setting 0, tab 3 marked.
		Game.Run ("click Store/Main/weaponBtn", "click Store/Main/SettingBtn", "click Store/Main/rankBtn", "wait 0.4");
		Assert.Equal (GameState.RANK, GameR.gameState);
		Assert.Equal (1f, Game.Alpha ("Store/Rank"));
		Assert.Equal (0f, Game.Alpha ("Store/Setting"));
		Assert.True (Game.Shown ("Store/Main/Tab3") && !Game.Shown ("Store/Main/Tab1"));
		Game.Run ("click Store/Main/LevelBtn", "click Store/Level/LR/NextBtn", "wait 0.4");
		Assert.Equal (GameState.LEVEL, GameR.gameState);
		Assert.Equal (0f, Game.Alpha ("Store/Main"));
		// The level screen's exit goes back to the tab that was open, RANK; only the main exit
		// reaches MENU.
		Game.Run ("click Store/Level/ExitBtn", "wait 0.4");
		Assert.Equal (GameState.RANK, GameR.gameState);
		Assert.Equal (1f, Game.Alpha ("Store/Main"));
		Game.Run ("click Store/Main/ExitBtn", "wait 0.4");
		Assert.Equal (GameState.MENU, GameR.gameState);
		Assert.Equal (0f, Game.Alpha ("Store/Main"));
	}

	[Fact]
	public void WeaponsAreBoughtEquippedAndReloaded ()
	{
		Menu ("PlayBtn");
		PlayerRManager.player.setCoins (10000);
		// Weapon 2 costs 8000, so 10000 − 8000 leaves 2000. Buying also equips it and swaps its
		// price for clip buying.
		Game.Run ("click Store/Weapon/WeaponW2");
		Assert.Equal ("8000", Game.Text ("Store/Weapon/Price"));
		Assert.True (Game.Shown ("Store/Weapon/WeaponW2/lock") && !Game.Shown ("Store/Weapon/BuyClipBtn"));
		Game.Run ("click Store/Weapon/BuyBtn");
		Assert.Equal (2000, PlayerRManager.player.coins);
		Assert.True (GameR.weaponManager.GetWeapon (1).active && GameR.weaponManager.CheckCurGunEquiped (1));
		Assert.True (Game.Shown ("Store/Weapon/Equiped") && !Game.Shown ("Store/Weapon/WeaponW2/Price"));
		Assert.Equal ("60", Game.Text ("Store/Weapon/BuyClipBtn/ClipPrice"));

		// Clips cost 60 for 5, which is 12 a clip. With 30 coins the button buys only what fits:
		// two clips for 24, leaving 7 clips and 6 coins.
		Game.Run ("click Store/Weapon/BuyClipBtn");
		Assert.Equal (5, GameR.weaponManager.GetWeapon (1).clips);
		Assert.Equal (1940, PlayerRManager.player.coins);
		PlayerRManager.player.setCoins (30);
		Game.Run ("click Store/Weapon/BuyClipBtn");
		Assert.Equal ("7", Game.Text ("Store/Weapon/Clips"));
		Assert.Equal (6, PlayerRManager.player.coins);

		// With 6 coins weapon 3 cannot be bought. The clip button, forced on for a weapon not
		// owned, refuses with cantBuyBullet and takes nothing.
		Game.Run ("click Store/Weapon/WeaponW3", "click Store/Weapon/BuyBtn");
		Assert.Equal (GameStringR.noCoins, Game.Text ("Message/Label"));
		Assert.False (GameR.weaponManager.GetWeapon (2).active);
		StoreFps1.storeScript.buyClipBtn.SetActive (true);
		Game.Run ("click Store/Weapon/BuyClipBtn");
		Assert.Equal (GameStringR.cantBuyBullet, Game.Text ("Message/Label"));
		Assert.Equal (6, PlayerRManager.player.coins);

		// Equipping weapon 1 again hides the equip button.
		Game.Run ("click Store/Weapon/WeaponW1", "click Store/Weapon/EquipBtn");
		Assert.True (GameR.weaponManager.CheckCurGunEquiped (0));
		Assert.False (Game.Shown ("Store/Weapon/EquipBtn"));
	}

	[Fact]
	public void DefenseIsBoughtByTheTypedAmount ()
	{
		Menu ("SettingBtn");
		PlayerRManager.player.setCoins (100);
		// Defense costs a coin a point: 30 typed gives 30 defense and leaves 100 − 30 = 70. Input
		// that is not a number changes nothing.
		Game.Run ("type Store/Setting/Input 30", "click Store/Setting/Upgrade");
		Assert.Equal (30, PlayerRManager.player.defense);
		Assert.Equal (70, PlayerRManager.player.coins);
		Assert.Equal ("Defense:30", Game.Text ("Store/Setting/Defense"));
		Game.Run ("type Store/Setting/Input abc", "click Store/Setting/Upgrade");
		Assert.Equal (30, PlayerRManager.player.defense);
		Assert.Equal (70, PlayerRManager.player.coins);
	}

	[Fact]
	public void AimSettingsFollowTheSlidersAndAreSavedWhenTheMapLoads ()
	{
		Menu ("SettingBtn");
		// The expected labels fit value = 0.2 + 2 × slider: 0.5 gives 1.20 and 0.25 gives 0.70.
		// Nothing is saved to the prefs yet.
		Game.Run ("slide Store/Setting/Sensitivity 0.5", "slide Store/Setting/SmoothSpeed 0.25");
		Assert.Equal ("Adjust Sensitivity:1.20", Game.Text ("Store/Setting/SensitivityValue"));
		Assert.Equal ("Smooth Speed:0.70", Game.Text ("Store/Setting/SmoothSpeedLabel"));
		Assert.Equal (0f, PreviewLabs.PlayerPrefs.GetFloat (GameR.sensitivityStr, 0f));
		Game.Run ("click Store/Main/LevelBtn", "click Store/Level/PlayBtn1");
		// Behind reads the prefs as GameR.Awake would, so the values seen here prove that starting
		// the level saved them.
		Game.Behind ();
		Assert.Equal (1.2f, GameR.sensitivityValue, 4);
		Assert.Equal (0.7f, GameR.smoothSpeed, 4);
	}

	[Fact]
	public void ModeButtonsSetTheirModeAndLockedMissionsAreBought ()
	{
		Menu ("PlayBtn");
		Game.Run ("click Store/Main/LevelBtn");
		Assert.Equal ("CHOOSE MISSION", Game.Text ("Store/Level/ModeDesc"));
		Assert.True (Game.Shown ("Store/Level/Mode1") && !Game.Shown ("Store/Level/Mode0"));
		// Each mode button is pinned to the mode it sets and the marker it shows, and these do not
		// follow the button names.
		Game.Run ("click Store/Level/01CompetitiveBtn");
		Assert.Equal (GameMode.ZombieMode, GameR.modeManager.curMode);
		Assert.True (Game.Shown ("Store/Level/Mode0"));
		Game.Run ("click Store/Level/03RescueHostageBtn");
		Assert.Equal (GameMode.BreakBomb, GameR.modeManager.curMode);
		Assert.True (Game.Shown ("Store/Level/Mode2"));
		Game.Run ("click Store/Level/02BreakBombBtn");
		Assert.Equal (GameMode.LevelMode, GameR.modeManager.curMode);

		// Map index 2 is locked and 100 coins cannot pay 20000, so mission03 leaves curMapIndex at
		// 1 and mission01 stays selected.
		GameR.mapManager.GetMapByIndex (2).setActive (false);
		PlayerRManager.player.setCoins (100);
		Game.Run ("click Store/Level/mission01", "click Store/Level/mission03");
		Assert.Equal (GameStringR.noCoins, Game.Text ("Message/Label"));
		Assert.Equal (1, GameR.mapManager.curMapIndex);
		Assert.Equal ("20000", Game.Text ("Store/Level/mission03/lock COIN/Result"));
		Assert.True (Game.Shown ("Store/Level/mission01/Selected") && !Game.Shown ("Store/Level/mission02/lock COIN"));
		PlayerRManager.player.setCoins (25000);
		// 25000 − 20000 = 5000; buying mission03 unlocks map index 2, selects the mission and sets
		// curMapIndex to 3.
		Game.Run ("click Store/Level/mission03");
		Assert.Equal (3, GameR.mapManager.curMapIndex);
		Assert.True (GameR.mapManager.GetMapByIndex (2).active);
		Assert.Equal (5000, PlayerRManager.player.coins);
		Assert.False (Game.Shown ("Store/Level/mission03/lock COIN"));
		Assert.True (Game.Shown ("Store/Level/mission03/Selected"));
	}

	[Fact]
	public void TheMapPickerAndLevelGridShowUnlockedLevelsStarsAndPages ()
	{
		Menu ("PlayBtn");
		// ShowMap is sent straight to the Map object, which opens the picker without any button.
		Game.Run ("send /Map ShowMap");
		Assert.Equal (GameState.MAP, GameR.gameState);
		Game.Run ("click Map/Panel/Map1");
		Assert.Equal (1, GameR.mapManager.curMapIndex);
		Assert.Equal (GameState.LEVEL, GameR.gameState);
		Assert.False (Game.Shown ("Map/Panel"));

		// Map 0 has reached level 3 and its level 2 has two stars. Level 1 should be green, level
		// 3 yellow, level 4 white, and level 2 should show exactly two stars.
		GameR.modeManager.setLevelModeLevel (0, 3);
		GameR.modeManager.setStars (GameMode.LevelMode, 0, 2, 2);
		Game.Run ("click Store/Level/mission01");
		Assert.Equal (3, LevelModeManager.curSelectLevel);
		Assert.Equal (Color.green, Game.Get<UISprite> ("Level1/Background").color);
		Assert.Equal (Color.yellow, Game.Get<UISprite> ("Level3/Background").color);
		Assert.Equal (Color.white, Game.Get<UISprite> ("Level4/Background").color);
		Assert.True (Game.Shown ("Level2/Stars2") && !Game.Shown ("Level2/Stars3") && !Game.Shown ("Level1/Stars1"));
		// The next page starts at 17, so a page holds 16 levels; Previous pressed twice stops at
		// page one.
		Game.Run ("click Store/Level/LR/NextBtn");
		Assert.Equal ("17", Game.Text ("Level1/Num1"));
		Game.Run ("click Store/Level/LR/PreBtn", "click Store/Level/LR/PreBtn");
		Assert.Equal ("1", Game.Text ("Level1/Num1"));
	}

	[Fact]
	public void ALevelButtonSelectsItAndLoadsItsMapWithTheModesRoles ()
	{
		Menu ("PlayBtn");
		GameR.modeManager.setLevelModeLevel (1, 3);
		Game.Run ("click Store/Main/LevelBtn");
		// Level 2 is open because map 1 has reached 3. After 2.2 the progress slider sits between
		// 0.3 and 0.9 and is full 0.1 later. The map's scene loads 0.4 after that with level 2's
		// four gangsters.
		string printed = Game.Run ("click Store/Level/Grid/Level2", "wait 2.2");
		Assert.Equal (2, LevelModeManager.curSelectLevel);
		Assert.Contains ("AdMob interstitial shown", printed);
		Assert.Equal (GameState.PROGRESS, GameR.gameState);
		Assert.Equal ("map2", Game.Get<UISprite> ("Store/Progress/Map").spriteName);
		Assert.InRange (Game.Get<UISlider> ("Store/Progress/Slider").value, 0.3f, 0.9f);
		Game.Run ("wait 0.1");
		Assert.Equal (1f, Game.Get<UISlider> ("Store/Progress/Slider").value);
		Game.Run ("wait 0.4");
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (GameState.GAMEPLAY, GameR.gameState);
		Assert.True (Game.Shown ("LevelModeManager/Gangster4") && !Game.Shown ("LevelModeManager/Gangster5"));
	}

	[Fact]
	public void BreakBombGoesThroughTheLevelInfoPanel ()
	{
		Menu ("PlayBtn");
		// In this mode a grid level opens the info panel first; Close hides it, and Go starts the
		// level with three gangsters for level 1.
		Game.Run ("click Store/Main/LevelBtn", "click Store/Level/03RescueHostageBtn", "click Store/Level/Grid/Level1");
		Assert.Equal ("L1", Game.Text ("LevelInfo/Panel/Level"));
		Game.Run ("click LevelInfo/Panel/Close");
		Assert.False (Game.Shown ("LevelInfo/Panel"));
		Game.Run ("click Store/Level/Grid/Level1", "click LevelInfo/Panel/Go", "wait 3");
		Assert.False (Game.Shown ("LevelInfo/Panel"));
		Assert.Equal (GameState.GAMEPLAY, GameR.gameState);
		Assert.True (Game.Shown ("BreakBombModeManager/Gangster3"));
	}

	[Fact]
	public void CompetitiveSetUpCountsEnemiesDownToTwoAndSetsTheAi ()
	{
		Menu ("PlayBtn");
		Game.Run ("click Store/Main/LevelBtn");
		// The mode is set directly and ShowLevel(false) redraws the screen, putting the count and
		// AI controls in place of the grid.
		GameR.modeManager.setCurMode (GameMode.CompetitiveMode);
		StoreFps1.storeScript.ShowLevel (false);
		Assert.Equal ("SET COUNT AND AI", Game.Text ("Store/Level/ModeDesc"));
		Assert.False (Game.Shown ("Store/Level/Grid"));
		Assert.Equal ("4", Game.Text ("GangsterAndAi/ECount"));
		Game.Run ("click GangsterAndAi/Add");
		Assert.Equal ("5", Game.Text ("GangsterAndAi/ECount"));
		// eCount goes 4 → 5 → 4 → 3 → 2 and stays at 2 on the fourth Reduce.
		Game.Run ("click GangsterAndAi/Reduce", "click GangsterAndAi/Reduce", "click GangsterAndAi/Reduce", "click GangsterAndAi/Reduce");
		Assert.Equal (2, GangsterQModeManager.eCount);
		// The AI value is the slider times 100 with the fraction cut off: 0.456 gives 45, not 46.
		Game.Run ("slide GangsterAndAi/AiSlider 0.456");
		Assert.Equal (45, GangsterQModeManager.ai);
		Game.Run ("click Store/Level/PlayBtn1", "wait 3");
		Assert.True (Game.Shown ("GangsterQModeManager/Gangster2") && !Game.Shown ("GangsterQModeManager/Gangster3"));
	}

	[Fact]
	public void RanksShowModeLevelsAndBoardsAchievementsAndQuestsReachAndroid ()
	{
		Menu ("PlayBtn");
		// Each mode's level is set on its own map, and the rank labels must show each one. The
		// leaderboard, achievement and quest values printed are pinned to what is set here.
		GameR.modeManager.setLevelModeLevel (0, 5);
		GameR.modeManager.setBombBreakModeLevel (1, 3);
		GameR.modeManager.setZombieModeLevel (2, 4);
		GameR.mapManager.SetCurMapIndex (1);
		for (int i = 0; i < 20; i++) {
			PlayerRManager.player.setCTJ (true, 0, 0);
		}
		PlayerRManager.player.AddKillCount (7);
		Game.Run ("click Store/Main/rankBtn");
		Assert.Equal ("5", Game.Text ("Store/Rank/LevelMode1"));
		Assert.Equal ("3", Game.Text ("Store/Rank/Hostage2"));
		Assert.Equal ("4", Game.Text ("Store/Rank/Custom3"));
		string printed = Game.Run ("click Store/Rank/Map2/Map1Mode1", "click Store/Rank/Map2/Map1Mode2", "click Store/Rank/Map2/Map1Mode3", "click Store/Main/ACBtn", "click Store/Main/Task");
		Assert.Contains ("ShowLeaderboardsRequested(1, 2)", printed);
		Assert.Contains ("ShowLeaderboardsRequested(1, 8)", printed);
		Assert.Contains ("ShowLeaderboardsRequested(3, 14)", printed);
		Assert.Contains ("ShowAchievementsRequested(6)", printed);
		Assert.Contains ("showQuests(7)", printed);
	}

	[Fact]
	public void FreeCoinsOpenTheOfferWallAndComeBackFromAndroid ()
	{
		Menu ("ShopBtn");
		// The offer wall adds nothing by itself; coins arrive only when AddCoins is sent back,
		// here 300.
		string printed = Game.Run ("click Store/Shop/FreeCoinsBtn");
		Assert.Contains ("currentActivity.showOffers()", printed);
		Assert.Equal (0, PlayerRManager.player.coins);
		Game.Run ("send Games AddCoins 300");
		Assert.Equal (300, PlayerRManager.player.coins);
		Assert.Equal ("Got 300 Coins.", Game.Text ("Message/Label"));
	}
}
