// Every wave the sets name, and WaveMaster's own waves, launched in the running game (edit mode).
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class WaveTests
{
	readonly ITestOutputHelper output;
	public WaveTests(ITestOutputHelper output) { this.output = output; }

	static DungeonMaster dm => DungeonMaster.dm;

	[Fact]
	public void EveryWaveOfTheSetsPlacesEnemiesOrBulletsWithoutAnException()
	{
		Play.Start(null, "edit=true");
		Play.ToMainMenu();
		var ids = dm.wm.initWaves().SelectMany(s => s).Concat(Enumerable.Range(0, 7)).Distinct().OrderBy(i => i).ToList();
		var failed = new List<string>();
		int workers = Scene.WorkerExceptions.Count;
		var watch = Stopwatch.StartNew();
		foreach (int id in ids)
		{
			// Between waves, the field is cleared as the editor's restart (Escape) does.
			dm.restartGame();
			Host.Step();
			int before = Host.Exceptions.Count, players = dm.egod.getActiveCount(), placed = 0;
			dm.wm.launchWave(id);
			// Two seconds, longer through a boss's intro until something is placed (at most 8 s).
			for (int f = 0; f < 120 || placed == 0 && f < 480; f++)
			{
				Host.Step();
				placed = Mathf.Max(placed, dm.egod.getActiveCount() - players + dm.bgod.numActive());
			}
			if (Host.Exceptions.Count > before) failed.Add(id + ": " + Host.Exceptions[before]);
			else if (placed == 0) failed.Add(id + ": placed nothing");
		}
		output.WriteLine(ids.Count + " waves in " + watch.Elapsed.TotalSeconds.ToString("0") + " s");
		Assert.Empty(failed);
		// Nor on the pool threads that update the effects.
		lock (Scene.WorkerExceptions) Assert.Empty(Scene.WorkerExceptions.Skip(workers).Select(e => e.ToString()));
	}

	static List<Enemy> Placed() =>
		Host.Objects.Select(g => g.GetComponent<Enemy>()).Where(e => e != null && e.gameObject.activeSelf && e.pm == null).ToList();

	[Fact]
	public void AWavesEnemiesAreAllInPlayAndComeOntoTheField()
	{
		Play.Start(null, "edit=true", "invuln=true");
		Play.ToMainMenu();
		// Wave 334's four chargers are each put in play.
		Play.Wave(334);
		Play.Do("wait 0.5");
		var chargers = Placed().Where(e => e.weapT == 451).ToList();
		Assert.Equal(4, chargers.Count);
		Assert.All(chargers, e => Assert.True(e.isActive));
		Play.Do("press Escape");
		// Wave 925's six shotgunners head in from the edges they start at.
		Play.Wave(925);
		Play.Do("wait 2.5");
		var shotgunners = Placed().Where(e => e.moveT == 903 && e.weapT == 903).ToList();
		Assert.Equal(6, shotgunners.Count);
		Assert.All(shotgunners, e => Assert.True(Mathf.Abs(e.box.globalPos.x) < DungeonMaster.xBound && Mathf.Abs(e.box.globalPos.y) < DungeonMaster.yBound, e.box.globalPos + " is off the field"));
		Play.NoExceptions();
	}

	[Fact]
	public void TheEditorSummonsAWaveOfEachFamilyByItsNumber()
	{
		Play.Start(null, "edit=true");
		Assert.DoesNotContain("QUIT", Play.ToMainMenu()); // edit mode skips the menu, straight into play
		Assert.True(dm.isPlaying());
		// Waves of enemies with weapon 107 (its gun in slot 0), and the enemies each puts in play.
		var gun107 = new Dictionary<int, int> { { 114, 1 }, { 117, 2 }, { 122, 1 }, { 124, 1 }, { 125, 1 }, { 149, 10 } };
		foreach (int id in new[] { 4, 101, 208, 301, 440, 512, 625, 700, 800, 905 }.Concat(gun107.Keys))
		{
			Play.Wave(id);
			// The boss (4) comes in after its 3 s intro.
			string show = Play.Do(id < 100 ? "wait 4" : "wait 1.5", "show");
			Assert.Matches(new Regex(@"^objects \d+ (Grey|Cyan|w#_(Tank|Speed|Shooter|Bomb))\.", RegexOptions.Multiline), show);
			if (gun107.ContainsKey(id))
			{
				var placed = Placed();
				Assert.True(placed.Count(e => e.isActive) >= gun107[id], id + ": " + placed.Count(e => e.isActive) + " enemies in play");
				// Its guns of 107 are all in play, and they fire (those of 149 at their mark, up to 7 s in).
				var guns = placed.Where(e => e.weapT == 107).ToList();
				Assert.All(guns, e => Assert.True(e.isActive, id + ": a gun of 107 is not in play"));
				for (int f = 0; f < 480 && !guns.Any(e => e.weapons[0].shotsFired.Count > 0); f++) Host.Step();
				Assert.True(guns.Any(e => e.weapons[0].shotsFired.Count > 0), id + ": its guns of 107 are silent");
			}
			Assert.Equal(0, dm.num); // the number typed is cleared when its wave is launched
			Play.Do("press Escape");
		}
		Play.Do("press C"); // the editor's key for another player
		Assert.True(dm.coop);
		Play.NoExceptions();
	}
}
