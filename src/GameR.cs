/*
 * Holds the game's shared state in statics: the manager objects, the current game state and the
 * aiming settings. Awake creates each manager only while it is still null, so later instances
 * reuse the existing ones. Awake also loads sensitivity and smooth speed from
 * PreviewLabs.PlayerPrefs, and the setters write them back and flush at once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class GameR : MonoBehaviour
{

	public const string sensitivityStr = "sensitivity";
	public const string smoothSpeedStr = "smoothSpeed";
	private static GameState tmpgameState = GameState.NONE;
	public const string packageName = "com.mountain.sniper.shooting.d3";
	public static bool gameStateChanged = false;
	public static string b2 = "U3";
	public static bool bSound = true;
	public static float sensitivityValue = 0.65f;
	public static float smoothSpeed = 0.5f;
	public static float fov = 30f; // The fov of the camera.
	public static float fovmin = 5f;
	public static float fovmax = 50f;
	public static Purchase purchase = null;
	public static MapManagerR mapManager = null;
	public static WeaponManagerR weaponManager = null;
	public static PropManagerR propManager = null;
	public static ModeManagerR modeManager = null;
	public static GameManagerR gameManager = null;
	public static AsyncOperation async;
	public static GameSoundResR gameSoundRes = null;
	public static Hashtable gameStateHashtable = new Hashtable ();
	public static bool bBackGameState = false;
	public static GameManagerInterface gameManagerInterface = new GameManagerInterface ();

	/// <summary>
	/// The setter raises gameStateChanged only when the value differs. Nothing in this class sets
	/// the flag back to false.
	/// </summary>
	public static GameState gameState {
		get {
			return tmpgameState;
		}
		set {
			if (value != tmpgameState) {
				gameStateChanged = true;
			}
			tmpgameState = value;
		}
	}

	public static void SetGameState (GameState gs)
	{
		gameState = gs;
	}

	void Awake ()
	{
		// When this check fails, Awake returns before creating any manager.
		if (!U3dCallAndroid.c ()) {
			return;
		}
		if (mapManager == null) {
			mapManager = new MapManagerR ();	
		}
		if (weaponManager == null) {
			weaponManager = new WeaponManagerR ();	
		}
		if (propManager == null) {
			propManager = new PropManagerR ();	
		}
		if (modeManager == null) {
			modeManager = new ModeManagerR ();	
		}
		if (gameManager == null) {
			gameManager = new GameManagerR ();
			// These 0.5 values become the fallbacks when no setting is saved, replacing the field
			// initializer's 0.65 on the first run.
			sensitivityValue = 0.5f;
			smoothSpeed = 0.5f;
			sensitivityValue = PreviewLabs.PlayerPrefs.GetFloat (GameR.sensitivityStr, GameR.sensitivityValue);
			smoothSpeed = PreviewLabs.PlayerPrefs.GetFloat (GameR.smoothSpeedStr, GameR.smoothSpeed);
		}
		if (PlayerRManager.player == null) {
			PlayerRManager.player = new PlayerR ();
		}
		// Needs a GameObject tagged Games in the scene. FindGameObjectWithTag returns null
		// otherwise, and GetComponent then throws.
		gameSoundRes = GameObject.FindGameObjectWithTag ("Games").GetComponent<GameSoundResR> ();
	}

	void Update ()
	{
	}

	public static void SetSensitivityValue (float sv)
	{

		sensitivityValue = sv;
		PreviewLabs.PlayerPrefs.SetFloat (GameR.sensitivityStr, sv);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	public static void SetSmoothSpeed (float ss)
	{
		smoothSpeed = ss;
		PreviewLabs.PlayerPrefs.SetFloat (GameR.smoothSpeedStr, ss);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	#region 外部接口
	public void AddCoins(string coins)
	{
		// int.Parse throws on text that is not a whole number, before the coins change or the
		// message shows. For example, "150" adds 150 to the current coins.
		PlayerRManager.player.setCoins (PlayerRManager.player.coins + int.Parse (coins));
		ShowMessage.msg.showMsg ("Got " + coins + " Coins.");
	}
	#endregion
}
