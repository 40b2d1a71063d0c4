/*
 * CreateQZombies zeroes the static kill and headshot counts and sets playTime to the start time,
 * not a length, then has GangsterQModeManager create the zombies under this transform.
 */
using UnityEngine;

/// <summary>
/// Zombie rounds: the selected level has curSelectLevel + 2 zombies.
/// </summary>
public class ZombieQModeManager : MonoBehaviour
{
	public static ZombieQModeManager zombieQModeManager;
	public static int curSelectLevel = 1;
	public static int killedCount = 0;
	public static int headshots = 0;
	public static float playTime = 0f;

	void Awake ()
	{
		zombieQModeManager = this;
	}

	public void CreateQZombies ()
	{
		killedCount = 0;
		headshots = 0;
		playTime = Time.time;
		GangsterQModeManager.CreateRoles (transform, "Zombie", curSelectLevel + 2);
	}
}
