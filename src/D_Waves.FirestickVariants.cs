/*
 * Static coroutines of D_Waves, each scripting one enemy wave. Each one spawns enemies through
 * lonePix or pix.lonePix, or places numbered patterns through pix. It sets up spawned enemies with
 * setMVs, setLinear, setFireRateAll and setBulSpdAll, then calls activate. Pauses come only from
 * yielding WaitForSeconds, so they take effect only when Unity runs the iterator as a coroutine.
 * Every method ends by calling wm.nextWave with a delay, either after its last wait or, in
 * theLegendaryBees and EasiestPokers, right after spawning. Integer Random.Range calls exclude
 * their upper bound and float ones include it, which sets the ranges noted below.
 */
using UnityEngine;
using System.Collections;

public partial class D_Waves : MonoBehaviour {

	/// <summary>
	/// Runs 30 steps and every branch yields 0.2 s exactly once, so the wave lasts about 6 s before
	/// wm.nextWave(4f). r picks the pair of entry lines for every step and changes only at steps 0
	/// and 15, so the wave shows at most two patterns of 15 steps each.
	/// </summary>
	private static IEnumerator FirestickTrain() {
		int r = Random.Range (0, 7);
		int q = r;
		while(r == q) {
			q = Random.Range (0, 10);
		}
		for(int i = 0; i < 30; i++) {
			// True only at i = 0 and i = 15, so r is rolled before the first branch runs and once
			// more halfway through.
			if(i % 15 == 0) {
				// Integer Range excludes 7, so r is 0 to 6, one value for each of the seven
				// branches below.
				r = Random.Range (0, 7);
				// One xpos/ypos pair is mirrored into all four quadrants. For example, xpos 3 and
				// ypos 3.5 spawn at (±3, ±yBound), and setMVs gets (±3, ±3.5) with signs matching
				// each spawn's side.
				float xpos = Random.Range (2.5f, 4);
				float ypos = Random.Range (2.5f, 4);
				Enemy v = lonePix.spawn(6, new Vector3(xpos, DungeonMaster.yBound, 0), Vector2.up, 5, 806);
				v.setMVs(new float[] {xpos, ypos, 2, 3, 1});
				v.setBulSpdAll(1f);
				v.activate();
				v = lonePix.spawn(6, new Vector3(-xpos, DungeonMaster.yBound, 0), Vector2.up, 5, 806);
				v.setMVs(new float[] {-xpos, ypos, 2, 3, 1});
				v.setBulSpdAll(1f);
				v.activate();
				v = lonePix.spawn(6, new Vector3(-xpos, -DungeonMaster.yBound, 0), Vector2.up, 5, 806);
				v.setMVs(new float[] {-xpos, -ypos, 2, 3, 1});
				v.setBulSpdAll(1f);
				v.activate();
				v = lonePix.spawn(6,new Vector3(xpos, -DungeonMaster.yBound, 0), Vector2.up, 5, 806);
				v.setMVs(new float[] {xpos, -ypos, 2, 3, 1});
				v.setBulSpdAll(1f);
				v.activate();
			}
			// Each branch spawns a type-6 pair on opposite sides, waits 0.2 s, then activates
			// both. On even i it also spawns a type-7 pair along the same lines, so there are 15
			// such pairs over the 30 steps.
			if(r == 0) {
				// r = 0: right edge at y = 3 moving left and left edge at y = -3 moving right,
				// both along vectors of length 2.5.
				Enemy e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 3), -Vector2.right * 2.5f, 1, 403, 1f);
				Enemy a = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -3), Vector2.right * 2.5f, 1, 403, 1f);
				yield return new WaitForSeconds(0.2f);
				e.activate();
				a.activate();
				if(i % 2 == 0) {
					e = lonePix.spawn(7, new Vector2(DungeonMaster.xBound, 3), -Vector2.right * 2.5f, 1, 0);
					a = lonePix.spawn(7, new Vector2(-DungeonMaster.xBound, -3), Vector2.right * 2.5f, 1, 0);
				}
			}
			else if(r == 1) {
				// r = 1: both bottom corners, heading up and inward. The vector (∓2, 1.39) has
				// length about 2.44, a little shorter than the 2.5 of the horizontal branches. The
				// two spawns also differ in their last argument (1f and 2f).
				Enemy e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), -Vector2.right * 2f + Vector2.up * 1.39f, 1, 403, 1f);
				Enemy a = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right * 2f + Vector2.up * 1.39f, 1, 403, 2f);
				yield return new WaitForSeconds(0.2f);
				e.activate();
				a.activate();
				if(i % 2 == 0) {
					e = lonePix.spawn(7, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), -Vector2.right * 2f + Vector2.up * 1.39f, 1, 0);
					a = lonePix.spawn(7, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right * 2f + Vector2.up * 1.39f, 1, 0);
				}
			}
			else if(r == 2) {
				// r = 2: both top corners, heading down and inward.
				Enemy e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), -Vector2.right * 2f - Vector2.up * 1.39f, 1, 403, 2f);
				Enemy a = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right * 2f - Vector2.up * 1.39f, 1, 403, 1f);
				yield return new WaitForSeconds(0.2f);
				e.activate();
				a.activate();
				if(i % 2 == 0) {
					e = lonePix.spawn(7, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), -Vector2.right * 2f - Vector2.up * 1.39f, 1, 0);
					a = lonePix.spawn(7, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right * 2f - Vector2.up * 1.39f, 1, 0);
				}
			}
			else if(r == 3) {
				// r = 3: bottom-right and top-left corners, so the two paths cross the field
				// diagonally.
				Enemy e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), -Vector2.right * 2f + Vector2.up * 1.39f, 1, 403, 2f);
				Enemy a = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right * 2f - Vector2.up * 1.39f, 1, 403, 2f);
				yield return new WaitForSeconds(0.2f);
				e.activate();
				a.activate();
				if(i % 2 == 0) {
					e = lonePix.spawn(7, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), -Vector2.right * 2f + Vector2.up * 1.39f, 1, 0);
					a = lonePix.spawn(7, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right * 2f - Vector2.up * 1.39f, 1, 0);
				}
			}
			else if(r == 4) {
				// r = 4: top-right and bottom-left corners, the other diagonal.
				Enemy e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), -Vector2.right * 2f - Vector2.up * 1.39f, 1, 403, 1f);
				Enemy a = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right * 2f + Vector2.up * 1.39f, 1, 403, 1f);
				yield return new WaitForSeconds(0.2f);
				e.activate();
				a.activate();
				if(i % 2 == 0) {
					e = lonePix.spawn(7, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), -Vector2.right * 2f - Vector2.up * 1.39f, 1, 0);
					a = lonePix.spawn(7, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right * 2f + Vector2.up * 1.39f, 1, 0);
				}
			}
			else if(r == 5) {
				// r = 5: the mirror of r = 0, with the left edge at y = 3 and the right edge at y
				// = -3, and 2f as the last argument instead of 1f.
				Enemy e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 3), Vector2.right * 2.5f, 1, 403, 2f);
				Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -3), -Vector2.right * 2.5f, 1, 403, 2f);
				yield return new WaitForSeconds(0.2f);
				e.activate();
				a.activate();
				if(i % 2 == 0) {
					e = lonePix.spawn(7, new Vector2(-DungeonMaster.xBound, 3), Vector2.right * 2.5f, 1, 0);
					a = lonePix.spawn(7, new Vector2(DungeonMaster.xBound, -3), -Vector2.right * 2.5f, 1, 0);
				}
			}
			else if(r == 6) {
				// r = 6: horizontal like r = 0 and r = 5, but at y = ±1, closer to the middle.
				Enemy e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 1), Vector2.right * 2.5f, 1, 403, 1f);
				Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -1), -Vector2.right * 2.5f, 1, 403, 1f);
				yield return new WaitForSeconds(0.2f);
				e.activate();
				a.activate();
				if(i % 2 == 0) {
					e = lonePix.spawn(7, new Vector2(-DungeonMaster.xBound, 1), Vector2.right * 2.5f, 1, 0);
					a = lonePix.spawn(7, new Vector2(DungeonMaster.xBound, -1), -Vector2.right * 2.5f, 1, 0);
				}
			}
		}
		// Reached only after all 30 steps, so the next wave is scheduled about 6 s after this one
		// starts.
		wm.nextWave(4f);
	}

	/// <summary>
	/// Two rounds. Each round spawns and fires a pair (0.02 s + 1.8 s), then spawns a group of four
	/// (2 s), for about 7.6 s before wm.nextWave(2f). Since i is only 0 or 1, round 0 gets the
	/// horizontal group and round 1 the vertical group.
	/// </summary>
	private static IEnumerator FirestickEasiest() {
		for(int i = 0; i < 2; i++) {
			int rand = Random.Range(0, 2);
			// The integer overload makes yrand -2, -1, 0 or 1, so one enemy sits at y = 2.5 +
			// yrand (0.5 to 3.5) and the other at its negation. For example, yrand -1 gives 1.5
			// and -1.5.
			float yrand = Random.Range(-2, 2);
			Enemy e;
			Enemy a;
			// rand 0 puts the right-side enemy at the positive y. rand 1 swaps the sides, with the
			// same mirrored heights.
			if(rand == 0) {
				e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 2.5f + yrand), -Vector2.right * 2f, 1, 403, 1f);
				a = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -2.5f - yrand), Vector2.right * 2f, 1, 403, 1f);
				e.activate();
				a.activate();
				// fire is called on both enemies after a 0.02 s pause following activate, not in
				// the same frame.
				yield return new WaitForSeconds(0.02f);
				e.fire();
				a.fire();
				yield return new WaitForSeconds(1.8f);
			}
			else if(rand == 1) {
				e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -2.5f - yrand), -Vector2.right * 2f, 1, 403, 1f);
				a = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 2.5f + yrand), Vector2.right * 2f, 1, 403, 1f);
				e.activate();
				a.activate();
				yield return new WaitForSeconds(0.02f);
				e.fire();
				a.fire();
				yield return new WaitForSeconds(1.8f);
			}
			Enemy up;
			// Round 0: four enemies at x = ±9 heading horizontally inward, at y = ±(3 +
			// yrandprime).
			if(i % 2 == 0) {
				float bulletspeed = 1.5f;
				// The integer overload gives only -1 or 0, so the rows sit at y = ±2 or y = ±3.
				float yrandprime = Random.Range (-1, 1);
				up = lonePix.spawn(6, new Vector2(-9, 3 + yrandprime), Vector2.right, 903, 104);
				up.setMVs(new float[] {2, 1.2f});
				up.setFireRateAll(1);
				up.setBulSpdAll(bulletspeed);
				up.activate();
				up = lonePix.spawn(6, new Vector2(-9, -3 - yrandprime), Vector2.right, 903, 104);
				up.setMVs(new float[] {2, 1.2f});
				up.setFireRateAll(1);
				up.setBulSpdAll(bulletspeed);
				up.activate();
				up = lonePix.spawn(6, new Vector2(9, 3 + yrandprime), -Vector2.right, 903, 104);
				up.setMVs(new float[] {2, 1.2f});
				up.setFireRateAll(1);
				up.setBulSpdAll(bulletspeed);
				up.activate();
				up = lonePix.spawn(6, new Vector2(9, -3 - yrandprime), -Vector2.right, 903, 104);
				up.setMVs(new float[] {2, 1.2f});
				up.setFireRateAll(1);
				up.setBulSpdAll(bulletspeed);
				up.activate();
				yield return new WaitForSeconds(2f);
			}
			// Round 1: four enemies on the top and bottom edges heading vertically inward, in two
			// columns.
			if(i % 2 == 1) {
				float bulletspeed = 1.5f;
				// xrandprime is -3 to 2, so the columns sit at x = 3 + xrandprime (0 to 5) and its
				// negation. At -3 both columns land on x = 0, so each edge gets two enemies at the
				// same spot.
				float xrandprime = Random.Range (-3, 3);
				up = lonePix.spawn(6, new Vector2(3 + xrandprime, DungeonMaster.yBound), -Vector2.up, 903, 104);
				up.setMVs(new float[] {2, 1.2f});
				up.setFireRateAll(1);
				up.setBulSpdAll(bulletspeed);
				up.activate();
				up = lonePix.spawn(6, new Vector2(3 + xrandprime, -DungeonMaster.yBound), Vector2.up, 903, 104);
				up.setMVs(new float[] {2, 1.2f});
				up.setFireRateAll(1);
				up.setBulSpdAll(bulletspeed);
				up.activate();
				up = lonePix.spawn(6, new Vector2(-3 - xrandprime, DungeonMaster.yBound), -Vector2.up, 903, 104);
				up.setMVs(new float[] {2, 1.2f});
				up.setFireRateAll(1);
				up.setBulSpdAll(bulletspeed);
				up.activate();
				up = lonePix.spawn(6, new Vector2(-3 - xrandprime, -DungeonMaster.yBound), Vector2.up, 903, 104);
				up.setMVs(new float[] {2, 1.2f});
				up.setFireRateAll(1);
				up.setBulSpdAll(bulletspeed);
				up.activate();
				yield return new WaitForSeconds(2f);
			}
		}
		// Scheduled only after both rounds and their waits have finished.
		wm.nextWave(2f);
	}
	
	/// <summary>
	/// choice (0 to 3) picks one pair of spawn points. Pattern 344 is placed five times from each
	/// point, 0.2 s apart (0.8 s in all). Each branch makes its own wm.nextWave(2f) call.
	/// </summary>
	private static IEnumerator Ixmelix_PowerupSpawn() {
		int choice = Random.Range (0, 4);
		if(choice == 0) {
			// choice 0: midpoints of the right and left edges, each pointing across toward the
			// other.
			pix.placePattern (344, new Vector3(DungeonMaster.xBound, 0, 0), -Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(DungeonMaster.xBound, 0, 0), -Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(DungeonMaster.xBound, 0, 0), -Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(DungeonMaster.xBound, 0, 0), -Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(DungeonMaster.xBound, 0, 0), -Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 1, 6);
			wm.nextWave(2f);
		}
		else if(choice == 1) {
			// choice 1: top and bottom centres, with horizontal directions: -right from the top
			// and right from the bottom.
			pix.placePattern (344, new Vector3(0, DungeonMaster.yBound, 0), -Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(0, -DungeonMaster.yBound, 0), Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(0, DungeonMaster.yBound, 0), -Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(0, -DungeonMaster.yBound, 0), Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(0, DungeonMaster.yBound, 0), -Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(0, -DungeonMaster.yBound, 0), Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(0, DungeonMaster.yBound, 0), -Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(0, -DungeonMaster.yBound, 0), Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(0, DungeonMaster.yBound, 0), -Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(0, -DungeonMaster.yBound, 0), Vector2.right, 1, 6);
			wm.nextWave(2f);
		}
		else if(choice == 2) {
			// choice 2: top-right and bottom-left corners, each pointing horizontally inward.
			pix.placePattern (344, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound, 0), -Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(-DungeonMaster.xBound, -DungeonMaster.yBound, 0), Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound, 0), -Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(-DungeonMaster.xBound, -DungeonMaster.yBound, 0), Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound, 0), -Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(-DungeonMaster.xBound, -DungeonMaster.yBound, 0), Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound, 0), -Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(-DungeonMaster.xBound, -DungeonMaster.yBound, 0), Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound, 0), -Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(-DungeonMaster.xBound, -DungeonMaster.yBound, 0), Vector2.right, 1, 6);
			wm.nextWave(2f);
		}
		else {
			// choice 3: top-left and bottom-right corners, the other diagonal pair.
			pix.placePattern (344, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound, 0), Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(DungeonMaster.xBound, -DungeonMaster.yBound, 0), -Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound, 0), Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(DungeonMaster.xBound, -DungeonMaster.yBound, 0), -Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound, 0), Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(DungeonMaster.xBound, -DungeonMaster.yBound, 0), -Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound, 0), Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(DungeonMaster.xBound, -DungeonMaster.yBound, 0), -Vector2.right, 1, 6);
			yield return new WaitForSeconds(0.2f);
			pix.placePattern (344, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound, 0), Vector2.right, 1, 6);
			pix.placePattern (344, new Vector3(DungeonMaster.xBound, -DungeonMaster.yBound, 0), -Vector2.right, 1, 6);
			wm.nextWave(2f);
		}
	}

	/// <summary>
	/// Two type-6 enemies start at x = ±9, y = 0, facing each other. The only yield is the final
	/// yield break, which makes the method an iterator. So the whole body runs in the first step,
	/// and wm.nextWave(10f) is called right after spawning.
	/// </summary>
	private static IEnumerator theLegendaryBees() {
		Enemy left = pix.lonePix.spawn(6, new Vector3(-9, 0, 0), Vector2.right, 0, 15);
		// setLinear gets the inward unit vector and an outward vector of half that length; the
		// right enemy gets the mirror image.
		left.setLinear (Vector2.right, -Vector2.right*0.5f);
		left.activate();

		Enemy right = pix.lonePix.spawn(6, new Vector3(9, 0, 0), -Vector2.right, 0, 15);
		right.setLinear (-Vector2.right, Vector2.right*0.5f);
		right.activate();
		wm.nextWave(10f);
		yield break;
	}

	

	/// <summary>
	/// Like theLegendaryBees, this has no waits, so spawning and wm.nextWave(8f) all happen in the
	/// coroutine's first step.
	/// </summary>
	private static IEnumerator EasiestPokers() {
		// The integer Range gives i = 2 or 3, used as placePattern's fourth argument. The float
		// Range gives accel anywhere from 0.4 to 0.6.
		int i = Random.Range (2, 4);
		float accel = Random.Range(0.4f, 0.6f);
		// Pattern 350 is placed at the origin with a zero direction vector, before any enemy is
		// spawned.
		pix.placePattern (350, Vector2.zero, Vector2.zero, i, 0, 1.5f, 8f);
		// Eight type-1 enemies follow: four at the edge midpoints (±9, 0) and (0, ±5), and four at
		// the corners (±9, ±5). Each faces the centre and gets setLinear(direction × 2, -direction
		// × accel), fire rate 0.4 and bullet speed 1.5.
		Enemy e = pix.lonePix.spawn (1, new Vector3(9f, 0, 0), -Vector2.right, 0, 104);
		e.setLinear (-Vector2.right*2f, Vector2.right*accel);
		e.setFireRateAll (0.4f);
		e.setBulSpdAll (1.5f);
		e.activate();
		Enemy a = pix.lonePix.spawn (1, new Vector3(-9f, 0, 0), Vector2.right, 0, 104);
		a.setLinear (Vector2.right*2f, -Vector2.right*accel);
		a.setFireRateAll (0.4f);
		a.setBulSpdAll (1.5f);
		a.activate();
		Enemy b = pix.lonePix.spawn (1, new Vector3(0f, 5f, 0), -Vector2.up, 0, 104);
		b.setLinear (-Vector2.up*2f, Vector2.up*accel);
		b.setFireRateAll (0.4f);
		b.setBulSpdAll (1.5f);
		b.activate();
		Enemy c = pix.lonePix.spawn (1, new Vector3(0f, -5f, 0), Vector2.up, 0, 104);
		c.setLinear (Vector2.up*2f, -Vector2.up*accel);
		c.setFireRateAll (0.4f);
		c.setBulSpdAll (1.5f);
		c.activate();
		// The diagonal directions are not normalised. (-1, -1) × 2 has length about 2.83 against 2
		// for the axis enemies, and accel 0.5 gives a second vector of length about 0.71.
		Enemy d = pix.lonePix.spawn (1, new Vector3(9f, 5f, 0), -Vector2.right - Vector2.up, 0, 104);
		d.setLinear ((-Vector2.right - Vector2.up)*2f, (Vector2.right + Vector2.up)*accel);
		d.setFireRateAll (0.4f);
		d.setBulSpdAll (1.5f);
		d.activate();
		Enemy f = pix.lonePix.spawn (1, new Vector3(-9f, 5, 0), Vector2.right - Vector2.up, 0, 104);
		f.setLinear ((Vector2.right - Vector2.up)*2f, (-Vector2.right+ Vector2.up)*accel);
		f.setFireRateAll (0.4f);
		f.setBulSpdAll (1.5f);
		f.activate();
		Enemy g = pix.lonePix.spawn (1, new Vector3(-9, -5, 0), Vector2.right + Vector2.up, 0, 104);
		g.setLinear ((Vector2.right + Vector2.up)*2f, ( -Vector2.right- Vector2.up)*accel);
		g.setFireRateAll (0.4f);
		g.setBulSpdAll (1.5f);
		g.activate();
		Enemy h = pix.lonePix.spawn (1, new Vector3(9f, -5, 0), -Vector2.right + Vector2.up, 0, 104);
		h.setLinear ((-Vector2.right + Vector2.up)*2f, (Vector2.right - Vector2.up)*accel);
		h.setFireRateAll (0.4f);
		h.setBulSpdAll (1.5f);
		h.activate();
		// Called at once, in the same step that spawned the eight enemies and the pattern.
		wm.nextWave (8f);
		yield break;
	}
}
