/*
 * Runs the car selection screen: one car model is shown at a time, arrow buttons step through the
 * cars array, and the steering and engine bars animate from the previous car's values to the
 * current one. Ownership is stored in PlayerPrefs under keys car1, car2 and so on (array index
 * plus one). For a locked car, Play or the tap-to-unlock button opens the unlock dialog, which
 * spends cash from the rupees key. While a dialog is open, enableGUI is false and the main buttons
 * stop responding; the dialog handlers turn it back on. Start fills the static price and spec
 * arrays, which checkCarUnlock also reads.
 */
using UnityEngine;

public class CarSelectionSceneScript : MonoBehaviour {
	 
	/************************* GUI skins ********************************/
	public GUISkin skin_button_buycash;
	public GUISkin skin_button_buycoins;
	public GUISkin skin_button_next;
	public GUISkin skin_button_prev;
	public GUISkin skin_button_back;
	public GUISkin skin_button_play;
	public GUISkin skin_tapToUnlock;

	/********************************************************************/

	/************************* GUI textures *****************************/
	public Texture2D box_coins;
	public Texture2D box_cash;
	public Texture2D box_specs;
	public Texture2D bar_steering;
	public Texture2D bar_engine;
	public Texture2D bar_steering_back;
	public Texture2D bar_engine_back;
	public Texture2D texture_lockedStrip;
	public Texture2D texture_lock;
	public Texture2D texture_carselect;
	public Texture2D texture_background;
	/********************************************************************/

	public GameObject[] cars;	//For storing cars

	/********************* Variables to store current and previously seen car ***********************/
	private int currentIndex;
	/// <summary>
	/// Index of the car shown before the last arrow press; it is only used to deactivate that car
	/// once the new one is active.
	/// </summary>
	private int previousIndex;
	/************************************************************************************************/
	
	/******************** Arrays for storing car properties ************************/
	public static int[] cashValues;
	/// <summary>
	/// Coin price per car. Start allocates it but sets no entries, so every price is zero and the
	/// coin test in checkCarUnlock passes for any non-negative coin count.
	/// </summary>
	public static int[] coinValues;
	/// <summary>
	/// Score per car; Start allocates it without filling it, so checkCarUnlock stores zero for it.
	/// </summary>
	public static int[] carScoreValues;
	/// <summary>
	/// Bar lengths as percentages of the bar texture width, used only for drawing; 25 means a
	/// quarter of the bar. The steerValues and engineValues below are the numbers handed to the
	/// game scene instead.
	/// </summary>
	public static int[] carSteerValues;
	public static int[] carEngineValues;

	/// <summary>
	/// Gameplay steering and engine values, written to PlayerPrefs on Play and by checkCarUnlock.
	/// </summary>
	public static int[] steerValues;
	public static int[] engineValues;
	/// <summary>
	/// Allocated in Start and never assigned, so every car is stored with fourwheeldrive 0.
	/// </summary>
	public static int[] isFourWheelDrive;
	/*******************************************************************************/

	/*** Old steer and engine values to do a smooth transition while showing car specifications ***/
	private float oldSteerValue;
	/// <summary>
	/// Both hold pixel widths, not percentages. They are the start points of the Lerp in OnGUI and
	/// are captured from the outgoing car just before an arrow press changes currentIndex.
	/// </summary>
	private float oldEngineValue;
	/*******************************************************************************************/

	private int totalCoins;	//Total coins player is left with. Will get updated after buying a car
	private int totalCash;	//Total cash player is left with. Will get updated after buying a car

	/*********************************** Dialog Index **********************************/
	private int dialogIndex;
	/************************************************************************************/

	private bool isCurrentCarLocked;	//True if car is locked
	/// <summary>
	/// Copied into GUI.enabled at the start of every OnGUI pass; it is false while a dialog is open
	/// so the main buttons stop responding.
	/// </summary>
	private bool enableGUI;				//Enable gui of this class
		
	/***************************** Pop-up instances ********************************/
	private NoCoinsDialog noCoinsDialog;
	private NotEnoughCashDialog notEnoughCashDialog;
	private NotEnoughCoinsDialog notEnoughCoinsDialog;
	private UnlockCarDialog unlockCarDialog;
	/********************************************************************************/

	private Timer time;	//Used for smooth transition while switching cars i.e showing car specifications

	public GameObject texture_loading;
	public GameObject texture_loading2;

	public AudioClip sound_touch;
	public AudioClip sound_carselect;

