// The inspector modes (edit, debug, demo, endless, invuln) set from the start, and the developer keys.
using System.IO;
using UnityEngine;
using Xunit;

public class ModeTests
{
	// Edit mode skips the menu: from the intro straight into play.
	static string StartEdit(params string[] more)
	{
		var settings = new System.Collections.Generic.List<string> { "edit=true" };
		settings.AddRange(more);
		string data = Play.Start(null, settings.ToArray());
		Play.Do("wait 1", "press Space", "wait 2");
		return data;
	}

	// A first run from the main menu, paused and left: the player's ship is broken apart, the run ends.
	internal static void DieInFirstRun()
	{
		Play.ToMainMenu();
		Play.Do("press Space", "wait 0.5", "press Space", "wait 0.5", "press Space", "wait 2", "press Escape", "wait 1", "press Escape", "wait 5");
		Assert.Contains("text GO_Time", Play.Do("show"));
	}

	static bool PlayerShown() => System.Text.RegularExpressions.Regex.IsMatch(Play.Do("show"), @"objects \d+ Player#\n");

	[Fact]
	public void EditModeTRunsTheWaveTestAndTogglesTheTimer()
	{
		string data = StartEdit();
		var tester = GameObject.Find("WaveTester").GetComponent<WaveTester>();
		tester.start = 21; // the one wave this group adds to the ones before it
		tester.len = 1;
		var timer = DungeonMaster.dm.timer.GetComponent<Renderer>();
		bool shown = timer.enabled;
		Play.Do("press T");
		Assert.NotEqual(shown, timer.enabled);
		string report = Path.Combine(data, "waveTestData.txt");
		for (int i = 0; i < 120 && !File.Exists(report); i++) Play.Do("wait 1");
		string text = File.ReadAllText(report);
		Assert.EndsWith("Test Complete!", text);
		Assert.DoesNotContain("Enemy Pool lost", text);
		Play.NoExceptions();
	}

	[Fact]
	public void DebugShowsTheCountsAndTheWave()
	{
		Play.Start(null, "debug=true");
		var texts = Play.Texts(Play.ToMainMenu());
		Assert.Contains(texts, t => t.StartsWith("FPS: ") && t.Contains("fps\\n0000\\n"));
		Assert.Contains("waveDisplay: 0", texts);
		Play.NoExceptions();
	}

	static float Survived() => float.Parse(Play.Shown(Play.Do("show"), "GO_Time"));

	[Fact]
	public void DemoEndsPlayAfterFiveMinutesWithTheThanksScreen()
	{
		Play.Start(null, "demo=true");
		DieInFirstRun();
		var dm = DungeonMaster.dm;
		float played = Survived();
		// short runs, each retried from the game-over screen: the time there is not counted
		for (Play.Do("press Space"); dm.isPlaying(); Play.Do("press Space"))
		{
			Play.Do("wait 3.8", "press Escape", "wait 0.2", "press Escape", "wait 0.5");
			played += Survived();
			Assert.True(played < 310f);
		}
		Assert.InRange(played, 300f, 304f);
		Assert.True(dm.menu.splash2.activeSelf);
		Play.Do("wait 10");
		Assert.False(dm.menu.splash2.activeSelf);
		Assert.Contains("QUIT", Play.Do("show"));
		Play.NoExceptions();
	}

	[Fact]
	public void EndlessPlayerTakesThreeBreaks()
	{
		StartEdit("endless=true");
		Play.Do("press Space", "wait 1", "press Q", "wait 3", "press Q", "wait 3");
		Assert.True(PlayerShown());
		Play.Do("press Q", "wait 3");
		Assert.False(PlayerShown());
		Play.NoExceptions();
	}

	[Fact]
	public void InvulnerablePlayerIsNotBrokenApart()
	{
		StartEdit("invuln=true");
		Play.Do("press Space", "wait 1");
		for (int i = 0; i < 4; i++) Play.Do("press Q", "wait 3");
		Assert.True(PlayerShown());
		Play.NoExceptions();
	}

	[Fact]
	public void ShiftPClearsPrefsPlayDataAndScores()
	{
		string data = Play.Start(null, "recData=true");
		DieInFirstRun();
		Assert.NotEqual(-1f, PlayerPrefs.GetFloat("GameTime", -1f));
		Assert.NotEqual(0f, DungeonMaster.dm.steam.getHighScore(-1, 0));
		Play.Do("hold LeftShift", "press P", "release LeftShift");
		Assert.Equal(-1f, PlayerPrefs.GetFloat("GameTime", -1f));
		Assert.Equal(0f, DungeonMaster.dm.steam.getHighScore(-1, 0));
		Play.Do("press Escape", "wait 3", "press Escape", "wait 3");
		// what was handed over when the run was left stays; the death recorded after it is gone
		Assert.DoesNotContain("death,", File.ReadAllText(Path.Combine(data, "playdata.txt")));
		Play.NoExceptions();
	}
}
