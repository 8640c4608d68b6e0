/*
 * Scripts two enemy formations as static coroutines that build every enemy through lonePix.spawn
 * and configure it between spawn and activate(). ZigZagySides picks one of four starting lines by
 * rnd and places six or four type-1 shooters there. It sets their fire rate and weapon 4, swings
 * them back and forth for about eight seconds, then sends them off fast. FrameworkCircleCo rings a
 * boss with 32 enemies on a square outline and gives each one its own movement coroutine.
 */
using UnityEngine;
using System.Collections;

public partial class G_Waves : MonoBehaviour {


	/// <summary>
	/// Handles rnd 0 to 3 only; any other value matches no case, so nothing spawns and the routine
	/// ends after the final zero wait. The eight-second deadline is fixed once, when the coroutine
	/// first runs.
	/// </summary>
	static IEnumerator ZigZagySides(int rnd) {
		var timestamp = Time.time + 8;
		// Cases 0 and 2 use all six locals; cases 1 and 3 use only e to e3.
		Enemy e, e1, e2, e3, e4, e5;
		switch (rnd) {
		case 0: // From the right
			// Case 0 places six enemies 2.5 apart along y = 5, at x = ±1.25, ±3.75 and ±6.25, so
			// the row is symmetric about x = 0.
			e = lonePix.spawn (1, new Vector3 (1.25f, 5, 0), Vector2.zero, 0, 819);
			// Indexing weapons[4] requires the spawned type-1 enemy to have at least five weapons,
			// or this throws.
			e.weapons [4].initialAngle = 270;
			e.setFireRateAll (0.1f);
			e.weapons [4].deltaRadius = 3;
			e.activate ();
			e1 = lonePix.spawn (1, new Vector3 (3.75f, 5, 0), Vector2.zero, 0, 819);
			e1.weapons [4].initialAngle = 270;
			e1.setFireRateAll (0.1f);
			e1.weapons [4].deltaRadius = 3;
			e1.activate ();
			e2 = lonePix.spawn (1, new Vector3 (6.25f, 5, 0), Vector2.zero, 0, 819);
			e2.weapons [4].initialAngle = 270;
			e2.setFireRateAll (0.1f);
			e2.weapons [4].deltaRadius = 3;
			e2.activate ();
			e3 = lonePix.spawn (1, new Vector3 (-1.25f, 5, 0), Vector2.zero, 0, 819);
			e3.weapons [4].initialAngle = 270;
			e3.setFireRateAll (0.1f);
			e3.weapons [4].deltaRadius = 3;
			e3.activate ();
			e4 = lonePix.spawn (1, new Vector3 (-3.75f, 5, 0), Vector2.zero, 0, 819);
			e4.weapons [4].initialAngle = 270;
			e4.setFireRateAll (0.1f);
			e4.weapons [4].deltaRadius = 3;
			e4.activate ();
			e5 = lonePix.spawn (1, new Vector3 (-6.25f, 5, 0), Vector2.zero, 0, 819);
			e5.weapons [4].initialAngle = 270;
			e5.setFireRateAll (0.1f);
			e5.weapons [4].deltaRadius = 3;
			e5.activate ();
			// The first leg lasts half a second while later legs last a full second, so at a
			// constant speed the swings alternate about the spawn positions.
			e.setLinear (-Vector2.right, Vector2.zero);
			e1.setLinear (-Vector2.right, Vector2.zero);
			e2.setLinear (-Vector2.right, Vector2.zero);
			e3.setLinear (-Vector2.right, Vector2.zero);
			e4.setLinear (-Vector2.right, Vector2.zero);
			e5.setLinear (-Vector2.right, Vector2.zero);
			yield return new WaitForSeconds (.5f);
			// The deadline is checked only once per two-second cycle. Tracing it, the checks at
			// 0.5, 2.5, 4.5 and 6.5 s pass and the check at 8.5 s fails, so four full swings run
			// and the exit starts about half a second past the deadline.
			while (Time.time < timestamp) {
				e.setLinear (Vector2.right, Vector2.zero);
				e1.setLinear (Vector2.right, Vector2.zero);
				e2.setLinear (Vector2.right, Vector2.zero);
				e3.setLinear (Vector2.right, Vector2.zero);
				e4.setLinear (Vector2.right, Vector2.zero);
				e5.setLinear (Vector2.right, Vector2.zero);
				yield return new WaitForSeconds (1);
				e.setLinear (-Vector2.right, Vector2.zero);
				e1.setLinear (-Vector2.right, Vector2.zero);
				e2.setLinear (-Vector2.right, Vector2.zero);
				e3.setLinear (-Vector2.right, Vector2.zero);
				e4.setLinear (-Vector2.right, Vector2.zero);
				e5.setLinear (-Vector2.right, Vector2.zero);
				yield return new WaitForSeconds (1);
			}
			// -10 * -Vector2.up works out to (0, 10), sending this row further along +y past its
			// start at y = 5 at ten times the swing speed.
			e.setLinear (-10 * -Vector2.up, Vector2.zero);
			e1.setLinear (-10 * -Vector2.up, Vector2.zero);
			e2.setLinear (-10 * -Vector2.up, Vector2.zero);
			e3.setLinear (-10 * -Vector2.up, Vector2.zero);
			e4.setLinear (-10 * -Vector2.up, Vector2.zero);
			e5.setLinear (-10 * -Vector2.up, Vector2.zero);
			break;
		case 2: // From the left
			// Case 2 mirrors case 0 on y = -5, with every x shifted by +0.2 (1.25 becomes 1.45,
			// -6.25 becomes -6.05) and weapon 4 at 90 instead of 270.
			e = lonePix.spawn (1, new Vector3 (1.45f, -5, 0), Vector2.zero, 0, 819);
			e.weapons [4].initialAngle = 90;
			e.setFireRateAll (0.1f);
			e.weapons [4].deltaRadius = 3;
			e.activate ();
			e1 = lonePix.spawn (1, new Vector3 (3.95f, -5, 0), Vector2.zero, 0, 819);
			e1.weapons [4].initialAngle = 90;
			e1.setFireRateAll (0.1f);
			e1.weapons [4].deltaRadius = 3;
			e1.activate ();
			e2 = lonePix.spawn (1, new Vector3 (6.45f, -5, 0), Vector2.zero, 0, 819);
			e2.weapons [4].initialAngle = 90;
			e2.setFireRateAll (0.1f);
			e2.weapons [4].deltaRadius = 3;
			e2.activate ();
			e3 = lonePix.spawn (1, new Vector3 (-1.05f, -5, 0), Vector2.zero, 0, 819);
			e3.weapons [4].initialAngle = 90;
			e3.setFireRateAll (0.1f);
			e3.weapons [4].deltaRadius = 3;
			e3.activate ();
			e4 = lonePix.spawn (1, new Vector3 (-3.55f, -5, 0), Vector2.zero, 0, 819);
			e4.weapons [4].initialAngle = 90;
			e4.setFireRateAll (0.1f);
			e4.weapons [4].deltaRadius = 3;
			e4.activate ();
			e5 = lonePix.spawn (1, new Vector3 (-6.05f, -5, 0), Vector2.zero, 0, 819);
			e5.weapons [4].initialAngle = 90;
			e5.setFireRateAll (0.1f);
			e5.weapons [4].deltaRadius = 3;
			e5.activate ();
			e.setLinear (-Vector2.right, Vector2.zero);
			e1.setLinear (-Vector2.right, Vector2.zero);
			e2.setLinear (-Vector2.right, Vector2.zero);
			e3.setLinear (-Vector2.right, Vector2.zero);
			e4.setLinear (-Vector2.right, Vector2.zero);
			e5.setLinear (-Vector2.right, Vector2.zero);
			yield return new WaitForSeconds (.5f);
			while (Time.time < timestamp) {
				e.setLinear (Vector2.right, Vector2.zero);
				e1.setLinear (Vector2.right, Vector2.zero);
				e2.setLinear (Vector2.right, Vector2.zero);
				e3.setLinear (Vector2.right, Vector2.zero);
				e4.setLinear (Vector2.right, Vector2.zero);
				e5.setLinear (Vector2.right, Vector2.zero);
				yield return new WaitForSeconds (1);
				e.setLinear (-Vector2.right, Vector2.zero);
				e1.setLinear (-Vector2.right, Vector2.zero);
				e2.setLinear (-Vector2.right, Vector2.zero);
				e3.setLinear (-Vector2.right, Vector2.zero);
				e4.setLinear (-Vector2.right, Vector2.zero);
				e5.setLinear (-Vector2.right, Vector2.zero);
				yield return new WaitForSeconds (1);
			}
			// 10 * -Vector2.up is (0, -10), the mirror of case 0's exit, carrying the row further
			// along -y past y = -5.
			e.setLinear (10 * -Vector2.up, Vector2.zero);
			e1.setLinear (10 * -Vector2.up, Vector2.zero);
			e2.setLinear (10 * -Vector2.up, Vector2.zero);
			e3.setLinear (10 * -Vector2.up, Vector2.zero);
			e4.setLinear (10 * -Vector2.up, Vector2.zero);
			e5.setLinear (10 * -Vector2.up, Vector2.zero);
			break;
		case 1: // From the Top
			// Case 1 uses a column of four at x = 8, with y = ±1.25 and ±3.75, and swings along
			// the y axis instead of x.
			e = lonePix.spawn (1, new Vector3 (8, 1.25f, 0), Vector2.zero, 0, 819);
			e.weapons [4].initialAngle = 180;
			e.setFireRateAll (0.1f);
			e.weapons [4].deltaRadius = 3;
			e.activate ();
			e1 = lonePix.spawn (1, new Vector3 (8, -1.25f, 0), Vector2.zero, 0, 819);
			e1.weapons [4].initialAngle = 180;
			e1.setFireRateAll (0.1f);
			e1.weapons [4].deltaRadius = 3;
			e1.activate ();
			e2 = lonePix.spawn (1, new Vector3 (8, -3.75f, 0), Vector2.zero, 0, 819);
			e2.weapons [4].initialAngle = 180;
			e2.setFireRateAll (0.1f);
			e2.weapons [4].deltaRadius = 3;
			e2.activate ();
			e3 = lonePix.spawn (1, new Vector3 (8, 3.75f, 0), Vector2.zero, 0, 819);
			e3.weapons [4].initialAngle = 180;
			e3.setFireRateAll (0.1f);
			e3.weapons [4].deltaRadius = 3;
			e3.activate ();
			e.setLinear (-Vector2.up, Vector2.zero);
			e1.setLinear (-Vector2.up, Vector2.zero);
			e2.setLinear (-Vector2.up, Vector2.zero);
			e3.setLinear (-Vector2.up, Vector2.zero);
			yield return new WaitForSeconds (.5f);
			while (Time.time < timestamp) {
				e.setLinear (Vector2.up, Vector2.zero);
				e1.setLinear (Vector2.up, Vector2.zero);
				e2.setLinear (Vector2.up, Vector2.zero);
				e3.setLinear (Vector2.up, Vector2.zero);
				yield return new WaitForSeconds (1);
				e.setLinear (-Vector2.up, Vector2.zero);
				e1.setLinear (-Vector2.up, Vector2.zero);
				e2.setLinear (-Vector2.up, Vector2.zero);
				e3.setLinear (-Vector2.up, Vector2.zero);
				yield return new WaitForSeconds (1);
			}
			// -10 * -Vector2.right is (10, 0), so the column leaves along +x beyond its start at x
			// = 8.
			e.setLinear (-10 * -Vector2.right, Vector2.zero);
			e1.setLinear (-10 * -Vector2.right, Vector2.zero);
			e2.setLinear (-10 * -Vector2.right, Vector2.zero);
			e3.setLinear (-10 * -Vector2.right, Vector2.zero);
			break;
		case 3: // From the Bottom
			// Case 3 mirrors case 1 at x = -8, with each y shifted by +0.2 and weapon 4 at angle
			// 0.
			e = lonePix.spawn (1, new Vector3 (-8, 1.45f, 0), Vector2.zero, 0, 819);
			e.weapons [4].initialAngle = 0;
			e.setFireRateAll (0.1f);
			e.weapons [4].deltaRadius = 3;
			e.activate ();
			e1 = lonePix.spawn (1, new Vector3 (-8, -1.05f, 0), Vector2.zero, 0, 819);
			e1.weapons [4].initialAngle = 0;
			e1.setFireRateAll (0.1f);
			e1.weapons [4].deltaRadius = 3;
			e1.activate ();
			e2 = lonePix.spawn (1, new Vector3 (-8, -3.55f, 0), Vector2.zero, 0, 819);
			e2.weapons [4].initialAngle = 0;
			e2.setFireRateAll (0.1f);
			e2.weapons [4].deltaRadius = 3;
			e2.activate ();
			e3 = lonePix.spawn (1, new Vector3 (-8, 3.95f, 0), Vector2.zero, 0, 819);
			e3.weapons [4].initialAngle = 0;
			e3.setFireRateAll (0.1f);
			e3.weapons [4].deltaRadius = 3;
			e3.activate ();
			e.setLinear (-Vector2.up, Vector2.zero);
			e1.setLinear (-Vector2.up, Vector2.zero);
			e2.setLinear (-Vector2.up, Vector2.zero);
			e3.setLinear (-Vector2.up, Vector2.zero);
			yield return new WaitForSeconds (.5f);
			while (Time.time < timestamp) {
				e.setLinear (Vector2.up, Vector2.zero);
				e1.setLinear (Vector2.up, Vector2.zero);
				e2.setLinear (Vector2.up, Vector2.zero);
				e3.setLinear (Vector2.up, Vector2.zero);
				yield return new WaitForSeconds (1);
				e.setLinear (-Vector2.up, Vector2.zero);
				e1.setLinear (-Vector2.up, Vector2.zero);
				e2.setLinear (-Vector2.up, Vector2.zero);
				e3.setLinear (-Vector2.up, Vector2.zero);
				yield return new WaitForSeconds (1);
			}
			// 10 * -Vector2.right is (-10, 0), the mirror of case 1, carrying the column past x =
			// -8.
			e.setLinear (10 * -Vector2.right, Vector2.zero);
			e1.setLinear (10 * -Vector2.right, Vector2.zero);
			e2.setLinear (10 * -Vector2.right, Vector2.zero);
			e3.setLinear (10 * -Vector2.right, Vector2.zero);
			break;
		}
		// For an unmatched rnd this zero-second wait is the routine's only step.
		yield return new WaitForSeconds (0);
	}

