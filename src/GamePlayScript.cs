/*
 * Runs one gameplay scene. Start keeps a single car active, hooks the pause, restart, menu, next
 * and game-over buttons to handlers, and builds a countdown timer of 100 or 900 seconds from a
 * copy of a GameTimer object. The handlers share the static flags isGameOver, isGamePaused and
 * isCrashed, and the instance flags gamegui and font, which OnGUI reads every frame to decide what
 * to draw. Pausing and resuming go through PauseGame and ResumeGame, which stop or restart both
 * the timer and the car. SetGameOverWithCrash ends a round as a win (1) or a loss (2); the timer
 * calls it with 2 when time runs out.
 */
using UnityEngine;
using System;

/// <summary>
/// Game play script.
/// </summary>
public class GamePlayScript : MonoBehaviour {
	/// <summary>
	/// The game GUI.
	/// </summary>
	public GameGUI gameGUI;
	/// <summary>
	/// Static, so the value is shared by every instance and keeps its value across scene loads
	/// instead of returning to 5 when the level reloads.
	/// </summary>
	public static int life=5;
	
	/// <summary>
	/// The game timer.
	/// </summary>
	GameTimer gameTimer;
	
	/// <summary>
	/// The prefab_game_timer.
	/// </summary>
	GameObject prefab_game_timer;
	
	/// <summary>
	/// The pausedalog.
	/// </summary>
	public GameObject pausedalog;
	/// <summary>
	/// The skin_font.
	/// </summary>
	GUISkin skin_font;
	
	/// <summary>
	/// The is game over.
	/// </summary>
	public static bool isGameOver;
	
	/// <summary>
	/// The is game paused.
	/// </summary>
	public static bool isGamePaused;
	
	/// <summary>
	/// The is crashed.
	/// </summary>
	public static bool isCrashed;
	
	/// <summary>
	/// The selected car.
	/// </summary>
	GameObject selectedCar;

	/// <summary>
	/// The smooth follow script.
	/// </summary>
	SmoothFollow smoothFollowScript;
	/// <summary>
	/// The totalcash.
	/// </summary>
	int totalcash;
	/// <summary>
	/// The totalcoins.
	/// </summary>
	int totalcoins;
	/// <summary>
	/// The highscore.
	/// </summary>
	int highscore;
	/// <summary>
	/// The level.
	/// </summary>
	int level;
	/// <summary>
	/// The is game started.
	/// </summary>
	bool isGameStarted;
	/// <summary>
	/// The game over dialog.
	/// </summary>
	GameOverDialog gameOverDialog;
	/// <summary>
	/// The exit dialog.
	/// </summary>
	ConfirmationExitDialog exitDialog;
	
	/// <summary>
	/// The Confirmation Restart dialog.
	/// </summary>
	ConfirmationRestartDialog restartDialog;
	
	control_help help;
	/// <summary>
	/// OnGUI draws gameGUI only while gamegui is true, and draws the rupees and passengers labels
	/// only while font is true; the pause and dialog handlers switch both flags.
	/// </summary>
	public bool gamegui=true;
	public bool font=true;
	Dailogesbutton pausedalogscript ;
	/// <summary>
	/// Starts true, so Start always subscribes the pause-dialog buttons. The confirmation dialogs
	/// set it false while they are open and back to true when they are dismissed.
	/// </summary>
	bool dialoguecheck=true;
	Rotation rotate;
	
	public  Sprite permannet;

	SpritesheetAnimation lifebar;
	 // texture for block transparency
    Texture2D bg_transparent;
	
	public GameObject loading;
	public GameObject Licence;
	public GameObject Ok;
	Camera hcamera;
	/// <summary>
	/// Reused by Update's raycast each frame to find which collider was clicked.
	/// </summary>
	RaycastHit hit;
	int count;
	
	AudioClip sound_ignition;
	AudioClip sound_win;
	AudioClip sound_fail;
	AudioClip sound_star;
	AudioClip sound_touch;
	AudioClip sound_crash;
	AudioClip sound_coinMixer;
	int formula;
		 
            int[] Level_BestTime;
			int[] Level_WorstTime;
			int[] CoinDelay_Array;
			Texture2D levelName;
			GameObject coin;
			CoinScript coinScript;
			GameObject label;
			public GameObject resume;
			public GameObject mainmenu;
			public GameObject restart;
			private int totalCars=5;
			
