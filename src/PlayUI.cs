/*
 * Toggles the round's HUD; showing it also sets the game state to GAMEPLAY.
 */
using UnityEngine;

public class PlayUI : MonoBehaviour
{
	public static PlayUI playUIScript;
	public GameObject hud;

	void Awake ()
	{
		playUIScript = this;
	}

	public void ShowPlay (bool b)
	{
		hud.SetActive (b);
		if (b) {
			GameR.gameState = GameState.GAMEPLAY;
		}
	}
}
