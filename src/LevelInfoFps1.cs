using UnityEngine;

/// <summary>
/// The mission panel that bomb and hostage modes show before their map loads.
/// </summary>
public class LevelInfoFps1 : MonoBehaviour
{
	public static LevelInfoFps1 levelInfoFps1;
	public GameObject levelInfo;
	public UILabel level;

	void Awake ()
	{
		levelInfoFps1 = this;
		levelInfo.SetActive (false);
	}

	public void ShowLevelInfo (bool b)
	{
		if (GameR.modeManager.curMode == GameMode.BreakBomb) {
			level.text = "L" + BreakBombModeManager.curSelectLevel;
		} else {
			level.text = "L" + HostageRescueModeManager.curSelectLevel;
		}
		levelInfo.SetActive (b);
	}

	/// <summary>
	/// "Go" starts the store's map load with its progress bar; "Close" only hides the panel.
	/// </summary>
	public void LevelInfoBtnResponse ()
	{
		switch (BtnClick.btnname) {
		case "Go":
			ShowLevelInfo (false);
			StoreFps1.storeScript.StartCoroutine ("loadScene");
			StoreFps1.storeScript.ShowProgressUI ();
			break;
		case "Close":
			ShowLevelInfo (false);
			break;
		}
	}
}
