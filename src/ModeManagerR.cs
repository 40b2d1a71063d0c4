/*
 * Tracks which game mode is current, which paid modes are unlocked, and the saved level and star
 * progress per mode and map. Progress lives in PreviewLabs.PlayerPrefs under keys made of a prefix
 * constant, the map's name from GameR.mapManager and often a level. So any method taking a map
 * index needs GameR.mapManager built first. The constructor loads the unlock flags and the zombie
 * level. CreateModeRoles later hands the current mode to that mode's own manager to spawn enemies.
 */
using UnityEngine;

public class ModeManagerR
{
	public const string ModeActive = "mode.active";
	public const string ZombieModeLevel = "ZombieModeLevel";
	public const string ZombieModeStars = "ZombieModeStars";
	public const string BombBreakModeLevel = "BombBreakModeLevel";
	public const string HostageRescueModeLevel = "HostageRescueModeLevel";
	public const string LevelModeLevel = "LevelModeLevel";
	
	public const string BombBreakModeStars = "BombBreakModeStars";
	public const string HostageRescueModeStars = "HostageRescueModeStars";
	public const string LevelModeStars = "LevelModeStars";
	private bool sniperModeActive = false;  
	private bool knifeModeActive = false;
 
	public GameMode curMode = GameMode.LevelMode;
	public int bombBreakModeLevel = 1;
	int zombieModeLeveltmp = 1;
	
	public ModeManagerR ()
	{

		initMode ();

	}
 
	/// <summary>
	/// The getter adds and the setter subtracts the same constant, so reading returns exactly the
	/// value last written; only the stored field differs.
	/// </summary>
	public int zombieModeLevel {
		get {
			return zombieModeLeveltmp + 8943;
		}
		set {
			zombieModeLeveltmp = value - 8943;
		}
	}

	public void setCurMode (GameMode gm)
	{
		curMode = gm;
	}
	
	public GameMode getCurMode ()
	{
		return curMode;
	}
	
	/// <summary>
	/// Only the knife and sniper modes have a price; every other mode reports 0.
	/// </summary>
	public int getModePrice (GameMode gm)
	{
		switch (gm) {
		case GameMode.KnifeMode:
			return 20000;
		case GameMode.SniperMode:
			return 18000;
		default:
			return 0;
		}
	}

	/// <summary>
	/// Modes other than knife and sniper always report locked here.
	/// </summary>
	public bool getModeActive (GameMode gm)
	{
		switch (gm) {
		case GameMode.KnifeMode:
			return this.knifeModeActive;
		case GameMode.SniperMode:
			return this.sniperModeActive;
		default:
			return false;
		}
	}

