/*
 * Runs the main menu. Start forces landscape and wires up a RateUsDialog, which opens when
 * "rateus" is above 0. Each OnGUI draws the play button disabled while the dialog is open, then
 * re-enables GUI and draws the dialog, so only the dialog's buttons respond. Play loads level 1.
 */
using UnityEngine;

public class MainMenuSceneScript : MonoBehaviour {

	public GUISkin skin_button_play;
	public AudioClip sound_touch;

	private RateUsDialog rateUsDialog;

	void Start () 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;

		rateUsDialog = new RateUsDialog();
		rateUsDialog.RateUs_Button_Sure_OnClick += RateUs_Button_Sure_OnClick;
		rateUsDialog.RateUs_Button_Later_OnClick += RateUs_Button_Later_OnClick;

		//Game play raises "rateus" on each return to the menu; -1 means never ask again
		if(PlayerPrefs.GetInt("rateus",0) > 0)
		{
			rateUsDialog.Show();
		}
	}

	void RateUs_Button_Sure_OnClick()
	{
		Play_ButtonClickSound ();	//Play click sound
		PlayerPrefs.SetInt("rateus",-1);
		PlayerPrefs.Save();
		rateUsDialog.Hide();
	}

	void RateUs_Button_Later_OnClick()
	{
		Play_ButtonClickSound ();	//Play click sound
		rateUsDialog.Hide();
	}

	void OnGUI ()
	{
		GUI.enabled = !rateUsDialog.isShown;
		GUI.skin = skin_button_play;
		// On an 800x480 screen, a 200-pixel-wide background puts the button's left edge at 400 -
		// 100 = 300.
		if(GUI.Button(new Rect(Screen.width/2 - Utils.getX(skin_button_play.button.normal.background.width)/2f,Utils.getY(300),Utils.getX(skin_button_play.button.normal.background.width),Utils.getY(skin_button_play.button.normal.background.height)),string.Empty))
		{
			Play_ButtonClickSound ();	//Play click sound
			Application.LoadLevel(1);
		}

		GUI.enabled = true;
		rateUsDialog.OnGUI();
	}

	void Play_ButtonClickSound(){
		audio.PlayOneShot (sound_touch);
	}
}
