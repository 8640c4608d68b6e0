// Unlocks earned in play, boss rush, the colosseum and the typed cheat codes, played from the start.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts the program itself through Play and drives it with key commands. Direct calls
/// such as setTuts, setLockNum and timeNum changes are used to skip the parts that are not under
/// test.
/// </summary>
public class UnlockTests
{
	/// <summary>
	/// This is a property, not a field, so each access reads DungeonMaster.dm at that moment; the
	/// tests that call Play.Start twice on one data folder depend on this.
	/// </summary>
	static DungeonMaster dm => DungeonMaster.dm;

	/// <summary>The live boss core (a cyan boss pixel still holding its ship), waiting up to 10 s for it.</summary>
	static Pixel Boss()
	{
		// There are 20 tries with 0.5 s of game time after each failed one, which gives the 10 s
		// limit.
		for (int i = 0; i < 20; i++)
		{
			// Boss pixels marked friend and those whose getmyPals() is 0 are passed over, so the
			// result is an enemy core that still has pixels joined to it.
			var b = Host.Objects.Select(o => o.GetComponent<Pixel>()).FirstOrDefault(p => p != null && p.boss && !p.me.friend && p.getmyPals() > 0);
			if (b != null) return b;
			Play.Do("wait 0.5");
		}
		// Throwing XunitException fails the calling test with this message; no null is ever
		// returned.
		throw new Xunit.Sdk.XunitException("no boss came");
	}

	/// <summary>The boss's core is shot off its ship, once the boss has come in whole: the kill path
	/// the player's shots run.</summary>
	internal static void KillBoss()
	{
		// The first call only waits until a boss exists. Its result is dropped, and the core is
		// looked up again after one more second.
		Boss();
		Play.Do("wait 1");
		Boss().detach(true);
	}

	/// <summary>The players' cores are hit until the run ends; then the end screens come up.</summary>
	internal static string Die()
	{
		// The callers start with invuln=true or set dm.invuln, so it is cleared here to let the
		// hits end the run.
		dm.invuln = false;
		// There are at most 20 rounds of 0.2 s, 4 s of game time in all, and the loop stops as
		// soon as isPlaying() turns false.
		for (int i = 0; i < 20 && dm.isPlaying(); i++)
		{
			// The players list is copied before the loop, and `if (p)` uses Unity's object truth
			// test to skip entries that are null or destroyed.
			foreach (var p in dm.players.ToList()) if (p) p.e.p.detach(true);
			Play.Do("wait 0.2");
		}
		Assert.False(dm.isPlaying());
		// The 3 s wait lets the end screens come up before the show is taken and returned to the
		// caller for text checks.
		return Play.Do("wait 3", "show");
	}

	/// <summary>A normal run's boss comes at the second phase: its clock is moved on to there.</summary>
	internal static void ToFirstBoss()
	{
		Play.Do("wait 2");
		// The clock is lowered in two steps with a second of play after each, not in one step of
		// 95.
		dm.timeNum -= 48; Play.Do("wait 1");
		dm.timeNum -= 47; Play.Do("wait 1");
	}

	[Fact]
	public void BossClearedOnFirstRunUnlocksNextDifficultyAndBossThatLastIntoNextRun()
	{
		// The run stays alive while the boss is cleared and until Die turns invuln off.
		string data = Play.Start(null, "invuln=true");
		Play.ToMainMenu();
		dm.steam.setTuts(1, 1); // the first tutorial is done: difficulty 1 is the highest open
		dm.steam.setLockNum(1, false);
		Play.ToDifficulty(1);
		Play.Do("press Space", "wait 2");
		Assert.True(dm.firstRun);
		ToFirstBoss();
		KillBoss();
		// This polls for up to 20 s, in 40 half-second waits, until getUnlockCount(3) is nonzero,
		// before the splash is read.
		for (int i = 0; i < 40 && dm.getUnlockCount(3) == 0; i++) Play.Do("wait 0.5");
		string splash = Play.Do("wait 0.5", "show");
		Assert.Contains("text newMode: NEW COLOSSEUM CHALLENGER", splash);
		Assert.Contains("text unlock: Boss 0", splash);

		string unlocks = Die();
		Assert.Contains("text unlockText[0]: Difficulty 1", unlocks);
		Assert.Contains("text UnlockText: Difficulty 2", unlocks);
		Assert.Contains("text UnlockText: Boss 0", unlocks);
		// Escape leaves the unlock screens, so the results screen no longer lists any UnlockText.
		string results = Play.Do("press Escape", "wait 2", "show");
		Assert.DoesNotContain("UnlockText", results);
		Assert.Contains("text GO_Time:", results);
		Play.NoExceptions();

		// The program is started again on the same data folder, so the lock number of 2 must have
		// been saved by the first run.
		Play.Start(data);
		Play.ToMainMenu();
		Assert.Equal(2, dm.steam.getLockNum());
		Play.ToDifficulty(8);
		string colosseum = Play.Do("press Space", "wait 1", "press UpArrow", "wait 0.3", "press UpArrow", "wait 0.3", "press UpArrow", "wait 0.3", "show");
		Assert.Contains("text colosseumCurName: Boss 0", colosseum);
	}

