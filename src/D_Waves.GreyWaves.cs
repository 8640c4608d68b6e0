/*
 * Defines static coroutines on the partial D_Waves component. Each one builds a single wave of
 * enemies and patterns, then ends by calling wm.nextWave with its own number. There are two ways
 * to spawn. pix.placePattern takes a numeric first argument, a position, a direction and extra
 * numbers. lonePix.spawn returns an Enemy, which may get setMVs values, is then activated, and in
 * some waves fires after a short wait. Positions mostly come from DungeonMaster.xBound and yBound,
 * so spawns land on or just beyond one edge of the field. Each edge or offset is chosen with
 * Unity's Random.Range, whose int form excludes its upper bound and whose float form includes it.
 */
using System.Collections;
using UnityEngine;


public partial class D_Waves : MonoBehaviour {

	/// <summary>
	/// Places pattern 212 at the origin, then launches pattern 343 from one side, one unit beyond
	/// the bounds, moving toward the centre along a single axis at speed 1.5. Nothing here yields
	/// before the end, so the whole wave is set up in the coroutine's first step.
	/// </summary>
	static IEnumerator DarthSpinny() {
		float x = 0, y = 0, vx = 0, vy = 0;
		
		pix.placePattern (212, new Vector2(0 , 0), Vector2.zero, 72, 1, 1);

		// The int overload returns 0 to 3, so exactly one branch runs. For example, a == 1 gives
		// position (xBound+1, 0) and velocity (-1.5, 0).
		int a = Random.Range(0,4);
		if (a == 0) { x = -DungeonMaster.xBound-1; y = 0;  vx = 1.5f; vy = 0; }
		if (a == 1) { x =  DungeonMaster.xBound+1; y = 0;  vx = -1.5f; vy = 0; }
		if (a == 2) { x = 0; y =  DungeonMaster.yBound+1; vx = 0;  vy = -1.5f; }
		if (a == 3) { x = 0; y = -DungeonMaster.yBound-1; vx = 0;  vy = 1.5f; }

		pix.placePattern (343, new Vector2 (x, y), Vector2.right * vx + Vector2.up * vy, 1, 111);
		wm.nextWave (10f);
		yield break;
	}



	/// <summary>
	/// A single placePattern call with no waiting, so the wave is complete in one step.
	/// </summary>
	static IEnumerator Screenclear() {

		pix.placePattern (604, new Vector3(0,0,0), Vector2.right, 1, 2, 101);
		wm.nextWave(5f);
		yield break;
	}

	static IEnumerator SpinningScatter() {
		
		float x = 0, y = 0, vx = 0, vy = 0;
		// The int overload gives 3, 4 or 5, passed to pattern 413.
		int count = Random.Range (3, 6);

		pix.placePattern (413, new Vector2 (0, 0), Vector2.up, count, 6, 2.5f, 2.5f);


		// Drawn once before the loop, so all four rounds use the same layout. Cases 0, 4 and 5
		// start on the left edge moving right at 2, with y from the int overload: -4 to 3, 0 to 3,
		// or -4 to -1. Cases 1, 2 and 3 start on the bottom edge moving up at 1.5, with x over the
		// full width, the right half, or the left half.
		int a = Random.Range(0,6);

		for (int i = 0; i < 4; i++) {
				
			if (a == 0) { x = -DungeonMaster.xBound ; y = Random.Range(-4,4);  vx = 2f;        vy = 0; }
			if (a == 1) { x = Random.Range(-7.4f,7.4f) ; y = -DungeonMaster.yBound;  vx = 0;        vy = 1.5f; }
			if (a == 2) { x = Random.Range(0,7.4f) ; y = -DungeonMaster.yBound;        vx = 0;        vy = 1.5f; }
			if (a == 3) { x = Random.Range(-7.4f,0) ; y = -DungeonMaster.yBound;       vx = 0;        vy = 1.5f; }
			if (a == 4) { x =  -DungeonMaster.xBound ; y = Random.Range(0,4);        vx = 2f;        vy = 0; }
			if (a == 5) { x =  -DungeonMaster.xBound ; y = Random.Range(-4,0);         vx = 2f;        vy = 0; }
				// Gives 1 or 2, and both enemies of the round share it.
				int rotatedirection = Random.Range(1,3);

				Enemy e = lonePix.spawn (6, new Vector2 (x, y), Vector2.right * vx + Vector2.up * vy, 1, 455, rotatedirection);
				e.activate ();

				// Mirrors e through the origin, negating both position and velocity. When a == 0,
				// e starts on the left edge moving right and f starts on the right edge moving
				// left.
				Enemy f = lonePix.spawn (6, new Vector2 (-x, -y), -Vector2.right * vx - Vector2.up * vy, 1, 455, rotatedirection);
				f.activate ();

				// Each round waits 0.5 s between activating and firing, then 2 s more. The four
				// rounds therefore take about 10 s before nextWave is called.
				yield return new WaitForSeconds (.5f);
				e.fire ();
				f.fire ();
			yield return new WaitForSeconds (2f);
		}
		wm.nextWave(4f);
		yield break;
	}

