/*
 * Registers the level builders, loads level 0 and runs one frame so that the first scene has
 * started and drawn before any input arrives. After that, each line read is split on spaces and
 * blank lines are skipped. Run dispatches a command by its first word.
 */
using System;
using System.Globalization;
using UnityEngine;

// Unity's player, as far as this game needs it: starts at level 0 and runs frames on typed commands.
public static class Program
{
	public static void Main()
	{
		Levels.Register();
		Player.Load(0);
		Player.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0)
				continue;
			// A bad number, a missing argument or an unknown key or platform name prints the usage
			// line, and reading goes on.
			try
			{
				Run(w);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Console.WriteLine("commands: frames N | click X Y | key NAME | axis NAME VALUE | show | prefs | platform NAME");
			}
		}
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same on every system locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Run(string[] w)
	{
		switch (w[0])
		{
			case "frames": Player.Frames(int.Parse(w[1])); break;
			case "click": Player.Click(Number(w[1]), Number(w[2])); break;
			case "key": Player.Key(w[1]); break;
			case "axis": Player.Axis(w[1], Number(w[2])); break;
			case "show": Console.WriteLine(string.Join("\n", Player.Drawn) + "\n" + string.Join("\n", Player.Objects())); break;
			case "prefs": Console.WriteLine(Player.Prefs()); break;
			case "platform": Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), w[1]); break;
			default: throw new FormatException();
		}
	}
}
