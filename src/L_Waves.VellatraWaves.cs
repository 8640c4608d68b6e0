/*
 * Holds the Vellatra wave scripts as static coroutines that place bullet and enemy patterns and
 * then hand control on. Each wave spawns in one of two ways. pix.placePattern takes a pattern
 * number plus a position, a direction and tuning arguments. lonePix.spawn returns one Enemy, which
 * is activated and, in most waves, fired one frame later. Timed waves yield WaitForSeconds between
 * batches, so one wave runs across many frames. Every method ends by calling wm.nextWave with a
 * number, often derived from its own random counts and lag, and then yield break.
 */
using UnityEngine;
using System.Collections;

public partial class L_Waves : MonoBehaviour {
	
	/// <summary>
	/// Places two mirrored pairs of diagonal streams from randomised starts, waits seven seconds,
	/// then sends four streams in from positions just beyond each corner of the bounds.
	/// </summary>
	static IEnumerator Vellatra_Crosses() {
		
		// The start is drawn within 6 units of -xBound and 4 units of -yBound; X begins 6 units to
		// its right and becomes the start of the partner stream.
		float randX = Random.Range(-DungeonMaster.xBound,-DungeonMaster.xBound + 6);
		float randY = Random.Range(-DungeonMaster.yBound,-DungeonMaster.yBound + 4);
		
		float X = randX + 6;
		
		// dir is true whenever randY is -3 or more; it chooses which way the first pair slides and
		// flows, and the second pair takes the reverse choice for the same dir.
		bool dir = (randY < -3) ? false : true;
		int dirX;
		int dirY;
		if(dir) {
			// Slides the start one unit left and one up per step until x passes -14 or y reaches
			// 5, while X moves right, so the pair spreads by 2 per step. Example: randX -10.5,
			// randY 1 takes four steps to (-14.5, 5), with X going from -4.5 to -0.5.
			while(randX > -14 && randY < 5) {
				randX--;
				randY++;
				X++;
			}
			dirX = 2;
			dirY = -2;
		}
		else {
			// Mirror case: slides right and down until x reaches 8 or y drops to -11, while X
			// moves left, so the starting gap of 6 shrinks by 2 per step and can turn negative.
			while(randX < 8 && randY > -11) {
				randX++;
				randY--;
				X--;
			}
			dirX = -2;
			dirY = 2;
		}
		// The partner stream starts at X on the same row with the x direction negated, so the two
		// travel as a mirror pair.
		pix.placePattern(400,new Vector2(randX,randY),new Vector2(dirX,dirY),5,0,0);
		pix.placePattern(400,new Vector2(X,randY),new Vector2(dirX*-1,dirY),5,1,4);
		// Integer literals select the max-exclusive overload, so randX is a whole number from -3
		// to 3 and randY from -6 to -1. This pair's slide limits (8, -10, -14, 4) differ slightly
		// from the first pair's.
		randX = Random.Range(-3,4);
		randY = Random.Range(-6,0);
		
		X = randX + 6;
		
		if(dir) {
			while(randX < 8 && randY > -10) {
				randX++;
				randY--;
				X--;
			}
			dirX = -2;
			dirY = 2;
		}
		else {
			while(randX > -14 && randY < 4) {
				randX--;
				randY++;
				X++;
			}
			dirX = 2;
			dirY = -2;
		}
		
		pix.placePattern(400,new Vector2(randX,randY),new Vector2(dirX,dirY),4,0,0);
		pix.placePattern(400,new Vector2(X,randY),new Vector2(dirX*-1,dirY),4,1,1);
		
		// Seven seconds after the crossed pairs, four streams enter from just outside the four
		// corners, each with its own diagonal direction and alternating counts of 4 and 5.
		yield return new WaitForSeconds(7f);
		pix.placePattern(400,new Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound-1),new Vector2(2,-2),4,0,7);
		pix.placePattern(400,new Vector2(DungeonMaster.xBound-5,-DungeonMaster.yBound-5),new Vector2(-2,2),5,0,7);
		pix.placePattern(400,new Vector2(-DungeonMaster.xBound+5,-DungeonMaster.yBound-5),new Vector2(2,2),4,1,7);
		pix.placePattern(400,new Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound-1),new Vector2(-2,-2),5,1,7);
		
		wm.nextWave(5);
		yield break;
	}
	/// <summary>
	/// Range(0,4) yields 0 to 3, so one of four layouts runs with equal odds. The layouts are two
	/// rows from the left or right, or two columns from the bottom or top. Each adds one
	/// pattern-100 diagonal from a corner picked by the row or column position.
	/// </summary>
	static IEnumerator Vellatra_Diagonals() {
		int rand = Random.Range(0,4);
		if(rand == 0) {
			// randY is -5, -4 or -3, and the second row sits 3 units above the first; only -3
			// fails the test below and sends the diagonal from the upper corner.
			int randY = Random.Range(-5,-2);
			pix.placePattern(400,new Vector2(-DungeonMaster.xBound-4,randY),Vector2.right,3,0,6);
			pix.placePattern(400,new Vector2(-DungeonMaster.xBound,randY+3),Vector2.right,3,1,6);
			if(randY < -3) {
				pix.placePattern(100,new Vector3(DungeonMaster.xBound,-DungeonMaster.yBound-1,0),new Vector2(-.75f,.75f),1,1,104);
			}
			else {
				pix.placePattern(100,new Vector3(DungeonMaster.xBound,DungeonMaster.yBound+1,0),new Vector2(-.75f,-.75f),1,1,104);
			}
			wm.nextWave(19);
		}
		else if(rand == 1) {
			int randY = Random.Range(-5,-2);
			pix.placePattern(400,new Vector2(DungeonMaster.xBound+4,randY),-Vector2.right,3,1,6);
			pix.placePattern(400,new Vector2(DungeonMaster.xBound,randY+3),-Vector2.right,3,0,6);
			if(randY < -3) {
				pix.placePattern(100,new Vector3(-DungeonMaster.xBound,-DungeonMaster.yBound-1,0),new Vector2(.75f,.75f),1,1,104);
			}
			else {
				pix.placePattern(100,new Vector3(-DungeonMaster.xBound,DungeonMaster.yBound+1,0),new Vector2(.75f,-.75f),1,1,104);
			}
			wm.nextWave(19);
		}
		else if(rand == 2) {
			// randX is a whole number from -9 to 1, and the second column is 7 units to its right;
			// values -9 to -5 pass the test below.
			float randX = Random.Range(-9,2);
						
			pix.placePattern(400,new Vector2(randX,-DungeonMaster.yBound-4),Vector2.up,3,0,6);
			pix.placePattern(400,new Vector2(randX+7,-DungeonMaster.yBound-4),Vector2.up,3,1,6);
			if(randX < -4) {
				pix.placePattern(100,new Vector3(DungeonMaster.xBound,DungeonMaster.yBound+1,0),new Vector2(-.75f,-.75f),1,1,104);
			}
			else {
				pix.placePattern(100,new Vector3(-DungeonMaster.xBound,DungeonMaster.yBound+1,0),new Vector2(.75f,-.75f),1,1,104);
			}
			wm.nextWave(12);
		}
		else if(rand == 3) {
			// The two columns come down from the top edge one unit apart; the corner of the
			// diagonal depends on whether randX is below 0.
			float randX = Random.Range(-DungeonMaster.xBound+4,DungeonMaster.yBound + 1);
			pix.placePattern(400,new Vector2(randX,DungeonMaster.yBound),-Vector2.up,3,1,6);
			pix.placePattern(400,new Vector2(randX-1,DungeonMaster.yBound),-Vector2.up,3,0,6);
			if(randX < 0) {
				pix.placePattern(100,new Vector3(DungeonMaster.xBound,-DungeonMaster.yBound-1,0),new Vector2(-.75f,.75f),1,1,104);
			}
			else {
				pix.placePattern(100,new Vector3(-DungeonMaster.xBound,-DungeonMaster.yBound-1,0),new Vector2(.75f,.75f),1,1,104);
			}
			wm.nextWave(12);
		}
		yield break;
	}
	
	/// <summary>
	/// Range(1,3) gives 1 or 2 of pattern 404. The medium and hard variants raise the count range,
	/// the two trailing float arguments and the value passed to nextWave.
	/// </summary>
	static IEnumerator Vellatra_EasyPokers() {
		int count = Random.Range(1,3);
		pix.placePattern(404,Vector2.zero,Vector2.zero,count,0,1f,8f);
		wm.nextWave(12);
		yield break;
	}
	
	static IEnumerator Vellatra_MediumPokers() {
		int count = Random.Range(2,4);
		pix.placePattern(404,Vector2.zero,Vector2.zero,count,0,1.5f,10f);
		wm.nextWave(14);
		yield break;
	}
	
	static IEnumerator Vellatra_HardPokers() {
		int count = Random.Range(3,5);
		pix.placePattern(404,Vector2.zero,Vector2.zero,count,0,2f,13f);
		wm.nextWave(16);
		yield break;
	}
	
	/// <summary>
	/// Range(1,4) gives 1 to 3 pinchers of pattern 405; the hard variant draws 3 or 4.
	/// </summary>
	static IEnumerator Vellatra_EasyPinchers() {
		int count = Random.Range(1,4);
		pix.placePattern(405,Vector2.zero,Vector2.zero,count,0,1.5f,10f);
		wm.nextWave(14);
		yield break;
	}
	
	static IEnumerator Vellatra_HardPinchers() {
		int count = Random.Range(3,5);
		pix.placePattern(405,Vector2.zero,Vector2.zero,count,0,2f,10f);
		wm.nextWave(13);
		yield break;
	}
	
	/// <summary>
	/// Uses the same pattern 404 as the poker waves but with 1 as the fifth argument instead of 0;
	/// count is 1 to 3 here.
	/// </summary>
	static IEnumerator Vellatra_EasyAlwaysHomingPokers() {
		int count = Random.Range(1,4);
		pix.placePattern(404,Vector2.zero,Vector2.zero,count,1,1f,8f);
		wm.nextWave(14);
		yield break;
	}
	
	static IEnumerator Vellatra_HardAlwaysHomingPokers() {
		int count = Random.Range(3,5);
		pix.placePattern(404,Vector2.zero,Vector2.zero,count,1,1.5f,10f);
		wm.nextWave(16);
		yield break;
	}
	
	
	/// <summary>
	/// Each lone enemy is activated, and fire is called on the next frame after yield return null;
	/// both enemies are fired before nextWave.
	/// </summary>
	static IEnumerator Vellatra_BulletBubbles() {
		Enemy e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound,-2),-Vector2.right,1,443,2f);
		e.activate();
		yield return null;
		e.fire();
		e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound,2),-Vector2.right,1,444,2f);
		e.activate();
		yield return null;
		e.fire();
		wm.nextWave(1);
		yield break;
	}
	
	static IEnumerator Vellatra_BulletCrosses() {
		Enemy e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,-2),Vector2.right,1,438,2f);
		e.activate();
		yield return null;
		e.fire();
		e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,2),Vector2.right,1,439,1f);
		e.activate();
		yield return null;
		e.fire();
		wm.nextWave(1);
		yield break;
	}
	
	/// <summary>
	/// Unlike the other lone-enemy waves, these three enemies are only activated, with no frame
	/// yield and no fire call, and they differ only in row and trailing float.
	/// </summary>
	static IEnumerator Vellatra_ExtendedBullets() {
		Enemy e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound,-3),-Vector2.right,1,445,3f);
		e.activate();
		e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound,0),-Vector2.right,1,445,10f);
		e.activate();
		e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound,3),-Vector2.right,1,445,6f);
		e.activate();
		
		wm.nextWave(1);
		yield break;
	}
	
	static IEnumerator Vellatra_PlusBullets() {
		Enemy e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,-3),Vector2.right,1,446,0f);
		e.activate();
		yield return null;
		e.fire();
		e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,0),Vector2.right,1,446,1f);
		e.activate();
		yield return null;
		e.fire();
		e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,3),Vector2.right,1,446,2f);
		e.activate();
		yield return null;
		e.fire();
		
		wm.nextWave(1);
		yield break;
	}
	
	static IEnumerator Vellatra_WindmillBullets() {
		Enemy e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,-3),Vector2.right,1,447,1f);
		e.activate();
		yield return null;
		e.fire();
		e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,-1),Vector2.right,1,448,2f);
		e.activate();
		yield return null;
		e.fire();
		e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,1),Vector2.right,1,449,2f);
		e.activate();
		yield return null;
		e.fire();
		e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,3),Vector2.right,1,450,1f);
		e.activate();
		yield return null;
		e.fire();
		
		wm.nextWave(1);
		yield break;
	}
	
	static IEnumerator Vellatra_ConcentricRings() {
		Enemy e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound,-3),-Vector2.right,1,451,1f);
		e.activate();
		yield return null;
		e.fire();
		e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound,-1),-Vector2.right,1,452,3f);
		e.activate();
		yield return null;
		e.fire();
		e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound,1),-Vector2.right,1,453,2f);
		e.activate();
		yield return null;
		e.fire();
		e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound,3),-Vector2.right,1,454,4f);
		e.activate();
		yield return null;
		e.fire();
		
		wm.nextWave(1);
		yield break;
	}
	
	static IEnumerator Vellatra_TriShield() {
		Enemy e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,3),Vector2.right,1,455,2f);
		e.activate();
		yield return null;
		e.fire();
		e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,-3),Vector2.right,1,456,1f);
		e.activate();
		yield return null;
		e.fire();
		
		wm.nextWave(1);
		yield break;
	}
	
	static IEnumerator Vellatra_AccelerateTowardPlayer() {
		Enemy e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,3),Vector2.right,400,452,3f);
		// setMVs is given a two-element array before activate, so the values are in place when the
		// enemy starts.
		e.setMVs(new float[]{20,1});
		e.activate();
		yield return null;
		e.fire();
		
		wm.nextWave(1);
		yield break;
	}
	
	static IEnumerator Vellatra_DecelerateTowardPlayer() {
		Enemy e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,3),Vector2.right,401,426);
		e.setMVs(new float[]{20,1});
		e.activate();
		yield return null;
		e.fire();
		e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,0),Vector2.right,401,426);
		// The three enemies share a type and differ only in row and in the second setMVs value: 1,
		// -1 and 0.
		e.setMVs(new float[]{20,-1});
		e.activate();
		yield return null;
		e.fire();
		e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,-3),Vector2.right,401,426);
		e.setMVs(new float[]{20,0});
		e.activate();
		yield return null;
		e.fire();
		
		wm.nextWave(1);
		yield break;
	}
	
	/// <summary>
	/// Places pattern 412, waits fifteen seconds, then places it again with larger arguments;
	/// nextWave follows the second placement at once.
	/// </summary>
	static IEnumerator Vellatra_OrbitedMirror() {
		pix.placePattern(412,Vector2.zero,Vector2.up,2,3,10f,0f);
		yield return new WaitForSeconds(15);
		pix.placePattern(412,Vector2.zero,Vector2.up,5,6,10f,-1f);
		wm.nextWave(1);
		yield break;
	}
	
	/// <summary>
	/// Same shape as the mirror wave, using pattern 413 with a 32-second gap.
	/// </summary>
	static IEnumerator Vellatra_OrbitedSprinkler() {
		pix.placePattern(413,Vector2.zero,Vector2.up,2,10,4f,1f);
		
		yield return new WaitForSeconds(32);
		pix.placePattern(413,Vector2.zero,Vector2.up,4,10,6f,2f);
		wm.nextWave(1);
		yield break;
	}
	
	static IEnumerator Vellatra_Grids() {
		// a is 1 or 2, so the third batch runs half the time. Each batch draws a fresh count of 7
		// to 10, and the batches are four seconds apart.
		int a = Random.Range(1,3);
		int count = Random.Range(7,11);
		pix.placePattern(414,Vector2.zero,Vector2.up,count,0,0);
		
		yield return new WaitForSeconds(4);
			count = Random.Range(7,11);
			pix.placePattern(414,Vector2.zero,Vector2.up,count,0,0);
		if(a == 1) {
			yield return new WaitForSeconds(4);
			count = Random.Range(7,11);
			pix.placePattern(414,Vector2.zero,Vector2.up,count,0,0);
		}
		
		wm.nextWave(5);
		yield break;
	}
	
	/// <summary>
	/// Follows the timing of Vellatra_Grids, using pattern 415 instead of 414.
	/// </summary>
	static IEnumerator Vellatra_DiagonalGrids() {
		int a = Random.Range(1,3);
		int count = Random.Range(7,11);
		pix.placePattern(415,Vector2.zero,Vector2.up,count,0,0);
		
		yield return new WaitForSeconds(4);
			count = Random.Range(7,11);
			pix.placePattern(415,Vector2.zero,Vector2.up,count,0,0);
		if(a == 1) {
			yield return new WaitForSeconds(4);
			count = Random.Range(7,11);
			pix.placePattern(415,Vector2.zero,Vector2.up,count,0,0);
		}
		
		wm.nextWave(5);
		yield break;
	}
	
	/// <summary>
	/// Both grid patterns are placed in the same frame, each with its own count of 8 to 11.
	/// </summary>
	static IEnumerator Vellatra_MixedGrids() {
		int count = Random.Range(8,12);
		pix.placePattern(414,Vector2.zero,Vector2.up,count,0f);
		count = Random.Range(8,12);
		pix.placePattern(415,Vector2.zero,Vector2.up,count,0,0);
		
		wm.nextWave(6);
		yield break;
	}
	
	static IEnumerator Vellatra_FollowGrids() {
		// lag is a float from .3 to .6, shared by both batches; wavenumber is 419 or 420 and is
		// drawn again for the second batch.
		float lag = Random.Range(.3f,.6f);
		int count = Random.Range(8,12);
		int wavenumber = Random.Range(0,2)+419;
		pix.placePattern(wavenumber,Vector2.zero,Vector2.up,count,lag);
		
		// Waits count*lag seconds before the second batch, for example 10 * .4 = 4 seconds.
		yield return new WaitForSeconds(count*lag);
		count = Random.Range(8,12);
		 wavenumber = Random.Range(0,2)+419;
		pix.placePattern(wavenumber,Vector2.zero,Vector2.up,count,lag);
		
		// The value comes from the second batch's count: 9 * .4 + 2 = 5.6.
		wm.nextWave((count*lag)+2);
		yield break;
	}
	
	static IEnumerator Vellatra_FollowDiagonalGrids() {
		float lag = Random.Range(.5f,.8f);
		int count = Random.Range(8,12);
		// Both batches use pattern 420, with lag from .5 to .8.
		pix.placePattern(420,Vector2.zero,Vector2.up,count,lag);
		
		yield return new WaitForSeconds(count*lag);
		count = Random.Range(8,12);
		pix.placePattern(420,Vector2.zero,Vector2.up,count,lag);
		
		wm.nextWave((count*lag)+2);
		yield break;
	}
	
	static IEnumerator Vellatra_MixedFollowGrids() {
		float lag = Random.Range(.1f,.5f);
		int count1 = Random.Range(8,12);
		pix.placePattern(419,Vector2.zero,Vector2.up,count1,lag);
		
		int count2 = Random.Range(8,12);
		pix.placePattern(420,Vector2.zero,Vector2.up,count2,lag);
		
		// Both patterns start together, so the larger count sets the value: counts 9 and 11 with
		// lag .3 give 11 * .3 + 2 = 5.3.
		if(count1 >= count2) {
			wm.nextWave((count1*lag)+2);
		}
		else {
			wm.nextWave((count2*lag)+2);
		}
		yield break;
	}
	
	static IEnumerator Vellatra_LagGrids() {
		float lag = Random.Range(.4f,.6f);
		int count = Random.Range(5,10);
		// Unlike the follow grids, wavenumber (414 or 415) is drawn once and kept for both
		// batches; counts run from 5 to 9.
		int wavenumber = Random.Range(0,2)+414;
		pix.placePattern(wavenumber,Vector2.zero,Vector2.up,count,lag);
		
		yield return new WaitForSeconds(count*lag);
		count = Random.Range(5,10);
		pix.placePattern(wavenumber,Vector2.zero,Vector2.up,count,lag);
		
		wm.nextWave((count*lag)+2);
		yield break;
	}
	
	static IEnumerator Vellatra_LagDiagonalGrids() {
		float lag = Random.Range(.5f,.8f);
		int count = Random.Range(8,12);
		pix.placePattern(415,Vector2.zero,Vector2.up,count,lag);
		
		yield return new WaitForSeconds(count*lag);
		count = Random.Range(8,12);
		pix.placePattern(415,Vector2.zero,Vector2.up,count,lag);
		
		// Adds 5 rather than 2 to the second batch's count*lag.
		wm.nextWave((count*lag)+5);
		yield break;
	}
	
	static IEnumerator Vellatra_MixedLagGrids() {
		float lag = Random.Range(.5f,.8f);
		int count1 = Random.Range(5,9);
		pix.placePattern(414,Vector2.zero,Vector2.up,count1,lag);
		
		int count2 = Random.Range(5,9);
		pix.placePattern(415,Vector2.zero,Vector2.up,count2,lag);
		
		// As with the mixed follow grids, the larger count wins, here plus 6; each count runs from
		// 5 to 8.
		if(count1 >= count2) {
			wm.nextWave((count1*lag)+6);
		}
		else {
			wm.nextWave((count2*lag)+6);
		}
		yield break;
	}
	
	static IEnumerator Vellatra_PokeGrid() {
		// rand is 0 to 99, so each branch has even odds; the branches differ only in the fourth
		// argument to pattern 416 (1 or 0), and the diagonal variant passes 2.
		int rand = Random.Range(0,100);
		if(rand < 50) {
			pix.placePattern(416,Vector2.zero,Vector2.zero,1,2,1f);
			wm.nextWave(5);
		}
		else {
			pix.placePattern(416,Vector2.zero,Vector2.zero,0,2,1f);
			wm.nextWave(5);
		}
		yield break;
	}
	
	static IEnumerator Vellatra_DiagonalPokeGrid() {
		pix.placePattern(416,Vector2.zero,Vector2.zero,2,2,1f);
		wm.nextWave(6);
		yield break;
	}
	
	static IEnumerator Vellatra_PinchPoke() {
		// Same even split for pattern 417, with 0 or 1 as the fourth argument; the diagonal
		// variant passes 2.
		int rand = Random.Range(0,100);
		if(rand < 50) {
			pix.placePattern(417,Vector2.zero,Vector2.zero,0,2,1f);
		}
		else {
			pix.placePattern(417,Vector2.zero,Vector2.zero,1,2,1f);
		}
		wm.nextWave(1);
		yield break;
	}
	
	static IEnumerator Vellatra_DiagonalPinchPoke() {
		pix.placePattern(417,Vector2.zero,Vector2.zero,2,2,1f);
		wm.nextWave(1);
		yield break;
	}
	
	static IEnumerator Vellatra_TheSnake() {
		// Picks one of two scripted sequences with even odds. Each starts a long pattern: 422
		// stepping along y, or 406 stepping along x, with the negated bound cast to int, which
		// truncates toward zero. Four timed rounds follow, each with two pattern-0 lone enemies on
		// diagonals and one pattern-421 placement.
		int rand = Random.Range(0,100);
		if(rand < 50) {
			pix.placePattern(422,Vector2.zero,Vector2.up*2,13,0,-(int)DungeonMaster.yBound,10,.25f);
			pix.placePattern(421,new Vector2(-DungeonMaster.xBound,5),Vector2.right,30,0,3f);
			Enemy e;
			// Rounds in this branch are three seconds apart, 12 seconds in all before nextWave;
			// the other branch alternates 3 and 2 seconds, 10 seconds in all.
			yield return new WaitForSeconds(3f);
			e = lonePix.spawn(0,new Vector2(7,-DungeonMaster.yBound),new Vector2(-2,2),1,0);
			e.activate();
			e = lonePix.spawn(0,new Vector2(-DungeonMaster.xBound,5),new Vector2(2,-2),1,0);
			e.activate();
			pix.placePattern(421,new Vector2(-DungeonMaster.xBound,-3),Vector2.right,30,0,3f);
			yield return new WaitForSeconds(3f);
			e = lonePix.spawn(0,new Vector2(7,DungeonMaster.yBound),new Vector2(-2,-2),1,0);
			e.activate();
			e = lonePix.spawn(0,new Vector2(DungeonMaster.xBound,-5),new Vector2(-2,2),1,0);
			e.activate();
			pix.placePattern(421,new Vector2(-1,-DungeonMaster.yBound),Vector2.right,30,0,3f);
			yield return new WaitForSeconds(3f);
			e = lonePix.spawn(0,new Vector2(-7,-DungeonMaster.yBound),new Vector2(2,2),1,0);
			e.activate();
			e = lonePix.spawn(0,new Vector2(DungeonMaster.xBound,-5),new Vector2(-2,2),1,0);
			e.activate();
			pix.placePattern(421,new Vector2(8,-DungeonMaster.yBound),Vector2.right,30,0,3f);
			yield return new WaitForSeconds(3f);
			e = lonePix.spawn(0,new Vector2(-7,DungeonMaster.yBound),new Vector2(2,-2),1,0);
			e.activate();
			e = lonePix.spawn(0,new Vector2(DungeonMaster.xBound,5),new Vector2(-2,-2),1,0);
			e.activate();
			pix.placePattern(421,new Vector2(DungeonMaster.xBound,2),Vector2.right,30,0,3f);
		}
		else {
			pix.placePattern(406,Vector2.zero,Vector2.right*2,13,-(int)DungeonMaster.xBound,0,10,.25f);
			// This branch's 421 placements pass 1 as the fifth argument, where the first branch
			// passes 0.
			pix.placePattern(421,new Vector2(-7,DungeonMaster.yBound),Vector2.right,30,1,3f);
			Enemy e;
			yield return new WaitForSeconds(3f);
			e = lonePix.spawn(0,new Vector2(7,DungeonMaster.yBound),new Vector2(-2,-2),1,0);
			e.activate();
			e = lonePix.spawn(0,new Vector2(DungeonMaster.xBound,-5),new Vector2(-2,2),1,0);
			e.activate();
			pix.placePattern(421,new Vector2(2,DungeonMaster.yBound),Vector2.right,30,1,3f);
			yield return new WaitForSeconds(2);
			e = lonePix.spawn(0,new Vector2(-7,-DungeonMaster.yBound),new Vector2(2,2),1,0);
			e.activate();
			e = lonePix.spawn(0,new Vector2(-DungeonMaster.xBound,5),new Vector2(2,-2),1,0);
			e.activate();
			pix.placePattern(421,new Vector2(DungeonMaster.xBound,5),Vector2.right,30,1,3f);
			yield return new WaitForSeconds(3f);
			e = lonePix.spawn(0,new Vector2(7,DungeonMaster.yBound),new Vector2(-2,-2),1,0);
			e.activate();
			e = lonePix.spawn(0,new Vector2(-DungeonMaster.xBound,5),new Vector2(2,-2),1,0);
			e.activate();
			pix.placePattern(421,new Vector2(DungeonMaster.xBound,-4),Vector2.right,30,1,3f);
			yield return new WaitForSeconds(2);
			e = lonePix.spawn(0,new Vector2(7,-DungeonMaster.yBound),new Vector2(-2,2),1,0);
			e.activate();
			e = lonePix.spawn(0,new Vector2(-DungeonMaster.xBound,-5),new Vector2(2,2),1,0);
			e.activate();
			pix.placePattern(421,new Vector2(1,-DungeonMaster.yBound),Vector2.right,30,1,3f);
		}
		// Reached only after either branch has placed its last round.
		wm.nextWave(6);
		yield break;
	}
}
