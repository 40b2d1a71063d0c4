/*
 * Shows and hides a map-selection panel and turns a clicked map button into a map index. ShowMap
 * puts the store in store-only view on tab 0, sets the game state to MAP and shows the panel.
 * OnClick stores the chosen index, calls ShowLevel(false) and hides the panel.
 */
using UnityEngine;

public class MapFps1 : MonoBehaviour {

	public static MapFps1 mapScript;
	public GameObject mapFps1;



	void Awake () {
		mapScript = this;
		// The panel stays hidden until ShowMap activates it.
		mapFps1.SetActive (false);

	}

	public void OnClick(){
		string btnname = UIButton.current.gameObject.name;

		// A button named "Map2" selects index 2. Any other name changes nothing but still plays
		// the click sound.
		switch(btnname){
		case "Map1":
			GameR.mapManager.SetCurMapIndex (1);
			StoreFps1.storeScript.ShowLevel (false);
			mapFps1.SetActive(false);
			break;
		case "Map2":
			GameR.mapManager.SetCurMapIndex (2);
			StoreFps1.storeScript.ShowLevel (false);
			mapFps1.SetActive(false);
			break;
		case "Map3":
			GameR.mapManager.SetCurMapIndex (3);
			StoreFps1.storeScript.ShowLevel (false);
			mapFps1.SetActive(false);
			break;
		case "Map4":
			GameR.mapManager.SetCurMapIndex (4);
			StoreFps1.storeScript.ShowLevel (false);
			mapFps1.SetActive(false);
			break;

		}


		GameSoundResR.gameSoundRes.ButtonClick ();
	}

	public void ShowMap(){
		StoreFps1.storeScript.ShowStoreOnly ();
		StoreFps1.storeScript.ShowSelectedTab (0);
		GameR.gameState = GameState.MAP;
		mapFps1.SetActive (true);
	}

	public void HideMap(){
		mapFps1.SetActive (false);
	}
}
