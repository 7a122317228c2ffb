using UnityEngine;
using System;

/// <summary>
/// Turns a mouse press on its object's collider into the Touch_down_click event.
/// </summary>
public class Dailogesbutton : MonoBehaviour {

	public event Action Touch_down_click;

	void OnMouseDown()
	{
		Touch_down_click();
	}
}