	/// <summary>
	/// Builds the formation in one pass and returns right away. Each enemy's later motion comes
	/// only from the FrameworkCircleMoveCo it is given.
	/// </summary>
	static IEnumerator FrameworkCircleCo(Pixel boss) {
		var framework = new Enemy[32];
		for (int i = 0; i < framework.Length; i++) {
			// Indices 0-8 form the top row and 23-31 the bottom row, with x running -1 to 1 in
			// steps of 0.25 (i = 4 gives 0). Indices 9-22 alternate between the left and right
			// columns: i = 9 gives (8 % 2) * 2 - 1 = -1 and i = 10 gives 1. That makes 9 + 14 + 9
			// = 32 points.
			var xOff = (i >= 9 && i <= 22) ? (i - 1) % 2 * 2 - 1 : 0.25f * ((i < 9) ? i : i - 23) - 1;
			// (i - 9) / 2 is already integer division, so pairs share a row. i = 9 and 10 give
			// -0.75 and i = 21 and 22 give 0.75, which fills the sides between the rows at y = ±1.
			var yOff = (i >= 9 && i <= 22) ? Mathf.Floor((i - 9) / 2) * 0.25f - 0.75f : ((i < 9) ? 1 : -1);
			// Offsets are multiples of 0.25, which floats hold exactly, so the test is exact. It
			// picks the 16 points whose x and y are both multiples of 0.5 (five per row, three per
			// column) and gives each an even random chance of type 4 or 1; the other 16 become
			// type 7.
			var type = (xOff * 2 == Mathf.Floor (xOff * 2) && yOff * 2 == Mathf.Floor (yOff * 2)) ? (Random.Range(0,2) == 0 ? 4 : 1) : 7;
			// The boss position is read again for each enemy, so if the boss moves during this
			// loop the square shifts with it.
			framework[i] = lonePix.spawn (type, new Vector2 (boss.me.box.globalPos.x + xOff, boss.me.box.globalPos.y + yOff), Vector2.zero, 0, 0);
			if (type == 1) {
				// Only type-1 members get noCollection set; types 4 and 7 keep their spawn
				// default.
				framework [i].p.noCollection = true;
			}
			framework [i].activate ();
			// Starting the routine on the enemy itself ties its lifetime to that enemy rather than
			// to this coroutine.
			framework [i].StartCoroutine (FrameworkCircleMoveCo (boss, framework [i].p));
		}
		// The framework array is local and is dropped when this single-frame yield finishes, so
		// later code can't reach these enemies through it.
		yield return null;
	}
}