	private bool hasNewLevelLoaded = false;

	/// <summary>
	/// Finds the highest-index car the player can afford in both cash and coins and does not yet
	/// own. It records that car's details under the checkCarUnlock_ keys and returns its name as
	/// taxi plus index plus one, or an empty string when none qualifies. Index 0 is never tested
	/// because the loop stops at 1. Start must have filled the static arrays first. Example: with
	/// cash 150, coins 0 and cars 2 and 3 unowned, index 2 fails 150 &gt;= 200 and index 1 passes,
	/// so taxi2 is returned.
	/// </summary>
	public static string checkCarUnlock(int cash, int coins)
	{
		string car_name = string.Empty;

		// Clears the previous result first, so a caller reading these keys after an unsuccessful
		// search sees an empty name and zero cash.
		PlayerPrefs.SetString ("checkCarUnlock_Name", string.Empty);
		PlayerPrefs.SetInt ("checkCarUnlock_Cash", 0);
		PlayerPrefs.SetString ("checkCarUnlock_Coins", string.Empty);

		for(int i = cashValues.Length - 1;i > 0;i--)
		{
			// A missing car key reads as 0, which counts as not owned.
			if(cash >= cashValues[i] && coins >= coinValues[i] && PlayerPrefs.GetInt("car"+(i+1).ToString()) < 1)
			{
				car_name = ("taxi"+(i+1).ToString());
				PlayerPrefs.SetString("checkCarUnlock_Name",car_name);
				PlayerPrefs.SetInt("checkCarUnlock_Cash",cashValues[i]);
				PlayerPrefs.SetInt("checkCarUnlock_Coins",coinValues[i]);
				PlayerPrefs.SetInt("checkCarUnlock_car",(i+1));
				PlayerPrefs.SetString("checkCarUnlock_selected_car",car_name);
				PlayerPrefs.SetInt("checkCarUnlock_steer",steerValues[i]);
				PlayerPrefs.SetInt("checkCarUnlock_engine",engineValues[i]);
				PlayerPrefs.SetInt("checkCarUnlock_carscore",carScoreValues[i]);
				PlayerPrefs.SetInt("checkCarUnlock_fourwheeldrive",isFourWheelDrive[i]);
				PlayerPrefs.Save();
				// Stops at the first match, which is the highest qualifying index because the loop
				// counts down.
				break;
			}
		}
		PlayerPrefs.Save ();

		return car_name;

	}
	
	void Start () 
	{
		InitializeDialogs();

		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		oldSteerValue = oldEngineValue = 0.0f;
	
		// car1 is forced to owned on every load, so index 0 can never appear locked.
		PlayerPrefs.SetInt("car1",1);
		PlayerPrefs.Save();
		isCurrentCarLocked = false;

		// Needs a scene object named Timer; its elapsed seconds drive the bar transition in OnGUI.
		time = (Timer)GameObject.Find ("Timer").GetComponent("Timer");
		time.Start ();

		//Making all cars inactive except the main one
		for(int i = 0;i < cars.Length;i++)
		{
			cars[i].SetActive(false);		//This is to decrease GC collection calls
		}
		// Only the first car is visible at start, matching currentIndex 0.
		cars[0].SetActive(true);
		
		currentIndex = previousIndex = 0;
		
		/***************** Initializing arrays and variables *****************/
		int n = 3;	//Total cars

		// All spec arrays have n entries, while OnGUI indexes them with currentIndex, which can
		// reach cars.Length - 1; so cars must hold at most n entries.
		cashValues = new int[n];
		coinValues = new int[n];
		carScoreValues = new int[n];
		steerValues = new int[n];
		engineValues = new int[n];
		carSteerValues = new int[n];
		carEngineValues = new int[n];

		/**********************************Wagon-R  **********************************/
		totalCash = PlayerPrefs.GetInt ("rupees");
		
		// Cash price per car; index 0 is free.
		cashValues[0] = 0;
		cashValues[1] = 100;
		cashValues[2] = 200;

		steerValues[0] = 20;
		steerValues[1] = 23;
		steerValues[2] = 28;
		
		engineValues[0] = 65;	
		engineValues[1] = 65;
		engineValues[2] = 65;

		carSteerValues[0] = 10;		//10%
		carSteerValues[1] = 25;		//25%
		carSteerValues[2] = 75;		//75%
			
		carEngineValues[0] = 10;		//10%
		carEngineValues[1] = 15;		//15%
		carEngineValues[2] = 60;		//60%
		
		isFourWheelDrive = new int[n];
		/******************************* Wagon-R End ********************************/

		skin_button_play.label.fontSize = (int)Utils.getY (22f);
		skin_button_play.label.fontStyle = FontStyle.Normal;
		enableGUI = true;
	}

