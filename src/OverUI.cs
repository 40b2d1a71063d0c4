/*
 * Runs the end-of-round screen. ShowGameOver is the entry point: it sets the game-over state,
 * writes the win or fail banner, raises the stored unlocked level on a win and wears down the
 * selected armor and gloves. It then calls ShowQOver, which fills in per-mode statistics, pays
 * reward coins and times the star reveal with Invoke. Buttons on the screen arrive through
 * ResponseQOverBtn, which reads the pressed name from BtnClick.btnname. Leaving for the menu
 * starts an asynchronous load held back from activation, and OnGUI tracks its progress on the
 * slider. Most game state lives in static fields of GameR, PlayerRManager and the per-mode manager
 * classes.
 */
using UnityEngine;
using System.Collections;

public class OverUI: MonoBehaviour
{
	public UILabel kills;
	public UILabel headShots;
	public UILabel time;
	public UILabel reward;
	
	public GameObject levelObj;
	public UILabel level;
	public GameObject nextLevelBtn;

	private bool btnEnable;
	
	public UILabel result;
	public UILabel mode;


	/// <summary>
	/// Name of the scene that loadScene loads when the player leaves for the menu.
	/// </summary>
	public static string LScene = "UI2";
	/// <summary>
	/// Set in Start so other scripts can reach this instance; it stays null until Start has run.
	/// </summary>
	public static OverUI overUIScript;
	
	public AlphaTween at;
	private GameObject go1;
	private GameObject go2;
	private GameObject go3;
	public GameObject[] starsParent;
	/// <summary>
	/// Three star objects, indexed 0 to 2; ClearAllStars and star1 to star3 assume at least three
	/// entries.
	/// </summary>
	public GameObject[] stars;
	
	public GameObject starBg;

	public UISlider slider;

	void Start ()
	{
		overUIScript = this;
	}
	
	/// <summary>
	/// Hides every star so a previous result does not show before the new reveal begins.
	/// </summary>
	private void ClearAllStars()
	{
		stars[0].SetActive(false);
		stars[1].SetActive(false);
		stars[2].SetActive(false);
	}

	/// <summary>
	/// star1, star2 and star3 are called by name through Invoke, so renaming them breaks the timed
	/// reveal without a compile error.
	/// </summary>
	public void star1()
	{
		stars[0].SetActive(true);
	}
	public void star2()
	{
		stars[1].SetActive(true);
	}
	public void star3()
	{
		stars[2].SetActive(true);
	}

	/// <summary>
	/// Starts loading LScene with allowSceneActivation off, so Unity holds the load at 0.9 progress
	/// and does not switch scenes until CompleteSlider turns activation on. The operation is kept
	/// in GameR.async, where OnGUI reads it.
	/// </summary>
	IEnumerator loadScene() {
		GameR.async = Application.LoadLevelAsync(LScene);
		GameR.async.allowSceneActivation = false;
	    yield return  GameR.async ;
	}

