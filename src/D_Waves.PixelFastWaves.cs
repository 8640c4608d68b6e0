/*
 * Scripts four randomized spawn sequences as static coroutines. Each one rolls an integer with
 * UnityEngine.Random.Range, whose upper bound is exclusive, and runs the matching branch of
 * pix.placePattern calls. It pauses between groups with WaitForSeconds and ends by calling
 * wm.nextWave with a fixed value. The pauses only take effect when the caller drives the iterator
 * as a Unity coroutine. Paired calls usually mirror each other through the origin, with negated
 * direction vectors.
 */
using UnityEngine;
using System.Collections;

	public partial class D_Waves : MonoBehaviour
{
	/// <summary>
	/// Rolls 1 to 5, and each value has its own branch, so every roll spawns something. Each branch
	/// opens with two pattern-305 calls that are point-symmetric about the origin. Branch 1, for
	/// example, starts them at (2,-5) moving (0,0.6) and at (-2,5) moving (0,-0.6). Groups of
	/// patterns 214 and 222 follow after pauses.
	/// </summary>
	static private IEnumerator Ixmelix_NewWave()
	{
		// The integer overload excludes the maximum, so X is 1 to 5.
		int X = Random.Range(1, 6);

		if (X == 1)
		{
			pix.placePattern(305, new Vector3(2, -5, 0), new Vector3(0, 0.6f, 0), 1, 300, 0.19f);
			pix.placePattern(305, new Vector3(-2, 5, 0), new Vector3(0, -0.6f, 0), 1, 300, 0.19f);

			// The pattern-214 pair enters from both sides at y -3 with no pause after the 305
			// pair.
			pix.placePattern(214, new Vector2(10, -3), -Vector2.right * 1.5f, 1, 3, 1);
			pix.placePattern(214, new Vector2(-10, -3), Vector2.right * 1.5f, 1, 3, 1);

			// The waits in this branch total 6 seconds before wm.nextWave is reached. Branches 3
			// and 4 total 7.
			yield return new WaitForSeconds(3);
			pix.placePattern(214, new Vector2(-10, 3), Vector2.right * 1.5f, 1, 3, 1);
			pix.placePattern(214, new Vector2(10, 3), -Vector2.right * 1.5f, 1, 3, 1);

			yield return new WaitForSeconds(3);
			// Both 222 calls start on the left and move right; branch 5 sends its pair from the
			// right instead.
			pix.placePattern(222, new Vector2(-10, 3), Vector2.right * 0.8f, 1, 2, 1);
			pix.placePattern(222, new Vector2(-10, -3), Vector2.right * 0.8f, 1, 2, 1);

		}

		if (X == 2)
		{
			// Branch 2 places no pattern 214 and tilts the 305 velocities by 0.3 in x.
			pix.placePattern(305, new Vector3(3, -5, 0), new Vector3(-0.3f, 0.6f, 0), 1, 300, 0.19f);
			pix.placePattern(305, new Vector3(-3, 5, 0), new Vector3(0.3f, -0.6f, 0), 1, 300, 0.19f);

			yield return new WaitForSeconds(3);
			pix.placePattern(222, new Vector3(10, 0.5f, 0), -Vector2.right * 0.8f, 1, 2, 1);
			pix.placePattern(222, new Vector3(-10, -0.5f, 0), Vector2.right * 0.8f, 1, 2, 1);

			yield return new WaitForSeconds(3);
			// Vector2.right - Vector2.up is (1,-1), scaled here to (0.8,-0.8), so this pair
			// crosses diagonally from opposite corners.
			pix.placePattern(222, new Vector3(-10, 3, 0), (Vector2.right - Vector2.up) * 0.8f, 1, 2, 1);
			pix.placePattern(222, new Vector3(10, -3, 0), (-Vector2.right + Vector2.up) * 0.8f, 1, 2, 1);


		}

		if (X == 3)
		{
			pix.placePattern(305, new Vector3(5, -5 , 0), new Vector3(-0.6f, 0.6f, 0), 1, 300, 0.19f);
			pix.placePattern(305, new Vector3(-5, 5, 0), new Vector3(0.6f, -0.6f, 0), 1, 300, 0.19f);

			yield return new WaitForSeconds(3);
			pix.placePattern(214, new Vector2(10, -5), -Vector2.right * 1.5f + Vector2.up , 1, 3, 1);
			pix.placePattern(214, new Vector2(-10, 5), Vector2.right * 1.5f - Vector2.up, 1, 3, 1);

			// The pause before pattern 222 is 4 seconds here and in branch 4, against 3 elsewhere.
			yield return new WaitForSeconds(4);

			pix.placePattern(222, new Vector3(10, 5, 0), -Vector2.right * 0.8f - Vector2.up * 0.6f, 1, 2, 1);
			pix.placePattern(222, new Vector3(-10, -5, 0), Vector2.right * 0.8f + Vector2.up * 0.6f, 1, 2, 1);



		}

		// Branch 4 swaps the corners of branch 3's 305 and 222 pairs, while its 214 pair matches
		// branch 3 exactly.
		if (X == 4)
		{
			pix.placePattern(305, new Vector3(-5, -5, 0), new Vector3(0.6f, 0.6f, 0), 1, 300, 0.19f);
			pix.placePattern(305, new Vector3(5, 5, 0), new Vector3(-0.6f, -0.6f, 0), 1, 300, 0.19f);

			yield return new WaitForSeconds(3);
			pix.placePattern(214, new Vector2(10, -5), -Vector2.right * 1.5f + Vector2.up, 1, 3, 1);
			pix.placePattern(214, new Vector2(-10, 5), Vector2.right * 1.5f - Vector2.up, 1, 3, 1);

			yield return new WaitForSeconds(4);
			pix.placePattern(222, new Vector3(-10, 5, 0), Vector2.right * 0.8f - Vector2.up * 0.6f, 1, 2, 1);
			pix.placePattern(222, new Vector3(10, -5, 0), -Vector2.right * 0.8f + Vector2.up * 0.6f, 1, 2, 1);


		}



		if (X == 5)
		{
			// Branch 5 is branch 1 reflected in x: the start points swap sides, and the final 222
			// pair comes from the right.
			pix.placePattern(305, new Vector3(-2, -5, 0), new Vector3(0, 0.6f, 0), 1, 300, 0.19f);
			pix.placePattern(305, new Vector3(2, 5, 0), new Vector3(0, -0.6f, 0), 1, 300, 0.19f);

			pix.placePattern(214, new Vector2(-10, -3), Vector2.right * 1.5f, 1, 3, 1);
			pix.placePattern(214, new Vector2(10, -3), -Vector2.right * 1.5f, 1, 3, 1);



			yield return new WaitForSeconds(3);
			pix.placePattern(214, new Vector2(-10, 3), Vector2.right * 1.5f, 1, 3, 1);
			pix.placePattern(214, new Vector2(10, 3), -Vector2.right * 1.5f, 1, 3, 1);

			yield return new WaitForSeconds(3);
			pix.placePattern(222, new Vector2(10,3), -Vector2.right * 0.8f, 1, 2, 1);
			pix.placePattern(222, new Vector2(10, -3), -Vector2.right * 0.8f, 1, 2, 1);
		}

		// Reached once, after whichever branch ran and all of its waits, so it comes 6 or 7
		// seconds after the roll.
		wm.nextWave(5);
		yield break;

	}