	static IEnumerator GreySlowFast() {
		
		// The count is 7 to 11, and the loop starts at 1, so 6 to 10 enemies are spawned.
		int count = Random.Range (7, 12);

		for (int i = 1; i < count; i++) {
			// rdir 0 places the enemy on the right edge, 1 on the left, 2 on the top and 3 on the
			// bottom. The other coordinate is random along that edge.
			int rdir = Random.Range (0, 4);
			float x, y;
			if (rdir == 0) 			                         {x =  DungeonMaster.xBound; y = Random.Range (-DungeonMaster.yBound, DungeonMaster.yBound + 1);} 
			else if (rdir == 1)                              {x = -DungeonMaster.xBound; y = Random.Range (-DungeonMaster.yBound, DungeonMaster.yBound + 1);}
			else if (rdir == 2) {y =  DungeonMaster.yBound;  x = Random.Range (-DungeonMaster.xBound, DungeonMaster.xBound + 1);} 
			else 							                 {y = -DungeonMaster.yBound; x = Random.Range (-DungeonMaster.xBound, DungeonMaster.xBound + 1);}
			 
			Vector2 randompos = new Vector2 (x, y);

			// Every enemy gets the same setMVs values {20, 1} before activate. With no yield in
			// the loop, all of them appear in the same step.
			Enemy e = lonePix.spawn (0, randompos, Vector2.right, 400, 0, 3.0f);		
			e.setMVs (new float[] {20f, 1f});	
			e.activate ();	

		}
		wm.nextWave(2f);
		yield break;
	}

	static IEnumerator GreyFastSlow() {
		
		// The count is 6 to 9, so 5 to 8 enemies. This wave differs from GreySlowFast only in that
		// range and in passing 401 instead of 400.
		int count = Random.Range (6, 10);

		for (int i = 1; i < count; i++) {
			int rdir = Random.Range (0, 4);
			float x, y;
			if (rdir == 0) 			   {x =  DungeonMaster.xBound; y = Random.Range (-DungeonMaster.yBound, DungeonMaster.yBound + 1);} 
			else if (rdir == 1)        {x = -DungeonMaster.xBound; y = Random.Range (-DungeonMaster.yBound, DungeonMaster.yBound + 1);}
			else if (rdir == 2) {y =  DungeonMaster.yBound; x = Random.Range (-DungeonMaster.xBound, DungeonMaster.xBound + 1);} 
			else 							 {y = -DungeonMaster.yBound; x = Random.Range (-DungeonMaster.xBound, DungeonMaster.xBound + 1);}

			Vector2 randompos = new Vector2 (x, y);

			Enemy e = lonePix.spawn (0, randompos, Vector2.right, 401, 0, 3.0f);
			e.setMVs (new float[] {20f, 1f});
			e.activate ();	

		}
		wm.nextWave(2f);
		yield break;
	}



