/*
 * Checks the managers and helpers below the screens directly. Most tests start with
 * Game.Start(false) for an empty prefs store and change a value through a manager. They then build
 * a fresh manager or PlayerR, which reads the prefs again, to prove the value was saved. The rest
 * drive messages to the Games object, sounds, movement and the device check through Game.Run and
 * the captured log.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on: purchases, saved player and weapon values, armor wear, maps, modes,
/// coins from outside, sounds, movement and the device check.
/// </summary>
public class RulesTests
{
	[Fact]
	public void DeviceCheckRefusesSoGameRMakesNoManager ()
	{
		Game.Start (false);
		// The managers are nulled so that a GameR added now could fill them only by getting past
		// the device check; c() returns false here, so they stay null.
		GameR.mapManager = null;
		PlayerRManager.player = null;
		new GameObject ("Games").AddComponent<GameR> ();
		Assert.False (U3dCallAndroid.c ());
		Assert.Null (GameR.mapManager);
		Assert.Null (PlayerRManager.player);
		Assert.Contains ("currentActivity.c()", Game.log.ToString ());
	}

	[Fact]
	public void BuyTakesWhatTheCoinsPayForOrNothing ()
	{
		Game.Start ();
		// Buy(5, 10) is expected to return 2, because 25 coins cover two at 10: 20 is spent and 5
		// remain. Buy(1, 10) then returns 0 and leaves the coins alone.
		PlayerRManager.player.setCoins (25);
		Assert.Equal (2, Shop.Buy (5, 10));
		Assert.Equal (5, PlayerRManager.player.coins);
		Assert.Equal ("Buy Success, Spend 20 Coins.", Game.Text ("Message/Label"));
		Assert.Equal ("5", StoreFps1.storeScript.coins.text);
		Assert.Equal (0, Shop.Buy (1, 10));
		Assert.Equal (5, PlayerRManager.player.coins);
		Assert.Equal (GameStringR.noCoins, Game.Text ("Message/Label"));
		// The message label is gone after 2.1 seconds.
		Game.Run ("wait 2.1");
		Assert.False (Game.Shown ("Message/Label"));
	}

	[Fact]
	public void PlayerValuesAreSavedAndReadBack ()
	{
		Game.Start (false);
		PlayerR p = PlayerRManager.player;
		Assert.Equal (0, p.coins);
		p.setCoins (120);
		p.setDefense (7);
		p.AddRateCount ();
		// The two setCTJ calls are read back through a fresh PlayerR: under curMapIndex they give
		// one win, and under 1 they give none.
		p.setCTJ (true, 3, 1);
		p.setCTJ (false, 2, 0);
		PlayerR again = new PlayerR ();
		Assert.Equal (120, again.coins);
		Assert.Equal (7, again.defense);
		Assert.Equal (1, again.rateCount);
		again.getCTJ (GameR.mapManager.curMapIndex);
		Assert.Equal (1, again.CWin);
		again.getCTJ (1);
		Assert.Equal (0, again.CWin);
	}

	[Fact]
	public void WeaponsStartWithTheAK47AndKeepWhatIsBoughtAndEquipped ()
	{
		Game.Start (false);
		WeaponManagerR w = GameR.weaponManager;
		// On a fresh save, the first weapon is active, equipped and has 5 clips, the second is
		// locked, and the sub gun is an active Pistol.
		Assert.True (w.GetWeapon (0).active && w.CheckCurGunEquiped (0));
		Assert.Equal (5, w.GetWeapon (0).clips);
		Assert.False (w.GetWeapon (1).active);
		Assert.Equal ("Pistol", w.getCurSelectedSubGun ().name);
		Assert.True (w.getCurSelectedSubGun ().active);
		w.GetWeapon (3).setActive (true);
		w.GetWeapon (3).setClips (10);
		w.EquipeGun (3);
		// A new WeaponManagerR reads the saved state, so weapon 3, bought, reloaded to 10 and
		// equipped, has replaced weapon 0.
		WeaponManagerR again = new WeaponManagerR ();
		Assert.True (again.CheckCurGunEquiped (3) && !again.CheckCurGunEquiped (0));
		Assert.True (again.GetWeapon (3).active);
		Assert.Equal (10, again.GetWeapon (3).clips);
	}

	[Fact]
	public void AnItemIsUsedUpAndTheNextHasFullDurability ()
	{
		Game.Start (false);
		PropR armor = GameR.propManager.getCurSelectedArmor ();
		Assert.Equal (0, armor.getCount ());
		// Setting a count resets durability to full: after damage 1, going from 2 items to 1 gives
		// PropR.Durability again.
		armor.setCount (2, true);
		Assert.Equal (PropR.Durability, armor.getDamage ());
		armor.setDamage (1, true);
		armor.setCount (1, true);
		Assert.Equal (PropR.Durability, armor.getDamage ());
		Assert.Equal (1, new PropManagerR ().getCurSelectedArmor ().getCount ());
		Assert.Equal (0, new PropManagerR ().getCurSelectedGloves ().getCount ());
	}

	[Fact]
	public void MapsUnlockAllMapTheZombieLevelsAndCountTheCurrentFromOne ()
	{
		Game.Start (false);
		MapManagerR m = GameR.mapManager;
		// UnlockAllMaps must turn back on a map that was switched off, and the saved flag must
		// reach a fresh MapManagerR.
		m.GetMapByIndex (3).setActive (false);
		m.UnlockAllMaps ();
		Assert.True (new MapManagerR ().GetMapByIndex (3).active);
		// Zombie levels are pinned to map indices: 11 gives 10, and 3 gives 8.
		Assert.Equal (10, m.getZombieModeMap (11));
		Assert.Equal (8, m.getZombieModeMap (3));
		Assert.Equal ("map2", m.GetCurMap ().name);
		m.SetCurMapIndex (4);
		Assert.Equal ("map4", m.GetCurMap ().name);
	}

	[Fact]
	public void ZombieLevelsUnlockMapsAndStarsAndModesAreKept ()
	{
		Game.Start (false);
		ModeManagerR mm = GameR.modeManager;
		for (int i = 1; i <= 4; i++) {
			// All four maps start locked so that only the zombie level can open them: 20 opens
			// maps 1 and 2, and 40 also opens map 4.
			GameR.mapManager.GetMapByIndex (i).setActive (false);
		}
		mm.SetZombieModeLevel (20);
		Assert.Equal (20, mm.zombieModeLevel);
		Assert.True (GameR.mapManager.GetMapByIndex (1).active && GameR.mapManager.GetMapByIndex (2).active);
		Assert.False (GameR.mapManager.GetMapByIndex (3).active || GameR.mapManager.GetMapByIndex (4).active);
		mm.SetZombieModeLevel (40);
		Assert.True (GameR.mapManager.GetMapByIndex (4).active);

		// Stars set with a second argument of 5 are expected to read back with 6, but not with 4
		// and not in ZombieMode.
		mm.setStars (GameMode.LevelMode, 5, 3, 2);
		Assert.Equal (2, mm.getStars (GameMode.LevelMode, 6, 3));
		Assert.Equal (0, mm.getStars (GameMode.ZombieMode, 5, 3));
		Assert.Equal (0, mm.getStars (GameMode.LevelMode, 4, 3));

		// A fresh ModeManagerR must see KnifeMode active, SniperMode not, and the zombie level at
		// 40.
		mm.setModeActive (GameMode.KnifeMode);
		ModeManagerR again = new ModeManagerR ();
		Assert.True (again.getModeActive (GameMode.KnifeMode));
		Assert.False (again.getModeActive (GameMode.SniperMode));
		Assert.Equal (40, again.zombieModeLevel);
	}

	[Fact]
	public void CreateModeRolesMakesTheModesRolesAndResetsItsCounts ()
	{
		// This is set before Play because Start does not reset curSelectLevel; level 2 gives four
		// gangsters.
		LevelModeManager.curSelectLevel = 2;
		Game.Play ();
		Assert.True (Game.Shown ("LevelModeManager/Gangster4"));
		Assert.False (Game.Shown ("LevelModeManager/Gangster5"));
		GameR.modeManager.setCurMode (GameMode.EliteMode);
		// In EliteMode, eCount 3 gives three gangsters and three zombies; CreateModeRoles also
		// zeroes the kill and headshot counts and stamps playTime with Time.time.
		GangsterQModeManager.eCount = 3;
		EliteQModeManager.killedCount = 9;
		EliteQModeManager.headshots = 4;
		GameR.modeManager.CreateModeRoles ();
		Assert.Equal (0, EliteQModeManager.killedCount + EliteQModeManager.headshots);
		Assert.Equal (Time.time, EliteQModeManager.playTime);
		Assert.True (Game.Shown ("EliteQModeManager/Gangster3") && Game.Shown ("EliteQModeManager/Zombie3"));
		Assert.False (Game.Shown ("EliteQModeManager/Zombie4"));
		// KnifeMode arms the player with the sub gun and uses GangsterQModeManager's roles.
		GameR.modeManager.setCurMode (GameMode.KnifeMode);
		GameR.modeManager.CreateModeRoles ();
		Assert.Same (GameR.weaponManager.getCurSelectedSubGun (), PlayerRManager.player.curSelectedGun);
		Assert.True (Game.Shown ("GangsterQModeManager/Gangster3"));
	}

	[Fact]
	public void CoinsFromOutsideAreAddedOnlyWhenTheyAreANumber ()
	{
		Game.Start ();
		Game.Run ("send Games AddCoins 500");
		Assert.Equal (500, PlayerRManager.player.coins);
		Assert.Equal ("Got 500 Coins.", Game.Text ("Message/Label"));
		// A value that is not a number is expected to print a FormatException and leave the 500 as
		// it is.
		string printed = Game.Run ("send Games AddCoins x");
		Assert.Equal (500, PlayerRManager.player.coins);
		Assert.Contains ("FormatException", printed);
	}

	[Fact]
	public void MenuSoundsPlayTheirClipAndAreSilentWithSoundOff ()
	{
		Game.Start ();
		GameSoundResR sounds = GameSoundResR.gameSoundRes;
		sounds.PlayEquip ();
		// Right after these sounds PlayUpgrading is silent; after a wait of 0.6 it plays.
		sounds.ButtonClick ();
		sounds.PlayUpgrading ();
		Assert.Contains ("Play equip", Game.log.ToString ());
		Assert.DoesNotContain ("Play upgrading", Game.log.ToString ());
		Game.Run ("wait 0.6");
		sounds.PlayUpgrading ();
		Assert.Contains ("Play upgrading", Game.log.ToString ());
		// bSound is static and neither Start nor Behind resets it, so it is set back to true at
		// once.
		GameR.bSound = false;
		sounds.PlayBack ();
		GameR.bSound = true;
		Assert.DoesNotContain ("Play back", Game.log.ToString ());
	}

	[Fact]
	public void MoveGoesForwardByItsSpeedTimesTheTime ()
	{
		Game.Start (false);
		// After 0.5 the mover has gone 5 along z and none along x, which is 10 units a second
		// forward.
		Move move = new GameObject ("Mover").AddComponent<Move> ();
		Game.Run ("wait 0.5");
		Assert.Equal (0f, move.transform.position.x);
		Assert.Equal (5f, move.transform.position.z, 3);
	}
}