	/// <summary>
	/// With diff 4 the later unlock screens must name PASSIVE and getLockNum() must end at 5; with
	/// diff 5 they must name Difficulty 7 and it must end at 7.
	/// </summary>
	[Theory]
	[InlineData(4, "PASSIVE", 5)]
	[InlineData(5, "Difficulty 7", 7)]
	public void FirstRunBossAtFourUnlocksPassiveAndAtFiveBossRush(int diff, string unlocked, int lockNum)
	{
		Play.Start(null, "invuln=true");
		Play.ToMainMenu();
		dm.steam.setTuts(1, 1);
		dm.steam.setTuts(2, 1);
		dm.steam.setLockNum(diff, false);
		Play.ToDifficulty(diff);
		Play.Do("press Space", "wait 2");
		ToFirstBoss();
		KillBoss();
		for (int i = 0; i < 40 && dm.getUnlockCount(3) == 0; i++) Play.Do("wait 0.5");
		string shown = Die();
		Assert.Contains("text UnlockText: Difficulty " + (diff + 1), shown);
		// Up to three Escapes are pressed while showingUnlocks stays true, and each one adds its
		// show, so the unlock can appear on any of those screens.
		for (int i = 0; i < 3 && dm.menu.showingUnlocks; i++) shown += Play.Do("press Escape", "wait 2", "show");
		Assert.Contains("text UnlockText: " + unlocked, shown);
		Assert.Equal(lockNum, dm.steam.getLockNum());
	}

	[Fact]
	public void BossRushCountsBossesClearedAndKeepsItsBestForTheMenuAndBoard()
	{
		// on the board: more bosses rank first, then the faster time (two bosses in 300 s, one in 1 s)
		string data = Play.NewData(
			"user\t1\tmore", "user\t2\tfaster",
			"score\tHighScore6_0\t1\t2969900", "score\tHighScore6_0\t2\t1999800");
		Play.Unlocked(7, data: data);
		Play.Do("press Space", "wait 2");
		Assert.True(dm.inRush);
		// Row 19 of the waves array is read as the boss order. After the first kill curWave must
		// still be bosses[0], then the loop waits up to 20 s for bosses[1].
		int[] bosses = dm.wm.getWavesArray()[19];
		KillBoss();
		Assert.Equal(bosses[0], dm.curWave);
		Assert.Equal(1, dm.wm.bossesCleared);
		// The time of the first clear is kept. The end screen, the menu and the board must show
		// this time, not the length of the whole run.
		float cleared = dm.wm.bossClearTime;
		for (int i = 0; i < 40 && dm.curWave != bosses[1]; i++) Play.Do("wait 0.5");
		Assert.Equal(bosses[1], dm.curWave);
		string end = Die();
		Assert.Contains("text rushEndScreen[2]: 1", end);
		Assert.Contains("text rushEndScreen[3]: 1", end);
		Assert.Contains("text GO_Time: " + cleared.ToString("#0.00"), end);
		Play.NoExceptions();

		Play.Start(data);
		Play.ToMainMenu();
		string menu = Play.Do("press Space", "wait 1");
		// Six RightArrow presses move from difficulty 1 to difficulty 7, the boss rush.
		for (int i = 1; i < 7; i++) menu = Play.Do("press RightArrow", "wait 0.3", "show");
		Assert.Contains("text bRScoreVals[0]: 1", menu);
		Assert.Contains("text bRScoreVals[1]: " + cleared.ToString("#0.00"), menu);
		Play.Do("press Escape", "wait 0.3", "press DownArrow", "wait 0.3", "press Space", "wait 0.3");
		string board = Play.Do("press DownArrow", "wait 0.3", "press DownArrow", "wait 0.3", "press Space", "wait 1", "show");
		Assert.Contains("text selectedPlayerName: more", board);
		Assert.Contains("text selectedHighscore: 2      300.00", board); // bosses, then time
		Assert.Contains("text playerNameLeaderboard[1]: faster", board);
		Assert.Contains("text playerHighscore[2]: 1      " + cleared.ToString("#0.00"), board);
		// With one boss the run ranks below "more", and its time is over 1 s, so it ranks below
		// "faster" too: third of three.
		Assert.Contains("text miniRankOverRank: YOUR RANK : 3/3", board);
	}

