// The menu screens from the start, driven with the keyboard (and the mouse buttons) as a player does.
using System;
using System.IO;
using System.Linq;
using Steamworks;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test begins with Play.Start, which returns the data folder; passing that folder back to
/// Play.Start restarts the game on the same saved data. Keys and Do return the show text, and Shown
/// picks one named text out of it, giving null when that text isn't displayed.
/// </summary>
public class MenuTests
{
	static menuScript Menu => DungeonMaster.dm.menu;

	[Fact]
	public void IntroAndTitleRunByThemselvesToTheMainMenu()
	{
		Play.Start();
		// At 20 s the main menu rows are not up yet; the check below shows they are by 40 s.
		Assert.Null(Play.Shown(Play.Do("wait 20", "show"), "selections[0]"));
		string show = Play.Do("wait 20", "show");
		Assert.Equal("SCORES", Play.Shown(show, "selections[0]"));
		Assert.True(Menu.titleFlash);
		Assert.Equal(0, Menu.menuID);
		Play.NoExceptions();
	}

	[Fact]
	public void MainMenuRowsMoveTheSelectionAndEscapeComesBack()
	{
		Play.Start();
		Play.ToMainMenu();
		// Four presses from row 0 end on row 3, so the selection stops at the last row instead of
		// wrapping: 0, 1, 2, 3, 3.
		Play.Keys("DownArrow", "DownArrow", "DownArrow", "DownArrow");
		Assert.Equal(3, Menu.curSel); // Quit is the last row
		Play.Keys("UpArrow");
		Assert.Equal(2, Menu.curSel);
		// curSel 2 highlights selections[1], because the main menu's Play row has no entry in
		// selections (selections[0] is SCORES).
		Assert.Equal(51, Menu.selections[1].fontSize); // OPTIONS highlighted
		Assert.Equal(42, Menu.selections[2].fontSize);
		Play.Keys("UpArrow", "UpArrow", "UpArrow");
		Assert.Equal(0, Menu.curSel); // Play
		// DownArrow moves to Scores (curSel 1), and Space opens menu 4 with its three rows.
		string scores = Play.Keys("DownArrow", "Space");
		Assert.Equal(4, Menu.menuID);
		Assert.Equal(new[] { "HIGH SCORES", "PLAYER TOTALS", "LEADERBOARDS" },
			new[] { 0, 1, 2 }.Select(i => Play.Shown(scores, "selections[" + i + "]")));
		string main = Play.Keys("Escape");
		Assert.Equal(0, Menu.menuID);
		Assert.Equal("SCORES", Play.Shown(main, "selections[0]"));
		Play.NoExceptions();
	}

	[Fact]
	public void PlayMenuChangesDifficultyAndRefusesTogglesWhileLocked()
	{
		Play.Start();
		Play.ToMainMenu();
		DungeonMaster.dm.steam.setLockNum(4, false);
		// With lock number 4, Z leaves the line unchanged at plain Difficulty 1.
		Assert.Equal("Difficulty 1", Play.Shown(Play.Keys("Space", "Z"), "diff")); // passive waits for lock number 5
		DungeonMaster.dm.steam.setLockNum(5, false); // difficulties 1-5 and passive unlocked
		Assert.Equal("Difficulty 1", Play.Shown(Play.Keys("Escape", "Space"), "diff"));
		Assert.Equal(3, Menu.menuID);
		Assert.Equal("CO-OP Difficulty 1", Play.Shown(Play.Keys("X"), "diff"));
		Assert.Equal("CO-OP PASSIVE Difficulty 1", Play.Shown(Play.Keys("Z"), "diff"));
		// Four RightArrows step the difficulty from 1 to 5 while both modes stay on.
		Assert.Equal("CO-OP PASSIVE Difficulty 5", Play.Shown(Play.Keys("RightArrow", "RightArrow", "RightArrow", "RightArrow"), "diff"));
		// Difficulty 6 is locked: both modes go off and neither key turns them on.
		Assert.Equal("Difficulty 6", Play.Shown(Play.Keys("RightArrow", "X", "Z"), "diff"));
		Assert.False(DungeonMaster.dm.coop || DungeonMaster.dm.solo);
		Assert.Equal("Difficulty 5", Play.Shown(Play.Keys("LeftArrow"), "diff"));
		Assert.Equal("SCORES", Play.Shown(Play.Keys("Escape"), "selections[0]"));
		Play.NoExceptions();
	}

