using UnityEngine;

/// <summary>
/// Game timer.
/// </summary>
public class GameTimer : MonoBehaviour {
	/// <summary>
	/// The universal time start play.
	/// </summary>
	public static int UniversalTime;
	/// <summary>
	/// The start.
	/// </summary>
	double start;
	/// <summary>
	/// The start time.
	/// </summary>
	double startTime;
	/// <summary>
	/// The seconds.
	/// </summary>
	double seconds;
	/// <summary>
	/// The is started.
	/// </summary>
	bool isStarted;

	/// <summary>
	/// The start_paused_seconds.
	/// </summary>
	double start_paused_seconds;
	/// <summary>
	/// The paused_seconds.
	/// </summary>
	double paused_seconds;


	/// <summary>
	/// The is paused.
	/// </summary>
	public bool isPaused;
	/// <summary>
	/// The time delay.
	/// </summary>
	float timeDelay;

	/// <summary>
	/// Gets or sets a value indicating whether this instance is complete.
	/// </summary>
	/// <value>
	/// <c>true</c> if this instance is complete; otherwise, <c>false</c>.
	/// </value>
	public bool isComplete = true;

	/// <summary>
	/// The offsetx.
	/// </summary>
	float offsetx;
	
	/// <summary>
	/// The texture_gameplay_timebar_clock.
	/// </summary>
	public Texture2D texture_gameplay_timebar_clock;
	
	/// <summary>
	/// The texture_gameplay_timebar.
	/// </summary>
	public Texture2D texture_gameplay_timebar;
	/// <summary>
	/// The texture_gameplay_timerbar_back.
	/// </summary>
	public Texture2D texture_gameplay_timerbar_back;

	/// <summary>
	/// The timebar_rect.
	/// </summary>
	private Rect timebar_rect;
	
	/// <summary>
	/// The time show.
	/// </summary>
	public GUISkin TimerShow;
   
	// Use this for initialization
	void Awake () {
		texture_gameplay_timebar_clock = (Texture2D)Resources.Load("GamePlay/timebar_clock", typeof(Texture2D));
		texture_gameplay_timebar = (Texture2D)Resources.Load("GamePlay/timebar", typeof(Texture2D));
		texture_gameplay_timerbar_back = (Texture2D)Resources.Load("GamePlay/timebar_back", typeof(Texture2D));
		TimerShow = (GUISkin) Resources.Load ("GUISkins/Game Play/TimerSkin", typeof(GUISkin));
		timebar_rect = new Rect(Utils.getX(522), Utils.getY(22), Utils.getX(texture_gameplay_timebar.width), Utils.getX(texture_gameplay_timebar.height));
	}

	/// <summary>
	/// Resets the time.
	/// </summary>
	public void ResetTime()
	{
		timebar_rect.width = Utils.getX(texture_gameplay_timebar.width);
		start = Time.timeSinceLevelLoad;
	}
	

	/// <summary>
	/// Raises the GU event.
	/// </summary>
	void OnGUI(){

		GUI.depth = 2;
		GUI.skin = TimerShow;
		TimerShow.label.fontSize=(int)Utils.getX(22);
		// Holds the seconds last computed by Toggle or GetElapsedTime.
		UniversalTime = (int)seconds;
		if(isComplete)
			{
				// The "/100" and "/900" labels must match the durations GamePlayScript passes for
				// each Mode.
				if(PlayerPrefs.GetInt("Mode")==1)
				{
					GUI.Label(new Rect(Utils.getX(690), Utils.getY(170), Utils.getX(100), Utils.getY(60)), "" + (int)seconds + "/100");
						GUI.Label(new Rect(Utils.getX(610), Utils.getY(170), Utils.getX(100), Utils.getY(60)), " Time");
				}
				else
				{
					GUI.Label(new Rect(Utils.getX(690), Utils.getY(170), Utils.getX(100), Utils.getY(60)), "" + (int)seconds + "/900");
						GUI.Label(new Rect(Utils.getX(610), Utils.getY(170), Utils.getX(100), Utils.getY(60)), " Time");
				}
			}
		
		// The isGameOver check keeps a timeout from ending a game that is already over. Clearing
		// isComplete hides the label.
		if(Toggle() && !GamePlayScript.isGameOver)
		{			
			isComplete = false;
			GameObject.FindGameObjectWithTag("GamePlay").SendMessage("SetGameOverWithCrash", 2);
		}
	}



	/// <summary>
	/// Reset this instance.
	/// </summary>
	public void reset()
	{
		ResetTime();
		isStarted = false;
		isPaused = false;
		start_paused_seconds = 0;
		paused_seconds = 0;
		start = Time.timeSinceLevelLoad;
		startTime = 0;
		
	}

/// <summary>
/// Starts the time counting
/// </summary>
	public void StartTime()
	{
		reset();
		startTime = 0;
		start = Time.timeSinceLevelLoad;
		isStarted = true;
	}

	/// <summary>
	/// Pauses the game timer
	/// </summary>
	public void Pause()
	{
		// Calling this again before Resume moves the mark, so the earlier paused span is lost.
		start_paused_seconds = Time.timeSinceLevelLoad;
		isPaused = true;
	}

	/// <summary>
	/// Resumes the game timer if it is "Pause"
	/// </summary>
	public void Resume()
	{
		isPaused = false;
		// Must follow a Pause; otherwise it adds the time since the last mark, or since level
		// load, to paused_seconds.
		paused_seconds += Time.timeSinceLevelLoad - start_paused_seconds;
	}

	
	/// <summary>
	/// Sets the time duration	
	/// </summary>
	/// <param name='t'>
	/// T.
	/// </param>
	public void SetTimeDuration(float t)
	{
		timeDelay = t;
		// Timebar pixels per second. For example, width 200 with t=100 gives 2.
		offsetx = texture_gameplay_timebar.width / timeDelay;
	}

	/// <summary>
	/// Increment the specified t.
	/// </summary>
	/// <param name='t'>
	/// T.
	/// </param>
	public void Increment(float t)
	{
		// Moving start later shortens the elapsed time. Moving it past now resets the timer
		// completely, including isStarted.
		start += t;		
		if(start > Time.timeSinceLevelLoad)
		{
			reset();
		}
	}

	/// <summary>
	/// Decrement the specified t.
	/// </summary>
	/// <param name='t'>
	/// T.
	/// </param>
	public void Decrement(float t)
	{
		
		start -= t;
		
		// Moving start earlier lengthens the elapsed time. Going below 0 resets the timer.
		if(start < 0)
		{
			reset();
		}
	}

	/// <summary>
	/// Gets the elapsed time.
	/// </summary>
	/// <returns>
	/// The elapsed time.
	/// </returns>
	public int GetElapsedTime()
	{
		if(!isPaused)
		{
			// For example, now=50, start=5 and paused=10 gives 35.
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			return (int)seconds;
		}
		return (int)seconds;
	}

	/// <summary>
	/// Toggle this instance.
	/// </summary>
	public bool Toggle()
	{
		if(!isPaused)
		{
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			
			// startTime marks the last firing, so with timeDelay 100 this returns true at 100,
			// then at 200.
			if((seconds - startTime) >= timeDelay)
			{
				startTime = seconds;
				return true;
			}
			return false;
		}
		return false;
	}
	
	
}
