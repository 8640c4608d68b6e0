/*
 * Lays out a grid pattern of lonePix enemies in two volleys, one second apart. The static
 * coroutine Belvodex_Wave20 spawns 41 enemies at the left edge moving right, waits, spawns 62 at
 * the right edge moving left, then calls wm.nextWave and ends. Every enemy goes through the same
 * three steps in order: spawn with a start point and velocity, setMVs with a grid point and shared
 * parameters, then activate. The grid points lie on a half-unit lattice in two bands of five rows,
 * around y=3 and y=-3, so the two volleys never share a row.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public partial class Za_Waves : MonoBehaviour
{
	
	
	
	/// <summary>
	/// Being an iterator, none of this body runs until something drives it, for example
	/// StartCoroutine. Being static, it touches no per-instance state of Za_Waves. Control flows
	/// straight through: no loops or branches, only the one timed yield in the middle.
	/// </summary>
	static IEnumerator Belvodex_Wave20()
	{
		// Centre row of the upper band. Every y in the left volley is written relative to it, from
		// ceny-1 to ceny+1 in half steps, so with ceny=3 the rows are y = 2, 2.5, 3, 3.5 and 4.
		// Changing this value moves the whole band.
		int ceny = 3;
		// Centre row of the lower band, used only by the right volley. Its rows run from ceny2-1
		// to ceny2+1, which is y = -4 to -2, so it does not overlap the upper band's 2 to 4.
		int ceny2 = -3;

		// Passed as the first spawn argument for all 103 enemies in both volleys.
		int typ = 0;
		// Used twice per enemy: scaled into the spawn velocity, giving (8,0) or (-8,0), and again
		// as the third setMVs value. Changing it alters both in step.
		int spd = 8;
		// Fourth setMVs value for every enemy, and the same in both volleys.
		int pas = 3;

		// Fifth setMVs value in the left volley. The right volley passes lev2 instead, which is
		// the only non-coordinate setMVs value that differs between the two.
		int lev = 1;
		int lev2 = 2;
		// A single reference reused for each enemy. It only has to hold an enemy from its spawn
		// call to its activate call, since nothing reads it afterwards.
		Enemy e;
		
		//sends from left to right
		
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-1), Vector2.right*spd, 12,0);
		// setMVs receives {grid x, grid y, spd, pas, lev}. In every block of both volleys, the
		// spawn y equals the grid y, so each enemy enters on its own row. Worked example: this one
		// starts at (-xBound-1, 2), and its grid x of 7 lies xBound+8 units to its right along
		// that row.
		e.setMVs(new float[]{7,ceny-1, spd,pas,lev});
		// activate follows setMVs in every block, so each enemy's values are set before it is
		// activated.
		e.activate();
		// Left-volley blocks are ordered by grid x from 7 down to -2, so the columns farthest from
		// the left entry edge are spawned first. With no yield among them, all 41 are spawned in
		// the same frame.
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{6.5f,ceny-1, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{6,ceny-1, spd,pas,lev});
		e.activate();
		// Column x=6 is filled in all five rows, listed here from ceny-1 up to ceny+1, together
		// with the blocks above and below.
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-0.5f), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{6,ceny-0.5f, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{6,ceny, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+0.5f), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{6,ceny+0.5f, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{6,ceny+1, spd,pas,lev});
		e.activate();
		// Column x=5 holds only the bottom and top rows. Column x=4.5 adds the middle row to those
		// two.
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{5,ceny-1, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{5,ceny+1, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{4.5f,ceny-1, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{4.5f,ceny, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{4.5f,ceny+1, spd,pas,lev});
		e.activate();
		// Column x=4 is filled in all five rows, listed from top to bottom.
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{4,ceny+1, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+0.5f), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{4,ceny+0.5f, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{4,ceny, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-0.5f), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{4,ceny-0.5f, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{4,ceny-1, spd,pas,lev});
		e.activate();
		// From x=3 to x=1 the points close in and open out again. x=3 has rows ±1, x=2.5 has ±0.5,
		// x=2 the middle only, x=1.5 ±0.5 and x=1 ±1, all relative to ceny.
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{3,ceny+1, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{3,ceny-1, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+0.5f), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{2.5f,ceny+0.5f, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-0.5f), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{2.5f,ceny-0.5f, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{2,ceny, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+0.5f), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{1.5f,ceny+0.5f, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-0.5f), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{1.5f,ceny-0.5f, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{1,ceny+1, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{1,ceny-1, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+1), Vector2.right*spd, 12,0);
		// Column x=0 is filled in all five rows.
		e.setMVs(new float[]{0,ceny+1, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+0.5f), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{0,ceny+0.5f, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{0,ceny, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-0.5f), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{0,ceny-0.5f, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{0,ceny-1, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+1), Vector2.right*spd, 12,0);
		// Column x=-1 holds the top three rows. Column x=-1.5 holds only the top and middle rows.
		e.setMVs(new float[]{-1,ceny+1, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+0.5f), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-1,ceny+0.5f, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-1,ceny, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-1.5f,ceny+1, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-1.5f,ceny, spd,pas,lev});
		e.activate();
		// Column x=-2 is filled in all five rows. It is the last column of the left volley and the
		// one nearest the left entry edge.
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-2,ceny+1, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny+0.5f), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-2,ceny+0.5f, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-2,ceny, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-0.5f), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-2,ceny-0.5f, spd,pas,lev});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(-DungeonMaster.xBound-1,ceny-1), Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-2,ceny-1, spd,pas,lev});
		e.activate();
		
		// WaitForSeconds counts scaled game time, so the right volley starts one scaled second
		// after the left volley. With Time.timeScale at 0, the coroutine stays suspended here.
		yield return new WaitForSeconds(1);
		//sends from right to left
		
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+1), -Vector2.right*spd, 12,0);
		// Right-volley blocks are ordered by grid x from -7 up to 5.5, again farthest column
		// first. Example: from xBound+1 to x=-7 is xBound+8 units, the same span as the left
		// volley's first enemy to x=7.
		e.setMVs(new float[]{-7,ceny2+1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-7,ceny2+0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-7,ceny2, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-7,ceny2-0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-7,ceny2-1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+1), -Vector2.right*spd, 12,0);
		// Column x=-7 above is filled in all five rows. Here x=-6.5 holds rows ±1 around ceny2,
		// x=-6 holds top, middle and bottom, and x=-5.5 holds the top row plus ceny2-0.5 and
		// ceny2-1.
		e.setMVs(new float[]{-6.5f,ceny2+1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-6.5f,ceny2-1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-6,ceny2+1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-6,ceny2, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-6,ceny2-1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-5.5f,ceny2+1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-5.5f,ceny2-0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-5.5f,ceny2-1, spd,pas,lev2});
		e.activate();
		// Column x=-4.5 is filled in all five rows. Next, x=-4 holds only the top and middle rows,
		// and x=-3.5 is filled in all five.
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-4.5f,ceny2+1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-4.5f,ceny2+0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-4.5f,ceny2, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-4.5f,ceny2-0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-4.5f,ceny2-1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-4,ceny2+1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-4,ceny2, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-3.5f,ceny2+1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-3.5f,ceny2+0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-3.5f,ceny2, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-3.5f,ceny2-0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-3.5f,ceny2-1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+1), -Vector2.right*spd, 12,0);
		// Column x=-2.5 is filled in all five rows. The following x=-2 and x=-1.5 blocks place
		// points on the bottom row only, ceny2-1, which is y = -4.
		e.setMVs(new float[]{-2.5f,ceny2+1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-2.5f,ceny2+0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-2.5f,ceny2, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-2.5f,ceny2-0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-2.5f,ceny2-1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-2,ceny2-1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-1.5f,ceny2-1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+1), -Vector2.right*spd, 12,0);
		// Column x=-0.5 is filled in all five rows. Then x=0 holds the top and middle rows, and
		// x=0.5 is filled in all five.
		e.setMVs(new float[]{-0.5f,ceny2+1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-0.5f,ceny2+0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-0.5f,ceny2, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-0.5f,ceny2-0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{-0.5f,ceny2-1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{0,ceny2+1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{0,ceny2, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{0.5f,ceny2+1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{0.5f,ceny2+0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{0.5f,ceny2, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{0.5f,ceny2-0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{0.5f,ceny2-1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+1), -Vector2.right*spd, 12,0);
		// From x=1.5 to x=3.5 the points follow the same closing-and-opening shape as the left
		// volley's x=3 to x=1 run, shifted half a unit right: ±1, ±0.5, middle, ±0.5, ±1 around
		// ceny2.
		e.setMVs(new float[]{1.5f,ceny2+1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{1.5f,ceny2-1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{2,ceny2+0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{2,ceny2-0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{2.5f,ceny2, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{3,ceny2+0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{3,ceny2-0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{3.5f,ceny2+1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{3.5f,ceny2-1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+1), -Vector2.right*spd, 12,0);
		// The last three columns each hold three rows. x=4.5 holds the top three, x=5 the bottom
		// three, and x=5.5 the top three again.
		e.setMVs(new float[]{4.5f,ceny2+1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{4.5f,ceny2+0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{4.5f,ceny2, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{5,ceny2-1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2-0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{5,ceny2-0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{5,ceny2, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+1), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{5.5f,ceny2+1, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2+0.5f), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{5.5f,ceny2+0.5f, spd,pas,lev2});
		e.activate();
		e = lonePix.spawn(typ, (Vector3) new Vector2(DungeonMaster.xBound+1,ceny2), -Vector2.right*spd, 12,0);
		e.setMVs(new float[]{5.5f,ceny2, spd,pas,lev2});
		e.activate();
		
		// Reached in the same frame as the last right-volley activate, one second after the
		// coroutine started. It does not wait for the spawned enemies to finish or be removed. The
		// argument 10 is passed through as given.
		wm.nextWave(10);
		
		// Ends the iterator. Nothing in this method runs after the nextWave call.
		yield break;
	}



}
