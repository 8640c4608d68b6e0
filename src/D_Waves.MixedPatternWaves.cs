/*
 * Holds five static coroutines, each of which lays out one wave. Each picks random cases, counts
 * and positions with UnityEngine.Random, then passes pattern numbers, start points and velocity
 * vectors to pix.placePattern. Between spawns each yields WaitForSeconds, so the pacing only
 * happens when Unity steps the enumerator as a coroutine, and calling a method alone spawns
 * nothing until it is iterated. All five share the static pix and wm members of the partial class.
 * Each ends with one wm.nextWave call right after its last spawn.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class D_Waves : MonoBehaviour {

	/// <summary>
	/// Spawns one pattern 601 from the top or bottom edge, then 8 to 12 pattern 316 or 317 spawns
	/// half a second apart, then a second 601 chosen the same way as the first.
	/// </summary>
	static IEnumerator DchaosStop(){//wave 25, mixed frog/bell duration: 31
		// ran is 0 to 5 because the int overload excludes its upper bound, so exactly one of the
		// six branches runs. Cases 0 and 1 take an integer x across the middle. Cases 2 to 5 take
		// a float of 4.5 to 6 and use its sign to reach one of four outer columns at y = ±7,
		// moving up from the bottom or down from the top.
		int ran = Random.Range (0,6);
		if (ran == 0){
			// Int overload, so x is a whole number from -6 to 5, whereas case 1 can reach 6.
			float x = Random.Range(-6, 6);
			pix.placePattern(601, new Vector3(x, -7, 0), Vector2.up, 1, 2, 1 , 4f);
		}
		if (ran == 1){
			float x = Random.Range(-6, 7);
			pix.placePattern(601, new Vector3(x, 7, 0), -Vector2.up, 1, 2, 1, 4f);
		}
		if (ran == 2){
			float x = Random.Range(4.5f, 6f);
			pix.placePattern(601, new Vector3(-x, -7, 0), Vector2.up, 1, 2, 1, 4f);
		}
		if (ran == 3){
			float x = Random.Range(4.5f, 6f);
			pix.placePattern(601, new Vector3(x, -7, 0), Vector2.up, 1, 2, 1, 4f);
		}
		if (ran == 4){
			float x = Random.Range(4.5f, 6f);
			pix.placePattern(601, new Vector3(x, 7, 0), -Vector2.up, 1, 2, 1, 4f);
		}
		if (ran == 5){
			float x = Random.Range(4.5f, 6f);
			pix.placePattern(601, new Vector3(-x, 7, 0), -Vector2.up, 1, 2, 1, 4f);
		}
		
		// Gives 8 to 12. The loop runs i from 1 through iranc, so that many spawns happen; iranc =
		// 10 gives ten spawns and 5 s of waiting.
		int iranc = Random.Range(8,13);
		for (int i=1; i<iranc+1; i++){
			// X is an integer from -7 to 6 and Y a float from -4.5 to 4.5; both go to placePattern
			// as its last two arguments, separate from the spawn point.
			float X = Random.Range(-7, 7);
			float Y = Random.Range(-4.5f, 4.5f);
			// An int from 0 to 3 stored in a float. Each branch below matches exactly one value: 0
			// starts on the right at x = 9, 1 on the left at x = -9, 2 on the top at y = 6 and 3
			// on the bottom at y = -6, each with an integer offset along that edge.
			float ranpos = Random.Range(0, 4);
			float posx;
			float posy;
			if (ranpos <= 0 && ranpos < 1){
				posx = 9;
				posy = Random.Range(-6, 7);
			}
			else if (ranpos <= 1 && ranpos < 2){
				posx  = -9;
				posy = Random.Range(-6, 7);
			}
			else if (ranpos <= 2 && ranpos < 3){
				posy = 6;
				posx = Random.Range(-9, 10);
			}
			else {
				posy  = -6;
				posx = Random.Range(-9, 10);
			}
			Vector2 randompos = new Vector2(posx, posy);
			// r is an integer from 0 to 4, so pattern 317 is picked four times in five and 316
			// only when r is 4.
			float r = Random.Range (0, 5);
			if (r <4){
				pix.placePattern(317, randompos, Vector2.right*5, 1, 10, 1 + 108, X, Y);
			}
			else if (r >= 4){
				pix.placePattern(316, randompos,  Vector2.right*5, 1, 10, 1 + 108, X, Y);
			}
			yield return new WaitForSeconds (0.5f);
		}/// THIS is the for-loop to Chaos from here.
		// The same six-way choice as the opening spawn, drawn again, so the closing 601 can come
		// from a different edge.
		int rand = Random.Range(0,6);
		if (rand == 0){
			float x = Random.Range(-6, 6);
			pix.placePattern(601, new Vector3(x, -7, 0), Vector2.up, 1, 2, 1, 4f);
		}
		if (rand == 1){
			float x = Random.Range(-6, 7);
			pix.placePattern(601, new Vector3(x, 7, 0), -Vector2.up, 1, 2, 1, 4f);
		}
		if (rand == 2){
			float x = Random.Range(4.5f, 6f);
			pix.placePattern(601, new Vector3(-x, -7, 0), Vector2.up, 1, 2, 1, 4f);
		}
		if (rand == 3){
			float x = Random.Range(4.5f, 6f);
			pix.placePattern(601, new Vector3(x, -7, 0), Vector2.up, 1, 2, 1, 4f);
		}
		if (rand == 4){
			float x = Random.Range(4.5f, 6f);
			pix.placePattern(601, new Vector3(x, 7, 0), -Vector2.up, 1, 2, 1, 4f);
		}
		if (rand == 5){
			float x = Random.Range(4.5f, 6f);
			pix.placePattern(601, new Vector3(-x, 7, 0), -Vector2.up, 1, 2, 1, 4f);
		}
		wm.nextWave(4.5f);
	}
	
	/// <summary>
	/// Spawns a facing pair of pattern 334 or 303 from opposite corners or sides. It then spawns
	/// two single 318s one second apart along the other diagonal or axis, and calls wm.nextWave
	/// with 10.
	/// </summary>
	static IEnumerator DTreeField(){//wave 27, mixed tree/ice duration: 21
		int dor = 0;
		// choose is 0 to 3. dor therefore lands in 5 to 8 (the 303 layouts) one time in four and
		// in 1 to 4 (the 334 layouts) otherwise, giving each dor value a 1 in 16 or 3 in 16
		// chance.
		int choose = Random.Range(0, 4);
		if (choose == 0){
			dor = Random.Range(5, 9);
		}
		else {
			dor = Random.Range(1, 5);
		}
		if (dor == 1){
		// The pair starts at mirrored points with opposite velocities; (8,7) moving (-1,-1) and
		// (-8,-7) moving (1,1) head toward each other through the centre.
		pix.placePattern(334, new Vector3(8, 7, 0), new Vector3(-1, -1, 0), 1 + 103, 7, 1 + 110, 0, 1f);
		pix.placePattern(334, new Vector3(-8, -7, 0), new Vector3(1, 1, 0), 1 + 103, 7, 1 + 110, 0, 1f);
		yield return new WaitForSeconds(1f);
		// Each 318 comes after a one-second wait, so every layout spends 2 s before the wave hands
		// on.
		pix.placePattern(318, new Vector2(8, -7), (-Vector2.right + Vector2.up), 1, 1, 1 + 110);
		yield return new WaitForSeconds(1f);
		pix.placePattern(318, new Vector2(-8, 7), (Vector2.right - Vector2.up), 1, 1, 1 + 110);	
		}//end of dor=1
		if (dor == 2){
		pix.placePattern(334, new Vector3(-8, 7, 0), new Vector3(1, -1, 0), 1 + 103, 7, 1 + 110, 0, 1f);
		pix.placePattern(334, new Vector3(8, -7, 0), new Vector3(-1, 1, 0), 1 + 103, 7, 1 + 110, 0, 1f);
		yield return new WaitForSeconds(1f);
		pix.placePattern(318, new Vector2(-8, -7), (Vector2.right + Vector2.up), 1, 1, 1 + 110);
		yield return new WaitForSeconds(1f);
		pix.placePattern(318, new Vector2(8, 7), (-Vector2.right - Vector2.up), 1, 1, 1 + 110)	;	
		}//end of dor=2
		if (dor == 3){
		// The vertical pair moves at 1.1 rather than 1, and the horizontal pair of dor 4 at 1.3.
		pix.placePattern(334, new Vector3(1, -7, 0), new Vector3(0, 1.1f, 0), 1 + 103, 7, 1 + 110, 0, 1f);
		pix.placePattern(334, new Vector3(-1, 7, 0), new Vector3(0, -1.1f, 0), 1 + 103, 7, 1 + 110, 0, 1f);
		yield return new WaitForSeconds(1f);
		pix.placePattern(318, new Vector2(9, 1), -Vector2.right, 1, 1, 1 + 110);
		yield return new WaitForSeconds(1f);
		pix.placePattern(318, new Vector2(-9, -1), Vector2.right, 1, 1, 1 + 110);	
		}//end of dor=3
		if (dor == 4){
		pix.placePattern(334, new Vector3(9, -1, 0), new Vector3(-1.3f, 0, 0), 1 + 103, 7, 1 + 110, 0, 1f);
		pix.placePattern(334, new Vector3(-9, 1, 0), new Vector3(1.3f, 0, 0), 1 + 103, 7, 1 + 110, 0, 1f);
		yield return new WaitForSeconds(1f);
		pix.placePattern(318, new Vector2(1, -8), Vector2.up, 1, 1, 1 + 110);
		yield return new WaitForSeconds(1f);
		pix.placePattern(318, new Vector2(-1, 8), -Vector2.up, 1, 1, 1 + 110);
		}//end of dor=4
		if (dor == 5){
		// The 303 layouts pass only five arguments to placePattern, against eight for 334, and
		// move faster, such as (-2,-1.6) from the corner.
		pix.placePattern(303, new Vector3(8, 7, 0), new Vector3(-2, -1.6f, 0), 1, 300);
		pix.placePattern(303, new Vector3(-8, -7, 0), new Vector3(2, 1.6f, 0), 1, 300);
		yield return new WaitForSeconds(1f);
		pix.placePattern(318, new Vector2(8, -7), (-Vector2.right + Vector2.up), 1, 1, 1 + 110);
		yield return new WaitForSeconds(1f);
		pix.placePattern(318, new Vector2(-8, 7), (Vector2.right - Vector2.up), 1, 1, 1 + 110);	
		}//end of dor=5
		if (dor == 6){
		pix.placePattern(303, new Vector3(-8, 7, 0), new Vector3(2, -1.6f, 0), 1, 300);
		pix.placePattern(303, new Vector3(8, -7, 0), new Vector3(-2, 1.6f, 0), 1, 300);
		yield return new WaitForSeconds(1f);
		pix.placePattern(318, new Vector2(-8, -7), (Vector2.right + Vector2.up), 1, 1, 1 + 110);
		yield return new WaitForSeconds(1f);
		pix.placePattern(318, new Vector2(8, 7), (-Vector2.right - Vector2.up), 1, 1, 1 + 110)	;	
		}//end of dor=6
		if (dor == 7){
		pix.placePattern(303, new Vector3(1, -7, 0), new Vector3(0, 1.6f, 0), 1, 300);
		pix.placePattern(303, new Vector3(-1, 7, 0), new Vector3(0, -1.6f, 0), 1, 300);
		yield return new WaitForSeconds(1f);
		pix.placePattern(318, new Vector2(9, 1), -Vector2.right, 1, 1, 1 + 110);
		yield return new WaitForSeconds(1f);
		pix.placePattern(318, new Vector2(-9, -1), Vector2.right, 1, 1, 1 + 110);	
		}//end of dor=7
		if (dor == 8){
		pix.placePattern(303, new Vector3(-9, 1, 0), new Vector3(2, 0, 0), 1, 300);
		pix.placePattern(303, new Vector3(9, -1, 0), new Vector3(-2, 0, 0), 1, 300);
		yield return new WaitForSeconds(1f);
		pix.placePattern(318, new Vector2(1, -8), Vector2.up, 1, 1, 1 + 110);
		yield return new WaitForSeconds(1f);
		pix.placePattern(318, new Vector2(-1, 8), -Vector2.up, 1, 1, 1 + 110);
		}//end of dor=8
		wm.nextWave(10);
	}
	
	/// <summary>
	/// Runs three rounds. Each round spawns one of the centred, zero-velocity patterns 108, 109,
	/// 232, 233 or 234 and waits 1 s after it, or 2 s after 232, so the rounds wait 3 to 6 s in
	/// all.
	/// </summary>
	static IEnumerator DRandomScatter(){//wave 26, mixed rugos duration: 35
		
		for (int l = 0; l<3; l++){
			// ran is 1 to 5, each value matching one branch with its own pattern and wait.
			int ran = Random.Range (1, 6);
			if (ran == 1){
			// Patterns 108 and 109 get 1 + 103 as the last argument, while 232 to 234 get 1.
			pix.placePattern(108, new Vector2(0, 0), Vector2.zero, 1, 1, 1 + 103);
			yield return new WaitForSeconds (1f);
			}
			if (ran ==2){
			pix.placePattern(109, new Vector2(0, 0), Vector2.zero, 1, 1, 1 + 103);
			yield return new WaitForSeconds (1f);
			}
			if (ran == 3){
			pix.placePattern(232, new Vector2(0, 0), Vector2.zero, 1, 1, 1);
			yield return new WaitForSeconds (2f);
			}
			if (ran == 4){
			pix.placePattern(233, new Vector2(0, 0), Vector2.zero, 1, 1, 1);
			yield return new WaitForSeconds (1f);
			}
			if (ran == 5){
			pix.placePattern(234, new Vector2(0, 0), Vector2.zero, 1, 1, 1);
			yield return new WaitForSeconds (1f);
			}
			if (ran == 6){
			int f = Random.Range (7, 13);
				for(int j = 0; j<f; j++){
					float x = 0f;
					float y = 0f;
					int ranpos = Random.Range(0, 4);
					if (ranpos == 0){
					x = 9;
					y = Random.Range(-6, 7);
					}
					else if (ranpos == 1){
					x = -9;
					y = Random.Range(-6, 7);
					}
					else {
					y = -6;
					x = Random.Range(-10, 11);
					}
					Vector2 rxy = new Vector2(x, y);
					float magnit = Random.Range(0.15f, 0.5f);
					pix.placePattern(319, rxy, -rxy*magnit, 1, 1, 1);
					yield return new WaitForSeconds (0.1f);
				}//end of j-for
			yield return new WaitForSeconds (1f);
			}
		}//end of 'l'-for
		wm.nextWave(5f);
	}
	
	/// <summary>
	/// Picks one of four edge sets and streams 10 to 12 pattern 319 spawns a tenth of a second
	/// apart, each aimed at the origin, then calls wm.nextWave with 2f.
	/// </summary>
	static IEnumerator DmineSurge(){//wave 28, pink/green surge, duration: 7
		// ran 0 to 3 selects the three spawn edges: 0 uses right, left and bottom; 1 uses right,
		// left and top; 2 uses right, bottom and top; 3 uses left, bottom and top. Each branch
		// also passes its own last argument: 1 + 0, 1 + 1, 1 + 3 or 1 + 2.
		int ran = Random.Range(0, 4);
		if (ran == 0){
		// Gives 10 to 12 spawns, about 1 to 1.2 s of waiting.
		int f = Random.Range(10, 13);
			for(int j = 0; j<f; j++){
				float x = 0f;
				float y = 0f;
				// ranpos is 0 to 2 and every value has a branch, so x and y always come from the
				// chosen edge.
				int ranpos = Random.Range(0, 3);
				if (ranpos == 0){
				x = 9;
				y = Random.Range(-6, 7);
				}
				else if (ranpos == 1){
				x = -9;
				y = Random.Range(-6, 7);
				}
				else if (ranpos == 2){
				y = -6;
				x = Random.Range(-10, 11);
				}
				Vector2 rxy = new Vector2(x, y);
				// Velocity is the spawn point scaled by -magnit, a float from 0.15 to 0.5, so it
				// points at the origin. For example, (9,3) with magnit 0.2 gives (-1.8,-0.6), and
				// farther points move faster.
				float magnit = Random.Range(0.15f, 0.5f);
				pix.placePattern(319, rxy, -rxy*magnit, 1, 1, 1 + 0);
				yield return new WaitForSeconds (0.1f);
			}//end of j-for -- left
		}//end of if
		else if (ran == 1){
		int f = Random.Range(10, 13);
			for(int j = 0; j<f; j++){
				float x = 0f;
				float y = 0f;
				int ranpos = Random.Range(0, 3);
				if (ranpos == 0){
				x = 9;
				y = Random.Range(-6, 7);
				}
				else if (ranpos == 1){
				x = -9;
				y = Random.Range(-6, 7);
				}
				else if (ranpos == 2){
				y = 6;
				x = Random.Range(-10, 11);
				}
				Vector2 rxy = new Vector2(x, y);
				float magnit = Random.Range(0.15f, 0.5f);
				pix.placePattern(319, rxy, -rxy*magnit, 1, 1, 1 + 1);
				yield return new WaitForSeconds (0.1f);
			}//end of j-for -- left and up
		}//end of if
		else if (ran == 2){
		int f = Random.Range(10, 13);
			for(int j = 0; j<f; j++){
				float x = 0f;
				float y = 0f;
				int ranpos = Random.Range(0, 3);
				if (ranpos == 0){
				x = 9;
				y = Random.Range(-6, 7);
				}
				else if (ranpos == 1){
				y = -6;
				x = Random.Range(-10, 11);
				}
				else if (ranpos == 2){
				y = 6;
				x = Random.Range(-10, 11);
				}
				Vector2 rxy = new Vector2(x, y);
				float magnit = Random.Range(0.15f, 0.5f);
				pix.placePattern(319, rxy, -rxy*magnit, 1, 1, 1 + 3);
				yield return new WaitForSeconds (0.1f);
			}//end of j-for -- left, up and right
		}//end of if
		else if (ran == 3){
		int f = Random.Range(10, 13);
			for(int j = 0; j<f; j++){
				float x = 0f;
				float y = 0f;
				int ranpos = Random.Range(0, 3);
				if (ranpos == 0){
				x = -9;
				y = Random.Range(-6, 7);
				}
				else if (ranpos == 1){
				y = -6;
				x = Random.Range(-10, 11);
				}
				else if (ranpos == 2){
				y = 6;
				x = Random.Range(-10, 11);
				}
				Vector2 rxy = new Vector2(x, y);
				float magnit = Random.Range(0.15f, 0.5f);
				pix.placePattern(319, rxy, -rxy*magnit, 1, 1, 1 + 2);
				yield return new WaitForSeconds (0.1f);
			}//end of j-for -- right, down and up

		}//end of if
		wm.nextWave(2f);
	}
	
	/// <summary>
	/// Sends a 328 or 329 pair from top and bottom toward each other, then two 325 spawns at x = -5
	/// and 5, then three rounds of mirrored drops. It calls wm.nextWave with 2.5f after 6 s of
	/// waits.
	/// </summary>
	static IEnumerator Ddivided(){//wave 29, bell/tree split, mixed duration: 20.5
		// differ is 0 to 3, so pattern 328 with 1 and 300 comes one time in four; otherwise 329
		// comes with 5 and 300 + 2.
		int differ = Random.Range(0,4);
		if (differ == 0){
			pix.placePattern(328, new Vector3(0, -7, 0), Vector2.up*1.6f, 1, 300);
			pix.placePattern(328, new Vector3(0, 7, 0), -Vector2.up*1.6f, 1, 300);
			}//end of if
		else {
			pix.placePattern(329, new Vector3(0, -7, 0), Vector2.up*1.6f, 5, 300 + 2);
			pix.placePattern(329, new Vector3(0, 7, 0), -Vector2.up*1.6f, 5, 300 + 2);
			}//end of else
	
		// rand 0 to 3 sets where the two 325 spawns enter: both from the bottom, both from the
		// top, or one from each. On each side, the later drops come from the edge opposite to that
		// side's 325.
		int rand = Random.Range(0,4);
		if (rand == 0){
			pix.placePattern(325, new Vector3(-5, -7.5f, 0), Vector2.up, 300, 7, 1 + 110, 0, 1f);
			pix.placePattern(325, new Vector3(5, -7.5f, 0), Vector2.up, 300, 7, 1 + 110, 0, 1f);
			yield return new WaitForSeconds(3f);
			for (int oi=0; oi<3; oi++){
				// item is 306, 307 or 308. Both mirrored spawns share it and the same xra of 0.9
				// to 7, so xra 3.2 places them at x = 3.2 and -3.2.
				int item = Random.Range(306, 309);
				float xra = Random.Range(0.9f, 7f);
				pix.placePattern(item, new Vector3(xra, 6, 0), -Vector2.up, 1, 1, 1 + 102);
				pix.placePattern(item, new Vector3(-xra, 6, 0), -Vector2.up, 1, 1, 1 + 102);
				yield return new WaitForSeconds(1f);
				}//end of for loop
		}//end of if
		if (rand == 1){
			pix.placePattern(325, new Vector3(-5, 6, 0), -Vector2.up, 300, 7, 1 + 110, 0, 1f);
			pix.placePattern(325, new Vector3(5, 6, 0), -Vector2.up, 300, 7, 1 + 110, 0, 1f);
			yield return new WaitForSeconds(3f);
			for (int oi=0; oi<3; oi++){
				int item = Random.Range(306, 309);
				float xra = Random.Range(0.9f, 7f);
				pix.placePattern(item, new Vector3(xra, -6, 0), Vector2.up, 1, 1, 1 + 102);
				pix.placePattern(item, new Vector3(-xra, -6, 0), Vector2.up, 1, 1, 1 + 102);
				yield return new WaitForSeconds(1f);
				}//end of for loop
		}//end of if
		if (rand == 2){
			pix.placePattern(325, new Vector3(-5, 7.5f, 0), -Vector2.up, 300, 7, 1 + 110, 0, 1f);
			pix.placePattern(325, new Vector3(5, -7.5f, 0), Vector2.up, 300, 7, 1 + 110, 0, 1f);
			yield return new WaitForSeconds(3f);
			for (int oi=0; oi<3; oi++){
				int item = Random.Range(306, 309);
				float xra = Random.Range(0.9f, 7f);
				pix.placePattern(item, new Vector3(xra, 6, 0), -Vector2.up, 1, 1, 1 + 102);
				pix.placePattern(item, new Vector3(-xra, -6, 0), Vector2.up, 1, 1, 1 + 102);
				yield return new WaitForSeconds(1f);
				}//end of for loop
		}//end of if
		if (rand == 3){
			pix.placePattern(325, new Vector3(-5, -7.5f, 0), Vector2.up, 300, 7, 1 + 110, 0, 1f);
			pix.placePattern(325, new Vector3(5, 7.5f, 0), -Vector2.up, 300, 7, 1 + 110, 0, 1f);
			yield return new WaitForSeconds(3f);
			for (int oi=0; oi<3; oi++){
				int item = Random.Range(306, 309);
				float xra = Random.Range(0.9f, 7f);
				pix.placePattern(item, new Vector3(xra, -6, 0), Vector2.up, 1, 1, 1 + 102);
				pix.placePattern(item, new Vector3(-xra, 6, 0), -Vector2.up, 1, 1, 1 + 102);
				yield return new WaitForSeconds(1f);
				}//end of for loop
		}//end of if
		wm.nextWave(2.5f);
	}

}
