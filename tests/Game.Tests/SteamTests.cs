// Progress kept by SteamAchivStuff: a run's result in the scores menu and on the leaderboard, from one
// start of the program to the next, achievements, and the records cleared by Shift+K.
using System.IO;
using System.Linq;
using Steamworks;
using UnityEngine;
using Xunit;

public class SteamTests
{
	static DungeonMaster dm => DungeonMaster.dm;

	/// <summary>A run at a difficulty (tutorials done, difficulties up to lockNum open) that lasts
	/// some seconds and ends with the players' deaths; returns the end screen.</summary>
	static string Run(int diff, int lockNum, float seconds)
	{
		dm.steam.setTuts(1, 1);
		dm.steam.setTuts(2, 1);
		dm.steam.setLockNum(lockNum, false);
		Play.ToDifficulty(diff);
		dm.invuln = true;
		Play.Do("press Space", "wait 2", "wait " + seconds);
		Assert.True(dm.isPlaying());
		return UnlockTests.Die();
	}

	[Fact]
	public void RunResultShowsInScoresAndOnTheLeaderboardInOrderAfterARestart()
	{
		string data = Play.NewData(
			"user\t1\tfirst", "user\t2\tthird",
			"score\tHighScore0_0\t1\t5000", "score\tHighScore0_0\t2\t100");
		Play.Start(data);
		Play.ToMainMenu();
		string end = Run(1, 1, 6);
		string time = Play.Shown(end, "GO_Time");
		Assert.Equal(time, Play.Shown(end, "GO_Best"));
		Play.NoExceptions();

		Play.Start(data);
		Play.ToMainMenu();
		Assert.Equal(time, Play.Shown(Play.Keys("DownArrow", "Space", "Space"), "scoreVals[0]"));
		string board = Play.Keys("Escape", "DownArrow", "DownArrow", "Space");
		Assert.Equal(8, dm.menu.menuID);
		Assert.Equal("first", Play.Shown(board, "selectedPlayerName"));
		Assert.Equal("50.00", Play.Shown(board, "selectedHighscore"));
		Assert.Equal("2.", Play.Shown(board, "playerRank[1]"));
		Assert.Equal(SteamFriends.GetFriendPersonaName(SteamUser.GetSteamID()), Play.Shown(board, "playerNameLeaderboard[1]"));
		Assert.Equal(time, Play.Shown(board, "playerHighscore[1]"));
		Assert.Equal("third", Play.Shown(board, "playerNameLeaderboard[2]"));
		Assert.Equal("YOUR RANK : 2/3", Play.Shown(board, "miniRankOverRank"));
		Play.NoExceptions();
	}

	[Fact]
	public void AchievementIsUnlockedOnceOverTwoRuns()
	{
		string data = Play.Start();
		Play.ToMainMenu();
		Run(1, 1, 1);
		Play.Do("press Escape", "wait 1");
		Run(1, 1, 1);
		string name = ((Achievement)86).ToString(); // a run over in under 5 s
		Assert.Single(File.ReadAllLines(Path.Combine(data, "steam.txt")), l => l == "achievement\t" + name);
		Play.NoExceptions();
	}

	[Fact]
	public void ShiftKClearsScoresUnlocksAndAchievements()
	{
		string data = Play.Start();
		Play.ToMainMenu();
		Run(1, 1, 1);
		Play.Do("press Escape", "wait 1", "type everythingispixel", "wait 0.1");
		Assert.True(dm.steam.getHighScore(0, 0) > 0);
		Play.Do("hold LeftShift", "press K", "release LeftShift");
		Assert.Equal(0, dm.steam.getLockNum());
		Assert.All(dm.steam.bossesUnlocked, b => Assert.Equal(0, b));
		Assert.DoesNotContain(File.ReadAllLines(Path.Combine(data, "steam.txt")), l => l.StartsWith("achievement"));
		Assert.Equal("0.00", Play.Shown(Play.Keys("DownArrow", "Space", "Space"), "scoreVals[0]"));
		Play.NoExceptions();
	}
}
