/*
 * Describes one map and stores its unlocked flag and per-level ranks in PreviewLabs.PlayerPrefs
 * under keys built from spriteName. So setSpriteName must run before initMap, setActive or any
 * rank call.
 */
using UnityEngine;

public class MapR:Object
{

	public const string MapLv="M.lv";
	public const string MapActive="M.active";
	public const string MapRank="M.rank";
	public int playerPosCount;
	public string name;
	public string spriteName;
	public int index;
	public int price;
	public bool active;
	public GameObject pref;

	public string getName ()
	{
		return name;
	}
	
	public void setName (string name)
	{
		this.name = name;
	}

	
	public string getSpriteName ()
	{
		return spriteName;
	}
	
	public void setSpriteName (string spriteName)
	{
		this.spriteName = spriteName;
	}
	
	public int getIndex ()
	{
		return index;
	}
	
	public void setIndex (int index)
	{
		this.index = index;
	}
	
	public int getPrice ()
	{
		return price;
	}
	
	public void setPrice (int price)
	{
		this.price = price;
	}
	
	public bool isActive ()
	{
		return active;
	}
	
	public void setActive (bool active)
	{
		this.active = active;
		// Key example: spriteName map1t gives M.activemap1t. The write is flushed at once.
		PreviewLabs.PlayerPrefs.SetBool (MapR.MapActive + this.spriteName, active);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	
	public GameObject getPref ()
	{
		return this.pref;
	}
	
	public void setPref (GameObject go)
	{
		this.pref = go;
	}

	public void setMapRank (int level, int stars)
	{
		// The level is appended after the sprite name: map1t at level 3 gives M.rankmap1t3.
		// getMapRank returns 0 when nothing is saved.
		PreviewLabs.PlayerPrefs.SetInt (MapR.MapRank + this.spriteName + level, stars);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	
	public int getMapRank (int level)
	{
		return PreviewLabs.PlayerPrefs.GetInt (MapR.MapRank + this.spriteName + level, 0);
	}

	public void initMap ()
	{
		// Defaults to locked when no flag is saved.
		this.active = PreviewLabs.PlayerPrefs.GetBool (MapR.MapActive + this.spriteName, false);
	}
}