	/// <summary>
	/// Clears the static flags, which otherwise keep their old values after Application.LoadLevel
	/// reloads the scene. It also calls gameTimer.Resume, so it must run after the timer is
	/// created. The paused total that Resume adds to is zeroed again by the StartTime call near the
	/// end of Start.
	/// </summary>
	void ResetGame()
	{
		
		isGameOver = false;
		isGamePaused = false;
		isCrashed = false;
		totalcash = PlayerPrefs.GetInt("cash" , 0);
		gameTimer.Resume();
			
		isGameStarted = false;
		
			

	}

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		
	
			// Only on an Android device, not in the editor: ends the analytics session and
			// requests an interstitial ad.
			if(Application.platform==RuntimePlatform.Android && !Application.isEditor)
			{
					FlurryAgent.Instance.onEndSession();
		
					Chartboost.CBBinding.ShowAdMobInterstitial();
				
			}
			
			// Reuses one variable to subscribe the resume, main menu and restart buttons of the
			// pause dialog in turn.
			if(dialoguecheck)
				{
				     pausedalogscript =resume.GetComponent<Dailogesbutton>();
					 pausedalogscript .Touch_down_click+=new Action(Button_Resume_OnClick);
				     pausedalogscript =mainmenu.GetComponent<Dailogesbutton>();
					 pausedalogscript .Touch_down_click+=new Action(Button_MainMenu_OnClick);
				     pausedalogscript =restart.GetComponent<Dailogesbutton>();
					 pausedalogscript .Touch_down_click+=new Action(Button_Restart_OnClick);
	                 
				
				}
			
	
		
		// Update casts its click rays from this camera, so the scene must contain a camera named
		// hcamera. If several cameras share that name, the last one wins.
		for(int j=0;j<Camera.allCameras.Length;j++)
		{
				if(Camera.allCameras[j].name=="hcamera")
				{
				  	hcamera =Camera.allCameras[j];
				}
			
	    }
		level = Application.loadedLevel;
		Level_BestTime=new int[20]{17,19,24,23,18,25,25,20,26,35,32,40,30,40,50,43,35,28,54,36};
		Level_WorstTime=new int[20]{30,30,30,120,60,30,50,50,55,35,50,50,60,120,120,120,60,60,120,120};
		CoinDelay_Array=new int[20]{10,10,10,10,10,17,20,17,18,15,23,21,20,21,30,35,18,20,27,27};
		// The name texture index is offset from the scene index. For example, scene 4 loads
		// Names/l1.
		levelName=(Texture2D)Resources.Load("Names/l"+(level-3),typeof(Texture2D));
	
		
		
		

		string selectedCarName = "taxi1";

		Screen.orientation = ScreenOrientation.Landscape;
		
		PlayerPrefs.SetFloat("gametime", 2000);

		    sound_ignition = (AudioClip) Resources.Load ("Sounds/car1", typeof(AudioClip));
			sound_win = (AudioClip) Resources.Load ("Sounds/win", typeof(AudioClip));
			sound_fail = (AudioClip) Resources.Load ("Sounds/fail", typeof(AudioClip));
			sound_star = (AudioClip) Resources.Load ("Sounds/star", typeof(AudioClip));
			sound_touch = (AudioClip) Resources.Load ("Sounds/click", typeof(AudioClip));
			sound_crash= (AudioClip) Resources.Load ("Sounds/crash", typeof(AudioClip));
			sound_coinMixer= (AudioClip) Resources.Load ("Sounds/coins_mixdown5", typeof(AudioClip));


		// Deactivates every object tagged Cars except the one named taxi1. The scene must contain
		// that car active and tagged Cars, because GameObject.Find only finds active objects and
		// selectedCar is used right after the loop.
		GameObject[] cars = GameObject.FindGameObjectsWithTag("Cars");
         
		     foreach(GameObject plane in cars )
			{
				if(plane.name == selectedCarName)
				{
					selectedCar = GameObject.Find(selectedCarName);
				}else
				{
					plane.SetActive(false);
				}
			}

		selectedCar.SetActive(true);
		rotate=(Rotation)selectedCar.GetComponent("Rotation");