	/// <summary>
	/// Rolls 1 to 6, and every value has a branch. Each branch places two pattern-105 calls and one
	/// pattern-306 call. It then waits one second and places two pattern-308 calls, offset 2 units
	/// to each side of the 306 line.
	/// </summary>
	static private IEnumerator Ixmelix_ConfluenceMedium()
	{
		int X = Random.Range(1, 7);

		if (X == 1)
		{
			pix.placePattern(105, new Vector3(-9, -5, 0), Vector2.right * 1.2f + Vector2.up * 1.2f , 1, 1, 1, 1);
			pix.placePattern(105, new Vector3(9, -5, 0), -Vector2.right * 1.2f + Vector2.up * 1.2f, 1, 1, 1, 1);
			// Pattern 306 starts at (0,-8) and moves up at 0.5. A second later the 308 pair leaves
			// the same edge at x ±2 with the same velocity.
			pix.placePattern(306, new Vector3(0, -8, 0), new Vector3(0, 0.5f, 0), 1, 1, 103);
			yield return new WaitForSeconds(1);
			pix.placePattern(308, new Vector3(2, -8, 0), new Vector3(0, 0.5f, 0), 1, 1, 103);
			pix.placePattern(308, new Vector3(-2, -8, 0), new Vector3(0, 0.5f, 0), 1, 1, 103);

		}     

		if (X == 2)
		{
			pix.placePattern(105, new Vector3(-9, 5, 0), Vector2.right * 1.2f - Vector2.up * 1.2f, 1, 1, 1, 1);
			pix.placePattern(105, new Vector3(9, 5, 0), -Vector2.right * 1.2f - Vector2.up * 1.2f, 1, 1, 1, 1);
			pix.placePattern(306, new Vector3(0, 8, 0), new Vector3(0, -0.5f, 0), 1, 1, 103);
			yield return new WaitForSeconds(1);
			pix.placePattern(308, new Vector3(2, 8, 0), new Vector3(0, -0.5f, 0), 1, 1, 103);
			pix.placePattern(308, new Vector3(-2, 8, 0), new Vector3(0, -0.5f, 0), 1, 1, 103);


		}

		if (X == 3)
		{
			// Rando is 0 or 1 and becomes Y of +1 or -1. Y mirrors the 306 and 308 placements top
			// to bottom.
			int Rando = Random.Range(0, 2);
			int Y;
			if (Rando == 0) { Y = 1; } else Y = -1;

			pix.placePattern(105, new Vector3(-9, -2, 0), Vector2.right * 1.5f, 1, 1, 1, 1);
			pix.placePattern(105, new Vector3(9, 2, 0), -Vector2.right * 1.5f, 1, 1, 1, 1);
			// With Y = 1, pattern 306 starts at (0,8) moving down, and the 308 pair starts at
			// (±2,-8) moving up. With Y = -1 both swap edges, so the two groups always come from
			// opposite edges.
			pix.placePattern(306, new Vector3(0, 8 * Y, 0), new Vector3(0, -0.5f * Y, 0), 1, 1, 103);
			yield return new WaitForSeconds(1);
			pix.placePattern(308, new Vector3(2, -8 * Y, 0), new Vector3(0, 0.5f * Y, 0), 1, 1, 103);
			pix.placePattern(308, new Vector3(-2, -8 * Y, 0), new Vector3(0, 0.5f * Y, 0), 1, 1, 103);

		}

		if (X == 4)
		{
			int Rando = Random.Range(0, 2);
			int Y;
			if (Rando == 0) { Y = 1; } else Y = -1;

			pix.placePattern(105, new Vector3(-9, 5, 0), Vector2.right * 1.2f - Vector2.up * 1.2f, 1, 1, 1, 1);
			pix.placePattern(105, new Vector3(9, -5, 0), -Vector2.right * 1.2f + Vector2.up * 1.2f, 1, 1, 1, 1);
			pix.placePattern(306, new Vector3(0, 8 * Y, 0), new Vector3(0, -0.5f * Y, 0), 1, 1, 103);
			yield return new WaitForSeconds(1);
			pix.placePattern(308, new Vector3(2, -8 * Y, 0), new Vector3(0, 0.5f * Y, 0), 1, 1, 103);
			pix.placePattern(308, new Vector3(-2, -8 * Y, 0), new Vector3(0, 0.5f * Y, 0), 1, 1, 103);
		}

		if (X == 5)
		{
			int Rando = Random.Range(0, 2);
			int Y;
			if (Rando == 0) { Y = 1; } else Y = -1;

			pix.placePattern(105, new Vector3(9, 5, 0), -Vector2.right * 1.2f - Vector2.up * 1.2f, 1, 1, 1, 1);
			pix.placePattern(105, new Vector3(-9, -5, 0), Vector2.right * 1.2f + Vector2.up * 1.2f, 1, 1, 1, 1);
			pix.placePattern(306, new Vector3(0, 8 * Y, 0), new Vector3(0, -0.5f * Y, 0), 1, 1, 103);
			yield return new WaitForSeconds(1);
			pix.placePattern(308, new Vector3(2, -8 * Y, 0), new Vector3(0, 0.5f * Y, 0), 1, 1, 103);
			pix.placePattern(308, new Vector3(-2, -8 * Y, 0), new Vector3(0, 0.5f * Y, 0), 1, 1, 103);
		}

		if (X == 6)
		{
			int Rando = Random.Range(0, 2);
			int Y;
			if (Rando == 0) { Y = 1; } else Y = -1;

			pix.placePattern(105, new Vector3(-3, -6, 0), Vector2.up * 1.2f, 1, 1, 1, 1);
			pix.placePattern(105, new Vector3(3, 6, 0), -Vector2.up * 1.2f, 1, 1, 1, 1);
			// Branch 6 applies Y to x instead. With Y = 1, pattern 306 enters from (-10,0) moving
			// right, and the 308 pair enters from (10,±2) moving left.
			pix.placePattern(306, new Vector3(-10 * Y, 0, 0), new Vector3(0.5f * Y, 0, 0), 1, 1, 103);
			yield return new WaitForSeconds(1);
			pix.placePattern(308, new Vector3(10 * Y, 2, 0), new Vector3(-0.5f * Y, 0, 0), 1, 1, 103);
			pix.placePattern(308, new Vector3(10 * Y, -2, 0), new Vector3(-0.5f * Y, 0, 0), 1, 1, 103);
		}

		// Called with 8 after the one-second pause, whichever branch ran.
		wm.nextWave(8);
		yield break;

	}
			
