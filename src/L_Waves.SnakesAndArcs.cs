/*
 * Wave coroutines in which static members of L_Waves drive hazards through shared statics: pix
 * places numbered patterns, lonePix spawns single enemies that each need an activate() call, and
 * wm is told which wave comes next. Each routine picks one of four equally likely layouts with
 * Random.Range(0, 100) compared against 25, 50 and 75. It sets up its patterns and enemies,
 * sometimes yielding between steps, and always ends by calling wm.nextWave with a routine-specific
 * number before yield break.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public partial class L_Waves : MonoBehaviour {

	/// <summary>
	/// Launches a pattern 409 snake from the middle of one of the four edges, then runs five timed
	/// rounds, each aimed at a fresh slot on one edge. The snakes from the left and right edges
	/// pass a final argument of 0, while those from the top and bottom pass 5.
	/// </summary>
	static IEnumerator Vellatra_RandomSnake() {
		int rand = Random.Range(0, 100);
		if(rand < 25) {
			pix.placePattern(409, new Vector2(DungeonMaster.xBound, 0), -Vector2.right, 0, 0, 0, 0);
		} else if(rand < 50) {
			pix.placePattern(409, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 0, 0, 0, 0);
		}else if(rand < 75) {
			pix.placePattern(409, new Vector2(0, DungeonMaster.yBound), -Vector2.up, 0, 0, 0, 5);
		} else {
			pix.placePattern(409, new Vector2(0, -DungeonMaster.yBound), Vector2.up, 0, 0, 0, 5);
		}

		// These hold candidate edge coordinates at half-unit steps. Because 0.5 is exact in binary
		// floating point, the loops produce exactly 37 x values (-9 to 9) and 21 y values (-5 to
		// 5), matching the initial capacities.
		ArrayList xLocs = new ArrayList(37);
		for(float x = -9; x <= 9; x += 0.5f) {
			xLocs.Add(x);
		}

		ArrayList yLocs = new ArrayList(21);
		for(float y = -5; y <= 5; y += 0.5f) {
			yLocs.Add(y);
		}

		// Each round spawns two type-0 enemies, places one pattern 421 at a coordinate taken from
		// xLocs or yLocs, and removes that coordinate with its neighbours. Later rounds therefore
		// never reuse a slot or one 0.5 away from it.
		for(int i = 0; i < 5; i++) {
		// Random.Range with int arguments excludes the upper bound, so rot is 0 or 1, and the
		// index draws below always fall inside the list.
		int rot = Random.Range(0, 2);
		rand = Random.Range(0, 100);
			if(rand < 25) {
				Enemy e = lonePix.spawn(0, new Vector2(8, -DungeonMaster.yBound), new Vector2(-2, 2));
				e.activate();
				e = lonePix.spawn(0, new Vector2(-DungeonMaster.xBound, -4), new Vector2(2, 2));
				e.activate();
				int index = Random.Range(0, yLocs.Count);
				pix.placePattern(421, new Vector2(-DungeonMaster.xBound, (float)yLocs[index]), Vector2.right, 30, rot, 3);
				// This removes the chosen entry and whichever neighbours exist. At index 0 it
				// removes entries 0 and 1, at the last index it removes that entry and the one
				// before it, and elsewhere it removes index-1 through index+1. At most three
				// entries go per round, so yLocs still holds at least 9 of its 21 values before
				// the fifth pick, enough for these ranges.
				if(index == 0) {
					yLocs.RemoveRange(index, 2);
				} else if(index == yLocs.Count - 1) {
					yLocs.RemoveRange(index - 1, 2);
				} else {
					yLocs.RemoveRange(index - 1, 3);
				}
			} else if(rand < 50) {
				Enemy e = lonePix.spawn(0, new Vector2(-8, DungeonMaster.yBound), new Vector2(2, -2));
				e.activate();
				e = lonePix.spawn(0, new Vector2(-DungeonMaster.xBound, -4), new Vector2(2, 2));
				e.activate();
				int index = Random.Range(0, yLocs.Count);
				pix.placePattern(421, new Vector2(DungeonMaster.xBound, (float)yLocs[index]), Vector2.right, 30, rot, 3);
				if(index == 0) {
					yLocs.RemoveRange(index, 2);
				} else if(index == yLocs.Count - 1) {
					yLocs.RemoveRange(index - 1, 2);
				} else {
					yLocs.RemoveRange(index - 1, 3);
				}
			} else if(rand < 75) {
				Enemy e = lonePix.spawn(0, new Vector2(8, DungeonMaster.yBound), new Vector2(-2, -2));
				e.activate();
				e = lonePix.spawn(0, new Vector2(-DungeonMaster.xBound, 4), new Vector2(2, -2));
				e.activate();
				int index = Random.Range(0, xLocs.Count);
				pix.placePattern(421, new Vector2((float)xLocs[index], -DungeonMaster.yBound), Vector2.right, 30, rot, 3);
				if(index == 0) {
					xLocs.RemoveRange(index, 2);
				} else if(index == xLocs.Count - 1) {
					xLocs.RemoveRange(index - 1, 2);
				} else {
					xLocs.RemoveRange(index - 1, 3);
				}
			} else {
				Enemy e = lonePix.spawn(0, new Vector2(8, -DungeonMaster.yBound), new Vector2(-2, 2));
				e.activate();
				e = lonePix.spawn(0, new Vector2(-DungeonMaster.xBound, -4), new Vector2(2, 2));
				e.activate();
				int index = Random.Range(0, xLocs.Count);
				pix.placePattern(421, new Vector2((float)xLocs[index], DungeonMaster.yBound), Vector2.right, 30, rot, 3);
				if(index == 0) {
					xLocs.RemoveRange(index, 2);
				} else if(index == xLocs.Count - 1) {
					xLocs.RemoveRange(index - 1, 2);
				} else {
					xLocs.RemoveRange(index - 1, 3);
				}
			}
			// The three-second wait also follows the fifth round, so wm.nextWave(3) runs about 15
			// seconds after the routine starts.
			yield return new WaitForSeconds(3);
		}
		
		wm.nextWave(3);
		yield break;
	}

	/// <summary>
	/// Places a single pattern 423 one unit beyond the left bound. It then hands off with
	/// nextWave(16) at once, with no wait.
	/// </summary>
	static IEnumerator Vellatra_CrosserSnake() {

		pix.placePattern(423, new Vector2(-DungeonMaster.xBound - 1, 0), Vector2.right, 10);

		wm.nextWave(16);
		yield break;
	}

	/// <summary>
	/// Places nothing and moves straight on with nextWave(1).
	/// </summary>
	static IEnumerator Vellatra_SequencedFreeSnake() {
		wm.nextWave(1);
		yield break;
	}

	/// <summary>
	/// Like the routine above, this schedules wm.nextWave(1) and ends at once.
	/// </summary>
	static IEnumerator Vellatra_FreeSnake() {
		wm.nextWave(1);
		yield break;
	}

	/// <summary>
	/// Spawns four type-1 enemies and rings the field edges with ten alternating 410/411 patterns
	/// in a single frame, then calls nextWave(16) without yielding. The variants pair one of two
	/// enemy layouts with one of two argument sets. The first and third use corner spawns, and the
	/// second and fourth use edge-midpoint spawns.
	/// </summary>
	static IEnumerator Vellatra_ArcEdges() {

		int rand = Random.Range(0, 100);
		
		// Corner spawns head toward the opposite corner. For example, (9, 5).normalized is about
		// (0.874, 0.486), a unit vector along the 9-by-5 diagonal, so all four corner enemies move
		// at the same speed.
		if(rand < 25) {
			Enemy e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), new Vector2(-9, -5).normalized);
			e.activate();
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), new Vector2(9, 5).normalized);
			e.activate();
			e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), new Vector2(-9, 5).normalized);
			e.activate();
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), new Vector2(9, -5).normalized);
			e.activate();

			// The ten placements cover all four corners, x = ±3 on the top and bottom edges, and
			// the left and right midpoints. The pattern ids alternate 410 and 411 around the ring.
			// Corner calls pass 12 or 15 and the others pass 6 or 8.
			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 12, 0, 0, 2, 1);
			pix.placePattern(411, new Vector2(-3, DungeonMaster.yBound), Vector2.right, 6, 6, 1, 2, 2);
			pix.placePattern(410, new Vector2(3, DungeonMaster.yBound), Vector2.right, 6, 6, 1, 2, 2);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 12, 0, 0, 2, 1);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, 0), Vector2.right, 8, 6, 1, 1, 2);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 15, 0, 0, 2, 1);
			pix.placePattern(410, new Vector2(-3, -DungeonMaster.yBound), Vector2.right, 6, 6, 1, 2, 2);
			pix.placePattern(411, new Vector2(3, -DungeonMaster.yBound), Vector2.right, 6, 6, 1, 2, 2);
			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 15, 0, 0, 2, 1);
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 8, 6, 1, 1, 2);
		} else if(rand < 50) {
			// Edge-midpoint spawns, each moving straight inward along an axis with a unit
			// direction.
			Enemy e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound,  0), -Vector2.right);
			e.activate();
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound,  0), Vector2.right);
			e.activate();
			e = lonePix.spawn(1, new Vector2(0,  -DungeonMaster.yBound), Vector2.up);
			e.activate();
			e = lonePix.spawn(1, new Vector2(0,  DungeonMaster.yBound), -Vector2.up);
			e.activate();

			// This ring uses the same positions as the first variant, with the 410 and 411 ids
			// swapped at every position. The corner counts are also swapped between 12 and 15.
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 15, 0, 0, 2, 1);
			pix.placePattern(410, new Vector2(-3, DungeonMaster.yBound), Vector2.right, 6, 6, 1, 2, 2);
			pix.placePattern(411, new Vector2(3, DungeonMaster.yBound), Vector2.right, 6, 6, 1, 2, 2);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 15, 0, 0, 2, 1);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, 0), Vector2.right, 8, 6, 1, 1, 2);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 12, 0, 0, 2, 1);
			pix.placePattern(411, new Vector2(-3, -DungeonMaster.yBound), Vector2.right, 6, 6, 1, 2, 2);
			pix.placePattern(410, new Vector2(3, -DungeonMaster.yBound), Vector2.right, 6, 6, 1, 2, 2);
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 12, 0, 0, 2, 1);
			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 8, 6, 1, 1, 2);
		} else if(rand < 75) {
			Enemy e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), new Vector2(-9, -5).normalized);
			e.activate();
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), new Vector2(9, 5).normalized);
			e.activate();
			e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), new Vector2(-9, 5).normalized);
			e.activate();
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), new Vector2(9, -5).normalized);
			e.activate();

			// Same ids and counts as the first variant, but the fifth and sixth arguments swap
			// places. Corners now take 6 and 1, while the x = ±3 and midpoint placements take 0
			// and 0.
			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 12, 6, 1, 2, 1);
			pix.placePattern(411, new Vector2(-3, DungeonMaster.yBound), Vector2.right, 6, 0, 0, 2, 2);
			pix.placePattern(410, new Vector2(3, DungeonMaster.yBound), Vector2.right, 6, 0, 0, 2, 2);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 12, 6, 1, 2, 1);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, 0), Vector2.right, 8, 0, 0, 1, 2);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 15, 6, 1, 2, 1);
			pix.placePattern(410, new Vector2(-3, -DungeonMaster.yBound), Vector2.right, 6, 0, 0, 2, 2);
			pix.placePattern(411, new Vector2(3, -DungeonMaster.yBound), Vector2.right, 6, 0, 0, 2, 2);
			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 15, 6, 1, 2, 1);
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 8, 0, 0, 1, 2);
		} else {
			Enemy e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound,  0), -Vector2.right);
			e.activate();
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound,  0), Vector2.right);
			e.activate();
			e = lonePix.spawn(1, new Vector2(0,  -DungeonMaster.yBound), Vector2.up);
			e.activate();
			e = lonePix.spawn(1, new Vector2(0,  DungeonMaster.yBound), -Vector2.up);
			e.activate();

			// This mirrors the second variant's ids and counts, with the same swap of the fifth
			// and sixth arguments as the third variant.
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 15, 6, 1, 2, 1);
			pix.placePattern(410, new Vector2(-3, DungeonMaster.yBound), Vector2.right, 6, 0, 0, 2, 2);
			pix.placePattern(411, new Vector2(3, DungeonMaster.yBound), Vector2.right, 6, 0, 0, 2, 2);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 15, 6, 1, 2, 1);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, 0), Vector2.right, 8, 0, 0, 1, 2);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 12, 6, 1, 2, 1);
			pix.placePattern(411, new Vector2(-3, -DungeonMaster.yBound), Vector2.right, 6, 0, 0, 2, 2);
			pix.placePattern(410, new Vector2(3, -DungeonMaster.yBound), Vector2.right, 6, 0, 0, 2, 2);
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 12, 6, 1, 2, 1);
			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 8, 0, 0, 1, 2);
		}

		// The routine does not wait for any placed pattern or spawned enemy before the next wave
		// is requested.
		wm.nextWave(16);
		yield break;
	}

	/// <summary>
	/// Builds on ArcEdges with the same four enemy layouts and ten-pattern rings, but passes 1
	/// instead of 2 as the seventh argument on every ring placement. Each variant then spawns a
	/// stream of type-6 enemies, stepping their weapon angle between spawns. Because of the waits
	/// in this stream, nextWave(16) runs only after the last spawn.
	/// </summary>
	static IEnumerator Vellatra_ArcEdges2Point0() {

		int rand = Random.Range(0, 100);
		
		if(rand < 25) {
			Enemy e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), new Vector2(-9, -5).normalized);
			e.activate();
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), new Vector2(9, 5).normalized);
			e.activate();
			e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), new Vector2(-9, 5).normalized);
			e.activate();
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), new Vector2(9, -5).normalized);
			e.activate();

			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 12, 0, 0, 1, 1);
			pix.placePattern(411, new Vector2(-3, DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(410, new Vector2(3, DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 12, 0, 0, 1, 1);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, 0), Vector2.right, 8, 6, 1, 1, 2);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 15, 0, 0, 1, 1);
			pix.placePattern(410, new Vector2(-3, -DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(411, new Vector2(3, -DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 15, 0, 0, 1, 1);
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 8, 6, 1, 1, 2);

			// Eight type-6 enemies leave from (-6, bottom edge), 18/40 = 0.45 seconds apart, about
			// 3.6 seconds in all. The weapon angle steps 0, -45, ... , -315, so together the eight
			// cover a full turn.
			int ang = 0;
			for(int i = 0; i < 8; i++) {
				Enemy e2 = lonePix.spawn(6, new Vector2(-6, -DungeonMaster.yBound), Vector2.right * 2, 6, 403, 0);
				// Each enemy gets its own new array, and setMVs and setWeaponIAng are both applied
				// before activate(). The last array element is 1 for streams starting at x = -6
				// and 0 for those at x = 6.
				e2.setMVs(new float[]{0, 0, 1, 10, 1});
				e2.setWeaponIAng(ang);
				e2.activate();
				ang -= 45;
				yield return new WaitForSeconds(18f/40f);
			}
		} else if(rand < 50) {
			Enemy e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound,  0), -Vector2.right);
			e.activate();
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound,  0), Vector2.right);
			e.activate();
			e = lonePix.spawn(1, new Vector2(0,  -DungeonMaster.yBound), Vector2.up);
			e.activate();
			e = lonePix.spawn(1, new Vector2(0,  DungeonMaster.yBound), -Vector2.up);
			e.activate();

			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 15, 0, 0, 1, 1);
			pix.placePattern(410, new Vector2(-3, DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(411, new Vector2(3, DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 15, 0, 0, 1, 1);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, 0), Vector2.right, 8, 6, 1, 1, 2);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 12, 0, 0, 1, 1);
			pix.placePattern(411, new Vector2(-3, -DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(410, new Vector2(3, -DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 12, 0, 0, 1, 1);
			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 8, 6, 1, 1, 2);

			int ang = 0;
			for(int i = 0; i < 8; i++) {
				// Mirrors the first stream from (6, top edge), stepping the angle the other way:
				// 0, 45, ... , 315.
				Enemy e2 = lonePix.spawn(6, new Vector2(6, DungeonMaster.yBound), Vector2.right * 2, 6, 403, 0);
				e2.setMVs(new float[]{0, 0, 1, 10, 0});
				e2.setWeaponIAng(ang);
				e2.activate();
				ang += 45;
				yield return new WaitForSeconds(18f/40f);
			}
		} else if(rand < 75) {
			Enemy e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), new Vector2(-9, -5).normalized);
			e.activate();
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), new Vector2(9, 5).normalized);
			e.activate();
			e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), new Vector2(-9, 5).normalized);
			e.activate();
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), new Vector2(9, -5).normalized);
			e.activate();

			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 12, 6, 1, 1, 1);
			pix.placePattern(411, new Vector2(-3, DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(410, new Vector2(3, DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 12, 6, 1, 1, 1);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, 0), Vector2.right, 8, 0, 0, 1, 2);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 15, 6, 1, 1, 1);
			pix.placePattern(410, new Vector2(-3, -DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(411, new Vector2(3, -DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 15, 6, 1, 1, 1);
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 8, 0, 0, 1, 2);

			int ang = 0;
			// Twelve spawns from (-6, top edge), 14/50 = 0.28 seconds apart, about 3.36 seconds in
			// all, turning by 90 each time. The angle is not wrapped, so it runs 0, 90, ... , 990,
			// and setWeaponIAng receives values above 360.
			for(int i = 0; i < 12; i++) {
				Enemy e2 = lonePix.spawn(6, new Vector2(-6, DungeonMaster.yBound), Vector2.right * 2, 6, 403, 0);
				e2.setMVs(new float[]{0, 0, 1, 10, 1});
				e2.setWeaponIAng(ang);
				e2.activate();
				ang += 90;
				yield return new WaitForSeconds(14f/50f);
			}
		} else {
			Enemy e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound,  0), -Vector2.right);
			e.activate();
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound,  0), Vector2.right);
			e.activate();
			e = lonePix.spawn(1, new Vector2(0,  -DungeonMaster.yBound), Vector2.up);
			e.activate();
			e = lonePix.spawn(1, new Vector2(0,  DungeonMaster.yBound), -Vector2.up);
			e.activate();

			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 15, 6, 1, 1, 1);
			pix.placePattern(410, new Vector2(-3, DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(411, new Vector2(3, DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 15, 6, 1, 1, 1);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, 0), Vector2.right, 8, 0, 0, 1, 2);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 12, 6, 1, 1, 1);
			pix.placePattern(411, new Vector2(-3, -DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(410, new Vector2(3, -DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 12, 6, 1, 1, 1);
			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 8, 0, 0, 1, 2);

			int ang = 0;
			// Same twelve-spawn timing from (6, bottom edge), with the angle falling 0, -90, ... ,
			// -990.
			for(int i = 0; i < 12; i++) {
				Enemy e2 = lonePix.spawn(6, new Vector2(6, -DungeonMaster.yBound), Vector2.right * 2, 6, 403, 0);
				e2.setMVs(new float[]{0, 0, 1, 10, 0});
				e2.setWeaponIAng(ang);
				e2.activate();
				ang -= 90;
				yield return new WaitForSeconds(14f/50f);
			}
		}

		// The next wave is requested only after the spawn loop of whichever variant ran has
		// finished.
		wm.nextWave(16);
		yield break;
	}
}
