// Test helper: each test plays the game as the start joins it (start/Scene.cs) on the engine stand-in,
// in a fresh data folder, with the start's own commands.
using System;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	/// <summary>A new data folder (PlayerPrefs, Steam stand-in, play data), empty but for the Steam
	/// stand-in's records given, a line each.</summary>
	public static string NewData(params string[] steam)
	{
		string d = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(d);
		if (steam.Length > 0) File.WriteAllLines(Path.Combine(d, "steam.txt"), steam);
		return d;
	}

	/// <summary>Starts the program in a data folder (a new one if null) with DungeonMaster settings,
	/// seeded before anything draws, so that a test repeats.</summary>
	public static string Start(string data = null, params string[] settings)
	{
		data = data ?? NewData();
		Host.DataPath = data;
		Scene.Start(settings);
		Do("seed 1");
		return data;
	}

	/// <summary>Runs start commands, one a line; returns what they print.</summary>
	public static string Do(params string[] lines)
	{
		var sb = new StringBuilder();
		foreach (var l in lines) sb.Append(Scene.Run(l));
		return sb.ToString();
	}

	/// <summary>From the intro to the main menu, as the README's example does.</summary>
	public static string ToMainMenu() => Do("wait 1", "press Space", "wait 1", "press Space", "wait 1", "show");

	/// <summary>From the main menu into the play menu, moved to a difficulty; X toggles co-op there.</summary>
	public static void ToDifficulty(int diff, bool coop = false)
	{
		Do("press Space", "wait 1");
		for (int i = 1; i < diff; i++) Do("press RightArrow", "wait 0.3");
		if (coop) Do("press X", "wait 0.3");
		Assert.Equal(diff, DungeonMaster.dm.difficulty);
	}

	/// <summary>Started (in a new data folder if null, the players unbreakable unless
	/// invuln is false), from the intro to the play menu with everything unlocked by the game's own
	/// typed code, moved to a difficulty (3 is the first where no tutorial is forced).</summary>
	public static string Unlocked(int diff, bool coop = false, string data = null, bool invuln = true)
	{
		data = Start(data, "invuln=" + invuln);
		ToMainMenu();
		Do("type everythingispixel", "wait 0.5");
		ToDifficulty(diff, coop);
		return data;
	}

	/// <summary>A wave summoned in edit mode by its number: its digits, then Return.</summary>
	public static void Wave(int id)
	{
		foreach (char c in id.ToString()) Do("press Alpha" + c);
		Do("press Return");
	}

	/// <summary>Each key pressed, then the game's menu cooldown waited out; returns a show.</summary>
	public static string Keys(params string[] keys)
	{
		foreach (var k in keys) Do("press " + k, "wait 0.3");
		return Do("show");
	}

	/// <summary>The text that a show lists for an object, or null.</summary>
	public static string Shown(string show, string name) =>
		Texts(show).Where(l => l.StartsWith(name + ": ")).Select(l => l.Substring(name.Length + 2)).FirstOrDefault();

	/// <summary>The text lines of a show, "name: text".</summary>
	public static string[] Texts(string show) =>
		show.Split('\n').Where(l => l.StartsWith("text ")).Select(l => l.Substring(5)).ToArray();

	/// <summary>No exception in a game callback or coroutine so far.</summary>
	public static void NoExceptions() => Assert.Empty(Host.Exceptions.Select(e => e.ToString()));
}
