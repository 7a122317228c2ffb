using UnityEngine;

public class Utils
{
	// Positions are laid out on an 800x480 screen: these scale them to this one.
	public static float getX(float valX)
	{
		return valX / 800 * Screen.width;
	}

	public static float getY(float valY)
	{
		return valY / 480 * Screen.height;
	}
}
