/*
 * Static coroutines that spawn timed enemy formations and bullet patterns at the play-area edges,
 * using DungeonMaster.xBound and yBound to place them. Enemies come from lonePix.spawn and bullet
 * patterns from pix.placePattern. Each enemy is set up first (velocity, movement values, fire
 * rate, bullet speed, weapon rotation, bullet lifetime) and activate is called last. Because each
 * method is an iterator, nothing spawns until the returned IEnumerator is advanced.
 * Cyvoro_collapse and Cyvoro_31 spread their spawns over several seconds with WaitForSeconds,
 * while the other methods spawn everything in their first step. Randomness comes from
 * UnityEngine.Random, whose int overload excludes the upper bound.
 */
using UnityEngine;
using System.Collections;

public partial class H_Waves : MonoBehaviour {
	//---------------------------------------------------------------------------------------
	// Coroutines:

	static IEnumerator Cyvoro_collapse (Vector2 pos, Vector2 dir, int count, int weap, int type) {
		// One speed shared by every enemy this wave spawns.
		float spd = 3.5f;
		// The draws below return only 0 to 3, so starting at 4 means the first draw is never
		// rejected.
		int oldVal = 4;
		// Five rounds, and each round picks an edge that differs from the one just used.
		for (int i = 0; i < 5; i++) {
			// Edge choice: 0 is the top edge moving down, 1 the bottom edge moving up, 2 the right
			// edge moving left, 3 the left edge moving right.
			int a = Random.Range (0, 4);
			// Each reroll waits one frame, so a repeated value delays the round by one frame per
			// retry.
			while (a == oldVal) {
				a = Random.Range (0, 4);
				yield return null;
			}
			oldVal = a;
			Enemy e;
			if (a == 0) {
				// Three mirrored pairs step inward from the corners. For j=1 the pair sits at x =
				// xBound-1 and -xBound+1, half a unit above the top bound.
				for (int j = 1; j < 4; j++) {
					// This maps the 0/1 draw onto enemy type 0 or 2, so type 1 never appears here.
					// Both enemies in a pair share the type.
					int b = Random.Range (0, 2);
					if (b == 1) {
						b = 2;
					}
					e = lonePix.spawn (b, new Vector2(DungeonMaster.xBound - j, DungeonMaster.yBound + 0.5f), -Vector2.up, 1, 0);
					// The velocity points straight down at spd. The second argument is zero for
					// every enemy in this file.
					e.setLinear (spd * (-Vector2.up), Vector2.zero);
					e.activate ();

					e = lonePix.spawn (b, new Vector2(-DungeonMaster.xBound + j, DungeonMaster.yBound + 0.5f), -Vector2.up, 1, 0);
					e.setLinear (spd * (-Vector2.up), Vector2.zero);
					e.activate ();
					// There are 0.2 seconds between pairs, so each edge releases its three pairs
					// over 0.6 seconds.
					yield return new WaitForSeconds (0.2f);

				}
			} else if (a == 1) {
				for (int j = 1; j < 4; j++) {
					int b = Random.Range (0, 2);
					if (b == 1) {
						b = 2;
					}
					// Same layout as the top edge, mirrored below the bottom bound and moving up.
					e = lonePix.spawn (b, new Vector2(DungeonMaster.xBound - j, -DungeonMaster.yBound - 0.5f), Vector2.up, 1, 0);
					e.setLinear (spd * Vector2.up, Vector2.zero);
					e.activate ();

					e = lonePix.spawn (b, new Vector2(-DungeonMaster.xBound + j, -DungeonMaster.yBound - 0.5f), Vector2.up, 1, 0);
					e.setLinear (spd * Vector2.up, Vector2.zero);
					e.activate ();
					yield return new WaitForSeconds (0.2f);
				}
			} else if (a == 2) {
				for (int j = 1; j < 4; j++) {
					int b = Random.Range (0, 2);
					if (b == 1) {
						b = 2;
					}
					// On the side edges the pair is mirrored vertically instead, at y = yBound-j
					// and -yBound+j, half a unit outside the right bound.
					e = lonePix.spawn (b, new Vector2(DungeonMaster.xBound + 0.5f, DungeonMaster.yBound - j), -Vector2.right, 1, 0);
					e.setLinear (spd * (-Vector2.right), Vector2.zero);
					e.activate ();

					e = lonePix.spawn (b, new Vector2(DungeonMaster.xBound + 0.5f, -DungeonMaster.yBound + j), -Vector2.right, 1, 0);
					e.setLinear (spd * (-Vector2.right), Vector2.zero);
					e.activate ();
					yield return new WaitForSeconds (0.2f);
				}
			} else if (a == 3) {
				for (int j = 1; j < 4; j++) {
					int b = Random.Range (0, 2);
					if (b == 1) {
						b = 2;
					}
					// Left-edge version of the side layout, moving right.
					e = lonePix.spawn (b, new Vector2(-DungeonMaster.xBound - 0.5f, DungeonMaster.yBound - j), Vector2.right, 1, 0);
					e.setLinear (spd * Vector2.right, Vector2.zero);
					e.activate ();

					e = lonePix.spawn (b, new Vector2(-DungeonMaster.xBound - 0.5f, -DungeonMaster.yBound + j), Vector2.right, 1, 0);
					e.setLinear (spd * Vector2.right, Vector2.zero);
					e.activate ();
					yield return new WaitForSeconds (0.2f);
				}
			}
			// This pause, added to the three in the loop, makes each round last about 0.8 seconds,
			// or about 4 seconds over five rounds.
			yield return new WaitForSeconds (0.2f);
		}
		yield break;
	}

