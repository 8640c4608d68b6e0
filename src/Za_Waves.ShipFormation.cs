/*
 * Spawns one mirrored formation of pattern placements and picks the next wave from a random speed.
 * Belvodex_Wave6 draws an integer speed x and a side y. It makes 58 pix.placePattern calls, two
 * with id 504 and the rest with id 502, and every call shares the same horizontal velocity. It
 * then passes a wave number, chosen from x, to wm.nextWave. The method reaches pix and wm as
 * static members, and it does all of its work in the first step of the coroutine.
 */
using UnityEngine;
using System.Collections;

public partial class Za_Waves : MonoBehaviour {
	
	/// <summary>
	/// Because the method is static it can only reach static state, so pix and wm must be assigned
	/// before this coroutine starts.
	/// </summary>
	static IEnumerator Belvodex_Wave6() {
	      // The integer overload of Random.Range excludes its maximum, so x is 1 to 9. The same x
	      // sets the speed of every placement and also chooses the wave passed to nextWave at the
	      // end.
	      int x = Random.Range(1, 10);
	      // y is 0 or 1, so exactly one of the two branches below runs, and it decides which side
	      // of the origin the formation starts on.
	      int y = Random.Range(0, 2);
      
	      // In this branch the formation starts on the negative side. The horizontal offsets run
	      // from -10 at the leading edge to -19 at the trailing edge, and the vertical offsets run
	      // from -3.5 to 2.5. The shape is hand-placed point by point rather than computed.
	      if (y == 0) {
	      	// Each call passes a pattern id, a start position, a velocity and two further
	      	// arguments kept at 1. Every call in this branch uses Vector2.right * x, so all pieces
	      	// move together as one rigid shape; for example, x = 3 gives every piece a velocity of
	      	// (3, 0).
	      	pix.placePattern(502, new Vector2(-10, 0), Vector2.right * x, 1, 1);
			// The two 504 placements, at (-10, -0.5) and (-10.5, -0.5), take one extra trailing
			// argument of 1 that the 502 calls do not pass.
			pix.placePattern(504, new Vector2(-10, -0.5f), Vector2.right * x, 1, 1, 1);
			pix.placePattern(502, new Vector2(-10, -1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-10.5f, 0.5f), Vector2.right * x, 1, 1);
			pix.placePattern(504, new Vector2(-10.5f, -0.5f), Vector2.right * x, 1, 1, 1);
			pix.placePattern(502, new Vector2(-10.5f, -1.5f), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-11, 1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-11, -2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-11.5f, 1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-11.5f, 0), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-11.5f, -0.5f), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-11.5f, -1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-11.5f, 0.5f), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-11.5f, -0.5f), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-11.5f, -1.5f), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-11.5f, -2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-12, 1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-12, -2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-12.5f, 1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-12.5f, -2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-13, 1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-13, -2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-13.5f, 1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-13.5f, -2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-14, 1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-14, -2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-14.5f, 1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-14.5f, -2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-15, 1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-15, -2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-15.5f, 1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-15.5f, -2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-16, 1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-16, -2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-16.5f, 1.5f), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-16.5f, 1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-16.5f, -2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-16.5f, -2.5f), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-17, 2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-17, -3), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-17.5f, 2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-17.5f, -3), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-18, 2.5f), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-18, 0), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-18, -0.5f), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-18, -1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-18, -3.5f), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-18.5f, 2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-18.5f, 0.5f), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-18.5f, 0), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-18.5f, -0.5f), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-18.5f, -1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-18.5f, -1.5f), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-18.5f, -3), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-19, 1.5f), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-19, 1), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-19, -2), Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(-19, -2.5f), Vector2.right * x, 1, 1);
	      	// The three tests together cover every x from 1 to 9, so exactly one nextWave call
	      	// happens. x = 5 to 9 gives 3, x = 1 to 3 gives 6, and x = 4 gives 5; for example, x =
	      	// 7 passes 3.
	      	if (x > 4) {
	      		wm.nextWave(3);
			} else if (x < 4) {
				wm.nextWave(6);
		  	} else if (x == 4) {
				wm.nextWave(5);
			}
	      	
	      }
	      
	       // This branch mirrors the y == 0 branch. Each position has its horizontal coordinate
	       // negated and keeps its vertical coordinate, and the velocity is -Vector2.right * x.
	       // The same shape therefore starts between x = 10 and 19 and moves toward negative x at
	       // the same speed.
	       if (y == 1) {
	      	pix.placePattern(502, new Vector2(10, 0), -Vector2.right * x, 1, 1);
			// As in the other branch, the two 504 placements at (10, -0.5) and (10.5, -0.5) carry
			// the extra trailing argument of 1.
			pix.placePattern(504, new Vector2(10, -0.5f), -Vector2.right * x, 1, 1, 1);
			pix.placePattern(502, new Vector2(10, -1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(10.5f, 0.5f), -Vector2.right * x, 1, 1);
			pix.placePattern(504, new Vector2(10.5f, -0.5f), -Vector2.right * x, 1, 1, 1);
			pix.placePattern(502, new Vector2(10.5f, -1.5f), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(11, 1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(11, -2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(11.5f, 1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(11.5f, 0), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(11.5f, -0.5f), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(11.5f, -1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(11.5f, 0.5f), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(11.5f, -0.5f), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(11.5f, -1.5f), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(11.5f, -2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(12, 1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(12, -2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(12.5f, 1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(12.5f, -2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(13, 1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(13, -2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(13.5f, 1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(13.5f, -2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(14, 1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(14, -2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(14.5f, 1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(14.5f, -2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(15, 1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(15, -2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(15.5f, 1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(15.5f, -2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(16, 1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(16, -2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(16.5f, 1.5f), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(16.5f, 1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(16.5f, -2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(16.5f, -2.5f), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(17, 2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(17, -3), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(17.5f, 2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(17.5f, -3), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(18, 2.5f), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(18, 0), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(18, -0.5f), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(18, -1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(18, -3.5f), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(18.5f, 2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(18.5f, 0.5f), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(18.5f, 0), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(18.5f, -0.5f), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(18.5f, -1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(18.5f, -1.5f), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(18.5f, -3), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(19, 1.5f), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(19, 1), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(19, -2), -Vector2.right * x, 1, 1);
			pix.placePattern(502, new Vector2(19, -2.5f), -Vector2.right * x, 1, 1);
	      	// The speed-to-wave mapping here is the same as in the y == 0 branch. Any change to
	      	// one mapping has to be repeated in the other, or the two sides will lead to different
	      	// waves for the same x.
	      	if (x > 4) {
	      		wm.nextWave(3);
			} else if (x < 4) {
				wm.nextWave(6);
		  	} else if (x == 4) {
				wm.nextWave(5);
			}
	      	
	      }
      // The coroutine ends without ever yielding. When it is run through StartCoroutine, every
      // placement and the nextWave call complete within the frame in which it is started.
      yield break;
	}
}
