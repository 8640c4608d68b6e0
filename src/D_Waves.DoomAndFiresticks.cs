using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class D_Waves : MonoBehaviour
{
	static IEnumerator Powerup()
	{
		// Unity's integer Random.Range excludes its upper bound, so count is 5, 6 or 7.
		int count=Random.Range(5,8);
		// The chain below maps typex to type: 0 and 4 give 1, 1 and 2 give 2, and 3 gives 0. For
		// typex in 0 to 4 this makes type 1 and type 2 each two in five and type 0 one in five.
		int typex=Random.Range(0,5);
		int type=0;
		if (typex==0)
			type=1;
		if (typex==1)
			type=2;
		if (typex==2)
			type=2;
		if (typex==3)
			type=0;
		if (typex==4)
			type=1;
		if (typex==5)
		{

			// Picks a point on the border rectangle. r 0 and 1 put it on x = 9 or x = -9 with y
			// from -6 to 6, and r 2 and 3 put it on y = 6 or y = -6 with x from -9 to 9.
			int r=Random.Range(0,4);
			int repositionX=0;
			int repositionY=0;
			if (r == 0)
			{
				repositionX=9;
				repositionY=Random.Range(-6,7);
			}
			if (r == 1)
			{
				repositionX=-9;
				repositionY=Random.Range(-6,7);
			}
			if (r == 2)
			{
				repositionY=6;
				repositionX=Random.Range(-9,10);
			}
			if (r == 3)
			{
				repositionY=-6;
				repositionX=Random.Range(-9,10);
			}
			Vector2 randompos=new Vector2(repositionX,repositionY);
			// The point is mirrored into all four quadrants by flipping the signs of its
			// coordinates, so the four 335 patterns sit symmetrically. For example (9,3) yields
			// (9,3), (-9,-3), (-9,3) and (9,-3).
			pix.placePattern(335,randompos,Vector2.right,1,4,7);
			pix.placePattern(335,-randompos,Vector2.right,1,4,7);
			pix.placePattern(335,new Vector2(-randompos.x,randompos.y),Vector2.right,1,4,7);
			pix.placePattern(335,new Vector2(randompos.x,-randompos.y),Vector2.right,1,4,7);
			type = 7;
		}
		else if (typex == 6)
		{

			int r = Random.Range(0, 4);
			int repositionX = 0;
			int repositionY = 0;
			if (r == 0)
			{
				repositionX = 9;
				repositionY = Random.Range(-6, 7);
			}
			if (r == 1)
			{
				repositionX = -9;
				repositionY = Random.Range(-6, 7);
			}
			if (r == 2)
			{
				repositionY = 6;
				repositionX = Random.Range(-9, 10);
			}
			if (r == 3)
			{
				repositionY = -6;
				repositionX = Random.Range(-9, 10);
			}
			Vector2 randompos = new Vector2(repositionX, repositionY);
			pix.placePattern(337, randompos, Vector2.right, 1, 4, 7);
			pix.placePattern(337, -randompos, Vector2.right, 1, 4, 7);
			pix.placePattern(337, new Vector2(-randompos.x, randompos.y), Vector2.right, 1, 4, 7);
			pix.placePattern(337, new Vector2(randompos.x, -randompos.y), Vector2.right, 1, 4, 7);
			type = 7;
			// This branch replaces the random count of 5 to 7 with a fixed 10.
			count=10;
		}
		// The main 336 pattern always starts at (10,-2.5) and travels left at 1.7 units per axis
		// unit. It takes the count and type chosen above as its fourth and sixth arguments.
		pix.placePattern(336,new Vector3(10f,-2.5f,0f)
		                 ,-Vector2.right*1.7f,count,7,type);
		// The next wave is requested before yield break, so this coroutine ends in the same frame
		// it started and never waits itself.
		wm.nextWave (2.5f);
		yield break;
	}

	static IEnumerator BouncingDoom()
	{
		// For each player this list holds the index of the nearest screen edge, or -1. Edge 0 is
		// left, 1 is right, 2 is bottom and 3 is top, and the burst below must not start from any
		// edge in the list.
		List<int> closeToPlayer=new List<int>();
		for (int i=0; i < DungeonMaster.dm.numOfPlayers(); i++)
		{
			int closeJ=-1;
			// Only an edge whose squared distance is under 43.7 (about 6.6 units) counts as close.
			// If no edge is that close the player records -1, which matches no edge.
			float minDistance=43.7f;
			for (int j=0; j < 4; j++)
			{
				// These give edge midpoints in bound units. j=0 gives (-1,0), j=1 gives (1,0), j=2
				// gives (0,-1) and j=3 gives (0,1).
				float tX=j < 2 ? (int)(j * 2 - 1) : 0;
				float tY=j > 1 ? (int)(j * 2 - 5) : 0;
				// The squared distance from the player's box position to that edge's midpoint,
				// scaled by xBound and yBound, is used so no square root is needed.
				float newD=((Vector2)DungeonMaster.dm.players[i].e.box.globalPos-new Vector2(tX*DungeonMaster.xBound,tY*DungeonMaster.yBound)).sqrMagnitude; 
				if (newD < minDistance)
				{
					minDistance=newD;
					closeJ=j;
				}
			}
			closeToPlayer.Add(closeJ);
		}
		int r=Random.Range(0,4);
		// r is rerolled until it names an edge that no player is close to.
		while (closeToPlayer.IndexOf(r) != -1)
		{
			r=Random.Range(0,4);
		}
		int r2=5;
		if (r == 0)
		{
			// This loop runs for j from 1 to 15, firing 15 shots from the left-edge point (-9,0).
			// Each velocity has a positive x from 0.2 to 6.5 and any y from -5.1 to 5.1, scaled by
			// 0.15, so x speed falls between 0.03 and 0.975 and every shot heads inward.
			for (int j=1; j < 16; j++)
			{
				float randomx=Random.Range(0.2f,6.5f);
				float randomy=Random.Range(-5.1f,5.1f);
				// Each shot's last argument is 6 or 7 with equal chance.
				int kind=Random.Range(0,2);
				if (kind == 0)
					pix.placePattern(338,new Vector2(-9f,0f),new Vector2(randomx,randomy)*0.15f,10,7,6);
				if (kind == 1)
					pix.placePattern(338,new Vector2(-9f,0f),new Vector2(randomx,randomy)*0.15f,10,7,7);
			}
		
			if (r2 == 0)
				pix.placePattern(335,new Vector2(-9,0f),Vector2.right,1,4,7);
			if (r2 == 1)
				pix.placePattern(337,new Vector2(-9f,0f),Vector2.right,1,4,7);
			if (r2 == 2)
			{
				pix.placePattern(337,new Vector2(-9f,0f),Vector2.right,1,4,7);
				pix.placePattern(335,new Vector2(-9,0f),Vector2.right,1,4,7);
			}
		}
		// This mirrors the r == 0 burst from the right edge (9,0), with x velocities negative so
		// the shots head left.
		if (r == 1)
		{
			for (int j=1; j < 16; j++)
			{
				float randomx=Random.Range(-6.5f,-0.2f);
				float randomy=Random.Range(-5.1f,5.1f);
				int kind=Random.Range(0,2);
				if (kind == 0)
					pix.placePattern(338,new Vector2(9f,0f),new Vector2(randomx,randomy)*0.15f,10,7,6);
				if (kind == 1)
					pix.placePattern(338,new Vector2(9f,0f),new Vector2(randomx,randomy)*0.15f,10,7,7);
			}
			if (r2 == 0)
				pix.placePattern(335,new Vector2(9,0f),Vector2.right,1,4,7);
			if (r2 == 1)
				pix.placePattern(337,new Vector2(9f,0f),Vector2.right,1,4,7);
			if (r2 == 2)
			{
				pix.placePattern(337,new Vector2(9f,0f),Vector2.right,1,4,7);
				pix.placePattern(335,new Vector2(9,0f),Vector2.right,1,4,7);
			}
		}
		// From the bottom point (0,-5), y velocities are positive so the shots head upward, and x
		// spreads both ways.
		if (r == 2)
		{
			for (int j=1; j < 16; j++)
			{
				float randomx=Random.Range(-6.5f,6.5f);
				float randomy=Random.Range(0.2f,5.1f);
				int kind=Random.Range(0,2);
				if (kind == 0)
					pix.placePattern(338,new Vector2(0f,-5f),new Vector2(randomx,randomy)*0.15f,10,7,6);
				if (kind == 1)
					pix.placePattern(338,new Vector2(0f,-5f),new Vector2(randomx,randomy)*0.15f,10,7,7);
			}
			if (r2 == 0)
				pix.placePattern(335,new Vector2(0f,-5f),Vector2.right,1,4,7);
			if (r2 == 1)
				pix.placePattern(337,new Vector2(0f,-5f),Vector2.right,1,4,7);
			if (r2 == 2)
			{
				pix.placePattern(337,new Vector2(0f,-5f),Vector2.right,1,4,7);
				pix.placePattern(335,new Vector2(0f,-5f),Vector2.right,1,4,7);
			}
		}
		// From the top point (0,5), y velocities are negative so the shots head downward.
		if (r == 3)
		{
			for (int j=1; j < 16; j++)
			{
				float randomx=Random.Range(-6.5f,6.5f);
				float randomy=Random.Range(-5.1f,-0.2f);
				int kind=Random.Range(0,2);
				if (kind == 0)
					pix.placePattern(338,new Vector2(0f,5f),new Vector2(randomx,randomy)*0.15f,10,7,6);
				if (kind == 1)
					pix.placePattern(338,new Vector2(0f,5f),new Vector2(randomx,randomy)*0.15f,10,7,7);
			}
			if (r2 == 0)
				pix.placePattern(335,new Vector2(0f,5f),Vector2.right,1,4,7);
			if (r2 == 1)
				pix.placePattern(337,new Vector2(0f,5f),Vector2.right,1,4,7);
			if (r2 == 2)
			{
				pix.placePattern(337,new Vector2(0f,5f),Vector2.right,1,4,7);
				pix.placePattern(335,new Vector2(0f,5f),Vector2.right,1,4,7);
			}
		}
		wm.nextWave (8f);
		yield break;
	}

	static IEnumerator OrbitWheels()
	{
		// Three 339 patterns share the start (-9,0) and the direction (1,-1). They differ only in
		// the last argument: 2, 1 and 1.5.
		pix.placePattern(339,new Vector3(-9f,0f,0f),Vector2.right-Vector2.up,1,1,2f);
		pix.placePattern(339,new Vector3(-9f,0f,0f),Vector2.right-Vector2.up,1,1,1f);
		pix.placePattern(339,new Vector3(-9f,0f,0f),Vector2.right-Vector2.up,1,1,1.5f);

		pix.placePattern(324,new Vector3(0f,-1f,0f),Vector2.right*5f,1,7,108,0f,1f);
		// The 410 pattern comes half a second after the 324 pattern, not at the same moment.
		yield return new WaitForSeconds(0.5f);
		pix.placePattern(410,new Vector3(-9f,1f,0f),-Vector2.right*3f,5,6,104,2.2f,0.5f);

		wm.nextWave(2.5f);
		yield break;
	}

	static IEnumerator Firesticks()
	{
		// speed is the per-axis speed. Diagonal cases add both components, so their actual speed
		// is about 3.54 (2.5 times the square root of 2).
		float speed=2.5f;

		int r=Random.Range(0,12);
		for (int rep=0; rep < 10; rep++)
		{
			// r is rerolled only on even reps, so each layout is used for a pair of reps: reps 0
			// and 1 share one layout, reps 2 and 3 the next, and so on.
			if (rep%2==0)
				r=Random.Range(0,10);
			// New offsets are drawn every rep. The ±3*delY offsets land between 0.6 and 4.2 units
			// from the centre line, and the ±3.5*delX offsets between 0.7 and 6.3.
			float delY=Random.Range(0.2f,1.4f);
			float delX=Random.Range(0.2f,1.8f);
			switch (r)
			{
			// Every case spawns a pair in the same way. e gets movement values starting -1 and
			// last argument 2, f gets values starting 1 and last argument 1, and both are
			// activated. After a 0.1 s wait both fire, so they are active for at least that long
			// before firing. Case 0 sends both in from the right edge, one below and one above
			// centre.
			case(0):{
					Enemy e=lonePix.spawn(6,new Vector2(DungeonMaster.xBound,-3f*delY),-Vector2.right*speed,2,403,2f); 
					e.setMVs(new float[]{-1f,0.6f,1f});
					e.activate ();
					Enemy f=lonePix.spawn(6,new Vector2(DungeonMaster.xBound,3f*delY),-Vector2.right*speed,2,403,1f); 
					f.setMVs(new float[]{1f,0.6f,1f});
					f.activate ();
					yield return new WaitForSeconds(0.1f);
					e.fire();
					f.fire();
					break;}
			// Both enter from the left edge moving right.
			case (1):{
					Enemy e=lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,-3f*delY),Vector2.right*speed,2,403,2f); 
					e.setMVs(new float[]{-1f,0.6f,1f});
					e.activate ();
					Enemy f=lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,3f*delY),Vector2.right*speed,2,403,1f); 
					f.setMVs(new float[]{1f,0.6f,1f});
					f.activate ();
					yield return new WaitForSeconds(0.1f);
					e.fire();
					f.fire();
					break;}
			// e enters from the right below centre and f from the left above centre, crossing
			// paths.
			case (2):{
					Enemy e=lonePix.spawn(6,new Vector2(DungeonMaster.xBound,-3f*delY),-Vector2.right*speed,2,403,2f); 
					e.setMVs(new float[]{-1f,0.6f,1f});
					e.activate ();
					Enemy f=lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,3f*delY),Vector2.right*speed,2,403,1f); 
					f.setMVs(new float[]{1f,0.6f,1f});
					f.activate ();
					yield return new WaitForSeconds(0.1f);
					e.fire();
					f.fire();
					break;}
			// Like case 2 with the heights swapped: e enters from the right above centre and f
			// from the left below centre.
			case (3):{
					Enemy e=lonePix.spawn(6,new Vector2(DungeonMaster.xBound,3f*delY),-Vector2.right*speed,2,403,2f); 
					e.setMVs(new float[]{-1f,0.6f,1f});
					e.activate ();
					Enemy f=lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,-3f*delY),Vector2.right*speed,2,403,1f); 
					f.setMVs(new float[]{1f,0.6f,1f});
					f.activate ();
					yield return new WaitForSeconds(0.1f);
					e.fire();
					f.fire();
					break;}
			// Both drop from just above the top bound, placed left and right of centre.
			case(4):{
					Enemy e=lonePix.spawn(6,new Vector2(-3.5f*delX,DungeonMaster.yBound+0.3f),-Vector2.up*speed,2,403,2f); 
					e.setMVs(new float[]{-1f,0.6f,1f});
					e.activate ();
					Enemy f=lonePix.spawn(6,new Vector2(3.5f*delX,DungeonMaster.yBound+0.3f),-Vector2.up*speed,2,403,1f); 
					f.setMVs(new float[]{1f,0.6f,1f});
					f.activate ();
					yield return new WaitForSeconds(0.1f);
					e.fire();
					f.fire();
					break;}
			// Both rise from just below the bottom bound.
			case (5):{
					Enemy e=lonePix.spawn(6,new Vector2(-3.5f*delX,-DungeonMaster.yBound-0.3f),Vector2.up*speed,2,403,2f); 
					e.setMVs(new float[]{-1f,0.6f,1f});
					e.activate ();
					Enemy f=lonePix.spawn(6,new Vector2(3.5f*delX,-DungeonMaster.yBound-0.3f),Vector2.up*speed,2,403,1f); 
					f.setMVs(new float[]{1f,0.6f,1f});
					f.activate ();
					yield return new WaitForSeconds(0.1f);
					e.fire();
					f.fire();
					break;}
			case (6):{
					// delY is overwritten with integer Random.Range(0,2), which is 0 or 1. Corner
					// spawns therefore start level with the bound or one unit inside it.
					delY=Random.Range(0,2);
					// e enters from the top-right corner moving down-left, and f from the
					// bottom-left corner moving up-right.
					Enemy e=lonePix.spawn(6,new Vector2(DungeonMaster.xBound,
					                                    DungeonMaster.yBound-delY),
					                      -Vector2.right*speed-Vector2.up*speed,2,403,2f); 
					e.setMVs(new float[]{-1f,0.6f,1f});
					e.activate ();
					Enemy f=lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,
					                                    -DungeonMaster.yBound+delY),
					                      Vector2.right*speed+Vector2.up*speed,2,403,1f); 
					f.setMVs(new float[]{1f,0.6f,1f});
					f.activate ();
					yield return new WaitForSeconds(0.1f);
					e.fire();
					f.fire();
					break;}
			case (7):{
					// Both start at the top corners and move down and inward toward each other.
					delY=Random.Range(0,2);
					Enemy e=lonePix.spawn(6,new Vector2(DungeonMaster.xBound,
					                                    DungeonMaster.yBound-delY),
					                      -Vector2.right*speed-Vector2.up*speed,2,403,2f); 
					e.setMVs(new float[]{-1f,0.6f,1f});
					e.activate ();
					Enemy f=lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,
					                                    DungeonMaster.yBound-delY),
					                      Vector2.right*speed-Vector2.up*speed,2,403,1f); 
					f.setMVs(new float[]{1f,0.6f,1f});
					f.activate ();
					yield return new WaitForSeconds(0.1f);
					e.fire();
					f.fire();
					break;}
			case (8):{
					// Both start at the bottom corners and move up and inward.
					delY=Random.Range(0,2);
					Enemy e=lonePix.spawn(6,new Vector2(DungeonMaster.xBound,
					                                    -DungeonMaster.yBound+delY),
					                      -Vector2.right*speed+Vector2.up*speed,2,403,2f); 
					e.setMVs(new float[]{-1f,0.6f,1f});
					e.activate ();
					Enemy f=lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,
					                                    -DungeonMaster.yBound+delY),
					                      Vector2.right*speed+Vector2.up*speed,2,403,1f); 
					f.setMVs(new float[]{1f,0.6f,1f});
					f.activate ();
					yield return new WaitForSeconds(0.1f);
					e.fire();
					f.fire();
					break;}
			case (9):{
					// e enters bottom-right moving up-left, and f enters top-left moving
					// down-right.
					delY=Random.Range(0,2);
					Enemy e=lonePix.spawn(6,new Vector2(DungeonMaster.xBound,
					                                    -DungeonMaster.yBound+delY),
					                      -Vector2.right*speed+Vector2.up*speed,2,403,2f); 
					e.setMVs(new float[]{-1f,0.6f,1f});
					e.activate ();
					Enemy f=lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,
					                                    DungeonMaster.yBound-delY),
					                      Vector2.right*speed-Vector2.up*speed,2,403,1f); 
					f.setMVs(new float[]{1f,0.6f,1f});
					f.activate ();
					yield return new WaitForSeconds(0.1f);
					e.fire();
					f.fire();
					break;}
			case (10):{
					Enemy e=lonePix.spawn(6,new Vector2(-3.5f*delX,-DungeonMaster.yBound-0.3f),Vector2.up*speed,2,403,2f); 
					e.setMVs(new float[]{-1f,0.6f,1f});
					e.activate ();
					Enemy f=lonePix.spawn(6,new Vector2(3.5f*delX,DungeonMaster.yBound+0.3f),-Vector2.up*speed,2,403,2f); 
					f.setMVs(new float[]{-1f,0.6f,1f});
					f.activate ();
					yield return new WaitForSeconds(0.1f);
					e.fire();
					f.fire();
					break;}
			case (11):{
					Enemy e=lonePix.spawn(6,new Vector2(-3.5f*delX,DungeonMaster.yBound+0.3f),-Vector2.up*speed,2,403,2f); 
					e.setMVs(new float[]{-1f,0.6f,1f});
					e.activate ();
					Enemy f=lonePix.spawn(6,new Vector2(3.5f*delX,-DungeonMaster.yBound-0.3f),Vector2.up*speed,2,403,2f); 
					f.setMVs(new float[]{-1f,0.6f,1f});
					f.activate ();
					yield return new WaitForSeconds(0.1f);
					e.fire();
					f.fire();
					break;}
			}

			// Halfway through the reps, two 324 patterns are added at y = 1 and y = -1.
			if (rep == 5)
			{
				pix.placePattern(324,new Vector3(0f,1f,0f),Vector2.right*5f,1,7,115,0f,1f);
				pix.placePattern(324,new Vector3(0f,-1f,0f),Vector2.right*5f,1,7,115,0f,1f);
			}

			// Even reps pause 0.5 s and odd reps 0.9 s. With the 0.1 s pause in each case, the ten
			// reps take 10*0.1 + 5*0.5 + 5*0.9 = 8 seconds before the next wave is requested.
			if (rep%2==0)
				yield return new WaitForSeconds (0.5f);
			else
				yield return new WaitForSeconds (0.9f);
		}
		wm.nextWave(5f);
		yield break;
	}

	static IEnumerator Spirals()
	{

		// Four kind-1 enemies start at the four corners, each moving diagonally inward at 1.5 per
		// axis.
		Enemy e=lonePix.spawn(1,new Vector2(-DungeonMaster.xBound,-DungeonMaster.yBound),Vector2.right*1.5f+Vector2.up*1.5f,1,424,1f);
		e.activate();
		Enemy f=lonePix.spawn(1,new Vector2(DungeonMaster.xBound,DungeonMaster.yBound),-Vector2.right*1.5f-Vector2.up*1.5f,1,424,1f);
		f.activate();
		Enemy f2=lonePix.spawn(1,new Vector2(-DungeonMaster.xBound,DungeonMaster.yBound),Vector2.right*1.5f-Vector2.up*1.5f,1,424,1f);
		f2.activate();
		Enemy f3=lonePix.spawn(1,new Vector2(DungeonMaster.xBound,-DungeonMaster.yBound),-Vector2.right*1.5f+Vector2.up*1.5f,1,424,1f);
		f3.activate();
		// A single 0.1 s wait covers all four, so they fire together.
		yield return new WaitForSeconds(0.1f);
		f.fire();
		f2.fire();
		f3.fire();
		e.fire();
		yield return new WaitForSeconds(1f);
		pix.placePattern(412,new Vector3(0f,0f,0f),Vector2.up,2,4,8f);
		yield return new WaitForSeconds(1f);

		// Three kind-6 enemies enter from the left edge at y = 3, 0 and -3. They use a
		// five-argument spawn call and differ only in the second movement value: 1, -1 and 0.
		e=lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,3f),Vector2.right,401,426);
		e.setMVs(new float[]{20f,1f});
		e.activate();
		// Yielding null waits one frame between activating and firing, so the three enemies fire
		// one frame apart.
		yield return null;
		e.fire();
		e=lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,0f),Vector2.right,401,426);
		e.setMVs(new float[]{20f,-1f});
		e.activate();
		yield return null;
		e.fire();
		e=lonePix.spawn(6,new Vector2(-DungeonMaster.xBound,-3f),Vector2.right,401,426);
		e.setMVs(new float[]{20f,0f});
		e.activate();
		yield return null;
		e.fire();

		wm.nextWave(5f);
		yield break;
	}
}
