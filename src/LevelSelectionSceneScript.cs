using UnityEngine;

/// <summary>
/// Level selection scene script.
/// </summary>
public class LevelSelectionSceneScript : MonoBehaviour {

	public GameObject tenpassenger;
	public GameObject twentypassenger;
	public GameObject backButton;
	public GameObject loading;
	
	/// <summary>
	/// The level locked dialog.
	/// </summary>
	LevelLockedDialog dialog;
	

	
	/// <summary>
	/// The button click sound.
	/// </summary>
	public AudioClip sound_touch;
	RaycastHit hit;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {

		if(Application.platform==RuntimePlatform.Android )
		{
			Chartboost.CBBinding.ShowLeadboldAlert();
		}
		
		 dialog = new LevelLockedDialog();
		 dialog.sound_click+=new System.Action(sound_click);
		
		Screen.orientation = ScreenOrientation.Landscape;
		
	}
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// All scene taps are ignored while the locked dialog is open.
		if(!dialog.isShown)
		
		{
		// Accepts a mouse click or a first-finger touch that has just begun.
		if(Input.GetMouseButtonDown(0) ||isTouchDown())
		{
			if(Physics.Raycast(ray,out hit)){
	    		if(hit.collider.gameObject==backButton)
			    {
				Play_ButtonClickSound();
				Application.LoadLevel(0);
		    	}
			
			 	if( Physics.Raycast (ray,out hit) &&hit.collider.gameObject==tenpassenger)
			 	{
				if(Application.platform==RuntimePlatform.Android && !Application.isEditor)
				  {
				    	FlurryAgent.Instance.logEvent("10 Passengers Mode");
				  }
					Play_ButtonClickSound();	
					 // Mode 0 and MaxEarning 0 make the gameplay scene use the 900-second timer
					 // and label.
					 PlayerPrefs.SetInt("Mode",0);
					 PlayerPrefs.SetInt("MaxEarning",0);
					 PlayerPrefs.SetInt("levelno",3);
					loading.SetActive(true);
					Application.LoadLevel(PlayerPrefs.GetInt("levelno"));
				   
			 }
			
			  if( Physics.Raycast (ray,out hit) &&hit.collider.gameObject==twentypassenger)
			 {
				// The stored string must be exactly "yes"; anything else shows the locked dialog.
				if(PlayerPrefs.GetString("Unlock")=="yes")
				{
					if(Application.platform==RuntimePlatform.Android && !Application.isEditor)
					{
						FlurryAgent.Instance.logEvent("Time Based Earning");
					}
				// MaxEarning 1 makes the gameplay scene set Mode 1 and use 100 seconds.
				PlayerPrefs.SetInt("MaxEarning",1);
				Play_ButtonClickSound();
				   PlayerPrefs.SetInt("levelno",4);
				 loading.SetActive(true);
				 Application.LoadLevel(PlayerPrefs.GetInt("levelno"));
                }else
				{
	              dialog.Show();
				}
		    }
		 }
		}
		}
	}
	
	// Level locked dialog button sound.
	public void sound_click()
	{
		audio.PlayOneShot(sound_touch);
		
		
	}
	
	/// <summary>
	/// Raises the GU event.
	/// </summary>
	void OnGUI() {
		if(dialog.isShown)
		{
			GUI.enabled = false;
		}
		
		if(dialog.isShown)
		{
			GUI.enabled = true;
			dialog.OnGUI();
		}
	}
	
	/// <summary>
	/// Maps an 800-wide reference x to the screen. For example, 400 on a 1280-wide screen gives
	/// 640.
	/// </summary>
	float getX(float valX)
	{
		float per = (valX / 800) * 100;
		
		return per / 100 * Screen.width;
	}
	
	/// <summary>
	/// Maps a 480-high reference y to the screen. For example, 240 on a 720-high screen gives 360.
	/// </summary>
	float getY(float valY)
	{
		float per = (valY / 480) * 100;
		
		return per / 100 * Screen.height;
	}
	
	
	/// <summary>
	/// Determines whether this instance is touch down.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance is touch down; otherwise, <c>false</c>.
	/// </returns>
	
	bool isTouchDown()
    { if(Input.touchCount > 0)
    	{   
        	// Only the first touch is checked.
        	if(Input.GetTouch(0).phase == TouchPhase.Began)
     		{
 		   		return true;
    		}
		}
		return false;
    }
	
    
	/// <summary>
	/// Determines whether this instance is touch moved.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance is touch moved; otherwise, <c>false</c>.
	/// </returns>
	bool isTouchMoved()
    { 
	if(Input.touchCount > 0)
    	{ 
        	if(Input.GetTouch(0).phase == TouchPhase.Moved)
     		{
 		   		return true;
    		}
		
		}
		
		return false;
    }
	
	/// <summary>
	/// Determines whether this instance is touch ended.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance is touch ended; otherwise, <c>false</c>.
	/// </returns>
	bool isTouchEnded()
    {
    	if(Input.touchCount > 0)
    	{     
        	
        	if(Input.GetTouch(0).phase == TouchPhase.Ended)
     		{
 		   		return true;
    		}
		
		
		}
		
		return false;
    }
    
	/// <summary>
	/// Plays the button click sound.
	/// </summary>
	private void Play_ButtonClickSound()
	{
		audio.PlayOneShot(sound_touch);
	}
    
}
