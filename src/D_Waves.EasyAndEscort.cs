/*
 * Static coroutines that script individual enemy waves by choosing spawn points and velocities and
 * then creating enemies through lonePix.spawn or patterns through pix.placePattern. Positions are
 * mostly derived from DungeonMaster.xBound and yBound, and many waves pair a spawn with its
 * point-mirror through the origin. Each spawned Enemy is configured first (setMVs, setLinear,
 * setFireRateAll, setBulSpdAll) and only then passed to activate(). The wave coroutines that take
 * no arguments mostly end by calling wm.nextWave with a number. The Ixmelix_ coroutines that take
 * a position, direction and count build one formation and end in the frame they start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class D_Waves : MonoBehaviour {

	/// <summary>
	/// Runs six rounds, each lasting 0.5 s plus 1 s, so 9 s pass before wm.nextWave(2) is called.
	/// Each round spawns a lone enemy on the bottom edge together with its mirror on the top edge,
	/// and most rounds also place a mirrored pair of 345 patterns.
	/// </summary>
	private static IEnumerator EasiestAtoms() {
		float x = 0f;
		float y = 0f;
		float vx = 0f;
		float vy = 0f;
		float x2 = 0f;
		float y2 = 0f;
		float vx2 = 0f;
		float vy2 = 0f;

		// Rolled once, outside the loop, so all six rounds share one layout; the int overload
		// returns 0 to 3.
		int a = Random.Range(0, 4);

		Enemy e;
		Enemy f;
		
		for (int i = 0; i < 6; i++) {

			if (a == 0) {
				// Layout 0 puts the lone enemy between 0.5 and 3.5 and the pattern between -7.4
				// and -3, so they rise on opposite sides; the pattern starts one unit lower, so
				// the two are staggered.
				x = Random.Range(.5f, 3.5f);
				y = -DungeonMaster.yBound;

				vx = 0;
				vy = 1.5f;

				x2 = Random.Range(-7.4f, -3f);
				y2 = -DungeonMaster.yBound - 1f;

				vx2 = 0;
				vy2 = 1.5f;
			} else if (a == 1) {
				x = Random.Range(-3.5f, -0.5f);
				y = -DungeonMaster.yBound;

				vx = 0;
				vy = 1.5f;

				x2 = Random.Range(3f, 7.4f);
				y2 = -DungeonMaster.yBound - 1f;

				vx2 = 0f;
				vy2 = 1.5f;
			} else if (a == 2) {
				x = Random.Range(-7.4f, -4f);
				y = -DungeonMaster.yBound;

				vx = 0f;
				vy = 1.5f;

				x2 = Random.Range(.25f, 3.5f);
				y2 = -DungeonMaster.yBound - 1f;


				vx2 = 0f;
				vy2 = 1.5f;
			} else if (a == 3) {
				// This is the int overload of Random.Range, so x can only be 4, 5 or 6, where the
				// other layouts draw floats.
				x = Random.Range(4, 7);
				y = -DungeonMaster.yBound;
				vx = 0;
				vy = 1.5f;

				x2 = Random.Range(-3.5f, -.25f);
				y2 = -DungeonMaster.yBound - 1f;
				vx2 = 0;
				vy2 = 1.5f;
			}

			// Returns 1 or 2; the same value goes to both enemies and both patterns of the round.
			int rotatedirection = Random.Range(1,3);

			// Type 1 is used when randtype is 0, a 1-in-4 chance; otherwise type 6.
			int randtype = Random.Range(0,4);
			int type = 6;
			if(randtype == 0) {
				type = 1;
			} else {
				type = 6;
			}

			e = lonePix.spawn(type, new Vector2(x, y), Vector2.right * vx + Vector2.up * vy, 1, 455, rotatedirection);
			e.activate();
			// Negating the position and the velocity mirrors the first enemy through the origin.
			// For example, an enemy at (2, -yBound) moving at (0, 1.5) is paired with one at (-2,
			// yBound) moving at (0, -1.5).
			f = lonePix.spawn(type, new Vector2(-x, -y), -Vector2.right * vx - Vector2.up * vy, 1, 455, rotatedirection);
			f.activate();
			
			// The empty branch skips the patterns when i is 2 or 5, so patterns appear in four of
			// the six rounds.
			if (i % 3 == 2) {
			} else {
				pix.placePattern(345, new Vector2(x2, y2), Vector2.right * vx2 + Vector2.up * vy2, 0, rotatedirection);
				pix.placePattern(345, new Vector2(-x2, -y2), -Vector2.right * vx2 - Vector2.up * vy2, 0, rotatedirection);
			}
			
			// Firing is delayed half a second after activation, and the round then waits another
			// second.
			yield return new WaitForSeconds(.5f);
			
			e.fire();
			f.fire();
			
			yield return new WaitForSeconds(1);
		}

		wm.nextWave(2);
	}

	/// <summary>
	/// Two enemies enter from the right edge at heights 1 and 3, and each one fires on the frame
	/// after it is activated.
	/// </summary>
	private static IEnumerator EasiestConcentricRings() {
		Enemy e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 1), -Vector2.right, 1, 453, 2f);
		e.activate();
		// Waiting a single frame separates activate() from fire().
		yield return null;
		e.fire();

		e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 3), -Vector2.right, 1, 454, 4f);
		e.activate();
		yield return null;
		e.fire();


		wm.nextWave(1f);
	}

	/// <summary>
	/// Places fifteen 346 patterns in one frame, cycling the edge by a % 4: top, right, bottom,
	/// left. Each starts 1.5 units beyond its edge at a random spot along it and heads inward at
	/// speed 1.75. The sideways component leans toward the middle: from the top with x = 3 and a
	/// draw of -0.5, (-0.5, -1) normalizes to about (-0.447, -0.894), which scales to about (-0.78,
	/// -1.57).
	/// </summary>
	private static IEnumerator Ixmelix_Callescort() {
		float x = 0f;
		float y = 0f;

		int weap = 140;

		for(int a = 0; a < 15; a++) {
			int i = Random.Range(0,2);
			if(a % 2 == 0) {
				// The range runs one unit past each bound, so some entries start beyond the
				// corners.
				x = Random.Range(-DungeonMaster.xBound - 1, DungeonMaster.xBound + 1);
				i = Random.Range(0,2);

				if(a % 4 == 0) {
					y = DungeonMaster.yBound + 1.5f;
					Vector2 dir;
					if(x > 0f) {
						dir = new Vector2(Random.Range(-1f, .25f), -1f).normalized;
					} else {
						dir = new Vector2(Random.Range(.25f, 1.1f), -1f).normalized;
					}
					pix.placePattern(346, new Vector2(x, y), dir * 1.75f, 1,weap,.5f);
				} else {
					y = -DungeonMaster.yBound - 1.5f;
					Vector2 dir;
					if(x > 0f) {
						dir = new Vector2(Random.Range(-1f, .25f), 1f).normalized;
					} else {
						dir = new Vector2(Random.Range(.25f, 1.1f), 1f).normalized;
					}
					pix.placePattern(346, new Vector2(x, y), dir * 1.75f, 1,weap,.5f);
				}
			} else if(a % 2 == 1) {
				y = Random.Range(-DungeonMaster.yBound - 1, DungeonMaster.yBound + 1);
				i = Random.Range(0,2);

				if(a % 4 == 1) {
					x = DungeonMaster.xBound + 1.5f;
					Vector2 dir;
					if(y > 0f) {
						dir = new Vector2(-1f, Random.Range(-1f, .25f)).normalized;
					} else {
						dir = new Vector2(-1f, Random.Range(.25f, 1.1f)).normalized;
					}
					pix.placePattern(346, new Vector2(x, y), dir * 1.75f, 1,weap,.5f);
				} else {
					x = -DungeonMaster.xBound - 1.5f;
					Vector2 dir;
					if(y > 0f) {
						dir = new Vector2(1 , Random.Range(.25f, 1f)).normalized;
					} else {
						dir = new Vector2(1, Random.Range(.25f, 1f)).normalized;
					}
					pix.placePattern(346, new Vector2(x, y), dir * 1.75f, 1,weap,.5f);
				}
			}
		}

		// All placements happen before this call, so the coroutine does no waiting of its own.
		wm.nextWave(9);
		yield break;
	}

	/// <summary>
	/// Spawns escort enemies first, then runs the same fifteen-step edge cycle as
	/// Ixmelix_Callescort with pattern 347 and a random weapon, speed and spacing on each step.
	/// </summary>
	private static IEnumerator Ixmelix_CallescortHard() {
				int xplace1 = 1;
		int yplace1 = 1;
		int xplace2 = 1;
		int yplace2 = 1;

		// The six cases are sign pairs for the two escorts. For example, case 1 puts the first at
		// (-xBound, 4) and the second at (xBound, -4).
		int placement = Random.Range(0,6);
		if(placement == 0) {
			xplace1 = 1; yplace1 = 1;
			xplace2 = -1; yplace2 = -1;
		} else if (placement == 1) {
			xplace1 = -1; yplace1 = 1;
			xplace2 = 1; yplace2 = -1;
		} else if(placement == 2) {
			xplace1 = 1; yplace1 = 1;
			xplace2 = -1; yplace2 = 1;
		} else if(placement == 3) {
			xplace1 = -1; yplace1 = -1;
			xplace2 = 1; yplace2 = -1;
		} else if(placement == 4) {
			xplace1 = 1; yplace1 = 1;
			xplace2 = 1; yplace2 = -1;
		} else if(placement == 5) {
			xplace1 = -1; yplace1 = 1;
			xplace2 = -1; yplace2 = -1;
		}

		// A velocity of -right times xplace points each escort away from the edge it starts on:
		// xplace 1 starts at +xBound and moves left.
		Enemy e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound * xplace1,4 * yplace1), -Vector2.right * xplace1,2,3);
		e.setMVs(new float[]{1f,2f,2f});
		e.activate();

		e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound * xplace2,4 * yplace2), -Vector2.right * xplace2,2,3);
		e.setMVs(new float[]{1f,2f,2f});
		e.activate();

		// Extra escorts appear only when placement is 0 and fourways is 0, a 1-in-3 chance in that
		// case. They take the opposite x edges, so all four points (±xBound, ±4) are filled and
		// each escort moves inward.
		int fourways = Random.Range(0,3);
		if(fourways == 0 && placement == 0) {
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound * xplace1,4 * yplace1), Vector2.right * xplace1,2,3);
			e.setMVs(new float[]{1f,2f,2f});
			e.activate();

			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound * xplace2,4 * yplace2), Vector2.right * xplace2,2,3);
			e.setMVs(new float[]{1f,2f,2f});
			e.activate();			
		}

		float x = 0f;
		float y = 0f;

		int weap = 303;

		for(int a = 0; a < 15; a++) {

			// Random.Range(0,2) returns 0 or 1, so weapon 303 and weapon 104 are picked with equal
			// odds.
			int randweap = Random.Range(0,2);
			if(randweap == 0) {
				weap = 303;
			} else if(randweap == 1) {
				weap = 104;
			}
			else {
				weap = 111;
			}

			float v = Random.Range(1.5f, 3f);
			// Spacing shrinks as speed grows so that v times spacing stays 0.9: v = 1.5 gives 0.6,
			// and v = 3 gives 0.3.
			float spacing = .9f/v;

			int i = Random.Range(0,2);
			if(a % 2 == 0) {
				x = Random.Range(-DungeonMaster.xBound - 1, DungeonMaster.xBound + 1);
				i = Random.Range(0,2);

				if(a % 4 == 0) {
					y = DungeonMaster.yBound + 1.5f;
					Vector2 dir;
					if(x > 0f) {
						dir = new Vector2(Random.Range(-1f, .25f), -1f).normalized;
					} else {
						dir = new Vector2(Random.Range(.25f, 1.1f), -1f).normalized;
					}
					pix.placePattern(347, new Vector2(x, y), dir * v, 1,weap,spacing);
				} else {
					y = -DungeonMaster.yBound - 1.5f;
					Vector2 dir;
					if(x > 0f) {
						dir = new Vector2(Random.Range(-1f, .25f), 1f).normalized;
					} else {
						dir = new Vector2(Random.Range(.25f, 1.1f), 1f).normalized;
					}
					pix.placePattern(347, new Vector2(x, y), dir * v, 1,weap,spacing);
				}
			} else if(a % 2 == 1) {
				y = Random.Range(-DungeonMaster.yBound - 1, DungeonMaster.yBound + 1);
				i = Random.Range(0,2);

				if(a % 4 == 1) {
					x = DungeonMaster.xBound + 1.5f;
					Vector2 dir;
					if(y > 0f) {
						dir = new Vector2(-1f, Random.Range(-1f, .25f)).normalized;
					} else {
						dir = new Vector2(-1f, Random.Range(.25f, 1.1f)).normalized;
					}					pix.placePattern(347, new Vector2(x, y), dir * v, 1,weap,spacing);
				} else {
					x = -DungeonMaster.xBound - 1.5f;
					Vector2 dir;
					if(y > 0f) {
						dir = new Vector2(1 , Random.Range(.25f, 1f)).normalized;
					} else {
						dir = new Vector2(1, Random.Range(.25f, 1f)).normalized;
					}
					pix.placePattern(347, new Vector2(x, y), dir * v, 1,weap,spacing);
				}
			}
		}

		wm.nextWave(9);
		yield break;
	}
	/// <summary>
	/// Spawns one type 5 enemy at the right edge, height 1, moving left, and ends in the same
	/// frame.
	/// </summary>
	private static IEnumerator ExtraBossPixel() {
		Enemy e = lonePix.spawn(5, new Vector2(DungeonMaster.xBound, 1), -Vector2.right, 1, 453, 2f);
		yield break;
	}

	/// <summary>
	/// In the first phase, four enemies enter at heights ±y from both side edges, sharing one fire
	/// rate. After 0.6 s, a centre pair enters with randomly chosen armament, and 5 s later a 348
	/// pattern starts from the left edge.
	/// </summary>
	private static IEnumerator EasySpray() {
		// x is a sign multiplier fixed at 1, so the first two enemies start on the left edge and
		// move right, and the last two start on the right edge and move left.
		int x = 1;


		float y = 1f;

		float v = 1.4f;

		y = Random.Range(2.5f, 3.5f);

		// Drawn once so that all four first-phase enemies fire at the same rate.
		float firerate = Random.Range(.5f, 1.5f);

		Enemy e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound * x, -y), Vector2.right * v, 1, 111);
		e.setFireRateAll(firerate);
		e.activate();
		e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound * x, y), Vector2.right * v, 1, 111);
		e.setFireRateAll(firerate);
		e.activate();
		e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound * x, -y), -Vector2.right * v, 1, 111);
		e.setFireRateAll(firerate);
		e.activate();
		e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound * x, y), -Vector2.right * v, 1, 111);
		e.setFireRateAll(firerate);
		e.activate();


		yield return new WaitForSeconds(.6f);

		//RANDOM PART
		int weap1 = 114; int weap2 = 114;
		int type1 = 6; int type2 = 6;

		int a = Random.Range(0,3); //1-2-both
		int b = Random.Range(0,2); //type 1
		int c2 = Random.Range(0,2); //type 2

		if(a == 0) { //1
			weap1 = 114;
			if(b == 0) {
				type1 = 6;
			} else {
				type1 = 1;
			}
		
			// The unarmed side always gets weapon 0 and type 1; only an armed side can roll type
			// 6.
			weap2 = 0;
			type2 = 1;
		} else if (a == 1) { //2
			weap1 = 0;
			type1 = 1;
			weap2 = 114;
			
			if(c2 == 0) {
				type2 = 6;
			} else {
				type2 = 1;
			}
		} else { //BOTH
			weap1 = 114;
			weap2 = 114;
			
			if(b == 0) {
				type1 = 6;
			} else {
				type1 = 1;
			}

			if(c2 == 0) {
				type2 = 6;
			} else {
				type2 = 1;
			}
		}
		//END RANDOM PART

		e = lonePix.spawn(type1, new Vector2(-DungeonMaster.xBound, 0), Vector2.right * v, 1, weap1);
		// Only an enemy carrying weapon 114 receives spawner properties. The left and right calls
		// differ only in the third argument, 180 for the left enemy and 0 for the right.
		if(weap1 == 114) {
			e.weapons[0].setSpawnerProps(15f, 0f, 180f, 0.05f, 1f, 25f, .2f);
		}
		// The fire rate and bullet speed are set whichever weapon was chosen.
		e.setFireRateAll(2f);
		e.setBulSpdAll(3f);
		e.activate();
		e = lonePix.spawn(type2, new Vector2(DungeonMaster.xBound, 0), -Vector2.right * v, 1, weap2);
		if(weap2 == 114) {
			e.weapons[0].setSpawnerProps(15f, 0f, 0f, 0.05f, 1f, 25f, .2f);
		}
		e.setFireRateAll(2f);
		e.setBulSpdAll(3f);
		e.activate();






		yield return new WaitForSeconds(5);

		pix.placePattern(348,new Vector2(-DungeonMaster.xBound,0), Vector2.right,1,104);
		wm.nextWave(5);
	}

	/// <summary>
	/// Runs 5 to 9 rounds, because the int overload excludes 10, with half a second between rounds,
	/// so 2.5 to 4.5 s elapse. Each round places one 349 pattern on an edge, inset 0.75 from the
	/// corners and pointing straight inward.
	/// </summary>
	private static IEnumerator PokerPassRandomness() {
		int j = Random.Range(5, 10);
		for(int a = 0; a < j; a++) {
			int i = Random.Range(0,2);
			float x = 0f;
			float y = 0f;
			Vector2 dir = new Vector2(0,0);
			if(i == 0) {
				x = Random.Range(-DungeonMaster.xBound + .75f, DungeonMaster.xBound - .75f);
				// The second roll reuses i to pick which edge of the chosen pair. The outer
				// else-if has already been decided, so changing i here cannot trigger it, and the
				// two inner ifs stay exclusive.
				i = Random.Range(0,2);
				if(i == 0) {
					y = DungeonMaster.yBound;
					dir = -Vector2.up;
					pix.placePattern(349, new Vector3(x, y), dir, 1, 1,103);
				}
				if(i == 1) {
					y = -DungeonMaster.yBound;
					dir = Vector2.up;	
					pix.placePattern(349, new Vector3(x, y), dir, 1, 1,103);
				}
				
			}else if(i == 1) {
				y = Random.Range(-DungeonMaster.yBound + .75f, DungeonMaster.yBound - .75f);
				i = Random.Range(0,2);
				if(i == 0) {
					x = DungeonMaster.xBound;
					dir = -Vector2.right;
					pix.placePattern(349, new Vector3(x, y), dir, 1, 1,103);
				}
				if(i == 1) {
					x = -DungeonMaster.xBound;
					dir = Vector2.right;
					pix.placePattern(349, new Vector3(x, y), dir, 1, 1,103);
				}
			}
			yield return new WaitForSeconds(.5f);
		}

		wm.nextWave(5);

	}

	/// <summary>
	/// Places four 351 patterns in one frame at integer points on x = ±9 or y = ±6. Each is given
	/// Vector2.right as its direction, whichever side it starts on.
	/// </summary>
	private static IEnumerator EasyStreamers() {
		for(int i = 0; i < 4; i++) {
			int a = Random.Range(0,4);
			int x;
			int y;
			if(a == 0) {
				x = 9;
				y = Random.Range(-6, 7);
			} else if(a == 1) {
				x = -9;
				y = Random.Range(-6, 7);
			} else if(a == 2) {
				y = 6;
				x = Random.Range(-9, 10);
			} else {
				y = -6;
				x = Random.Range(-9, 10);
			}
				
			Vector2 randompos = new Vector2(x, y);
			pix.placePattern(351, randompos, Vector2.right, 1,4,7);
		}
		wm.nextWave(5);
		yield break;
	}

	/// <summary>
	/// Starts one 354 pattern moving vertically and one 355 pattern moving horizontally, both at
	/// speed 1.5. A second later it adds their point-mirrors. For example, with ysign 1 and
	/// xstartpos 3, the first 354 starts at (3, -yBound) moving up and its mirror at (-3, yBound)
	/// moving down.
	/// </summary>
	private static IEnumerator ShipAssault() {
		float xstartpos = Random.Range(1.5f, 5.5f);
		int ysign = 1;
		// Random.Range(0,2) is 0 or 1, so comparing it with 0.5 gives a coin flip between -1 and
		// 1.
		if(Random.Range(0,2) < .5f) {
			ysign = -1;
		}
		pix.placePattern(354, new Vector2(xstartpos, -DungeonMaster.yBound * ysign), Vector2.up * ysign * 1.5f, 1,1,1);		
		float ystartpos = Random.Range(1.5f, 4f);
		int xsign = 1;
		if(Random.Range(0,2) < .5f) {
			xsign = -1;
		}

		pix.placePattern(355, new Vector2(-DungeonMaster.xBound * xsign, ystartpos), Vector2.right * xsign * 1.5f, 1,1,1);
		yield return new WaitForSeconds(1);

		pix.placePattern(354, new Vector2(-xstartpos, DungeonMaster.yBound * ysign), -Vector2.up * ysign * 1.5f, 1,1,1);
		pix.placePattern(355, new Vector2(DungeonMaster.xBound * xsign, -ystartpos), -Vector2.right * xsign * 1.5f, 1,1,1);
		
		wm.nextWave(9f);
	}
	
	/// <summary>
	/// Spawns one type 6 enemy at (9, 0) with move argument 0, sets it to linear motion along
	/// -right and gives it a fire rate of 0.6.
	/// </summary>
	private static IEnumerator Ixmelix_TestWave() {
		Enemy e = pix.lonePix.spawn(6, new Vector3(9f, 0f, 0f), Vector2.up, 0, 201);
		e.setLinear(-Vector2.right, -Vector2.right);
		e.setFireRateAll(.6f);
		e.activate();

		wm.nextWave(5f);
		yield break;
	}

	/// <summary>
	/// Each iteration spawns ten type 0 enemies around pos at offsets scaled by radius: five lie
	/// about one radius away and five lie between 0.35 and 0.5 radius. With radius 2, the first
	/// sits at pos + (-2, 0.5). Nothing changes between iterations, so count copies stack at the
	/// same points in the same frame.
	/// </summary>
	private static IEnumerator Ixmelix_GreyBeeStar(Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float radius) {
		for(int i = 0; i < count; i++) {
			// These ints are widened to float in each setMVs array, so every enemy gets {2, 1,
			// opt1}.
			int A = 2, F = 1, V = opt1;
			Vector3 truepos = (Vector3)pos + new Vector3(-1f * radius, 0.25f * radius, 0);
			Enemy e = lonePix.spawn(0, truepos, dir, 3, 0);
			e.setMVs(new float[] {A, F, V});
			e.activate();
			truepos = (Vector3)pos + new Vector3(0f, 1f * radius, 0);
			e = lonePix.spawn(0, truepos, dir, 3, 0);
			e.setMVs(new float[] {A, F, V});
			e.activate();
			truepos = (Vector3)pos + new Vector3(1f * radius, 0.25f * radius, 0);
			e = lonePix.spawn(0, truepos, dir, 3, 0);
			e.setMVs(new float[] {A, F, V});
			e.activate();
			truepos = (Vector3)pos + new Vector3(-0.625f * radius, -.9f * radius, 0);
			e = lonePix.spawn(0, truepos, dir, 3, 0);
			e.setMVs(new float[] {A, F, V});
			e.activate();
			truepos = (Vector3)pos + new Vector3(0.625f * radius, -.9f * radius, 0);
			e = lonePix.spawn(0, truepos, dir, 3, 0);
			e.setMVs(new float[] {A, F, V});
			e.activate();
			truepos = (Vector3)pos + new Vector3(-0.25f * radius, 0.25f * radius, 0);
			e = lonePix.spawn(0, truepos, dir, 3, 0);
			e.setMVs(new float[] {A, F, V});
			e.activate();
			truepos = (Vector3)pos + new Vector3(0.25f * radius, 0.25f * radius, 0);
			e = lonePix.spawn(0, truepos, dir, 3, 0);
			e.setMVs(new float[] {A, F, V});
			e.activate();
			truepos = (Vector3)pos + new Vector3(0.375f * radius, -0.15f * radius, 0);
			e = lonePix.spawn(0, truepos, dir, 3, 0);
			e.setMVs(new float[] {A, F, V});
			e.activate();
			truepos = (Vector3)pos + new Vector3(-0.375f * radius, -0.15f * radius, 0);
			e = lonePix.spawn(0, truepos, dir, 3, 0);
			e.setMVs(new float[] {A, F, V});
			e.activate();
			truepos = (Vector3)pos + new Vector3( 0f, -0.5f * radius, 0);
			e = lonePix.spawn(0, truepos, dir, 3, 0);
			e.setMVs(new float[] {A, F, V});
			e.activate();

		}
			yield break;
	}

	/// <summary>
	/// Spawns count type 0 enemies at random integer edge points, using the same edge rule as
	/// EasyStreamers. The first two values of each enemy's MV array are pos jittered by up to ±4.1
	/// in x and ±3.1 in y.
	/// </summary>
	private static IEnumerator Ixmelix_GreyStopAndGo(Vector2 pos, Vector2 dir, int count, int move) {
		for(int i = 0; i < count; i++) {
			int a = Random.Range(0,4);
			int x;
			int y;
			if(a == 0) {
				x = 9;
				y = Random.Range(-6, 7);
			} else if(a == 1) {
				x = -9;
				y = Random.Range(-6, 7);
			} else if(a == 2) {
				y = 6;
				x = Random.Range(-9, 10);
			} else {
				y = -6;
				x = Random.Range(-9, 10);
			}
				
			Vector2 randompos = new Vector2(x, y);
			Enemy e = lonePix.spawn(0, randompos, dir, 5);
			// The int overload gives a speed value of 4 to 7.
			int spd = Random.Range(4,8);
			e.setMVs(new float[] {pos.x + Random.Range(-4.1f, 4.1f), pos.y + Random.Range(-3.1f, 3.1f) ,spd, 1.5f, 0});
			e.activate();
		}
		yield break;
	}
	/// <summary>
	/// All count enemies spawn at pos. The step is 3.1415 × 0.0833 ≈ 0.2617 rad, about 15°, so (X,
	/// Y) walks a circle of radius 1.5: i = 0 gives (0, 1.5), i = 6 gives about (1.5, 0) and i = 12
	/// gives about (0, -1.5). A shifts only the x value.
	/// </summary>
	private static IEnumerator Ixmelix_DynamicShooterCircle(Vector2 pos, Vector2 dir, int count, float A) {
		for(int i = 0; i < count; i++) {
			float R = 1.5f;
			float X = R * Mathf.Sin(i * 3.1415f * 0.0833f);
			float Y = R * Mathf.Cos(i * 3.1415f * 0.0833f);
			Enemy e = lonePix.spawn(6, pos, dir, 5, 1); //Spawn space-shooter
			e.setMVs(new float[] {A + X, Y, 8f, 1.66f, 0});
			e.setFireRateAll(.6f);
			e.activate();
		}
		yield break;
	}

	private static IEnumerator Ixmelix_CoveredShooters(Vector2 pos, Vector2 dir, int count, int weap) {
		for(int i = 0; i < count; i++) {
			Enemy e = lonePix.spawn(6, pos, dir, 1, 301);
			e.setBulSpdAll(.6f);
			e.setFireRateAll(.5f);
			e.activate();
			// The angle is converted with Deg2Rad, so it is used as degrees. The three escorts sit
			// 0.5 units from pos × 1.2 rather than from pos; for example, pos (5, 0) gives the
			// point (6, 0).
			float angle = Pixel.getAngle(dir);
			Vector3 truepos = (Vector3)pos + (Vector3)pos * 0.2f + new Vector3(Mathf.Cos(angle * Mathf.Deg2Rad), Mathf.Sin(angle * Mathf.Deg2Rad), 0)*0.5f;
			// The escorts move at 0.65 times dir, and their bullets are faster and their fire rate
			// higher than the centre enemy's.
			e = lonePix.spawn(6, truepos, dir - dir * 0.35f, 1, weap);
			e.setBulSpdAll(1.9f);
			e.setFireRateAll(1.5f);
			e.activate();
			truepos = (Vector3)pos + (Vector3)pos * 0.2f + new Vector3(Mathf.Cos((angle + 135)* Mathf.Deg2Rad), Mathf.Sin((angle + 135) * Mathf.Deg2Rad), 0)*0.5f;
			e = lonePix.spawn(6, truepos, dir - dir * 0.35f, 1, weap);
			e.setFireRateAll(1.5f);
			e.setBulSpdAll(1.9f);
			e.activate();
			truepos = (Vector3)pos + (Vector3)pos * 0.2f + new Vector3(Mathf.Cos((angle + 225)* Mathf.Deg2Rad), Mathf.Sin((angle + 225) * Mathf.Deg2Rad), 0)*0.5f;
			e = lonePix.spawn(6, truepos, dir - dir * 0.35f, 1, weap);
			e.setFireRateAll(1.5f);
			e.setBulSpdAll(1.9f);
			e.activate();
		}
		yield break;
	}

	private static IEnumerator Ixmelix_WavePixel(Vector2 pos, Vector2 dir, int count, int weap) {
		for (int i = 0; i < count; i++) {
			Enemy e = lonePix.spawn(6, new Vector2(7, 0), -Vector2.right * 2, 1, weap);
			e.setBulSpdAll(.9f);
			e.activate();
		}
		yield break;
	}

	/// <summary>
	/// The leader at pos carries weapon 201 and two wingmen sit 0.75 units away at angle + 135° and
	/// angle + 225°. With angle 0, the offsets are about (-0.53, 0.53) and (-0.53, -0.53). All
	/// three take setLinear(dir, -dir × detail1).
	/// </summary>
	private static IEnumerator Ixmelix_ThreeTriangle(Vector2 pos, Vector2 dir, int count, int weap, float detail1) {
		for (int i = 0; i < count; i++) {
			Enemy e = lonePix.spawn(6, pos, dir, 1, 201);
			e.setLinear(dir, -dir * detail1);
			e.setBulSpdAll(1.5f);
			e.setFireRateAll(1.2f);
			e.activate();
			float angle = Pixel.getAngle(dir);
			Vector3 truepos = (Vector3)pos + new Vector3(Mathf.Cos((angle + 135)* Mathf.Deg2Rad), Mathf.Sin((angle + 135) * Mathf.Deg2Rad), 0)*0.75f;
			e = lonePix.spawn(6, truepos, dir, 1, weap);
			e.setLinear(dir, -dir * detail1);
			e.setBulSpdAll(1.5f);
			e.activate();
			truepos = (Vector3)pos + new Vector3(Mathf.Cos((angle + 225)* Mathf.Deg2Rad), Mathf.Sin((angle + 225) * Mathf.Deg2Rad), 0)*0.75f;
			e = lonePix.spawn(6, truepos, dir, 1, weap);
			e.setLinear(dir, -dir * detail1);
			e.setBulSpdAll(1.5f);
			e.activate();
		}
		yield break;
	}

	/// <summary>
	/// A type 1 enemy with weapon 0 sits at pos, and four type 6 enemies sit 0.5 units left, above,
	/// right and below it. These offsets are along the world axes regardless of dir, and every
	/// enemy gets setLinear(dir, dir) and bullet speed 3.
	/// </summary>
	private static IEnumerator Ixmelix_BlueSquare(Vector2 pos, Vector2 dir, int count, int move, int weap) {
		Vector2 perp = new Vector2(-dir.y, dir.x);
		for (int i = 0; i < count; i++) {
			Enemy e = lonePix.spawn(1, pos, dir, move, 0);
			e.setLinear(dir, dir);
			e.setBulSpdAll(3f);
			e.activate();
			Vector3 newpos = new Vector3(pos.x - 0.5f, pos.y);
			e = lonePix.spawn(6, newpos, dir, move, weap);
			e.setLinear(dir, dir);
			e.setBulSpdAll(3f);
			e.activate();
			newpos = new Vector3(pos.x, pos.y + 0.5f);
			e = lonePix.spawn(6, newpos, dir, move, weap);
			e.setLinear(dir, dir);
			e.setBulSpdAll(3f);
			e.activate();
			newpos = new Vector3(pos.x + 0.5f, pos.y);
			e = lonePix.spawn(6, newpos, dir, move, weap);
			e.setLinear(dir, dir);
			e.setBulSpdAll(3f);
			e.activate();
			newpos = new Vector3(pos.x, pos.y - 0.5f);
			e = lonePix.spawn(6, newpos, dir, move, weap);
			e.setLinear(dir, dir);
			e.setBulSpdAll(3f);
			e.activate();
		}
		yield break;
	}
}