	static IEnumerator Cyvoro_31 (Vector2 pos, Vector2 dir, int count, int move, int weapon){
		// The loop starts at 1, so a length of 6 gives five placements.
		int length = 6;
		for (int i = 1; i < length; i++) {
			// Five outcomes but only four edges: 0 top, 1 bottom, 2 right, and both 3 and 4 left.
			// The left edge therefore gets two chances in five.
			int b = Random.Range (0, 5);
			if (b == 0) {
				// A whole-number column from -8 to 8 inclusive.
				int xR = Random.Range (-8, 9);
				// Two copies of pattern 631 are stacked, one on the bound and one a unit beyond
				// it, with last arguments 1 and 7. Every call here passes Vector2.right, whatever
				// the edge.
				pix.placePattern (631, new Vector2 (xR, (DungeonMaster.yBound)), Vector2.right, 1, 0, 1);
				pix.placePattern (631, new Vector2 (xR, (DungeonMaster.yBound + 1)), Vector2.right, 1, 0, 7);
			}
			else if (b == 1) {
				int xR = Random.Range (-8, 9);
				pix.placePattern (631, new Vector2 (xR, (-DungeonMaster.yBound)), Vector2.right, 1, 0, 1);
				pix.placePattern (631, new Vector2 (xR, (-DungeonMaster.yBound - 1)), Vector2.right, 1, 0, 7);
			}
			else if (b == 2) {
				// A whole-number row from -4 to 4 inclusive.
				int yR = Random.Range (-4, 5);
				pix.placePattern (631, new Vector2 ((DungeonMaster.xBound), yR), Vector2.right, 1, 0, 1);
				pix.placePattern (631, new Vector2 ((DungeonMaster.xBound + 1), yR), Vector2.right, 1, 0, 7);
			}
			else {
				int yR = Random.Range (-4, 5);
				pix.placePattern (631, new Vector2 ((-DungeonMaster.xBound), yR), Vector2.right, 1, 0, 1);
				pix.placePattern (631, new Vector2 ((-DungeonMaster.xBound - 1), yR), Vector2.right, 1, 0, 7);
			}
			// There is one second between placements, so the wave runs about five seconds.
			yield return new WaitForSeconds (1);
		}
		yield break;

	}

