// Enemy weapons (Spawner, SpawnGod's behaviours) and the boss routines of the waves, played in edit
// mode: Space makes the (invulnerable) player, digits and Return launch a wave, and enemies are put
// in play through PixelMaker with a weapon code as the waves do.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class WeaponTests
{
	static DungeonMaster Dm => DungeonMaster.dm;

	static void Edit()
	{
		Play.Start(null, "edit=true", "invuln=true");
		Play.Do("wait 1", "press Space", "wait 1", "press Space", "wait 0.2");
		Assert.NotNull(Dm.getPlayer(0));
	}

	static Enemy Spawn(int type, Vector2 pos, int weapon, int move = 0)
	{
		Enemy e = Dm.wm.pix.lonePix.spawn(type, pos, Vector2.down, move, weapon);
		e.activate();
		return e;
	}

	static Spawner Weapon(Enemy e, int type) => e.weapons.First(w => w != null && w.name == "Spawner_" + type);

	static Laser[] Beams(Spawner w) =>
		Host.Objects.Select(g => g.GetComponent<Laser>()).Where(l => l != null && l.active && l.spawn == w).ToArray();

	static int ActiveLasers() => Host.Objects.Count(g => g.GetComponent<Laser>() != null && g.GetComponent<Laser>().active);

	static Enemy[] Enemies() =>
		Host.Objects.Select(g => g.GetComponent<Enemy>()).Where(e => e != null && e.isActive && e.gameObject.activeSelf).ToArray();

	static Enemy Leader(int move) => Enemies().Single(e => e.p.type == 5 && e.moveT == move);

	static int Body(Enemy leader) => Enemies().Count(e => e != leader && e.p.root == leader.p);

	static Bullet[] Shots(Spawner w) => w.shotsFired.Where(b => b.activated && b.spawn == w).ToArray();

	// The game times at which the weapon let new bullets go, frame by frame (the first frame's count
	// includes a volley fired just before).
	static List<float> Volleys(Spawner w, float seconds)
	{
		var times = new List<float>();
		int last = 0;
		for (int f = 0; f < seconds * 60; f++)
		{
			Host.Step();
			if (w.shotsFired.Count > last) times.Add(Time.time);
			last = w.shotsFired.Count;
		}
		return times;
	}

	// Launches a boss wave in a new game and gives its leader (by its move code) after a wait.
	static Enemy Boss(int wave, string wait, int leaderMove)
	{
		Edit();
		Play.Wave(wave);
		Play.Do("wait " + wait);
		return Leader(leaderMove);
	}

	[Fact]
	public void AnEnemyWithAGunFiresOnItsRateUntilItIsPooled()
	{
		Edit();
		Enemy e = Spawn(6, new Vector2(0, 3), 1); // front gun: one bullet a volley, rate 2
		Spawner gun = Weapon(e, 2);
		float t0 = Time.time;
		var times = Volleys(gun, 5);
		Assert.Equal(new[] { 0f, 2f, 4f }, times.Select(t => Mathf.Round(t - t0)).ToArray());
		Assert.True(Dm.bgod.numActive() > 0);

		Dm.egod.poolEnemy(e);
		Assert.False(gun.gameObject.activeSelf);
		Assert.All(e.weapons, Assert.Null);
		Play.Do("wait 3");
		Assert.Equal(0, Dm.bgod.numActive());
		Play.NoExceptions();
	}

	[Fact]
	public void AWeaponRatedAbove100HoldsAfterItsVolleyUntilFiredAgain()
	{
		Edit();
		Enemy e = Dm.wm.pix.lonePix.spawn(6, new Vector2(0, 3), Vector2.down, 0, 1);
		e.setFireRateAll(4000);
		e.activate();
		Spawner gun = Weapon(e, 2);
		Assert.Single(Volleys(gun, 5));
		e.fire();
		Assert.Single(Volleys(gun, 1));
		Play.NoExceptions();
	}

	[Fact]
	public void ABombKilledFiresItsLastVolleyAndItsWeaponGoesBackToThePool()
	{
		Edit();
		Enemy bomb = Spawn(7, new Vector2(2, 2), 0);
		Spawner w = bomb.weapons[4];
		Play.Do("wait 1");
		Assert.Empty(w.shotsFired);
		bomb.p.detach(true);
		Play.Do("wait 0.5");
		Assert.Null(bomb.weapons[4]);
		Assert.True(w.gameObject.activeSelf);
		Assert.NotEmpty(Shots(w));
		Play.Do("wait 2");
		Assert.False(w.gameObject.activeSelf);
		Play.Do("wait 1");
		Assert.Equal(0, Dm.bgod.numActive());
		Play.NoExceptions();
	}

	[Fact]
	public void AHeavyWeaponChargesBeforeEachVolley()
	{
		Edit();
		Enemy e = Spawn(6, new Vector2(3, 3), 641);
		Spawner w = Weapon(e, 638);
		Assert.True(w.heavy);
		// Effects in play frame by frame until the next volley: the charge draws them in over the
		// chargeTime before it.
		var effects = new List<int>();
		for (int last = w.shotsFired.Count; w.shotsFired.Count <= last; )
		{
			last = w.shotsFired.Count;
			Host.Step();
			effects.Add(Dm.ePool.activeFGCount());
		}
		int charge = Mathf.RoundToInt(w.chargeTime * 60);
		Assert.InRange(effects.Count, 100, 150);
		int quiet = effects.Skip(20).Take(effects.Count - charge - 30).Max();
		Assert.True(effects.Skip(effects.Count - charge).Max() > quiet + 8, string.Join(" ", effects));
		Play.NoExceptions();
	}

	// Weapon code → spawner type of each laser behaviour.
	static readonly int[][] LaserBatches =
	{
		new[] { 5, 5, 11, 10, 22, 20, 119, 112, 123, 116, 145, 133, 150, 137, 621, 615, 820, 814, 821, 815, 910, 910 },
		new[] { 824, 818, 812, 823 },
	};

	[Fact]
	public void LaserWeaponsFireBeamsFromTheLaserPoolAndPutThemAwayWhenPooled()
	{
		Edit();
		foreach (int[] batch in LaserBatches)
		{
			var shooters = new List<(Enemy e, Spawner w)>();
			for (int i = 0; i < batch.Length; i += 2)
			{
				Enemy e = Spawn(63, new Vector2(-7.5f + i * 1.3f, 3), batch[i]);
				shooters.Add((e, Weapon(e, batch[i + 1])));
			}
			Play.Do("wait 2.3");
			foreach (var (e, w) in shooters)
			{
				Laser[] beams = Beams(w);
				Assert.True(beams.Length > 0, w.name);
				Assert.All(beams, l => { Assert.Same(w.t, l.t.parent); Assert.True(l.hitBoxActive, w.name); });
			}
			foreach (var (e, w) in shooters) Dm.egod.poolEnemy(e);
			Play.Do("wait 0.1");
			Assert.Equal(0, ActiveLasers());
		}
		Play.NoExceptions();
	}

	// Weapon code → spawner type of each bullet behaviour (code 0: the enemy is given the spawner
	// as EnemyGod does, for bullet_decel's own spawner, which no weapon code names).
	static readonly int[] BulletCodes =
		{ 7, 7, 629, 623, 15, 14, 18, 400, 17, 401, 640, 637, 433, 402, 430, 403, 0, 911, 913, 913, 902, 902, 635, 631, 827, 821 };

	[Fact]
	public void BulletWeaponsPlaceTheirBulletsByTheOwnerAndMoveThem()
	{
		Edit();
		var shooters = new List<(Enemy e, Spawner w)>();
		for (int i = 0; i < BulletCodes.Length; i += 2)
		{
			Vector2 pos = new Vector2(-7.8f + i * 0.6f, 1.5f); // none straight above the player
			Enemy e = Dm.wm.pix.lonePix.spawn(6, pos, Vector2.down, 1, BulletCodes[i]);
			if (BulletCodes[i] == 0) e.addWeapon(Dm.sgod.CreateSpawner(BulletCodes[i + 1], pos), 4);
			e.activate();
			shooters.Add((e, Weapon(e, BulletCodes[i + 1])));
		}
		// Placed: the first bullets of each weapon stand within 2 of their owner.
		var placed = new HashSet<Spawner>();
		Bullet decel = Shots(shooters[8].w).First();
		for (int f = 0; f < 150; f++)
		{
			Host.Step();
			// A second after it is let go, a decelerating bullet has braked to a crawl; one of the
			// second stage (the last of its volley, fired at 0.8 s, straight down) has set off
			// again at the player.
			if (f == 75) Assert.True(decel.activated && decel.velocity.magnitude < 0.5f);
			if (f == 120)
			{
				Bullet two = Shots(shooters[9].w).Single(b => b.angle == -90);
				Assert.Equal(6f, two.velocity.magnitude, 1);
				Assert.True(Vector2.Angle(two.velocity, -(Vector2)two.globalPos) < 30);
			}
			foreach (var (e, w) in shooters)
			{
				var shots = Shots(w);
				if (shots.Length == 0 || !placed.Add(w) || w.name == "Spawner_821") continue; // a star round the origin (SpawnGod.TwistsAndStars)
				Assert.True(shots.All(b => ((Vector2)(b.globalPos - e.box.globalPos)).magnitude < 2.1f), w.name);
			}
		}
		Assert.Equal(shooters.Count, placed.Count);
		// Moving: flying, or carried along by their owner, which flies down at 1 a second.
		var before = shooters.Select(s => Shots(s.w).ToDictionary(b => b, b => (Vector2)b.globalPos)).ToArray();
		Play.Do("wait 0.1");
		for (int k = 0; k < shooters.Count; k++)
		{
			Spawner w = shooters[k].w;
			Assert.True(before[k].Any(p => p.Key.activated && p.Key.spawn == w && ((Vector2)p.Key.globalPos - p.Value).magnitude > 0.05f), w.name);
		}
		Play.NoExceptions();
	}

	[Fact]
	public void ABulletIsCheckedForHitsInEveryGridCellItCovers()
	{
		Edit();
		Bullet b = Dm.bgod.shoot(false);
		b.globalPos = Vector3.zero;
		b.setRadius(0.5f);
		b.calcPoints();
		// The square from -0.5 to 0.5 spans columns 33 to 36 and rows 18 to 23 of the 70-wide grid.
		var fill = new int[1060];
		var cells = fill.Take(CollisionGrid.getGrids(b, fill)).OrderBy(c => c);
		Assert.Equal(from row in Enumerable.Range(18, 6) from col in Enumerable.Range(33, 4) select col + 70 * row, cells);
	}

	[Fact]
	public void PixelSheddingWeaponsPutPixelsInPlayAndAShooterTakesItsBulletsWithItWhenItDies()
	{
		Edit();
		Enemy galaxy = Spawn(6, new Vector2(-4, 3), 23);
		Enemy sick = Spawn(6, new Vector2(4, 3), 811);
		Enemy grow = Spawn(6, new Vector2(0, 3), 641);
		Play.Do("wait 0.5");
		var shed = Enemies().Where(e => e != galaxy && e != sick && e != grow && e.p.type >= 0).ToArray();
		Assert.Contains(shed, e => e.p.type == 0 && ((Vector2)(e.box.globalPos - galaxy.box.globalPos)).magnitude < 4);
		Assert.Contains(shed, e => e.p.type == 6 && ((Vector2)(e.box.globalPos - sick.box.globalPos)).magnitude < 4 && e.getV().magnitude > 0);

		Spawner w = Weapon(grow, 638);
		Play.Do("wait 0.2");
		Bullet[] shots = Shots(w);
		Assert.NotEmpty(shots);
		grow.p.detach(true);
		Play.Do("wait 0.2");
		Assert.All(shots, b => Assert.False(b.activated && b.spawn == w));
		Play.NoExceptions();
	}

	[Fact]
	public void TheBossPatternsBuildTheirBodiesAndTheMirrorBossItsUpsideDownTwin()
	{
		Enemy one = Boss(116, "3", 5); // Caltavel_BossWave1 places pattern 115 at the top edge
		Assert.Equal(new Vector2(0, DungeonMaster.yBound - 3), (Vector2)one.box.globalPos);
		Assert.True(Body(one) > 12);
		Assert.True(ActiveLasers() > 0);

		Play.Wave(156); // Caltavel_MirrorBoss1 places pattern 154 at the bottom
		Play.Do("wait 0.5");
		Enemy boss = Leader(105), twin = Leader(103);
		Assert.Equal(Body(boss), Body(twin));
		Assert.True(boss.box.globalPos.y < 0 && twin.box.globalPos.y > 0);
		// The top row's middle shooter (weapon 630) stands two cells (0.5) above the boss, below its twin.
		float Top(Enemy l) => Enemies().Single(e => e.p.root == l.p && e.weapT == 630).box.globalPos.y - l.box.globalPos.y;
		Assert.True(Top(boss) > 0.4f && Top(twin) < -0.4f);
		Play.NoExceptions();
	}

	[Fact]
	public void AsEachCornerShooterOfTheCollectBossFallsAFriendlyShotFliesAtTheLeader()
	{
		// Caltavel_MirrorBoss2 places pattern 156, which watches its corners (checkIfDead)
		Enemy leader = Boss(157, "3", 106);
		Enemy corner = Enemies().First(e => e.p.type == 1 && e.weapT == 107);
		Vector2 fell = corner.box.globalPos;
		corner.p.detach(true);
		Play.Do("wait 0.1");
		Bullet shot = Host.Objects.Select(g => g.GetComponent<Bullet>()).Single(b => b != null && b.activated && b.friendly);
		Assert.True(((Vector2)shot.globalPos - fell).magnitude < 0.5f);
		Assert.Equal(3f, shot.velocity.magnitude, 2);
		Assert.True(Vector2.Angle(shot.velocity, (Vector2)(leader.box.globalPos - shot.globalPos)) < 5);
		Play.NoExceptions();
	}

	[Fact]
	public void TheBlackHoleComesToTheMiddlePullingInLooseShootersAndThenStreamsBullets()
	{
		Enemy hole = Boss(811, "5", 5); // Selledor_BlackHole places pattern 811 at the right edge
		Assert.True(hole.box.globalPos.x > 3 && hole.getV().x < 0);
		Assert.True(Body(hole) >= 20);
		Enemy[] loose = Enemies().Where(e => e.p.type == 6 && e.weapT == 8 && e.p.root == null).ToArray();
		Assert.NotEmpty(loose);
		Play.Do("wait 0.5");
		Assert.All(loose, e => Assert.True(Vector2.Dot(e.getV(), (Vector2)(hole.box.globalPos - e.box.globalPos)) > 0));

		Play.Do("wait 6");
		Assert.True(((Vector2)hole.box.globalPos).magnitude < 0.1f);
		Enemy stream = Enemies().Single(e => e.weapT == 825);
		Assert.Equal((Vector2)hole.box.globalPos, (Vector2)stream.box.globalPos);
		Assert.True(Enemies().Count(e => e.p.type == 6 && e.weapT == 8) > loose.Length);
		Play.NoExceptions();
	}

	[Fact]
	public void GeorgesWeaponScriptChangesHisGunsAndEndsAloneWhenHeGoes()
	{
		Edit();
		Enemy a = Spawn(6, new Vector2(-3, 3), 823), b = Spawn(6, new Vector2(3, 3), 823);
		Play.Do("wait 5.5");
		Assert.All(new[] { a, b }, e => Assert.Equal(0.4f, e.weapons[0].modelBullet.radius));
		Play.Do("wait 13.5"); // their spiral phase: 18 s in, a turn of the gun each frame
		Assert.Equal(0.02f, b.weapons[0].fireRate);
		Dm.egod.poolEnemy(a);
		float angle = b.weapons[0].initialAngle;
		Play.Do("wait 0.5");
		Assert.NotEqual(angle, b.weapons[0].initialAngle);
		Play.NoExceptions();
	}

	[Fact]
	public void AHomingCircleTakesAPlayerWhoComesDuringItsSeries()
	{
		Play.Start(null, "edit=true", "invuln=true");
		Play.Do("wait 1", "press Space", "wait 1"); // in play, with no player yet
		Spawner w = Spawn(6, new Vector2(0, 3), 903).weapons[4];
		Assert.True(w.behaviorActive);
		Play.Do("press Space", "wait 2"); // the player comes before the series' next shot
		Assert.NotNull(Dm.getPlayer(0));
		Assert.NotEmpty(w.shotsFired);
		Play.NoExceptions();
	}

	[Fact]
	public void TheSicknessHelpersWaitToBeFriendsBeforeAimingAndTheMimicStopsAtAGameOver()
	{
		Edit();
		Play.Wave(810); // Selledor_Sickness: weapon helpers (822) drift in from the four edges
		var seen = new HashSet<Enemy>();
		int aimed = 0;
		for (int f = 0; f < 60 * 12; f++)
		{
			Host.Step();
			foreach (Enemy e in Enemies().Where(e => e.weapT == 822 && !e.friend && seen.Add(e)))
			{
				Vector2 aim = e.box.globalPos - Dm.getPlayer(0).e.box.globalPos;
				if (Vector2.Angle(aim, Pixel.getDir(e.weapons[0].initialAngle)) < 27) aimed++;
			}
		}
		// Their random angles stand until they turn friend; only by chance is one near the aim.
		Assert.True(seen.Count > 20 && aimed < seen.Count / 3, aimed + " of " + seen.Count + " aimed");

		// Selledor_Mimic: its bombs come 3 s in; the game ends as they come, or in the wait for them.
		foreach (string wait in new[] { "3.5", "6.5" })
		{
			Play.Do("press Escape");
			Play.Wave(814);
			Play.Do("wait " + wait);
			Dm.endGame();
			Play.Do("wait 10");
			Assert.DoesNotContain(Enemies(), e => e.p.type == 5); // no boss copy is built
		}
		Play.NoExceptions();
	}
}
