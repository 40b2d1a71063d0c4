/*
 * Runs the pause screen, which shows and edits look sensitivity and smoothing speed, resumes play,
 * or exits to the menu scene. Slider positions and the GameR settings convert through value × 0.5
 * − 0.1 and its inverse. Exit uses the same held-back async load and OnGUI progress polling as the
 * end-of-round screen.
 */
using UnityEngine;
using System.Collections;

public class PauseUI: MonoBehaviour
{ 
	public static string LScene = "UI2";
	private GameState preState;
	
	public UISlider sensitivity;
	public UISlider smoothSpeedSlider;
	public UILabel sensitivityValue;
	public UILabel smoothSpeedLabel;
	public AlphaTween at;
	public static PauseUI pauseUIScript;
	
	public UISlider slider;
	void Awake()
	{
		pauseUIScript = this;
		// Converts a setting to a slider position. A setting of 1.0 becomes 0.4; a slider at 0
		// stands for 0.2 and at 1 for 2.2.
		sensitivity.value = GameR.sensitivityValue * 0.5f - 0.1f;
		smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.1f;
	}

	// Update is called once per frame
	void Update () 
	{
	}
	
	public void ShowPauseDeleay( ){
		at.PlayForwardNow();
		// The state before pausing is kept in preState before switching to PAUSE.
		preState = GameR.gameState;
		GameR.SetGameState(GameState.PAUSE );
		
		sensitivity.value = GameR.sensitivityValue * 0.5f - 0.1f;
		sensitivityValue.text = "" + GameR.sensitivityValue;
		
		smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.1f;
		smoothSpeedLabel.text = "" + GameR.smoothSpeed;
		
		slider.gameObject.SetActive(false);
	}
	public void ShowQPause()
	{
		ShowPauseDeleay();
		Ads.ads.showAllAds();
	}
	
	public void SensitivityChange()
	{
		// The inverse of the Awake mapping, so slider 0.4 gives back 1.0; the label shows two
		// decimals.
		GameR.sensitivityValue = (sensitivity.value + 0.1f) * 2f;
		sensitivityValue.text = "" + GameR.sensitivityValue.ToString("0.00");
	}
	public void SmoothSpeedChange()
	{
		GameR.smoothSpeed = (smoothSpeedSlider.value + 0.1f) * 2f;
		smoothSpeedLabel.text = "" + GameR.smoothSpeed.ToString("0.00");
	}
	
	public void PauseBtnResponse(){
		if(GameR.gameState == GameState.PROGRESS )
		{
			return ;
		}
		string btnName = BtnClick.btnname;
		if( "Resume".Equals(btnName)){
			Time.timeScale = 1;
			at.PlayBack();
			// Resume passes the edited values through GameR's setters.
			GameR.SetSensitivityValue( GameR.sensitivityValue );
			GameR.SetSmoothSpeed( GameR.smoothSpeed );
			PlayUI.playUIScript.ShowPlay( true );
		}else if( "Exit".Equals (btnName)){
			Ads.ads.displayAdmob();
			StartCoroutine( loadScene() );
			ShowProgressUI();
			// Invoke runs on scaled time, so CompleteSlider, which OnGUI schedules, would not fire
			// at a time scale of 0; resetting it lets the scene activate.
			Time.timeScale = 1 ;
			GameR.gameManager.AddYDCount();
		}else if( "GetFreeCoinsBtn".Equals (btnName)){
			UnityAds.unityads.ShowRewordAds();//show unity video
			
		}
	}
	IEnumerator loadScene() {
		GameR.async = Application.LoadLevelAsync(LScene);
		GameR.async.allowSceneActivation = false;
		yield return GameR.async ;
	}

	void  OnGUI (){    
		if(GameR.gameState ==GameState.PROGRESS )
		{
			slider.value = GameR.async.progress;//An estimation of the progress for streaming an operation
			if(GameR.async.progress >= 0.9f || GameR.async.isDone)
			{
				Invoke("CompleteSlider",0.1f);
				slider.value = 1f;
			}
		}
		
	}
	
	public void CompleteSlider(){
		GameR.async.allowSceneActivation = true;
	}
	public void ShowProgressUI(){
		GameR.SetGameState(GameState.PROGRESS );
		slider.gameObject.SetActive(true);
	}
}
