using UnityEngine;

/// <summary>
/// Competitive, sniper and knife rounds: eCount gangsters of skill ai (0 to 100).
/// </summary>
public class GangsterQModeManager : MonoBehaviour
{
	public static GangsterQModeManager gangsterQModeManager;
	public static int eCount = 4;
	public static int ai = 50;
	public static int killedCount = 0;
	public static int headshots = 0;
	public static float playTime = 0f;

	void Awake ()
	{
		gangsterQModeManager = this;
	}

	public void CreateQGangsters ()
	{
		killedCount = 0;
		headshots = 0;
		playTime = Time.time;
		CreateRoles (transform, "Gangster", eCount);
	}

	/// <summary>
	/// Makes count roles under parent, named role1, role2 and so on; their art is not here.
	/// </summary>
	public static void CreateRoles (Transform parent, string role, int count)
	{
		for (int i = 1; i <= count; i++) {
			new GameObject (role + i).transform.parent = parent;
		}
	}
}
