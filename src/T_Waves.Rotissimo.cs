/*
 * Builds one wave: an enemy spawned through lonePix and a boss spawned through pix from a table of
 * cells, both placed at (9,7). The enemy is created first because the boss call needs its p value,
 * and it is activated only after that call. The coroutine does all its work before it stops at its
 * single yield, so the whole wave is set up in one step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class T_Waves : MonoBehaviour {
    static IEnumerator Tanner_Rotissimo(){
		Vector2 pos = new Vector2(9, 7);
		Vector2 dir = new Vector2(0, 0f);
		// blank and first are the two cell values the table is built from. Vector2 is a struct, so
		// each array cell holds its own copy of these values.
		Vector2 blank = new Vector2(-1,0);
		// The enemy starts with a zero direction at the same pos that the boss gets below.
		Enemy r = lonePix.spawn(5, pos, dir, 920, 0);
		Vector2 first = new Vector2(6, 0);
		// The table has 22 rows, and row i matches row 21-i. The one exception is row 10, column
		// 10, which holds (-2,0), the only cell that is neither blank nor first. The rows are
		// jagged: each row stops at its last first cell instead of padding with blank, so lengths
		// run from 13 to 22.
		Vector2[][] data = new Vector2[][]{
			// row
			new Vector2[]{blank, blank, blank, blank, blank, blank, blank, blank, blank, first, first, first, first},
			new Vector2[]{blank, blank, blank, blank, blank, blank, blank, first, first, first, first, first, first, first, first},
			new Vector2[]{blank, blank, blank, blank, first, first, first, first, blank, blank, first, first, blank, blank, first, first, first, first},
			new Vector2[]{blank, blank, blank, first, first, blank, blank, blank, blank, blank, first, first, blank, blank, blank, blank, blank, first, first},
			new Vector2[]{blank, blank, first, first, blank, blank, blank, blank, blank, blank, first, first, blank, blank, blank, blank, blank, blank, first, first},
			new Vector2[]{blank, blank, first, blank, blank, blank, blank, blank, blank, blank, first, first, blank, blank, blank, blank, blank, blank, blank, first},
			new Vector2[]{blank, blank, first, blank, blank, blank, blank, blank, blank, blank, first, first, blank, blank, blank, blank, blank, blank, blank, first},
			new Vector2[]{blank, first, first, blank, blank, blank, blank, blank, blank, blank, first, first, blank, blank, blank, blank, blank, blank, blank, first, first},
			new Vector2[]{blank, first, blank, blank, blank, blank, blank, blank, blank, blank, first, first, blank, blank, blank, blank, blank, blank, blank, blank, first},
			new Vector2[]{first, first, blank, blank, blank, blank, blank, blank, blank, first, first, first, first, blank, blank, blank, blank, blank, blank, blank, first, first},
			new Vector2[]{first, first, first, first, first, first, first, first, first, first, new Vector2(-2,0), first, first, first, first, first, first, first, first, first, first, first},
			new Vector2[]{first, first, first, first, first, first, first, first, first, first, first, first, first, first, first, first, first, first, first, first, first, first},
			new Vector2[]{first, first, blank, blank, blank, blank, blank, blank, blank, first, first, first, first, blank, blank, blank, blank, blank, blank, blank, first, first},
			new Vector2[]{blank, first, blank, blank, blank, blank, blank, blank, blank, blank, first, first, blank, blank, blank, blank, blank, blank, blank, blank, first},
			new Vector2[]{blank, first, first, blank, blank, blank, blank, blank, blank, blank, first, first, blank, blank, blank, blank, blank, blank, blank, first, first},
			new Vector2[]{blank, blank, first, blank, blank, blank, blank, blank, blank, blank, first, first, blank, blank, blank, blank, blank, blank, blank, first},
			new Vector2[]{blank, blank, first, blank, blank, blank, blank, blank, blank, blank, first, first, blank, blank, blank, blank, blank, blank, blank, first},
			new Vector2[]{blank, blank, first, first, blank, blank, blank, blank, blank, blank, first, first, blank, blank, blank, blank, blank, blank, first, first},
			new Vector2[]{blank, blank, blank, first, first, blank, blank, blank, blank, blank, first, first, blank, blank, blank, blank, blank, first, first},
			new Vector2[]{blank, blank, blank, blank, first, first, first, first, blank, blank, first, first, blank, blank, first, first, first, first},
			new Vector2[]{blank, blank, blank, blank, blank, blank, blank, first, first, first, first, first, first, first, first},
			new Vector2[]{blank, blank, blank, blank, blank, blank, blank, blank, blank, first, first, first, first},
		};
		// The boss gets the same pos as the enemy, with direction (0,-1), a speed-like argument of
		// 100, and r.p taken before r is activated.
		pix.spawnBoss(pos, new Vector2(0, -1), data, r.p, 100f);
		r.activate();
		// yield break ends the coroutine on its first step, so no frame passes between the spawn
		// calls.
		yield break;
    }
}
