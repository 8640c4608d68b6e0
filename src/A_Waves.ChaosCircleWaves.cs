/*
 * Spawns enemy wave layouts by calling pix.placePattern with a pattern number, a position, a
 * direction vector and extra numeric arguments, using DungeonMaster.xBound and yBound to place
 * spawns on or just past the play-area edges. Random rolls pick which edge, side or mirrored
 * layout each wave uses. When run as Unity coroutines, each WaitForSeconds spaces spawns out in
 * time. Each of the four static iterators ends with a single wm.nextWave call with its own number,
 * made after all of that routine's spawns are placed.
 */
using UnityEngine;
using System.Collections;

public partial class A_Waves : MonoBehaviour 
{
	/// <summary>
	/// Places one pattern-601 spawn, four pattern-317 spawns at random edge points, waits two
	/// seconds, places a second pattern-601 spawn with a fresh roll, then calls wm.nextWave with
	/// 4.5.
	/// </summary>
	static IEnumerator Caltavel_EDchaosStop()
	{
		// Integer Random.Range excludes its maximum, so z is 0 to 5 and exactly one of the six
		// blocks below runs.
		int z = Random.Range (0, 6);
		if (z == 0) 
		{
			// Integer overload, so r is a whole number from -6 to 5 (the z == 1 block's -6 to 7
			// reaches 6); the spawn starts at y = -7 and moves up.
			float r = Random.Range (-6, 6);
			pix.placePattern (601, new Vector3 (r, -7, 0), Vector2.up, 1, 2, 1, 4);
		}
		if (z == 1) 
		{
			float r = Random.Range (-6, 7);
			pix.placePattern (601, new Vector3 (r, 7, 0), -Vector2.up, 1, 2, 1, 4);
		}
		if (z == 2) 
		{
			// Float overload includes both ends, so r lies in 4.5 to 6; cases 2 to 5 put the spawn
			// near the left or right side, on the bottom moving up or on the top moving down.
			float r = Random.Range (4.5f, 6);
			pix.placePattern (601, new Vector3 (0-r, -7, 0), Vector2.up, 1, 2, 1, 4);
		}
		if (z == 3) 
		{
			float r = Random.Range (4.5f, 6);
			pix.placePattern (601, new Vector3 (r, -7, 0), Vector2.up, 1, 2, 1, 4);
		}
		if (z == 4) 
		{
			float r = Random.Range (4.5f, 6);
			pix.placePattern (601, new Vector3 (r, 7, 0), -Vector2.up, 1, 2, 1, 4);
		}
		if (z == 5) 
		{
			float r = Random.Range (4.5f, 6);
			pix.placePattern (601, new Vector3 (0-r, 7, 0), -Vector2.up, 1, 2, 1, 4);
		}
		// Left unassigned; the final else in each chain below guarantees both get set before use.
		float x;
		float y;
		// An integer 0 to 3 stored as a float; 0 picks the right edge, 1 the left, 2 the top,
		// anything else the bottom, with the other coordinate random along that edge.
		float a = Random.Range (0, 4);
		if (a == 0) 
		{
			x = DungeonMaster.xBound;
			// With integer bounds the upper end is exclusive, so the +1 makes yBound itself
			// reachable; for yBound = 4, y is -4 to 4.
			y = Random.Range (0-DungeonMaster.yBound, DungeonMaster.yBound+1);
		}
		else if (a == 1) 
		{
			x = 0 - DungeonMaster.xBound;
			y = Random.Range (0-DungeonMaster.yBound, DungeonMaster.yBound+1);
		}
		else if (a == 2) 
		{
			y = DungeonMaster.yBound;
			x = Random.Range (0-DungeonMaster.xBound, DungeonMaster.xBound+1);
		}
		else 
		{
			y = 0 - DungeonMaster.yBound;
			x = Random.Range (0-DungeonMaster.xBound, DungeonMaster.xBound+1);
		}

		Vector2 randompos = new Vector2 (x, y);
		// The last two arguments are (4, 4) here; the following three calls use (-4, 4), (4, -4)
		// and (-4, -4), so each sign pair is used once.
		pix.placePattern (317, randompos, Vector2.right * 5, 1, 10, 109, 4, 4);
		// Re-rolled for each of the four spawns, so several may share an edge.
		a = Random.Range (0, 4);
		if (a == 0) 
		{
			x = DungeonMaster.xBound;
			y = Random.Range (0-DungeonMaster.yBound, DungeonMaster.yBound+1);
		}
		else if (a == 1) 
		{
			x = 0 - DungeonMaster.xBound;
			y = Random.Range (0-DungeonMaster.yBound, DungeonMaster.yBound+1);
		}
		else if (a == 2) 
		{
			y = DungeonMaster.yBound;
			x = Random.Range (0-DungeonMaster.xBound, DungeonMaster.xBound+1);
		}
		else 
		{
			y = 0 - DungeonMaster.yBound;
			x = Random.Range (0-DungeonMaster.xBound, DungeonMaster.xBound+1);
		}

		randompos = new Vector2 (x, y);
		pix.placePattern (317, randompos, Vector2.right * 5, 1, 10, 109, 0-4, 4);
		a = Random.Range (0, 4);
		if (a == 0) 
		{
			x = DungeonMaster.xBound;
			y = Random.Range (0-DungeonMaster.yBound, DungeonMaster.yBound+1);
		}
		else if (a == 1) 
		{
			x = 0 - DungeonMaster.xBound;
			y = Random.Range (0-DungeonMaster.yBound, DungeonMaster.yBound+1);
		}
		else if (a == 2) 
		{
			y = DungeonMaster.yBound;
			x = Random.Range (0-DungeonMaster.xBound, DungeonMaster.xBound+1);
		}
		else 
		{
			y = 0 - DungeonMaster.yBound;
			x = Random.Range (0-DungeonMaster.xBound, DungeonMaster.xBound+1);
		}

		randompos = new Vector2 (x, y);
		pix.placePattern (317, randompos, Vector2.right * 5, 1, 10, 109, 4, 0-4);
		a = Random.Range (0, 4);
		if (a == 0) 
		{
			x = DungeonMaster.xBound;
			y = Random.Range (0-DungeonMaster.yBound, DungeonMaster.yBound+1);
		}
		else if (a == 1) 
		{
			x = 0 - DungeonMaster.xBound;
			y = Random.Range (0-DungeonMaster.yBound, DungeonMaster.yBound+1);
		}
		else if (a == 2) 
		{
			y = DungeonMaster.yBound;
			x = Random.Range (0-DungeonMaster.xBound, DungeonMaster.xBound+1);
		}
		else 
		{
			y = 0 - DungeonMaster.yBound;
			x = Random.Range (0-DungeonMaster.xBound, DungeonMaster.xBound+1);
		}
		randompos = new Vector2 (x, y);
		pix.placePattern (317, randompos, Vector2.right * 5, 1, 10, 109, 0-4, 0-4);

		// Only the second 601 spawn and the wm.nextWave call wait for this pause.
		yield return new WaitForSeconds(2);

		// Same six-way selection as z, rolled independently.
		int v = Random.Range (0, 6);
		if (v == 0) 
		{
			float r = Random.Range (-6, 6);
			pix.placePattern (601, new Vector3 (r, -7, 0), Vector2.up, 1, 2, 1, 4);
		}
		if (v == 1) 
		{
			float r = Random.Range (-6, 7);
			pix.placePattern (601, new Vector3 (r, 7, 0), -Vector2.up, 1, 2, 1, 4);
		}
		if (v == 2) 
		{
			float r = Random.Range (4.5f, 6);
			pix.placePattern (601, new Vector3 (0-r, -7, 0), Vector2.up, 1, 2, 1, 4);
		}
		if (v == 3) 
		{
			float r = Random.Range (4.5f, 6);
			pix.placePattern (601, new Vector3 (r, -7, 0), Vector2.up, 1, 2, 1, 4);
		}
		if (v == 4) 
		{
			float r = Random.Range (4.5f, 6);
			pix.placePattern (601, new Vector3 (r, 7, 0), -Vector2.up, 1, 2, 1, 4);
		}
		if (v == 5) 
		{
			float r = Random.Range (4.5f, 6);
			pix.placePattern (601, new Vector3 (0-r, 7, 0), -Vector2.up, 1, 2, 1, 4);
		}
		// Reached two seconds after the first spawns, right after the second 601 spawn.
		wm.nextWave(4.5f);
	}

