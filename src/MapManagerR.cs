/*
 * Builds the list of seven maps, loads each one's unlocked flag from PlayerPrefs and tracks which
 * map is current. GetCurMap treats the current index as 1-based, but GetMapByIndex takes a 0-based
 * list position. For example, curMapIndex 2, set at the end of InitMaps, selects maps[1], map2.
 */
using UnityEngine;
using System.Collections;

public class MapManagerR
{
	GameResR gameRes;
	public ArrayList maps = new ArrayList();
	public MapR curUnlockMap = null;  
	int curMapIndex1 = 1;
	/// <summary>
	/// Lookup table for getZombieModeMap, with ten entries, one per level within each block of ten.
	/// </summary>
	public int[] mapMaping = new int[]{9, 10, 7, 8, 5, 6, 11, 12, 13, 14};






	public MapManagerR ()
	{
		InitMaps ();
	}

	public int curMapIndex {
		get {
			return curMapIndex1;
		}
		set {
			curMapIndex1 = value;
		}
	}

	public void SetCurMapIndex (int cmi)
	{
		curMapIndex = cmi;
	}

	public int GetCurMapIndex ()
	{
		return curMapIndex;
	}

	public MapR GetCurMap ()
	{
		return (MapR)maps [curMapIndex - 1];
	}

	public MapR GetMapByIndex (int index)
	{
		return (MapR)maps [index];
	}

	public void InitMaps ()
	{
		MapR tmp = new MapR ();
		tmp.setName ("map1");
		tmp.setIndex (0);
		tmp.setPrice (20000);
		tmp.setSpriteName ("map1t");
		tmp.setActive (true);
		tmp.playerPosCount = 5;
		// initMap runs after setActive(true) has written true, so it reads back true. The later
		// maps call setActive after initMap, and all seven end up active and saved.
		tmp.initMap ();
		maps.Add (tmp);
		



		tmp = new MapR ();
		tmp.setName ("map2");
		tmp.setIndex (1);
		tmp.setPrice (20000);
		tmp.setSpriteName ("map2t");
		tmp.setActive (true);
		tmp.playerPosCount = 6;
		tmp.initMap ();
		maps.Add (tmp);
		


		tmp = new MapR ();
		tmp.setName ("map3");
		tmp.setIndex (2);
		tmp.setPrice (20000);
		tmp.setSpriteName ("map5t");
		tmp.setActive (true);
		tmp.playerPosCount = 5;
		tmp.initMap ();
		maps.Add (tmp);
		
		
		
		tmp = new MapR ();
		tmp.setName ("map4");
		tmp.setIndex (3);
		tmp.setPrice (21000);
		tmp.setSpriteName ("map4t");
		tmp.setActive (true);
		tmp.playerPosCount = 5;
		tmp.initMap ();
		maps.Add (tmp);
		
		
		//--------zombie maps
		tmp = new MapR ();
		tmp.setName ("map5");
		tmp.setIndex (4);
			tmp.setPrice (22000);
		tmp.setSpriteName ("map3t");
		tmp.initMap ();
		tmp.setActive (true);
		maps.Add (tmp);
		
		tmp = new MapR ();
		tmp.setName ("map6");
		tmp.setIndex (5);
			tmp.setPrice (22000);
		tmp.setSpriteName ("map3t");
		tmp.initMap ();
		tmp.setActive (true);
		maps.Add (tmp);

		tmp = new MapR ();
		tmp.setName ("map6");
		tmp.setIndex (6);
			tmp.setPrice (22000);
		tmp.setSpriteName ("map3t");
		tmp.initMap ();
		tmp.setActive (true);
		maps.Add (tmp);

		curMapIndex = 2;
	

		
		
		
	}

	public void CreateMap ()
	{
	}
 
	public void ClearAllMaps ()
	{
		GameObject[] objs = GameObject.FindGameObjectsWithTag ("MAP");
		foreach (GameObject o in objs) {
			GameObject.Destroy (o.gameObject);
		}
	}
	
	public void SetCurUnlockMap (MapR map)
	{
		curUnlockMap = map;
	}

	public void UnlockAllMaps ()
	{
		for (int i = 0; i < maps.Count; i++) {
			((MapR)maps [i]).setActive (true);
		}
	}

	//地图列表
	public void setMapsRref (GameObject[] mapsO)
	{ 
		
		// Pairs GameObjects with maps by position. An array longer than maps throws; a shorter one
		// leaves the later maps unpaired.
		for (int i = 0; i < mapsO.Length; i++) {
			((MapR)maps [i]).setPref (mapsO [i]);
		}
	}
	
	public int getZombieModeMap (int level)
	{
		// Level 1 takes entry 0, giving 9 + 1 = 10. Level 11 wraps to the same 10, and level 10
		// gives 14 + 1 = 15. A level below 1 yields a negative remainder and throws.
		return mapMaping [(level - 1) % 10] + 1;
	}
}