	/// <summary>
	/// Opens with up to two pattern-311 pairs chosen by X. It then runs a loop that places at most
	/// one pattern-614 call per second from sixteen fixed start points.
	/// </summary>
	static private IEnumerator Ixmelix_PixelFast()
	{
		// X runs 0 to 5. X of 0 matches no branch, so the method goes straight to the loop.
		// Branches 3 and 4 are identical, which gives that vertical pair two chances in six.
		int X = Random.Range(0, 6);

		if (X == 1)
		{
			int Rando1 = 1;
			int Rando2 = 1;
			// Rando 0 to 3 picks one of four sign combinations: 0 keeps both at 1, 1 flips Rando1,
			// 2 flips Rando2 and 3 flips both. Rando2 mirrors the horizontal pair's y and Rando1
			// the vertical pair's x. Rando 2, for example, gives horizontal starts of (-9,5) and
			// (9,-5).
			int Rando = Random.Range(0, 4);

			if (Rando == 1) { Rando1 = -1; }
			if (Rando == 2) { Rando2 = -1; }
			if (Rando == 3)
			{
				Rando1 = -1; Rando2 = -1;
			}

			pix.placePattern(311, new Vector3(-9, -5 * Rando2, 0), Vector2.right * 0.5f, 1, 1, 3);
			pix.placePattern(311, new Vector3(9, 5 * Rando2, 0), -Vector2.right * 0.5f, 1, 1, 3);
			// Only branch 1 places both pairs, and it places them two seconds apart.
			yield return new WaitForSeconds(2);
			pix.placePattern(311, new Vector3(-7 * Rando1, -8, 0), Vector2.up * 0.5f, 1, 1, 3);
			pix.placePattern(311, new Vector3(7 * Rando1, 8, 0), -Vector2.up * 0.5f, 1, 1, 3);

		}

		if (X == 2)
		{
			pix.placePattern(311, new Vector3(-9, -5, 0), Vector2.right * 0.5f, 1, 1, 3);
			pix.placePattern(311, new Vector3(9, 5, 0), -Vector2.right * 0.5f, 1, 1, 3);

		}    

		if (X == 3)
		{
			pix.placePattern(311, new Vector3(-7, -8, 0), Vector2.up * 0.5f, 1, 1, 3);
			pix.placePattern(311, new Vector3(7, 8, 0), -Vector2.up * 0.5f, 1, 1, 3);

		}

		if (X == 4)
		{
			pix.placePattern(311, new Vector3(-7, -8, 0), Vector2.up * 0.5f, 1, 1, 3);
			pix.placePattern(311, new Vector3(7, 8, 0), -Vector2.up * 0.5f, 1, 1, 3);

		}

		if (X == 5)
		{
			pix.placePattern(311, new Vector3(-9, 5, 0), Vector2.right * 0.5f, 1, 1, 3);
			pix.placePattern(311, new Vector3(9, -5, 0), -Vector2.right * 0.5f, 1, 1, 3);

		}

		// Wave is 5 to 7. Each pass ends with a one-second wait, so the loop lasts that many
		// seconds whether or not a pass spawns anything.
		int Wave = Random.Range(5, 8);
		for (int i = 0; i < Wave; i++)
		{
			// Rando 0 spawns nothing on that pass, and 1 to 16 each pick one start point and
			// direction. Numb is 2 or 3 and fills the fourth argument of placePattern.
			int Rando = Random.Range(0, 17);
			int Numb = Random.Range(2, 4);
		if (Rando == 1)
		{
			// Values 1 to 6 enter from the left and right edges at y -6, 6 and 0. Values 7 to 12
			// move vertically from y ±6. Values 13 to 16 cross horizontally at y ±4 from x ±9.
			pix.placePattern(614, new Vector3(-10, -6, 0), Vector2.right * 1.5f + Vector2.up * 0.75f, Numb, 2, 100);
		}
		if (Rando == 2)
		{
			pix.placePattern(614, new Vector3(-10, 6, 0), Vector2.right * 1.5f + -Vector2.up * 0.75f, Numb, 2, 100);
		}
		if (Rando == 3)
		{
			pix.placePattern(614, new Vector3(-10, 0, 0), Vector2.right, Numb, 2, 100);
		}
		if (Rando == 4)
		{
			pix.placePattern(614, new Vector3(10, -6, 0), -Vector2.right * 1.5f + Vector2.up * 0.75f, Numb, 2, 100);
		}
		if (Rando == 5)
		{
			pix.placePattern(614, new Vector3(10, 6, 0), -Vector2.right * 1.5f + -Vector2.up * 0.75f, Numb, 2, 100);
		}
		if (Rando == 6)
		{
			pix.placePattern(614, new Vector3(10, 0, 0), -Vector2.right, Numb, 2, 100);
		}
		if (Rando == 7)
		{
			pix.placePattern(614, new Vector3(0, -6, 0), Vector2.up * 0.75f, Numb, 2, 100);
		}
		if (Rando == 8)
		{
			pix.placePattern(614, new Vector3(0, 6, 0), -Vector2.up * 0.75f, Numb, 2, 100);
		}
		if (Rando == 9)
		{
			pix.placePattern(614, new Vector3(-6, -6, 0), Vector2.up * 0.75f, Numb, 2, 100);
		}
		if (Rando == 10)
		{
			pix.placePattern(614, new Vector3(6, -6, 0), Vector2.up * 0.75f, Numb, 2, 100);
		}
		if (Rando == 11)
		{
			pix.placePattern(614, new Vector3(-6, 6, 0), -Vector2.up * 0.75f, Numb, 2, 100);
		}
		if (Rando == 12)
		{
			pix.placePattern(614, new Vector3(6, 6, 0), -Vector2.up * 0.75f, Numb, 2, 100);
		}
		if (Rando == 13)
		{
			pix.placePattern(614, new Vector3(-9, -4, 0), Vector2.right * 1, Numb , 2, 100);
		}
		if (Rando == 14)
		{
			pix.placePattern(614, new Vector3(-9, 4, 0), Vector2.right * 1, Numb, 2, 100);
		}
		if (Rando == 15)
		{
			pix.placePattern(614, new Vector3(9, -4, 0), -Vector2.right * 1, Numb, 2, 100);
		}
		if (Rando == 16)
		{
			pix.placePattern(614, new Vector3(9, 4, 0), -Vector2.right * 1, Numb, 2, 100);
		}
			

			yield return new WaitForSeconds(1);

		}

		// Called once, with 1.9, after the last pass's wait.
		wm.nextWave(1.9f);
		yield break;

	}



