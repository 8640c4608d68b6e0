/*
 * Spawns timed groups of three enemies from the four corner positions (±9, ±6) for as long as
 * wm.bossCount stays above zero. The static coroutine spawnBlues rolls one of fifteen equally
 * likely layouts, creates each enemy through lonePix.spawn, and configures it with setMVs and
 * weapons[4].setFireRate before calling activate. It then waits 7.5 seconds and checks the boss
 * count again. Each spawned enemy is held only in a reused local, so nothing here tracks, counts
 * or removes the enemies after activation.
 */
using UnityEngine;
using System.Collections;

public partial class H_Waves : MonoBehaviour {

	/// <summary>
	/// The method is a coroutine, so it does nothing until a MonoBehaviour iterates it through
	/// StartCoroutine. Because it is static, it can reach wm and lonePix only as static members or
	/// types. Each iteration of the loop yields exactly once, at the 7.5 second wait, so all
	/// enemies of one layout are spawned within the same frame.
	/// </summary>
	private static IEnumerator spawnBlues() {
		// This is the base fire rate for the first enemy of every trio. The other two enemies in
		// each trio get FIRE - 0.25, which is 0.75 with this value, so changing FIRE shifts both
		// rates together.
		float FIRE = 1f;
		// The count is read before the first wave and again after every wait. If it is zero or
		// negative when the coroutine starts, nothing spawns. If it drops to zero during a wait,
		// no further wave appears. A wave that has already spawned is unaffected either way.
		while (wm.bossCount > 0) {
			// The integer overload of Random.Range excludes its upper bound, so rng is 0 to 14,
			// and each value has a 1/15 chance. Counting the branches below, each corner appears
			// in 8 of the 15 layouts. The expected number of enemies per wave is (12 + 6·6 + 4·9 +
			// 4·3) / 15 = 96 / 15 = 6.4.
			int rng = Random.Range(0,15);
			Enemy pix;
			// Case 0 is the only layout that uses all four corners, spawning 12 enemies. It places
			// them top-right, top-left, bottom-right, then bottom-left. Every corner block in the
			// file is the same trio: one spawn with first argument 1 at rate FIRE, followed by two
			// spawns with first argument 6 at rate FIRE - 0.25.
			if (rng == 0) {
				// Every spawn call in the file passes the same direction, -Vector2.right (that is,
				// (-1, 0)), and the same trailing 104 and 637. Only the first argument and the
				// corner position vary between calls.
				pix = lonePix.spawn(1, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				// In each setMVs array, the first two values carry the same signs as the spawn
				// corner. Across a trio, the magnitudes of those two values are (5.5, 4.5), (5.5,
				// 4) and (5, 4.5). The third and fourth values are 3 and 5 in every call. The
				// fifth value identifies the corner: 5 for (9, 6), 6 for (-9, 6), 7 for (9, -6)
				// and 8 for (-9, -6).
				pix.setMVs(new float[] {5.5f,4.5f,3f,5f,5f});
				// Indexing weapons[4] requires the enemy to have at least five weapons; otherwise
				// it throws IndexOutOfRangeException and ends the coroutine. The first enemy of
				// each trio gets the full FIRE value of 1.
				pix.weapons[4].setFireRate(FIRE);
				// Every enemy here is fully configured before activate is called. New entries
				// should keep the same spawn, setMVs, setFireRate, activate order.
				pix.activate();
				// Overwriting pix drops this method's only reference to the previous enemy. That
				// enemy stays alive only through whatever spawn or activate registered it with.
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,4f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,4.5f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				// This is the top-left trio. Its x values are the negatives of the top-right
				// trio's, and its fifth setMVs value is 6. Its two rate-0.75 spawns list the (5,
				// 4.5) and (5.5, 4) points in the reverse order from the top-right block.
				pix = lonePix.spawn(1, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				// This is the bottom-right trio: y values are negated relative to the top-right
				// trio, and the fifth setMVs value is 7.
				pix = lonePix.spawn(1, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				// This is the bottom-left trio: both coordinates are negated relative to the
				// top-right trio, and the fifth setMVs value is 8.
				pix = lonePix.spawn(1, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
			}
			else if (rng == 1) {
				// Case 1 uses the two top corners, top-right then top-left, for 6 enemies. Its
				// blocks match the corresponding blocks in case 0.
				pix = lonePix.spawn(1, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,4.5f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,4f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,4.5f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(1, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
			}
			else if (rng == 2) {
				// Case 2 uses the two bottom corners, bottom-right then bottom-left, for 6
				// enemies.
				pix = lonePix.spawn(1, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(1, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
			}
			else if (rng == 3) {
				// Case 3 uses the right side, top-right then bottom-right, for 6 enemies.
				pix = lonePix.spawn(1, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,4.5f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,4f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,4.5f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(1, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
			}
			else if (rng == 4) {
				// Case 4 uses the left side, top-left then bottom-left, for 6 enemies.
				pix = lonePix.spawn(1, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(1, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
			}
			else if (rng == 5) {
				// Case 5 uses one diagonal, top-right and bottom-left, for 6 enemies.
				pix = lonePix.spawn(1, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,4.5f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,4f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,4.5f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(1, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
			}
			else if (rng == 6) {
				// Case 6 uses the other diagonal, top-left and bottom-right, for 6 enemies.
				// Together with cases 1 to 5, it covers all six pairs of corners.
				pix = lonePix.spawn(1, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(1, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
			}
			else if (rng == 7) {
				// Case 7 uses every corner except top-left, in the order top-right, bottom-left,
				// bottom-right, for 9 enemies.
				pix = lonePix.spawn(1, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,4.5f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,4f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,4.5f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(1, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(1, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
			}
			else if (rng == 8) {
				// Case 8 uses every corner except bottom-right, in the order top-right,
				// bottom-left, top-left, for 9 enemies.
				pix = lonePix.spawn(1, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,4.5f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,4f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,4.5f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(1, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(1, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
			}
			else if (rng == 9) {
				// Case 9 uses every corner except bottom-left, in the order top-right, top-left,
				// bottom-right, for 9 enemies.
				pix = lonePix.spawn(1, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,4.5f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,4f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,4.5f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(1, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(1, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
			}
			else if (rng == 10) {
				// Case 10 uses every corner except top-right, in the order top-left, bottom-right,
				// bottom-left, for 9 enemies. Cases 7 to 10 together leave out each corner once.
				pix = lonePix.spawn(1, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(1, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(1, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
			}
			else if (rng == 11) {
				// Case 11 is a single top-left trio of 3 enemies.
				pix = lonePix.spawn(1, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,4.5f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,4f,3f,5f,6f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
			}
			else if (rng == 12) {
				// Case 12 is a single bottom-left trio of 3 enemies.
				pix = lonePix.spawn(1, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5f,-4.5f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(-9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {-5.5f,-4f,3f,5f,8f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
			}
			else if (rng == 13) {
				// Case 13 is a single bottom-right trio of 3 enemies.
				pix = lonePix.spawn(1, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,-4.5f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, -6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,-4f,3f,5f,7f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
			}
			else if (rng == 14) {
				// Case 14 is a single top-right trio of 3 enemies. Because rng can only be 0 to
				// 14, every roll matches exactly one branch, and no wave is ever empty. Adding a
				// layout means widening the Random.Range bound as well.
				pix = lonePix.spawn(1, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,4.5f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5.5f,4f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
				pix = lonePix.spawn(6, new Vector2(9f, 6f), -Vector2.right, 104, 637);
				pix.setMVs(new float[] {5f,4.5f,3f,5f,5f});
				pix.weapons[4].setFireRate(FIRE-0.25f);
				pix.activate();
			}
			// The interval is fixed and does not depend on how many enemies spawned or whether
			// earlier ones are still alive. WaitForSeconds runs on scaled time, so setting
			// Time.timeScale to 0 holds the next wave.
			yield return new WaitForSeconds(7.5f);
		}
        // This is reached only when the loop condition fails after a wait or at start. It finishes
        // the coroutine, and no further waves can come from this instance.
        yield break;
	}
}
