using UnityEngine;

public class ExitFps1 : MonoBehaviour
{
	public static ExitFps1 exitScript;
	public GameObject exitFps1;
	public GameObject yesBtn;
	private GameState preState;

	void Awake ()
	{
		exitScript = this;
	}

	/// <summary>
	/// "Yes" (quit) shows only when bExit; otherwise the dialog can only be closed.
	/// Shown again while open, it keeps the state from before it opened.
	/// </summary>
	public void ShowExit (bool bExit)
	{
		if (GameR.gameState != GameState.EXIT) {
			preState = GameR.gameState;
		}
		GameR.gameState = GameState.EXIT;
		exitFps1.SetActive (true);
		yesBtn.SetActive (bExit);
	}

	public void ExitBtnResponse ()
	{
		switch (BtnClick.btnname) {
		case "Yes":
			Application.Quit ();
			break;
		case "No":
			exitFps1.SetActive (false);
			GameR.gameState = preState;
			break;
		}
	}
}