	/// <summary>
	/// Creates the four dialog objects and subscribes this script's handlers to their buttons; the
	/// not-enough-coins dialog gets no handler here.
	/// </summary>
	void InitializeDialogs()
	{
		/********************** NoCoinsDialog intialize***************************/
		noCoinsDialog = new NoCoinsDialog();
		noCoinsDialog.NoCoins_Button_Later_OnClick += NoCoins_Button_Later_OnClick;
		noCoinsDialog.NoCoins_Button_Morecoins_OnClick += NoCoins_Button_Morecoins_OnClick;
		/************************************************************************/

		/********************** NotEnoughCashDialog intialize***************************/
		notEnoughCashDialog = new NotEnoughCashDialog();
		// The cash dialog's OK button reuses the no-coins Later handler, which plays the click and
		// sets enableGUI back to true.
		notEnoughCashDialog.NoCash_Button_Ok_OnClick += NoCoins_Button_Later_OnClick;
		/************************************************************************/

		/********************** NotEnoughCoinsDialog intialize***************************/
		notEnoughCoinsDialog = new NotEnoughCoinsDialog();
		/************************************************************************/

		/********************** UnlockCarDialog intialize***************************/
		unlockCarDialog = new UnlockCarDialog();
		unlockCarDialog.UnlockCar_Yes_OnClick += UnlockCar_Yes_OnClick;
		unlockCarDialog.UnlockCar_No_OnClick += UnlockCar_No_OnClick;
		/************************************************************************/
	}

	/// <summary>
	/// Loads scene 0. It is called directly on Escape, and by name from the iTween oncomplete
	/// callback of the Back button.
	/// </summary>
	void finish()
	{
		Application.LoadLevel (0);
	}

	/// <summary>
	/// Shows the loading overlay and loads scene 3.
	/// </summary>
	void NoCoins_Button_Morecoins_OnClick()
	{
		Play_ButtonClickSound ();	//Play click sound
		enableGUI = true;
		texture_loading.SetActive(true);
		Application.LoadLevel (3);
	}

	void NoCoins_Button_Later_OnClick(){
		Play_ButtonClickSound ();	//Play click sound
		noCoinsDialog.Hide();
		enableGUI = true;
	}

	void UnlockCar_Yes_OnClick()
	{
		Play_ButtonClickSound ();	//Play click sound
		// Compares against totalCash, which was read from rupees in Start and is kept in step with
		// the deductions made here, because this scene is not reloaded.
		if(totalCash >= cashValues[currentIndex])
		{
			// The ownership key is car plus index plus one; for example, index 2 writes car3. The
			// Save below persists it together with the new cash.
			PlayerPrefs.SetInt("car"+(currentIndex+1).ToString(),1);	//Marking car as unlocked
			isCurrentCarLocked = false;
			unlockCarDialog.Hide();
			enableGUI = true;
			
			/*********** Will get updated from CarStore Scene. This is to update cash on the screen as this scene never reloads ******/
			totalCash -= cashValues[currentIndex];
			// Clamps the stored cash at zero; the branch condition already keeps totalCash
			// non-negative here.
			PlayerPrefs.SetInt ("rupees", (totalCash >= 0) ? totalCash : 0);
			PlayerPrefs.Save ();
			/******************************* Cash value updated **********************************************/		
		}
		else
		{
			// enableGUI stays false on this path, so the main buttons remain inactive while the
			// cash dialog is up.
			unlockCarDialog.Hide();
			if(totalCash < cashValues[currentIndex])
			{
				notEnoughCashDialog.Show();
			}
		}
	}

	void UnlockCar_No_OnClick()
	{
		Play_ButtonClickSound ();	//Play click sound
		unlockCarDialog.Hide();
		enableGUI = true;
	}

