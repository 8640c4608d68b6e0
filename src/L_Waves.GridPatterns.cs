/*
 * Spawns enemy and bullet formations for waves from static coroutines, placing enemies with
 * lonePix.spawn and bullet patterns with pix.placePattern. Each enemy is set up first (fire rate,
 * bullet speed, and movement values through setMVs or setLinear), and activate comes after that
 * setup in every method. The polar grid methods spawn everything at once and end with yield break.
 * The line, vector and arc methods spread their work over time with WaitForSeconds or
 * WaitForFixedUpdate, so they advance only when run as Unity coroutines. Random.Range picks
 * mirrored layouts, lanes and timings.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class L_Waves : MonoBehaviour
{
	/******************************       Polar Patterns       ******************************/

	// rot - rotation, 0 --> west, 1 --> south, else --> northwest; length - size of the square: 0 --> size 3, 1 --> size 5
	static IEnumerator Vellatra_PokerGrids(int rot, int length, float speed)
	{
		// rand splits the vertical and horizontal layouts at 50 and the four diagonal layouts at
		// 25, 50 and 75. The int overload of Random.Range excludes 100, so rand runs from 0 to 99.
		int rand = Random.Range(0, 100);
		float firerate = 1.8f;

		// length picks only the weapon; positions and counts are the same for both sizes.
		int weapon;	if (length == 0)	weapon = 426;   else weapon = 304;

		Enemy e;

		// West layout: six enemies in columns x = ±8, ±6 and ±4, alternately starting at y = 6 and
		// y = -6 and moving toward the opposite edge at speed, so neighbouring columns pass each
		// other. The rand branch swaps which columns start at the bottom.
		if (rot == 0)
		{
			if (rand < 50)
			{
				// The same three calls repeat for every spawn in this method: spawn, then fire
				// rate, then activate.
				e = lonePix.spawn(6, new Vector2(8, -6), new Vector2(0, speed), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(6, 6), new Vector2(0, -speed), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(4, -6), new Vector2(0, speed), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-4, 6), new Vector2(0, -speed), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-6, -6), new Vector2(0, speed), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-8, 6), new Vector2(0, -speed), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
			}
			else
			{
				e = lonePix.spawn(6, new Vector2(8, 6), new Vector2(0, -speed), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(6, -6), new Vector2(0, speed), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(4, 6), new Vector2(0, -speed), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-4, -6), new Vector2(0, speed), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-6, 6), new Vector2(0, -speed), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-8, -6), new Vector2(0, speed), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
			}
		}
		else if (rot == 1)
		{
			// South layout: four enemies in rows y = 4, 2, -2 and -4, entering from alternate
			// sides at x = ±9 and moving horizontally at speed.
			if (rand < 50)
			{
				e = lonePix.spawn(6, new Vector2(-9, 4), new Vector2(speed, 0), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(9, 2), new Vector2(-speed, 0), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-9, -2), new Vector2(speed, 0), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(9, -4), new Vector2(-speed, 0), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
			}
			else
			{
				e = lonePix.spawn(6, new Vector2(9, 4), new Vector2(-speed, 0), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-9, 2), new Vector2(speed, 0), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(9, -2), new Vector2(-speed, 0), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-9, -4), new Vector2(speed, 0), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
			}
		}
		else
		{
			// The velocity (2*spd, spd) has length spd*sqrt(5) = 5/(4*speed), so speed 1 gives spd
			// ≈ 0.559 and a length of 1.25. speed must be non-zero because it is a divisor.
			float spd = (float)System.Math.Sqrt(5)/(speed*4);

			// There is one diagonal layout per quarter of rand. The travel slope is +1/2 in the
			// first two layouts and -1/2 in the last two, and each pair swaps which side the six
			// enemies start on.
			if (rand < 25)
			{
				// The three lower-left starts lie on x + y = -15 and the three upper-right starts
				// on x + y = 15, so each group sits on a line across its travel direction.
				e = lonePix.spawn(6, new Vector2(-8, -7), new Vector2(spd*2, spd), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(6, 9), new Vector2(-spd*2, -spd), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-4, -11), new Vector2(spd*2, spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(10, 5), new Vector2(-spd*2, -spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-12, -3), new Vector2(spd*2, spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(14, 1), new Vector2(-spd*2, -spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
			}
			else if (rand < 50)
			{
				e = lonePix.spawn(6, new Vector2(8, 7), new Vector2(-spd*2, -spd), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-6, -9), new Vector2(spd*2, spd), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(4, 11), new Vector2(-spd*2, -spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-10, -5), new Vector2(spd*2, spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(12, 3), new Vector2(-spd*2, -spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-14, -1), new Vector2(spd*2, spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
			}
			else if (rand < 75)
			{
				e = lonePix.spawn(6, new Vector2(8, -7), new Vector2(-spd*2, spd), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-6, 9), new Vector2(spd*2, -spd), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(4, -11), new Vector2(-spd*2, spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-10, 5), new Vector2(spd*2, -spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(12, -3), new Vector2(-spd*2, spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-14, 1), new Vector2(spd*2, -spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
			}
			else
			{
				e = lonePix.spawn(6, new Vector2(-8, 7), new Vector2(spd*2, -spd), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(6, -9), new Vector2(-spd*2, spd), 1, weapon); 	e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-4, 11), new Vector2(spd*2, -spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(10, -5), new Vector2(-spd*2, spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(-12, 3), new Vector2(spd*2, -spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
				e = lonePix.spawn(6, new Vector2(14, -1), new Vector2(-spd*2, spd), 1, weapon); e.setFireRateAll(firerate); e.activate();
			}
		}

		// Every enemy is spawned before the coroutine's first step returns, and yield break ends
		// it without waiting.
		yield break;
	}

	// rot - rotation, 0 --> west, 1 --> south, else --> northwest; length - size of the square: 0 --> size 3, 1 --> size 5
	static IEnumerator Vellatra_PinchingPokers(int rot, int length, float speed)
	{
		float firerate = 1.8f;

		int weapon; float distance; float time;
		// length sets three values together: the weapon, the distance passed as a movement value
		// and the time passed as the fourth movement value. Length 0 gives 426, 2 and 4; any other
		// value gives 304, 4 and 6.
		if (length == 0) { weapon = 426; distance = 2f; time = 4f; } else { weapon = 304; distance = 4f; time = 6f; }

		Enemy e;

		// West layout: nine columns x = -8..8, stepping by 2. Each column gets one enemy entering
		// from y = 6 moving down and one from y = -6 moving up, 18 in all.
		if (rot == 0)
		{
			for (int x = -8; x <= 8; x+= 2)
			{
				// setMVs gets the column x and ±distance first, then speed, time and 1. The point
				// (x, distance) lies on the top enemy's path and (x, -distance) on the bottom
				// enemy's path, each on its own side of y = 0.
				e = lonePix.spawn(6, new Vector2(x, 6), (-Vector2.up), 5, weapon); 	e.setFireRateAll(firerate); e.setMVs(new float[] {x, distance, speed, time, 1}); e.activate();
				e = lonePix.spawn(6, new Vector2(x, -6), Vector2.up, 5, weapon); 	e.setFireRateAll(firerate); e.setMVs(new float[] {x, -distance, speed, time, 1}); e.activate();
			}
		}
		else if (rot == 1)
		{
			// South layout: five rows y = -4..4, stepping by 2. Each row gets one enemy from x = 9
			// moving left and one from x = -9 moving right, 10 in all, with ±distance as the first
			// movement value.
			for (int y = -4; y <= 4; y+= 2)
			{
				e = lonePix.spawn(6, new Vector2(9, y), -Vector2.right, 5, weapon); 	e.setFireRateAll(firerate); e.setMVs(new float[] {distance, y, speed, time, 1}); 	e.activate();
				e = lonePix.spawn(6, new Vector2(-9, y), Vector2.right, 5, weapon); 	e.setFireRateAll(firerate); e.setMVs(new float[] {-distance, y, speed, time, 1}); 	e.activate();
			}
		}
		else
		{
			// Diagonal layouts choose one of two mirrored orientations with equal odds.
			int rand = Random.Range(0, 100);
			if (rand < 50)
			{
				// x and y advance together for six steps, x = -8..2 and y = -4..6. Each enemy
				// starts 6 units back along its direction from the point (x, y) given to setMVs.
				// For example, x = -8 and y = -4 spawn at (-14, 2) heading (1, -1) toward (-8,
				// -4), and the mirror spawns at (14, -2) heading toward (8, 4).
				for (int y = -4, x = -8; x <= 2; x+= 2, y+= 2)
				{
					e = lonePix.spawn(6, new Vector2(x - 6, y + 6), new Vector2(1, -1), 5, weapon); e.setFireRateAll(firerate); e.setMVs(new float[] {x, y, speed, time, 1}); 	e.activate();
					e = lonePix.spawn(6, new Vector2(-x + 6, -y - 6), new Vector2(-1, 1), 5, weapon); e.setFireRateAll(firerate); e.setMVs(new float[] {-x, -y, speed, time, 1}); e.activate();
				}
			}
			else
			{
				// Same six steps with y counting down from 4 to -6, so the lines run along (1, 1).
				// For example, x = -8 and y = 4 spawn at (-14, -2) and head to (-8, 4).
				for (int y = 4, x = -8; x <= 2; x+= 2, y-= 2)
				{
					e = lonePix.spawn(6, new Vector2(x - 6, y - 6), new Vector2(1, 1), 5, weapon); e.setFireRateAll(firerate); e.setMVs(new float[] {x, y, speed, time, 1}); 	e.activate();
					e = lonePix.spawn(6, new Vector2(-x + 6, -y + 6), new Vector2(-1, -1), 5, weapon); e.setFireRateAll(firerate); e.setMVs(new float[] {-x, -y, speed, time, 1}); e.activate();
				}
			}
		}

		yield break;
	}
	
	/******************************       Vector Patterns       ******************************/

	static IEnumerator Vellatra_xCubed(Vector2 pos, Vector2 dir, int count, int move, int weapon, float rot)
	{
		// One enemy is spawned per pass with a random gap after it, so count enemies take about
		// count seconds on average.
		for (int i = 0; i < count; i++)
		{
			Enemy e = lonePix.spawn(2, pos, dir, move, weapon, rot);
			// The int overload excludes the upper bound, so rand is 1 to 4 and the final else
			// covers only 4.
			int rand = Random.Range(1, 5);

			if (rand == 1)
			{
				// setLinear gets twice dir plus a second vector along one axis with a random size
				// from 0.5 to 2. The four branches differ only in that axis (up, down, right,
				// left) and in the last movement value (2, 2.5, 3, 3.5).
				e.setLinear(dir*2, Vector2.up * Random.Range(.5f, 2f));
				e.setMVs(new float[] { .7f, 1f, 2f });
				e.setFireRateAll(Random.Range(0.45f, 0.65f));
			}
			else if (rand == 2)
			{
				e.setLinear(dir*2, -Vector2.up * Random.Range(.5f, 2f));
				e.setMVs(new float[] { .7f, 1f, 2.5f });
				e.setFireRateAll(Random.Range(0.45f, 0.65f));
			}
			else if (rand == 3)
			{
				e.setLinear(dir*2, Vector2.right * Random.Range(.5f, 2f));
				e.setMVs(new float[] { .7f, 1f, 3f });
				e.setFireRateAll(Random.Range(0.45f, 0.65f));
			}
			else
			{
				e.setLinear(dir*2, -Vector2.right * Random.Range(.5f, 2f));
				e.setMVs(new float[] { .7f, 1f, 3.5f });
				e.setFireRateAll(Random.Range(0.45f, 0.65f));
			}
			
			// fire is called only after a WaitForFixedUpdate, so the enemy has passed one physics
			// step after activate before its first shot.
			e.activate(); yield return new WaitForFixedUpdate(); e.fire();
			// The float overload includes both ends, so the gap is 0.5 to 1.5 seconds.
			yield return new WaitForSeconds(Random.Range(0.5f, 1.5f));
		}	
	}

	// count - count total
	static IEnumerator Vellatra_LineGrid(int count, float lag)
	{
		// Candidate lanes are nine columns for vertical crossers and five rows for horizontal
		// ones. A used lane is removed, so no lane carries two enemies.
		ArrayList locX = new ArrayList(9) { -8, -6, -4, -2, 0, 2, 4, 6, 8 };
		ArrayList locY = new ArrayList(5) { -4, -2, 0, 2, 4 };

		// yCount is 2, 3 or 4 row enemies and the rest of count goes to columns; count 7 with
		// yCount 3 gives 4 column and 3 row enemies in random order. Columns come from nine, so
		// count - yCount must stay at most 9.
		int yCount = Random.Range(2, 5);
		int xCount = count - yCount;

		float bulletspeed = 3; float v = 3;

		for (int i = 0; i < count; i++)
		{
			int rand = Random.Range(0, 100);

			// xCount + yCount always equals the passes left, so once yCount reaches 0 every
			// remaining pass uses a column with xCount still positive. If count is below yCount,
			// xCount starts negative and only rows are used.
			if ((rand < 50 && xCount > 0) || yCount <= 0)
			{
				int index = Random.Range(0, locX.Count);
				rand = Random.Range(0, 100);
				Enemy e;

				// A coin flip picks the edge: from -yBound moving up, or from +yBound moving down,
				// both at v.
				if (rand < 50)
				{
					e = lonePix.spawn(6, new Vector2((int)locX[index], -DungeonMaster.yBound), Vector2.up*v, 1, 458); 
					e.setFireRateAll(0.5f); e.setBulSpdAll(bulletspeed);
				}
				else
				{
					e = lonePix.spawn(6, new Vector2((int)locX[index], DungeonMaster.yBound), -Vector2.up*v, 1, 458); 
					e.setFireRateAll(0.5f); e.setBulSpdAll(bulletspeed);
				}

				// The lane is read before it is removed. The ArrayList holds boxed ints, hence the
				// (int) casts.
				locX.RemoveAt(index);
				xCount --;
				
				e.activate();
			}
			else
			{
				int index = Random.Range(0, locY.Count);
				rand = Random.Range(0, 100);
				Enemy e;

				// Rows enter from -xBound moving right or from +xBound moving left.
				if (rand < 50)
				{
					e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, (int)locY[index]), Vector2.right*v, 1, 458); 
					e.setFireRateAll(0.5f); e.setBulSpdAll(bulletspeed);
				}
				else
				{
					e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, (int)locY[index]), -Vector2.right*v, 1, 458); 
					e.setFireRateAll(0.5f); e.setBulSpdAll(bulletspeed);
				}

				locY.RemoveAt(index);
				yCount --;

				e.activate();
			}

			// The wait also follows the last spawn, so the coroutine ends lag seconds after it.
			yield return new WaitForSeconds(lag);
		}
	}

	// count - count total
	static IEnumerator Vellatra_LineDiagonalGrid(int count, float lag)
	{
		ArrayList locX = new ArrayList(9) { -8, -6, -4, -2, 0, 2, 4, 6, 8 };
		ArrayList locY = new ArrayList(5) { -4, -2, 0, 2, 4 };

		int yCount = Random.Range(2, 5);
		int xCount = count - yCount;

		// Normalized diagonals times 2.5 give about 1.77 units per second on each axis.
		float bulletspeed = 3; float v = 2.5f;

		for (int i = 0; i < count; i++)
		{
			int rand = Random.Range(0, 100);

			// The same split as Vellatra_LineGrid applies, with the same limits on count.
			if ((rand < 50 && xCount > 0) || yCount <= 0)
			{
				int index = Random.Range(0, locX.Count);
				rand = Random.Range(0, 100);
				Enemy e;

				// Column enemies from the bottom head up-right or up-left; those from the top head
				// down-right or down-left. Each moves away from the edge it starts on.
				if (rand < 25)
				{
					e = lonePix.spawn(6, new Vector2((int)locX[index], -DungeonMaster.yBound), new Vector2(1,1).normalized*v, 1, 458);
					e.setFireRateAll(0.5f); e.setBulSpdAll(bulletspeed);
				}
				else if (rand < 50)
				{
					e = lonePix.spawn(6, new Vector2((int)locX[index], DungeonMaster.yBound), new Vector2(1,-1).normalized*v, 1, 458);
					e.setFireRateAll(0.5f); e.setBulSpdAll(bulletspeed);
				}
				else if (rand < 75)
				{
					e = lonePix.spawn(6, new Vector2((int)locX[index], -DungeonMaster.yBound), new Vector2(-1,1).normalized*v, 1, 458); 
					e.setFireRateAll(0.5f); e.setBulSpdAll(bulletspeed);
				}
				else
				{
					e = lonePix.spawn(6, new Vector2((int)locX[index], DungeonMaster.yBound), new Vector2(-1,-1).normalized*v, 1, 458); 
					e.setFireRateAll(0.5f); e.setBulSpdAll(bulletspeed);
				}

				locX.RemoveAt(index);
				xCount --;
				
				e.activate();
			}
			else
			{
				int index = Random.Range(0, locY.Count);
				rand = Random.Range(0, 100);
				Enemy e;

				// Row enemies from the left edge head right and those from the right edge head
				// left. Within each half of rand, one goes up and one goes down.
				if (rand < 25)
				{
					e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, (int)locY[index]), new Vector2(1,1).normalized*v, 1, 458); 
					e.setFireRateAll(0.5f); e.setBulSpdAll(bulletspeed);
				}
				else if (rand < 50)
				{
					e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, (int)locY[index]), new Vector2(-1,1).normalized*v, 1, 458); 
					e.setFireRateAll(0.5f); e.setBulSpdAll(bulletspeed);
				}
				else if (rand < 75)
				{
					e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, (int)locY[index]), new Vector2(1,-1).normalized*v, 1, 458); 
					e.setFireRateAll(0.5f); e.setBulSpdAll(bulletspeed);
				}
				else
				{
					e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, (int)locY[index]), new Vector2(-1,-1).normalized*v, 1, 458); 
					e.setFireRateAll(0.5f); e.setBulSpdAll(bulletspeed);
				}
				
				locY.RemoveAt(index);
				yCount --;

				e.activate();
			}

			yield return new WaitForSeconds(lag);
		}
	}


	/******************************       Straight Down Patterns       ******************************/
	
	static IEnumerator Vellatra_SnakeArc(Vector2 pos, int rot, int length, float speed)
	{
		int pattern;

		// rot 0 uses pattern 410, and any other value uses 411.
		if (rot == 0) 	pattern = 410; 
		else 			pattern = 411;

		// Wave gap and speed spread both scale with speed. Speed 2 gives lag 0.2 s and a first
		// spread of 0.14, so the first pair moves right at 2.14 and 1.86.
		float lag = .4f/speed;
		float change = .07f*speed;
		// Each faster copy is paired with a larger eighth argument and each slower copy with a
		// smaller one, around 2 (2.15 and 1.85 here).
		pix.placePattern(pattern, pos, (speed + change) * Vector2.right, 1, 1, 0, 2.15f, 0.1f);
		pix.placePattern(pattern, pos, (speed - change) * Vector2.right, 1, 1, 0, 1.85f, 0.1f);

		yield return new WaitForSeconds(lag);

		change = .1f*speed;
		pix.placePattern(pattern, pos, speed * Vector2.right, 1, 1, 0, 2f, 0.1f);
		pix.placePattern(pattern, pos, (speed + change) * Vector2.right, 1, 2, 0, 2.25f, 0.1f);
		pix.placePattern(pattern, pos, (speed - change) * Vector2.right, 1, 2, 0, 1.75f, 0.1f);

		yield return new WaitForSeconds(lag);

		change = .18f*speed;
		pix.placePattern(pattern, pos, (speed + change) * Vector2.right, 1, 1, 0, 2.45f, 0.1f);
		pix.placePattern(pattern, pos, (speed - change) * Vector2.right, 1, 1, 0, 1.55f, 0.1f);

		change = .06f*speed;
		pix.placePattern(pattern, pos, (speed + change) * Vector2.right, 1, 1, 0, 2.15f, 0.1f);
		pix.placePattern(pattern, pos, (speed - change) * Vector2.right, 1, 1, 0, 1.85f, 0.1f);

		yield return new WaitForSeconds(lag);

		change = .12f*speed;
		// This wave passes length as the fourth argument and lag as the last, and the next wait is
		// lag*length; with speed 2 and length 5 that wait is 1 s.
		pix.placePattern(pattern, pos, speed * Vector2.right, length, 1, 0, 2f, lag);
		pix.placePattern(pattern, pos, (speed + change) * Vector2.right, length, 7, 3, 2.3f, lag);
		pix.placePattern(pattern, pos, (speed - change) * Vector2.right, length, 7, 3, 1.7f, lag);

		yield return new WaitForSeconds(lag*length);

		change = .07f*speed;
		pix.placePattern(pattern, pos, (speed + change) * Vector2.right, 1, 7, 3, 2.15f, 0.1f);
		pix.placePattern(pattern, pos, (speed - change) * Vector2.right, 1, 7, 3, 1.85f, 0.1f);

		yield return new WaitForSeconds(lag);

		// The last placement comes 4*lag + lag*length after the start, for example 1.8 s for speed
		// 2 and length 5.
		pix.placePattern(pattern, pos, speed * Vector2.right, 1, 7, 3, 2f, 0.1f);
	}

	// count - count total, time - time to wait before firing next bullet **DO NOT GO BELOW 0.03f (same frame spawn problem)
	// lapse - lag between enemy spawn to avoid difficulty with identifying the movement
	static IEnumerator Vellatra_CounterClockwiseOrbitCurves(Vector2 pos, Vector2 dir, int count, int startX, int startY, float time, float lapse)
	{
		// ang rises by 45 per enemy and is not wrapped, so eight enemies cover 0 to 315 and a
		// ninth gets 360.
		int ang = 0;
		for (int i = 0; i < count; i++)
		{
			// Every enemy shares the start (startX, startY), dir and the arguments 6 and 402; only
			// the angle differs.
			Enemy e = lonePix.spawn(6, new Vector2(startX, startY), dir, 6, 402, ang);
			// pos is used only here: its x and its y minus 1 are the first two movement values,
			// followed by 1, time and 1. For example, pos (0, 2) gives (0, 1).
			e.setMVs(new float[] {pos.x, pos.y-1, 1f, time, 1});
			e.activate();
			ang += 45;

			// The wait follows every spawn, including the last.
			yield return new WaitForSeconds(lapse);
		}
	}
}