		smoothFollowScript = (SmoothFollow)gameObject.GetComponent("SmoothFollow");
		// The camera follow script tracks the car's Mainpivot child, not the car root.
		smoothFollowScript.SetTarget(selectedCar.transform.FindChild("Mainpivot"));

		// Play_ButtonClickSound and SetGameOverWithCrash play sounds through the audio property,
		// which needs this AudioSource.
		gameObject.AddComponent(typeof(AudioSource));
		totalcash = PlayerPrefs.GetInt("score", 0);
		PlayerPrefs.SetInt("car1",1);

		// Template object for CreateGameTimer. The template never gets SetTimeDuration, so its
		// timeDelay stays 0 and its Toggle would report expiry at once. Deactivating it below
		// leaves only the configured copy counting and drawing.
		prefab_game_timer = new GameObject("GameTimer");
		prefab_game_timer.AddComponent("GameTimer");

		// The level selection screen sets MaxEarning to 1 for the timed mode. That mode gets 100
		// seconds and sets Mode to 1 so the timer label reads "/100". Otherwise the timer gets 900
		// seconds and the stored Mode is left as it is.
		if(PlayerPrefs.GetInt("MaxEarning") == 1) {
			gameTimer = CreateGameTimer(100);
			PlayerPrefs.SetInt("Mode",1);
		}else {
			gameTimer = CreateGameTimer(900);
		}
		
		prefab_game_timer.SetActive(false);


		gameGUI = new GameGUI();
		help=new control_help();

		help.button_k+=new control_help.OnClickEvent(button_k);
		gameGUI.MainMenu_Button_Pause_OnClick += new GameGUI.OnClickEvent(MainMenu_Button_Pause_OnClick);
		
	
		gameOverDialog = new GameOverDialog();
		gameOverDialog.Button_Restart_OnClick += new GameOverDialog.OnClickEvent(Button_Restart_OnClick);
		gameOverDialog.Button_MainMenu_OnClick += new GameOverDialog.OnClickEvent(Button_MainMenu_OnClick);
		gameOverDialog.Button_Next_OnClick += new GameOverDialog.OnClickEvent(Button_Next_OnClick);
		gameOverDialog.leaderboard += new Action(leader_board_submit_score);
		
		exitDialog = new ConfirmationExitDialog();
		exitDialog.Exit_Button_Yes_OnClick += new ConfirmationExitDialog.OnClickEvent(Exit_Button_Yes_OnClick);
		exitDialog.Exit_Button_No_OnClick += new ConfirmationExitDialog.OnClickEvent(Exit_Button_No_OnClick);
		
		restartDialog = new ConfirmationRestartDialog();
		restartDialog.Restart_Button_Yes_OnClick += new ConfirmationRestartDialog.OnClickEvent(Restart_Button_Yes_OnClick);
		restartDialog.Restart_Button_No_OnClick += new ConfirmationRestartDialog.OnClickEvent(Restart_Button_No_OnClick);

		
		gameObject.AddComponent("SpritesheetAnimation");
		lifebar =  (SpritesheetAnimation)gameObject.GetComponent("SpritesheetAnimation");
		lifebar.SetActive(false);
		
		bg_transparent = (Texture2D) Resources.Load ("bg_transparent", typeof(Texture2D));
		
		skin_font = (GUISkin) Resources.Load ("GUISkins/Game Play/Button_Menu", typeof(GUISkin));
		
		ResetGame();
        // GameTimer finds this object by the GamePlay tag to send SetGameOverWithCrash(2) on
        // timeout, so the tag has to be set before the timer can expire.
        transform.tag = "GamePlay";
		LoadHintDialog();
		skin_font.label.fontSize=(int)Utils.getY(20);
		Vector3 temp1=loading.transform.localPosition;
		// Rescales x from an 800 by 480 layout to the current aspect ratio. For example, x=100 on
		// a 1280x720 screen gives 100*480/800=60, then 60*1280/720 ≈ 106.7.
		temp1.x=(((temp1.x*480)/800)*Screen.width)/Screen.height;
		loading.transform.localPosition=new Vector3(temp1.x,loading.transform.localPosition.y,loading.transform.localPosition.z);
		