	static IEnumerator GreyFastSlowFast() {

		int count = Random.Range (6, 10);
		
		for (int i = 1; i < count; i++) {
			int rdir = Random.Range (0, 4);
			// Gives 0 or 1, so each enemy independently has even odds of the 400 or the 401
			// setting. One wave can then mix both kinds used by the two waves above.
			int rmove = Random.Range (0, 2);
			float x, y;
			if (rdir == 0) 																				   {x =  DungeonMaster.xBound; y = Random.Range (-DungeonMaster.yBound, DungeonMaster.yBound + 1);} 
			else if (rdir == 1)                                                                            {x = -DungeonMaster.xBound; y = Random.Range (-DungeonMaster.yBound, DungeonMaster.yBound + 1);}
			else if (rdir == 2) {y =  DungeonMaster.yBound; x = Random.Range (-DungeonMaster.xBound, DungeonMaster.xBound + 1);} 
			else 																						   	{y = -DungeonMaster.yBound; x = Random.Range (-DungeonMaster.xBound, DungeonMaster.xBound + 1);}
													

			int movement;

			if (rmove == 0) {movement = 400;} 
			else {movement = 401;}


			Vector2 randompos = new Vector2 (x, y);
			Enemy e = lonePix.spawn (0, randompos, Vector2.right, movement, 0, 3.0f);
			e.setMVs (new float[] {20f, 1f});
			e.activate ();
		}
		wm.nextWave(2f);
		yield break;
	}


	static IEnumerator GreyBounce() {
		// Runs for i = 1 to 4, giving four enemies on random edges with the same 401 settings as
		// GreyFastSlow.
		for (int i = 1; i < 5; i++) {	

			int rdir = Random.Range (0, 4);
			float x, y;
			if (rdir == 0) 			   {x =  DungeonMaster.xBound; y = Random.Range (-DungeonMaster.yBound, DungeonMaster.yBound + 1);} 
			else if (rdir == 1)        {x = -DungeonMaster.xBound; y = Random.Range (-DungeonMaster.yBound, DungeonMaster.yBound + 1);}
			else if (rdir == 2) {y =  DungeonMaster.yBound; x = Random.Range (-DungeonMaster.xBound, DungeonMaster.xBound + 1);} 
			else 							 {y = -DungeonMaster.yBound; x = Random.Range (-DungeonMaster.xBound, DungeonMaster.xBound + 1);}

			Vector2 randompos = new Vector2 (x, y);
			Enemy e = lonePix.spawn (0, randompos, Vector2.right, 401, 0, 3.0f);
			e.setMVs (new float[] {20f, 1f});
			e.activate ();
		}
		// Picks one edge, following the mapping in the comment below. All eleven patterns of the
		// burst (i = 1 to 11) start at that edge's midpoint, with no wait between them.
		int Direc = Random.Range (0, 4);

		int bouncecount = 12;
		/* 0 -> left
		   1 -> right
		   2 -> bottom
		   3 -> top
		*/
		if (Direc == 0) {
			for (int i = 1; i < bouncecount; i++) {
				// The 0.2 floor keeps the inward component above zero. After the 0.15 scale,
				// inward speed is 0.03 to 0.975 and sideways speed is up to ±0.765. For example,
				// xdelta 4 and ydelta -2 give (0.6, -0.3).
				float xdelta = Random.Range(0.2f,6.5f);
				float ydelta = Random.Range(-5.1f,5.1f);
				pix.placePattern (338, new Vector2 (-DungeonMaster.xBound, 0), new Vector2 (xdelta, ydelta) * 0.15f, 5, 7, 0);
			}
		}
		if (Direc == 1) {
			for (int i = 1; i < bouncecount; i++) {
				// Mirror of the left-edge case: a negative x range sends the patterns leftward
				// from the right edge.
				float xdelta = Random.Range(-6.5f,-0.2f);
				float ydelta = Random.Range(-5.1f,5.1f);
				pix.placePattern (338, new Vector2 (DungeonMaster.xBound, 0), new Vector2 (xdelta, ydelta) * 0.15f, 5, 7, 0);
			}
		}
		if (Direc == 2) {
			for (int i = 1; i < bouncecount; i++) {
				float xdelta = Random.Range(-6.5f,6.5f);
				// A positive y range sends the patterns upward from the bottom edge.
				float ydelta = Random.Range(0.2f,5.1f);
				pix.placePattern (338, new Vector2 (0, -DungeonMaster.yBound), new Vector2 (xdelta, ydelta) * 0.15f, 5, 7, 0);
			}
		}
		if (Direc == 3) {
			for (int i = 1; i < bouncecount; i++) {
				float xdelta = Random.Range(-6.5f,6.5f);
				// A negative y range sends the patterns downward from the top edge.
				float ydelta = Random.Range(-5.1f,-0.2f);
				pix.placePattern (338, new Vector2 (0, DungeonMaster.yBound), new Vector2 (xdelta, ydelta) * 0.15f, 5, 7, 0);
			}
		}

		wm.nextWave(2f);
		yield break;
	}

