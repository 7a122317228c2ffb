using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Opens the example's levels with fresh prefs and input, and reads what the game printed and drew.
public static class Game
{
	/// <summary>
	/// Static like the scene and prefs, which is why tests in this assembly run one at a time.
	/// </summary>
	public static List<string> Log = new List<string>();

	public static void Open(int level, params (string key, int value)[] prefs)
	{
		Levels.Register();
		// Cleared before the given prefs go in, so no earlier test's values are read.
		PlayerPrefs.DeleteAll();
		foreach (var p in prefs)
			PlayerPrefs.SetInt(p.key, p.value);
		// Android is set after Open by the tests that need it.
		Application.platform = RuntimePlatform.LinuxPlayer;
		Player.Axis("Vertical", 0);
		Player.Axis("Horizontal", 0);
		Log.Clear();
		Player.Output = Log.Add;
		Player.Load(level);
		Player.Frames(2);
	}

	public static bool Drew(string text) { return Player.Drawn.Any(d => d.Contains(text)); }

	public static bool Shown(string name) { return GameObject.Find(name) != null; }

	public static float Z(string name) { return GameObject.Find(name).transform.position.z; }

	public static void Drive(int frames)
	{
		Player.Axis("Vertical", 1);
		Player.Frames(frames);
		Player.Axis("Vertical", 0);
	}

	// Drives onto the next passenger (or destination) along the road and waits there until it gets in (or out).
	public static void Stop() { Drive(77); Player.Frames(300); }

	// As level selection opens a round: level 4 is the time-based mode.
	public static void Round(int level) { Open(level, ("engine", 65), ("steer", 20), ("MaxEarning", level - 3)); }
}
