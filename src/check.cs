using UnityEngine;

public class check : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// GameObject.Find returns null if no active object is named Mainmenu, and Start then
		// throws.
		GameObject.Find("Mainmenu").GetComponent<Dailogesbutton>().Touch_down_click += Play_ButtonClick;
	}
	void  Play_ButtonClick()
	{
		Debug.Log("works");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
