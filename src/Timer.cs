using UnityEngine;

/// <summary>
/// Measures seconds since Start or reset. Toggle returns true at most once per interval, timed from
/// its own last true, so with interval 1 it fires about once a second.
/// </summary>
public class Timer : MonoBehaviour {

	public float interval = 1;	//Seconds between two Toggle() that return true
	float startTime;
	float toggleTime;

	public void Start ()
	{
		reset ();
	}

	public void reset ()
	{
		startTime = toggleTime = Time.time;
	}

	public float GetElapsedSeconds ()
	{
		return Time.time - startTime;
	}

	public bool Toggle ()
	{
		if(Time.time - toggleTime >= interval)
		{
			toggleTime = Time.time;
			return true;
		}
		return false;
	}
}
