using UnityEngine;

public class Loading : MonoBehaviour
{
	public static Loading loadScript;
	public GameObject loadingPanel;

	void Awake ()
	{
		loadScript = this;
	}

	public void ShowLoading (bool b)
	{
		loadingPanel.SetActive (b);
	}

	/// <summary>
	/// Hides the loading screen a second later and shows the menu, which is how the first start
	/// reaches the MENU state.
	/// </summary>
	public void HideLoadingDeleay ()
	{
		Invoke ("HideLoading", 1f);
	}

	void HideLoading ()
	{
		ShowLoading (false);
		MenuFps1.menuScript.ShowMenu (true);
	}
}
