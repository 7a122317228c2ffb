// Stand-in for the Google Play games plug-in, a sign-in service that can't be had here: never signed in,
// so a sign-in is asked for and printed, and no score goes anywhere.
using UnityEngine;

public class GooglePlayCenterWrapper
{
	public static string cashboard = "cashboard";

	public static void Instance() { Debug.Log("GooglePlayCenterWrapper.Instance()"); }

	public static bool isSignedIn() { return false; }

	public static void beginSignIn() { Debug.Log("GooglePlayCenterWrapper.beginSignIn()"); }

	public static void SubmitScore(string leaderboard, int score) { Debug.Log("GooglePlayCenterWrapper.SubmitScore(" + leaderboard + ", " + score + ")"); }

	public static void showLeaderboard(string leaderboard) { Debug.Log("GooglePlayCenterWrapper.showLeaderboard(" + leaderboard + ")"); }
}
