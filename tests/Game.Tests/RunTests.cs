// A solo survival run from the play menu: waves, collection, pause, death, game over and restart.
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests
{
	static DungeonMaster Dm => DungeonMaster.dm;

	// A run at difficulty 3, everything unlocked, started from the play menu with Space.
	static string StartRun(string data = null, bool invuln = false)
	{
		data = Play.Unlocked(3, data: data, invuln: invuln);
		Play.Do("press Space");
		Assert.True(WaitFor(() => Dm.isPlaying(), 3, 0.1f));
		return data;
	}

	static float Shown(string show, string name) =>
		float.Parse(Play.Texts(show).Single(l => l.StartsWith(name + ": ")).Substring(name.Length + 2), CultureInfo.InvariantCulture);

	// Waits in steps until the condition holds or the game time runs out.
	static bool WaitFor(System.Func<bool> done, float seconds, float step = 0.5f)
	{
		for (float t = 0; t < seconds && !done(); t += step) Play.Do("wait " + step.ToString(CultureInfo.InvariantCulture));
		return done();
	}

	// Steers the player into the nearest enemy bullet, as a careless player does, until the run ends.
	static bool SteerIntoBullets(float seconds)
	{
		var keys = new[] { KeyCode.RightArrow, KeyCode.LeftArrow, KeyCode.UpArrow, KeyCode.DownArrow };
		var bullets = Enumerable.Range(0, Dm.bgod.container.childCount)
			.Select(i => Dm.bgod.container.GetChild(i).GetComponent<Bullet>()).Where(b => b != null).ToArray();
		bool over = WaitFor(() =>
		{
			if (!Dm.isPlaying()) return true;
			Vector3 me = Dm.getPlayer(0).e.box.globalPos;
			var target = bullets.Where(b => b.go.activeSelf && !b.friendly)
				.OrderBy(b => (b.globalPos - me).sqrMagnitude).FirstOrDefault();
			Vector3 d = target ? target.globalPos - me : Vector3.zero;
			bool[] down = { d.x > 0.1f, d.x < -0.1f, d.y > 0.1f, d.y < -0.1f };
			for (int i = 0; i < 4; i++) Host.SetKey(keys[i], down[i]);
			return false;
		}, seconds, 0.1f);
		foreach (var k in keys) Host.SetKey(k, false);
		return over;
	}

	[Fact]
	public void ARunStartedFromThePlayMenuLaunchesWavesWhoseEnemiesFire()
	{
		StartRun();
		Assert.True(Dm.isPlaying());
		var player = Dm.getPlayer(0);
		float x = player.e.box.globalPos.x;
		Play.Do("hold RightArrow", "wait 0.5", "release RightArrow");
		Assert.True(player.e.box.globalPos.x > x + 1f);

		Assert.True(WaitFor(() => Dm.wm.waveHistory.Count > 0 && Dm.bgod.numActive() > 0, 10));
		Assert.Equal(Dm.wm.waveHistory.Last(), Dm.curWave);
		Assert.True(Dm.egod.getActiveCount() > 1); // the player and the wave's enemies
		Assert.True(Shown(Play.Do("show"), "timer") > 2f);
		Play.NoExceptions();
	}

	[Fact]
	public void CollectedPixelsGrowTheShipAndTurnWithIt()
	{
		StartRun();
		var player = Dm.getPlayer(0);
		System.Func<Pixel> attached = () => player.e.p.getPals().FirstOrDefault(p => p != null && p.me.friend);
		Assert.True(WaitFor(() => attached() != null, 20, 0.1f));
		Assert.True(player.getCurSize() > 1);
		Assert.True(player.pCollected > 0);

		Pixel pal = attached();
		int x = pal.IDx, y = pal.IDy;
		Play.Do("press Z");
		Assert.Equal((-y, x), (pal.IDx, pal.IDy)); // a quarter turn anticlockwise about the core
		Play.NoExceptions();
	}

	[Fact]
	public void EscapePausesTheRunSpaceResumesAndQuitEndsItToTheMenu()
	{
		StartRun();
		Play.Do("wait 2", "press Escape");
		Assert.True(Dm.isPaused);
		Assert.Equal(0f, Time.timeScale);
		float paused = Shown(Play.Do("show"), "pauseMainText[0]");
		Assert.Equal(paused, Shown(Play.Do("wait 3", "show"), "timer"));

		Play.Do("press Space", "wait 1");
		Assert.False(Dm.isPaused);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Shown(Play.Do("show"), "timer") > paused + 0.5f);

		Play.Do("press Escape", "press Escape", "wait 2");
		Assert.False(Dm.isPlaying());
		Assert.True(Dm.menu.gameOver);
		Play.Do("press Escape", "wait 1");
		Assert.True(Dm.menuing);
		Assert.Equal(0, Dm.menu.menuID);
		Assert.Equal(1f, Time.timeScale);
		Play.NoExceptions();
	}

	[Fact]
	public void DeathShowsGameOverSavesTheBestAndSpaceRestarts()
	{
		string data = StartRun();
		Assert.True(SteerIntoBullets(60));
		string show = Play.Do("wait 2", "show");
		float time = Shown(show, "GO_Time");
		Assert.True(time > 1f);
		Assert.Equal(time, Shown(show, "GO_Best"));
		Assert.Equal(Dm.getPCollected(), (int)Shown(show, "GO_PCol"));
		Assert.Equal(Dm.getPDestroyed(), (int)Shown(show, "GO_PDes"));
		Assert.Equal(Dm.getLargestShip(), (int)Shown(show, "GO_Size"));
		Assert.Contains("miniHighScore(Clone): NEW HIGH SCORE!", Play.Texts(show));

		Play.Do("press Space", "wait 1");
		Assert.True(Dm.isPlaying());
		Assert.False(Dm.menu.gameOver);
		Assert.True(Shown(Play.Do("show"), "timer") < 1.5f);
		Play.NoExceptions();

		// at the next start of the program, a run that outlasts the best (the player unbreakable) shows
		// the banner as it passes it
		StartRun(data, invuln: true);
		Assert.False(Dm.nhsObj.activeSelf);
		Assert.True(WaitFor(() => Dm.nhsObj.activeSelf, time + 2, 0.1f));
		Assert.True(Dm.getGameTime() > time);
		Assert.Contains("nhsObj: NEW HIGH SCORE!", Play.Texts(Play.Do("show")));
	}
}
