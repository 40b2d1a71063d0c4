/*
 * Each round start zeroes kills and headshots, notes the start time, and adds curSelectLevel + 2
 * gangsters; at the default level 1, that is Gangster1 to Gangster3.
 */
using UnityEngine;

/// <summary>
/// Level rounds: the selected level has curSelectLevel + 2 gangsters.
/// </summary>
public class LevelModeManager : MonoBehaviour
{
	public static LevelModeManager levelModeManager;
	public static int curSelectLevel = 1;
	public static int killedCount = 0;
	public static int headshots = 0;
	public static float playTime = 0f;

	void Awake ()
	{
		levelModeManager = this;
	}

	public void CreateQGangsters ()
	{
		killedCount = 0;
		headshots = 0;
		playTime = Time.time;
		GangsterQModeManager.CreateRoles (transform, "Gangster", curSelectLevel + 2);
	}
}