	/// <summary>
	/// Picks one of four mirrored layouts and places eleven alternating 142/143 spawns one second
	/// apart around a rectangle (x from -6 to 6, y of 3, 0 and -3), with five pattern-311 spawns
	/// entering from a side edge during the first five seconds.
	/// </summary>
	static IEnumerator Caltavel_ECircleDirect()
	{
		// Values 0 to 3 cover all four branches, so one layout always runs and the routine always
		// takes eleven seconds before wm.nextWave.
		int r = Random.Range (0, 4);
		if (r == 0)
		{
			// Layout 0 starts at (6, 3), runs left along y = 3, down x = -6, then right along y =
			// -3 to (6, -3).
			pix.placePattern (142, new Vector3 (6, 3, 0),Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (3, 3, 0), Vector2.right, 1, 2, 1.5f);
			// Starts one unit past the left bound, so it enters from off screen moving right; the
			// next four start at y = -3.5, -3, -2.5 and -1.
			pix.placePattern (311, new Vector3 (0-(DungeonMaster.xBound+1), -4f, 0), Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds (1);
			pix.placePattern (142, new Vector3 (0, 3, 0), Vector2.right, 1, 2);
			pix.placePattern (311, new Vector3 (0-(DungeonMaster.xBound+1), -3.5f, 0), Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds (1);
			pix.placePattern (143, new Vector3 (-3, 3, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern (311, new Vector3 (0-(DungeonMaster.xBound+1), -3, 0), Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (-6, 3, 0), Vector2.right, 1, 2);
			pix.placePattern (311, new Vector3 (0-(DungeonMaster.xBound+1), -2.5f, 0), Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (-6, 0, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern (311, new Vector3 (0-(DungeonMaster.xBound+1), -1f, 0), Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (-6, -3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (-3, -3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (0, -3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (3, -3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (6, -3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
		}
		else if (r == 1)
		{
			// Horizontal mirror of layout 0: the path starts at (-6, 3) and the 311 spawns enter
			// from the right moving left.
			pix.placePattern (142, new Vector3 (-6, 3, 0),Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (-3, 3, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern (311, new Vector3 ((DungeonMaster.xBound+1), -4f, 0), -Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds (1);
			pix.placePattern (142, new Vector3 (0, 3, 0), Vector2.right, 1, 2);
			pix.placePattern (311, new Vector3 ((DungeonMaster.xBound+1), -3.5f, 0), -Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds (1);
			pix.placePattern (143, new Vector3 (3, 3, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern (311, new Vector3 ((DungeonMaster.xBound+1), -3, 0), -Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (6, 3, 0), Vector2.right, 1, 2);
			pix.placePattern (311, new Vector3 ((DungeonMaster.xBound+1), -2.5f, 0), -Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (6, 0, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern (311, new Vector3 ((DungeonMaster.xBound+1), -1f, 0), -Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (6, -3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (3, -3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (0, -3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (-3, -3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (-6, -3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
		}
		else if (r == 2)
		{
			// Vertical mirror of layout 1: the path starts at (-6, -3), and the 311 spawns use y
			// values 4 down to 1.
			pix.placePattern (142, new Vector3 (-6, -3, 0),Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (-3, -3, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern (311, new Vector3 (DungeonMaster.xBound+1, 4f, 0), -Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds (1);
			pix.placePattern (142, new Vector3 (0, -3, 0), Vector2.right, 1, 2);
			pix.placePattern (311, new Vector3 (DungeonMaster.xBound+1, 3.5f, 0), -Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds (1);
			pix.placePattern (143, new Vector3 (3, -3, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern (311, new Vector3 (DungeonMaster.xBound+1, 3, 0), -Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (6, -3, 0), Vector2.right, 1, 2);
			pix.placePattern (311, new Vector3 (DungeonMaster.xBound+1, 2.5f, 0), -Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (6, 0, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern (311, new Vector3 (DungeonMaster.xBound+1, 1f, 0), -Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (6, 3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (3, 3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (0, 3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (-3, 3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (-6, 3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
		}
		else if (r == 3)
		{
			// Layout 3 mirrors layout 2 horizontally, with the 311 spawns coming from the left.
			pix.placePattern (142, new Vector3 (6, -3, 0),Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (3, -3, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern (311, new Vector3 (0-(DungeonMaster.xBound+1), 4f, 0), Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds (1);
			pix.placePattern (142, new Vector3 (0, -3, 0), Vector2.right, 1, 2);
			pix.placePattern (311, new Vector3 (0-(DungeonMaster.xBound+1), 3.5f, 0), Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds (1);
			pix.placePattern (143, new Vector3 (-3, -3, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern (311, new Vector3 (0-(DungeonMaster.xBound+1), 3, 0), Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (-6, -3, 0), Vector2.right, 1, 2);
			pix.placePattern (311, new Vector3 (0-(DungeonMaster.xBound+1), 2.5f, 0), Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (-6, 0, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern (311, new Vector3 (0-(DungeonMaster.xBound+1), 1f, 0), Vector2.right * 0.5f, 1, 1,300);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (-6, 3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (-3, 3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (0, 3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
			pix.placePattern (143, new Vector3 (3, 3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1);
			pix.placePattern (142, new Vector3 (6, 3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1);
		}
		// Reached only after the chosen branch's last one-second wait.
		wm.nextWave(3);
	}

	/// <summary>
	/// Sends pattern 226 in from the right edge, then two pattern-141 spawns from opposite vertical
	/// edges one second apart, mirrored in x.
	/// </summary>
	static IEnumerator Caltavel_EpowerUpWave ()
	{
		pix.placePattern (226, new Vector2 (DungeonMaster.xBound, 0), -Vector2.right * 2, 1, 1, 1);
		// Float range, so any x from 1.5 to 5.5; the second spawn uses its negation.
		float xstartpos = Random.Range(1.5f, 5.5f);
		int ysign = 1;
		// The integer roll is 0 or 1, so ysign is -1 on 0 and 1 on 1, each half the time.
		if (Random.Range(0,2) < 0.5f)
		{
			ysign = -1;
		}
		// With ysign = 1 and xstartpos = 3, this spawn is at (3, -yBound) moving up and the next
		// is at (-3, yBound) moving down; ysign = -1 swaps the edges and directions.
		pix.placePattern (141, new Vector2 (xstartpos, (0 - DungeonMaster.yBound) * ysign), Vector2.up * ysign, 1, 1, 1);
		yield return new WaitForSeconds (1);
		pix.placePattern (141, new Vector2(0-xstartpos, DungeonMaster.yBound * ysign), -Vector2.up * ysign, 1, 1, 1);
		// Called after the one-second pause, so both 141 spawns are placed first.
		wm.nextWave (8);
	}

	/// <summary>
	/// Places a single pattern-336 group whose count and type are rolled, then calls wm.nextWave at
	/// once without waiting.
	/// </summary>
	static IEnumerator Caltavel_EPowerup ()
	{
		// Integer range, so count is 5, 6 or 7.
		int count = Random.Range (5, 8);
		// Rolls 0, 3 and 4 give type 1, roll 1 gives 2, roll 2 gives 3, and rolls 5 and 6 leave
		// type 0; type 1 comes up three times in seven.
		int r = Random.Range (0, 7);
		int type = 0;
		if (r == 0)
		{
			type = 1;
		}
		if (r == 1)
		{
			type = 2;
		}
		if (r == 2)
		{
			type = 3;
		}
		if (r == 3)
		{
			type = 1;
		}
		if (r == 4)
		{
			type = 1;
		}
		// The x position is built from DungeonMaster.yBound plus one, and the group moves left at
		// speed 1.7.
		pix.placePattern (336, new Vector3 (DungeonMaster.yBound + 1, -2.5f, 0), -Vector2.right * 1.7f, count, 7, type);
		wm.nextWave (2.5f);
		// The method has no other yield, so this keeps it an iterator while ending it right after
		// wm.nextWave.
		yield break;
	}
}
