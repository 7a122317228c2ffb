/*
 * Draws an end-of-game panel with main menu, restart and leaderboard buttons and reports clicks
 * through events. It is not a MonoBehaviour, so an owner must call OnGUI from its own OnGUI and
 * use Show and Hide to toggle it. Show picks the panel texture from its argument, and OnGUI reads
 * score figures from PlayerPrefs each time it draws.
 */
using UnityEngine;
public class GameOverDialog {

	public delegate void OnClickEvent();
	
	public event OnClickEvent Button_Restart_OnClick;
	public event OnClickEvent Button_MainMenu_OnClick;
	public event OnClickEvent Button_Next_OnClick;
	public event OnClickEvent Audio_Star;
	// references

	GUISkin button_restart;
	GUISkin button_mainmenu;
	GUISkin button_next;
	GUISkin button_leaderboard;
	Texture2D dialog;
	Texture2D caption;
	Texture2D[] stars;
	Texture2D star;

	
	public bool isShown;
	private bool isGameOverWithinTime;
	Rect rect;

	/// <summary>
	/// Explicit accessors expose the private m_leaderboard event, which OnGUI invokes when the
	/// leaderboard button is clicked.
	/// </summary>
	public event System.Action leaderboard{
		add
		{
			m_leaderboard += value;
		}
		remove
		{
			m_leaderboard -= value;
		}
	}
	private event System.Action m_leaderboard;
	
	Texture2D animation;
	float starTimer;
	float starsCounter;
	float starGained;
	float starGainedCounter;
	
	public GameOverDialog() {

		dialog = ((Texture2D) Resources.Load("Game Over/gameover dialog", typeof(Texture2D)));
		star = ((Texture2D) Resources.Load("Game Over/texture_star2", typeof(Texture2D)));
		button_restart = 	((GUISkin) Resources.Load("GUISkins/Game Play/Button_Restart", typeof(GUISkin)));
		button_mainmenu = 	((GUISkin) Resources.Load("GUISkins/Game Play/Button_Menu", typeof(GUISkin)));
		button_next =  		((GUISkin) Resources.Load("GUISkins/Game Play/Button_Next", typeof(GUISkin)));
		button_leaderboard = ((GUISkin) Resources.Load("GUISkins/Game Play/Button_Leaderboard", typeof(GUISkin)));

		// Centred on screen, raised 20 pixels, and 50 pixels taller than the scaled texture.
		rect = new Rect(Screen.width/2 - Utils.getX(dialog.width)/2, Screen.height/2 - Utils.getY(dialog.height) / 2 - 20, Utils.getX(dialog.width), Utils.getY(dialog.height) + 50);


		
		button_next.label.fontSize = (int)Utils.getX(38);
		button_restart.label.fontSize = (int)Utils.getX(22);
		
		stars = new Texture2D[3];
		}
	
	public void Show(int crash) {
		isShown = true;


		// 1 selects the completed panel and sets isGameOverWithinTime, and 2 selects the time-up
		// panel. Any other value keeps whichever texture is loaded, which is the game-over panel
		// until 1 or 2 has been shown.
		if  (crash == 1)
		{
			isGameOverWithinTime = true;
		}
		else
		{
			isGameOverWithinTime = false;
		}

		if(crash == 2)
		{
		dialog = ((Texture2D) Resources.Load("Game Over/timeup dialog", typeof(Texture2D)));
		}

		else if(crash == 1)
		{
			dialog = ((Texture2D) Resources.Load("Game Over/gamecomplete dialog", typeof(Texture2D)));
		}
		starTimer = Time.time;
	}
	
	public void Hide() {
		isShown = false;
	}
	
	public void OnGUI() {
		if( isShown ) {
			GUI.DrawTexture(rect, dialog);

			GUI.skin = button_mainmenu;
			// Each click event is invoked without a null check, so a handler must be attached
			// before the dialog is shown or the click throws.
			if ( GUI.Button( new Rect( Utils.getX(430), Utils.getY(260), Utils.getX(button_mainmenu.button.active.background.width), Utils.getY(button_mainmenu.button.active.background.height)), string.Empty ) )
			{
				Button_MainMenu_OnClick();
			}

			GUI.skin = button_restart;
			if ( GUI.Button( new Rect( Utils.getX(240), Utils.getY(260), Utils.getX(button_restart.button.active.background.width), Utils.getY(button_restart.button.active.background.height)), string.Empty ) )
			{
				Button_Restart_OnClick();
			}

			//leaderboard
			GUI.skin = button_leaderboard;
			button_leaderboard.label.fontSize = (int)Utils.getX(22);
			if(GUI.Button (new Rect(Utils.getX(460), Utils.getY(180), Utils.getX(button_leaderboard.button.active.background.width) - Utils.getX(30), Utils.getY(button_leaderboard.button.active.background.height) - Utils.getY(30)), string.Empty ))
			{
				m_leaderboard.Invoke();
			}

			
				button_restart.label.fontSize = (int)Utils.getX(17);
				// These labels draw with the leaderboard skin still assigned to GUI.skin, showing
				// rupees, the stored time string and the remaining customer count.
				GUI.Label (new Rect (Utils.getX(480), Utils.getY(130), 200, 100), PlayerPrefs.GetInt ("rupees") + "");
				GUI.Label (new Rect (Utils.getX(370), Utils.getY(160), 200, 100), PlayerPrefs.GetString("time"));
				GUI.Label (new Rect (Utils.getX(300), Utils.getY(130), 200, 100), PlayerPrefs.GetInt("RemainingCustomer") + "");
		}
	}
}
