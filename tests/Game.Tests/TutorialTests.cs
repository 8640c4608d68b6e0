// The two tutorials (waves 168 and 169), chosen from the play menu or forced, played with the arrow
// and rotate keys as a player does, to their completion screens.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests
{
	static DungeonMaster dm => DungeonMaster.dm;
	static bool iconsSeen;

	/// <summary>
	/// Plays the running tutorial until the player is gone: touches the nearest pixel (not a bomb) to collect it,
	/// keeps in line with a boss core so the ship's friends shoot it, waits between the bullet rows,
	/// and at a curtain of bullets stays in the middle turning its shield pixels to the firing edge.
	/// Returns the hints shown, in order.
	/// </summary>
	static List<string> PlayThrough(float seconds)
	{
		var hints = new List<string>();
		var text = dm.tutText.GetComponent<UnityEngine.UI.Text>();
		Vector2 target = Vector2.zero;
		bool turn = false, ccw = false;
		float cool = 0;
		iconsSeen = false;
		for (int k = 0; k < seconds * 60 && dm.getPlayer(0) != null; k++)
		{
			Vector2 p = dm.getPlayer(0).e.box.globalPos;
			if (k % 6 == 0)
			{
				var all = Host.Objects.Select(g => g.GetComponent<Enemy>()).Where(e => e != null && e.isActive && e.gameObject.activeInHierarchy).ToList();
				var walls = all.Where(e => !e.friend && e.p.noCollection).ToList();
				var foes = all.Where(e => !e.friend && !e.p.noCollection && !e.name.Contains("_Bomb.") && Mathf.Abs(e.box.globalPos.x) < 8.8f && Mathf.Abs(e.box.globalPos.y) < 4.8f).ToList();
				var core = foes.FirstOrDefault(e => e.name.StartsWith("Cyan.113"));
				var near = foes.Where(e => core == null || e.name.StartsWith("w0_Shooter")).OrderBy(e => ((Vector2)e.box.globalPos - p).sqrMagnitude).FirstOrDefault();
				if (walls.Count > 0 && dm.curWave == 169)
				{
					target = Vector2.zero;
					Vector2 edge = walls.Select(e => (Vector2)e.box.globalPos).Select(q => Mathf.Abs(q.x) > 9f ? new Vector2(Mathf.Sign(q.x), 0) : new Vector2(0, Mathf.Sign(q.y)))
						.GroupBy(v => v).OrderByDescending(g => g.Count()).First().Key;
					Vector2 shield = all.Where(e => e.friend && e.name.StartsWith("w0_Tank")).Aggregate(Vector2.zero, (s, e) => s + ((Vector2)e.box.globalPos - p));
					turn = cool <= 0 && Vector2.Dot(shield.normalized, edge) < 0.7f;
					ccw = shield.x * edge.y - shield.y * edge.x > 0;
				}
				else if (near != null) target = near.box.globalPos;
				else if (core != null)
				{
					// from each side in turn, every 5 s, so that each of the friends gets its turn to shoot
					Vector2 q = core.box.globalPos, side = new[] { Vector2.left, Vector2.right, Vector2.down, Vector2.up }[k / 300 % 4] * 1.5f;
					target = Mathf.Abs((q + side).x) > 8.5f || Mathf.Abs((q + side).y) > 4.5f ? q - side : q + side;
				}
				else if (walls.Count > 0) target = new Vector2(0, 0.75f);
			}
			Vector2 d = target - p;
			Host.SetKey(KeyCode.RightArrow, d.x > 0.1f);
			Host.SetKey(KeyCode.LeftArrow, d.x < -0.1f);
			Host.SetKey(KeyCode.UpArrow, d.y > 0.05f);
			Host.SetKey(KeyCode.DownArrow, d.y < -0.05f);
			Host.SetKey(ccw ? KeyCode.Z : KeyCode.X, turn);
			if (turn) cool = 0.4f;
			turn = false;
			cool -= Time.deltaTime;
			Host.Step();
			if (dm.tutText.activeInHierarchy && (hints.Count == 0 || hints[hints.Count - 1] != text.text)) hints.Add(text.text);
			iconsSeen |= GameObject.Find("lbIcon") != null && GameObject.Find("rbIcon") != null;
		}
		foreach (var key in new[] { KeyCode.RightArrow, KeyCode.LeftArrow, KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.X, KeyCode.Z }) Host.SetKey(key, false);
		return hints;
	}

	/// <summary>Plays the tutorial, and again from its game-over screen after a death (at most three times). The last try's hints.</summary>
	static List<string> PlayToTheEnd()
	{
		for (int i = 1; ; i++)
		{
			var hints = PlayThrough(300);
			Play.Do("wait 2");
			if (dm.menu.tutComplete.activeInHierarchy || i == 3) return hints;
			Play.Do("press Space", "wait 1");
		}
	}

	[Fact]
	public void FirstTutorialFromThePlayMenuCompletesAndIsNotForcedInTheNextRun()
	{
		string data = Play.Start();
		Play.ToMainMenu();
		// nothing unlocked: the play menu opens on the tutorial, its first entry chosen
		Play.Do("press Space", "wait 1", "press Space", "wait 2");
		Assert.Equal(168, dm.curWave);
		Assert.Equal(new[] { "You are a white pixel", "Bullets destroy you", "Collect friends to defend youself", "Friends shoot for you",
			"Shoot the core to collect the boss", "Survive! \n ... If you can..." }, PlayToTheEnd());
		string show = Play.Do("show");
		Assert.Contains("objects 1 tutComplete", show);
		Assert.Contains("tutDiff: Difficulty 1", show);
		Assert.Equal(1, dm.steam.getTuts(1));
		Assert.Equal(1, PlayerPrefs.GetInt("FinishedFirstTut"));
		Assert.Equal(1, dm.steam.getLockNum());
		Play.NoExceptions();

		Play.Start(data);
		Play.ToMainMenu();
		show = Play.Do("press Space", "wait 1", "show");
		Assert.Contains("diff: Difficulty 1", show);
		Play.Do("press Space", "wait 3");
		Assert.NotEqual(168, dm.curWave);
		Assert.False(dm.wm.tutting);
		Play.NoExceptions();
	}

	[Fact]
	public void SecondTutorialFromThePlayMenuCompletes()
	{
		Play.Start();
		Play.ToMainMenu();
		// everything unlocked: difficulty 0 of the play menu offers both tutorials, the second one row down
		Play.Do("type everythingispixel", "wait 1", "press Space", "wait 1", "press LeftArrow", "wait 0.5",
			"press DownArrow", "wait 0.5", "press DownArrow", "wait 0.5", "press Space", "wait 2.5");
		Assert.Equal(169, dm.curWave);
		Assert.Equal(new[] { "Speed pixels make you faster", "Shield pixels take 5 hits", "Boss pixels are extra lives \n if you can keep them",
			"Rotate to block", "Bombs are dangerous \n stay away!" }, PlayToTheEnd());
		Assert.True(iconsSeen);
		string show = Play.Do("show");
		Assert.Contains("objects 1 tutComplete", show);
		Assert.Contains("tutDiff: Difficulty 2", show);
		Assert.Equal(1, dm.steam.getTuts(2));
		Assert.Equal(1, PlayerPrefs.GetInt("FinishedSecondTut"));
		Play.NoExceptions();
	}

	[Fact]
	public void ForcedFirstTutorialIsPlayedAgainAfterADeath()
	{
		Play.Start();
		Play.ToMainMenu();
		// difficulty 1 unlocked with the first tutorial not done: it is forced
		Play.Do("type everythingispixel", "wait 1", "press Space", "wait 1", "press Space", "wait 3");
		Assert.Equal(168, dm.curWave);
		Play.Do("wait 10"); // standing in a row of bullets
		Assert.Null(dm.getPlayer(0));
		string show = Play.Do("press Space", "wait 1", "show");
		Assert.Equal(168, dm.curWave);
		Assert.Contains("tutText: You are a white pixel", show);
		Play.NoExceptions();
	}
}