	public void setModeActive (GameMode gm)
	{
		switch (gm) {
		case GameMode.KnifeMode:
			knifeModeActive = true;
			break;
		case GameMode.SniperMode:
			sniperModeActive = true;
			break;
		}
		// The enum name is appended, for example mode.activeKnifeMode. Any mode gets a key
		// written, though only knife and sniper have a field to set.
		PreviewLabs.PlayerPrefs.SetBool (ModeManagerR.ModeActive + gm, true);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	public void SetZombieModeLevel (int zml)
	{
		zombieModeLevel = zml;

		// Saved under one key shared by all maps, separate from the per-map keys used by
		// getZombieModeLevel.
		PreviewLabs.PlayerPrefs.SetInt (ModeManagerR.ZombieModeLevel, zml);
		PreviewLabs.PlayerPrefs.Flush ();
		
		MapR tmpMap;
		// Each block of ten unlocks the next map. Level 25, for example, activates list positions
		// 1 and 2. Maps that are already active are not written again.
		if (zombieModeLevel >= 10) {
			tmpMap = GameR.mapManager.GetMapByIndex (1);
			if (!tmpMap.active) {
				tmpMap.setActive (true);
			}
		}
		if (zombieModeLevel >= 20) {
			tmpMap = GameR.mapManager.GetMapByIndex (2);
			if (!tmpMap.active) {
				tmpMap.setActive (true);
			}
		}
		if (zombieModeLevel >= 30) {
			tmpMap = GameR.mapManager.GetMapByIndex (3);
			if (!tmpMap.active) {
				tmpMap.setActive (true);
			}
		}
		if (zombieModeLevel >= 40) {
			tmpMap = GameR.mapManager.GetMapByIndex (4);
			if (!tmpMap.active) {
				tmpMap.setActive (true);
			}
		}
	}

	public void setStars (GameMode gameMode, int mapIndex, int level, int stars)
	{
		// The key is prefix, then map name, then level: LevelMode on map2 at level 3 gives
		// LevelModeStarsmap23. Modes outside these four store nothing.
		switch (gameMode) {
		case GameMode.BreakBomb:
			PreviewLabs.PlayerPrefs.SetInt (ModeManagerR.BombBreakModeStars + GameR.mapManager.GetMapByIndex (mapIndex).name + level, stars);
			PreviewLabs.PlayerPrefs.Flush ();
			break;
		case GameMode.HostageRescue:
			PreviewLabs.PlayerPrefs.SetInt (ModeManagerR.HostageRescueModeStars + GameR.mapManager.GetMapByIndex (mapIndex).name + level, stars);
			PreviewLabs.PlayerPrefs.Flush ();
			break;
		case GameMode.ZombieMode:
			PreviewLabs.PlayerPrefs.SetInt (ModeManagerR.ZombieModeStars + GameR.mapManager.GetMapByIndex (mapIndex).name + level, stars);
			PreviewLabs.PlayerPrefs.Flush ();
			break;
		case GameMode.LevelMode:
			PreviewLabs.PlayerPrefs.SetInt (ModeManagerR.LevelModeStars + GameR.mapManager.GetMapByIndex (mapIndex).name + level, stars);
			PreviewLabs.PlayerPrefs.Flush ();
			break;
		default:
			break;
		}
	}

	public int getStars (GameMode gameMode, int mapIndex, int level)
	{
		// Returns 0 for unsaved entries and for modes outside the four handled.
		switch (gameMode) {
		case GameMode.BreakBomb:
			return PreviewLabs.PlayerPrefs.GetInt (ModeManagerR.BombBreakModeStars + GameR.mapManager.GetMapByIndex (mapIndex).name + level, 0);
		case GameMode.HostageRescue:
			return PreviewLabs.PlayerPrefs.GetInt (ModeManagerR.HostageRescueModeStars + GameR.mapManager.GetMapByIndex (mapIndex).name + level, 0);
		case GameMode.ZombieMode:
			return PreviewLabs.PlayerPrefs.GetInt (ModeManagerR.ZombieModeStars + GameR.mapManager.GetMapByIndex (mapIndex).name + level, 0);
		case GameMode.LevelMode:
			return PreviewLabs.PlayerPrefs.GetInt (ModeManagerR.LevelModeStars + GameR.mapManager.GetMapByIndex (mapIndex).name + level, 0);
		default:
			return 0;
		}
	}

	public void initMode ()
	{
		// Reads the unlock flags under the same keys setModeActive writes. The raised zombie level
		// below stays in memory only, since nothing here saves it.
		this.knifeModeActive = PreviewLabs.PlayerPrefs.GetBool (ModeManagerR.ModeActive + GameMode.KnifeMode, false);
		this.sniperModeActive = PreviewLabs.PlayerPrefs.GetBool (ModeManagerR.ModeActive + GameMode.SniperMode, false);
		// The loaded value is raised to at least 4 on the next line.
		this.zombieModeLevel = PreviewLabs.PlayerPrefs.GetInt (ModeManagerR.ZombieModeLevel, 1);
	

		//新解锁僵尸模式关卡
		this.zombieModeLevel = System.Math.Max (this.zombieModeLevel, 4);
		// Every new manager starts in LevelMode, whatever mode was used last.
		curMode = GameMode.LevelMode;
	}

	public int getBombBreakModeLevel (int mapindex)
	{
		return PreviewLabs.PlayerPrefs.GetInt (ModeManagerR.BombBreakModeLevel + GameR.mapManager.GetMapByIndex (mapindex).name, 1);
	}
	
	public void setBombBreakModeLevel (int mapindex, int level)
	{
		// Unlike setStars, no Flush follows this write or the other level setters below.
		PreviewLabs.PlayerPrefs.SetInt (ModeManagerR.BombBreakModeLevel + GameR.mapManager.GetMapByIndex (mapindex).name, level);
	}
	
	public int getHostageRescueModeLevel (int mapindex)
	{
		return PreviewLabs.PlayerPrefs.GetInt (ModeManagerR.HostageRescueModeLevel + GameR.mapManager.GetMapByIndex (mapindex).name, 1);
	}
	
	public void setHostageRescueModeLevel (int mapindex, int level)
	{
		PreviewLabs.PlayerPrefs.SetInt (ModeManagerR.HostageRescueModeLevel + GameR.mapManager.GetMapByIndex (mapindex).name, level);
	}
	
	public int getLevelModeLevel (int mapindex)
	{
		return PreviewLabs.PlayerPrefs.GetInt (ModeManagerR.LevelModeLevel + GameR.mapManager.GetMapByIndex (mapindex).name, 1);
	}
	
	public void setLevelModeLevel (int mapindex, int level)
	{
		PreviewLabs.PlayerPrefs.SetInt (ModeManagerR.LevelModeLevel + GameR.mapManager.GetMapByIndex (mapindex).name, level);
	}

	
	public int getZombieModeLevel (int mapindex)
	{
		return PreviewLabs.PlayerPrefs.GetInt (ModeManagerR.ZombieModeLevel + GameR.mapManager.GetMapByIndex (mapindex).name, 1);
	}
	
	public void setZombieModeLevel (int mapindex, int level)
	{
		PreviewLabs.PlayerPrefs.SetInt (ModeManagerR.ZombieModeLevel + GameR.mapManager.GetMapByIndex (mapindex).name, level);
	}
	
	
	/// <summary>
	/// Creates the mode roles.
	/// </summary>
	public void CreateModeRoles ()
	{
		// Sniper and knife modes first set the player's gun to the selected sub gun, then spawn
		// gangsters as the competitive mode does. Modes without a case do nothing.
		switch (curMode) {
		case GameMode.ZombieMode:
			ZombieQModeManager.zombieQModeManager.CreateQZombies ();
			break;
		case GameMode.CompetitiveMode:
			GangsterQModeManager.gangsterQModeManager.CreateQGangsters ();
			break;
		case GameMode.SniperMode:
		case GameMode.KnifeMode:
			PlayerRManager.player.setCurSelectedGun (GameR.weaponManager.getCurSelectedSubGun ());
			GangsterQModeManager.gangsterQModeManager.CreateQGangsters ();
			break;
		case GameMode.EliteMode:
			EliteQModeManager.eliteQModeManager.CreateQGAndZ ();
			break;
		case GameMode.HostageRescue:
			HostageRescueModeManager.hostageRescueModeManager.CreateQGangsters ();
			break;
		case GameMode.BreakBomb:
			BreakBombModeManager.breakBombModeManager.CreateQGangsters ();
			break;
		case GameMode.LevelMode:
			LevelModeManager.levelModeManager.CreateQGangsters ();
			break;
		default:
			
			break;
		}

	}


}
