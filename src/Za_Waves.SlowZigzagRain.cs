/*
 * Spawns 35 small groups of enemies one after another just above DungeonMaster.yBound, then calls
 * wm.nextWave once the last group is out. At each step it draws one of twenty group shapes. It
 * picks a column, a dist and an even turns count, then spawns every member of the group through
 * lonePix with those values and activates it. It then waits firerate seconds before the next step.
 * The method is static, so it reaches lonePix, DungeonMaster.yBound and wm only as static members,
 * and it must be started as a coroutine for its waits to take effect.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public partial class Za_Waves : MonoBehaviour
{
	
	/// <summary>
	/// Calling this directly only builds the iterator and runs none of the body, so it has to be
	/// passed to StartCoroutine. The spawn loop runs on later frames, one step per firerate wait.
	/// </summary>
	static IEnumerator Belvodex_Wave35()
	{
		// Branches 0 to 14 pass spd as it is, and the int converts to 5f in the float array.
		// Branches 15 to 19 pass spd/1.5f instead, which is about 3.333.
		int spd = 5;
		// The loop overwrites typ before every use, so this starting value is never read.
		int typ = 0;
		// The wait after each group sets the spawn pace: 35 waits × 0.25 s = 8.75 s of scaled time
		// before wm.nextWave is reached.
		float firerate = 0.25f;
		
		// This counts groups, not enemies. Each group has 4 or 5 members, so one run spawns
		// between 140 and 175 enemies.
		int numUnits = 35;
		
		for(int i = 0; i < numUnits; i++)
		{
			// Unity's integer Random.Range excludes its upper bound, so typ is 0 to 19 and every
			// value has a branch below. Each step therefore spawns exactly one group, and each
			// shape has a 1 in 20 chance. The ifs are separate rather than else-if, but typ does
			// not change inside them, so only one can match.
			typ = Random.Range(0,20);
			
			if(typ == 0)
			{
				//get x
				int xpos = Random.Range(-7,8);
				// dist is 1 or 2 here because the upper bound is exclusive. Branches 9, 11 and 14
				// widen this to 1–7, 1–5 and 1–4.
				int dist = Random.Range(1,3);
				// The draw gives 4 to 13, which the parity step below turns into an even value
				// from 4 to 14.
				int turns = Random.Range(4,14);
				// Odd values are rounded up by one, so 13 becomes 14 while 4 stays 4. Every branch
				// repeats this step, so turns is always even when it reaches setMVs. Its maximum
				// is therefore the exclusive bound, whenever that bound is even.
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e4;
				
				// Members start above yBound, here 5 units up, each facing -Vector2.up, which is
				// (0, -1). In this branch all four share xpos and are spaced 0.5 apart, forming a
				// column from +5 down to +3.5.
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				// The array order {0, -1, dist, turns, speed} is the same in every branch. Each
				// enemy gets setMVs before activate; keep that pairing when adding members.
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 3.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
			}
			
			// This shape is a row of five at +5, covering xpos-1 to xpos+1 in 0.5 steps. turns
			// comes from 4 to 8 and is rounded to 4, 6 or 8.
			if(typ == 1)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,9);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e4;
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos-0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos+0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos+1, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos-1, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
			}
			
			// This shape is a column of three from +5 to +4, with a fourth member 0.5 to the right
			// of the bottom one. Its turns range is 4 to 14.
			if(typ == 2)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,15);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e4;
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos+0.5f, DungeonMaster.yBound + 4f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
			}

			// This shape mirrors branch 2, with the fourth member 0.5 to the left of the bottom
			// one. turns is 4 to 10.
			if(typ == 3)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,11);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e4;
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos-0.5f, DungeonMaster.yBound + 4f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
			}

			// This shape is a row of three at +5 with a fourth above the left one at +5.5. The
			// turns draw reaches 23, which is rounded up to 24.
			if(typ == 4)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,25);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e4;
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos-0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos+0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos-0.5f, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
			}
			
			// This shape is a row of three at +5 with a fourth below the right one at +4.5. turns
			// is 4, 6 or 8.
			if(typ == 5)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,9);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e4;
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos-0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos+0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos+0.5f, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
			}
			
			// This shape is a 2×2 square spanning xpos to xpos+0.5 and +4.5 to +5. turns is 4 to
			// 16.
			if(typ == 6)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,17);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e4;
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos+0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos+0.5f, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
			}
			
			// This shape has five members. A column at xpos covers +4.5 to +5.5, with extra
			// members at upper right (xpos+0.5, +5.5) and lower left (xpos-0.5, +4.5). turns is 4
			// to 18.
			if(typ == 7)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,19);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e4;
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos+0.5f, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos-0.5f, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
			}

			// This shape matches branch 7 with the sides swapped: upper left (xpos-0.5, +5.5) and
			// lower right (xpos+0.5, +4.5). A draw of 21 is rounded to 22, the largest turns value
			// here.
			if(typ == 8)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,23);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e4;
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos-0.5f, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos+0.5f, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
			}

			// This branch has the widest ranges. dist is 1 to 7, and turns is 4 to 34, since a
			// draw of 33 is rounded to 34. The shape is two members at xpos (+5 and +4.5) beside
			// two at xpos-0.5 (+5 and +5.5), offset by half a step.
			if(typ == 9)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,8);
				int turns = Random.Range(4,35);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e4;
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos-0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos-0.5f, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
			}
			
			// This shape mirrors branch 9 to the right, with xpos at +5 and +4.5 and xpos+0.5 at
			// +5 and +5.5. Its ranges are narrower: dist is 1 or 2 and turns is 4 to 10.
			if(typ == 10)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,11);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e4;
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos+0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos+0.5f, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
			}

			// This shape is a row of three at +5 with a fourth above the centre at +5.5. dist is 1
			// to 5 and turns is 4 to 20.
			if(typ == 11)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,6);
				int turns = Random.Range(4,21);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e4;
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos+0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos-0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
			}

			// This shape is a row of three at +5 with a fourth below the centre at +4.5. turns is
			// 4, 6 or 8.
			if(typ == 12)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,9);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e4;
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos+0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos-0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
			}

			// This shape is a column of three from +5 to +4, with a fourth left of the middle
			// member at (xpos-0.5, +4.5). turns is 4 to 18.
			if(typ == 13)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,19);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e4;
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos-0.5f, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
			}

			// This shape mirrors branch 13 with the extra member to the right of the middle. dist
			// is 1 to 4 and turns is 4 to 16.
			if(typ == 14)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,5);
				int turns = Random.Range(4,17);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e4;
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos, DungeonMaster.yBound + 4f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
				e4 = lonePix.spawn(6,new Vector2(xpos+0.5f, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
				e4.setMVs(new float[] {0, -1f, dist, turns, spd}); e4.activate();
				
			}

			// From here on, lonePix.spawn gets a first argument other than 6 (1 here, 3 after) and
			// a last argument of 0 instead of 7. This branch reuses branch 0's four-member column
			// and turns range.
			if(typ == 15)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,14);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e1;
				
				e1 = lonePix.spawn(1,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
				// spd is an int, so spd/1.5f promotes it to float, giving 5 / 1.5 ≈ 3.333 rather
				// than the 5 used in branches 0 to 14.
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(1,new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(1,new Vector2(xpos, DungeonMaster.yBound + 4f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(1,new Vector2(xpos, DungeonMaster.yBound + 3.5f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
			}
			
			// This is the same five-wide row as branch 1, spawned with first argument 3. turns is
			// 4, 6 or 8.
			if(typ == 16)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,9);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e1;
				
				e1 = lonePix.spawn(3,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(3,new Vector2(xpos-0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(3,new Vector2(xpos+0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(3,new Vector2(xpos+1, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(3,new Vector2(xpos-1, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
			}
			
			// This is branch 2's shape, a column of three plus one to the lower right, spawned
			// with first argument 3. turns is 4 to 14.
			if(typ == 17)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,15);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e1;
				
				e1 = lonePix.spawn(3,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(3,new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(3,new Vector2(xpos, DungeonMaster.yBound + 4f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(3,new Vector2(xpos+0.5f, DungeonMaster.yBound + 4f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
			}

			// This is branch 3's shape, a column of three plus one to the lower left, spawned with
			// first argument 3. turns is 4 to 10.
			if(typ == 18)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,11);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e1;
				
				e1 = lonePix.spawn(3,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(3,new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(3,new Vector2(xpos, DungeonMaster.yBound + 4f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(3,new Vector2(xpos-0.5f, DungeonMaster.yBound + 4f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
			}

			// This is branch 4's shape, a row of three plus one at upper left, spawned with first
			// argument 3. turns is 4 to 24.
			if(typ == 19)
			{
				//get x
				int xpos = Random.Range(-7,8);
				int dist = Random.Range(1,3);
				int turns = Random.Range(4,25);
				if(turns % 2 != 0)
				{
					turns ++;
				}
				
				Enemy e1;
				
				e1 = lonePix.spawn(3,new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(3,new Vector2(xpos-0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(3,new Vector2(xpos+0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
				
				e1 = lonePix.spawn(3,new Vector2(xpos-0.5f, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 0);
				e1.setMVs(new float[] {0, -1f, dist, turns, spd/1.5f}); e1.activate();
			}
			
			// The wait follows every group, including the last. WaitForSeconds runs on scaled
			// time, so with Time.timeScale at 0 the spawning pauses with the game.
			yield return new WaitForSeconds(firerate);
		}
		
		// Reached only after all 35 groups and their waits, so the 3f handed over here is counted
		// from the end of the last wait.
		wm.nextWave(3f);
		// This ends the coroutine explicitly, and nothing after the loop runs once wm.nextWave
		// returns.
		yield break;
	}
}
