/*
 * Stores itself in a static field on Awake. CreateQGangsters clears the kill and headshot counts,
 * records Time.time, and adds Gangster1 to GangsterN with N = curSelectLevel + 2.
 */
using UnityEngine;

/// <summary>
/// Hostage-rescue rounds: the selected level has curSelectLevel + 2 gangsters.
/// </summary>
public class HostageRescueModeManager : MonoBehaviour
{
	public static HostageRescueModeManager hostageRescueModeManager;
	public static int curSelectLevel = 1;
	public static int killedCount = 0;
	public static int headshots = 0;
	public static float playTime = 0f;

	void Awake ()
	{
		hostageRescueModeManager = this;
	}

	public void CreateQGangsters ()
	{
		killedCount = 0;
		headshots = 0;
		playTime = Time.time;
		GangsterQModeManager.CreateRoles (transform, "Gangster", curSelectLevel + 2);
	}
}
