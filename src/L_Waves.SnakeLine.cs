/*
 * Coroutine that spawns a snake-shaped group of enemies through lonePix.spawn, all moving along
 * dir, and only when dir points exactly right, up or down. It builds a widening head over three
 * steps spaced by lag, then length repeated body rows, then a narrowing tail. Each batch is given
 * setMVs with dir.magnitude and then activated. Any other direction prints a message and spawns
 * nothing.
 */
using UnityEngine;
using System.Collections;

public partial class L_Waves : MonoBehaviour { 
	static IEnumerator Vellatra_SnakeLine(Vector2 pos, Vector2 dir, int length) {
		Enemy[] e = new Enemy[12];
		Enemy[] e2 = new Enemy[3];
		// The delay is scaled so the distance covered between rows stays at 0.4 units at any
		// speed; for example, a magnitude of 2 gives a 0.2 second lag.
		float lag = 0.4f / dir.magnitude;
		int i = 0;

                //-------H-O-R-I-Z-O-N-T-A-L-R-I-G-H-T--------------
		if (Vector2.Angle(dir, Vector2.right).Equals(0f)) {
		
			// This branch is taken only when the angle is exactly 0, so row offsets run along y,
			// across the direction of travel.
			e[0] = lonePix.spawn (1, new Vector2 (pos.x, pos.y + 0.15f), dir, 2);
			e[1] = lonePix.spawn (1, new Vector2 (pos.x, pos.y - 0.15f), dir, 2);
			
			yield return new WaitForSeconds (lag);
			
			e[2] = lonePix.spawn (1, new Vector2 (pos.x, pos.y), dir, 2);
			e[3] = lonePix.spawn (2, new Vector2 (pos.x, pos.y + 0.3f), dir, 2);
			e[4] = lonePix.spawn (2, new Vector2 (pos.x, pos.y - 0.3f), dir, 2);
			
			yield return new WaitForSeconds (lag);
			
			e[5] = lonePix.spawn (1, new Vector2 (pos.x, pos.y + 0.45f), dir, 2);
			e[6] = lonePix.spawn (1, new Vector2 (pos.x, pos.y - 0.45f), dir, 2);
			e[7] = lonePix.spawn (1, new Vector2 (pos.x, pos.y + 0.15f), dir, 2);
			e[8] = lonePix.spawn (1, new Vector2 (pos.x, pos.y - 0.15f), dir, 2);
			
			// The nine head enemies, including the two spawned before the first wait, are
			// activated together here; i starts at 0 from its declaration.
			while (i < 9) {
				e[i].setMVs (new float[] { 1, 1, dir.magnitude });
				e[i].activate ();
				++i;
			}
			
			yield return new WaitForSeconds (lag);

			// Each body row reuses e2, so only the last row stays referenced; a length of 0 goes
			// straight to the tail.
			for (int j = 0; j < length; ++j) {
			
				e2[0] = lonePix.spawn (1, pos, dir, 2);
				e2[1] = lonePix.spawn (7, new Vector2 (pos.x, pos.y + 0.3f), dir, 2, 3);
				e2[2] = lonePix.spawn (7, new Vector2 (pos.x, pos.y - 0.3f), dir, 2, 3);
			
				i = 0;
				
				while (i < 3) {
					e2[i].setMVs (new float[] { 1, 1, dir.magnitude });
					e2[i].activate ();
					++i;
				}
				
				yield return new WaitForSeconds (lag);
			}
			// i is set to 9 so that the loop below activates only the two new tail enemies.
			i = 9;
			
			e[9] = lonePix.spawn (1, new Vector2 (pos.x, pos.y + 0.15f), dir, 2);
			e[10] = lonePix.spawn (1, new Vector2 (pos.x, pos.y - 0.15f), dir, 2);
			
			while (i < 11) {
				e[i].setMVs (new float[] { 1, 1, dir.magnitude });
				e[i].activate ();
				++i;
			}
                        
			yield return new WaitForSeconds (lag);
			// A single centre enemy one lag later ends the tail.
			e[11] = lonePix.spawn (1, pos, dir, 2);
			e[11].setMVs (new float[] { 1, 1, dir.magnitude });
			e[11].activate ();
		}
    
                //-------V-E-R-T-I-C-A-L--------------
                  else if (Vector2.Angle(dir, Vector2.right).Equals(90f)) {
		
			// Vector2.Angle is unsigned, so 90 covers both up and down; this branch mirrors the
			// one above with its offsets along x.
			e[0] = lonePix.spawn (1, new Vector2 (pos.x + 0.15f, pos.y), dir, 2);
			e[1] = lonePix.spawn (1, new Vector2 (pos.x - 0.15f, pos.y), dir, 2);
			
			yield return new WaitForSeconds (lag);
			
			e[2] = lonePix.spawn (1, new Vector2 (pos.x, pos.y), dir, 2);
			e[3] = lonePix.spawn (2, new Vector2 (pos.x + 0.3f, pos.y), dir, 2);
			e[4] = lonePix.spawn (2, new Vector2 (pos.x - 0.3f, pos.y), dir, 2);
			
			yield return new WaitForSeconds (lag);
			
			e[5] = lonePix.spawn (1, new Vector2 (pos.x + 0.45f, pos.y), dir, 2);
			e[6] = lonePix.spawn (1, new Vector2 (pos.x - 0.45f, pos.y), dir, 2);
			e[7] = lonePix.spawn (1, new Vector2 (pos.x + 0.15f, pos.y), dir, 2);
			e[8] = lonePix.spawn (1, new Vector2 (pos.x - 0.15f, pos.y), dir, 2);
			
			while (i < 9) {
				e[i].setMVs (new float[] { 1, 1, dir.magnitude });
				e[i].activate ();
				++i;
			}
			 yield return new WaitForSeconds (lag);
			 for (int j = 0; j < length; ++j) {
			
				e2[0] = lonePix.spawn (1, pos, dir, 2);
				e2[1] = lonePix.spawn (7, new Vector2 (pos.x + 0.3f, pos.y), dir, 2, 3);
				e2[2] = lonePix.spawn (7, new Vector2 (pos.x - 0.3f, pos.y), dir, 2, 3);
				
				i = 0;
			
				while (i < 3) {
					e2[i].setMVs (new float[] { 1, 1, dir.magnitude });
					e2[i].activate ();
					++i;
				}
				
				yield return new WaitForSeconds (lag);
			}
			
			i = 9;
			
			e[9] = lonePix.spawn (1, new Vector2 (pos.x + 0.15f, pos.y), dir, 2);
			e[10] = lonePix.spawn (1, new Vector2 (pos.x - 0.15f, pos.y), dir, 2);
			
			while (i < 11) {
				e[i].setMVs (new float[] { 1, 1, dir.magnitude });
				e[i].activate ();
				++i;
			}

			yield return new WaitForSeconds (lag);
			e[11] = lonePix.spawn (1, pos, dir, 2);
			e[11].setMVs (new float[] { 1, 1, dir.magnitude });
			e[11].activate ();
		}
		else print ("Snake cannot move diagonally");
		yield break;
	}
}
