/*
 * Awake stores the instance in a static field. CreateQGAndZ resets the round's counters and start
 * time, then adds eCount gangsters and eCount zombies under itself, eight children at the default
 * 4.
 */
using UnityEngine;

/// <summary>
/// Elite rounds: eCount gangsters and eCount zombies.
/// </summary>
public class EliteQModeManager : MonoBehaviour
{
	public static EliteQModeManager eliteQModeManager;
	public static int killedCount = 0;
	public static int headshots = 0;
	public static float playTime = 0f;

	void Awake ()
	{
		eliteQModeManager = this;
	}

	public void CreateQGAndZ ()
	{
		killedCount = 0;
		headshots = 0;
		playTime = Time.time;
		GangsterQModeManager.CreateRoles (transform, "Gangster", GangsterQModeManager.eCount);
		GangsterQModeManager.CreateRoles (transform, "Zombie", GangsterQModeManager.eCount);
	}
}