	void Update()
	{
		// The hardware back key skips the iTween slide and loads scene 0 at once.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			texture_loading.SetActive(true);
			finish ();
		}
	}
	
	void OnGUI ()
	{
		GUI.enabled = enableGUI;
		/******************* Steer and Engine Bars ******************/
		GUI.DrawTexture(new Rect(Utils.getX(80.0f),Utils.getY(324.4f),Mathf.Lerp(oldSteerValue,carSteerValues[currentIndex]*Utils.getX(bar_steering.width)/100.0f,time.GetElapsedSeconds()),Utils.getY(bar_steering.height)),bar_steering);
		// The engine bar reuses bar_steering's texture and width; only its value and vertical
		// position differ.
		GUI.DrawTexture(new Rect(Utils.getX(80.0f),Utils.getY(370.4f),Mathf.Lerp(oldEngineValue,carEngineValues[currentIndex]*Utils.getX(bar_steering.width)/100.0f,time.GetElapsedSeconds()),Utils.getY(bar_steering.height)),bar_steering);
		/************************************************************/

		if(isCurrentCarLocked)
		{
			// The lock strip and padlock are drawn only for an unowned car.
			GUI.DrawTexture(new Rect(Utils.getX(290),Utils.getY(320),Utils.getX(texture_lockedStrip.width),Utils.getY(texture_lockedStrip.height)),texture_lockedStrip);
			GUI.DrawTexture(new Rect(Utils.getX(470),Utils.getY(270),Utils.getX(texture_lock.width),Utils.getY(texture_lock.height)),texture_lock);
			GUI.skin = skin_tapToUnlock;
			// The button is centred horizontally, then shifted right by a scaled 110 units.
			if(GUI.Button(new Rect(Screen.width/2 - Utils.getX (skin_tapToUnlock.button.normal.background.width)/2f+ Utils.getX(110),Screen.height - Utils.getY(270),Utils.getX(skin_tapToUnlock.button.normal.background.width),Utils.getY(skin_tapToUnlock.button.normal.background.height)),string.Empty))
			{
				Play_ButtonClickSound ();	//Play click sound
				// Disables the main GUI before showing the dialog; the dialog handlers restore it.
				enableGUI = false;
				unlockCarDialog.Show();
			}
		}
		
		// Next is hidden on the last car and Prev on the first, which keeps currentIndex within
		// the cars array.
		if(currentIndex != cars.Length - 1)
		{
			GUI.skin = skin_button_next;
			if(GUI.Button(new Rect(Utils.getX(710),Utils.getY(280),Utils.getX(skin_button_next.button.normal.background.width),Utils.getY(skin_button_next.button.normal.background.height)),string.Empty))
			{
				Play_ButtonClickSound ();	//Play click sound

				time.reset ();	//Time reset
				// Captured before currentIndex changes, so the new transition starts from the full
				// target width of the car being left.
				oldSteerValue = carSteerValues[currentIndex]*Utils.getX(bar_steering.width)/100.0f;		//Old car's steer value
				oldEngineValue = carEngineValues[currentIndex]*Utils.getX(bar_steering.width)/100.0f;		//Old car's engine value
				previousIndex = currentIndex;
				currentIndex++;		//Incrementing current car index

				// Exactly one car stays active: the new one is enabled and the previous one
				// disabled.
				cars[currentIndex].SetActive(true);		//Making new car active
				cars[previousIndex].SetActive(false);	//Making old car inactive

				isCurrentCarLocked = false;	//Initially assuming it unlocked.
				
				// A missing key defaults to 0, so any car never unlocked shows as locked.
				if(PlayerPrefs.GetInt("car"+(currentIndex+1).ToString(),0) == 0)
				{
						isCurrentCarLocked = true;
				}
			}
		}
		
		// Mirrors the Next handler, with the index decremented instead.
		if(currentIndex != 0)
		{
			GUI.skin = skin_button_prev;
			if(GUI.Button(new Rect(Utils.getX(260),Utils.getY(280),Utils.getX(skin_button_prev.button.normal.background.width),Utils.getY(skin_button_prev.button.normal.background.height)),string.Empty))
			{
				Play_ButtonClickSound ();	//Play click sound

				time.reset ();	//Time reset
				oldSteerValue = carSteerValues[currentIndex]*Utils.getX(bar_steering.width)/100.0f;		//Old car's steer value
				oldEngineValue = carEngineValues[currentIndex]*Utils.getX(bar_steering.width)/100.0f;		//Old car's engine value
				
				previousIndex = currentIndex;
				currentIndex--;		//Decrementing current car index

				cars[currentIndex].SetActive(true);		//Making new car active
				cars[previousIndex].SetActive(false);	//Making old car inactive
				
				isCurrentCarLocked = false;	//Initially assuming it unlocked. 
				
				if(PlayerPrefs.GetInt("car"+(currentIndex+1).ToString(),0) == 0)
				{
						isCurrentCarLocked = true;
				}
			}
		}		
		
		GUI.skin = skin_button_back;
		if(GUI.Button(new Rect(Utils.getX(280),Screen.height - Utils.getY(100),Utils.getX(skin_button_back.button.normal.background.width),Utils.getY(skin_button_back.button.normal.background.height)),string.Empty))
		{
			Play_ButtonClickSound ();	//Play click sound
			texture_loading.SetActive(true);
			// Slides the loading texture with iTween. When the tween ends, it calls finish on this
			// object, which loads scene 0.
			iTween.MoveTo (texture_loading, iTween.Hash ("x", 0.5f, "easeType", iTween.EaseType.easeInOutBack, "oncomplete", "finish", "oncompletetarget", this.gameObject));
		}	
		
		GUI.skin = skin_button_play;
		if(GUI.Button(new Rect(Screen.width - Utils.getX(160),Screen.height - Utils.getY(100),Utils.getX(skin_button_play.button.normal.background.width),Utils.getY(skin_button_play.button.normal.background.height)),string.Empty))
		{
			Play_ButtonClickSound ();	//Play click sound
			// A locked car opens the unlock dialog instead of starting play.
			if(isCurrentCarLocked)
			{
				enableGUI = false;
				unlockCarDialog.Show();
			}
			else
			{
				// Writes the selection the game scene reads (index, object name and gameplay
				// specs) and saves once before loading scene 2.
				PlayerPrefs.SetInt("currentcar",currentIndex);
				PlayerPrefs.SetString ("selected_car", cars[currentIndex].name );
				PlayerPrefs.SetInt("steer", steerValues[currentIndex]);
				PlayerPrefs.SetInt("engine", engineValues[currentIndex]);
				PlayerPrefs.SetInt("fourwheeldrive", isFourWheelDrive[currentIndex]);
				// The analytics event is logged only on an Android device, not in the editor.
				if(Application.platform==RuntimePlatform.Android && Application.isEditor!= true)
				FlurryAgent.Instance.logEvent (cars[currentIndex].name);
				PlayerPrefs.Save();
				
				texture_loading.SetActive(true);
				Application.LoadLevel(2);
			}
		}	
		
		/****************** Setting GUI skin to Custom Font ******************/
		GUI.skin = skin_button_play;
		/*********************************************************************/
	
		/*************************** Cash value on top right corner *************************/
		GUI.Label (new Rect(Screen.width - Utils.getX(200), Utils.getY(73f), Utils.getX(200),Utils.getY(150)), totalCash + "");
		/**************************************************************************************/
	
		/************************ Car prices in smaller boxes (Located left bottom) ********************/
		GUI.Label (new Rect(Utils.getX(170), Utils.getY(235f), Utils.getX(200),Utils.getY(150)), " " + cashValues[currentIndex]);
		/**********************************************************************************/	
		
		skin_button_play.label.fontSize = (int)Utils.getX (17f);
		/*************************** Check for dialogs and toggle them ****************************/
		
		/***************** No Coins Dialog ********************/
		if (noCoinsDialog.isShown)
		{
			// At most one dialog is drawn per pass, checked in the order no coins, not enough
			// cash, not enough coins, unlock car.
			noCoinsDialog.OnGUI();
		}
		/******************************************************/

		/***************** Not enough cash Dialog ********************/
		else if (notEnoughCashDialog.isShown)
		{
			// GUI.enabled still holds enableGUI, which is false while a dialog is open, so it is
			// switched back on for the dialog's own buttons.
			GUI.enabled = true;
			notEnoughCashDialog.OnGUI();
		}
		/******************************************************/

		/***************** Not enough coins Dialog ********************/
		else if (notEnoughCoinsDialog.isShown)
		{
			GUI.enabled = true;
			notEnoughCoinsDialog.OnGUI();
		}
		/******************************************************/

		/*********************** Unlock Car Dialog *************************/
		else if (unlockCarDialog.isShown)
		{
			GUI.enabled = true;
			unlockCarDialog.OnGUI();
		}
		/*****************************************************************/
		/******************************************************************************************/
	}
	
	/// <summary>
	/// Plays the touch clip through the AudioSource on this object.
	/// </summary>
	void Play_ButtonClickSound(){
		audio.PlayOneShot (sound_touch);
	}
}