		// Starting the timer restarts its count from zero, discarding anything accumulated during
		// setup. Only then is the car told the game has begun and isGameStarted set, which enables
		// the pause button.
		gameTimer.StartTime();
		selectedCar.GetComponent("CarController").SendMessage("isGameStarted", true);
		isGameStarted = true;
			
	}
	void button_k()
	{
	}
	
	/// <summary>
	/// Submits the rupees preference to the cash leaderboard only when already signed in. Otherwise
	/// it just begins sign-in, so the player has to press again to submit.
	/// </summary>
	void leader_board_submit_score()
	{
		
		Play_ButtonClickSound();
	if(Application.platform==RuntimePlatform.Android && !Application.isEditor)
	{
		GooglePlayCenterWrapper.Instance();
		if(GooglePlayCenterWrapper.isSignedIn())
			{
						GooglePlayCenterWrapper.SubmitScore(GooglePlayCenterWrapper.cashboard,PlayerPrefs.GetInt("rupees"));
						GooglePlayCenterWrapper.showLeaderboard(GooglePlayCenterWrapper.cashboard);
				Debug.Log(" Unity *** scoresubmit.signedin   ");
			}
			else
			{
				GooglePlayCenterWrapper.beginSignIn();
			}
		}
	
	}
	/// <summary>
	/// In scene 4 this shows the licence object and freezes steering and GUI, and the Ok tap
	/// handled in Update loads the next scene. In any other scene it calls loadCarUnlockDialog. The
	/// loading object is shown in both cases.
	/// </summary>
	void Button_Next_OnClick()
	{
		loading.SetActive(true);
		Play_ButtonClickSound();
		gameOverDialog.Hide();
		if(Application.loadedLevel==4)
		   {
			    Licence.SetActive(true);
			    gamegui=false; 
			    font=false;
			    rotate.stopsteer=false;
			
		   }
		else
		{
			 loadCarUnlockDialog();
		}
    }
	
	/// <summary>
	/// Raises the button restart on click event.
	/// </summary>
	void Button_Restart_OnClick()
	{
		Play_ButtonClickSound();
		if(isGameOver)
		{
			loading.SetActive(true);
			gameOverDialog.Hide();
			
			gameTimer.Pause();
			StopGameObjects(false);
			Application.LoadLevel(Application.loadedLevel);
					
		}else
		{
			dialoguecheck=false;
			restartDialog.Show();
			pausedalog.SetActive(false);
		}
	}
	/// <summary>
	/// The flags set here are replaced once the scene reloads, because Start and ResetGame set them
	/// again in the new scene.
	/// </summary>
	void Restart_Button_Yes_OnClick()
	{
		 loading.SetActive(true);
		 gamegui=true;
                font=true;
                rotate.stopsteer=true;
		Play_ButtonClickSound();
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// Returns to the pause dialog that Button_Restart_OnClick hid.
	/// </summary>
	void Restart_Button_No_OnClick()
	{
		Play_ButtonClickSound();
		restartDialog.Hide();
		dialoguecheck=true;
		pausedalog.SetActive(true);
	}
	/// <summary>
	/// Raises the button menu on click event.
	/// </summary>
	void Button_MainMenu_OnClick()
	{
		Play_ButtonClickSound();
		if(isGameOver)
		{
			loading.SetActive(true);
			
			if(Application.platform==RuntimePlatform.Android && !Application.isEditor)
			{   
				  DirectTapPluginAndroid.Icon.Dismiss();
			}
			
			
			if(PlayerPrefs.GetInt("rateus",0)!=-1)
			 {
                 PlayerPrefs.SetInt("rateus",PlayerPrefs.GetInt("rateus",0)+1);
			 }
			PlayerPrefs.SetInt("ad_flag",2);
			PlayerPrefs.Save();
			Application.LoadLevel(0);
	      }else
		{
			dialoguecheck=false;
			exitDialog.Show();
			gamegui=false;
			pausedalog.SetActive(false);
		}
	}
	
	/// <summary>
	/// Undoes what MainMenu_Button_Pause_OnClick set: restores GUI, labels and steering, clears the
	/// pause flag and restarts the timer and car.
	/// </summary>
	void Button_Resume_OnClick()
	{  
		rotate.stopsteer=true;
		gamegui=true;
		font=true;
		Play_ButtonClickSound();
		pausedalog.SetActive(false);
		isGamePaused=false;
		ResumeGame();
	}
	/// <summary>
	/// Raises the menu at left top pause button on click event.
	/// </summary>
	void MainMenu_Button_Pause_OnClick()
	{
		
		if(isGameStarted)
		{
			gamegui=false;
			font=false;
			Play_ButtonClickSound();
		    rotate.stopsteer=false;
			pausedalog.SetActive(true);
			isGamePaused=true;
			PauseGame();
			if(Application.platform==RuntimePlatform.Android && !Application.isEditor)
			{
				StartApp.StartAppWrapper.showAd();
			}
	}
	}
	
	/// <summary>
	/// Raises the menu Exit Yes button on click event.
	/// </summary>
	void Exit_Button_Yes_OnClick()
	{
		loading.SetActive(true);
		
		if(Application.platform==RuntimePlatform.Android && !Application.isEditor)
		{  
			 DirectTapPluginAndroid.Icon.Dismiss();
		}
		Play_ButtonClickSound();
	
				
			if(PlayerPrefs.GetInt("rateus",0)!=-1)
			 {
                PlayerPrefs.SetInt("rateus",PlayerPrefs.GetInt("rateus",0)+1);
			 }
			PlayerPrefs.SetInt("ad_flag",2);
			PlayerPrefs.Save();
		Application.LoadLevel(0);
		
	}

	/// <summary>
	/// Raises the menu Exit No button on click event.
	/// </summary>
	void Exit_Button_No_OnClick()
	{
		dialoguecheck=true;
		Play_ButtonClickSound();
		exitDialog.Hide();
		pausedalog.SetActive(true);
		
	}

	
	/// <summary>
	/// Pauses the game.
	/// </summary>
	void PauseGame()
	{
		gameTimer.Pause();
		StopGameObjects(true);
		
		if(Application.platform==RuntimePlatform.Android )
		{
			ExchangerPluginAndroid.ShowFullScreen(false, true);
			Debug.Log("*** ExchangerPluginAndroid Interstitial() Called  ");
				
		}
	}

	
	/// <summary>
	/// Resumes the game.
	/// </summary>
	void ResumeGame()
	{
		gameTimer.Resume();
		StopGameObjects(false);
	}

	/// <summary>
	/// Stops the game objects.
	/// </summary>
	/// <param name='stop'>
	/// If set to <c>true</c> stop.
	/// </param>
	public void StopGameObjects(bool stop)
	{
		selectedCar.GetComponent("Rotation").SendMessage("Pause", stop);
		selectedCar.GetComponent("CarController").SendMessage("Pause", stop);
	}
	
	/// <summary>
	/// Raises the confirmation rate us dialog yes button on click event.
	/// </summary>
	void RateUs_Button_Sure_OnClick()
	{
	
		Play_ButtonClickSound();
		
	}
	
	/// <summary>
	/// Raises the button continue on click event.
	/// </summary>
	void Button_Continue_OnClick()
	{	

		
		Play_ButtonClickSound();
	
		
	
		
	}
	/// <summary>
	/// Restarts the count from zero. The duration set in CreateGameTimer is kept, because reset
	/// does not change timeDelay.
	/// </summary>
	public void RestartPassengerTime()
	{
		gameTimer.reset();
		gameTimer.StartTime();
	}


/// <summary>
/// Sets the game over state for the given result.
/// </summary>
/// <param name='val'>
/// Value.
/// </param>
	public void SetGameOverWithCrash(int val)
	{
		int allseconds= gameTimer.GetElapsedTime();
		PlayerPrefs.SetString("time",string.Empty+allseconds+" sec");
		PlayerPrefs.SetInt("mm",(allseconds/60));
		PlayerPrefs.SetInt("ss",(allseconds%60));
		
		Handheld.Vibrate();
		bool didShowInterstitial = false;
		if(val == 1)
		{
			Debug.Log("here");
			
			StopGameObjects(true);
			gameTimer.Pause();
			
			audio.PlayOneShot(sound_win);
			
			isGameOver = true;
			isCrashed = false;
			gameOverDialog.Show(val);
			selectedCar.GetComponent("CarController").SendMessage("stopAllSounds");
			didShowInterstitial = true;
			
		}else if(val == 2){
			
			isCrashed = true;
			isGameOver = true;
			gameTimer.Pause();
			audio.PlayOneShot(sound_fail);
			StopGameObjects(true);
			gameOverDialog.Show(val);
			selectedCar.GetComponent("CarController").SendMessage("stopAllSounds");
			didShowInterstitial = true;
		}
		
		// The ad is requested only when a dialog was shown, so only for values 1 and 2.
		if (didShowInterstitial && Application.platform==RuntimePlatform.Android) {
		
			Chartboost.CBBinding.showInterstitial("dutytaxi");
														
			Debug.Log("*** Chartboost Interstitial() Called  ");
		}
		PlayerPrefs.Save();

	}
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
	
		// Escape opens the pause menu only while the game-over dialog is shown and isGameOver is
		// still false.
		if(gameOverDialog.isShown && !isGameOver && Input.GetKeyDown(KeyCode.Escape) )
		{
			MainMenu_Button_Pause_OnClick();
		}
		
		Ray ray = hcamera.ScreenPointToRay(Input.mousePosition);
		// Only in scene 4: a click whose ray from hcamera hits the Ok object loads the next scene.
		if( Physics.Raycast (ray,out hit) &&Input.GetMouseButtonDown(0) && hit.collider.gameObject==Ok&&Application.loadedLevel==4)
			 {
			 	Play_ButtonClickSound();
				Application.LoadLevel(Application.loadedLevel+1);
				   
			 }
	   
	}


