/*
 * Turns numeric wave and pattern ids into coroutines that spawn enemy formations around the arena
 * through the static PixelPatterns, PixelMaker and WaveMaster references. launchWave picks a
 * scripted wave, and each wave calls pix.placePattern with pattern ids and parameters, waits
 * between rounds, and ends by calling wm.nextWave. The placePattern overloads all funnel into one
 * eight-argument dispatcher that routes to the Solvono_ spawner coroutines, which build enemies
 * with lonePix.spawn, configure them, and activate them. The three static references are shared by
 * every method and must be assigned before any returned enumerator is iterated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class E_Waves : MonoBehaviour {
	/// <summary>
	/// Shared pattern placer used by every wave coroutine; static, so one instance serves all
	/// callers.
	/// </summary>
	public static PixelPatterns pix;
	/// <summary>
	/// Wave controller; each wave coroutine ends by calling its nextWave with a number that varies
	/// per wave.
	/// </summary>
	public static WaveMaster wm;
	/// <summary>
	/// Enemy factory behind every spawn call in the pattern spawners below.
	/// </summary>
	public static PixelMaker lonePix;

	// placePattern types
	// 700 - Solvono_orbitShotguns
	// 701 - Solvono_starburst
	// 702 - Solvono_worm
	// 703 - Solvono_hail
	// 704 - Solvono_oneShot
	// 705 - Solvono_mazeWalls
	// 706 - Solvono_harmlessTriangle
	// 707 - Solvono_hellBubble
	// 708 - Solvono_theSpiral
	// 709 - Solvono_harmlessCircle
	//
	// Please specify unique attributes to avoid messy errors

	public static IEnumerator launchWave(int id) {
		// Iterator methods run no code until the enumerator is first advanced, so the caller must
		// run the result (for example as a coroutine) for anything to spawn; ids outside 700–710
		// return null, which the caller has to check.
		switch(id) {
			case 700: {
				return Solvono_Vortex();
			}
			case 701: {
				return Solvono_ProtectedDiamonds();
			}
			case 702: {
				return Solvono_MoldormsChildren();
			}
			case 703: {
				return Solvono_Hailstorm();
			}
			case 704: {
				return Solvono_MineField();
			}
			case 705: {
				return Solvono_BulletMaze();
			}
			case 706: {
				return Solvono_Freebie();
			}
			case 707: {
				return Solvono_ABeautifulHell();
			}
			case 708: {
				return Solvono_ItemSpiral_Easy();
			}
			case 709: {
				return Solvono_ItemSpiral_Medium();
			}
			case 710: {
				return Solvono_ItemSpiral_Hard();
			}
			default:
				return null;
		}
	}

	/// <summary>
	/// The one dispatcher every overload below funnels into: opt1/opt2 and detail1/detail2 are
	/// mapped per type onto each spawner's own parameters, so the same slot means different things
	/// per id (for 708, opt1 is the flip chance and detail2 the speed). Unknown types return null.
	/// </summary>
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1, float detail2) {
		switch(type) {
			// core editor placements	
			case 700: {
				return Solvono_orbitShotguns(pos, dir, count, opt1, opt2, detail1);
			}
			case 701: {
				return Solvono_starburst(pos, dir, count, opt1, opt2);
			}
			case 702: {
				return Solvono_worm(pos, dir, count, opt1, opt2);
			}
			case 703: {
				return Solvono_hail(pos, dir, count, opt1, opt2, detail1, detail2);
			}
			case 704: {
				return Solvono_oneShot(pos, dir, count, detail1, detail2);
			}
			case 705: {
				return Solvono_mazeWalls(pos, dir, count, opt1, opt2);
			}
			case 706: {
				return Solvono_harmlessTriangle(pos, dir, count, opt1, opt2);
			}
			case 707: {
				return Solvono_hellBubble(pos, dir, count, opt1, opt2, detail1);
			}
			case 708: {
				return Solvono_theSpiral(pos, dir, count, opt1, opt2, detail1, detail2);
			}
			case 709: {
				return Solvono_harmlessCircle(pos, dir, count, detail1, detail2);
			}
			default: {
				// error!
				return null;
			}
		}
	}

	/// <summary>
	/// detail2 is filled with 0f; for type 708 that reaches Solvono_theSpiral as a speed of 0,
	/// which that method replaces with 5.
	/// </summary>
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1) {
		// query with no detail2
		return placePattern(type, pos, dir, count, opt1, opt2, detail1, 0f);
	}

	/// <summary>
	/// Because int converts implicitly to float, calls with integer literals bind to the int
	/// overloads; pass float literals such as 1f to land a value in a detail slot.
	/// </summary>
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1, float detail2) {
		// query with no opt2
		return placePattern(type, pos, dir, count, opt1, 0, detail1, detail2);
	}

	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1) {
		// query with no opt2, no detail2
		return placePattern(type, pos, dir, count, opt1, 0, detail1, 0f);
	}

	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2) {
		// query with just two attributes
		return placePattern(type, pos, dir, count, opt1, opt2, 0f, 0f);
	}

	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1) {
		// query with one detail attribute only
		return placePattern(type, pos, dir, count, 0, 0, detail1, 0f);
	}

	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1, float detail2) {
		// query with just two details
		return placePattern(type, pos, dir, count, 0, 0, detail1, detail2);
	}

	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1) {
		return placePattern(type, pos, dir, count, opt1, 0, 0f, 0f);
	}

	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count) {
		return placePattern(type, pos, dir, count, 0, 0, 0f, 0f);
	}

	/// <summary>
	/// Unlike the other overloads, this one also sets count to 1 so exactly one formation is
	/// placed.
	/// </summary>
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir) {
		return placePattern(type, pos, dir, 1, 0, 0, 0f, 0f);
	}

	/// <summary>
	/// Returns a point on a rectangle lying border units outside the arena on every side.
	/// </summary>
	public static Vector3 RandomSpawnPoint(float border = 2f) {
		// random spawn on arena edges
		float rX = Random.Range(-DungeonMaster.xBound - border, DungeonMaster.xBound + border);
		// Only values that fell into the border band snap to the outer edge; with xBound 8 and
		// border 2, a draw of -9.3 becomes -10 while 5.1 stays.
		rX = (rX < -DungeonMaster.xBound ? -DungeonMaster.xBound - border : (rX > DungeonMaster.xBound ? DungeonMaster.xBound + border : rX));

		// If x was snapped to a side edge, y may be anywhere along that side; otherwise x is
		// inside the arena span, so y is forced to the top or bottom edge, keeping the point on
		// the outer rectangle.
		float rY = (rX < -DungeonMaster.xBound || rX > DungeonMaster.xBound) ? Random.Range(-DungeonMaster.yBound - border, DungeonMaster.yBound + border) : (Random.Range(0, 2) == 0 ? -DungeonMaster.yBound - border : DungeonMaster.yBound + border);

		return new Vector3(rX, rY, 0);
	}

	/// <summary>
	/// Runs 4 or 5 rounds, one second apart, each firing a pair of 700 patterns at positions
	/// mirrored through the origin, (x, y) and (-x, -y).
	/// </summary>
	static IEnumerator Solvono_Vortex() {
		// Integer Random.Range excludes its maximum, so this yields 4 or 5.
		int length = Random.Range(4, 6);

		int weapon = 103;

		for (int c = 0; c < length; c++) {
			int mode = Random.Range(0, 6);

			if (mode == 0) {
				// The final argument is 0 in even modes and 1 in odd modes.
				pix.placePattern(700, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound, 0), Vector2.right, 1, 6, weapon, 0);
				pix.placePattern(700, new Vector3(-DungeonMaster.xBound, -DungeonMaster.yBound, 0), Vector2.right, 1, 6, weapon, 0);
				yield return new WaitForSeconds(1);
			} else if (mode == 1) {
				pix.placePattern(700, new Vector3(DungeonMaster.xBound, -DungeonMaster.yBound, 0), Vector2.right, 1, 6, weapon, 1);
				pix.placePattern(700, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound, 0), Vector2.right, 1, 6, weapon, 1);
				yield return new WaitForSeconds(1);
			} else if (mode == 2) {
				pix.placePattern(700, new Vector3(-DungeonMaster.xBound - 1, 1, 0), Vector2.right, 1, 6, weapon, 0);
				pix.placePattern(700, new Vector3(DungeonMaster.xBound + 1, -1, 0), Vector2.right, 1, 6, weapon, 0);
				yield return new WaitForSeconds(1);
			} else if (mode == 3) {
				pix.placePattern(700, new Vector3(-DungeonMaster.xBound - 1, -1, 0), Vector2.right, 1, 6, weapon, 1);
				pix.placePattern(700, new Vector3(DungeonMaster.xBound + 1, 1, 0), Vector2.right, 1, 6, weapon, 1);
				yield return new WaitForSeconds(1);
			} else if (mode == 4) {
				pix.placePattern(700, new Vector3(-DungeonMaster.xBound - 1, -2, 0), Vector2.right, 1, 6, weapon, 0);
				pix.placePattern(700, new Vector3(DungeonMaster.xBound + 1, 2, 0), Vector2.right, 1, 6, weapon, 0);
				yield return new WaitForSeconds(1);
			} else if (mode == 5) {
				pix.placePattern(700, new Vector3(3, DungeonMaster.yBound + 1, 0), Vector2.right, 1, 6, weapon, 1);
				pix.placePattern(700, new Vector3(-3, -DungeonMaster.yBound - 1, 0), Vector2.right, 1, 6, weapon, 1);
				yield return new WaitForSeconds(1);
			}
		}


		wm.nextWave(4);
	}

	/// <summary>
	/// Three rounds, three seconds apart, each sending one 701 pattern from an edge or corner with
	/// a diagonal heading pointing back into the arena.
	/// </summary>
	static IEnumerator Solvono_ProtectedDiamonds() {
		// Both values stay 1 throughout; they are passed unchanged on every placement.
		int currentWeapon = 1;
		int currentOrbiter = 1;
		for (int c = 0; c < 3; c++) {
			int mode = Random.Range(0, 6);

			if (mode == 0) {
				pix.placePattern(701, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound, 0), Vector2.left * 0.8f + Vector2.down * 0.8f, 1, currentWeapon, currentOrbiter);
				yield return new WaitForSeconds(3);
			} else if (mode == 1) {
				pix.placePattern(701, new Vector3(-DungeonMaster.xBound, -DungeonMaster.yBound, 0), Vector2.right * 0.8f + Vector2.up * 0.8f, 1, currentWeapon, currentOrbiter);
				yield return new WaitForSeconds(3);
			} else if (mode == 2) {
				pix.placePattern(701, new Vector3(-DungeonMaster.xBound, -1, 0), Vector2.right * 0.8f + Vector2.up * 0.8f, 1, currentWeapon, currentOrbiter);
				yield return new WaitForSeconds(3);
			} else if (mode == 3) {
				pix.placePattern(701, new Vector3(DungeonMaster.xBound, 1, 0), Vector2.left * 0.8f + Vector2.down * 0.8f, 1, currentWeapon, currentOrbiter);
				yield return new WaitForSeconds(3);
			} else if (mode == 4) {
				pix.placePattern(701, new Vector3(-1, DungeonMaster.yBound, 0), Vector2.left * 0.8f + Vector2.down * 0.8f, 1, currentWeapon, currentOrbiter);
				yield return new WaitForSeconds(3);
			} else if (mode == 5) {
				pix.placePattern(701, new Vector3(1, -DungeonMaster.yBound, 0), Vector2.right * 0.8f + Vector2.up * 0.8f, 1, currentWeapon, currentOrbiter);
				yield return new WaitForSeconds(3);
			}
		}

		wm.nextWave(1);
	}

	/// <summary>
	/// Sends 5 to 8 worms, one per second, each from a random edge point.
	/// </summary>
	static IEnumerator Solvono_MoldormsChildren() {
		int amt = Random.Range(5, 9);

		for (int c = 0; c < amt; c++) {
			Vector3 newSpawn = RandomSpawnPoint();
			// Subtracting from the origin gives a unit heading that aims every worm at the arena
			// centre.
			Vector2 newDir = (Vector2.zero - (Vector2)newSpawn).normalized;

			pix.placePattern(702, newSpawn, newDir, 1, 1, 1);
			yield return new WaitForSeconds(1);
		}

		wm.nextWave(4f);
	}

	static IEnumerator Solvono_Hailstorm() {
		// tough counterpart to Freebie
		// World edge sends bullets in, but hitting them sends the edge down/left/right instead
		int waves = Random.Range(4, 6);
		// total is the hail count of the first round; each later round spawns difPerW fewer.
		int total = Random.Range(15, 21);
		int difPerW = Random.Range(2, 5);
		// Draws -2..2; remapping 0 to -2 makes -2 twice as likely as each other side (2 in 5).
		int bound = Random.Range(-2, 3);
		if (bound == 0) { // -1 is up, 1 is right, -2 is down, 2 is left, 0 isn't done
			bound = -2;
		}
		// Gives -1 or 1; it flips the spawn line to the opposite edge and reverses the travel
		// direction together.
		int randDir = Random.Range(0, 2) * 2 - 1;

		for (int c = 0; c < waves; c++) {
			if (bound == -2) {
				for (int e = 0; e < total; e++) {
					// Horizontal cases: x sits just past a side edge and SpawnHailstorm randomizes
					// y; with randDir 1 hail starts right of the arena and moves left.
					SpawnHailstorm(-2, false, true, 1.8f, 4f, (DungeonMaster.xBound + 0.2f) * randDir, 0, Vector2.left * randDir);
				}
			} else if (bound == -1) {
				for (int e = 0; e < total; e++) {
					// Vertical cases: y sits just past the top or bottom and x is randomized,
					// moving down when randDir is 1.
					SpawnHailstorm(-1, true, false, 0.5f, 2f, 0, (DungeonMaster.yBound + 0.2f) * randDir, Vector2.down * randDir);
				}
			} else if (bound == 1) {
				for (int e = 0; e < total; e++) {
					SpawnHailstorm(1, true, false, 0.5f, 2f, 0, (DungeonMaster.yBound + 0.2f) * randDir, Vector2.down * randDir);
				}
			} else if (bound == 2) {
				for (int e = 0; e < total; e++) {
					SpawnHailstorm(2, false, true, 1.8f, 4f, (DungeonMaster.xBound + 0.2f) * randDir, 0, Vector2.left * randDir);
				}
			}
			// The count can reach zero or below; e.g. 15 with difPerW 4 over 5 rounds gives 15,
			// 11, 7, 3, -1, and the last round's loop simply spawns nothing.
			total -= difPerW;
			yield return new WaitForSeconds(1.5f);
		}

		wm.nextWave(1);
	}

	static void SpawnHailstorm(int bound, bool randomX, bool randomY, float minSpeed, float maxSpeed, float spawnX, float spawnY, Vector2 dir) {
		// Min caps the draw at 0.9, so the value lies in 0.75–0.9 and equals 0.9 for most draws
		// (any draw above 0.9).
		float rTurbulence = Mathf.Min(Random.Range(0.75f, 1.4f), 0.9f);
		float rX = 0, rY = 0;
		// Only the axis flagged as random gets an offset, kept 0.2 inside the bounds; the other
		// axis keeps the fixed spawnX or spawnY.
		if (randomY) {
			rY = Random.Range(-DungeonMaster.yBound + 0.2f, DungeonMaster.yBound - 0.2f);
		}
		if (randomX) {
			rX = Random.Range(-DungeonMaster.xBound + 0.2f, DungeonMaster.xBound - 0.2f);
		}
		// Although named rDir, this is a speed factor that scales dir's length.
		float rDir = Random.Range(minSpeed, maxSpeed);

		// The side code is sent in the first detail slot and the capped value in the second;
		// Solvono_hail receives these as bound and bounce.
		pix.placePattern(703, new Vector3(spawnX + rX, spawnY + rY, 0), dir * rDir, 1, 1, 1, bound, rTurbulence);
	}

	/// <summary>
	/// Four rounds, two seconds apart; each round drops mines from random edge points, and the two
	/// float arguments are the target offsets that Solvono_oneShot receives as tX and tY.
	/// </summary>
	static IEnumerator Solvono_MineField() {
		for (int c = 0; c < 4; c++) {
			int mode = Random.Range(0, 5);

			if (mode == 0) {
				int w = 4, h = 3;
				float spacing = 4f;
				for (int x = 0; x < w; x++) {
					for (int y = 0; y < h; y++) {
						// Centred grid: with w 4, h 3 and spacing 4, x offsets are -6, -2, 2, 6
						// and y offsets -4, 0, 4.
						pix.placePattern(704, RandomSpawnPoint(), Vector2.zero, 1, spacing * x - ((w - 1) * spacing / 2), spacing * y - ((h - 1) * spacing / 2));
					}
				}
				yield return new WaitForSeconds(2);
			} else if (mode == 1) {
				int total = 8;
				float spacing = 1f;
				int variation = (Random.Range(0, 2) * 2 - 1);
				for (int x = 0; x < total; x++) {
					// A column one unit inside the left or right edge, with y from -3.5 to 3.5 in
					// steps of 1.
					pix.placePattern(704, RandomSpawnPoint(), Vector2.zero, 1, DungeonMaster.xBound * variation - variation, spacing * x - ((total - 1) * spacing / 2));
				}
				yield return new WaitForSeconds(2);
			} else if (mode == 2) {
				int total = 12;
				float spacing = 1f;
				int variation = (Random.Range(0, 2) * 2 - 1);
				for (int x = 0; x < total; x++) {
					// A row one unit inside the top or bottom edge, x running from -5.5 to 5.5.
					pix.placePattern(704, RandomSpawnPoint(), Vector2.zero, 1, spacing * x - ((total - 1) * spacing / 2), DungeonMaster.yBound * variation - variation);
				}
				yield return new WaitForSeconds(2);
			} else if (mode == 3) {
				int total = 5;
				float spacing = 1.5f;
				int variation = (Random.Range(0, 2));
				for (int x = 0; x < total; x++) {
					// A five-mine line through the centre at offsets -3 to 3: along x when
					// variation is 1, along y when it is 0.
					pix.placePattern(704, RandomSpawnPoint(), Vector2.zero, 1, variation == 1 ? spacing * x - ((total - 1) * spacing / 2) : 0, variation == 0 ? spacing * x - ((total - 1) * spacing / 2) : 0);
				}
				yield return new WaitForSeconds(2);
			} else if (mode == 4) {
				for (int x = 0; x < 2; x++) {
					for (int y = 0; y < 2; y++) {
						// x*2-1 maps 0,1 to -1,1, putting one mine one unit inside each of the
						// four corners.
						pix.placePattern(704, RandomSpawnPoint(), Vector2.zero, 1, DungeonMaster.xBound * (x * 2 - 1) - (x * 2 - 1), DungeonMaster.yBound * (y * 2 - 1) - (y * 2 - 1));
					}
				}
				yield return new WaitForSeconds(2);
			}
		}


		wm.nextWave(1);
	}

	/// <summary>
	/// Has no waits, so all three placements and the nextWave call happen on the first advance of
	/// the enumerator.
	/// </summary>
	static IEnumerator Solvono_BulletMaze() {
		Vector3 newSpawn = RandomSpawnPoint();
		Vector2 newDir = (Vector2.zero - (Vector2)newSpawn).normalized;
		// mode picks which of the two 105 patterns starts below the arena and which starts above;
		// they always start on opposite edges and move in opposite vertical directions.
		int mode = Random.Range(0, 2) * 2 - 1;

		pix.placePattern(705, newSpawn, newDir, 1, 2, Random.Range(0, 2) * 2 - 1);
		pix.placePattern(105, new Vector2(-DungeonMaster.xBound + 2f, (DungeonMaster.yBound + 1) * -mode), Vector2.up * mode, 1, 1, 1, 1f);
		pix.placePattern(105, new Vector2(DungeonMaster.xBound - 2f, (DungeonMaster.yBound + 1) * mode), Vector2.down * mode, 1, 1, 1, 1f);

		wm.nextWave(13);
		yield break;
	}

	/// <summary>
	/// One rotating shooter plus two rounds of three 706 patterns, one second apart.
	/// </summary>
	static IEnumerator Solvono_Freebie() {
		Enemy e = lonePix.spawn(2, RandomSpawnPoint(), Vector2.zero, 5, 1);
		e.setBulSpdAll(4);
		e.setMVs(new float[] { 0, 0, 10, 2.5f, 0 });
		// 25 bullets at 14.4 degrees apart cover 360 degrees; the start angle is also a multiple
		// of 14.4 and the sign of spread picks the sweep direction.
		e.weapons[0].setSpawnerProps(spread: 14.4f * (Random.Range(0, 2) * 2 - 1), spreadBias: 0, angle: Random.Range(0, 25) * 14.4f, angleBias: 0, projectiles: 1, amtBullets: 25, rate: 0.1f);
		e.setBulSpdAll(1.5f);
		e.setFireRateAll(2.2f);
		e.activate();

		for (int c = 0; c < 2; c++) {
			int mode = Random.Range(0, 6);

			if (mode == 0) {
				pix.placePattern(706, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 1, 1, 1);
				pix.placePattern(706, new Vector2(DungeonMaster.xBound - 3f, DungeonMaster.yBound + 2f), Vector2.down * 0.8f + Vector2.left * 0.5f, 1, 1, 1);
				pix.placePattern(706, new Vector2(DungeonMaster.xBound - 3f, -DungeonMaster.yBound - 2f), Vector2.up * 0.8f + Vector2.left * 0.5f, 1, 1, 1);
			} else if (mode == 1) {
				pix.placePattern(706, new Vector2(DungeonMaster.xBound, 0), Vector2.left, 1, 1, 1);
				pix.placePattern(706, new Vector2(-DungeonMaster.xBound + 3f, DungeonMaster.yBound + 2f), Vector2.down * 0.8f + Vector2.right * 0.5f, 1, 1, 1);
				pix.placePattern(706, new Vector2(-DungeonMaster.xBound + 3f, -DungeonMaster.yBound - 2f), Vector2.up * 0.8f + Vector2.right * 0.5f, 1, 1, 1);
			} else if (mode == 2) {
				pix.placePattern(706, new Vector2(0, DungeonMaster.yBound + 2), Vector2.down, 1, 1, 1);
				pix.placePattern(706, new Vector2(-DungeonMaster.xBound - 2, -DungeonMaster.yBound), Vector2.up * 0.3f + Vector2.right * 0.9f, 1, 1, 1);
				pix.placePattern(706, new Vector2(DungeonMaster.xBound + 2, -DungeonMaster.yBound), Vector2.up * 0.3f + Vector2.left * 0.9f, 1, 1, 1);
			} else if (mode == 3) {
				pix.placePattern(706, new Vector2(0, -DungeonMaster.yBound - 2), Vector2.up, 1, 1, 1);
				pix.placePattern(706, new Vector2(-DungeonMaster.xBound - 2, DungeonMaster.yBound), Vector2.down * 0.3f + Vector2.right * 0.9f, 1, 1, 1);
				pix.placePattern(706, new Vector2(DungeonMaster.xBound + 2, DungeonMaster.yBound), Vector2.down * 0.3f + Vector2.left * 0.9f, 1, 1, 1);
			} else if (mode == 4) {
				Vector2 newPos = new Vector2(DungeonMaster.xBound + 2, -DungeonMaster.yBound - 2);
				// Negating the normalized corner position aims this pattern at the arena centre.
				pix.placePattern(706, newPos, -newPos.normalized, 1, 1, 1);
				pix.placePattern(706, new Vector2(0, DungeonMaster.yBound + 2), Vector2.down, 1, 1, 1);
				pix.placePattern(706, new Vector2(-DungeonMaster.xBound - 2, 0), Vector2.right, 1, 1, 1);
			} else if (mode == 5) {
				Vector2 newPos = new Vector2(-DungeonMaster.xBound - 2, DungeonMaster.yBound + 2);
				pix.placePattern(706, newPos, -newPos.normalized, 1, 1, 1);
				pix.placePattern(706, new Vector2(0, -DungeonMaster.yBound - 2), Vector2.up, 1, 1, 1);
				pix.placePattern(706, new Vector2(DungeonMaster.xBound + 2, 0), Vector2.left, 1, 1, 1);
			}
			yield return new WaitForSeconds(1f);
		}

		wm.nextWave(3f);
	}

	static IEnumerator Solvono_ABeautifulHell() {
		// smaller MineField + Vortex + Moldorm's Children
		int mode = Random.Range(0, 2) * 2 - 1;
		// mode signs the first int argument (startPoint in Solvono_hellBubble), reversing the
		// corner order for all four bubbles; the angles step by 90 degrees from 315, one per
		// corner.
		pix.placePattern(707, new Vector2((DungeonMaster.xBound + 1f) * mode, DungeonMaster.yBound - 1f), Vector2.zero, 1, 1 * mode, 315, 37);
		pix.placePattern(707, new Vector2(-DungeonMaster.xBound + 1f, (DungeonMaster.yBound + 1f) * mode), Vector2.zero, 1, 2 * mode, 45, 37);
		pix.placePattern(707, new Vector2((-DungeonMaster.xBound - 1f) * mode, -DungeonMaster.yBound + 1f), Vector2.zero, 1, 3 * mode, 135, 37);
		pix.placePattern(707, new Vector2(DungeonMaster.xBound - 1f, (-DungeonMaster.yBound - 1f) * mode), Vector2.zero, 1, 4 * mode, 225, 37);

		int amt = Random.Range(4, 6);

		// The worms start only after two seconds, once the four bubbles are underway.
		yield return new WaitForSeconds(2);

		for (int c = 0; c < amt; c++) {
			Vector3 newSpawn = RandomSpawnPoint();
			Vector2 newDir = (Vector2.zero - (Vector2)newSpawn).normalized;

			pix.placePattern(702, newSpawn, newDir, 1, 1, 1);
			yield return new WaitForSeconds(1);
		}

		wm.nextWave(4f);
	}

	static IEnumerator Solvono_ItemSpiral_Easy() {
		Vector2 rSpawn = RandomSpawnPoint();
		pix.placePattern(708, rSpawn, Vector2.zero, 10, 0, 1, 0f);
		// Explicit float literals choose the float-detail overloads; the centre pixel type is
		// drawn from 0, 1 or 2.
		pix.placePattern(709, rSpawn, Vector2.zero, 5, 1f, (float)Random.Range(0, 3));

		wm.nextWave(7);
		yield break;
	}

	static IEnumerator Solvono_ItemSpiral_Medium() {
		Vector2 rSpawn = RandomSpawnPoint();
		int mode = Random.Range(0, 5);
		float type1 = Random.Range(0, 3);
		float type2 = Random.Range(0, 3);
		// Arguments match Solvono_theSpiral's flip chance, flip locations, orbiter chance and
		// speed.
		pix.placePattern(708, rSpawn, Vector2.zero, 10, 0, 20, 6);

		if (mode == 0) {
			// dead easy, one Ring
			pix.placePattern(709, rSpawn, Vector2.zero, 3, 1f, 0f);
		} else if (mode == 1) {
			// top left and bottom right
			pix.placePattern(709, rSpawn, new Vector2(-DungeonMaster.xBound + 2, DungeonMaster.yBound - 2), 2, 1f, type1);
			// Negating rSpawn mirrors the second circle's spawn through the origin; its target
			// sits on the opposite side as well.
			pix.placePattern(709, -rSpawn, new Vector2(DungeonMaster.xBound - 2, -DungeonMaster.yBound + 2), 2, 1f, type2);
		} else if (mode == 2) {
			// left and right
			pix.placePattern(709, rSpawn, new Vector2(-DungeonMaster.xBound + 2, 0), 2, 1f, type1);
			pix.placePattern(709, -rSpawn, new Vector2(DungeonMaster.xBound - 2, 0), 2, 1f, type2);
		} else if (mode == 3) {
			// bottom left and top right
			pix.placePattern(709, rSpawn, new Vector2(-DungeonMaster.xBound + 2, -DungeonMaster.yBound + 2), 2, 1f, type1);
			pix.placePattern(709, -rSpawn, new Vector2(DungeonMaster.xBound - 2, DungeonMaster.yBound - 2), 2, 1f, type2);
		} else if (mode == 4) {
			// middle upper and bottom lower
			pix.placePattern(709, rSpawn, new Vector2(0, DungeonMaster.yBound - 2), 2, 1f, type1);
			pix.placePattern(709, -rSpawn, new Vector2(0, -DungeonMaster.yBound + 2), 2, 1f, type2);
		}

		wm.nextWave(7);
		yield break;
	}

	static IEnumerator Solvono_ItemSpiral_Hard() {
		// Just HELL
		int flipLocs = 2;
		int orbitChance = 12;
		float spiralSpd = 9f;
		// Random.Range(0, 2) gives 0 or 1 orbiters, and the type is 1 or 2.
		pix.placePattern(709, RandomSpawnPoint(), Vector2.zero, Random.Range(0, 2), 1f, Random.Range(0, 2) + 1f); // BLITZ

		int mode = Random.Range(0, 6);
		if (mode == 0) {
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(-DungeonMaster.xBound + 4, DungeonMaster.yBound - 4), 2, 0, flipLocs, orbitChance, spiralSpd); // TL
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(DungeonMaster.xBound - 4, DungeonMaster.yBound - 4), 2, 0, flipLocs, orbitChance, spiralSpd); // TR
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(-DungeonMaster.xBound + 4, -DungeonMaster.yBound + 4), 2, 0, flipLocs, orbitChance, spiralSpd); // BL
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(DungeonMaster.xBound - 4, -DungeonMaster.yBound + 4), 2, 0, flipLocs, orbitChance, spiralSpd); // BR
		} else if (mode == 1) {
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(0, DungeonMaster.yBound - 4), 2, 0, flipLocs, orbitChance, spiralSpd); // UP
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(DungeonMaster.xBound - 4, 0), 2, 0, flipLocs, orbitChance, spiralSpd); // RI
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(0, -DungeonMaster.yBound + 4), 2, 0, flipLocs, orbitChance, spiralSpd); // DO
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(-DungeonMaster.xBound + 4, 0), 2, 0, flipLocs, orbitChance, spiralSpd); // LE
		} else if (mode == 2) {
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(-DungeonMaster.xBound + 4, -DungeonMaster.yBound + 4), 4, 0, flipLocs, orbitChance, spiralSpd); // L
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(DungeonMaster.xBound - 4, DungeonMaster.yBound - 4), 4, 0, flipLocs, orbitChance, spiralSpd); // R
		} else if (mode == 3) {
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(-DungeonMaster.xBound + 4, DungeonMaster.yBound - 4), 4, 0, flipLocs, orbitChance, spiralSpd); // L
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(DungeonMaster.xBound - 4, -DungeonMaster.yBound + 4), 4, 0, flipLocs, orbitChance, spiralSpd); // R
		} else if (mode == 4) {
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(-DungeonMaster.xBound + 3, 0), 4, 0, flipLocs, orbitChance, spiralSpd); // L
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(DungeonMaster.xBound - 3, 0), 4, 0, flipLocs, orbitChance, spiralSpd); // R
		} else if (mode == 5) {
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(0, -DungeonMaster.yBound + 2), 4, 0, flipLocs, orbitChance, spiralSpd); // UP
			pix.placePattern(708, RandomSpawnPoint(), new Vector2(0, DungeonMaster.yBound - 2), 4, 0, flipLocs, orbitChance, spiralSpd); // DO
		}
		wm.nextWave(5);
		yield break;
	}

	// Core editor spawners

	static IEnumerator Solvono_orbitShotguns(Vector2 pos, Vector2 dir, int count, int move, int weap, float orbit) {
		for (int e = 0; e < count; e++) {
			Enemy newEnemy = lonePix.spawn(6, pos, Vector2.zero, move, weap);
			newEnemy.setMVs(new float[] {
				0, 0, 3, 4, orbit
			});
			newEnemy.setLinear(dir * 4, Vector2.zero);
			// The aim angle is computed from pos itself, not from dir.
			newEnemy.weapons[0].setSpawnerProps(10, 0, Pixel.getAngle(pos) - 20, 0, 1, 3, 0.5f);
			newEnemy.setFireRateAll(1);
			newEnemy.setBulSpdAll(2);
			newEnemy.activate();
		}
		yield break;
	}

	/// <summary>
	/// Each iteration builds one core moving at dir*2 and four satellites at 0.5 units up, down,
	/// left and right of it.
	/// </summary>
	static IEnumerator Solvono_starburst(Vector2 pos, Vector2 dir, int count, int move, int weap) {
		float dAngle = -90;
		for (int e = 0; e < count; e++) {
			Enemy newEnemy = lonePix.spawn(3, pos, dir, move, 0);
			newEnemy.setLinear(dir * 2, Vector2.zero);
			newEnemy.activate();

			Vector3 newPos = pos + Vector2.up * 0.5f;
			// pos - newPos points from the satellite back to the centre, so each shooter's angle
			// faces inward.
			float angle = Pixel.getAngle(pos - (Vector2)newPos);
			newEnemy = lonePix.spawn(6, newPos, Vector2.zero, 8, weap);
			// pos and dir*2 are passed so the satellite's movement can follow a centre travelling
			// at the core's velocity.
			newEnemy.setMVs(new float[] {
				pos.x, pos.y, dir.x * 2, dir.y * 2, 1, 4, 0
			});
			newEnemy.setLinear(dir * 2, Vector2.zero);
			newEnemy.weapons[0].setSpawnerProps(dAngle, 0, angle, 0.5f, 1, 10, 0.5f);
			newEnemy.setBulSpdAll(3);
			newEnemy.activate();

			// A second, non-shooting pixel is placed at every satellite spot with different
			// trailing motion values.
			newEnemy = lonePix.spawn(0, newPos, Vector2.zero, 8);
			newEnemy.setMVs(new float[] {
				pos.x, pos.y, dir.x * 2, dir.y * 2, 0.5f, 4, 1
			});
			newEnemy.activate();

			newPos = pos + Vector2.down * 0.5f;
			angle = Pixel.getAngle(pos - (Vector2)newPos);
			newEnemy = lonePix.spawn(6, newPos, Vector2.zero, 8, weap);
			newEnemy.setMVs(new float[] {
				pos.x, pos.y, dir.x * 2, dir.y * 2, 1, 4, 0
			});
			newEnemy.setLinear(dir * 2, Vector2.zero);
			newEnemy.weapons[0].setSpawnerProps(dAngle, 0, angle, 0.5f, 1, 10, 0.5f);
			newEnemy.setBulSpdAll(3);
			newEnemy.activate();

			newEnemy = lonePix.spawn(0, newPos, Vector2.zero, 8);
			newEnemy.setMVs(new float[] {
				pos.x, pos.y, dir.x * 2, dir.y * 2, 0.5f, 4, 1
			});
			newEnemy.activate();

			newPos = pos + Vector2.left * 0.5f;
			angle = Pixel.getAngle(pos - (Vector2)newPos);
			newEnemy = lonePix.spawn(6, newPos, Vector2.zero, 8, weap);
			newEnemy.setMVs(new float[] {
				pos.x, pos.y, dir.x * 2, dir.y * 2, 1, 4, 0
			});
			newEnemy.setLinear(dir * 2, Vector2.zero);
			newEnemy.weapons[0].setSpawnerProps(dAngle, 0, angle, 0.5f, 1, 10, 0.5f);
			newEnemy.setBulSpdAll(3);
			newEnemy.activate();

			newEnemy = lonePix.spawn(0, newPos, Vector2.zero, 8);
			newEnemy.setMVs(new float[] {
				pos.x, pos.y, dir.x * 2, dir.y * 2, 0.5f, 4, 1
			});
			newEnemy.activate();

			newPos = pos + Vector2.right * 0.5f;
			angle = Pixel.getAngle(pos - (Vector2)newPos);
			newEnemy = lonePix.spawn(6, newPos, Vector2.zero, 8, weap);
			newEnemy.setMVs(new float[] {
				pos.x, pos.y, dir.x * 2, dir.y * 2, 1, 4, 0
			});
			newEnemy.setLinear(dir * 2, Vector2.zero);
			newEnemy.weapons[0].setSpawnerProps(dAngle, 0, angle, 0.5f, 1, 10, 0.5f);
			newEnemy.setBulSpdAll(3);
			newEnemy.activate();

			newEnemy = lonePix.spawn(0, newPos, Vector2.zero, 8);
			newEnemy.setMVs(new float[] {
				pos.x, pos.y, dir.x * 2, dir.y * 2, 0.5f, 4, 1
			});
			newEnemy.activate();
		}
		yield break;
	}

	/// <summary>
	/// Builds count worms of five segments spawned at the same point 0.2 seconds apart; moving at
	/// dir*3, consecutive segments end up about 0.6 units apart.
	/// </summary>
	static IEnumerator Solvono_worm(Vector2 pos, Vector2 dir, int count, int move, int weap) {
		int length = 5;
		float pxDistance = 0.2f;
		for (int c = 0; c < count; c++) {
			for (int e = 0; e < length; e++) {
				// Only the head (e 0) and tail (e 4) use type 6; the three middle segments use
				// type 0.
				int pxType = (e == length - 1 || e == 0) ? 6 : 0;
				Enemy newEnemy = lonePix.spawn(pxType, pos, Vector2.zero, 2, 1);
				newEnemy.setBulSpdAll(3);
				newEnemy.setLinear(dir * 3, Vector2.zero);
				newEnemy.setMVs(new float[] {
					1, 1, 1
				}); // getCirc
				newEnemy.activate();

				// firerate it
				if (e == length - 1) {
					// The tail's spawner aim is rotated 180 degrees from dir, the head's 270
					// degrees below.
					newEnemy.weapons[0].setSpawnerProps(45, 0, Pixel.getAngle(dir) + 180, 0, 8, 1, 0.5f);
					newEnemy.setFireRateAll(2);
				} else if (e == 0) {
					float randomFireRate = Random.Range(0.25f, 0.75f);
					newEnemy.weapons[0].setSpawnerProps(180, 0, Pixel.getAngle(dir) + 270, 0, 2, 1, 0.5f);
					newEnemy.setFireRateAll(randomFireRate);
				}

				// The wait happens inside the segment loop, so this spawner only finishes when its
				// enumerator is advanced repeatedly, e.g. run as a coroutine.
				yield return new WaitForSeconds(pxDistance);
			}
		}

		yield break;
	}

	static IEnumerator Solvono_hail(Vector2 pos, Vector2 dir, int count, int move, int weap, float bound, float bounce) {
		// A draw of 0 out of 0–3 picks type 0 (1 in 4); otherwise type 6, the only type given a
		// spawner aimed along dir.
		int rGray = Random.Range(0, 4);
		int type;
		if (rGray < 1) {
			type = 0;
		} else {
			type = 6;
		}
		Enemy cw = lonePix.spawn(type, pos, Vector2.zero, 700, 1);
		cw.setMVs(new float[] {
			3, 5, bounce, bound
		});
		// The hail moves at twice dir's length; with SpawnHailstorm's factor of 1.8–4 that is
		// 3.6–8 units per second for a unit dir.
		cw.setLinear(dir * 2, Vector2.zero);
		if (type == 6) {
			cw.weapons[0].setSpawnerProps(0, 0, Pixel.getAngle(dir), 0, 1, 1, 0.5f);
		}
		cw.activate();
		yield break;
	}

	/// <summary>
	/// Spawns count type-6 pixels at pos that receive the target offset (tX, tY) in their motion
	/// values.
	/// </summary>
	static IEnumerator Solvono_oneShot(Vector2 pos, Vector2 dir, int count, float tX, float tY) {
		for (int c = 0; c < count; c++) {
			Enemy newPx = lonePix.spawn(6, pos, Vector2.zero, 10, weap: 6);
			newPx.setBulSpdAll(7);
			newPx.setMVs(new float[] {
				tX, tY, 6, 1, 0
			});
			// The fifth weapon slot is configured, so this pixel type must carry at least five
			// weapons.
			newPx.weapons[4].setSpawnerProps(0, 0, 0, 0, 1, 1, 0.5f);
			// The integer overload returns 5, 6 or 7.
			newPx.setFireRateAll(Random.Range(5, 8));
			newPx.activate();
		}
		yield break;
	}

	/// <summary>
	/// Builds a moving maze: two mirrored wall emitters, a core, and an eight-shotgun ring all
	/// travelling along dir.
	/// </summary>
	static IEnumerator Solvono_mazeWalls(Vector2 pos, Vector2 dir, int count, int move, int opt) {
		Enemy cw = lonePix.spawn(1, pos, -pos, move, weapon: 700, opt: opt);
		cw.setMVs(new float[] {
			0.7f, 1.5f, 0.55f
		});
		cw.weapons[0].modelBullet.lifeTime = 7; // fixing the culling issue
		cw.setLinear(dir * 4, Vector2.zero);
		cw.activate();
		// The second wall emitter gets the opposite opt and a negated first motion value,
		// mirroring the first emitter.
		cw = lonePix.spawn(1, pos, -pos, move, weapon: 700, opt: -opt);
		cw.setMVs(new float[] {
			-0.7f, 1.5f, 0.55f
		});
		cw.weapons[0].modelBullet.lifeTime = 7; // fixing the culling issue
		cw.setLinear(dir * 4, Vector2.zero);
		cw.activate();
		cw = lonePix.spawn(1, pos, dir, 1, weap: 6); // core of the maze
		cw.weapons[4].heavy = true;
		cw.setLinear(dir * 2.2f, Vector2.zero);
		cw.activate();
		for (int c = 0; c < 8; c++) {
			// infinite shotguns to truncate the maze
			Vector2 posAdd = Pixel.getDir(c * 45);
			// getDir(c*45) steps around a full circle in eight 45-degree steps, placing each
			// shotgun 0.4 units from pos.
			Vector3 newP = (Vector3)pos + new Vector3(posAdd.x, posAdd.y, 0) * 0.4f;
			cw = lonePix.spawn(6, newP, Vector2.zero, 8, weap: 1);
			// pos and dir*2.2 match the core's velocity so the ring can travel with the core.
			cw.setMVs(new float[] {
				pos.x, pos.y, dir.x * 2.2f, dir.y * 2.2f, 0.7f, 1, (float)opt
			});
			// Each shotgun's aim is its own placement angle plus 180 degrees, and -opt flips the
			// spread direction.
			cw.weapons[0].setSpawnerProps(45 * -opt, 0, 180 + 45 * c, 0.25f, 1, 8, 0.5f);
			cw.weapons[0].modelBullet.lifeTime = 1; // fixing the culling issue
			cw.setFireRateAll(0.25f);
			cw.setBulSpdAll(1.5f);
			cw.activate();
		}

		yield break;
	}

	static IEnumerator Solvono_harmlessTriangle(Vector2 pos, Vector2 dir, int count, int move, int weap) {
		// Places three pixels 120 degrees apart on a unit circle around pos, starting at dir's
		// angle; exactly one, the index drawn into mode, is type 6.
		float newAngle = Pixel.getAngle(dir);
		int mode = Random.Range(0, 3);
		for (int c = 0; c < count; c++) {
			for (int e = 0; e < 3; e++) {
				Vector2 posAdd = Pixel.getDir(newAngle);
				Vector3 newPos = pos + posAdd;
				Enemy n = lonePix.spawn(e == mode ? 6 : 0, newPos, newPos, 1, 1);
				n.setBulSpdAll(2);
				n.setFireRateAll(1);
				n.setLinear(dir, dir * 1.5f);
				n.activate();
				// newAngle keeps growing across count iterations, so a second triangle lands on
				// the same three spots.
				newAngle += 120;
			}
		}

		yield break;
	}

	/// <summary>
	/// startPoint must be ±1..±4: its magnitude picks the starting corner and its sign the order
	/// the corners are visited.
	/// </summary>
	static IEnumerator Solvono_hellBubble(Vector2 pos, Vector2 dir, int count, int startPoint, int startAngle, float dAngle = 33f) {
		float addAngles = 15;

		Vector2[] points = new Vector2[] {
			new Vector2 (-DungeonMaster.xBound + 1f, DungeonMaster.yBound - 1f), // 1 TL
			new Vector2 (-DungeonMaster.xBound + 1f, -DungeonMaster.yBound + 1f), // 2 BL
			new Vector2 (DungeonMaster.xBound - 1f, -DungeonMaster.yBound + 1f), // 3 BR
			new Vector2 (DungeonMaster.xBound - 1f, DungeonMaster.yBound - 1f) // 4 TR
		};
		// Mathf.Sign treats 0 as positive, so sDir is always 1 or -1.
		int sDir = (int)Mathf.Sign(startPoint);
		startPoint = Mathf.Abs(startPoint) - 1;
		// Each remaining corner steps sDir from the last, wrapping into 0–3; e.g. startPoint -2
		// gives index 1 and order 1, 0, 3, 2.
		int[] order = new int[] { startPoint, // as is
			(startPoint + 1 * sDir) > -1 ? (startPoint + 1 * sDir) % 4 : startPoint + 1 * sDir + 4,
			(startPoint + 2 * sDir) > -1 ? (startPoint + 2 * sDir) % 4 : startPoint + 2 * sDir + 4,
			(startPoint + 3 * sDir) > -1 ? (startPoint + 3 * sDir) % 4 : startPoint + 3 * sDir + 4
		};

		Enemy c = lonePix.spawn(6, pos, Vector2.zero, 11, weap: 701);
		// base burst, lots of stray bullets
		c.setMVs(new float[] {
			3, 5, points[order[3]].x, points[order[3]].y,
			points[order[0]].x, points[order[0]].y,
			points[order[1]].x, points[order[1]].y,
			points[order[2]].x, points[order[2]].y
		});
		// spiral out some
		c.weapons[4].setSpawnerProps(dAngle * sDir, 0, sDir == -1 ? startAngle - 90 : startAngle, 0, 1, 1, 15);
		c.weapons[3].setSpawnerProps(dAngle * sDir, 0, sDir == -1 ? startAngle - 55 : startAngle - 35, 0, 1, 1, 15);
		c.setFireRateAll(0.2f);
		c.activate();


		// With a 15-degree step this is a ring of 24 debris pixels at unit distance around pos.
		int total = (int)(360f / addAngles);
		for (int e = 0; e < total; e++) {
			Vector2 posAdd = Pixel.getDir(addAngles * e);
			float rRadius = Random.Range(0.25f, 1f);
			float rSpeed = Random.Range(4f, 8f);
			// ceil(e/8)*5 staggers launch: e 0 gives 0, e 1–8 give 5, e 9–16 give 10, e 17–23 give
			// 15.
			int blastoff = (int)(Mathf.CeilToInt(e / ((float)total / 3)) * 5);
			Enemy b = lonePix.spawn(1, pos + posAdd, Vector2.zero, 7, Random.value > 0.5f ? 1 : 7);
			b.setMVs(new float[] {
				rRadius, blastoff, Random.Range(0, 2), rSpeed
			}); // first 10 seconds of visible explosion 
			// Unity's object truthiness check means only debris whose first weapon slot holds a
			// live object get spawner settings.
			if (b.weapons[0]) {
				b.weapons[0].setSpawnerProps(Random.Range(25, 90), 0, Random.Range(0, 360), 0, 1, 1, 0.1f);
				b.weapons[0].modelBullet.lifeTime = 0.5f;
				b.weapons[0].modelBullet.setMaxMin(2, 2);
			}

			b.setTargetEnemy(c);
			b.activate();
		}

		// The core fires slowly for a quarter second, then its fire rate is raised to 16.
		yield return new WaitForSeconds(0.25f);
		c.setFireRateAll(16);


		yield break;
	}

	/// <summary>
	/// Spawns count pixels evenly over about four seconds that fly toward the centre from pos or
	/// from random edge points.
	/// </summary>
	static IEnumerator Solvono_theSpiral(Vector2 pos, Vector2 dir, int count, int flipChance, int flipLocs, float orbitalChance, float speed = 5f) {
		if (speed == 0) {
			// protection from bad paramShuffler
			speed = 5;
		}

		// bounded waves
		int chance = 3; // 1 =< 3
		// flipLocs must be at least 1 whenever the flip branch can be taken, since it indexes this
		// array.
		Vector2[] newLocs = new Vector2[flipLocs];
		for (int c = 0; c < flipLocs; c++) {
			newLocs[c] = RandomSpawnPoint();
		}
		for (int c = 0; c < count; c++) {
			int mode = 0;

			if (c % 3 == 0) {
				// With chance 3 the subtraction is 0, so every third pixel gets type 0, 1 or 2 and
				// the rest type 0.
				mode = Mathf.Max(Random.Range(0, chance) - (chance - 3), 0);
			}

			Vector2 trgPos;
			// A pixel moves to a random flip point with chance 1 in flipChance+1; with flipChance
			// 0, as in Solvono_ItemSpiral_Easy, every pixel does.
			if (Random.Range(0, flipChance + 1) == 0) {
				trgPos = newLocs[Random.Range(0, flipLocs)];
			} else {
				trgPos = pos;
			}

			Enemy c1 = lonePix.spawn(mode, trgPos, Vector2.zero, 6);
			c1.setMVs(new float[] {
				dir.x, dir.y, 3, 20f / speed, 0
			});
			// Velocity is based on pos, not trgPos, so flipped pixels travel parallel to the
			// unflipped ones, toward the centre from pos's side.
			c1.setLinear(pos.normalized * -speed, Vector2.zero);
			c1.activate();

			// With orbitalChance 12 an orbiter is added to roughly one pixel in 12; it is placed
			// one unit above and set to follow that pixel.
			if (orbitalChance > 0 && Random.Range(0, (int)orbitalChance) == 0) {
				mode = (int)Mathf.Clamp(Random.Range(0, chance) - (chance - 3), 0, Mathf.Infinity);
				Enemy c3 = lonePix.spawn(mode, trgPos + Vector2.up, Vector2.zero, 7);
				c3.targetEnemy = c1;
				c3.setMVs(new float[] {
					0.5f, 10, Random.Range(0, 2), 22
				});
				c3.activate();
			}

			// Spacing spawns by 4/count keeps the whole run near four seconds; count 10 gives 0.4
			// seconds per pixel, and count 0 skips the loop and this division.
			yield return new WaitForSeconds(4f / count);
		}

		yield break;
	}

	/// <summary>
	/// dir is used as a target point here, so callers pass positions such as arena corners in that
	/// slot.
	/// </summary>
	static IEnumerator Solvono_harmlessCircle(Vector2 pos, Vector2 dir, int orbitalCount, float radius, float type) {
		Vector3 spn = pos;
		Enemy c = lonePix.spawn((int)type, spn, Vector2.zero, 5);
		c.setMVs(new float[] {
			dir.x, dir.y, 11, 8, 0
		});
		c.activate();

		for (int c0 = 0; c0 < orbitalCount; c0++) {
			// Orbiters sit at unit distance evenly spaced by 360/orbitalCount; orbitalCount 0
			// skips the loop and its division.
			Vector3 oSpn = spn + (Vector3)Pixel.getDir(c0 * 360f / orbitalCount);
			Enemy o = lonePix.spawn(0, oSpn, Vector2.zero, 7);
			o.targetEnemy = c;
			o.setMVs(new float[] {
				radius, 8, 0, 8
			});
			o.activate();
		}

		yield break;
	}
}
