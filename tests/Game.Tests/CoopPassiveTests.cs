/*
 * Drives co-op and passive runs with Play's scripted input (press, hold, release, wait, show),
 * then reads DungeonMaster.dm's players directly to check position, rotation, collection and box
 * radius. Each test opens with Play.Unlocked(3) and ends with Play.NoExceptions. Kill is the only
 * helper that changes game state outside the input script, and the score test relies on it to end
 * each mode's run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Co-op (X on the play menu) and passive (Z) runs, started from the menu as a player does.
public class CoopPassiveTests
{
	/// <summary>
	/// Read through the property on every use rather than cached, so it follows whatever
	/// DungeonMaster.dm holds after the test's own start.
	/// </summary>
	static DungeonMaster dm => DungeonMaster.dm;
	static Vector3 Pos(int i) => dm.players[i].e.box.globalPos;

	// Kills a player's core as a hit does (the start runs invulnerable so waves can't).
	static void Kill(int i)
	{
		dm.invuln = false;
		dm.players[i].e.p.detach(true);
		// Invulnerability goes back on at once, so only the detach above can end a player. The 0.1
		// s wait lets the game react to the loss before the caller checks it.
		dm.invuln = true;
		Play.Do("wait 0.1");
	}

	[Fact]
	public void CoopRunHasTwoPlayersTheSecondOnWasdWithItsOwnRotateKeys()
	{
		Play.Unlocked(3);
		Assert.Contains("diff: CO-OP", Play.Do("press X", "wait 0.3", "show"));
		string show = Play.Do("press Space", "wait 3", "show");
		Assert.Contains("objects 2 Player#", show);
		Vector3 a = Pos(0), b = Pos(1);
		// W is held for 0.3 s, which is 18 frames at 60 per second. Player 0 must not move at all,
		// and player 1 must rise more than half a unit. BackQuote must then rotate only player 1.
		Play.Do("hold W", "wait 0.3", "release W", "press BackQuote", "wait 0.1");
		Assert.Equal(a, Pos(0));
		Assert.True(Pos(1).y > b.y + 0.5f);
		Assert.Equal(0f, dm.players[0].e.p.getRotation());
		Assert.NotEqual(0f, dm.players[1].e.p.getRotation());
		Play.NoExceptions();
	}

	[Fact]
	public void DeadPartnerStaysAShellUntilTheOtherTouchesIt()
	{
		Play.Unlocked(3);
		Play.Do("press X", "wait 0.3", "press Space", "wait 2");
		Kill(1);
		Assert.True(dm.isPlaying());
		Assert.True(dm.players[1].cantMove);
		Vector3 shell = Pos(1);
		Play.Do("hold W", "wait 0.3", "release W", "wait 3");
		Assert.Equal(shell, Pos(1));
		// player 1 flies onto the shell with the arrows
		for (int i = 0; i < 100 && dm.players[1].cantMove; i++)
		{
			// Each 0.05 s step releases every arrow, then holds toward the shell on each axis
			// still off by more than 0.1. The loop stops after 100 steps (5 s of game time), so a
			// miss fails the assert below instead of hanging.
			var d = Pos(1) - Pos(0);
			Play.Do("release LeftArrow", "release RightArrow", "release UpArrow", "release DownArrow");
			if (Mathf.Abs(d.x) > 0.1f) Play.Do(d.x < 0 ? "hold LeftArrow" : "hold RightArrow");
			if (Mathf.Abs(d.y) > 0.1f) Play.Do(d.y < 0 ? "hold DownArrow" : "hold UpArrow");
			Play.Do("wait 0.05");
		}
		Play.Do("release LeftArrow", "release RightArrow", "release UpArrow", "release DownArrow");
		Assert.False(dm.players[1].cantMove);
		shell = Pos(1);
		Play.Do("hold S", "wait 0.3", "release S");
		Assert.True(Pos(1).y < shell.y - 0.5f);
		Play.NoExceptions();
	}

	[Fact]
	public void PassivePlayerCollectsNothingAndShiftSlowsIt()
	{
		Play.Unlocked(3);
		Assert.Contains("diff: PASSIVE", Play.Do("press Z", "wait 0.3", "show"));
		Play.Do("press Space", "wait 2");
		var p = dm.players[0];
		// A lone pix is placed 0.1 to the right of player 0. After a second, a passive player must
		// have collected none, keep size 1, and leave the pix unattached (root null).
		Enemy grey = dm.wm.pix.lonePix.spawn(0, Pos(0) + new Vector3(0.1f, 0, 0), Vector2.zero);
		Play.Do("wait 1");
		Assert.Equal(0, p.pCollected);
		Assert.Equal(1, p.getCurSize());
		Assert.Null(grey.p.root);
		Play.Do("hold LeftShift", "wait 0.1");
		// The slow is observed through the box radius: 0.075 while Shift is held, 0.1 otherwise.
		Assert.Equal(0.075f, p.e.box.radius);
		Play.Do("release LeftShift", "wait 0.1");
		Assert.Equal(0.1f, p.e.box.radius);
		Play.NoExceptions();
	}

	[Fact]
	public void CoopPassiveNeitherCollectsAndEachShiftSlowsItsOwnPlayer()
	{
		Play.Unlocked(3);
		Assert.Contains("diff: CO-OP PASSIVE", Play.Do("press X", "wait 0.3", "press Z", "wait 0.3", "show"));
		Play.Do("press Space", "wait 2");
		foreach (int i in new[] { 0, 1 })
			dm.wm.pix.lonePix.spawn(0, Pos(i) + new Vector3(0, 0.1f, 0), Vector2.zero);
		Play.Do("wait 1", "hold RightShift", "wait 0.1");
		Assert.Equal(new[] { 0, 0 }, dm.players.Select(p => p.pCollected));
		// RightShift shrinks only player 1's radius, and in the next step LeftShift shrinks only
		// player 0's.
		Assert.Equal(new[] { 0.1f, 0.075f }, dm.players.Select(p => p.e.box.radius));
		Play.Do("release RightShift", "hold LeftShift", "wait 0.1");
		Assert.Equal(new[] { 0.075f, 0.1f }, dm.players.Select(p => p.e.box.radius));
		Play.NoExceptions();
	}

	[Fact]
	public void EachModesBestLandsInItsOwnColumnOfTheScoresMenu()
	{
		Play.Unlocked(3);
		// co-op lasts about 0.5 s, passive 1.5 s, co-op passive 2.5 s of game time
		string[] modes = { "X", "Z", "X Z" };
		for (int m = 0; m < 3; m++)
		{
			foreach (var k in modes[m].Split(' ')) Play.Do("press " + k, "wait 0.3");
			Play.Do("press Space", $"wait {m + 2}");
			// The waits after Space are 2, 3 and 4 s for the three modes. Every player present is
			// killed so the run ends and its time is recorded.
			for (int i = dm.players.Count - 1; i >= 0; i--) Kill(i);
			Play.Do("wait 1", "press Escape", "wait 1", "press Space", "wait 1");
		}
		var texts = Play.Texts(Play.Do("press Escape", "wait 1", "press DownArrow", "wait 0.3",
			"press Space", "wait 1", "press Space", "wait 1", "show"));
		Assert.Contains("diffH: Difficulty 3", texts);
		Assert.Contains("scoreVals[0]: 0.00", texts);
		// Columns 4 to 6 hold the three modes' bests in the order played, and column 0, plain
		// difficulty 3, was never played. Each best must beat the one before by over half a
		// second, e.g. 0.5, 1.5, 2.5 passes.
		var best = Enumerable.Range(4, 3).Select(c => float.Parse(texts.Single(t => t.StartsWith($"scoreVals[{c}]: ")).Split(' ')[1])).ToArray();
		Assert.True(0 < best[0] && best[0] + 0.5f < best[1] && best[1] + 0.5f < best[2], string.Join(" ", best));
		Play.NoExceptions();
	}
}
