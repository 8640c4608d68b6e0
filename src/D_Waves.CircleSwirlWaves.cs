/*
 * Runs timed spawn sequences for the D_Waves class. Each one is a static coroutine that picks a
 * layout with UnityEngine.Random, calls pix.placePattern with fixed start points and velocities,
 * and pauses between steps with WaitForSeconds. Every coroutine ends by calling wm.nextWave with
 * its own number, so that call happens only after the last yield has resumed; a coroutine stopped
 * early never makes it. The coroutines share no state except the static pix and wm, and each
 * random choice is drawn fresh on every run.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Events;

public partial class D_Waves : MonoBehaviour
{
	// ALL PATTERNS using PIXEL SHOTS that are really fast
	static IEnumerator Ixmelix_PixelFastHardest()
	{
		// The integer Range excludes its upper bound, so count is 0 to 3. At 0 the spoke loop is
		// skipped and the fast shots begin at once.
		var count=UnityEngine.Random.Range(0, 4);
		
		//Wheel Spokes
		for(int i=0; i<count; i++)
		{
			// rng is 0 to 4, and 0 matches no branch, so about one pass in five places nothing.
			// Each branch places a pair mirrored through the origin; for example, rng 1 starts one
			// at (9,-5) moving left and one at (-9,5) moving right.
			var rng=UnityEngine.Random.Range(0, 5);
			if(rng==1)
			{
				pix.placePattern(311, new Vector3(9, -5, 0), -Vector2.right*0.5f, 1, 1, 3);
				pix.placePattern(311, new Vector3(-9, 5, 0), Vector2.right*0.5f, 1, 1, 3);
			}
			if(rng==2)
			{
				pix.placePattern(311, new Vector3(-9, -5, 0), Vector2.right*0.5f, 1, 1, 3);
				pix.placePattern(311, new Vector3(9, 5, 0), -Vector2.right*0.5f, 1, 1, 3);
			}
			if(rng==3)
			{
				pix.placePattern(311, new Vector3(-7, -8, 0), Vector2.up*0.5f, 1, 1, 3);
				pix.placePattern(311, new Vector3(7, 8, 0), -Vector2.up*0.5f, 1, 1, 3);
			}
			if(rng==4)
			{
				pix.placePattern(311, new Vector3(-7, 8, 0), -Vector2.up*0.5f, 1, 1, 3);
				pix.placePattern(311, new Vector3(7, -8, 0), Vector2.up*0.5f, 1, 1, 3);
			}
			
			// The wait sits outside the branches, so every pass takes 2 seconds, even an empty
			// one. A count of 3 spends 6 seconds here.
			yield return new WaitForSeconds(2f);
		}
		
		
		
		// count2 is 10 to 14, and each pass waits 0.5 seconds, so this loop lasts 5 to 7 seconds.
		var count2=UnityEngine.Random.Range(10, 15);
		for(int i=0; i<count2; i++)
		{
			// rng is 0 to 24, and the branches cover 1 to 24, so a 0 gives an empty step about one
			// time in 25. The ifs are not chained, but each tests a different value, so at most
			// one fires per pass.
			var rng=UnityEngine.Random.Range(0, 25);
			if(rng==1)
			{
				// Left Up ->
				pix.placePattern(614, new Vector3(-10, -6, 0), Vector2.right*1.5f+Vector2.up*0.75f, 1, 2, 100);
			}
			if(rng==2)
			{
				// Left Down ->
				pix.placePattern(614, new Vector3(-10, 6, 0), Vector2.right*1.5f-Vector2.up*0.75f, 1, 2, 100);
			}
			if(rng==3)
			{
				// Left Middle ->
				pix.placePattern(614, new Vector3(-10, 0, 0), Vector2.right*1, 1, 2, 100);
			}
			if(rng==4)
			{
				// Right Up <-
				pix.placePattern(614, new Vector3(10, -6, 0), -Vector2.right*1.5f+Vector2.up*0.75f, 1, 2, 100);
			}
			if(rng==5)
			{
				// Right Down <-
				pix.placePattern(614, new Vector3(10, 6, 0), -Vector2.right*1.5f-Vector2.up*0.75f, 1, 2, 100);
			}
			if(rng==6)
			{
				// Right Middle <-
				pix.placePattern(614, new Vector3(10, 0, 0), -Vector2.right*1, 1, 2, 100);
			}
			if(rng==7)
			{
				// Top Down
				pix.placePattern(614, new Vector3(0, -6, 0), Vector2.up*0.75f, 1, 2, 100);
			}
			if(rng==8)
			{
				// Bottom Up
				pix.placePattern(614, new Vector3(0, 6, 0), -Vector2.up*0.75f, 1, 2, 100);
			}
			
			
			
			// Values 9 to 16 repeat the start points and velocities of 1 to 8 exactly and change
			// only the last argument from 100 to 301. So each of those lanes is picked twice as
			// often as a lane from 17 to 24.
			if(rng==9)
			{
				// Left Up ->
				pix.placePattern(614, new Vector3(-10, -6, 0), Vector2.right*1.5f+Vector2.up*0.75f, 1, 2, 301);
			}
			if(rng==10)
			{
				// Left Down ->
				pix.placePattern(614, new Vector3(-10, 6, 0), Vector2.right*1.5f-Vector2.up*0.75f, 1, 2, 301);
			}
			if(rng==11)
			{
				// Left Middle ->
				pix.placePattern(614, new Vector3(-10, 0, 0), Vector2.right*1, 1, 2, 301);
			}
			if(rng==12)
			{
				// Right Up <-
				pix.placePattern(614, new Vector3(10, -6, 0), -Vector2.right*1.5f+Vector2.up*0.75f, 1, 2, 301);
			}
			if(rng==13)
			{
				// Right Down <-
				pix.placePattern(614, new Vector3(10, 6, 0), -Vector2.right*1.5f-Vector2.up*0.75f, 1, 2, 301);
			}
			if(rng==14)
			{
				// Right Middle <-
				pix.placePattern(614, new Vector3(10, 0, 0), -Vector2.right*1, 1, 2, 301);
			}
			if(rng==15)
			{
				// Top Down
				pix.placePattern(614, new Vector3(0, -6, 0), Vector2.up*0.75f, 1, 2, 301);
			}
			if(rng==16)
			{
				// Bottom Up
				pix.placePattern(614, new Vector3(0, 6, 0), -Vector2.up*0.75f, 1, 2, 301);
			}
			
			
			
			// Values 17 to 24 add single lanes that start nearer the centre, at x of ±6 or ±9, all
			// with last argument 100.
			if(rng==17)
			{
				// 2-things going up at the bottom
				pix.placePattern(614, new Vector3(-6, -6, 0), Vector2.up*0.75f, 1, 2, 100);
			}
			if(rng==18)
			{
				// 2-things going up at the bottom
				pix.placePattern(614, new Vector3(6, -6, 0), Vector2.up*0.75f, 1, 2, 100);
			}
			if(rng==19)
			{
				// 2-things going down at the top
				pix.placePattern(614, new Vector3(-6, 6, 0), -Vector2.up*0.75f, 1, 2, 100);
			}
			if(rng==20)
			{
				// 2-things going down at the top
				pix.placePattern(614, new Vector3(6, 6, 0), -Vector2.up*0.75f, 1, 2, 100);
			}
			if(rng==21)
			{
				// Left Right Middle ->
				pix.placePattern(614, new Vector3(-9, -4, 0), Vector2.right*1, 1, 2, 100);
			}
			if(rng==22)
			{
				// Left Right Middle ->
				pix.placePattern(614, new Vector3(-9, 4, 0), Vector2.right*1, 1, 2, 100);
			}
			if(rng==23)
			{
				// Right Left Middle <-
				pix.placePattern(614, new Vector3(9, -4, 0), -Vector2.right*1, 1, 2, 100);
			}
			if(rng==24)
			{
				// Right Left Middle <-
				pix.placePattern(614, new Vector3(9, 4, 0), -Vector2.right*1, 1, 2, 100);
			}
			
			
			yield return new WaitForSeconds(0.5f);
		}

		// This runs only after both loops finish, between 5 and 13 seconds after the start.
		wm.nextWave(1);
	}
	
	// -------------- --LOGO, BUT EASY ---------------
	// -------------- --LOGO, BUT EASY ---------------
	// -------------- --LOGO, BUT EASY ---------------
	// -------------- --LOGO, BUT EASY ---------------
	
	static IEnumerator Ixmelix_CircleDirect()
	{
		// pattern is 0 to 3, and each value has its own branch, so exactly one branch runs. Each
		// branch places eleven shapes one second apart, alternating 102 and 103; the 103 calls
		// carry an extra 1.5f argument.
		var pattern=UnityEngine.Random.Range(0, 4);
		
		
		// GO RIGHT **
		if(pattern==0)
		{
			// Branch 0 walks from (6,3) left along y=3 to (-6,3), down through (-6,0) to (-6,-3),
			// then right along y=-3 to (6,-3). The other branches run the same eleven points
			// mirrored or reversed.
			pix.placePattern(102, new Vector3(6, 3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(3, 3, 0), Vector2.right, 1, 2, 1.5f);
			// On steps two to six, a 311 is also placed at x=-10 with y stepping -4, -3.5, -3,
			// -2.5, -1, each with velocity Vector2.right*0.5f.
			pix.placePattern(311, new Vector3(-10, -4, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(0, 3, 0), Vector2.right, 1, 2);
			pix.placePattern(311, new Vector3(-10, -3.5f, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(-3, 3, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern(311, new Vector3(-10, -3, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(-6, 3, 0), Vector2.right, 1, 2);
			pix.placePattern(311, new Vector3(-10, -2.5f, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(-6, 0, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern(311, new Vector3(-10, -1, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(-6, -3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(-3, -3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(0, -3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(3, -3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(6, -3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
		}
		// Go LEFT **
		else if(pattern==1)
		{
			pix.placePattern(102, new Vector3(-6, 3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(-3, 3, 0), Vector2.right, 1, 2, 1.5f);
			// Here the 311 start points move to x=10 with the same y values and the same
			// Vector2.right*0.5f velocity as branch 0.
			pix.placePattern(311, new Vector3(10, -4, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(0, 3, 0), Vector2.right, 1, 2);
			pix.placePattern(311, new Vector3(10, -3.5f, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(3, 3, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern(311, new Vector3(10, -3, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(6, 3, 0), Vector2.right, 1, 2);
			pix.placePattern(311, new Vector3(10, -2.5f, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(6, 0, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern(311, new Vector3(10, -1, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(6, -3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(3, -3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(0, -3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(-3, -3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(-6, -3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
		}
		// GO UP **
		else if(pattern==2)
		{
			pix.placePattern(102, new Vector3(-6, -3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(-3, -3, 0), Vector2.right, 1, 2, 1.5f);
			// The 311 start points stay at x=10, but y flips to positive: 4, 3.5, 3, 2.5, 1.
			pix.placePattern(311, new Vector3(10, 4, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(0, -3, 0), Vector2.right, 1, 2);
			pix.placePattern(311, new Vector3(10, 3.5f, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(3, -3, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern(311, new Vector3(10, 3, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(6, -3, 0), Vector2.right, 1, 2);
			pix.placePattern(311, new Vector3(10, 2.5f, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(6, 0, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern(311, new Vector3(10, 1, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(6, 3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(3, 3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(0, 3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(-3, 3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(-6, 3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
		}
		// GO DOWN **
		else if(pattern==3)
		{
			pix.placePattern(102, new Vector3(6, -3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(3, -3, 0), Vector2.right, 1, 2, 1.5f);
			// The 311 start points use x=-10 with the positive y values of branch 2.
			pix.placePattern(311, new Vector3(-10, 4, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(0, -3, 0), Vector2.right, 1, 2);
			pix.placePattern(311, new Vector3(-10, 3.5f, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(-3, -3, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern(311, new Vector3(-10, 3, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(-6, -3, 0), Vector2.right, 1, 2);
			pix.placePattern(311, new Vector3(-10, 2.5f, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(-6, 0, 0), Vector2.right, 1, 2, 1.5f);
			pix.placePattern(311, new Vector3(-10, 1, 0), Vector2.right*0.5f, 1, 1, 300);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(-6, 3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(-3, 3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(0, 3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(103, new Vector3(3, 3, 0), Vector2.right, 1, 2, 1.5f);
			yield return new WaitForSeconds(1f);
			
			pix.placePattern(102, new Vector3(6, 3, 0), Vector2.right, 1, 2);
			yield return new WaitForSeconds(1f);
		}

		// Whichever branch ran, this is reached about eleven seconds after the start.
		wm.nextWave(4);
	}
	
	// SO SO ANNOYING
	static IEnumerator Ixmelix_Whirlpool()
	{
		// The float Range includes both ends, so xw lies in [0.5, 6.5] and yw in [0.5, 3.5].
		var xw=UnityEngine.Random.Range(0.5f, 6.5f);
		var yw=UnityEngine.Random.Range(0.5f, 3.5f);
		// orbitdir is 0 or 1 and is passed to all four placements, so they all share it.
		var orbitdir=UnityEngine.Random.Range(0, 2);
		
		// Horizontal
		pix.placePattern(314, new Vector2(0, 5), -Vector2.up*1.5f, 4, 1, orbitdir, -xw, 0);
		// This pair differs from the one above only in the sign of the offset. For example, xw 3
		// gives offsets -3 and 3 around the same start (0,5).
		pix.placePattern(314, new Vector2(0, 5), -Vector2.up*1.5f, 4, 1, orbitdir, xw, 0);
		yield return new WaitForSeconds(2f);
		
		// Vertical
		pix.placePattern(314, new Vector2(0, 5), -Vector2.right*1.5f, 4, 1, orbitdir, 0, -yw);
		// The second pair, placed 2 seconds later, moves along -Vector2.right*1.5f and puts ±yw in
		// the second offset argument instead.
		pix.placePattern(314, new Vector2(0, 5), -Vector2.right*1.5f, 4, 1, orbitdir, 0, yw);
		
		// No wait follows the second pair, so this call comes in the same frame, 2 seconds after
		// the start.
		wm.nextWave(8);
	}
	
	// Quick Straight line circle shooting down, THE REPLIES BETTER BE FUCKING SLOW
	static IEnumerator Ixmelix_Swirly()
	{
		// A single orbitdir feeds both placements, so they share the same value.
		var orbitdir=UnityEngine.Random.Range(0, 2);
		
		pix.placePattern(312, new Vector2(0, 5), -Vector2.right*1, 6, 1, orbitdir, 0, 0);
		// The int 3 converts to a float, so the pause is 3 seconds.
		yield return new WaitForSeconds(3);
		pix.placePattern(312, new Vector2(0, 5), -Vector2.up*1, 6, 1, orbitdir, 0, 0); // SWITCH TO DOWN
		// The call follows the second placement with no wait, 3 seconds after the start.
		wm.nextWave(7);
	}
	
	// 6 STARS MOTHERFUCKER
	static IEnumerator Ixmelix_StarShit()
	{
		// ssd is 0 to 3, and each value has a branch, so one opening placement always happens.
		var ssd=UnityEngine.Random.Range(0, 4);
		
		if(ssd==0) // GO UP
		{
			pix.placePattern(315, new Vector3(0, -7, 0), Vector2.up*0.5f, 115, 3, 0, 2.5f);
			
			// Every branch places this same 110 at the origin with zero velocity. Only the 315
			// start point and velocity depend on ssd.
			pix.placePattern(110, new Vector3(0, 0, 0), Vector2.zero, 1, 4, 1);
		}
		else if(ssd==1) // GO DOWN
		{
			pix.placePattern(315, new Vector3(0, 7, 0), -Vector2.up*0.5f, 115, 3, 0, 2.5f);
			
			pix.placePattern(110, new Vector3(0, 0, 0), Vector2.zero, 1, 4, 1);
		}
		else if(ssd==2)
		{
			// The start point is one unit past DungeonMaster.xBound on the right, moving left at
			// 0.75. The next branch mirrors it on the left.
			pix.placePattern(315, new Vector3(DungeonMaster.xBound+1, 0, 0), -Vector2.right*0.75f, 115, 3, 0, 2.5f);
			
			pix.placePattern(110, new Vector3(0, 0, 0), Vector2.zero, 1, 4, 1);
		}
		else if(ssd==3)
		{
			pix.placePattern(315, new Vector3(-DungeonMaster.xBound-1, 0, 0), Vector2.right*0.75f, 115, 3, 0, 2.5f);
			
			pix.placePattern(110, new Vector3(0, 0, 0), Vector2.zero, 1, 4, 1);
		}
		
		yield return new WaitForSeconds(3f);
		
		// i takes the values 1 and 2, so the loop makes exactly two passes.
		for(int i=1; i<3; i++) // 2x
		{
			// ssd_i is 0 to 7, and each value has a branch, so each pass places exactly one 315,
			// with a last argument of 1.5f instead of the opening's 2.5f.
			var ssd_i=UnityEngine.Random.Range(0, 8);
		
			// Facing Down
			if(ssd_i==0)
			{
				// Diagonal lanes pair 0.75 across with 0.25 vertically; this one starts at
				// (10.9,4) and moves by (-0.75,-0.25).
				pix.placePattern(315, new Vector3(10.9f, 4, 0), -Vector2.right*0.75f-Vector2.up*0.25f, 115, 3, 0, 1.5f);
			}
			else if(ssd_i==1)
			{
				pix.placePattern(315, new Vector3(-10.9f, -4, 0), Vector2.right*0.75f+Vector2.up*0.25f, 115, 3, 0, 1.5f);
			}
			
			// Facing Up
			else if(ssd_i==2)
			{
				pix.placePattern(315, new Vector3(-10.9f, 4, 0), Vector2.right*0.75f-Vector2.up*0.25f, 115, 3, 0, 1.5f);
			}
			else if(ssd_i==3)
			{
				pix.placePattern(315, new Vector3(10.9f, -4, 0), -Vector2.right*0.75f+Vector2.up*0.25f, 115, 3, 0, 1.5f);
			}
			
			// Facing Left
			else if(ssd_i==4)
			{
				pix.placePattern(315, new Vector3(10.9f, 0, 0), -Vector2.right*0.75f, 115, 3, 0, 1.5f);
			}
			else if(ssd_i==5)
			{
				pix.placePattern(315, new Vector3(-10.9f, 0, 0), Vector2.right*0.75f, 115, 3, 0, 1.5f);
			}
			
			else if(ssd_i==6)
			{
				pix.placePattern(315, new Vector3(0, -9, 0), Vector2.up*0.75f, 115, 3, 0, 1.5f);
			}
			else if(ssd_i==7)
			{
				pix.placePattern(315, new Vector3(0, 9, 0), -Vector2.up*0.75f, 115, 3, 0, 1.5f);
			}
			
			yield return new WaitForSeconds(2f);
		}
		
		// Reached after the 3-second opening plus two 2-second passes, 7 seconds in all.
		wm.nextWave(5);
	}
}