	/// <summary>
	/// There is no yield before the end, so the whole burst is placed in the first step of the
	/// enumeration.
	/// </summary>
	static IEnumerator Cyvoro_28 (Vector2 pos, Vector2 dir, int count, int move, int weap) {
		// Origin choice: 0 is (-9,0) on the left, 1 is (9,0) on the right, 2 is (0,-5) at the
		// bottom, 3 is (0,5) at the top.
		int a = Random.Range (0, 4);
		// Only 0, 1 and 2 add extra patterns. 0 or 1 adds one and 2 adds two, so there is a 20%
		// chance of one extra, a 10% chance of two and a 70% chance of none.
		int c = Random.Range (0, 10);
		if (a == 0) {
			// Six fanned patterns per burst.
			for (int i = 1; i < 7; i++) {
				// X is kept positive so the spread points away from the left origin into the
				// field. For example, X=6.5 and Y=5.1 scale by 0.15 to (0.975, 0.765).
				float X = Random.Range (0.2f, 6.5f);
				float Y = Random.Range (-5.1f, 5.1f);
				// Both values of b lead to the same call, so each pass places exactly one pattern.
				int b = Random.Range (0, 2);
				if (b == 0) {
					// The fanned patterns pass 2 as the fourth argument, while the extras below
					// pass 1 with a fixed Vector2.right.
					pix.placePattern (628, new Vector2 (-9, 0), new Vector2 (X, Y) * 0.15f, 2, 7, 7);
				}
				if (b == 1) {
					pix.placePattern (628, new Vector2 (-9, 0), new Vector2 (X, Y) * 0.15f, 2, 7, 7);
				}
			}
			if (c == 0) {
				// The extras use Vector2.right from every origin, unlike the random fan.
				pix.placePattern (628, new Vector2 (-9, 0), Vector2.right, 1, 7, 7);
			}
			if (c == 1) {
				pix.placePattern (628, new Vector2 (-9, 0), Vector2.right, 1, 7, 7);
			}
			if (c == 2) {
				pix.placePattern (628, new Vector2 (-9, 0), Vector2.right, 1, 7, 7);
				pix.placePattern (628, new Vector2 (-9, 0), Vector2.right, 1, 7, 7);
			}
		}
		if (a == 1) {
			for (int i = 1; i < 7; i++) {
				// X is negative here, so the fan from the right origin points left.
				float X = Random.Range (-6.5f, -0.2f);
				float Y = Random.Range (-5.1f, 5.1f);
				int b = Random.Range (0, 2);
				if (b == 0) {
					pix.placePattern (628, new Vector2 (9f, 0), new Vector2 (X, Y) * 0.15f, 2, 7, 7);
				}
				if (b == 1) {
					pix.placePattern (628, new Vector2 (9f, 0), new Vector2 (X, Y) * 0.15f, 2, 7, 7);
				}
			}
			if (c == 0) {
				pix.placePattern (628, new Vector2 (9f, 0), Vector2.right, 1, 7, 7);
			}
			if (c == 1) {
				pix.placePattern (628, new Vector2 (9f, 0), Vector2.right, 1, 7, 7);
			}
			if (c == 2) {
				pix.placePattern (628, new Vector2 (9f, 0), Vector2.right, 1, 7, 7);
				pix.placePattern (628, new Vector2 (9f, 0), Vector2.right, 1, 7, 7);
			}
		}
		if (a == 2) {
			for (int i = 1; i < 7; i++) {
				float X = Random.Range (-6.5f, 6.5f);
				// Y is kept positive so the fan from the bottom origin points up. X spans both
				// sides.
				float Y = Random.Range (0.2f, 5.1f);
				int b = Random.Range (0, 2);
				if (b == 0) {
					pix.placePattern (628, new Vector2 (0f, -5), new Vector2 (X, Y) * 0.15f, 2, 7, 7);
				}
				if (b == 1) {
					pix.placePattern (628, new Vector2 (0f, -5), new Vector2 (X, Y) * 0.15f, 2, 7, 7);
				}
			}
			if (c == 0) {
				pix.placePattern (628, new Vector2 (0f, -5), Vector2.right, 1, 7, 7);
			}
			if (c == 1) {
				pix.placePattern (628, new Vector2 (0f, -5), Vector2.right, 1, 7, 7);
			}
			if (c == 2) {
				pix.placePattern (628, new Vector2 (0f, -5), Vector2.right, 1, 7, 7);
				pix.placePattern (628, new Vector2 (0f, -5), Vector2.right, 1, 7, 7);
			}
		}
		if (a == 3) {
			for (int i = 1; i < 7; i++) {
				float X = Random.Range (-6.5f, 6.5f);
				// Y is negative so the fan from the top origin points down.
				float Y = Random.Range (-5.1f, -0.2f);
				int b = Random.Range (0, 2);
				if (b == 0) {
					pix.placePattern (628, new Vector2 (0f, 5), new Vector2 (X, Y) * 0.15f, 2, 7, 7);
				}
				if (b == 1) {
					pix.placePattern (628, new Vector2 (0f, 5), new Vector2 (X, Y) * 0.15f, 2, 7, 7);
				}
			}
			if (c == 0) {
				pix.placePattern (628, new Vector2 (0f, 5), Vector2.right, 1, 7, 7);
			}
			if (c == 1) {
				pix.placePattern (628, new Vector2 (0f, 5), Vector2.right, 1, 7, 7);
			}
			if (c == 2) {
				pix.placePattern (628, new Vector2 (0f, 5), Vector2.right, 1, 7, 7);
				pix.placePattern (628, new Vector2 (0f, 5), Vector2.right, 1, 7, 7);
			}
		}
		yield break;
	}

