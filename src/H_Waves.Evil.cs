/*
 * Spawns one of three randomly chosen enemy formations as a Unity coroutine, written as one part
 * of the partial H_Waves class. Each formation first spawns groups at the four fixed corner points
 * (±9, ±7), which do not depend on pos. It then waits, and then spawns a main enemy at pos
 * together with 56 ring enemies placed about one unit around pos, each linked to the main enemy
 * through targetEnemy. Every spawn follows the same order: lonePix.spawn, then its setup calls,
 * then activate. The formations differ only in a few types, weapon arguments, fire rates, array
 * values and the length of the wait.
 */
using UnityEngine;
using System.Collections;

public partial class H_Waves : MonoBehaviour {
	/// <summary>
	/// This is an iterator, so the body does not run until the iterator is enumerated. Under
	/// Unity's StartCoroutine, everything before the first yield runs during the start call, and
	/// the rest runs in the frame after the WaitForSeconds delay ends. pos fixes the centre of the
	/// main enemy and its rings, and dir goes into every spawn. move reaches only the main enemy,
	/// and weapon reaches the main enemy and the corner groups.
	/// </summary>
	static private IEnumerator Hadi_Evil(Vector2 pos, Vector2 dir, int count, int move, int weapon){
		// Random.Range with int arguments excludes the upper bound, so special is 0, 1 or 2, each
		// equally likely, and exactly one of the three if blocks below runs. If the range is
		// widened to add a formation, it needs a matching new block; otherwise the extra value
		// spawns nothing and the coroutine ends at once.
		int special = Random.Range(0,3);

		// Formation 0 has four corner groups. Each group is one type-63 leader with fire rate 5
		// followed by five type-7 followers. A 2.5 second wait follows, and then the main enemy
		// and its rings appear.
		if (special == 0) {
			// Top-left group. All six spawns of a group share the same starting point (-9, 7), and
			// only the first two setMVs entries tell them apart. The name henemy is declared
			// separately in each formation block, and each block is its own scope.
			Enemy henemy = lonePix.spawn (63, new Vector2 (-9, 7), dir, 5, weapon);
			// In each group the first two entries carry the signs of its corner: (-9, 7) goes with
			// (-8, 4), and (9, -7) goes with (8, -4). To make a new corner, flip the same signs in
			// both the spawn point and the array.
			henemy.setMVs (new float[] {
				-8,
				4,
				2.5f,
				19,
				1
			});
			// Only the leader of each group gets a setFireRateAll call; none of the five followers
			// after it gets one.
			henemy.setFireRateAll (5);
			// In this file, every setup call on a spawn comes before its activate call. A new
			// setup call belongs above that spawn's activate line so the order stays the same.
			henemy.activate ();
			// First follower. A follower array differs from the leader's in its last three
			// entries: 5, 20, 1 for the follower against 2.5, 19, 1 for the leader.
			henemy = lonePix.spawn (7, new Vector2 (-9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-8,
				3.5f,
				5,
				20,
				1
			});
			// Each follower is activated right after its setMVs call and before the next spawn is
			// created.
			henemy.activate ();
			// The five follower pairs step by 0.5 from the leader's pair. For this corner they are
			// (-8, 3.5), (-8.5, 3.5), (-7.5, 3.5), (-7.5, 4) and (-7.5, 4.5), set around the
			// leader's (-8, 4).
			henemy = lonePix.spawn (7, new Vector2 (-9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-8.5f,
				3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			// Reassigning henemy drops this method's only reference to the previous spawn. After
			// this point, nothing here can reconfigure the earlier members of the group.
			henemy = lonePix.spawn (7, new Vector2 (-9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			// From this follower on, x stays at -7.5 and the second entry climbs from 3.5 through
			// 4 to 4.5.
			henemy = lonePix.spawn (7, new Vector2 (-9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				4,
				5,
				20,
				1
			});
			henemy.activate ();
			// Last follower of the top-left group. Its pair (-7.5, 4.5) lies farthest in y from
			// the 3.5 row that the first three followers share.
			henemy = lonePix.spawn (7, new Vector2 (-9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				4.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			// Bottom-left group. It is the top-left group with every y value negated, in both the
			// spawn point (-9, -7) and the array pairs; for example, (-8, 4) becomes (-8, -4).
			henemy = lonePix.spawn (63, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-8,
				-4,
				2.5f,
				19,
				1
			});
			henemy.setFireRateAll (5);
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-8,
				-3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-8.5f,
				-3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				-3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				-4,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				-4.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			// Top-right group. It is the top-left group with every x value negated, so (-9, 7) and
			// (-8, 4) become (9, 7) and (8, 4), and the follower x values run 8, 8.5, 7.5 instead
			// of -8, -8.5, -7.5.
			henemy = lonePix.spawn (63, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				8,
				4,
				2.5f,
				19,
				1
			});
			// This leader gets the same fire rate of 5 as the other three leaders in formation 0.
			henemy.setFireRateAll (5);
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				8,
				3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				8.5f,
				3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				4,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				4.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			// Bottom-right group, with both signs flipped compared with the top-left group. After
			// this group there are 24 corner spawns in total: four leaders and twenty followers.
			henemy = lonePix.spawn (63, new Vector2 (9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				8,
				-4,
				2.5f,
				19,
				1
			});
			henemy.setFireRateAll (5);
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				8,
				-3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, -7), dir, 5,weapon);
			henemy.setMVs (new float[] {
				8.5f,
				-3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				-3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				-4,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				-4.5f,
				5,
				20,
				1
			});
			// All 24 corner spawns are created and activated in the same frame, before the pause,
			// with no wait between them.
			henemy.activate ();
			// Pauses for 2.5 seconds of scaled game time, because WaitForSeconds follows
			// Time.timeScale. The corner groups act alone for that long before the main enemy
			// appears, and while timeScale is 0 the coroutine stays here.
			yield return new WaitForSeconds (2.5f);
			// Main enemy. It is the only spawn in this formation placed at pos and the only one
			// given the move argument. The 56 ring spawns below keep a reference to it through
			// targetEnemy.
			Enemy main = lonePix.spawn (63, pos, dir, move, weapon);
			// The array has sixteen entries: a leading pair (6, 2.5) followed by seven pairs. In
			// each of those pairs the second value is always 0.25, and the first values run -4, 0,
			// 4, -4, 4, -4, 4. Formations 0 and 1 use this exact array, and formation 2 changes
			// only the 2.5.
			main.setMVs (new float[] {
				6,
				2.5f,
				-4,
				0.25f,
				0,
				0.25f,
				4,
				0.25f,
				-4,
				0.25f,
				4,
				0.25f,
				-4,
				0.25f,
				4,
				0.25f
			});
			// Fire rate 2.5, half the value given to this formation's corner leaders.
			main.setFireRateAll (2.5f);
			// main is activated before any ring spawn is created, so each targetEnemy assignment
			// below points at an enemy that is already active.
			main.activate ();
			// Ring A is eight type-7 spawns about one unit from pos: four on the axes and four on
			// the diagonals. Ring spawns use the four-argument spawn call, with 7 as the last
			// argument and no weapon argument, unlike the five-argument calls above.
			Enemy enemy = lonePix.spawn (7, new Vector2 (pos.x, pos.y + 1), dir, 7);
			// targetEnemy is set right after spawning, before setMVs, setLinear and activate.
			// Every ring spawn in all three formations follows this order, and each one points at
			// the main enemy of its own formation.
			enemy.targetEnemy = main;
			// Ring A's array is (0.5, 30, 0, 10). Across the five rings the second entry is always
			// 30 and the third is 0 or 1. The first entry runs 0.5, 2.5, 4.5, 3.5, 1.5 from ring A
			// to ring E, and the fourth runs 10, 5, 2.5, 2.5, 3.5.
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			// dir * 2 scales the direction by two; for example, a dir of (-1, 0) gives (-2, 0).
			// The second argument is the zero vector. Every ring spawn in every formation gets
			// this same pair of arguments.
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// Axis points are exactly one unit from pos. With pos at (5, 0), the four axis points
			// are (5, 1), (5, -1), (6, 0) and (4, 0).
			enemy = lonePix.spawn (7, new Vector2 (pos.x, pos.y - 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// Diagonal points use 0.71 on both axes, which approximates cos 45°. Their distance
			// from pos is sqrt(0.71² + 0.71²), about 1.004, so these points stay close to radius
			// 1. With pos at (5, 0), this one lands at (5.71, 0.71).
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			// Ring A ends here with eight members, one on each axis and diagonal point.
			enemy.activate ();
			// Ring B uses the array (2.5, 30, 1, 5). In formation 0 its four axis spawns are type
			// 1 and its four diagonal spawns are type 7. Formation 1 uses types 2 and 1 instead,
			// and formation 2 repeats formation 0.
			enemy = lonePix.spawn (1, new Vector2 (pos.x, pos.y + 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x, pos.y - 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// The diagonal half of ring B switches to type 7 but keeps ring B's array and the same
			// diagonal offsets as ring A.
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// Ring C is eight type-7 spawns at the same eight points as rings A and B, with the
			// array (4.5, 30, 0, 2.5). Rings A, B and C therefore place three spawns on each of
			// these eight points.
			enemy = lonePix.spawn (7, new Vector2 (pos.x, pos.y + 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x, pos.y - 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// Ring D is sixteen spawns with the array (3.5, 30, 1, 2.5). It has type 2 on the four
			// axis points, then type 0 on the four diagonals and eight more points.
			enemy = lonePix.spawn (2, new Vector2 (pos.x, pos.y + 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (2, new Vector2 (pos.x, pos.y - 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (2, new Vector2 (pos.x + 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (2, new Vector2 (pos.x - 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// From here, type 0 is used for the remaining twelve ring D spawns.
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// The extra eight points use 0.87 and 0.5, which approximate cos 30° and sin 30°. They
			// sit at 30°, 60°, 120°, 150°, 210°, 240°, 300° and 330° around pos, at a radius of
			// about 1.003. With pos at (5, 0), this one is (5.87, 0.5).
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.87f, pos.y + 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.5f, pos.y + 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.87f, pos.y + 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.5f, pos.y + 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.87f, pos.y - 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.5f, pos.y - 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.87f, pos.y - 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.5f, pos.y - 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// Ring E is sixteen spawns at the same sixteen points as ring D, with the array (1.5,
			// 30, 0, 3.5). It has type 3 on the axes and type 1 on the diagonals and the 30°
			// points.
			enemy = lonePix.spawn (3, new Vector2 (pos.x, pos.y + 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (3, new Vector2 (pos.x, pos.y - 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (3, new Vector2 (pos.x + 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (3, new Vector2 (pos.x - 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// From here, type 1 is used for the last twelve spawns of ring E.
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// The eight 30° points follow in the same order as in ring D, starting at (0.87, 0.5).
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.87f, pos.y + 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.5f, pos.y + 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.87f, pos.y + 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.5f, pos.y + 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.87f, pos.y - 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.5f, pos.y - 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.87f, pos.y - 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.5f, pos.y - 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			// Last of the 56 ring spawns. No yield follows, so the coroutine finishes right after
			// this spawning and does not wait for any of the enemies.
			enemy.activate ();
		}
		
		// Formation 1 has the same layout and timing as formation 0, with three changes. The four
		// corner leaders are type 6 with a fixed weapon argument of 6, they use a fire rate of
		// 2.5, and ring B uses types 2 and 1.
		if (special == 1) {
			// The weapon argument here is the literal 6, not the weapon parameter. The followers
			// in the same group still pass weapon, so one group can mix two weapon values.
			Enemy henemy = lonePix.spawn (6, new Vector2 (-9, 7), dir, 5, 6);
			henemy.setMVs (new float[] {
				-8,
				4,
				2.5f,
				19,
				1
			});
			// The leader's fire rate is 2.5 here, not the 5 used in formation 0; the leader arrays
			// themselves are unchanged.
			henemy.setFireRateAll (2.5f);
			henemy.activate ();
			// The followers and their arrays are the same as in formation 0.
			henemy = lonePix.spawn (7, new Vector2 (-9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-8,
				3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-8.5f,
				3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				4,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				4.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			// Bottom-left leader, again type 6 with weapon 6 and fire rate 2.5.
			henemy = lonePix.spawn (6, new Vector2 (-9, -7), dir, 5, 6);
			henemy.setMVs (new float[] {
				-8,
				-4,
				2.5f,
				19,
				1
			});
			henemy.setFireRateAll (2.5f);
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-8,
				-3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-8.5f,
				-3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				-3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				-4,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				-4.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			// Top-right leader, type 6 with weapon 6, with its x values mirrored.
			henemy = lonePix.spawn (6, new Vector2 (9, 7), dir, 5, 6);
			henemy.setMVs (new float[] {
				8,
				4,
				2.5f,
				19,
				1
			});
			henemy.setFireRateAll (2.5f);
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				8,
				3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				8.5f,
				3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				4,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				4.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			// The bottom-right leader completes the set of four type-6 leaders.
			henemy = lonePix.spawn (6, new Vector2 (9, -7), dir, 5,  6);
			henemy.setMVs (new float[] {
				8,
				-4,
				2.5f,
				19,
				1
			});
			henemy.setFireRateAll (2.5f);
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				8,
				-3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				8.5f,
				-3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				-3.5f,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				-4,
				5,
				20,
				1
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				-4.5f,
				5,
				20,
				1
			});
			// All 24 corner spawns of formation 1 are active before the pause.
			henemy.activate ();
			// Same 2.5 second pause as formation 0.
			yield return new WaitForSeconds (2.5f);
			// This main is a separate variable from formation 0's main. C# allows the repeated
			// name because each if block is its own scope.
			Enemy main = lonePix.spawn (63, pos, dir, move, weapon);
			// Identical to formation 0's main array.
			main.setMVs (new float[] {
				6,
				2.5f,
				-4,
				0.25f,
				0,
				0.25f,
				4,
				0.25f,
				-4,
				0.25f,
				4,
				0.25f,
				-4,
				0.25f,
				4,
				0.25f
			});
			main.setFireRateAll (2.5f);
			main.activate ();
			// Ring A in formation 1 matches formation 0 exactly: type 7 with the array (0.5, 30,
			// 0, 10).
			Enemy enemy = lonePix.spawn (7, new Vector2 (pos.x, pos.y + 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x, pos.y - 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// Ring B here uses type 2 on the axis points, where formation 0 uses type 1.
			enemy = lonePix.spawn (2, new Vector2 (pos.x, pos.y + 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (2, new Vector2 (pos.x, pos.y - 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (2, new Vector2 (pos.x + 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (2, new Vector2 (pos.x - 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// Ring B's diagonals are type 1 here, where formation 0 uses type 7.
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// Ring C is unchanged from formation 0.
			enemy = lonePix.spawn (7, new Vector2 (pos.x, pos.y + 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x, pos.y - 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// Ring D is unchanged from formation 0: type 2 on the axes and type 0 on the other
			// twelve points.
			enemy = lonePix.spawn (2, new Vector2 (pos.x, pos.y + 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (2, new Vector2 (pos.x, pos.y - 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (2, new Vector2 (pos.x + 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (2, new Vector2 (pos.x - 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.87f, pos.y + 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.5f, pos.y + 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.87f, pos.y + 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.5f, pos.y + 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.87f, pos.y - 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.5f, pos.y - 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.87f, pos.y - 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.5f, pos.y - 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// Ring E is unchanged from formation 0: type 3 on the axes and type 1 elsewhere.
			enemy = lonePix.spawn (3, new Vector2 (pos.x, pos.y + 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (3, new Vector2 (pos.x, pos.y - 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (3, new Vector2 (pos.x + 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (3, new Vector2 (pos.x - 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.87f, pos.y + 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.5f, pos.y + 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.87f, pos.y + 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.5f, pos.y + 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.87f, pos.y - 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.5f, pos.y - 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.87f, pos.y - 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.5f, pos.y - 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			// End of formation 1. As in formation 0, the coroutine ends with this spawn.
			enemy.activate ();
		}
		
		// Formation 2 has no corner leaders, only five type-7 followers per corner. A 0.5 second
		// pause follows, and then the main enemy, whose array differs in one value, appears with
		// the same 56 ring spawns as formation 0.
		if (special == 2) {
			// Follower arrays here end in 15, 0 instead of 20, 1, and no spawn in these groups
			// receives setFireRateAll.
			Enemy henemy = lonePix.spawn (7, new Vector2 (-9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-8,
				3.5f,
				5,
				15,
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-8.5f,
				3.5f,
				5,
				15,
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				3.5f,
				5,
				15,
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				4,
				5,
				15,
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				4.5f,
				5,
				15,
				0
			});
			henemy.activate ();
			// Bottom-left followers, with their y values negated.
			henemy = lonePix.spawn (7, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-8,
				-3.5f,
				5,
				15,
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-8.5f,
				-3.5f,
				5,
				15, 
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				-3.5f,
				5,
				15,
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				-4,
				5,
				15,
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (-9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				-7.5f,
				-4.5f,
				5,
				15,
				0
			});
			henemy.activate ();
			// Top-right followers, with their x values negated.
			henemy = lonePix.spawn (7, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				8,
				3.5f,
				5,
				15,
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				8.5f,
				3.5f,
				5,
				15,
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				3.5f,
				5,
				15,
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				4,
				5,
				15,
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, 7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				4.5f,
				5,
				15,
				0
			});
			henemy.activate ();
			// Bottom-right followers, with both signs negated. After this group there are 20
			// corner spawns in total.
			henemy = lonePix.spawn (7, new Vector2 (9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				8,
				-3.5f,
				5,
				15,
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				8.5f,
				-3.5f,
				5,
				15,
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				-3.5f,
				5,
				15,
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				-4,
				5,
				15,
				0
			});
			henemy.activate ();
			henemy = lonePix.spawn (7, new Vector2 (9, -7), dir, 5, weapon);
			henemy.setMVs (new float[] {
				7.5f,
				-4.5f,
				5,
				15,
				0
			});
			henemy.activate ();
			// The pause is 0.5 seconds here instead of 2.5, so the main enemy and its rings appear
			// much sooner after the corner groups.
			yield return new WaitForSeconds (0.5f);
			// Same main spawn call as in the other formations, using pos, dir, move and weapon.
			Enemy main = lonePix.spawn (63, pos, dir, move, weapon);
			// The only difference from the other formations' main array is the second entry, which
			// is 2.66 instead of 2.5; all later pairs match.
			main.setMVs (new float[] {
				6,
				2.66f,
				-4,
				0.25f,
				0,
				0.25f,
				4,
				0.25f,
				-4,
				0.25f,
				4,
				0.25f,
				-4,
				0.25f,
				4,
				0.25f
			});
			// Fire rate 2.5, the same as the main enemy in formations 0 and 1.
			main.setFireRateAll (2.5f);
			main.activate ();
			// Ring A again: eight type-7 spawns with the array (0.5, 30, 0, 10).
			Enemy enemy = lonePix.spawn (7, new Vector2 (pos.x, pos.y + 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x, pos.y - 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				0.5f,
				30,
				0,
				10
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// Ring B uses formation 0's types: type 1 on the axes and type 7 on the diagonals.
			enemy = lonePix.spawn (1, new Vector2 (pos.x, pos.y + 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x, pos.y - 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				2.5f,
				30,
				1,
				5
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// Ring C is unchanged from the other formations.
			enemy = lonePix.spawn (7, new Vector2 (pos.x, pos.y + 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x, pos.y - 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x + 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (7, new Vector2 (pos.x - 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[]{
				4.5f,
				30,
				0,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			// Ring D is unchanged: type 2 on the axes and type 0 elsewhere.
			enemy = lonePix.spawn (2, new Vector2 (pos.x, pos.y + 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (2, new Vector2 (pos.x, pos.y - 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (2, new Vector2 (pos.x + 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (2, new Vector2 (pos.x - 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.87f, pos.y + 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.5f, pos.y + 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.87f, pos.y + 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.5f, pos.y + 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero); 
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.87f, pos.y - 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x - 0.5f, pos.y - 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear(dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.87f, pos.y - 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (0, new Vector2 (pos.x + 0.5f, pos.y - 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				3.5f,
				30,
				1,
				2.5f
			});
			enemy.setLinear(dir * 2, Vector2.zero);
			enemy.activate ();
			// Ring E is unchanged: type 3 on the axes and type 1 elsewhere.
			enemy = lonePix.spawn (3, new Vector2 (pos.x, pos.y + 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (3, new Vector2 (pos.x, pos.y - 1), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (3, new Vector2 (pos.x + 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (3, new Vector2 (pos.x - 1, pos.y), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.71f, pos.y + 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.71f, pos.y - 0.71f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.87f, pos.y + 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.5f, pos.y + 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.87f, pos.y + 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.5f, pos.y + 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.87f, pos.y - 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x - 0.5f, pos.y - 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.87f, pos.y - 0.5f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			enemy.activate ();
			enemy = lonePix.spawn (1, new Vector2 (pos.x + 0.5f, pos.y - 0.87f), dir, 7);
			enemy.targetEnemy = main;
			enemy.setMVs (new float[] {
				1.5f,
				30,
				0,
				3.5f
			});
			enemy.setLinear (dir * 2, Vector2.zero);
			// Final ring spawn; after it, the coroutine ends.
			enemy.activate ();
		}
	}
}
