using UnityEngine;

public class Rotation : MonoBehaviour {

	public bool stopsteer = true;	//Steering allowed while true
	bool isPaused;
	float rate;	//Degrees a second at full steering

	void Start () {
		rate = PlayerPrefs.GetInt("steer") * 2f;
	}

	void Pause(bool pause)
	{
		isPaused = pause;
	}

	void Update () {
		if(stopsteer && !isPaused)
		{
			transform.Rotate(0, Input.GetAxis("Horizontal") * rate * Time.deltaTime, 0);
		}
	}
}