	static IEnumerator Cyvoro_sprinkler (Vector2 pos, Vector2 dir, int count, int move, int weap) {
		// perp is dir rotated 90 degrees counter-clockwise, the axis along which the line of
		// enemies is laid out.
		Vector2 perp = new Vector2 (-dir.y, dir.x);
			for (int i = 0; i < count; i ++) {
				// The offset (i-(count-1))*5.2 ends the row at pos. For count=3 the offsets are
				// -10.4, -5.2 and 0, so the row lies on one side of pos. A count of zero or less
				// spawns nothing.
				Enemy e = lonePix.spawn (6, pos + (perp * ((i - (count-1)) * 5.2f)), dir * 2, move, weap);
				e.setMVs (new float[] { 0, 0, 2, 3, 1 });
				// The enemy drifts at dir*0.5 even though it spawned facing dir*2.
				e.setLinear (dir * 0.5f, Vector2.zero);
				e.setFireRateAll (0.8f);
				e.setBulSpdAll (2f);
				// All four weapon slots are read, so weapons must hold at least four entries.
				// Empty slots are skipped.
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						// Each weapon gets its own random whole-number argument from 0 to 179, so
						// enemies in the row do not fire in step.
						e.weapons[j].setSpawnerProps(30, 0, Random.Range(0, 180), 0.2f, 1f, 20, 0.3f);
						// The lifetime is set on the weapon's model bullet, not on any bullet
						// already in flight.
						e.weapons[j].modelBullet.lifeTime = 2.5f;
					}
				}
				e.activate ();
			}
		yield break;
	}

	static IEnumerator Cyvoro_bigFish (Vector2 pos, Vector2 dir, int count, int move, int weap, float speed) {
		Vector2 perp = new Vector2 (-dir.y, dir.x);
		// Each pass spawns at the same spot with no delay, so with count above 1 the copies
		// overlap.
		for (int i = 0; i < count; i ++) {
			// Only an up or down dir spawns anything. Vector2 == in Unity is an approximate
			// comparison, so any other dir runs the loop without spawning.
			if (dir == Vector2.up) {
				// Heading up, this enemy sits one unit to the left and its weapons are turned 90.
				// Its mirror in the downward branch sits at x+1, which is still the heading's
				// left.
				Enemy e = lonePix.spawn (6, new Vector2(pos.x - 1f, pos.y), Vector2.up, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 2, 2, 0.5f});
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (1.4f);
				e.oldRotateWeapons (90f, 1);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 1f;
					}
				}
				e.activate ();

				// The rear enemy sits behind the heading, turned 180, and fires slower bullets at
				// 0.5 instead of 1.4.
				e = lonePix.spawn (6, new Vector2(pos.x, pos.y - 1f), Vector2.up, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 2, 2, 0.5f});
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (0.5f);
				e.oldRotateWeapons (180f, 1);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 1f;
					}
				}
				e.activate ();

				e = lonePix.spawn (6, new Vector2(pos.x + 1f, pos.y), Vector2.up, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 2, 2, 0.5f});
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (1.4f);
				e.oldRotateWeapons (-90f, 1);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 1f;
					}
				}
				e.activate ();

				// The centre enemy is type 1 and passes 0 in place of weap. It gets no weapon
				// rotation.
				e = lonePix.spawn (1, new Vector2(pos.x, pos.y), Vector2.up, move, 0);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 2, 2, 0.5f});
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (1.4f);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 1f;
					}
				}
				e.activate ();
			}
			if (dir == -Vector2.up) {
				// The downward version mirrors every offset through pos, so each rotation value
				// stays on the same side relative to the heading.
				Enemy e = lonePix.spawn (6, new Vector2(pos.x + 1f, pos.y), -Vector2.up, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 2, 2, 0.5f});
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (1.4f);
				e.oldRotateWeapons (90f, 1);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 1f;
					}
				}
				e.activate ();

				e = lonePix.spawn (6, new Vector2(pos.x, pos.y + 1f), -Vector2.up, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 2, 2, 0.5f});
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (0.5f);
				e.oldRotateWeapons (180f, 1);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 1f;
					}
				}
				e.activate ();

				e = lonePix.spawn (6, new Vector2(pos.x - 1f, pos.y), -Vector2.up, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 2, 2, 0.5f});
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (1.4f);
				e.oldRotateWeapons (-90f, 1);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 1f;
					}
				}
				e.activate ();

				e = lonePix.spawn (1, new Vector2(pos.x, pos.y), -Vector2.up, move, 0);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 2, 2, 0.5f});
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (1.4f);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 1f;
					}
				}
				e.activate ();
			}
		}
		yield break;
	}

	static IEnumerator Cyvoro_smallFish (Vector2 pos, Vector2 dir, int count, int move, int weap, float speed) {
		// Same overlapping-copies behaviour as Cyvoro_bigFish, but only for an exact right or left
		// dir.
		for (int i = 0; i < count; i ++) {
			if (dir == Vector2.right) {
				// Four type-6 enemies sit on the corners of a one-unit square around pos. The two
				// rear corners are turned 135 and 225 with bullet speed 1.4.
				Enemy e = lonePix.spawn (6, new Vector2(pos.x - 0.5f, pos.y + 0.5f), Vector2.right, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 1, 1, 2 });
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (1.4f);
				e.oldRotateWeapons (135f, 1);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 0.6f;
					}
				}
				e.activate ();

				e = lonePix.spawn (6, new Vector2(pos.x - 0.5f, pos.y - 0.5f), Vector2.right, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 1, 1, 2 });
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (1.4f);
				e.oldRotateWeapons (225f, 1);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 0.6f;
					}
				}
				e.activate ();

				// The two front corners are turned -90 and 90 and fire faster, at 2.
				e = lonePix.spawn (6, new Vector2(pos.x + 0.5f, pos.y - 0.5f), Vector2.right, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 1, 1, 2 });
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (2f);
				e.oldRotateWeapons (-90f, 1);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 0.6f;
					}
				}
				e.activate ();

				e = lonePix.spawn (6, new Vector2(pos.x + 0.5f, pos.y + 0.5f), Vector2.right, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 1, 1, 2});
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (2f);
				e.oldRotateWeapons (90f, 1);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 0.6f;
					}
				}
				e.activate ();

				// The centre enemy is type 3 and keeps weap. It gets no fire-rate, bullet-speed or
				// rotation settings, only the 0.6-second lifetime.
				e = lonePix.spawn (3, new Vector2(pos.x, pos.y), Vector2.right, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 1, 1, 2});
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 0.6f;
					}
				}
				e.activate ();
			}
			if (dir == -Vector2.right) {
				// Heading left flips both offsets, a 180-degree turn of the square, so each angle
				// keeps its place relative to the heading. The rear corners are now at x+0.5.
				Enemy e = lonePix.spawn (6, new Vector2(pos.x + 0.5f, pos.y - 0.5f), -Vector2.right, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 1, 1, 2 });
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (1.4f);
				e.oldRotateWeapons (135f, 1);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 0.6f;
					}
				}
				e.activate ();

				e = lonePix.spawn (6, new Vector2(pos.x + 0.5f, pos.y + 0.5f), -Vector2.right, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 1, 1, 2 });
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (1.4f);
				e.oldRotateWeapons (225f, 1);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 0.6f;
					}
				}
				e.activate ();

				e = lonePix.spawn (6, new Vector2(pos.x - 0.5f, pos.y + 0.5f), -Vector2.right, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 1, 1, 2 });
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (2f);
				e.oldRotateWeapons (-90f, 1);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 0.6f;
					}
				}
				e.activate ();

				e = lonePix.spawn (6, new Vector2(pos.x - 0.5f, pos.y - 0.5f), -Vector2.right, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 1, 1, 2});
				e.setFireRateAll (0.1f);
				e.setBulSpdAll (2f);
				e.oldRotateWeapons (90f, 1);
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 0.6f;
					}
				}
				e.activate ();

				// Centre enemy for the leftward case, set up the same way as the rightward one.
				e = lonePix.spawn (3, new Vector2(pos.x, pos.y), -Vector2.right, move, weap);
				e.setLinear (dir * speed, Vector2.zero);
				e.setMVs (new float[] { 1, 1, 2});
				for(int j = 0; j < 4; j++) {
					if(e.weapons[j] != null) {
						e.weapons[j].modelBullet.lifeTime = 0.6f;
					}
				}
				e.activate ();
			}
		}
		yield break;
	}

}
