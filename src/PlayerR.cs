/// <summary>
/// The player's saved values; they are loaded when the player is made, and every set saves and
/// flushes.
/// </summary>
public class PlayerR
{
	public const string PlayerPid = "P.pid";
	public const string PlayerName = "P.name";
	public const string PlayerHead = "P.head";
	public const string PlayerData = "P.data";
	public const string PlayerCoins = "P.coins";
	public const string PlayerDefense = "P.defense";
	public const string PlayerKillCount = "P.killCount";
	public const string PlayerRateCount = "P.rateCount";
	/// <summary>
	/// Round stats are saved per mode and map, for example "CTJ.win2" for competitive wins on
	/// map 2.
	/// </summary>
	public const string CTJ = "CTJ";
	public const string STJ = "STJ";
	public const string KTJ = "KTJ";
	public const string ETJ = "ETJ";
	public const string TJWin = ".win";
	public const string TJKills = ".kills";
	public const string TJHeadshots = ".headshots";
	public string pid;
	public string name;
	public int head;
	public bool data;
	public int coins;
	public float blood = 100;
	public int defense;
	public int allKillCount;
	public int rateCount;
	/// <summary>
	/// This round's hits and shots.
	/// </summary>
	public int shoothited = 0;
	public int shootCount = 0;
	/// <summary>
	/// The competitive wins of the map last read by getCTJ.
	/// </summary>
	public int CWin = 0;
	public WeaponR curSelectedGun = null;

	public PlayerR ()
	{
		pid = PreviewLabs.PlayerPrefs.GetString (PlayerR.PlayerPid, null);
		name = PreviewLabs.PlayerPrefs.GetString (PlayerR.PlayerName, null);
		head = PreviewLabs.PlayerPrefs.GetInt (PlayerR.PlayerHead, 0);
		data = PreviewLabs.PlayerPrefs.GetBool (PlayerR.PlayerData, false);
		coins = PreviewLabs.PlayerPrefs.GetInt (PlayerR.PlayerCoins, 0);
		defense = PreviewLabs.PlayerPrefs.GetInt (PlayerR.PlayerDefense, 0);
		allKillCount = PreviewLabs.PlayerPrefs.GetInt (PlayerR.PlayerKillCount, 0);
		rateCount = PreviewLabs.PlayerPrefs.GetInt (PlayerR.PlayerRateCount, 0);
	}

	public void setPid (string pid)
	{
		this.pid = pid;
		PreviewLabs.PlayerPrefs.SetString (PlayerR.PlayerPid, pid);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	public void setName (string name)
	{
		this.name = name;
		PreviewLabs.PlayerPrefs.SetString (PlayerR.PlayerName, name);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	public void setHead (int head)
	{
		this.head = head;
		PreviewLabs.PlayerPrefs.SetInt (PlayerR.PlayerHead, head);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	public void setData (bool data)
	{
		this.data = data;
		PreviewLabs.PlayerPrefs.SetBool (PlayerR.PlayerData, data);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	public void setCoins (int coins)
	{
		this.coins = coins;
		PreviewLabs.PlayerPrefs.SetInt (PlayerR.PlayerCoins, coins);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	public void setDefense (int defense)
	{
		this.defense = defense;
		PreviewLabs.PlayerPrefs.SetInt (PlayerR.PlayerDefense, defense);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	public void AddKillCount (int count)
	{
		allKillCount += count;
		PreviewLabs.PlayerPrefs.SetInt (PlayerR.PlayerKillCount, allKillCount);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	public void AddRateCount ()
	{
		rateCount++;
		PreviewLabs.PlayerPrefs.SetInt (PlayerR.PlayerRateCount, rateCount);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	/// <summary>
	/// mapIndex counts from 1, as MapManagerR.curMapIndex does.
	/// </summary>
	public void getCTJ (int mapIndex)
	{
		CWin = PreviewLabs.PlayerPrefs.GetInt (PlayerR.CTJ + PlayerR.TJWin + mapIndex, 0);
	}

	public void setCTJ (bool win, int kills, int headshots)
	{
		setTJ (PlayerR.CTJ, win, kills, headshots);
	}

	public void setSTJ (bool win, int kills, int headshots)
	{
		setTJ (PlayerR.STJ, win, kills, headshots);
	}

	public void setKTJ (bool win, int kills, int headshots)
	{
		setTJ (PlayerR.KTJ, win, kills, headshots);
	}

	public void setETJ (bool win, int kills, int headshots)
	{
		setTJ (PlayerR.ETJ, win, kills, headshots);
	}

	/// <summary>
	/// Adds this round to the current map's stats of one mode: a win when won, and the kills and
	/// headshots.
	/// </summary>
	private void setTJ (string mode, bool win, int kills, int headshots)
	{
		int map = GameR.mapManager.curMapIndex;
		if (win) {
			PreviewLabs.PlayerPrefs.SetInt (mode + PlayerR.TJWin + map, PreviewLabs.PlayerPrefs.GetInt (mode + PlayerR.TJWin + map, 0) + 1);
		}
		PreviewLabs.PlayerPrefs.SetInt (mode + PlayerR.TJKills + map, PreviewLabs.PlayerPrefs.GetInt (mode + PlayerR.TJKills + map, 0) + kills);
		PreviewLabs.PlayerPrefs.SetInt (mode + PlayerR.TJHeadshots + map, PreviewLabs.PlayerPrefs.GetInt (mode + PlayerR.TJHeadshots + map, 0) + headshots);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	/// <summary>
	/// The gun carried into this round.
	/// </summary>
	public void setCurSelectedGun (WeaponR gun)
	{
		curSelectedGun = gun;
	}
}
