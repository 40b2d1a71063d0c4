using UnityEngine;

/// <summary>
/// Starts the round when the play scene has loaded.
/// </summary>
public class GamePlayR : MonoBehaviour
{
	public static GameSoundResPlayR gameSoundResPlay = null;

	void Awake ()
	{
		gameSoundResPlay = GameObject.FindGameObjectWithTag ("GamePlay").GetComponent<GameSoundResPlayR> ();
	}

	void Start ()
	{
		GameR.modeManager.CreateModeRoles ();
		PlayUI.playUIScript.ShowPlay (true);
	}
}
