/*
 * Moves its object along local z by the Vertical axis times 0.2 per "engine" point, only after
 * isGameStarted(true) and while not paused.
 */
using UnityEngine;

public class CarController : MonoBehaviour {

	bool isStarted;
	bool isPaused;
	float speed;	//Units a second at full throttle

	void Start () {
		speed = PlayerPrefs.GetInt("engine") * 0.2f;
	}

	void isGameStarted(bool started)
	{
		isStarted = started;
		if(started)
		{
			audio.Play();
		}
	}

	void Pause(bool pause)
	{
		isPaused = pause;
	}

	void stopAllSounds()
	{
		audio.Stop();
	}

	void Update () {
		if(isStarted && !isPaused)
		{
			transform.Translate(0, 0, Input.GetAxis("Vertical") * speed * Time.deltaTime);
		}
	}
}