	static IEnumerator GreyBoxStep() {

		// The same four edge enemies as GreyBounce, spawned before the timed patterns.
		for (int i = 1; i < 5; i++) {


			int rdir = Random.Range (0, 4);
			float x, y;
			if (rdir == 0) 			   {x =  DungeonMaster.xBound; y = Random.Range (-DungeonMaster.yBound, DungeonMaster.yBound+1);} 
			else if (rdir == 1)        {x = -DungeonMaster.xBound; y = Random.Range (-DungeonMaster.yBound, DungeonMaster.yBound+1);}
			else if (rdir == 2) {y =  DungeonMaster.yBound; x = Random.Range (-DungeonMaster.xBound, DungeonMaster.xBound+1);} 
			else 							 {y = -DungeonMaster.yBound; x = Random.Range (-DungeonMaster.xBound, DungeonMaster.xBound+1);}

			Vector2 randompos = new Vector2 (x, y);
			Enemy e = lonePix.spawn (0, randompos, Vector2.right, 401, 0, 3.0f);
			e.setMVs (new float[] {20f, 1f});
			e.activate ();

		}
		// Places ten patterns 0.25 s apart, about 2.5 s in total. Even i spawns from the left (x =
		// -9) or bottom (y = -8), and odd i from the right (x = 9) or top (y = 8), so consecutive
		// patterns come from opposite sides. type picks a horizontal or vertical lane, and exactly
		// one condition holds each pass. The ±9 and ±8 are literals rather than the DungeonMaster
		// bounds.
		for (int i = 0; i < 10; i++) {
			int type = Random.Range (0, 2);
			// Y comes from the int overload, -3 to 3. X below is -4 to 4.
			if (i % 2 == 0 && type == 0) {int Y = Random.Range(-3,4); pix.placePattern(342, new Vector3(-9, Y, 0), Vector2.right, 17, 113);}
			if (i % 2 == 1 && type == 0) {int Y = Random.Range(-3,4); pix.placePattern(342, new Vector3(9, Y, 0), -Vector2.right, 17, 113);}
			if (i % 2 == 0 && type == 1) {int X = Random.Range(-4,5); pix.placePattern(342, new Vector3(X, -8, 0), Vector2.up, 17, 113);}
			if (i % 2 == 1 && type == 1) {int X = Random.Range(-4,5); pix.placePattern(342, new Vector3(X, 8, 0), -Vector2.up, 17, 113);}
			yield return new WaitForSeconds(.25f);
		}

		wm.nextWave(3f);
		yield break;
	}