	void Update ()
	{
	}

		
	/// <summary>
	/// Clicks are dropped while a menu load is in PROGRESS, so a second reload or load cannot race
	/// the pending one.
	/// </summary>
	public void ResponseQOverBtn(){
		if(GameR.gameState == GameState.PROGRESS )
		{
			return ;
		}
		string btnName = BtnClick.btnname;
		switch(btnName){
			case "RestartBtn" :
				// The player is reached through a static field, so health is reset here instead of
				// relying on the reload.
				PlayerRManager.player.blood = 100f;
				at.PlayBack();
				// After a win, ShowQOver has already advanced curSelectLevel, so restarting steps
				// it back to replay the same level. Winning level 4 moves it to 5, and Restart
				// brings it back to 4. Competitive mode is never advanced, so it has nothing to
				// undo.
				if(GameR.gameManager.bWin ){
					switch(GameR.modeManager.curMode)
					{
						case GameMode.BreakBomb:
							BreakBombModeManager.curSelectLevel -- ;
							break;
						case GameMode.HostageRescue:
							HostageRescueModeManager.curSelectLevel -- ;
							break;
						case GameMode.CompetitiveMode:
							break;
						case GameMode.LevelMode:
							LevelModeManager.curSelectLevel -- ;
							break;
						case GameMode.ZombieMode:
							ZombieQModeManager.curSelectLevel -- ;
							break;
						default:
							break;
					}
				}
				// Reloads the current scene, which then plays whatever level curSelectLevel now
				// holds.
				Application.LoadLevel( Application.loadedLevel );
				break ;
			// Menu path: clear the stars, start the held-back load, then switch to PROGRESS so
			// OnGUI drives the slider.
			case "MenuBtn" :
				Ads.ads.displayAdmob();
				ClearAllStars();
				GameR.gameManager.AddYDCount();
				StartCoroutine( loadScene() );
				ShowProgressUI();
				break ;
			// No decrement here, so the reload plays the level that ShowQOver already advanced
			// after the win.
			case "NextLevelBtn" :
				PlayerRManager.player.blood = 100f;
				at.PlayBack();
				Application.LoadLevel( Application.loadedLevel );
				break ;
			case "RateBtn" :
				U3dCallAndroid.rateGame();
				break ;
			case "ShareBtn" :
				U3dCallAndroid.ShareOther();
				break ;
			case "RankBtn" :
				// Submits a per-mode score to a leaderboard. The board number is curMapIndex plus
				// an offset that differs by mode, and Level mode uses the index alone.
				switch(GameR.modeManager.curMode)
				{
					case GameMode.BreakBomb:
						U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex-1), 12 + GameR.mapManager.curMapIndex);
						break;
					case GameMode.ZombieMode:
						U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getZombieModeLevel(GameR.mapManager.curMapIndex-1), 6 + GameR.mapManager.curMapIndex);
						break;
					case GameMode.CompetitiveMode:
						PlayerRManager.player.getCTJ(GameR.mapManager.curMapIndex);
						U3dCallAndroid.ShowLeaderboardsRequested(PlayerRManager.player.CWin, 4 + GameR.mapManager.curMapIndex);
						break;
					case GameMode.HostageRescue:
						U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex-1), 8 + GameR.mapManager.curMapIndex);
						break;
					case GameMode.LevelMode:
						U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getLevelModeLevel(GameR.mapManager.curMapIndex-1), GameR.mapManager.curMapIndex);
						break;
					default :break;
				}
				break ;
			case "Game1":
				U3dCallAndroid.OpenDownload("com.calvizo.cs");
				break ;
			case "GetFreeCoinsBtn":
				UnityAds.unityads.ShowRewordAds();//show unity video
				break ;
		}
	}
	
	/// <summary>
	/// Fills in the result panel for the current mode, adds reward coins and, on a win, grades the
	/// hit ratio into one to three stars. The stars are revealed one per second, with ShowCBtn one
	/// second after the last. Level-based modes also keep the best star count and move
	/// curSelectLevel on to the next level. It runs after ShowGameOver's unlock check, which needs
	/// the level before it is incremented here.
	/// </summary>
	private void ShowQOver ()
	{
		QDT.qdt.ShowResult( false,false);
		btnEnable =false;
		ClearAllStars();
		at.PlayForwardNow();
		slider.gameObject.SetActive(false);
		
		// The star background appears only on a win, because stars are awarded only then.
		if(GameR.gameManager.bWin)
		{
			GamePlayR.gameSoundResPlay.PlayWin();
			starBg.SetActive(true);
		}
		else
		{
			GamePlayR.gameSoundResPlay.PlayLost();
			starBg.SetActive(false);
		}
		PlayerR player = null;
		switch(GameR.modeManager.curMode)
		{
			// These three modes share GangsterQModeManager's counters; only the stats call
			// (setCTJ, setSTJ or setKTJ) differs between them.
			case GameMode.CompetitiveMode:
			case GameMode.SniperMode:
			case GameMode.KnifeMode:
				PlayerRManager.player.AddKillCount( GangsterQModeManager.killedCount );
				this.kills.text = "" + GangsterQModeManager.killedCount ;
				this.headShots.text = "" + GangsterQModeManager.headshots;
				// Seconds since playTime, cut toward zero by the int cast, so 73.8 seconds shows
				// as 73.
				this.time.text = "" + ( int )( Time.time - GangsterQModeManager.playTime );
				
				int coins = GameManagerR.rewardCoins;
				if(GameR.modeManager.curMode == GameMode.CompetitiveMode)
				{
					this.reward.text = "" + coins;
					PlayerRManager.player.setCTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
				}
				else if(GameR.modeManager.curMode == GameMode.SniperMode)
				{
					this.reward.text = "" + coins;
					PlayerRManager.player.setSTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
				}
				else if(GameR.modeManager.curMode == GameMode.KnifeMode)
				{
					this.reward.text = "" + coins;
					PlayerRManager.player.setKTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
				}
				
				levelObj.SetActive(false);
				
				// Reward coins are added whether the round was won or lost.
				PlayerRManager.player.setCoins( PlayerRManager.player.coins + coins );
				if( GameR.gameManager.bWin ){
					player = PlayerRManager.player;
					// Hit ratio over shots fired. Above 0.7 earns three stars, above 0.5 earns
					// two, and anything lower earns one. With 8 hits in 10 shots the ratio is 0.8,
					// so stars appear at 1, 2 and 3 seconds and ShowCBtn runs at 4. Exactly 5 in
					// 10 gives 0.5 and only one star.
					float score = (float)player.shoothited/(float)player.shootCount;
					if( score> 0.7f){
						Invoke("star1",1f);
						Invoke("star2",2f);
						Invoke("star3",3f);
						Invoke("ShowCBtn",4f);
					}else if( score <= 0.7f && score > 0.5f){
						Invoke("star1",1f);
						Invoke("star2",2f);
						Invoke("ShowCBtn",3f);
					}else{
						Invoke("star1",1f);
						Invoke("ShowCBtn",2f);
					}
				}else{
					Invoke("ShowCBtn",1f);
				}
				break;
			case GameMode.ZombieMode:
				PlayerRManager.player.AddKillCount( ZombieQModeManager.killedCount );
				this.kills.text = "" + ZombieQModeManager.killedCount ;
				this.headShots.text = "" + ZombieQModeManager.headshots;
				this.time.text = "" + ( int )( Time.time - ZombieQModeManager.playTime );
				this.reward.text = "" + GameManagerR.rewardCoins ;
				levelObj.SetActive(true);
				player = PlayerRManager.player;
				player.setCoins( player.coins + GameManagerR.rewardCoins );
				// The label shows the level just played, before the increment further down.
				level.text = "L" + ZombieQModeManager.curSelectLevel;
				if( GameR.gameManager.bWin ){
					float score = (float)player.shoothited/(float)player.shootCount;
					Debug.Log(player.shoothited);
					Debug.Log(player.shootCount);
					int stars = 0;
					Debug.Log("score:"+score);
					// If nothing was shot, 3 stars are given, which covers 0/0 as well. Ratios
					// above 0.7 also get 3 stars, ratios above 0.5 get 2, and anything lower gets
					// 1.
					if( score> 0.7f || player.shootCount == 0){
						stars = 3;
						Invoke("star1",1f);
						Invoke("star2",2f);
						Invoke("star3",3f);
						Invoke("ShowCBtn",4f);
					}else if( score <= 0.7f && score > 0.5f){
						stars = 2;
						Invoke("star1",1f);
						Invoke("star2",2f);
						Invoke("ShowCBtn",3f);
					}else{
						stars = 1;
						Invoke("star1",1f);
						Invoke("ShowCBtn",2f);
					}
					// The stored best for this mode, map and level is overwritten only when the
					// new star count is higher, so a weaker replay keeps the old record.
					int oldStars = GameR.modeManager.getStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,ZombieQModeManager.curSelectLevel);
					if(stars>oldStars){
						GameR.modeManager.setStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,ZombieQModeManager.curSelectLevel,stars );
					}
					
					// Moves on to the next level after a win. NextLevelBtn reloads straight into
					// it, and RestartBtn undoes this step.
					ZombieQModeManager.curSelectLevel++;
				}else{
					Invoke("ShowCBtn",1f);
				}
				break;
			// Elite mode records its stats through setETJ but awards no stars, shows no level and
			// adds no kill count.
			case GameMode.EliteMode:
				this.kills.text = "" + EliteQModeManager.killedCount ;
				this.headShots.text = "" + EliteQModeManager.headshots;
				this.time.text = "" + ( int )( Time.time - EliteQModeManager.playTime );
				this.reward.text = "" + GameManagerR.rewardCoins ;
				levelObj.SetActive(false);
				PlayerRManager.player.setCoins( PlayerRManager.player.coins + GameManagerR.rewardCoins );
				PlayerRManager.player.setETJ(GameR.gameManager.bWin, EliteQModeManager.killedCount, EliteQModeManager.headshots);
				Invoke("ShowCBtn",1f);
				break;
			// Same scoring, star record and level advance as the zombie branch, using
			// BreakBombModeManager's counters.
			case GameMode.BreakBomb:
				PlayerRManager.player.AddKillCount( BreakBombModeManager.killedCount );
				this.kills.text = "" + BreakBombModeManager.killedCount ;
				this.headShots.text = "" + BreakBombModeManager.headshots;
				this.time.text = "" + ( int )( Time.time - BreakBombModeManager.playTime );
				this.reward.text = "" + GameManagerR.rewardCoins ;
				levelObj.SetActive(true);
				
				player = PlayerRManager.player;
				player.setCoins( player.coins + GameManagerR.rewardCoins );
				level.text = "L" + BreakBombModeManager.curSelectLevel;
				if( GameR.gameManager.bWin ){
					float score = (float)player.shoothited/(float)player.shootCount;
					Debug.Log(player.shoothited);
					Debug.Log(player.shootCount);
					int stars = 0;
					Debug.Log("score:"+score);
					if( score> 0.7f || player.shootCount == 0){
						stars = 3;
						Invoke("star1",1f);
						Invoke("star2",2f);
						Invoke("star3",3f);
						Invoke("ShowCBtn",4f);
					}else if( score <= 0.7f && score > 0.5f){
						stars = 2;
						Invoke("star1",1f);
						Invoke("star2",2f);
						Invoke("ShowCBtn",3f);
					}else{
						stars = 1;
						Invoke("star1",1f);
						Invoke("ShowCBtn",2f);
					}
					int oldStars = GameR.modeManager.getStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,BreakBombModeManager.curSelectLevel);
					if(stars>oldStars){
						GameR.modeManager.setStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,BreakBombModeManager.curSelectLevel,stars );
					}
					
					BreakBombModeManager.curSelectLevel++;
				}else{
					Invoke("ShowCBtn",1f);
				}
				
				break;
			// Same scoring, star record and level advance as the zombie branch, using
			// LevelModeManager's counters.
			case GameMode.LevelMode:
				PlayerRManager.player.AddKillCount( LevelModeManager.killedCount );
				this.kills.text = "" + LevelModeManager.killedCount ;
				this.headShots.text = "" + LevelModeManager.headshots;
				this.time.text = "" + ( int )( Time.time - LevelModeManager.playTime );
				this.reward.text = "" + GameManagerR.rewardCoins ;
				
				levelObj.SetActive(true);
				
				player = PlayerRManager.player;
				player.setCoins( player.coins + GameManagerR.rewardCoins );
				level.text = "L" + LevelModeManager.curSelectLevel;
				if( GameR.gameManager.bWin ){
					float score = (float)player.shoothited/(float)player.shootCount;
					Debug.Log(player.shoothited);
					Debug.Log(player.shootCount);
					int stars = 0;
					Debug.Log("score:"+score);
					if( score> 0.7f || player.shootCount == 0){
						stars = 3;
						Invoke("star1",1f);
						Invoke("star2",2f);
						Invoke("star3",3f);
						Invoke("ShowCBtn",4f);
					}else if( score <= 0.7f && score > 0.5f){
						stars = 2;
						Invoke("star1",1f);
						Invoke("star2",2f);
						Invoke("ShowCBtn",3f);
					}else{
						stars = 1;
						Invoke("star1",1f);
						Invoke("ShowCBtn",2f);
					}
					int oldStars = GameR.modeManager.getStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,LevelModeManager.curSelectLevel);
					if(stars>oldStars){
						GameR.modeManager.setStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,LevelModeManager.curSelectLevel,stars );
					}
					
					LevelModeManager.curSelectLevel++;
				}else{
					Invoke("ShowCBtn",1f);
				}
				break;
			// Same scoring, star record and level advance as the zombie branch, using
			// HostageRescueModeManager's counters.
			case GameMode.HostageRescue:
				PlayerRManager.player.AddKillCount( HostageRescueModeManager.killedCount );
				this.kills.text = "" + HostageRescueModeManager.killedCount ;
				this.headShots.text = "" + HostageRescueModeManager.headshots;
				this.time.text = "" + ( int )( Time.time - HostageRescueModeManager.playTime );
				this.reward.text = "" + GameManagerR.rewardCoins ;
				levelObj.SetActive(true);
				player = PlayerRManager.player;
				player.setCoins( player.coins + GameManagerR.rewardCoins );
				level.text = "L" + HostageRescueModeManager.curSelectLevel;
				if( GameR.gameManager.bWin ){
					float score = (float)player.shoothited/(float)player.shootCount;
					Debug.Log(player.shoothited);
					Debug.Log(player.shootCount);
					int stars = 0;
					Debug.Log("score:"+score);
					if( score> 0.7f || player.shootCount == 0){
						stars = 3;
						Invoke("star1",1f);
						Invoke("star2",2f);
						Invoke("star3",3f);
						Invoke("ShowCBtn",4f);
					}else if( score <= 0.7f && score > 0.5f){
						stars = 2;
						Invoke("star1",1f);
						Invoke("star2",2f);
						Invoke("ShowCBtn",3f);
					}else{
						stars = 1;
						Invoke("star1",1f);
						Invoke("ShowCBtn",2f);
					}
					int oldStars = GameR.modeManager.getStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,HostageRescueModeManager.curSelectLevel);
					if(stars>oldStars){
						GameR.modeManager.setStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,HostageRescueModeManager.curSelectLevel,stars );
					}
					
					HostageRescueModeManager.curSelectLevel++;
				}else{
					Invoke("ShowCBtn",1f);
				}
				break;
		}
		PlayUI.playUIScript.ShowPlay( false);
		
		ShowRateDelay();
	}
	
	private void EnableBtn(){
		btnEnable = true;
	}
	
	/// <summary>
	/// Shows the rating prompt only while the stored rateCount is below 3; each showing calls
	/// AddRateCount.
	/// </summary>
	private void ShowRateDelay(){
		if(PlayerRManager.player.rateCount < 3){
			PlayRateFps1.playRateScript.ShowPlayRate();
			PlayerRManager.player.AddRateCount();
		}
	}
	
	/// <summary>
	/// Ends a round. Here reason matters only on a loss, where 1 shows TIME UP and any other value
	/// shows YOU FAIL. The unlock checks run before ShowQOver, while curSelectLevel still holds the
	/// level just played.
	/// </summary>
	public void ShowGameOver (int reason)
	{
		GameR.SetGameState(GameState.QGAMEOVER);
		
		if( GameR.gameManager.bWin ){
			result.text = "YOU WIN!" ;
			result.color = Color.green;
			int levelModeLevel = 1;
			switch(GameR.modeManager.curMode)
			{
				case GameMode.LevelMode:
					levelModeLevel = GameR.modeManager.getLevelModeLevel(GameR.mapManager.curMapIndex-1);
					// Unlocks the next level only when the highest one was beaten. With level 3
					// stored as unlocked, winning level 3 stores 4, while winning level 2 leaves
					// it at 3.
					if(LevelModeManager.curSelectLevel >= levelModeLevel)
					{
						GameR.modeManager.setLevelModeLevel(GameR.mapManager.curMapIndex-1, levelModeLevel+1);
					}
					levelObj.SetActive(true);
					level.text = "L" + LevelModeManager.curSelectLevel;
					nextLevelBtn.SetActive(true);
					break;
				case GameMode.BreakBomb:
					levelModeLevel = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex-1);
					if(BreakBombModeManager.curSelectLevel >= levelModeLevel)
					{
						GameR.modeManager.setBombBreakModeLevel(GameR.mapManager.curMapIndex-1, levelModeLevel+1);
					}
					levelObj.SetActive(true);
					level.text = "L" + BreakBombModeManager.curSelectLevel;
					nextLevelBtn.SetActive(true);
					break;
				case GameMode.HostageRescue:
					levelModeLevel = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex-1);
					if(HostageRescueModeManager.curSelectLevel >= levelModeLevel)
					{
						GameR.modeManager.setHostageRescueModeLevel(GameR.mapManager.curMapIndex-1, levelModeLevel+1);
					}
					levelObj.SetActive(true);
					level.text = "L" + HostageRescueModeManager.curSelectLevel;
					nextLevelBtn.SetActive(true);
					break;
				case GameMode.CompetitiveMode:
					levelObj.SetActive(false);
					nextLevelBtn.SetActive(false);
					break;
				case GameMode.ZombieMode:
					levelModeLevel = GameR.modeManager.getZombieModeLevel(GameR.mapManager.curMapIndex-1);
					if(ZombieQModeManager.curSelectLevel >= levelModeLevel)
					{
						GameR.modeManager.setZombieModeLevel(GameR.mapManager.curMapIndex-1, levelModeLevel+1);
					}
					levelObj.SetActive(true);
					level.text = "L" + LevelModeManager.curSelectLevel;
					nextLevelBtn.SetActive(true);
					break;
				default:
					levelObj.SetActive(false);
					nextLevelBtn.SetActive(false);
					break;
			}

		}else{
			if( reason == 1 ){//timeout
				result.text = "TIME UP" ;
				result.color = Color.red;
			}else{
				result.text = "YOU FAIL" ;
				result.color = Color.gray;
			}
			nextLevelBtn.SetActive(false);
		}
		//  process armor and gloves
		PropR temp = GameR.propManager.getCurSelectedArmor();
		if(temp.getCount() >0){
			temp.setDamage( temp.getDamage()-1, false );
			if(temp.getDamage() <= 0){
				temp.setCount(temp.getCount()-1, false);
			}
			Debug.Log("armor.getDamage():"+temp.getDamage());
		}
		temp = GameR.propManager.getCurSelectedGloves();
		if(temp.getCount() >0){
			temp.setDamage( temp.getDamage()-1, false );
			if(temp.getDamage() <= 0){
				temp.setCount(temp.getCount()-1, false);
			}
			Debug.Log("gloves.getDamage():"+temp.getDamage());
		}
		// Ads are shown one second later through Invoke, after the result panel is up.
		Invoke("ShowAdsDeleay",1f);
		ShowQOver();
	}
	
	private void ShowAdsDeleay(){
		Ads.ads.showAllAds();
	}
	
	private void ShowCBtn()
	{
	}
	
	/// <summary>
	/// While the menu load is in PROGRESS, the bar mirrors its progress. Once progress reaches 0.9,
	/// where a load with activation off is held, CompleteSlider is scheduled 0.1 seconds later and
	/// the bar is set full. OnGUI can run several times per frame, so the call may be scheduled
	/// more than once; each call sets the same flag.
	/// </summary>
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
	/// <summary>
	/// Turning activation on lets the held load finish and switch to the menu scene.
	/// </summary>
	public void CompleteSlider(){
		GameR.async.allowSceneActivation = true;
	}
	/// <summary>
	/// Entering PROGRESS blocks the button handlers and starts OnGUI polling. GameR.async must
	/// already be set, so this follows StartCoroutine(loadScene()), which assigns it before its
	/// first yield.
	/// </summary>
	public void ShowProgressUI(){
		GameR.SetGameState(GameState.PROGRESS );
		slider.gameObject.SetActive(true);
	}
}
