/*
 * Wave scripts for this part of A_Waves, each a static coroutine that places patterns through pix
 * (Z also spawns enemies through lonePix), timed by WaitForSeconds yields and randomised with
 * UnityEngine.Random. Spawn points come either from fixed coordinates near ±9 horizontally and ±6
 * to ±8 vertically, or from DungeonMaster.xBound and yBound, so edge placements follow those
 * shared bounds. Each coroutine hands control back to wm at its end: Z calls wm.launchWave(5), and
 * the others call wm.nextWave with a number after their last placement. The waits only take effect
 * when Unity runs these as coroutines.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public partial class A_Waves : MonoBehaviour {

	/// <summary>
	/// Staged wave: a 328 or 329 pair, then one of four 325 layouts with three follow-up volleys,
	/// then a burst of 309 edge shots, four corner enemies, one of five 216 sequences, and a
	/// 212/213 finale. Its total length varies with the random choices.
	/// </summary>
	static private IEnumerator Z(){
		// The int overload of Random.Range excludes its upper bound, so rando0 is 0, 1 or 2. The
		// 328 pair is chosen one time in three and the 329 pair otherwise, both starting at y = ±7
		// and moving toward each other.
		int rando0 = Random.Range(0,3);
		if(rando0 == 0)
		{
			pix.placePattern(328,new Vector3(0,-7), Vector2.up * 1.6f, 1, 300);
			pix.placePattern(328,new Vector3(0,7), -Vector2.up * 1.6f, 1, 300);
		}
		else
		{
			pix.placePattern(329,new Vector3(0,-7), Vector2.up * 1.6f, 8, 302);
			pix.placePattern(329,new Vector3(0,7), -Vector2.up * 1.6f, 8, 302);
		}
		// h is 0..3, and each value has its own block below. The blocks differ only in whether
		// each 325 source and each volley starts at the top (y = 6, moving down) or the bottom (y
		// = -6, moving up); cases 2 and 3 split the two sides across edges.
		int h = Random.Range(0,4);
		if(h == 0)
		{
			pix.placePattern(325, new Vector3(-5,-6), Vector2.up, 300, 7, 111, 0,1);
			pix.placePattern(325, new Vector3(5,-6), Vector2.up, 300, 7, 111, 0,1);
			
			yield return new WaitForSeconds(3);	
			for(int g = 0; g < 3; g++)
			{
				// Pattern index is 306, 307 or 308. Both placements share the index and mirror x
				// about zero, so each volley is left-right symmetric; the float overload includes
				// both ends, so x lies in 0.9..7.
				int i = Random.Range(306,309);
				float x = Random.Range(0.9f, 7f);
				pix.placePattern(i, new Vector3(x,6), -Vector2.up, 1, 1, 103);
				pix.placePattern(i, new Vector3(-x,6), -Vector2.up, 1, 1, 103);
				
				yield return new WaitForSeconds(1);
			}						
		}
		if(h == 1)
		{
			pix.placePattern(325, new Vector3(-5,6), -Vector2.up, 300, 7, 111, 0,1);
			pix.placePattern(325, new Vector3(5,6), -Vector2.up, 300, 7, 111, 0,1);
			
			yield return new WaitForSeconds(3);	

			for(int g = 0; g < 3; g++)
			{
				int i = Random.Range(306,309);
				float x = Random.Range(0.9f, 7f);
				pix.placePattern(i, new Vector3(x,-6), Vector2.up, 1, 1, 103);
				pix.placePattern(i, new Vector3(-x,-6), Vector2.up, 1, 1, 103);
				
				yield return new WaitForSeconds(1);
			}		
		}
		if(h == 2)
		{
			pix.placePattern(325, new Vector3(-5,6), -Vector2.up, 300, 7, 111, 0,1);
			pix.placePattern(325, new Vector3(5,-6), Vector2.up, 300, 7, 111, 0,1);
			
			yield return new WaitForSeconds(3);
			
			for(int g = 0; g < 3; g++)
			{
				int i = Random.Range(306,309);
				float x = Random.Range(0.9f, 7f);
				pix.placePattern(i, new Vector3(x,6), -Vector2.up, 1, 1, 103);
				pix.placePattern(i, new Vector3(-x,-6), Vector2.up, 1, 1, 103);
				
				yield return new WaitForSeconds(1);
			}	
		}
		if(h == 3)
		{	
			pix.placePattern(325, new Vector3(-5,-6), Vector2.up, 300, 7, 111, 0,1);
			pix.placePattern(325, new Vector3(5,6), -Vector2.up, 300, 7, 111, 0,1);

			yield return new WaitForSeconds(3);
			for(int g = 0; g < 3; g++)
			{
				int i = Random.Range(306,309);
				float x = Random.Range(0.9f, 7f);
				pix.placePattern(i, new Vector3(x,-6), Vector2.up, 1, 1, 103);
				pix.placePattern(i, new Vector3(-x,6), -Vector2.up, 1, 1, 103);
				
				yield return new WaitForSeconds(1);
			}	
		}
		// looper is 3..11, so this burst lasts 1.5 to 5.5 seconds at one shot per 0.5 s.
		int looper = Random.Range(3,12);
		for(int g = 0; g < looper; g++)
		{
			// The first draw picks a horizontal edge (random x, top or bottom) or a vertical edge
			// (random y, left or right). j is then reused for the second draw, which picks the
			// side, and the direction always points inward.
			int j = Random.Range(0,2);
			float x = 0;
			float y = 0;
			Vector2 dir = Vector2.zero;
			if(j == 0)
			{
				x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);
				j = Random.Range(0,2);
				if(j == 0)
				{
					y = DungeonMaster.yBound;
					dir = -Vector2.up;
					pix.placePattern(309, new Vector3(x,y), dir, 1, 1, 103);
				}
				if(j == 1)
				{
					y = -DungeonMaster.yBound;
					dir = Vector2.up;
					pix.placePattern(309, new Vector3(x,y), dir, 1, 1, 103);
				}
			}
			else if(j  == 1)
			{
				y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);	
				j = Random.Range(0,2);
				if(j == 0)
				{
					x = DungeonMaster.xBound;
					dir = -Vector2.right;
					pix.placePattern(309, new Vector3(x,y), dir, 1, 1, 103);
				}
				if(j == 1)
				{
					x = -DungeonMaster.xBound;
					dir = Vector2.right;
					pix.placePattern(309, new Vector3(x,y), dir, 1, 1, 103);
				}
			}
			yield return new WaitForSeconds(0.5f);
		}
		yield return new WaitForSeconds(2.5f);		
		// Four enemies start at the corners (±9, ±6), and the first two setMVs values carry the
		// signs of the spawn position, e.g. (-9, 6) gets {-4, 4, ...}. Each enemy is configured
		// before activate is called.
		Enemy z = lonePix.spawn(6, new Vector2(9,6), Vector2.right, 10, 5);
		z.setMVs(new float[] {4,4,3.8f,5,1});
		z.activate();
		z = lonePix.spawn(6, new Vector2(-9,-6), Vector2.right, 10, 5);
		z.setMVs(new float[] {-4,-4,3.8f,5,1});
		z.activate();
		z = lonePix.spawn(6, new Vector2(-9,6), Vector2.right, 10, 5);
		z.setMVs(new float[] {-4,4,3.8f,5,1});
		z.activate();
		z = lonePix.spawn(6, new Vector2(9,-6), Vector2.right, 10, 5);
		z.setMVs(new float[] {4,-4,3.8f,5,1});
		z.activate();
		
		yield return new WaitForSeconds(2);
		// rando1 is 0..4, one value per block below. l1 to l4 come from the int overload, so l1 is
		// 1 or 2, l2 is 3..6, l3 is 2 or 3, and l4 is always 1 because Random.Range(1, 2) can only
		// return 1.
		int rando1 = Random.Range(0,5);
		float l1 = Random.Range(1,3);
		float l2 = Random.Range(3,7);
		float l3 = Random.Range(2,4);
		float l4 = Random.Range(1,2);
		// Alternates every 1.5 s between the right edge at +y and the left edge at -y, moving
		// horizontally inward.
		if(rando1 == 0)
		{			
			pix.placePattern(216, new Vector2(9,l3), -Vector2.right, 100, 1, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(216, new Vector2(-9,-l3), Vector2.right, 100, 1, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(216, new Vector2(9,l4), -Vector2.right, 100, 1, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(216, new Vector2(-9,-l4), Vector2.right, 100, 1, 1);	
		}
		// The same alternation as case 0, but with diagonal directions.
		if(rando1 == 1)
		{			
			pix.placePattern(216, new Vector2(9,l3), -Vector2.right-Vector2.up, 100, 1, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(216, new Vector2(-9,-l3), Vector2.right+Vector2.up, 100, 1, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(216, new Vector2(9,l4), -Vector2.right-Vector2.up, 100, 1, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(216, new Vector2(-9,-l4), Vector2.right+Vector2.up, 100, 1, 1);	
		}
		if(rando1 == 2)
		{			
			pix.placePattern(216, new Vector2(-9,l3), Vector2.right-Vector2.up, 100, 1, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(216, new Vector2(9,-l3), -Vector2.right+Vector2.up, 100, 1, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(216, new Vector2(-9,l4), Vector2.right-Vector2.up, 100, 1, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(216, new Vector2(9,-l4), -Vector2.right+Vector2.up, 100, 1, 1);	
		}
		// Only two placements, at fixed heights of ±3.5; this is the one branch that uses no
		// random offsets.
		if(rando1 == 3)
		{
			pix.placePattern(216, new Vector2(-9,-3.5f), Vector2.right+Vector2.up, 100, 1, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(216, new Vector2(9,3.5f), -Vector2.right-Vector2.up, 100, 1, 1);	
		}
		
		// Vertical variant: sources at y = ±7 with x offsets from l1 and then l2, each pair
		// mirrored through the origin.
		if(rando1 == 4)
		{			
			pix.placePattern(216, new Vector2(-l1,-7), Vector2.up, 100, 1, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(216, new Vector2(l1,7), -Vector2.up, 100, 1, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(216, new Vector2(-l2,-7), Vector2.up, 100, 1, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(216, new Vector2(l2,7), -Vector2.up, 100, 1, 1);	
		}
		// rando is 1 or 2, so exactly one block below runs and wm.launchWave(5) is always reached.
		// The blocks differ only in whether the first two 213 placements come from (0, 5) heading
		// down or from (0, -5) heading up.
		int rando = Random.Range(1,3);
		if(rando == 1)
		{
			pix.placePattern(212, new Vector2(0,0), Vector2.zero,72,1,1);
			yield return new WaitForSeconds(3);	
			pix.placePattern(213, new Vector2(0,5), -Vector2.up + Vector2.right,5,1,1);
			pix.placePattern(213, new Vector2(0,5), -Vector2.up - Vector2.right,5,1,1);
			pix.placePattern(213, new Vector2(9,-3.5f), -Vector2.right,5,1,1);
			pix.placePattern(213, new Vector2(9,3.5f), -Vector2.right,5,1,1);
			yield return new WaitForSeconds(5);	
			wm.launchWave(5);
		}
		if(rando == 2)
		{
			pix.placePattern(212, new Vector2(0,0), Vector2.zero,72,1,1);
			yield return new WaitForSeconds(3);	
			pix.placePattern(213, new Vector2(0,-5), Vector2.up + Vector2.right,5,1,1);
			pix.placePattern(213, new Vector2(0,-5), Vector2.up - Vector2.right,5,1,1);
			pix.placePattern(213, new Vector2(9,-3.5f), -Vector2.right,5,1,1);
			pix.placePattern(213, new Vector2(9,3.5f), -Vector2.right,5,1,1);
			yield return new WaitForSeconds(5);	
			wm.launchWave(5);
		}
	}
	/// <summary>
	/// Places 149 and then 150 on the left side (rando 0) or the right side (rando 1), passing that
	/// side's index as the last argument. It then fires 6..11 edge shots one second apart before
	/// calling wm.nextWave(4).
	/// </summary>
	static private IEnumerator Caltavel_Tunn(){
		int rando = Random.Range(0,2);
		if(rando == 0)
		{
			pix.placePattern(149, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound - 0.5f), Vector2.right,0);
			yield return new WaitForSeconds(2);
			pix.placePattern(150, new Vector2(-DungeonMaster.xBound + 0.5f, DungeonMaster.yBound + 1f), -Vector2.up,0);
		}
		else
		{
			pix.placePattern(149, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound - 0.5f), Vector2.right, 1);
			yield return new WaitForSeconds(2);
			pix.placePattern(150, new Vector2(DungeonMaster.xBound - 0.5f, DungeonMaster.yBound + 1f), -Vector2.up, 1);
		}
		
		// Similar to the burst in Z, but each shot also passes rand (0..3), and the left and right
		// shots start at a fixed x = ±9.
		int j = Random.Range(6,12);
		for(int g = 0; g < j; g++)
		{
			int rand = Random.Range(0,4);
			int i = Random.Range(0,2);
			float x = 0;
			float y = 0;
			Vector2 dir = Vector2.zero;
			if(i == 0)
			{
				x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
				i = Random.Range(0,2);
				if(i == 0)
				{
					y = DungeonMaster.yBound;
					dir = -Vector2.up;
					pix.placePattern(309, new Vector3(x,y), dir, 1, 1, 103,rand);
				}
				if(i == 1)
				{
					y = -DungeonMaster.yBound;
					dir = Vector2.up;
					pix.placePattern(309, new Vector3(x,y), dir, 1, 1, 103,rand);
				}
			}
			else if(i  == 1)
			{
				y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);	
				i = Random.Range(0,2);
				if(i == 0)
				{
					x = 9;
					dir = -Vector2.right;
					pix.placePattern(309, new Vector3(x,y), dir, 1, 1, 103,rand);
				}
				if(i == 1)
				{
					x = -9;
					dir = Vector2.right;
					pix.placePattern(309, new Vector3(x,y), dir, 1, 1, 103,rand);
				}
			}
			yield return new WaitForSeconds(1);
		}
		wm.nextWave(4);
		yield break;
	}
	
	/// <summary>
	/// Picks one of four corners just outside the bounds and places 148 aimed diagonally inward.
	/// rando is passed as the last argument, so that value also identifies the corner; there is no
	/// wait before wm.nextWave(5).
	/// </summary>
	static private IEnumerator Caltavel_Curtain(){
		int rando = Random.Range(0,4);
		switch (rando)
		{
			case 0:
			// Writes the current bounds to the Unity console, in case 0 only.
			Debug.Log(DungeonMaster.xBound + " : " + DungeonMaster.yBound);
			pix.placePattern(148, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound - 1), Vector2.right + Vector2.up, rando);
			break;
			case 1:
			pix.placePattern(148, new Vector2(-DungeonMaster.xBound - 1, DungeonMaster.yBound + 1), Vector2.right - Vector2.up, rando);
			break;
			case 2:
			pix.placePattern(148, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound - 1), -Vector2.right + Vector2.up, rando);
			break;
			case 3:
			pix.placePattern(148, new Vector2(DungeonMaster.xBound + 1, DungeonMaster.yBound + 1), -Vector2.right - Vector2.up, rando);
			break;
		}
		wm.nextWave(5);
		yield break;
	}
	
	/// <summary>
	/// Places seven 147 patterns at once with no waits, each at a random point on one of the four
	/// edges. j runs 1..7 and is passed as the last argument, so each placement receives a
	/// different value.
	/// </summary>
	static private IEnumerator Caltavel_EPowerpix(){
		for(int j = 1; j < 8; j++)
		{		
			// i picks the edge (0 right, 1 left, 2 top, 3 bottom), and the free coordinate is
			// drawn along that edge.
			int i = Random.Range(0,4);
			float x, y;
			if(i == 0)
			{
				x = DungeonMaster.xBound;
				y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
			}
			else if(i == 1)
			{
				x = -DungeonMaster.xBound;
				y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound+ 1);
			}
			else if(i == 2)
			{
				y = DungeonMaster.yBound;
				x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound+ 1);
			}
			else
			{
				y = -DungeonMaster.yBound;
				x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
			}
			Vector2 randompos = new Vector2(x,y);
			pix.placePattern (147, randompos, Vector2.right, j);
		}
		wm.nextWave(0.5f);
		yield break;
	}
	
	/// <summary>
	/// pat is 145 or 146 with equal chance, and every path sets it, so the initial 0 is never used.
	/// </summary>
	static private IEnumerator Caltavel_EChase(){
		int rando = Random.Range(0,2);
		int pat = 0;
		if(rando == 0)
			pat = 145;
		if(rando == 1)
			pat = 146;
		// The loop body runs once, since j only takes the value 0: one set of four placements,
		// then one 0.5 s wait.
		for(int j = 0; j < 1; j++)
		{	
			int i = Random.Range(0,4);
			float x, y;
			if(i == 0)
			{
				x = DungeonMaster.xBound;
				y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
			}
			else if(i == 1)
			{
				x = -DungeonMaster.xBound;
				y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound+ 1);
			}
			else if(i == 2)
			{
				y = DungeonMaster.yBound;
				x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound+ 1);
			}
			else
			{
				y = -DungeonMaster.yBound;
				x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
			}
			Vector2 randompos = new Vector2(x,y);
			// The four positions are the point and its mirrors across both axes, e.g. (xBound, 2)
			// also yields (-xBound, -2), (-xBound, 2) and (xBound, -2).
			pix.placePattern (pat, randompos, Vector2.right, 1, 4, 7);
			pix.placePattern (pat, -randompos, Vector2.right, 1, 4, 7);
			pix.placePattern (pat, new Vector2(-randompos.x, randompos.y), Vector2.right, 1, 4, 7);
			pix.placePattern (pat, new Vector2(randompos.x, -randompos.y), Vector2.right, 1, 4, 7);
		yield return new WaitForSeconds(0.5f);
		}
		wm.nextWave(0.5f);
		yield break;
	}
	
	static private IEnumerator Caltavel_EChaseSnake(){
		// big (0..2) is drawn once and fixes the 122 layout for the whole wave. Value 0 is
		// horizontal from x = ±9 with y in -3..3, 1 is vertical from y = ±8 with x in -4..4, and 2
		// is diagonal between (-9, -7) and (9, 7).
		int big = Random.Range(0,3);
		for(int g = 0; g < 4; g++)
		{
			int i = Random.Range(0,4);
			float x, y;
			if(i == 0)
			{
				x = DungeonMaster.xBound;
				y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
			}
			else if(i == 1)
			{
				x = -DungeonMaster.xBound;
				y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound+ 1);
			}
			else if(i == 2)
			{
				y = DungeonMaster.yBound;
				x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound+ 1);
			}
			else
			{
				y = -DungeonMaster.yBound;
				x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
			}
			Vector2 randompos = new Vector2(x,y);
			// Each of the four rounds places a 145 pair mirrored through the origin. The 122
			// source sits on one side in even rounds and on the opposite side in odd rounds.
			pix.placePattern (145, randompos, Vector2.right, 1, 4, 7);
			pix.placePattern (145, -randompos, Vector2.right, 1, 4, 7);
			if(g % 2 == 0 && big == 0)
			{
				int yy = Random.Range(-3, 4);
				pix.placePattern (122, new Vector3(-9,yy,0), Vector2.right, 17, 1);				
			}
			if(g % 2 == 1 && big == 0)
			{
				int yy = Random.Range(-3, 4);
				pix.placePattern (122, new Vector3(9,yy,0), -Vector2.right, 17, 1);				
			}
			if(g % 2 == 0 && big == 1)
			{
				int xx = Random.Range(-4, 5);
				pix.placePattern (122, new Vector3(xx,-8,0), Vector2.up, 17, 1);				
			}
			if(g % 2 == 1 && big == 1)
			{
				int xx = Random.Range(-4, 5);
				pix.placePattern (122, new Vector3(xx,8,0), -Vector2.up, 17, 1);				
			}
			if(g % 2 == 0 && big == 2)
			{
				pix.placePattern (122, new Vector3(-9,-7,0), Vector2.right+Vector2.up, 17, 1);				
			}
			if(g % 2 == 1 && big == 2)
			{
				pix.placePattern (122, new Vector3(9,7,0), -Vector2.right-Vector2.up, 17, 1);				
			}
			yield return new WaitForSeconds(1);
		}
		wm.nextWave(4);
		yield break;
	}
	
	static private IEnumerator Caltavel_EDbuzzWheelsides(){
		// i (0..7) picks one 144 placement: values 0..3 enter from the middle of an edge and 4..7
		// from a corner, with vertical and corner starts placed 3 units beyond yBound.
		int i = Random.Range(0,8);
		if(i == 0)
		{
			pix.placePattern(144, new Vector3(-DungeonMaster.xBound,0,0), Vector2.right*2, 4, 8, 6);
		}
		if(i == 1)
		{
			pix.placePattern(144, new Vector3(DungeonMaster.xBound,0,0), -Vector2.right*2, 4, 8, 6);
		}
		if(i == 2)
		{
			pix.placePattern(144, new Vector3(0,-DungeonMaster.yBound - 3,0), Vector2.up * 1.5f, 4, 8, 6);
		}
		if(i == 3)
		{
			pix.placePattern(144, new Vector3(0,DungeonMaster.yBound + 3,0), -Vector2.up * 1.5f, 4, 8, 6);
		}
		if(i == 4)
		{
			pix.placePattern(144, new Vector3(-DungeonMaster.xBound,-DungeonMaster.yBound-3,0), Vector2.right+Vector2.up, 4, 8, 6);
		}
		if(i == 5)
		{
			pix.placePattern(144, new Vector3(DungeonMaster.xBound,DungeonMaster.yBound + 3,0), -Vector2.right-Vector2.up, 4, 8, 6);
		}
		if(i == 6)
		{
			pix.placePattern(144, new Vector3(-DungeonMaster.xBound,DungeonMaster.yBound + 3,0), Vector2.right-Vector2.up, 4, 8, 6);
		}
		if(i == 7)
		{
			pix.placePattern(144, new Vector3(DungeonMaster.xBound,-DungeonMaster.yBound - 3, 0), -Vector2.right+Vector2.up, 4, 8, 6);
		}
		// Six rounds half a second apart. a is 2 or 3, and both cases set all four coordinates, so
		// none keeps its zero default.
		for(int j = 0; j < 6; j++)
		{
			int a = Random.Range(2,4);
			float x1, x2, y1, y2;
			x1 = x2 = y1 = y2 = 0;
			if(a == 2)
			{
				y1 = Random.Range(2.5f,4.8f);
				x1 = DungeonMaster.xBound + 0.5f;
				y2 = DungeonMaster.yBound + 3;
				x2 = Random.Range(4f,7.5f);
			}
			if(a == 3)
			{
				y1 = -1 * Random.Range(4f,6f);
				x1 = DungeonMaster.yBound + 0.5f;
				y2 = DungeonMaster.yBound + 4;
				x2 = -1 * Random.Range(4f,7.5f);		
			}
			// Each round makes two pairs, each mirrored through the origin with its direction
			// reversed: (x1, y1) and (-x1, -y1) move horizontally, while (x2, y2) and (-x2, -y2)
			// move vertically.
			pix.placePattern(218, new Vector2(x1,y1), -Vector2.right*1.2f, 1, 3, 1);
			pix.placePattern(218, new Vector2(-x1,-y1), Vector2.right*1.2f, 1, 3, 1);
			pix.placePattern(218, new Vector2(x2,y2), -Vector2.up, 1, 3, 1);
			pix.placePattern(218, new Vector2(-x2,-y2), Vector2.up, 1, 3, 1);
			yield return new WaitForSeconds(0.5f);
		}
		wm.nextWave(6);
		yield break;	
	}
}
