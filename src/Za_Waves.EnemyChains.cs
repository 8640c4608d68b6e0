/*
 * Spawns one randomized preset enemy formation as a Unity coroutine, then asks the wave manager
 * for the next wave. A random branch picks one of seven entry edges or corners. It spawns a leader
 * plus a chain of followers, and each follower gets an earlier enemy as its targetEnemy, so the
 * group forms a tree of pursuers behind the leader. After a one-second pause, a second random
 * choice sends two trios of a different spawn type in from opposite corners, one second apart. All
 * spawning goes through the shared lonePix.spawn helper, positions are measured from the
 * DungeonMaster bounds, and the final hand-off goes through wm.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

/*
In this file are a variety of preset enemy spawn orders (essentially mini-waves).

Waves spawn clusters of enemies with some sort of cool rule attached to it.
AKA. A way to achieve complex spawn rules.

The functions also have sample 'tracking' code that allow each enemy to be aware of another enemy's status
and act accordingly.
*/

public partial class Za_Waves : MonoBehaviour {

	/// <summary>
	/// Static coroutine, so nothing runs until a caller starts it with StartCoroutine. The whole
	/// chain spawns in the first frame. The method then pauses for two one-second waits, which use
	/// scaled game time as WaitForSeconds does, before calling wm.nextWave. If the hosting object
	/// is disabled meanwhile, the coroutine stops and the later trios and the hand-off never
	/// happen.
	/// </summary>
	static IEnumerator Belvodex_Wave21() {
		
		//Initialize speed and random values. Rand1 determines the location and direction from which enemies spawn;
		//Rand2 determines the corners from which the follow-up group enters.
		int spd = Random.Range(4, 7);
		// Unity's integer Random.Range excludes its upper bound. So spd above is 4, 5 or 6, rand
		// is 0 through 6, and exactly one of the seven rand branches below runs.
		int rand = Random.Range(0, 7);
		// Likewise 0 or 1, selecting one of the two corner-pair branches after the pause. It is
		// drawn up front, independently of rand.
		int rand2 = Random.Range(0, 2);
		
		// rand 0: the group enters from the right edge at mid-height and moves left. Each branch
		// declares its own en1 to en11 locals because the if blocks are separate scopes, and the
		// same names are reused in every branch and in the rand2 section.
		if (rand == 0) {
			Enemy en1;
			Enemy en2;
			Enemy en3;
			Enemy en4;
			Enemy en5;
			Enemy en6;
			Enemy en7;
			Enemy en8;
			Enemy en9;
			Enemy en10;
			Enemy en11;
			en1 = lonePix.spawn(6, new Vector2 (DungeonMaster.xBound + 1f, 0), -Vector2.right * spd, 103, 108, 45); //walks across the screen.
			// spd is converted to float as the second entry, so this array scales with the same 4
			// to 6 roll as the spawn velocity.
			en1.setMVs(new float[] {5f, spd});
			en1.activate();
			// The escorts start half a unit further out than the leader and half a unit above or
			// below it, with the same velocity, so they enter trailing it. A targetEnemy link can
			// only be set once its target has been spawned, which is why the spawn order en1, en2,
			// and so on follows the chain order.
			en2 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1.5f, .5f), -Vector2.right * spd, 7, 108, 35); //exlcusively targets en1.
			en2.targetEnemy = en1;
			// Each tier of the chain uses a fixed four-entry array that is identical across all
			// seven branches: 1.5/15/0/12 for en2 and en3, 2.5/15/1/6 for en4 and en5, 1/15/0/3
			// for en6 and en7, 2/15/1/3 for en8 and en9, and 1/15/0/1 for the last tier. The fire
			// rates also rise by tier, from .45 to .75 to .85.
			en2.setMVs(new float[] {1.5f, 15f, 0f, 12f});
			en2.setFireRateAll(.45f);
			// spd and 2 are both ints, so this is integer division and the fraction is dropped:
			// spd 4 or 5 gives 2, and spd 6 gives 3.
			en2.setBulSpdAll (spd/2);
			en2.activate ();
			en3 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1.5f, -.5f), -Vector2.right * spd, 7, 108, 35); //exlcusively targets en1.
			en3.targetEnemy = en1;
			en3.setMVs(new float[] {1.5f, 15f, 0f, 12f});
			en3.setFireRateAll(.45f);
			en3.setBulSpdAll (spd/2);
			en3.activate();
			// en4 and en5 use the same spawn arguments except that the last one differs only in
			// sign, 300 versus -300. They aim at en2 and en3 respectively, giving the chain two
			// parallel branches off the leader's escorts.
			en4 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1.5f, -.5f), -Vector2.right * spd, 7, 300); //ecxlusively targets en2.
			en4.targetEnemy = en2;
			en4.setMVs(new float[] {2.5f, 15f, 1f, 6f});
			en4.setFireRateAll(.75f);
			en4.setBulSpdAll (spd/2);
			en4.activate();
			en5 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1.5f, -.5f), -Vector2.right * spd, 7, -300); //ecxlusively targets en3.
			en5.targetEnemy = en3;
			en5.setMVs(new float[] {2.5f, 15f, 1f, 6f});
			en5.setFireRateAll(.75f);
			en5.setBulSpdAll (spd/2);
			en5.activate();
			// From here the chain deepens one tier at a time. en6 and en8 continue the en4 side,
			// and en7 and en9 continue the en5 side, so every target is an enemy spawned earlier
			// in this block.
			en6 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1.5f, -.5f), -Vector2.right * spd, 7, 101); //ecxlusively targets en4.
			en6.targetEnemy = en4;
			en6.setMVs(new float[] {1f, 15f, 0f, 3f});
			en6.setFireRateAll (.85f);
			// The float divisor makes this float division: spd 4, 5 or 6 gives 3.2, 4 or 4.8.
			en6.setBulSpdAll (spd/1.25f);
			en6.activate();
			en7 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1.5f, -.5f), -Vector2.right * spd, 7, 101); //ecxlusively targets en5.
			en7.targetEnemy = en5;
			en7.setMVs(new float[] {1f, 15f, 0f, 3f});
			en7.setFireRateAll (.85f);
			en7.setBulSpdAll (spd/1.25f);
			en7.activate();
			en8 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1.5f, -.5f), -Vector2.right * spd, 7, 6); //ecxlusively targets en6.
			en8.targetEnemy = en6;
			en8.setMVs(new float[] {2f, 15f, 1f, 3f});
			en8.setFireRateAll (.85f);
			en8.setBulSpdAll (spd/1.25f);
			en8.activate();
			en9 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1.5f, -.5f), -Vector2.right * spd, 7, 6); //ecxlusively targets en7.
			en9.targetEnemy = en7;
			en9.setMVs (new float[] {2f, 15f, 1f, 3f});
			en9.setFireRateAll (.85f);
			en9.setBulSpdAll (spd/1.25f);
			en9.activate();
			// en10 and en11 attach to the middle of the chain, en5 and en6, rather than to its
			// deepest members. Unlike the other followers, they get no setFireRateAll call here.
			en10 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1.5f, -.5f), -Vector2.right * spd, 7, 114); //ecxlusively targets en5.
			en10.targetEnemy = en5;
			en10.setMVs (new float[] {1f, 15f, 0f, 1f});
			// Float division again: spd 4, 5 or 6 gives roughly 2.76, 3.45 or 4.14.
			en10.setBulSpdAll (spd/1.45f);
			en10.activate();
			en11 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound + 1.5f, -.5f), -Vector2.right * spd, 7, 114); //ecxlusively targets en6.
			en11.targetEnemy = en6;
			en11.setMVs (new float[] { 1f, 15f, 0f, 1f });
			en11.setBulSpdAll (spd/1.45f);
			en11.activate();
		}
		
		// rand 1: the same chain, targets and per-tier settings as branch 0, entering from the top
		// edge at x 0. The leader starts one unit above the top bound, and en2 and en3 start half
		// a unit to either side of it.
		if (rand == 1) {
			Enemy en1;
			Enemy en2;
			Enemy en3;
			Enemy en4;
			Enemy en5;
			Enemy en6;
			Enemy en7;
			Enemy en8;
			Enemy en9;
			Enemy en10;
			Enemy en11;
			en1 = lonePix.spawn (6, new Vector2 (0, DungeonMaster.yBound + 1f), -Vector2.up * spd, 103, 108, 45);
			en1.setMVs (new float[] {5f, spd});
			en1.activate();
			en2 = lonePix.spawn (6, new Vector2 (.5f, DungeonMaster.yBound + 1.5f), -Vector2.up * spd, 7, 108, 35);
			en2.setMVs (new float[] {1.5f, 15f, 0f, 12f});
			en2.targetEnemy = en1;
			en2.setFireRateAll (.45f);
			en2.setBulSpdAll (spd/2);
			en2.activate ();
			en3 = lonePix.spawn (6, new Vector2 (-.5f, DungeonMaster.yBound + 1.5f), -Vector2.up * spd, 7, 108, 35);
			en3.setMVs (new float[] { 1.5f, 15f, 0f, 12f});
			en3.targetEnemy = en1;
			en3.setFireRateAll (.45f);
			en3.setBulSpdAll (spd/2);
			en3.activate();
			en4 = lonePix.spawn (6, new Vector2 (-.5f, DungeonMaster.yBound + 1.5f), -Vector2.up * spd, 7, 300);
			en4.setMVs(new float[] { 2.5f, 15f, 1f, 6f });
			en4.targetEnemy = en2;
			en4.setFireRateAll (.75f);
			en4.setBulSpdAll (spd/2);
			en4.activate();
			en5 = lonePix.spawn (6, new Vector2 (-.5f, DungeonMaster.yBound + 1.5f), -Vector2.up * spd, 7, -300);
			en5.setMVs (new float[] { 2.5f, 15f, 1f, 6f} );
			en5.targetEnemy = en3;
			en5.setFireRateAll (.75f);
			en5.setBulSpdAll (spd/2);
			en5.activate();
			en6 = lonePix.spawn (6, new Vector2 (-.5f, DungeonMaster.yBound + 1.5f), -Vector2.up * spd, 7, 101);
			en6.setMVs(new float[] { 1f, 15f, 0f, 3f });
			en6.targetEnemy = en4;
			en6.setFireRateAll (.85f);
			en6.setBulSpdAll (spd/1.25f);
			en6.activate();
			en7 = lonePix.spawn (6, new Vector2 (-.5f, DungeonMaster.yBound + 1.5f), -Vector2.up * spd, 7, 101);
			en7.setMVs (new float[] { 1f, 15f, 0f, 3f });
			en7.targetEnemy = en5;
			en7.setFireRateAll (.85f);
			en7.setBulSpdAll (spd/1.25f);
			en7.activate();
			en8 = lonePix.spawn (6, new Vector2 (-.5f, DungeonMaster.yBound + 1.5f), -Vector2.right * spd, 7, 6);
			en8.targetEnemy = en6;
			en8.setMVs (new float[] { 2f, 15f, 1f, 3f });
			en8.setFireRateAll (.85f);
			en8.setBulSpdAll (spd/1.25f);
			en8.activate();
			en9 = lonePix.spawn (6, new Vector2 (-.5f, DungeonMaster.yBound + 1.5f), -Vector2.right * spd, 7, 6);
			en9.targetEnemy = en7;
			en9.setMVs (new float[] { 2f, 15f, 1f, 3f });
			en9.setFireRateAll (.85f);
			en9.setBulSpdAll (spd/1.25f);
			en9.activate();
			en10 = lonePix.spawn (6, new Vector2 (-.5f, DungeonMaster.yBound + 1.5f), -Vector2.right * spd, 7, 114);
			en10.targetEnemy = en5;
			en10.setMVs (new float[] { 1f, 15f, 0f, 1f });
			en10.setBulSpdAll (spd/1.45f);
			en10.activate();
			en11 = lonePix.spawn (6, new Vector2 (-.5f, DungeonMaster.yBound + 1.5f), -Vector2.right * spd, 7, 114);
			en11.targetEnemy = en6;
			en11.setMVs (new float[] { 1f, 15f, 0f, 1f });
			en11.setBulSpdAll (spd/1.45f);
			en11.activate();
		}
		
		// rand 2: enters from the top-right corner heading diagonally down-left. The direction
		// (-1, -1) is not normalized, so the velocity's magnitude is about 1.41 times spd, for
		// example about 5.66 when spd is 4. That makes the diagonal entries faster than the edge
		// entries of branches 0, 1 and 4.
		if (rand == 2) {
			Enemy en1;
			Enemy en2;
			Enemy en3;
			Enemy en4;
			Enemy en5;
			Enemy en6;
			Enemy en7;
			Enemy en8;
			Enemy en9;
			Enemy en10;
			Enemy en11;
			// The leader starts one unit beyond both bounds. The followers start 1.5 or 2 units
			// out, so they sit just outside the corner and behind the leader along its path.
			en1 = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound + 1f, DungeonMaster.yBound + 1f), new Vector2 (-1f, -1f) * spd, 103, 108, 45);
			en1.setMVs (new float[] {5f, spd});
			en1.activate();
			en2 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound + 1.5f, DungeonMaster.yBound + 1.5f), new Vector2 (-1f, -1f) * spd, 7, 108, 35);
			en2.targetEnemy = en1;
			en2.setMVs (new float[] { 1.5f, 15f, 0f, 12f});
			en2.setFireRateAll (.45f);
			en2.setBulSpdAll (spd/2);
			en2.activate ();
			// en3 and every later follower share the point xBound + 2, half a unit further out in
			// x than en2, so they stack on top of one another at spawn.
			en3 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound + 2f, DungeonMaster.yBound + 1.5f), new Vector2 (-1f, -1f) * spd, 7, 108, 35);
			en3.targetEnemy = en1;
			en3.setMVs (new float[] { 1.5f, 15f, 0f, 12f});
			en3.setFireRateAll (.45f);
			en3.setBulSpdAll (spd/2);
			en3.activate();
			en4 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound + 2f, DungeonMaster.yBound + 1.5f), new Vector2 (-1f, -1f) * spd, 7, 300);
			en4.targetEnemy = en2;
			en4.setMVs (new float[] { 2.5f, 15f, 1f, 6f });
			en4.setFireRateAll (.75f);
			en4.setBulSpdAll (spd/2);
			en4.activate();
			en5 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound + 2f, DungeonMaster.yBound + 1.5f), new Vector2 (-1f, -1f) * spd, 7, -300);
			en5.targetEnemy = en3;
			en5.setMVs (new float[] { 2.5f, 15f, 1f, 6f });
			en5.setFireRateAll (.75f);
			en5.setBulSpdAll (spd/2);
			en5.activate();
			en6 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound + 2f, DungeonMaster.yBound + 1.5f), new Vector2 (-1f, -1f) * spd, 7, 101);
			en6.targetEnemy = en4;
			en6.setMVs (new float[] { 1f, 15f, 0f, 3f });
			en6.setFireRateAll (.85f);
			en6.setBulSpdAll (spd/1.25f);
			en6.activate();
			en7 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound + 2f, DungeonMaster.yBound + 1.5f), new Vector2 (-1f, -1f) * spd, 7, 101);
			en7.targetEnemy = en5;
			en7.setMVs (new float[] { 1f, 15f, 0f, 3f });
			en7.setFireRateAll (.85f);
			en7.setBulSpdAll (spd/1.25f);
			en7.activate();
			en8 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound + 2f, DungeonMaster.yBound + 1.5f), new Vector2 (-1f, -1f) * spd, 7, 6);
			en8.targetEnemy = en6;
			en8.setMVs (new float[] { 2f, 15f, 1f, 3f});
			en8.setFireRateAll (.85f);
			en8.setBulSpdAll (spd/1.25f);
			en8.activate();
			en9 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound + 2f, DungeonMaster.yBound + 1.5f), new Vector2 (-1f, -1f) * spd, 7, 6);
			en9.targetEnemy = en7;
			en9.setMVs (new float[] { 2f, 15f, 1f, 3f});
			en9.setFireRateAll (.85f);
			en9.setBulSpdAll (spd/1.25f);
			en9.activate();
			en10 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound + 2f, DungeonMaster.yBound + 1.5f), new Vector2 (-1f, -1f) * spd, 7, 114);
			en10.targetEnemy = en5;
			en10.setMVs (new float[] { 1f, 15f, 0f, 1f });
			en10.setBulSpdAll (spd/1.45f);
			en10.activate();
			en11 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound + 2f, DungeonMaster.yBound + 1.5f), new Vector2 (-1f, -1f) * spd, 7, 114);
			en11.targetEnemy = en6;
			en11.setMVs (new float[] { 1f, 15f, 0f, 1f });
			en11.setBulSpdAll (spd/1.45f);
			en11.activate();
		}
		
		// rand 3: enters from the top-left corner, one unit beyond both bounds for the leader. The
		// leader and its first escorts move diagonally down-right with the same 1.41 speed factor
		// as branch 2.
		if (rand == 3) {
			Enemy en1;
			Enemy en2;
			Enemy en3;
			Enemy en4;
			Enemy en5;
			Enemy en6;
			Enemy en7;
			Enemy en8;
			Enemy en9;
			Enemy en10;
			Enemy en11;
			en1 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 1f, DungeonMaster.yBound + 1f), new Vector2 (1, -1f) * spd, 103, 108, 45);
			en1.setMVs (new float[] {5f, spd});
			en1.activate();
			en2 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 1.5f, DungeonMaster.yBound + 1.5f), new Vector2 (1, -1) * spd, 7, 108, 35);
			en2.targetEnemy = en1;
			en2.setMVs (new float[] { 1.5f, 15f, 0f, 12f});
			en2.setFireRateAll (.45f);
			en2.setBulSpdAll (spd/2);
			en2.activate ();
			en3 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, DungeonMaster.yBound + 1.5f), new Vector2 (1, -1) * spd, 7, 108, 35);
			en3.targetEnemy = en1;
			en3.setMVs (new float[] { 1.5f, 15f, 0f, 12f});
			en3.setFireRateAll (.45f);
			en3.setBulSpdAll (spd/2);
			en3.activate();
			en4 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, DungeonMaster.yBound + 1.5f), new Vector2 (1, -1) * spd, 7, 300);
			en4.targetEnemy = en2;
			en4.setMVs (new float[] { 2.5f, 15f, 1f, 6f });
			en4.setFireRateAll (.75f);
			en4.setBulSpdAll (spd/2);
			en4.activate();
			en5 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, DungeonMaster.yBound + 1.5f), new Vector2 (1, -1) * spd, 7, -300);
			en5.targetEnemy = en3;
			en5.setMVs (new float[] { 2.5f, 15f, 1f, 6f });
			en5.setFireRateAll (.75f);
			en5.setBulSpdAll (spd/2);
			en5.activate();
			en6 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, DungeonMaster.yBound + 1.5f), new Vector2 (1, -1) * spd, 7, 101);
			en6.targetEnemy = en4;
			en6.setMVs (new float[] { 1f, 15f, 0f, 3f });
			en6.setFireRateAll (.85f);
			en6.setBulSpdAll (spd/1.25f);
			en6.setBulSpdAll (spd/2);en6.activate();
			en7 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, DungeonMaster.yBound + 1.5f), new Vector2 (1, -1) * spd, 7, 101);
			en7.targetEnemy = en5;
			en7.setMVs (new float[] { 1f, 15f, 0f, 3f });
			en7.setFireRateAll (.85f);
			en7.setBulSpdAll (spd/1.25f);
			en7.setBulSpdAll (spd/2);en7.activate();
			en8 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, DungeonMaster.yBound + 1.5f), new Vector2 (-1f, -1f) * spd, 7, 6);
			en8.targetEnemy = en6;
			en8.setMVs (new float[] { 2f, 15f, 1f, 3f});
			en8.setFireRateAll (.85f);
			en8.setBulSpdAll (spd/1.25f);
			en8.setBulSpdAll (spd/2);en8.activate();
			en9 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, DungeonMaster.yBound + 1.5f), new Vector2 (-1f, -1f) * spd, 7, 6);
			en9.targetEnemy = en7;
			en9.setMVs (new float[] { 2f, 15f, 1f, 3f });
			en9.setFireRateAll (.85f);
			en9.setBulSpdAll (spd/1.25f);
			en9.setBulSpdAll (spd/2);en9.activate();
			en10 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, DungeonMaster.yBound + 1.5f), new Vector2 (-1f, -1f) * spd, 7, 114);
			en10.targetEnemy = en5;
			en10.setMVs (new float[] { 1f, 15f, 0f, 1f});
			en10.setBulSpdAll (spd/1.45f);
			en10.setBulSpdAll (spd/2);en10.activate();
			en11 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, DungeonMaster.yBound + 1.5f), new Vector2 (-1f, -1f) * spd, 7, 114);
			en11.targetEnemy = en6;
			en11.setMVs (new float[] { 1f, 15f, 0f, 1f });
			en11.setBulSpdAll (spd/1.45f);
			en11.setBulSpdAll (spd/2);en11.activate();
		}
		
		// rand 4: enters from the left edge at mid-height, moving right. The leader starts exactly
		// at -xBound rather than one unit beyond it. All followers share the point 1.5 units
		// further out, so en2 and en3 overlap here instead of splitting above and below.
		if (rand == 4) {
			Enemy en1;
			Enemy en2;
			Enemy en3;
			Enemy en4;
			Enemy en5;
			Enemy en6;
			Enemy en7;
			Enemy en8;
			Enemy en9;
			Enemy en10;
			Enemy en11;
			en1 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound, 0), Vector2.right * spd, 103, 108, 45);
			en1.setMVs (new float[] {5f, spd});
			en1.activate();
			en2 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 1.5f, 0), Vector2.right * spd, 7, 108, 35);
			en2.setMVs (new float[] { 1.5f, 15f, 0f, 12f});
			en2.targetEnemy = en1;
			en2.setFireRateAll (.45f);
			en2.setBulSpdAll (spd/2);
			en2.activate ();
			en3 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 1.5f, 0), Vector2.right * spd, 7, 108, 35);
			en3.setMVs (new float[] { 1.5f, 15f, 0f, 12f});
			en3.targetEnemy = en1;
			en3.setFireRateAll (.45f);
			en3.setBulSpdAll (spd/2);
			en3.activate();
			en4 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 1.5f, 0), Vector2.right * spd, 7, 300);
			en4.setMVs (new float[] { 2.5f, 15f, 1f, 6f });
			en4.targetEnemy = en2;
			en4.setFireRateAll (.75f);
			en4.setBulSpdAll (spd/2);
			en4.activate();
			en5 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 1.5f, 0), Vector2.right * spd, 7, -300);
			en5.setMVs (new float[] { 2.5f, 15f, 1f, 6f} );
			en5.targetEnemy = en3;
			en5.setFireRateAll (.75f);
			en5.setBulSpdAll (spd/2);
			en5.activate();
			en6 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 1.5f, 0), Vector2.right * spd, 7, 101);
			en6.setMVs (new float[] { 1f, 15f, 0f, 3f });
			en6.targetEnemy = en4;
			en6.setFireRateAll (.85f);
			en6.setBulSpdAll (spd/1.25f);
			en6.activate();
			en7 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 1.5f, 0), Vector2.right * spd, 7, 101);
			en7.setMVs (new float[] { 1f, 15f, 0f, 3f });
			en7.targetEnemy = en5;
			en7.setFireRateAll (.85f);
			en7.setBulSpdAll (spd/1.25f);
			en7.activate();
			en8 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 1.5f, 0), Vector2.right * spd, 7, 6);
			en8.targetEnemy = en6;
			en8.setMVs (new float[] { 2f, 15f, 1f, 3f});
			en8.setFireRateAll (.85f);
			en8.setBulSpdAll (spd/1.25f);
			en8.activate();
			en9 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 1.5f, 0), Vector2.right * spd, 7, 6);
			en9.targetEnemy = en7;
			en9.setMVs (new float[] { 2f, 15f, 1f, 3f });
			en9.setFireRateAll (.85f);
			en9.setBulSpdAll (spd/1.25f);
			en9.activate();
			en10 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 1.5f, 0), Vector2.right * spd, 7, 114);
			en10.targetEnemy = en5;
			en10.setMVs (new float[] { 1f, 15f, 0f, 1f});
			en10.setBulSpdAll (spd/1.45f);
			en10.activate();
			en11 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 1.5f, 0), Vector2.right * spd, 7, 114);
			en11.targetEnemy = en6;
			en11.setMVs (new float[] { 1f, 15f, 0f, 1f });
			en11.setBulSpdAll (spd/1.45f);
			en11.activate();
		}
		
		// rand 5: enters from the bottom-left corner, moving diagonally up-right. The layout
		// follows branch 2 with the corner offsets moved to negative x and y.
		if (rand == 5) {
			Enemy en1;
			Enemy en2;
			Enemy en3;
			Enemy en4;
			Enemy en5;
			Enemy en6;
			Enemy en7;
			Enemy en8;
			Enemy en9;
			Enemy en10;
			Enemy en11;
			en1 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 1f, -DungeonMaster.yBound - 1f), new Vector2 (1, 1) * spd, 103, 108, 45);
			en1.setMVs (new float[] {5f, spd});
			en1.activate();
			en2 = lonePix.spawn (6, new Vector2(-DungeonMaster.xBound - 1.5f, -DungeonMaster.yBound - 1.5f), new Vector2 (1, 1) * spd, 7, 108, 35);
			en2.targetEnemy = en1;
			en2.setMVs (new float[] { 1.5f, 15f, 0f, 12f});
			en2.setFireRateAll (.45f);
			en2.setBulSpdAll (spd/2);
			en2.activate ();
			en3 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (1, 1) * spd, 7, 108, 35);
			en3.targetEnemy = en1;
			en3.setMVs (new float[] { 1.5f, 15f, 0f, 12f});
			en3.setFireRateAll (.45f);
			en3.setBulSpdAll (spd/2);
			en3.activate();
			en4 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (1, 1) * spd, 7, 300);
			en4.targetEnemy = en2;
			en4.setMVs (new float[] { 2.5f, 15f, 1f, 6f });
			en4.setFireRateAll (.75f);
			en4.setBulSpdAll (spd/2);
			en4.activate();
			en5 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (1, 1) * spd, 7, -300);
			en5.targetEnemy = en3;
			en5.setMVs (new float[] { 2.5f, 15f, 1f, 6f });
			en5.setFireRateAll (.75f);
			en5.setBulSpdAll (spd/2);
			en5.activate();
			en6 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (1, 1) * spd, 7, 101);
			en6.targetEnemy = en4;
			en6.setMVs (new float[] { 1f, 15f, 0f, 3f });
			en6.setFireRateAll (.85f);
			en6.setBulSpdAll (spd/1.25f);
			en6.activate();
			en7 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (1, 1) * spd, 7, 101);
			en7.targetEnemy = en5;
			en7.setMVs (new float[] { 1f, 15f, 0f, 3f });
			en7.setFireRateAll (.85f);
			en7.setBulSpdAll (spd/1.25f);
			en7.activate();
			en8 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (1, 1) * spd, 7, 6);
			en8.targetEnemy = en6;
			en8.setMVs (new float[] { 2f, 15f, 1f, 3f});
			en8.setFireRateAll (.85f);
			en8.setBulSpdAll (spd/1.25f);
			en8.activate();
			en9 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (1, 1) * spd, 7, 6);
			en9.targetEnemy = en7;
			en9.setMVs (new float[] { 2f, 15f, 1f, 3f });
			en9.setFireRateAll (.85f);
			en9.setBulSpdAll (spd/1.25f);
			en9.activate();
			en10 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (1, 1) * spd, 7, 114);
			en10.targetEnemy = en5;
			en10.setMVs (new float[] { 1f, 15f, 0f, 1f});
			en10.setBulSpdAll (spd/1.45f);
			en10.activate();
			en11 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound - 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (1, 1) * spd, 7, 114);
			en11.targetEnemy = en6;
			en11.setMVs (new float[] { 1f, 15f, 0f, 1f });
			en11.setBulSpdAll (spd/1.45f);
			en11.activate();
		}
		
		// rand 6: enters from the bottom-right corner, moving diagonally up-left. It is the only
		// branch that spawns thirteen enemies instead of eleven.
		if (rand == 6) {
			Enemy en1;
			Enemy en2;
			Enemy en3;
			Enemy en4;
			Enemy en5;
			Enemy en6;
			Enemy en7;
			Enemy en8;
			Enemy en9;
			Enemy en10;
			Enemy en11;
			Enemy en12;
			Enemy en13;
			en1 = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound + 1f, -DungeonMaster.yBound - 1f), new Vector2 (-1, 1) * spd, 103, 108, 45);
			en1.setMVs (new float[] {5f, spd});
			en1.activate();
			en2 = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound + 1.5f, -DungeonMaster.yBound - 1.5f), new Vector2 (-1, 1) * spd, 7, 108, 35);
			en2.targetEnemy = en1;
			en2.setMVs (new float[] { 1.5f, 15f, 0f, 12f});
			en2.setFireRateAll (.45f);
			en2.setBulSpdAll (spd/2);
			en2.activate ();
			en3 = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound + 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (-1, 1) * spd, 7, 108, 35);
			en3.targetEnemy = en1;
			en3.setMVs (new float[] { 1.5f, 15f, 0f, 12f});
			en3.setFireRateAll (.45f);
			en3.setBulSpdAll (spd/2);
			en3.activate();
			en4 = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound + 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (-1, 1) * spd, 7, 300);
			en4.targetEnemy = en2;
			en4.setMVs (new float[] { 2.5f, 15f, 1f, 6f });
			en4.setFireRateAll (.75f);
			en4.setBulSpdAll (spd/2);
			en4.activate();
			en5 = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound + 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (-1, 1) * spd, 7, -300);
			en5.targetEnemy = en3;
			en5.setMVs (new float[] { 2.5f, 15f, 1f, 6f });
			en5.setFireRateAll (.75f);
			en5.setBulSpdAll (spd/2);
			en5.activate();
			en6 = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound + 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (-1, 1) * spd, 7, 101);
			en6.targetEnemy = en4;
			en6.setMVs (new float[] { 1f, 15f, 0f, 3f });
			en6.setFireRateAll (.85f);
			en6.setBulSpdAll (spd/1.25f);
			en6.activate();
			en7 = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound + 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (-1, 1) * spd, 7, 101);
			en7.targetEnemy = en5;
			en7.setMVs (new float[] { 1f, 15f, 0f, 3f });
			en7.setFireRateAll (.85f);
			en7.setBulSpdAll (spd/1.25f);
			en7.activate();
			en8 = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound + 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (-1, 1) * spd, 7, 6);
			en8.targetEnemy = en6;
			en8.setMVs (new float[] { 2f, 15f, 1f, 3f});
			en8.setFireRateAll (.85f);
			en8.setBulSpdAll (spd/1.25f);
			en8.activate();
			en9 = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound + 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (-1, 1) * spd, 7, 6);
			en9.targetEnemy = en7;
			en9.setMVs (new float[] { 2f, 15f, 1f, 3f });
			en9.setFireRateAll (.85f);
			en9.setBulSpdAll (spd/1.25f);
			en9.activate();
			en10 = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound + 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (-1, 1) * spd, 7, 114);
			en10.targetEnemy = en5;
			en10.setMVs (new float[] { 1f, 15f, 0f, 1f});
			en10.setBulSpdAll (spd/1.45f);
			en10.activate();
			en11 = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound + 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (-1, 1) * spd, 7, 114);
			en11.targetEnemy = en6;
			en11.setMVs (new float[] { 1f, 15f, 0f, 1f });
			en11.setBulSpdAll (spd/1.45f);
			en11.activate();
			// en12 and en13 repeat en10 and en11 exactly, so in this branch en5 and en6 each end
			// up with two last-tier pursuers.
			en12 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound + 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (-1, 1) * spd, 7, 114);
			en12.targetEnemy = en5;
			en12.setMVs (new float[] { 1f, 15f, 0f, 1f});
			en12.setBulSpdAll (spd/1.45f);
			en12.activate();
			en13 = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound + 2f, -DungeonMaster.yBound - 1.5f), new Vector2 (-1, 1) * spd, 7, 114);
			en13.targetEnemy = en6;
			en13.setMVs (new float[] { 1f, 15f, 0f, 1f });
			en13.setBulSpdAll (spd/1.45f);
			en13.activate();
		}
		
		// Every branch above spawns its whole chain in a single frame. This wait is the only gap
		// between the chain and the first corner trio.
		yield return new WaitForSeconds(1);
		
		// rand2 0: three enemies of spawn type 0 enter beyond the bottom-left corner heading
		// up-right. A second trio follows from beyond the top-right corner heading down-left, so
		// the two trios move in opposite directions. The velocity of 3 per axis is fixed and does
		// not use spd.
		if (rand2 == 0) {
			Enemy en1;
			Enemy en2;
			Enemy en3;
			// The offsets of 2, 2.5 and 1.5 beyond both bounds are equal in x and y, so the trio
			// lies along its own direction of travel. With equal velocities they arrive one after
			// another rather than overlapping: en3 first, then en1, then en2.
			en1 = lonePix.spawn (0, new Vector2 (-DungeonMaster.xBound - 2f, -DungeonMaster.yBound - 2f), new Vector2 (3f, 3f), 1);
			en1.activate();
			en2 = lonePix.spawn (0, new Vector2 (-DungeonMaster.xBound - 2.5f, -DungeonMaster.yBound - 2.5f), new Vector2 (3f, 3), 1);
			en2.activate();
			en3 = lonePix.spawn (0, new Vector2 (-DungeonMaster.xBound - 1.5f, -DungeonMaster.yBound - 1.5f), new Vector2 (3f, 3), 1);
			en3.activate();
			
			// One more second passes, so the second trio spawns two seconds after the chain.
			// Reassigning en1 to en3 below only replaces these local references; the first trio's
			// enemies are not touched.
			yield return new WaitForSeconds(1);
			
			// Same offsets, applied beyond the positive bounds, with the velocity reversed to (-3,
			// -3).
			en1 = lonePix.spawn (0, new Vector2 (DungeonMaster.xBound + 2f, DungeonMaster.yBound + 2f), new Vector2 (-3f, -3f), 1);
			en1.activate();
			en2 = lonePix.spawn (0, new Vector2 (DungeonMaster.xBound + 2.5f, DungeonMaster.yBound + 2.5f), new Vector2 (-3f, -3), 1);
			en2.activate();
			en3 = lonePix.spawn (0, new Vector2 (DungeonMaster.xBound + 1.5f, DungeonMaster.yBound + 1.5f), new Vector2 (-3f, -3), 1);
			en3.activate();
		}
		
		// rand2 1: uses the other pair of corners. A top-left trio heads down-right first, then a
		// bottom-right trio heads up-left one second later. The offsets, speed and timing match
		// the rand2 0 branch.
		if (rand2 == 1) {
			Enemy en1;
			Enemy en2;
			Enemy en3;
			en1 = lonePix.spawn (0, new Vector2 (-DungeonMaster.xBound - 2f, DungeonMaster.yBound + 2f), new Vector2 (3f, -3f), 1);
			en1.activate();
			en2 = lonePix.spawn (0, new Vector2 (-DungeonMaster.xBound - 2.5f, DungeonMaster.yBound + 2.5f), new Vector2 (3f, -3), 1);
			en2.activate();
			en3 = lonePix.spawn (0, new Vector2 (-DungeonMaster.xBound - 1.5f, DungeonMaster.yBound + 1.5f), new Vector2 (3f, -3), 1);
			en3.activate();
			
			yield return new WaitForSeconds(1);
			
			// Mirror of the first trio: the offsets go beyond the right and bottom bounds, and the
			// velocity (-3, 3) points back up-left.
			en1 = lonePix.spawn (0, new Vector2 (DungeonMaster.xBound + 2f, -DungeonMaster.yBound - 2f), new Vector2 (-3f, 3f), 1);
			en1.activate();
			en2 = lonePix.spawn (0, new Vector2 (DungeonMaster.xBound + 2.5f, -DungeonMaster.yBound - 2.5f), new Vector2 (-3f, 3), 1);
			en2.activate();
			en3 = lonePix.spawn (0, new Vector2 (DungeonMaster.xBound + 1.5f, -DungeonMaster.yBound - 1.5f), new Vector2 (-3f, 3), 1);
			en3.activate();
		}
		
		// Called right after the last trio spawns. Nothing here waits for any of the spawned
		// enemies to be defeated before handing off, and 7f is passed as it stands.
		wm.nextWave(7f);
		// Ends the coroutine explicitly. Falling off the end of the method would stop it at the
		// same point.
		yield break;
		
	}
}
