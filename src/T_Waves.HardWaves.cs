/*
 * Scripts a set of hard enemy waves as Unity coroutines. Each wave places patterns through
 * pix.placePattern or single enemies through lonePix.spawn, and pauses between bursts with
 * WaitForSeconds. The wave coroutines end by calling wm.nextWave with a fixed number. Waves that
 * depend on a side roll genDir once and pass it to spawnPos and to the dir choice, so every enemy
 * in that wave enters from the same edge. The single-enemy helpers take position, direction and
 * option values from their caller and configure the Enemy before calling activate.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class T_Waves : MonoBehaviour {
	// Public and Private Function Declaration
	private static IEnumerator Tanner_spTheCornerStore()
	{
		// Random.Range with int arguments excludes the maximum, so genDir is 1 or 2 with equal
		// odds. A value of 1 places everything on the left moving right, and 2 places it on the
		// right moving left.
		int genDir = Random.Range (1, 3);
		// number copies genDir (1 or 2) and is passed as the last argument of the 935 edge
		// patterns.
		int number = 0;
		Vector2 dir = Vector2.zero;
		Vector2 posOneA = Vector2.zero;
		Vector2 posOneB = Vector2.zero;
		Vector2 posTwoA = Vector2.zero;
		Vector2 posTwoB = Vector2.zero;
		// The two ifs cover both values Random.Range can return here. If that range were widened,
		// the zero defaults would put all four edge patterns at the origin with a zero direction.
		if (genDir == 1) {
			dir = Vector2.right;
			number = 1;
			posOneA = new Vector2 (-9, 4);
			posOneB = new Vector2 (-9, 4.5f);
			posTwoA = new Vector2 (-9, -4);
			posTwoB = new Vector2 (-9, -4.5f);
		} 
		if (genDir == 2) {
			dir = -Vector2.right;
			number = 2;
			posOneA = new Vector2 (9, 4);
			posOneB = new Vector2 (9, 4.5f);
			posTwoA = new Vector2 (9, -4);
			posTwoB = new Vector2 (9, -4.5f);
		}
		// Two patterns go near the top of the chosen edge (y 4 and 4.5) and two near the bottom (y
		// -4 and -4.5). The 930 calls get 1.2f as their last argument, and the 935 calls get
		// number.
		pix.placePattern (930, posOneA, dir, 0, 1.2f);
		pix.placePattern (935, posOneB, dir, 0, number);
		pix.placePattern (930, posTwoA, dir, 0, 1.2f);
		pix.placePattern (935, posTwoB, dir, 0, number);
		// Each yield pauses this coroutine for one second of scaled game time, so the six pauses
		// stretch the wave over about six seconds.
		yield return new WaitForSeconds (1.0f);
		// spawnPos(genDir, 2) draws from the outer band and spawnPos(genDir, 1) from the inner
		// band, so the bursts mix depths. Only the fifth argument changes between calls, among 3,
		// 2 and 0.
		pix.placePattern (998, spawnPos (genDir, 2), dir, 0, 3, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 1), dir, 0, 2, 3, 0f);
		yield return new WaitForSeconds (1.0f);
		pix.placePattern (998, spawnPos (genDir, 2), dir, 0, 2, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 1), dir, 0, 0, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 2), dir, 0, 0, 3, 0f);
		yield return new WaitForSeconds (1.0f);
		pix.placePattern (998, spawnPos (genDir, 1), dir, 0, 3, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 2), dir, 0, 2, 3, 0f);
		yield return new WaitForSeconds (1.0f);
		pix.placePattern (998, spawnPos (genDir, 1), dir, 0, 2, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 2), dir, 0, 0, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 1), dir, 0, 0, 3, 0f);
		yield return new WaitForSeconds (1.0f);
		pix.placePattern (998, spawnPos (genDir, 2), dir, 0, 3, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 1), dir, 0, 2, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 2), dir, 0, 2, 3, 0f);
		yield return new WaitForSeconds (1.0f);
		pix.placePattern (998, spawnPos (genDir, 1), dir, 0, 0, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 2), dir, 0, 0, 3, 0f);
		// This runs straight after the last burst, with no pause following it.
		wm.nextWave (6);
	}

	/// <summary>
	/// Uses the same edge layout as Tanner_spTheCornerStore but places pattern 936 in place of 935.
	/// It has three bursts of five enemies two seconds apart, and adds 7 as a fifth-argument value.
	/// </summary>
	private static IEnumerator Tanner_spTheCornerStoreHard()
	{
		int genDir = Random.Range (1, 3);
		int number = 0;
		Vector2 dir = Vector2.zero;
		Vector2 posOneA = Vector2.zero;
		Vector2 posOneB = Vector2.zero;
		Vector2 posTwoA = Vector2.zero;
		Vector2 posTwoB = Vector2.zero;
		if (genDir == 1) {
			dir = Vector2.right;
			number = 1;
			posOneA = new Vector2 (-9, 4);
			posOneB = new Vector2 (-9, 4.5f);
			posTwoA = new Vector2 (-9, -4);
			posTwoB = new Vector2 (-9, -4.5f);
		} 
		if (genDir == 2) {
			dir = -Vector2.right;
			number = 2;
			posOneA = new Vector2 (9, 4);
			posOneB = new Vector2 (9, 4.5f);
			posTwoA = new Vector2 (9, -4);
			posTwoB = new Vector2 (9, -4.5f);
		}
		pix.placePattern (930, posOneA, dir, 0, 1.2f);
		pix.placePattern (936, posOneB, dir, 0, number);
		pix.placePattern (930, posTwoA, dir, 0, 1.2f);
		pix.placePattern (936, posTwoB, dir, 0, number);
		yield return new WaitForSeconds (2.0f);
		pix.placePattern (998, spawnPos (genDir, 1), dir, 0, 3, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 2), dir, 0, 2, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 1), dir, 0, 2, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 2), dir, 0, 0, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 1), dir, 0, 7, 3, 0f);
		yield return new WaitForSeconds (2.0f);
		pix.placePattern (998, spawnPos (genDir, 2), dir, 0, 3, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 1), dir, 0, 7, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 2), dir, 0, 2, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 1), dir, 0, 3, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 2), dir, 0, 0, 3, 0f);
		yield return new WaitForSeconds (2.0f);
		pix.placePattern (998, spawnPos (genDir, 1), dir, 0, 0, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 2), dir, 0, 2, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 1), dir, 0, 2, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 2), dir, 0, 3, 3, 0f);
		pix.placePattern (998, spawnPos (genDir, 1), dir, 0, 7, 3, 0f);
		wm.nextWave (6);
	}
		
	/// <summary>
	/// Returns a random point off one side of the field. x == 1 gives negative x, and any other x
	/// gives positive x. y == 1 gives the band 9 to 12 units out, and any other y gives 12 to 15
	/// out. The vertical coordinate lies between -3 and 3. For example, spawnPos(1, 2) can yield
	/// (-13.6, 0.8).
	/// </summary>
	public static Vector2 spawnPos (int x, int y)
	{
		// Despite its name, dir holds a position, not a direction.
		Vector2 dir = Vector2.zero;
		if (x == 1) {
			if (y == 1) {
				dir = new Vector2 (Random.Range (-12f, -9f), Random.Range (-3f, 3f));
			} else {
				dir = new Vector2 (Random.Range (-15f, -12f), Random.Range (-3f, 3f));
			}
		} else {
			if (y == 1) {
				dir = new Vector2 (Random.Range (12f, 9f), Random.Range (-3f, 3f));
			} else {
				dir = new Vector2 (Random.Range (15f, 12f), Random.Range (-3f, 3f));
			}
		}
		return dir;
	}

	private static IEnumerator Tanner_spHardVees()
	{ 
		// The int Range excludes 11, so 7 to 10 patterns are placed. With the half-second pause
		// after each one, the wave lasts 3.5 to 5 seconds before wm.nextWave(3) runs.
		int numOfSpawns = Random.Range (7, 11);
		int index = 0;
		while (index < numOfSpawns) {
			// Every 939 pattern goes at the origin with a zero direction. Its last argument is a
			// random int from 1 to 8, since Range excludes 9.
			pix.placePattern (939, Vector2.zero, Vector2.zero, 0, Random.Range (1, 9));
			yield return new WaitForSeconds (0.5f);
			index++;
		}
		wm.nextWave (3);
	}

	private static IEnumerator Tanner_spHardDancers()
	{
		// The single 940 pattern and wm.nextWave(11) run in the same frame. The yield break only
		// makes this a valid iterator, with no waiting.
		pix.placePattern (940, Vector2.zero, Vector2.zero);
		wm.nextWave (11);
		yield break;
	}

	private static IEnumerator Tanner_spTwistedLilRollerGod()
	{
		// Picks one of six fixed layouts, since Range excludes 7, and writes the roll to the
		// console with Debug.Log.
		int genRandPattern = Random.Range (1, 7);
	Debug.Log (genRandPattern);
	switch (genRandPattern) {
		case 1:
			// Cases 1 to 4 share these four edge placements and differ only in the last pair.
			// Cases 5 and 6 use three opposing pairs instead. In every group the first call passes
			// 1 as its last argument and the rest pass 0, while all of them pass 4 as the fifth.
			pix.placePattern(916, new Vector2 (8, 7), -Vector2.up, 0, 4, 1); 
			pix.placePattern(916, new Vector2 (10, -5), -Vector2.right, 0, 4, 0);
			pix.placePattern(916, new Vector2 (-8, -7), Vector2.up, 0, 4, 0); 
			pix.placePattern(916, new Vector2 (-10, 5), Vector2.right, 0, 4, 0);

			pix.placePattern(916, new Vector2 (-10, 2), Vector2.right, 0, 4, 1); 
			pix.placePattern(916, new Vector2 (10, -2), -Vector2.right, 0, 4, 0); 
			break;
		case 2:
			pix.placePattern(916, new Vector2 (8, 7), -Vector2.up, 0, 4, 1); 
			pix.placePattern(916, new Vector2 (10, -5), -Vector2.right, 0, 4, 0);
			pix.placePattern(916, new Vector2 (-8, -7), Vector2.up, 0, 4, 0); 
			pix.placePattern(916, new Vector2 (-10, 5), Vector2.right, 0, 4, 0);

			pix.placePattern(916, new Vector2 (-10, -2), Vector2.right, 0, 4, 1); 
			pix.placePattern(916, new Vector2 (10, 2), -Vector2.right, 0, 4, 0); 
			break;
		case 3:
			pix.placePattern(916, new Vector2 (8, 7), -Vector2.up, 0, 4, 1); 
			pix.placePattern(916, new Vector2 (10, -5), -Vector2.right, 0, 4, 0);
			pix.placePattern(916, new Vector2 (-8, -7), Vector2.up, 0, 4, 0); 
			pix.placePattern(916, new Vector2 (-10, 5), Vector2.right, 0, 4, 0);

			pix.placePattern(916, new Vector2 (-2, -8), Vector2.up, 0, 4, 1); 
			pix.placePattern(916, new Vector2 (2, 8), -Vector2.up, 0, 4, 0); 
			break;
		case 4:
			pix.placePattern(916, new Vector2 (8, 7), -Vector2.up, 0, 4, 1); 
			pix.placePattern(916, new Vector2 (10, -5), -Vector2.right, 0, 4, 0);
			pix.placePattern(916, new Vector2 (-8, -7), Vector2.up, 0, 4, 0); 
			pix.placePattern(916, new Vector2 (-10, 5), Vector2.right, 0, 4, 0);

			pix.placePattern(916, new Vector2 (1, -8), Vector2.up, 0, 4, 1); 
			pix.placePattern(916, new Vector2 (-1, 8), -Vector2.up, 0, 4, 0); 
			break;
		case 5:
			pix.placePattern(916, new Vector2 (8, 7), -Vector2.up, 0, 4, 1); 
			pix.placePattern(916, new Vector2 (-8, -7), Vector2.up, 0, 4, 0);

			pix.placePattern(916, new Vector2 (2, -10), Vector2.up, 0, 4, 1); 
			pix.placePattern(916, new Vector2 (-2, 10), -Vector2.up, 0, 4, 0);

			pix.placePattern(916, new Vector2 (-10, 2), Vector2.right, 0, 4, 1); 
			pix.placePattern(916, new Vector2 (10, -2), -Vector2.right, 0, 4, 0);

			break;
		case 6:
			pix.placePattern(916, new Vector2 (10, 5), -Vector2.right, 0, 4, 1);
			pix.placePattern(916, new Vector2 (-10, -5), Vector2.right, 0, 4, 0);

			pix.placePattern(916, new Vector2 (2, -10), Vector2.up, 0, 4, 1); 
			pix.placePattern(916, new Vector2 (-2, 10), -Vector2.up, 0, 4, 0); 

			pix.placePattern(916, new Vector2 (-10, 2), Vector2.right, 0, 4, 1); 
			pix.placePattern(916, new Vector2 (10, -2), -Vector2.right, 0, 4, 0);
			break;
		} 
		// Everything is placed without any pause, so wm.nextWave(9) runs in the same frame as the
		// placements.
		wm.nextWave (9); 
		yield break;
	}

	private static IEnumerator Tanner_spTwistedLilRollerBig()
	{
		// Follows the layout of Tanner_spTwistedLilRollerGod, with three changes: 5 as the fifth
		// argument, corner pieces shifted to x 7 and y 4.5, and a one-second pause inside every
		// case between the first group and the rest.
		int genRandPattern = Random.Range (1, 7);
		Debug.Log (genRandPattern);
		switch (genRandPattern) 
		{
		case 1:
			pix.placePattern(916, new Vector2 (7, 7), -Vector2.up, 0, 5, 1); 
			pix.placePattern(916, new Vector2 (10, -4.5f), -Vector2.right, 0, 5, 0);
			pix.placePattern(916, new Vector2 (-7, -7), Vector2.up, 0, 5, 0); 
			pix.placePattern(916, new Vector2 (-10, 4.5f), Vector2.right, 0, 5, 0);

			// The pause sits inside each case, so the second group and wm.nextWave(10) run one
			// second after the first group, whichever case was rolled.
			yield return new WaitForSeconds(1f);

			pix.placePattern(916, new Vector2 (-10, 2), Vector2.right, 0, 5, 1); 
			pix.placePattern(916, new Vector2 (10, -2), -Vector2.right, 0, 5, 0);
			pix.placePattern(916, new Vector2 (-2, -8), Vector2.up, 0, 5, 1);
			break;
		case 2:
			pix.placePattern(916, new Vector2 (7, 7), -Vector2.up, 0, 5, 1); 
			pix.placePattern(916, new Vector2 (10, -4.5f), -Vector2.right, 0, 5, 0);
			pix.placePattern(916, new Vector2 (-7, -7), Vector2.up, 0, 5, 0); 
			pix.placePattern(916, new Vector2 (-10, 4.5f), Vector2.right, 0, 5, 0);

			yield return new WaitForSeconds(1f);

			pix.placePattern(916, new Vector2 (-10, -2), Vector2.right, 0, 5, 1); 
			pix.placePattern(916, new Vector2 (10, 2), -Vector2.right, 0, 5, 0);
			pix.placePattern(916, new Vector2 (2, 8), -Vector2.up, 0, 5, 0);
			break;
		case 3:
			pix.placePattern(916, new Vector2 (7, 7), -Vector2.up, 0, 5, 1); 
			pix.placePattern(916, new Vector2 (10, -4.5f), -Vector2.right, 0, 5, 0);
			pix.placePattern(916, new Vector2 (-7, -7), Vector2.up, 0, 5, 0); 
			pix.placePattern(916, new Vector2 (-10, 4.5f), Vector2.right, 0, 5, 0);

			yield return new WaitForSeconds(1f);

			pix.placePattern(916, new Vector2 (-2, -8), Vector2.up, 0, 5, 1); 
			pix.placePattern(916, new Vector2 (2, 8), -Vector2.up, 0, 5, 0);
			pix.placePattern(916, new Vector2 (-10, -2), Vector2.right, 0, 5, 1);
			break;
		case 4:
			pix.placePattern(916, new Vector2 (7, 7), -Vector2.up, 0, 5, 1); 
			pix.placePattern(916, new Vector2 (10, -4.5f), -Vector2.right, 0, 5, 0);
			pix.placePattern(916, new Vector2 (-7, -7), Vector2.up, 0, 5, 0); 
			pix.placePattern(916, new Vector2 (-10, 4.5f), Vector2.right, 0, 5, 0);

			yield return new WaitForSeconds(1f);

			pix.placePattern(916, new Vector2 (2, -8), Vector2.up, 0, 5, 1); 
			pix.placePattern(916, new Vector2 (-2, 8), -Vector2.up, 0, 5, 0);
			pix.placePattern(916, new Vector2 (10, 2), -Vector2.right, 0, 5, 0);
			break;
		case 5:
			pix.placePattern(916, new Vector2 (7, 7), -Vector2.up, 0, 5, 1); 
			pix.placePattern(916, new Vector2 (-7, -7), Vector2.up, 0, 5, 0);

			yield return new WaitForSeconds(1f);

			pix.placePattern(916, new Vector2 (2, -10), Vector2.up, 0, 5, 1); 
			pix.placePattern(916, new Vector2 (-2, 10), -Vector2.up, 0, 5, 0);

			pix.placePattern(916, new Vector2 (-10, 2), Vector2.right, 0, 5, 1); 
			pix.placePattern(916, new Vector2 (10, -2), -Vector2.right, 0, 5, 0);

			break;
		case 6:
			pix.placePattern(916, new Vector2 (10, 4.5f), -Vector2.right, 0, 5, 1);
			pix.placePattern(916, new Vector2 (-10, -4.5f), Vector2.right, 0, 5, 0);

			yield return new WaitForSeconds(1f);

			pix.placePattern(916, new Vector2 (2, -10), Vector2.up, 0, 5, 1); 
			pix.placePattern(916, new Vector2 (-2, 10), -Vector2.up, 0, 5, 0); 

			pix.placePattern(916, new Vector2 (-10, 2), Vector2.right, 0, 5, 1); 
			pix.placePattern(916, new Vector2 (10, -2), -Vector2.right, 0, 5, 0);
			break;
		}
		wm.nextWave (10);
	}
		
	private static IEnumerator Tanner_testPixel()
	{
		// Spawns one enemy at (-9, 0) moving right, with fixed arguments 6, 5 and 999. It then
		// sets five MV values, a fire rate of 2 and a bullet speed of 1, and calls activate only
		// after that setup.
		Enemy e = lonePix.spawn (6, new Vector2 (-9f, 0), Vector2.right, 5, 999);
		e.setMVs (new float[] {0f,0f,3f,5f,0f});
		e.setFireRateAll (2f);
		e.setBulSpdAll (1f);
		e.activate ();
		yield break;
	}

	private static IEnumerator Tanner_Single(Vector2 pos, Vector2 dir, int opt1, int opt2, float detail1)
	{
		// opt1 and detail1 go to lonePix.spawn as the first and last arguments, with 903 fixed
		// between them. The cast to int truncates toward zero, so a detail1 of 912.9f is passed as
		// 912.
		Enemy e = lonePix.spawn (opt1, pos, dir, 903, (int)detail1);
		// opt2 becomes the only MV value, widened from int to float.
		e.setMVs (new float[] {opt2});
		e.activate ();
		yield break;
	}

	private static IEnumerator Tanner_SingleWave(Vector2 pos, Vector2 dir, int opt1, int opt2, float detail1)
	{
		// Works like Tanner_Single but passes 2 in place of 903 and builds three MV values. The
		// first two are fixed at 1, so opt2 = 4 gives {1, 1, 4}.
		Enemy e = lonePix.spawn (opt1, pos, dir, 2, (int)detail1);
		e.setMVs (new float[] {1, 1, opt2});
		e.activate ();
		yield break;
	}

	private static IEnumerator Tanner_swimPixel(Vector2 pos, Vector2 dir, int speed, float fRate)
	{
		// Spawns with fixed arguments 1, 903 and 912. It uses speed as the only MV value and fRate
		// as the fire rate for all, and activates the enemy last.
		Enemy et = lonePix.spawn (1, pos, dir, 903, 912);
		et.setMVs (new float[] {speed});
		et.setFireRateAll (fRate);
		et.activate();
		yield break;
	}
}
