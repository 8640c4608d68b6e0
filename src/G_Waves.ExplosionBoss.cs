/*
 * Coroutines that stage a scripted boss fight and one hard wave. explosionBoss spawns 400 pixel
 * enemies over about ten seconds, kills them through diePixelsDie, then starts
 * explosionParticleBoss without waiting for it. explosionParticleBoss sends five planets outward,
 * adds a shooter and a four-spawner enemy, and sprays 1200 pixels whose collection collectPixels
 * unlocks. planetsMoveCloser then pulls the planets to the origin and kills the shooter and e1.
 * After that the board is cleared and bossDeath is reported. The helper coroutines run on dm.wm or
 * dm.egod, so they keep going after the coroutine that started them has moved on.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Collections;
using Object = System.Object;

public partial class G_Waves : MonoBehaviour {


	/// <summary>
	/// Polls once per frame, and once the global x is 5.2 or less it zeroes both setLinear vectors.
	/// If x already starts at or below 5.2, the loop is skipped and the star stops on the first
	/// run.
	/// </summary>
	public static IEnumerator stopStar(Enemy sun) {
		while (sun.box.globalPos.x > 5.2f) {
			yield return null;
		}
		sun.setLinear(Vector2.zero, Vector2.zero);
	}

	/// <summary>
	/// The integer Range(-7, 7) gives y from -7 to 6. fated is checked only after each one-second
	/// wait, so one more shooter can spawn after it turns true.
	/// </summary>
	public static IEnumerator spawnHomingShootersInTheSun(Enemy boss) {
		while (!boss.p.fated) {
			Enemy e = lonePix.spawn(6, new Vector3(-10, UnityEngine.Random.Range(-7, 7), 0), Vector2.right, 115, 803);
			e.setMVs(new float[]{5f});
			e.activate();
			yield return new WaitForSeconds(1f);
		}

		yield return null;
	}

	/// <summary>
	/// There are 200 iterations 0.05 s apart, so spawning takes about ten seconds and yields 400
	/// enemies. Each pair is activated only after its wait.
	/// </summary>
	public static IEnumerator explosionBoss(Vector2 pos, Vector2 dir, int x, int y, float time) {
		DungeonMaster.dm.SetBossScale(50f);
		List<Enemy> enemiesExplosion1 = new List<Enemy>();
		List<Enemy> enemiesExplosion2 = new List<Enemy>();
		enemiesExplosion1.Clear();
		enemiesExplosion2.Clear();
		for (int i = 0; i < 200; i++) {
			Enemy e = lonePix.spawn(6, E_Waves.RandomSpawnPoint(1f), Vector2.zero, 5, 7);
			e.setMVs(new float[]{0f, 0f, 5f, 100f, 1f});
			e.setFireRateAll(0.01f);
			enemiesExplosion1.Add(e);
			Enemy e1;
			// Range(0, 3) returns 0, 1 or 2. So a third of the second enemies use a random spawn
			// point and two thirds appear at x = -9 or 9 with y in [-7, 7].
			if (UnityEngine.Random.Range(0, 3) == 0) {
				e1 = lonePix.spawn(6, E_Waves.RandomSpawnPoint(1f), Vector2.zero, 5, 7);
			} else {
				e1 = lonePix.spawn(6, new Vector3(UnityEngine.Random.Range(0, 2) == 0 ? -9f : 9f, UnityEngine.Random.Range(-7f, 7f), 0f), Vector2.zero, 5, 7);
			}
			e1.setMVs(new float[]{0f, 0f, 5f, 100f, 1f});
			e1.setFireRateAll(0.01f);
			enemiesExplosion2.Add(e1);
			yield return new WaitForSeconds(0.05f);
			e.activate();
			e1.activate();
		}
		yield return new WaitForSeconds(4f);
		// The first list dies in parallel while this waits only on the second. Both lists hold 200
		// entries and diePixelsDie kills one per physics step, so they end together.
		dm.wm.StartCoroutine(diePixelsDie(enemiesExplosion1));
		yield return dm.egod.StartCoroutine(diePixelsDie(enemiesExplosion2));
        // Not awaited: this coroutine finishes 0.1 s later while the particle phase runs on its
        // own.
        dm.wm.StartCoroutine(explosionParticleBoss());
		yield return new WaitForSeconds(0.1f);
	}

	public static IEnumerator diePixelsDie(List<Enemy> enemiesExplosion) {
		foreach (Enemy en in enemiesExplosion) {
			// The integer Range(-1, 2) gives -1, 0 or 1 per axis, so each pixel flies off in one
			// of nine directions, including staying still, for one physics step before dying.
			en.setLinear(new Vector2(UnityEngine.Random.Range(-1, 2), UnityEngine.Random.Range(-1, 2)), Vector2.zero);
			yield return new WaitForFixedUpdate();
			en.die();
		}
		yield return null;
	}

	public static IEnumerator explosionParticleBoss() {
		List<Enemy> planets = new List<Enemy>();
		Enemy planet = lonePix.spawn(5, Vector3.zero, Vector2.zero, 5, 0);
		planet.p.boss = false;
		planets.Add(planet);
		planet = lonePix.spawn(5, Vector3.zero, Vector2.zero, 5, 0);
		planet.p.boss = false;
		planets.Add(planet);
		planet = lonePix.spawn(5, Vector3.zero, Vector2.zero, 5, 0);
		planet.p.boss = false;
		planets.Add(planet);
		planet = lonePix.spawn(5, Vector3.zero, Vector2.zero, 5, 0);
		planet.p.boss = false;
		planets.Add(planet);
		planet = lonePix.spawn(5, Vector3.zero, Vector2.zero, 5, 0);
		planet.p.boss = false;
		planets.Add(planet);
		// s takes the values 0, 72, 144, 216 and 288, which spreads the five planets' headings
		// evenly over 360. Their first two MV values are that direction scaled by 4.
		float s = 0f;
		foreach (Enemy pl in planets) {
			pl.p.noCollection = true;
			pl.setMVs(new float[]{Pixel.getDir(s).x * 4f, Pixel.getDir(s).y * 4f, 5f, 100f, 1f});
			s += 72f;
			pl.activate();
			dm.egod.StartCoroutine(collectBosses(pl));
		}
		// Weapon 0's initial angle is re-rolled every frame by shootEverywhere. That coroutine
		// also pushes each player away from the origin while this enemy's behavior is active.
		Enemy shooter = lonePix.spawn(6, E_Waves.RandomSpawnPoint(2f), Vector2.zero, 0, 827);
		shooter.setFireRateAll(0.1f);
		shooter.setStats(1000f, 0f);
        shooter.weapons[0].setSpawnerProps(2f, 0f, 180f, 0.03f, 1f, 1f, 0.1f);
        shooter.weapons[0].modelBullet.lifeTime = 20f;
        shooter.weapons[0].setBulletSpeed(6f);
		shooter.weapons[0].fireRate = 0f;
		shooter.setOnScreen();
        shooter.activate();
		dm.wm.StartCoroutine(shootEverywhere(shooter));
		Enemy e1 =  lonePix.spawn(3, new Vector2(0f, 0f), Vector2.zero, 1, 802);
        e1.setFireRateAll(0f);
        e1.p.noCollection = true;
        // The weapons are mapped in reverse order, so w1 is weapons[4]. w1 to w4 start at 90, 0,
        // 180 and 270 and fire once right away, while w5 only gets a 0.5 fire rate.
        Spawner w1 = e1.weapons[4];
        Spawner w2 = e1.weapons[3];
        Spawner w3 = e1.weapons[2];
        Spawner w4 = e1.weapons[1];
        Spawner w5 = e1.weapons[0];
        w5.setFireRate(0.5f);
		e1.setStats(10f, 0f);
        w2.setSpawnerProps(0f, 0f, 0f, 0.1f, 1f, 1f, 2f);
        w3.setSpawnerProps(0f, 0f, 0f, 0.1f, 1f, 1f, 2f);
        w4.setSpawnerProps(0f, 0f, 0f, 0.1f, 1f, 1f, 2f);
        w1.setSpawnerProps(0f, 0f, 0f, 0.1f, 1f, 1f, 2f);
        w1.setInitialAngle(90f);
        w2.setInitialAngle(0f);
        w3.setInitialAngle(180f);
        w4.setInitialAngle(270f);
        e1.activate();
        w1.fire();
        w2.fire();
        w3.fire();
        w4.fire();
		yield return null;
		// After one frame, each spawner's angle is re-rolled every 0.1 s. The fire rates of 1.4
		// down to 1.1 keep the four streams out of step.
		dm.egod.StartCoroutine(changeAngles(w1));
		dm.egod.StartCoroutine(changeAngles(w2));
		dm.egod.StartCoroutine(changeAngles(w3));
		dm.egod.StartCoroutine(changeAngles(w4));
		w1.fireRate = 1.4f;
		w2.fireRate = 1.3f;
		w3.fireRate = 1.2f;
		w4.fireRate = 1.1f;
		// 75 rounds of 16 make 1200 pixels, each launched from the origin outward along a random
		// spawn point's direction. Cases 0 and 2 are identical, so type 0 comes up two times in
		// five, and type 7 moves at 5 instead of 6.
		for (int i = 0; i < 75; i++) {
			for (int j = 0; j < 16; j++) {
				Enemy e;
				switch(UnityEngine.Random.Range(0,5)) {
					case 0:
						e = lonePix.spawn(0, Vector3.zero, Vector2.zero, 0, 0);
						e.p.noCollection = true;
						dm.egod.StartCoroutine(collectPixels(e, planets));
						e.setLinear((Vector2)(E_Waves.RandomSpawnPoint(3f).normalized * 6f), Vector2.zero);
						e.activate();
						break;
					case 1:
						e = lonePix.spawn(7, Vector3.zero, Vector2.zero, 0, 0);
						e.p.noCollection = true;
						dm.egod.StartCoroutine(collectPixels(e, planets));
						e.setLinear((Vector2)(E_Waves.RandomSpawnPoint(3f).normalized * 5f), Vector2.zero);
						e.activate();
						break;
					case 2:
						e = lonePix.spawn(0, Vector3.zero, Vector2.zero, 0, 0);
						e.p.noCollection = true;
						dm.egod.StartCoroutine(collectPixels(e, planets));
						e.setLinear((Vector2)(E_Waves.RandomSpawnPoint(3f).normalized * 6f), Vector2.zero);
						e.activate();
						break;
					case 3:
						e = lonePix.spawn(6, Vector3.zero, Vector2.zero, 0, 0);
						e.p.noCollection = true;
						dm.egod.StartCoroutine(collectPixels(e, planets));
						e.setLinear((Vector2)(E_Waves.RandomSpawnPoint(3f).normalized * 6f), Vector2.zero);
						e.activate();
						break;
					case 4:
						e = lonePix.spawn(4, Vector3.zero, Vector2.zero, 0, 0);
						e.p.noCollection = true;
						dm.egod.StartCoroutine(collectPixels(e, planets));
						e.setLinear((Vector2)(E_Waves.RandomSpawnPoint(3f).normalized * 6f), Vector2.zero);
						e.activate();
						break;
				}
				// About one pixel in four waits a frame, which spreads each round's burst over
				// several frames before the 0.05 s pause.
				if (UnityEngine.Random.Range(0, 4) == 0) {
				    yield return new WaitForSeconds(0f);
                }
			}
            yield return new WaitForSeconds(0.05f);
        }
		// Planets 0 to 3 move concurrently and only the fifth is awaited. This indexing relies on
		// the list holding exactly five planets.
		for (int i = 0; i < planets.Count - 1; i++) {
			wm.StartCoroutine(planetsMoveCloser(planets[i], shooter, e1));
		}
		yield return wm.StartCoroutine(planetsMoveCloser(planets[4], shooter, e1));
        shooter.stopfire();
        // The six 0.1 s waits plus 6 s leave about 6.6 s before the board is cleared.
        yield return new WaitForSeconds(0.1f);
        yield return new WaitForSeconds(0.1f);
        yield return new WaitForSeconds(0.1f);
        yield return new WaitForSeconds(0.1f);
        yield return new WaitForSeconds(0.1f);
        yield return new WaitForSeconds(0.1f);
        yield return new WaitForSeconds(6f);

	    dm.clearBoard();
        yield return new WaitForSeconds(1f);
        dm.wm.bossCount = 1;
        dm.wm.bossDeath(true);
	}

	/// <summary>
	/// Each frame the orbit radius is reset to the current distance minus 0.015, so 1.000 becomes
	/// 0.985, and the planet spirals in until it is within 0.05 of the origin. Every planet runs
	/// this, so the isActive guards stop die from being called on the shooter or e1 again once the
	/// first planet comes within 2.
	/// </summary>
	public static IEnumerator planetsMoveCloser(Enemy pl, Enemy shooter, Enemy e1) {
		pl.setLinear(Vector2.zero, Vector2.zero);
		while ((Vector3.zero - pl.box.globalPos).magnitude > 0.05f) {
			yield return null;
            if ((Vector3.zero - pl.box.globalPos).magnitude < 2f) {
            	if (shooter.isActive) {
            		shooter.die();
                }
                if (e1.isActive) {
                    e1.die();
                }
            }
			pl.setBehavior(new EnemyBehavior(dm.egod.invOrbit));
			pl.setMVs(new float[]{0f, 0f, 0f, 0f, (Vector3.zero - pl.box.globalPos).magnitude - 0.015f, 1f, 0f});
			pl.activate();
		}
		pl.p.detach(false);
		pl.die();
	}

	/// <summary>
	/// Waits until the box has a parent, and ends quietly if the enemy goes inactive first. Then it
	/// fires once at rate 1 and sets the angle from the player toward this enemy.
	/// </summary>
	public static IEnumerator shootOutNew(Enemy e) {
		while (e.box.parent == null) {
            if (!e.isActive) {
            	yield break;
            }
            yield return null;
		}
		if (!e.isActive || dm.getPlayer() == null) {
			yield break;
		}
		e.weapons[0].fireRate = 1f;
		e.weapons[0].fire();
        e.weapons[0].initialAngle = Pixel.getAngle(e.box.globalPos - dm.getPlayer().e.box.globalPos);
	}

	public static IEnumerator shootOutsidePlayer(Enemy e) {
		// The loop also exits when there is no player. In that case noCollection is cleared but
		// the later player check ends the coroutine before firing.
		while (e.isActive && (dm.getPlayer() != null && (e.box.globalPos - dm.getPlayer().e.box.globalPos).magnitude > 1.5f)) {
			if (!e.isActive) {
				yield break;
            }
            yield return null;
		}
		if (!e.isActive) {
			yield break;
		}
		e.p.noCollection = false;
		while (e.box.parent == null) {
			if (!e.isActive) {
				yield break;
			}
			yield return null;
		}
		if (!e.isActive || dm.getPlayer() == null) {
			yield break;
		}
		e.weapons[0].fireRate = 0.2f;
		e.weapons[0].fire();
		e.weapons[0].initialAngle = Pixel.getAngle(e.box.globalPos - dm.getPlayer().e.box.globalPos);
	}

	/// <summary>
	/// Sets a new integer angle from 0 to 359 every 0.1 s for as long as the spawner reference is
	/// non-null.
	/// </summary>
	public static IEnumerator changeAngles(Spawner s) {
		while (s != null) {
			s.initialAngle = UnityEngine.Random.Range(0, 360);
            yield return new WaitForSeconds(0.1f);
		}
    }

	/// <summary>
	/// Runs forever, once per frame. The force is the direction toward the origin times -2.5, so it
	/// points outward with a size of 2.5.
	/// </summary>
	public static IEnumerator shootEverywhere(Enemy e) {
		while (true) {
			if (e.isActive && e.weapons[0] != null) {
                e.weapons[0].initialAngle = UnityEngine.Random.Range(0, 360);
			}
			for (int k = 0; k < dm.numOfPlayers(); k++) {
				if (e.behaviorActive) {
					dm.players[k].addForce((Vector2)(((Vector3.zero) - dm.players[k].e.box.globalPos).normalized * -2.5f));
				}
			}
			yield return null;
		}
    }

	/// <summary>
	/// After two seconds the planet becomes collectable and switches to invOrbit, with a radius
	/// equal to its distance at that moment. It is reactivated one frame later.
	/// </summary>
	public static IEnumerator collectBosses(Enemy pl) {
		yield return new WaitForSeconds(2f);
		pl.p.noCollection = false;
		pl.StopCoroutine("stayAWhile");
		pl.setBehavior(new EnemyBehavior(dm.egod.invOrbit));
		pl.setMVs(new float[]{0f, 0f, 0f, 0f, (Vector3.zero - pl.box.globalPos).magnitude, 1f, 0f});
		pl.setLinear(Vector2.zero, Vector2.zero);
		yield return null;
		pl.activate();
	}

	public static IEnumerator collectPixels(Enemy e, List<Enemy> planets) {
		// Runs until the flag clears. A pixel is freed within 20 units of any planet with active
		// behavior, unless it is type 7, or within 1 unit of the player. The player test sits
		// inside the planet loop, so it only counts while some planet's behavior is active.
		while (e.p.noCollection) {
			foreach (Enemy pl in planets) {
				if (pl.behaviorActive) {
					if ((e.box.globalPos - pl.box.globalPos).magnitude < 20f && e.p.type != 7) {
						e.p.noCollection = false;
					}
					if (dm.getPlayer() != null) {
						if ((e.box.globalPos - dm.getPlayer().e.box.globalPos).magnitude < 1f) {
							e.p.noCollection = false;
						}
					}
				}
			}
			yield return null;
		}
	}

	/// <summary>
	/// Spawns one enemy at the origin, sets weapon 4's spawner props and a 0.2 fire rate on all its
	/// weapons, then ends after one frame.
	/// </summary>
	public static IEnumerator testt(Vector2 pos, Vector2 dir, int x, int y, float time) {
		Enemy e = lonePix.spawn(6, Vector3.zero, Vector2.zero, 0, 10);
        e.weapons[4].setSpawnerProps(0f, 0f, 0f, 0f, 1f, 1f, 1f);
        e.setFireRateAll(0.2f);
        e.activate();
		yield return null;
	}

	public static Vector3 RandomPosOffScreen() {
		// The integer ranges give y from -7 to 7 on the left and right edges, and x from -10 to 10
		// on the top and bottom edges.
		switch (UnityEngine.Random.Range(0, 4)) {
			case 0:
				return new Vector3(10f, UnityEngine.Random.Range(-7, 8), 0f);
			case 1:
				return new Vector3(-10f, UnityEngine.Random.Range(-7, 8), 0f);
			case 2:
				return new Vector3(UnityEngine.Random.Range(-10, 11), 7f, 0f);
			case 3:
				return new Vector3(UnityEngine.Random.Range(-10, 11), -7f, 0f);
			default:
				return Vector3.right;
		}
	}

	public static IEnumerator HardWaveNew1(Vector2 pos, Vector2 dir, int x, int y, float time) {
		for (int i = 0; i < 4; i++) {
			Enemy e = lonePix.spawn(1, RandomPosOffScreen(), Vector2.zero, 0, 829);
			e.weapons[0].setSpawnerProps(1f, 0f, 0f, 0f, 1f, 10f, 0f);
			e.setFireRateAll(0.3f);
			e.weapons[0].modelBullet.lifeTime = 10f;
			// The velocity is -(position + offset) normalized times 3, which aims near the origin.
			// For example, (10, 3) with offset (-2, 1) gives -(8, 4) scaled to about (-2.68,
			// -1.34).
			e.setLinear((Vector2)(-(e.box.globalPos + new Vector3(UnityEngine.Random.Range(-4f, 4f), UnityEngine.Random.Range(-4f, 4f), 0f)).normalized * 3f), Vector2.zero);
			e.activate();
			yield return null;
		}
		for (int i = 0; i < 4; i++) {
			Enemy e = lonePix.spawn(1, RandomPosOffScreen(), Vector2.zero, 0, 1);
			e.weapons[0].setSpawnerProps(1f, 0f, 0f, 0f, 1f, 10f, 0f);
			e.setFireRateAll(0.3f);
			e.weapons[0].modelBullet.lifeTime = 3f;
			e.setLinear((Vector2)(-(e.box.globalPos + new Vector3(UnityEngine.Random.Range(-4f, 4f), UnityEngine.Random.Range(-4f, 4f), 0f)).normalized * 3f), Vector2.zero);
			e.activate();
			yield return null;
		}
		// After eight shooters, one per frame, and a second's pause, 16 type-7 enemies follow, one
		// per frame, at speed 4.
		yield return new WaitForSeconds(1f);
		for (int i = 0; i < 16; i++) {
			Enemy e = lonePix.spawn(7, RandomPosOffScreen(), Vector2.zero, 0, 0);
			e.setLinear((Vector2)(-(e.box.globalPos + new Vector3(UnityEngine.Random.Range(-4f, 4f), UnityEngine.Random.Range(-4f, 4f), 0f)).normalized * 4f), Vector2.zero);
			e.activate();
			yield return null;
		}
		yield return null;
	}

	void Update() {
	}
}
