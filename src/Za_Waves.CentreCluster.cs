/*
 * Coroutine that spawns one timed enemy wave through lonePix.spawn, configuring each enemy with
 * setMVs and, for some, setFireRateAll before calling activate. First come four mirrored pairs,
 * entering from the bottom and then the top edge, each pair 0.25 seconds after the last. Next,
 * with no pause, a 3x3 block of nine enemies enters from one randomly chosen edge. After one more
 * second, two enemies enter at the horizontal centre of the top and bottom edges. xpos2 and ypos2
 * are never changed from zero, so every setMVs call that uses them passes offsets around the
 * origin.
 */
using UnityEngine;
using System.Collections;

public partial class Za_Waves : MonoBehaviour {

	private static IEnumerator Belvodex_Wave24() {
		float tim = 0.001f;
		int weap = 303;
		int weap2 = 300;
		int weap3 = 3;
		float xpos = 0;
		float ypos = 0;
		float xpos2 = 0;
		float ypos2 = 0;
		int dirx = 0;
		int diry = 0;
		// Integer Random.Range excludes its upper limit, so rand is 0 to 3 and exactly one branch
		// below runs; wait is 7, 8 or 9.
		int rand = Random.Range (0, 4);
		int leave = 0;
		float firerate = 0.65f;
		int wait = Random.Range (7, 10);

		// Each branch puts the block one unit outside a single bound and points the direction
		// inward. For example, rand 0 gives xpos = xBound + 1 and dirx = -1, so the block enters
		// from the right edge. The leave value differs in each branch.
		if (rand == 0) {
			xpos = DungeonMaster.xBound + 1;
			ypos = 0;
			dirx = -1;
			diry = 0;
			leave = 2;
		} else if (rand == 1) {
			xpos = -DungeonMaster.xBound - 1;
			ypos = 0;
			dirx = 1;
			diry = 0;
			leave = 1;
		} else if (rand == 2) {
			xpos = 0;
			ypos = DungeonMaster.yBound + 1;
			dirx = 0;
			diry = -1;
			leave = 4;
		} else if (rand == 3) {
			xpos = 0;
			ypos = -DungeonMaster.yBound - 1;
			dirx = 0;
			diry = 1;
			leave = 3;
		}


		// Each pair spawns one unit below the bottom bound, mirrored across x = 0 with opposite x
		// directions. Pairs alternate between weap2 and weap and sit 3 or 2 units in from the
		// sides.
		Enemy et = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound - 3, -DungeonMaster.yBound - 1), new Vector2 (-6, 3), 17, weap2);
		et.setMVs (new float[] {-6, 2, tim, 0.25f});
		et.setFireRateAll (firerate);
		et.activate ();

		et = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound + 3, -DungeonMaster.yBound - 1), new Vector2 (6, 3), 17, weap2);
		et.setMVs (new float[] {6, 2, tim, 0.25f});
		et.setFireRateAll (firerate);
		et.activate ();

		
		yield return new WaitForSeconds (.25f);

		et = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound - 2, -DungeonMaster.yBound - 1), new Vector2 (-6, 3), 17, weap);
		et.setMVs (new float[] {-6, 2, tim, 0.25f});
		et.setFireRateAll (firerate);
		et.activate ();

		et = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound + 2, -DungeonMaster.yBound - 1), new Vector2 (6, 3), 17, weap);
		et.setMVs (new float[] {6, 2, tim, 0.25f});
		et.setFireRateAll (firerate);
		et.activate ();

		

		yield return new WaitForSeconds (.25f);

		et = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound - 3, DungeonMaster.yBound + 1), new Vector2 (-6, -3), 17, weap2);
		et.setMVs (new float[] {-6, 2, tim, 0.25f});
		et.setFireRateAll (firerate);
		et.activate ();

		et = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound + 3, DungeonMaster.yBound + 1), new Vector2 (6, -3), 17, weap2);
		et.setMVs (new float[] {-6, 2, tim, 0.25f});
		et.setFireRateAll (firerate);
		et.activate ();


		yield return new WaitForSeconds (.25f);

		et = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound - 2, DungeonMaster.yBound + 1), new Vector2 (-6, -3), 17, weap);
		et.setMVs (new float[] {-6, 2, tim, 0.25f});
		et.setFireRateAll (firerate);
		et.activate ();

		et = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound + 2, DungeonMaster.yBound + 1), new Vector2 (6, -3), 17, weap);
		et.setMVs (new float[] {-6, 2, tim, 0.25f});
		et.setFireRateAll (firerate);
		et.activate ();




		// The block's centre unit alone gets weap3, fire rate 2 and the chosen leave value. The
		// eight others sit at ±0.5 offsets, use type 7, and pass 0 where the centre passes leave.
		Enemy dt = lonePix.spawn (6, new Vector2 (xpos, ypos), new Vector2 (dirx, diry), 12, weap3);
		dt.setMVs (new float[] {xpos2, ypos2, 5, wait, leave});
		dt.setFireRateAll (2);
		dt.activate ();
		
		dt = lonePix.spawn (6, new Vector2 (xpos -.5f, ypos), new Vector2 (dirx, diry), 5, 7);
		dt.setMVs (new float[] {xpos2-.5f, ypos2, 5, wait, 0});
		dt.activate ();

		dt = lonePix.spawn (6, new Vector2 (xpos -.5f, ypos-.5f), new Vector2 (dirx, diry), 5, 7);
		dt.setMVs (new float[] {xpos2-.5f, ypos2-.5f, 5, wait, 0});
		dt.activate ();

		dt = lonePix.spawn (6, new Vector2 (xpos, ypos-.5f), new Vector2 (dirx, diry), 5, 7);
		dt.setMVs (new float[] {xpos2, ypos2-.5f, 5, wait, 0});
		dt.activate ();


		dt = lonePix.spawn (6, new Vector2 (xpos, ypos + .5f), new Vector2 (dirx, diry), 5, 7);
		dt.setMVs (new float[] {xpos2, ypos2+.5f, 5, wait, 0});
		dt.activate ();
		
		dt = lonePix.spawn (6, new Vector2 (xpos+.5f, ypos-0.5f), new Vector2 (dirx, diry), 5, 7);
		dt.setMVs (new float[] {xpos2+0.5f, ypos2-.5f, 5, wait, 0});
		dt.activate ();

		dt = lonePix.spawn (6, new Vector2 (xpos+.5f, ypos+.5f), new Vector2 (dirx, diry), 5, 7);
		dt.setMVs (new float[] {xpos2+.5f, ypos2+.5f, 5, wait, 0});
		dt.activate ();

		dt = lonePix.spawn (6, new Vector2 (xpos+.5f, ypos), new Vector2 (dirx, diry), 5, 7);
		dt.setMVs (new float[] {xpos2+.5f, ypos2, 5, wait, 0});
		dt.activate ();

		dt = lonePix.spawn (6, new Vector2 (xpos -.5f, ypos+0.5f), new Vector2 (dirx, diry), 5, 7);
		dt.setMVs (new float[] {xpos2-.5f, ypos2 +0.5f, 5, wait, 0});
		dt.activate ();

		// This is the only pause after the block, which spawns in the same frame as the last top
		// pair.
		yield return new WaitForSeconds (1f);

		// The top and bottom units are set up identically, with opposite directions, except for
		// the last setMVs value, 2 versus 8.
		Enemy t = lonePix.spawn (6, new Vector2 (0, DungeonMaster.yBound + 1), -Vector2.up, 101, 109);
		t.setMVs (new float[] {xpos2, ypos2, 10, 3, 1, 1, 2});
		t.activate ();

		t = lonePix.spawn (6, new Vector2 (0, -DungeonMaster.yBound - 1), Vector2.up, 101, 109);
		t.setMVs (new float[] {xpos2, ypos2, 10, 3, 1, 1, 8});
		t.activate ();


	}

}