	/// <summary>
	/// Follows the structure of Ixmelix_PixelFast. Branch 1 has no sign randomising and there is no
	/// fifth opening branch.
	/// </summary>
	static private IEnumerator Ixmelix_PixelFastHard()
	{
		// X runs 0 to 4. X of 0 has no branch, and branches 3 and 4 are identical.
		int X = Random.Range(0, 5);

		if (X == 1)
		{
			pix.placePattern(311, new Vector3(-9, -5, 0), Vector2.right * 0.5f, 1, 1, 3);
			pix.placePattern(311, new Vector3(9, 5, 0), -Vector2.right * 0.5f, 1, 1, 3);

			// Only branch 1 pauses here. It uses a 3-second gap, compared with 2 seconds in the
			// matching branch of Ixmelix_PixelFast.
			yield return new WaitForSeconds(3);
			pix.placePattern(311, new Vector3(-7, -8, 0), Vector2.up * 0.5f, 1, 1, 3);
			pix.placePattern(311, new Vector3(7, 8, 0), -Vector2.up * 0.5f, 1, 1, 3);

		}

		if (X == 2)
		{
			pix.placePattern(311, new Vector3(-9, -5, 0), Vector2.right * 0.5f, 1, 1, 3);
			pix.placePattern(311, new Vector3(9, 5, 0), -Vector2.right * 0.5f, 1, 1, 3);

		}    

		if (X == 3)
		{
			pix.placePattern(311, new Vector3(-7, -8, 0), Vector2.up * 0.5f, 1, 1, 3);
			pix.placePattern(311, new Vector3(7, 8, 0), -Vector2.up * 0.5f, 1, 1, 3);

		}

		if (X == 4)
		{
			pix.placePattern(311, new Vector3(-7, -8, 0), Vector2.up * 0.5f, 1, 1, 3);
			pix.placePattern(311, new Vector3(7, 8, 0), -Vector2.up * 0.5f, 1, 1, 3);

		}
	

		// The loop runs 5 to 9 passes, more than the 5 to 7 in Ixmelix_PixelFast.
		int Wave = Random.Range(5, 10);
		for (int i = 0; i < Wave; i++)
		{
			// As in Ixmelix_PixelFast, Rando 0 spawns nothing on that pass. The same sixteen spawn
			// points are used, always with 2 in the slot where Ixmelix_PixelFast uses Numb.
			int Rando = Random.Range(0, 17);
			if (Rando == 1)
			{
				pix.placePattern(614, new Vector3(-10, -6, 0), Vector2.right * 1.5f + Vector2.up * 0.75f, 2, 2, 100);
			}
			if (Rando == 2)
			{
				pix.placePattern(614, new Vector3(-10, 6, 0), Vector2.right * 1.5f + -Vector2.up * 0.75f, 2, 2, 100);
			}
			if (Rando == 3)
			{
				pix.placePattern(614, new Vector3(-10, 0, 0), Vector2.right, 2, 2, 100 );
			}
			if (Rando == 4)
			{
				pix.placePattern(614, new Vector3(10, -6, 0), -Vector2.right * 1.5f + Vector2.up * 0.75f, 2, 2, 100);
			}
			if (Rando == 5)
			{
				pix.placePattern(614, new Vector3(10, 6, 0), -Vector2.right * 1.5f + -Vector2.up * 0.75f, 2, 2, 100);
			}
			if (Rando == 6)
			{
				pix.placePattern(614, new Vector3(10, 0, 0), -Vector2.right, 2, 2, 100);
			}
			if (Rando == 7)
			{
				pix.placePattern(614, new Vector3(0, -6, 0), Vector2.up * 0.75f, 2, 2, 100);
			}
			if (Rando == 8)
			{
				pix.placePattern(614, new Vector3(0, 6, 0), -Vector2.up * 0.75f, 2, 2, 100);
			}
			if (Rando == 9)
			{
				pix.placePattern(614, new Vector3(-6, -6, 0), Vector2.up * 0.75f, 2, 2, 100);
			}
			if (Rando == 10)
			{
				pix.placePattern(614, new Vector3(6, -6, 0), Vector2.up * 0.75f, 2, 2, 100);
			}
			if (Rando == 11)
			{
				pix.placePattern(614, new Vector3(-6, 6, 0), -Vector2.up * 0.75f, 2, 2, 100);
			}
			if (Rando == 12)
			{
				pix.placePattern(614, new Vector3(6, 6, 0), -Vector2.up * 0.75f, 2, 2, 100);
			}
			if (Rando == 13)
			{
				pix.placePattern(614, new Vector3(-9, -4, 0), Vector2.right * 1, 2 , 2, 100);
			}
			if (Rando == 14)
			{
				pix.placePattern(614, new Vector3(-9, 4, 0), Vector2.right * 1, 2, 2, 100);
			}
			if (Rando == 15)
			{
				pix.placePattern(614, new Vector3(9, -4, 0), -Vector2.right * 1, 2, 2, 100);
			}
			if (Rando == 16)
			{
				pix.placePattern(614, new Vector3(9, 4, 0), -Vector2.right * 1, 2, 2, 100);
			}
		

			// Each pass waits a fixed second, so the loop lasts 5 to 9 seconds.
			yield return new WaitForSeconds(1);
		}

		// The delay passed here is shorter than Ixmelix_PixelFast's 1.9.
		wm.nextWave(1f);
		yield break;

	}



}