	static IEnumerator SwordsDance() {
		// Sets the speed. Axis-aligned spawns move at 2.5, while the diagonal ones built from s
		// times (±1, ±1) move at about 3.54.
		float s = 2.5f;
		
		int direc = Random.Range(0,10);
		// Drawn once as a float from 0.5 to 1 inclusive. Every enemy in the wave gets it as its
		// second setMVs value.
		float frequency = Random.Range (.5f, 1f);
		for (int i = 0; i < 20; i++) {
			// Scaled by 3, ydelta gives side-spawn offsets of 0.6 to 4.2 from centre. Scaled by
			// 3.5, xdelta gives top and bottom offsets of 0.7 to 6.3.
			float ydelta = Random.Range (0.2f, 1.4f);
			float xdelta = Random.Range (0.2f, 1.8f);

			// Re-rolled when i is 0 or 10, so the twenty pairs come in two runs of ten that share
			// one layout.
			if (i % 10 == 0) {
				direc = Random.Range (0, 10);
			}
			Enemy e;
			Enemy e2;

			// A pair on the right edge moving left, placed symmetrically below and above centre.
			// The two use opposite signs for the first setMVs value and different final spawn
			// arguments.
			if (direc == 0) {//left, alt
				e = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound, -3f*ydelta), -Vector2.right * s, 2, 403, 2);
				e.setMVs (new float[] { -1f, frequency, 1f});
				e.activate ();

				e2 = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound, 3f*ydelta), -Vector2.right * s, 2, 403, 1);
				e2.setMVs (new float[] { 1f, frequency , 1f});
				e2.activate ();
				// Each branch activates both enemies, waits 0.1 s, then fires both. With the 0.3 s
				// wait at the end, each iteration lasts 0.4 s and the twenty iterations take about
				// 8 s.
				yield return new WaitForSeconds (.1f);
				e.fire ();
				e2.fire ();
			}

			if (direc == 1) {//right, alt
				e = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound, -3f*ydelta), Vector2.right * s, 2, 403, 2);
				e.setMVs (new float[] { -1f, frequency , 1f});
				e.activate ();

				e2 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound, 3f*ydelta), Vector2.right * s, 2, 403, 1);
				e2.setMVs (new float[] { 1f, frequency , 1f});
				e2.activate ();
				yield return new WaitForSeconds (.1f);
				e.fire ();
				e2.fire ();
			}
			if (direc == 2) {//left, norm
				e = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound, -3f*ydelta), -Vector2.right * s, 2, 403, 1);
				e.setMVs (new float[] { 1f, frequency , 1f});
				e.activate ();

				e2 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound, 3f*ydelta), Vector2.right * s, 2, 403, 1);
				e2.setMVs (new float[] { 1f, frequency , 1f});
				e2.activate ();
				yield return new WaitForSeconds (.1f);
				e.fire ();
				e2.fire ();
			}
			if (direc == 3) {//left, alt 2
				e = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound, 3f*ydelta), -Vector2.right * s, 2, 403, 2);
				e.setMVs (new float[] { -1f, frequency , 1f});
				e.activate ();

				e2 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound, -3f*ydelta), Vector2.right * s, 2, 403, 2);
				e2.setMVs (new float[] { -1f, frequency , 1f});
				e2.activate ();
				yield return new WaitForSeconds (.1f);
				e.fire ();
				e2.fire ();
			}
			if (direc == 4) {//down, alt
				// The ±0.3 on y puts top and bottom spawns just beyond yBound.
				e = lonePix.spawn (6, new Vector2 (-3.5f*xdelta, DungeonMaster.yBound + .3f), -Vector2.up * s, 2, 403, 2);
				e.setMVs (new float[] { -1f, frequency , 1f});
				e.activate ();

				e2 = lonePix.spawn (6, new Vector2 (3.5f*xdelta, DungeonMaster.yBound + .3f), -Vector2.up * s, 2, 403, 1);
				e2.setMVs (new float[] { 1f, frequency , 1f});
				e2.activate ();
				yield return new WaitForSeconds (.1f);
				e.fire ();
				e2.fire ();
			}
			if (direc == 5) {//up, alt
				e = lonePix.spawn (6, new Vector2 (-3.5f*xdelta, -DungeonMaster.yBound - .3f), Vector2.up * s, 2, 403, 2);
				e.setMVs (new float[] { 1f, frequency , 1f});
				e.activate ();

				e2 = lonePix.spawn (6, new Vector2 (3.5f*xdelta, -DungeonMaster.yBound - .3f), Vector2.up * s, 2,403, 1);
				e2.setMVs (new float[] { -1f, frequency , 1f});
				e2.activate ();
				yield return new WaitForSeconds (.1f);
				e.fire ();
				e2.fire ();
			}
			if (direc == 6) {//left -> bottom, norm
				// The int overload gives 0 or 1, so corner spawns start on the edge or one unit
				// inside it.
				ydelta = Random.Range(0,2);
				e = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound, DungeonMaster.yBound-ydelta), -Vector2.right * s - Vector2.up * s, 2, 403, 2);
				e.setMVs (new float[] { -1f, frequency , 1f});
				e.activate ();

				e2 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound, DungeonMaster.yBound-ydelta), Vector2.right * s - Vector2.up * s, 2, 403, 1);
				e2.setMVs (new float[] { 1f, frequency , 1f});
				e2.activate ();
				yield return new WaitForSeconds (.1f);
				e.fire ();
				e2.fire ();
			}
			if (direc == 7) {//left -> top, norm
				ydelta = Random.Range(0,2);
				e = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound, -DungeonMaster.yBound+ydelta), -Vector2.right * s + Vector2.up * s, 2, 403, 2);
				e.setMVs (new float[] { -1f, frequency , 1f});
				e.activate ();

				e2 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound, -DungeonMaster.yBound+ydelta), Vector2.right * s + Vector2.up * s,2, 403, 1);
				e2.setMVs (new float[] { 1f, frequency , 1f});
				e2.activate ();
				yield return new WaitForSeconds (.1f);
				e.fire ();
				e2.fire ();
			}
			if (direc == 8) {//down, norm
				e = lonePix.spawn (6, new Vector2 (-3.5f*xdelta, -DungeonMaster.yBound - .3f), Vector2.up * s, 2, 403, 1);
				e.setMVs (new float[] { 1f, frequency , 1f});
				e.activate ();

				// This pair starts on opposite edges: e comes from the bottom moving up, and e2
				// from the top moving down.
				e2 = lonePix.spawn (6, new Vector2 (3.5f*xdelta, DungeonMaster.yBound + .3f), -Vector2.up * s, 2, 403, 1);
				e2.setMVs (new float[] { 1f, frequency , 1f});
				e2.activate ();
				yield return new WaitForSeconds (.1f);
				e.fire ();
				e2.fire ();
			}
			if (direc == 9) {//up, norm
				e = lonePix.spawn (6, new Vector2 (-3.5f*xdelta, DungeonMaster.yBound + .3f), -Vector2.up * s, 2, 403, 2);
				e.setMVs (new float[] { -1f, frequency , 1f});
				e.activate ();

				e2 = lonePix.spawn (6, new Vector2 (3.5f*xdelta, - DungeonMaster.yBound - .3f), Vector2.up * s, 2, 403, 2);
				e2.setMVs (new float[] { -1f, frequency , 1f});
				e2.activate ();
				yield return new WaitForSeconds (.1f);
				e.fire ();
				e2.fire ();
			}
			// Sends one enemy from the top-right corner heading down-left and one from the
			// bottom-left corner heading up-right. Both use -1.5 as the first setMVs value.
			if (direc == 10) {//left -> bottom, fast
				ydelta = Random.Range(0,2);
				e = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound, DungeonMaster.yBound-ydelta), -Vector2.right * s - Vector2.up * s, 2, 403, 2);
				e.setMVs (new float[] { -1.5f, frequency , 1f});
				e.activate ();
				e2 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound, -DungeonMaster.yBound+ydelta), Vector2.right * s  + Vector2.up * s, 2, 403, 2);
				e2.setMVs (new float[] { -1.5f, frequency , 1f});
				e2.activate ();
				yield return new WaitForSeconds (.1f);
				e.fire ();
				e2.fire ();
			}
			// Sends one enemy from the bottom-right corner heading up-left and one from the
			// top-left corner heading down-right. Both use -1 as the first setMVs value with a
			// final spawn argument of 1.
			if (direc == 11) {//left -> top, fast
				ydelta = Random.Range(0,2);
				e = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound, -DungeonMaster.yBound+ydelta), -Vector2.right * s + Vector2.up * s, 2, 403, 1);
				e.setMVs (new float[] { -1f, frequency , 1f});
				e.activate ();

				e2 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound, DungeonMaster.yBound-ydelta), Vector2.right * s - Vector2.up * s, 2, 403, 1);
				e2.setMVs (new float[] { -1f, frequency , 1f});
				e2.activate ();
				yield return new WaitForSeconds (.1f);
				e.fire ();
				e2.fire ();
			}
			yield return new WaitForSeconds (.3f);
		}
		wm.nextWave (3f);
	}
}