	[Fact]
	public void BossRushWithEveryBossClearedEndsWithAll()
	{
		Play.Unlocked(7);
		Play.Do("press Space", "wait 2");
		// If TotalBosses() were 10, this sets 9, so the one kill brings the count to 10 and the
		// rush ends with every boss cleared.
		dm.wm.bossesCleared = dm.wm.TotalBosses() - 1; // all but the one now coming
		KillBoss();
		string end = "";
		for (int i = 0; i < 20 && dm.isPlaying(); i++) Play.Do("wait 0.5");
		end = Play.Do("wait 2", "show");
		Assert.Contains("text rushEndScreen[2]: ALL", end);
		Assert.Contains("text rushEndScreen[3]: ALL", end);
		Assert.True(dm.menu.subCol[13].gameObject.activeSelf);
		// After a full clear, high-score slot (7, 0) must hold the boss count.
		Assert.Equal(dm.wm.TotalBosses(), dm.steam.getHighScore(7, 0));
		Play.NoExceptions();
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ColosseumBossDefeatedAloneSavesItsBestTimeForItsMode(bool coop)
	{
		string data = Play.Unlocked(8, coop);
		Play.Do("press Space", "wait 1", "press UpArrow", "wait 0.3", "press UpArrow", "wait 0.3", "press UpArrow", "wait 0.3");
		Play.Do("press Space", "wait 2");
		Assert.True(dm.inColosseum);
		Assert.Equal(dm.menu.waveNumOfBosses[0], dm.colWave);
		// a boss that leaves here is checked for its unlock as curWave, still 0 (no boss): unlocked
		Assert.Equal(1, dm.steam.getBossesunlocked(dm.menu.waveNumOfBosses.IndexOf(dm.curWave)));
		KillBoss();
		for (int i = 0; i < 20 && dm.isPlaying(); i++) Play.Do("wait 0.5");
		string end = Play.Do("wait 2", "show");
		Assert.Contains("text coloEndScreen[0]: Boss 0", end);
		Assert.Contains("text coloEndScreen[1]: DEFEATED!", end);
		// The best time is stored only in the slot of the mode played; the slot of the other mode
		// must stay 0.
		float best = coop ? dm.steam.getCoOpColosseum(0) : dm.steam.getHighScoreCol(0);
		Assert.True(best > 0);
		Assert.Contains("text GO_Best: " + best.ToString("#0.00"), end);
		Assert.Equal(0, coop ? dm.steam.getHighScoreCol(0) : dm.steam.getCoOpColosseum(0));
		Play.NoExceptions();

		Play.Start(data);
		Play.ToMainMenu();
		Play.ToDifficulty(8, coop);
		string menu = Play.Do("press Space", "wait 1", "press UpArrow", "wait 0.3", "press UpArrow", "wait 0.3", "press UpArrow", "wait 0.3", "show");
		// On the next start the menu shows the same best, formatted "#0.00", so 12.3456 would read
		// 12.35.
		Assert.Contains("text colosseumCurTime: " + best.ToString("#0.00"), menu);
	}

	[Fact]
	public void ColosseumLostInCoOpFailsAndKeepsNoTime()
	{
		Play.Unlocked(8, coop: true);
		// The second Space starts the entry already selected in the colosseum list, with no
		// UpArrow moves.
		Play.Do("press Space", "wait 1", "press Space", "wait 2");
		Assert.True(dm.inColosseum && dm.coop);
		string end = Die();
		Assert.Contains("text coloEndScreen[1]: FAILED", end);
		Assert.Contains("text GO_Best: 0.00", end);
		Assert.Equal(0, dm.steam.getCoOpColosseum(dm.menu.waveNumOfBosses.IndexOf(dm.colWave)));
		Play.NoExceptions();
	}

	[Fact]
	public void TypedCodesUnlockEverythingAndFreeTheColours()
	{
		string data = Play.Start();
		Play.ToMainMenu();
		Assert.Equal(0, dm.steam.getLockNum());
		// "everything" and "ispixel" are typed as separate commands with a wait between, and
		// together they still count as the unlock code.
		Play.Do("type everything", "wait 0.1", "type ispixel", "wait 0.1", "type colorsofthewind", "wait 0.1");
		Assert.True(dm.allTheColors);

		Play.Start(data);
		Play.ToMainMenu();
		// After the restart, lock number 8 and every boss unlocked must have been saved by the
		// typed code.
		Assert.Equal(8, dm.steam.getLockNum());
		Assert.All(dm.steam.bossesUnlocked, b => Assert.Equal(1, b));
		Play.ToDifficulty(8);
		string colosseum = Play.Do("press Space", "wait 1", "show");
		Assert.DoesNotContain("??????????", colosseum);
		Assert.Contains("text colosseumCurName: Boss 3", colosseum);
		Play.NoExceptions();
	}
}