/// <summary>
/// Creates the game timer.
/// </summary>
	private GameTimer CreateGameTimer(int delay_)
	{
		GameObject gt = (GameObject)Instantiate(prefab_game_timer, Vector3.zero, Quaternion.identity);
		GameTimer temp_gameTimer = (GameTimer)gt.GetComponent("GameTimer");
		temp_gameTimer.SetTimeDuration(delay_);
		return temp_gameTimer;
	}
	
	
	/// <summary>
	/// Draws gameGUI, then the labels, then each open dialog over a full-screen translucent
	/// texture. Each dialog is checked separately, so more than one can be drawn in the same frame.
	/// </summary>
	void OnGUI()
	{


		if(gamegui)
		{
			gameGUI.OnGUI();
		}
		GUI.skin = skin_font;
		if(font)
		{
			
				GUI.Label(new Rect(Utils.getX(130), Utils.getY(73), 200,100), ""+PlayerPrefs.GetInt("rupees"));
			GUI.Label(new Rect(Utils.getX(130), Utils.getY(122), 200,100), ""+PlayerPrefs.GetInt("passengers"));
			

		}
		
		GUI.depth = 1;
		
		if(gameOverDialog.isShown)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bg_transparent);
			gameOverDialog.OnGUI();
		}
		
		if(exitDialog.isShown)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bg_transparent);
			exitDialog.OnGUI();
		}
		
		if(restartDialog.isShown)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bg_transparent);
			restartDialog.OnGUI();
		}
		

		
	}
    
	
	bool showHintDialog=false;
	int showUnlockDialog=0;
	Texture2D texture_dialog_carUnlock;
	Texture2D texture_dialog_carHint;
	
	Texture2D texture_Bike; 
	Texture2D texture_dialog_sureUnlock;
	Texture2D texture_dialog_useit;
	GUISkin button_Ok;
	GUISkin button_Dismiss;
	GUISkin button_UnlockIt;
	GUISkin button_GetIt;
	GUISkin button_UseIt;
	GUISkin button_Later;
	GUISkin skin_font_hint;
	void LoadHintDialog()
	{

		
		
	}// End of LoadHintDialog


	void loadCarUnlockDialog()
	{
		
	}

	int unlockedCash=0; 
	int unlockedCoins=0; 
	string unlockedName="";
	UnlockCarDialog unlockCarDialog;

	public void UnlockCar_Yes_OnClick()
	{
		
	}

	public void UnlockCar_No_OnClick()
	{
		unlockCarDialog.Hide();
		Play_ButtonClickSound();
	}

	
	void  GUI_CarUnlock()
	{
		
	}
	
	/// <summary>
	/// Uses the AudioSource added in Start, so it must not be called before Start has run.
	/// </summary>
	private void Play_ButtonClickSound()
	{
		audio.PlayOneShot(sound_touch);
	}

}