	[Fact]
	public void OptionsVolumesAreShownSavedAndReadAtTheNextStart()
	{
		string data = Play.Start();
		Play.ToMainMenu();
		string show = Play.Keys("DownArrow", "DownArrow", "Space");
		Assert.Equal("100%", Play.Shown(show, "Percents[0]"));
		show = Play.Keys("LeftArrow", "LeftArrow", "DownArrow", "LeftArrow", "LeftArrow", "LeftArrow", "RightArrow");
		Assert.Equal("90%", Play.Shown(show, "Percents[0]"));
		Assert.Equal("90%", Play.Shown(show, "Percents[1]"));
		Play.Keys("Escape");
		Assert.Equal(0, Menu.menuID);

		Play.Start(data);
		Play.ToMainMenu();
		// The restarted game's music volume is 0.9 to three decimals, so the 90% shown on screen
		// is the stored value.
		Assert.Equal(0.9f, DungeonMaster.dm.music.volume, 3);
		show = Play.Keys("DownArrow", "DownArrow", "Space");
		Assert.Equal("90%", Play.Shown(show, "Percents[0]"));
		Assert.Equal("90%", Play.Shown(show, "Percents[1]"));
		Play.NoExceptions();
	}

	[Fact]
	public void GraphicsShowsResolutionAndDisplayAndSavesThem()
	{
		string data = Play.Start();
		Play.ToMainMenu();
		// Two rows down and Space opens the options; two more rows and Space opens the graphics
		// screen, menu 7.
		string show = Play.Keys("DownArrow", "DownArrow", "Space", "DownArrow", "DownArrow", "Space");
		Assert.Equal(7, Menu.menuID);
		string before = Play.Shown(show, "resolution"), beforeDisplay = Play.Shown(show, "windowed");
		// LeftArrow changes the resolution, DownArrow moves to the display row, and RightArrow
		// flips it. After Space, PlayerPrefs already hold both values, the resolution shown as
		// width X height.
		show = Play.Keys("LeftArrow", "DownArrow", "RightArrow", "Space");
		string res = Play.Shown(show, "resolution"), display = Play.Shown(show, "windowed");
		Assert.NotEqual(before, res);
		Assert.NotEqual(beforeDisplay, display);
		Assert.Equal(res, PlayerPrefs.GetInt("screenWidth") + " X " + PlayerPrefs.GetInt("screenHeight"));
		Assert.Equal(display == "FULLSCREEN" ? 1 : 0, PlayerPrefs.GetInt("fullscreen"));
		// Escape goes back to the options screen, whose selections[5] is MUSIC.
		Assert.Equal("MUSIC", Play.Shown(Play.Keys("Escape"), "selections[5]"));

		Play.Start(data);
		Play.ToMainMenu();
		show = Play.Keys("DownArrow", "DownArrow", "Space", "DownArrow", "DownArrow", "Space");
		Assert.Equal(res, Play.Shown(show, "resolution"));
		Assert.Equal(display, Play.Shown(show, "windowed"));
		Play.NoExceptions();
	}

	[Fact]
	public void CreditsCycleNamesThenLeaveByThemselvesNamingTheLocalUser()
	{
		Play.Start();
		Play.ToMainMenu();
		// The credits are three rows below the graphics row on the options screen.
		string show = Play.Keys("DownArrow", "DownArrow", "Space", "DownArrow", "DownArrow", "DownArrow", "Space");
		Assert.Equal(9, Menu.menuID);
		Assert.Equal("Name 0", Play.Shown(show, "compNamesText"));
		// The name changes after 5 s. The local user's line is shown at 47 s, and by 87 s the
		// credits have closed on their own back to the options (menu 2).
		Assert.Equal("Name 1", Play.Shown(Play.Do("wait 5", "show"), "compNamesText"));
		string user = SteamFriends.GetFriendPersonaName(SteamUser.GetSteamID());
		Assert.Equal("And " + user + "!", Play.Shown(Play.Do("wait 42", "show"), "yourName"));
		show = Play.Do("wait 40", "show");
		Assert.Equal(2, Menu.menuID);
		Assert.Equal("CREDITS", Play.Shown(show, "selections[8]"));
		Assert.Null(Play.Shown(show, "yourName"));
		Play.NoExceptions();
	}

	[Fact]
	public void ScoresShowHighScoresTotalsAndTheLeaderboardWithItsToggle()
	{
		// another player below on the first two boards, so that the rank panel has rows
		string data = Play.NewData("user\t1\tother", "score\tHighScore0_0\t1\t100", "score\tHighScore1_0\t1\t100");
		Play.Start(data);
		Play.ToMainMenu();
		var steam = DungeonMaster.dm.steam;
		// These scores are set after the menu is up. Board 0 at difficulty 0 shows as scoreVals[0]
		// with two decimals, and the pix count of 7 shows as scoreVals[1] with none.
		steam.setHighScore(0, 0, 12.5f, 0);
		steam.setPixScores(0, 0, 7);
		steam.setHighScore(1, 0, 30.25f, 0);
		steam.setTotalScores(0, 0, 99.5f);
		steam.setTotal(300f, 40, 50);

		// Space opens the scores menu, and the second Space opens the high scores, menu 1.
		string show = Play.Keys("DownArrow", "Space", "Space");
		Assert.Equal(1, Menu.menuID);
		Assert.Equal("12.50", Play.Shown(show, "scoreVals[0]"));
		Assert.Equal("7", Play.Shown(show, "scoreVals[1]"));
		// RightArrow switches to board 1 (30.25), and LeftArrow comes back to board 0.
		Assert.Equal("30.25", Play.Shown(Play.Keys("RightArrow"), "scoreVals[0]"));
		Assert.Equal("12.50", Play.Shown(Play.Keys("LeftArrow"), "scoreVals[0]"));

		show = Play.Keys("Escape", "DownArrow", "Space");
		Assert.Equal(6, Menu.menuID);
		Assert.Equal("99.50", Play.Shown(show, "ptVals[0]"));
		show = Play.Keys("LeftArrow");
		Assert.Equal("ALL DIFFICULTIES", Play.Shown(show, "ptOtherColThings[1]"));
		// The totals page shows setTotal's 300 in slot 0 and its 40 in slot 8.
		Assert.Equal("300.00", Play.Shown(show, "ptTotalVals[0]"));
		Assert.Equal("40", Play.Shown(show, "ptTotalVals[8]"));
		Assert.Null(Play.Shown(show, "ptVals[0]")); // each page shows its own values only, in either order
		Assert.Null(Play.Shown(Play.Keys("RightArrow"), "ptTotalVals[0]"));

		show = Play.Keys("Escape", "DownArrow", "Space");
		Assert.Equal(8, Menu.menuID);
		string user = SteamFriends.GetFriendPersonaName(SteamUser.GetSteamID());
		Assert.Equal(user, Play.Shown(show, "selectedPlayerName"));
		Assert.Equal("12.50", Play.Shown(show, "selectedHighscore"));
		Assert.Equal("GLOBAL", Play.Shown(show, "leaderboardGlobalName"));
		// The rank counts the local user and the one other player loaded from the data.
		Assert.Equal("YOUR RANK : 1/2", Play.Shown(show, "miniRankOverRank"));
		show = Play.Keys("Space");
		Assert.Equal("FRIENDS", Play.Shown(show, "leaderboardGlobalName"));
		Assert.Equal("GLOBAL LEADERBOARD", Play.Shown(show, "leaderboardToggle"));
		Assert.Equal(user, Play.Shown(show, "selectedPlayerName"));
		Assert.DoesNotContain(Play.Texts(show), l => l.StartsWith("mini")); // the rank panel is the global board's
		show = Play.Keys("Space", "RightArrow", "RightArrow"); // global, difficulty 2 (with the panel), then 3 (empty)
		Assert.DoesNotContain(Play.Texts(show), l => l.StartsWith("mini"));
		Assert.Equal("LEADERBOARDS", Play.Shown(Play.Keys("Escape"), "selections[2]"));
		Assert.Equal("SCORES", Play.Shown(Play.Keys("Escape"), "selections[0]"));
		Play.NoExceptions();
	}

	[Fact]
	public void QuitRowEndsTheProgram()
	{
		Play.Start();
		Play.ToMainMenu();
		Play.Keys("DownArrow", "DownArrow", "DownArrow", "Space");
		// The quit is checked through Host.QuitRequested, so the test process keeps running.
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void QuitIsRefusedInTheDemo()
	{
		Play.Start(null, "demo=true");
		Play.ToMainMenu();
		Play.Keys("DownArrow", "DownArrow", "DownArrow", "Space");
		// With demo=true, the same key path leaves QuitRequested false.
		Assert.False(Host.QuitRequested);
	}

	[Fact]
	public void SplashButtonsOpenTheirAddressesAndCloseTheSplash()
	{
		Play.Start();
		Play.ToMainMenu();
		Menu.demoSplash(); // the thanks-for-playing screen; nothing in the menus opens it
		var console = Console.Out;
		var printed = new StringWriter();
		// Console output is captured to count the addresses the buttons print, and the finally
		// block puts it back even if the assert fails, so later tests write to the real console.
		Console.SetOut(printed);
		// Clicks with no show return an empty string.
		try { Assert.Equal("", Play.Do("click button4", "click button5")); }
		finally { Console.SetOut(console); }
		Assert.Equal(2, printed.ToString().Split('\n').Count(l => l.StartsWith("http")));
		string show = Play.Do("click button6", "wait 0.1", "show");
		// button6 hides the splash and brings back the main menu rows.
		Assert.False(Menu.splash2.activeSelf);
		Assert.Equal("SCORES", Play.Shown(show, "selections[0]"));
		Menu.demoSplash();
		// Reopened, the splash's button3 requests a quit.
		Play.Do("click button3");
		Assert.True(Host.QuitRequested);
		Play.NoExceptions();
	}
}
