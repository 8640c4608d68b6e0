/*
 * Builds three boss encounters as static coroutines, plus helpers that place rings of enemies
 * around a target. Each encounter first spawns a leader with lonePix.spawn and gives it move
 * values through setMVs. It then builds a cell grid on the leader's p with pix.spawnBoss,
 * activates the leader, and surrounds it with satellites whose spawn points are measured from the
 * leader's box position and whose targetEnemy is the leader. The ring helpers return the enemies
 * they create as lists. bossDepend ties a second enemy to a first and detaches it once the first's
 * p is fated.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public partial class H_Waves : MonoBehaviour{

	/// <summary>
	/// Runs to completion on its first step because it never yields a wait. A random branch picks
	/// one of two vertically mirrored layouts. Each layout has a main leader, two side leaders and
	/// their satellite rings.
	/// </summary>
	private static IEnumerator Cyvoro_Shuriken (Vector2 pos, Vector2 dir, int count, int move, int weapon) 
	{
		// The static blank cell is reset to (-1,0), the value the PunchingBag grid uses for empty
		// cells.
		blank = new Vector2(-1, 0);
		
		// The integer overload of Random.Range excludes its maximum, so Ver is 0 or 1 with equal
		// chance. 0 places the main leader above the top bound, and 1 places it below the bottom
		// bound.
		int Ver = Random.Range(0, 2);
		Enemy leaderMain;
		Enemy leaderLeft;
		Enemy leaderRight;
		if (Ver == 0) 
		{

		Vector2 posM = new Vector2(0, DungeonMaster.yBound + 3);
		leaderMain = lonePix.spawn(5, posM, dir, 604, 0); 
		leaderMain.setMVs(new float[]{100, 1.5f}); 
		Vector2[][] data = new Vector2[3][] { new Vector2[3]{new Vector2(1, 621), new Vector2(1, 0), new Vector2(1, 621)}, 
												new Vector2[3]{new Vector2(8, 623), new Vector2(-2, 0), new Vector2(8, 624)}, 
												new Vector2[3]{new Vector2(1, 621), new Vector2(1, 0), new Vector2(1, 621)} }; 
		// spawnBoss takes leaderMain.p, so the leader has to be spawned before the grid, and it is
		// activated only after the grid is attached.
		pix.spawnBoss(pos, dir, data, leaderMain.p, 100f); 		
		leaderMain.activate (); 

		
		// Five groups of three rings follow. The radius grows by 0.25 per group, from 0.95 to
		// 1.95, while the speed grows by 5, from 10 to 30. Within a group the offsets are 0, -17.5
		// and 17.5 and the types are 7, 1 and 0, except the last group, which uses type 7 for all
		// three.
		float movebool = 10f;
		List<Enemy> wave1 = Cyvoro_ShurikenOPix(4, 0.95f, movebool, true, 7, 0, leaderMain, 0, true);
		List<Enemy> wave2 = Cyvoro_ShurikenOPix(4, 0.95f, movebool, true, 1, 0, leaderMain, -17.5f, true);
		List<Enemy> wave3 = Cyvoro_ShurikenOPix(4, 0.95f, movebool, true, 0, 0, leaderMain, 17.5f, true);
		
		float movebool2 = 15f;
		List<Enemy> wave4 = Cyvoro_ShurikenOPix(4, 1.2f, movebool2, true, 7, 0, leaderMain, 0, true);
		List<Enemy> wave5 = Cyvoro_ShurikenOPix(4, 1.2f, movebool2, true, 1, 0, leaderMain, -17.5f, true);
		List<Enemy> wave6 = Cyvoro_ShurikenOPix(4, 1.2f, movebool2, true, 0, 0, leaderMain, 17.5f, true);
		
		float movebool3 = 20f;
		List<Enemy> wave7 = Cyvoro_ShurikenOPix(4, 1.45f, movebool3, true, 7, 0, leaderMain, 0, true);
		List<Enemy> wave8 = Cyvoro_ShurikenOPix(4, 1.45f, movebool3, true, 1, 0, leaderMain, -17.5f, true);
		List<Enemy> wave9 = Cyvoro_ShurikenOPix(4, 1.45f, movebool3, true, 0, 0, leaderMain, 17.5f, true);
		
		float movebool4 = 25f;
		List<Enemy> wave10 = Cyvoro_ShurikenOPix(4, 1.7f, movebool4, true, 7, 0, leaderMain, 0, true);
		List<Enemy> wave11 = Cyvoro_ShurikenOPix(4, 1.7f, movebool4, true, 1, 0, leaderMain, -17.5f, true);
		List<Enemy> wave12 = Cyvoro_ShurikenOPix(4, 1.7f, movebool4, true, 0, 0, leaderMain, 17.5f, true);
		
		float movebool5 = 30f;
		List<Enemy> wave13 = Cyvoro_ShurikenOPix(4, 1.95f, movebool5, true, 7, 0, leaderMain, 0, true);
		List<Enemy> wave14 = Cyvoro_ShurikenOPix(4, 1.95f, movebool5, true, 7, 0, leaderMain, -17.5f, true);
		List<Enemy> wave15 = Cyvoro_ShurikenOPix(4, 1.95f, movebool5, true, 7, 0, leaderMain, 17.5f, true);
		

		Vector2 posL = new Vector2(pos.x - 3.75f, pos.y + 4);
		leaderLeft = lonePix.spawn(5, posL, dir, 100, 0); 
		// The right leader's array differs from this one only in its first value (3.75 instead of
		// -7.75) and in its last two flags, which are swapped (0,1 instead of 1,0).
		leaderLeft.setMVs(new float[]{-7.75f, 3, 4f, 3, 4.75f, 4500, 1, 0}); 
		// Both side grids are the same 3x3 layout, with the (-2,0) cell in the centre as in every
		// grid in this file.
		Vector2[][] data2 = new Vector2[3][] { new Vector2[3]{new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 0)}, 
												new Vector2[3]{new Vector2(6, 625), new Vector2(-2, 0), new Vector2(6, 625)}, 
												new Vector2[3]{new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 0)} }; 
		pix.spawnBoss(posL, dir, data2, leaderLeft.p, 100f); 	
		// Each side leader takes the main leader as its targetEnemy, so both side formations
		// depend on the same main enemy.
		leaderLeft.targetEnemy = leaderMain;
		leaderLeft.activate (); 


		// Each side gets four rings. The radii run from 0.95 to 1.7 while the speeds fall from 50
		// to 35, and the offsets alternate between 0 and 45. Left rings pass cw false and right
		// rings pass true, so the two sides turn in opposite directions.
		float movebool6 = 50f;	
		List<Enemy> wave1Left = Cyvoro_ShurikenOPix(4, 0.95f, movebool6, false, 7, 0, leaderLeft, 0, true);
		
		float movebool7 = 45f;
		List<Enemy> wave2Left = Cyvoro_ShurikenOPix(4, 1.2f, movebool7, false, 7, 0, leaderLeft, 45, true);
		
		float movebool8 = 40f;
		List<Enemy> wave3Left = Cyvoro_ShurikenOPix(4, 1.45f, movebool8, false, 7, 0, leaderLeft, 0, true);
		
		float movebool9 = 35f;
		List<Enemy> wave4Left = Cyvoro_ShurikenOPix(4, 1.7f, movebool9, false, 7, 0, leaderLeft, 45, true);
		
		
		Vector2 posR = new Vector2(pos.x + 3.75f, pos.y + 4);
		// Unlike the left leader, the right leader is spawned with a zero direction and weapon 1.
		leaderRight = lonePix.spawn(5, posR, Vector2.zero, 100, 1); 
		leaderRight.setMVs(new float[]{3.75f, 3, 4f, 3, 4.75f, 4500, 0, 1}); 
		Vector2[][] data3 = new Vector2[3][] { new Vector2[3]{new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 0)}, 
												new Vector2[3]{new Vector2(6, 625), new Vector2(-2, 0), new Vector2(6, 625)}, 
												new Vector2[3]{new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 0)} }; 
		pix.spawnBoss(posR, dir, data3, leaderRight.p, 100f); 	
		leaderRight.targetEnemy = leaderMain;
		leaderRight.activate (); 

		float movebool10 = 50f;
		List<Enemy> wave1Right = Cyvoro_ShurikenOPix(4, 0.95f, movebool10, true, 7, 0, leaderRight, 0, true);
		
		float movebool11 = 45f;
		List<Enemy> wave2Right = Cyvoro_ShurikenOPix(4, 1.2f, movebool11, true, 7, 0, leaderRight, 45, true);
		
		float movebool12 = 40f;
		List<Enemy> wave3Right = Cyvoro_ShurikenOPix(4, 1.45f, movebool12, true, 7, 0, leaderRight, 0, true);
		
		float movebool13 = 35f;
		List<Enemy> wave4Right = Cyvoro_ShurikenOPix(4, 1.7f, movebool13, true, 7, 0, leaderRight, 45, true);
		
		
		}
		
		
		else 
		{
		// This is the mirrored layout: the main leader spawns 3 below the bottom bound, and its
		// grid uses different cell values from the first branch.
		Vector2 posM = new Vector2(0, -DungeonMaster.yBound - 3);
		leaderMain = lonePix.spawn(5, posM, dir, 604, 0); 
		leaderMain.setMVs(new float[]{100, 1.5f}); 
		Vector2[][] data = new Vector2[3][] { new Vector2[3]{new Vector2(63, 621), new Vector2(6, 0), new Vector2(63, 621)}, 
												new Vector2[3]{new Vector2(8, 632), new Vector2(-2, 0), new Vector2(8, 631)}, 
												new Vector2[3]{new Vector2(63, 621), new Vector2(6, 0), new Vector2(63, 621)} }; 
		pix.spawnBoss(pos, dir, data, leaderMain.p, 100f); 		
		leaderMain.activate (); 

		
		float movebool = 10f;
		List<Enemy> wave1 = Cyvoro_ShurikenOPix(4, 0.95f, movebool, true, 7, 0, leaderMain, 0, true);
		List<Enemy> wave2 = Cyvoro_ShurikenOPix(4, 0.95f, movebool, true, 1, 0, leaderMain, -17.5f, true);
		List<Enemy> wave3 = Cyvoro_ShurikenOPix(4, 0.95f, movebool, true, 0, 0, leaderMain, 17.5f, true);
		
		float movebool2 = 15f;
		List<Enemy> wave4 = Cyvoro_ShurikenOPix(4, 1.2f, movebool2, true, 7, 0, leaderMain, 0, true);
		List<Enemy> wave5 = Cyvoro_ShurikenOPix(4, 1.2f, movebool2, true, 1, 0, leaderMain, -17.5f, true);
		List<Enemy> wave6 = Cyvoro_ShurikenOPix(4, 1.2f, movebool2, true, 0, 0, leaderMain, 17.5f, true);
		
		float movebool3 = 20f;
		List<Enemy> wave7 = Cyvoro_ShurikenOPix(4, 1.45f, movebool3, true, 7, 0, leaderMain, 0, true);
		List<Enemy> wave8 = Cyvoro_ShurikenOPix(4, 1.45f, movebool3, true, 1, 0, leaderMain, -17.5f, true);
		List<Enemy> wave9 = Cyvoro_ShurikenOPix(4, 1.45f, movebool3, true, 0, 0, leaderMain, 17.5f, true);
		
		float movebool4 = 25f;
		List<Enemy> wave10 = Cyvoro_ShurikenOPix(4, 1.7f, movebool4, true, 7, 0, leaderMain, 0, true);
		List<Enemy> wave11 = Cyvoro_ShurikenOPix(4, 1.7f, movebool4, true, 1, 0, leaderMain, -17.5f, true);
		List<Enemy> wave12 = Cyvoro_ShurikenOPix(4, 1.7f, movebool4, true, 0, 0, leaderMain, 17.5f, true);
		
		float movebool5 = 30f;
		List<Enemy> wave13 = Cyvoro_ShurikenOPix(4, 1.95f, movebool5, true, 7, 0, leaderMain, 0, true);
		List<Enemy> wave14 = Cyvoro_ShurikenOPix(4, 1.95f, movebool5, true, 7, 0, leaderMain, -17.5f, true);
		List<Enemy> wave15 = Cyvoro_ShurikenOPix(4, 1.95f, movebool5, true, 7, 0, leaderMain, 17.5f, true);
		

		// The y coordinate is mirrored to -pos.y - 4. The left leader faces Vector2.up, and the
		// second move value becomes -3 instead of 3.
		Vector2 posL = new Vector2(pos.x - 3.75f, -pos.y - 4);
		leaderLeft = lonePix.spawn(5, posL, Vector2.up, 100, 0); 
		leaderLeft.setMVs(new float[]{-7.75f, -3, 4f, 3, 4.75f, 4500, 1, 0}); 
		Vector2[][] data2 = new Vector2[3][] { new Vector2[3]{new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 0)}, 
												new Vector2[3]{new Vector2(6, 625), new Vector2(-2, 0), new Vector2(6, 625)}, 
												new Vector2[3]{new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 0)} }; 
		pix.spawnBoss(posL, dir, data2, leaderLeft.p, 100f); 	
		leaderLeft.targetEnemy = leaderMain;
		leaderLeft.activate (); 


		float movebool6 = 50f;	
		List<Enemy> wave1Left = Cyvoro_ShurikenOPix(4, 0.95f, movebool6, false, 7, 0, leaderLeft, 0, true);
		
		float movebool7 = 45f;
		List<Enemy> wave2Left = Cyvoro_ShurikenOPix(4, 1.2f, movebool7, false, 7, 0, leaderLeft, 45, true);
		
		float movebool8 = 40f;
		List<Enemy> wave3Left = Cyvoro_ShurikenOPix(4, 1.45f, movebool8, false, 7, 0, leaderLeft, 0, true);
		
		float movebool9 = 35f;
		List<Enemy> wave4Left = Cyvoro_ShurikenOPix(4, 1.7f, movebool9, false, 7, 0, leaderLeft, 45, true);
		
		
		Vector2 posR = new Vector2(pos.x + 3.75f, -pos.y - 4);
		leaderRight = lonePix.spawn(5, posR, Vector2.zero, 100, 1); 
		leaderRight.setMVs(new float[]{3.75f, -3, 4f, 3, 4.75f, 4500, 0 ,1}); 
		Vector2[][] data3 = new Vector2[3][] { new Vector2[3]{new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 0)}, 
												new Vector2[3]{new Vector2(6, 625), new Vector2(-2, 0), new Vector2(6, 625)}, 
												new Vector2[3]{new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 0)} }; 
		pix.spawnBoss(posR, dir, data3, leaderRight.p, 100f); 	
		leaderRight.targetEnemy = leaderMain;
		leaderRight.activate (); 

		float movebool10 = 50f;
		List<Enemy> wave1Right = Cyvoro_ShurikenOPix(4, 0.95f, movebool10, true, 7, 0, leaderRight, 0, true);
		
		float movebool11 = 45f;
		List<Enemy> wave2Right = Cyvoro_ShurikenOPix(4, 1.2f, movebool11, true, 7, 0, leaderRight, 45, true);
		
		float movebool12 = 40f;
		List<Enemy> wave3Right = Cyvoro_ShurikenOPix(4, 1.45f, movebool12, true, 7, 0, leaderRight, 0, true);
		
		float movebool13 = 35f;
		List<Enemy> wave4Right = Cyvoro_ShurikenOPix(4, 1.7f, movebool13, true, 7, 0, leaderRight, 45, true);
		}

		
		
		// Both branches fall through to this line, so the boss count is set once, after every
		// enemy of the chosen layout exists.
		wm.bossCount = 1;
		
		yield break;
	}


	/// <summary>
	/// Places count enemies around target, one per equal angular sector, with random jitter in both
	/// angle and radius. Each enemy gets its own random turning direction. When count is 0 the loop
	/// does not run and the list comes back empty.
	/// </summary>
	public static List<Enemy> Cyvoro_randWheelOPix(int count, float r, float dAngleSpd, float width, int type, int weap, Enemy target, bool activate) {
		float angle;
		Vector2 dir;
		float rA;
		Enemy e;
		float aC = 360f / count;
		List<Enemy> es = new List<Enemy>();
		for (int i = 0; i < count; i++) 
		{

		// The angle is aC*i plus or minus aC/2. For example, with count 10 (aC 36) and i = 2, the
		// angle falls between 54 and 90, so neighbours can land close together but never leave
		// their own sector.
		angle = aC * i + aC * Random.value - 0.5f*aC;


			dir = Pixel.getDir(angle);

		// The radius is r plus or minus width/2. For example, r 2.3 and width 0.4 give a radius
		// between 2.1 and 2.5.
		rA = r + width * Random.value - width * 0.5f;
		e = lonePix.spawn(type, (Vector2)target.box.myPos + dir * rA, dir, 7, weap);
		// The third value is a coin flip between 0 and 1, in the same slot where the head helper
		// puts its cw flag. The speed is divided by 15, so 60 becomes 4.
		e.setMVs(new float[]{rA, 100, Random.value > 0.5f ? 0 : 1, dAngleSpd / 15});
		e.targetEnemy = target;
		if (activate)
			e.activate();
		es.Add(e);
		}
		return es;
	}

	/// <summary>
	/// Sends four columns of 19 enemies toward stepped points, with a 0.2 second pause after the
	/// first two columns. After a further 0.5 second pause it spawns a leader with a large grid and
	/// four random rings, then two guards on the left side.
	/// </summary>
	private static IEnumerator Cyvoro_PunchingBag (Vector2 pos, Vector2 dir, int count, int move, int weapon) 
	{

		Vector2 origPos = pos;
		Enemy e;
		
		// Each enemy in this column gets a point 0.1 further left and 0.3 higher than the one
		// before. After 18 steps the last point is (xBound - 9.3, -yBound + 4.4).
		Vector2 endpos1 = new Vector2(DungeonMaster.xBound - 7.5f, -DungeonMaster.yBound - 1);
		for (int i = 0; i < 19; i ++ ) 
		{
		e = lonePix.spawn(7, new Vector2(pos.x, pos.y), dir, 5); 
		e.setMVs(new float[]{endpos1.x, endpos1.y, 4.5f, 15f, 1}); 
		e.activate (); 
		
		endpos1 = new Vector2(endpos1.x - 0.1f, endpos1.y + 0.3f);
		pos = new Vector2(pos.x, pos.y + 0.3f);
		}
		
		// pos is not reset before this loop, so the second column keeps stacking above the first,
		// now in steps of 0.5. Its last point is (xBound - 7.6, yBound + 0.1).
		Vector2 endpos2 = new Vector2(DungeonMaster.xBound - 9.4f, DungeonMaster.yBound - 5.3f);
		for (int i = 0; i < 19; i ++ ) 
		{
		e = lonePix.spawn(7, new Vector2(pos.x, pos.y), dir, 5); 
		e.setMVs(new float[]{endpos2.x, endpos2.y, 4.5f, 15f, 1}); 
		e.activate (); 
		
		endpos2 = new Vector2(endpos2.x + 0.1f, endpos2.y + 0.3f);
		pos = new Vector2(pos.x, pos.y + 0.5f);
		}
		
		// Restoring origPos makes the third and fourth columns start from the same spawn height as
		// the first.
		pos = origPos;
		yield return new WaitForSeconds(0.2f);
		
		// The third and fourth columns use type 0 and points 0.5 further right than the first
		// pair. The fourth steps pos by 0.3 where the second stepped by 0.5.
		Vector2 endpos3 = new Vector2(DungeonMaster.xBound - 7f, -DungeonMaster.yBound - 1);
		for (int i = 0; i < 19; i ++ ) 
		{
		e = lonePix.spawn(0, new Vector2(pos.x, pos.y), dir, 5); 
		e.setMVs(new float[]{endpos3.x, endpos3.y, 4.5f, 15f, 1}); 
		e.activate (); 
		
		endpos3 = new Vector2(endpos3.x - 0.1f, endpos3.y + 0.3f);
		pos = new Vector2(pos.x, pos.y + 0.3f);
		}
		
		Vector2 endpos4 = new Vector2(DungeonMaster.xBound - 8.9f, DungeonMaster.yBound - 5.3f);
		for (int i = 0; i < 19; i ++ ) 
		{
		e = lonePix.spawn(0, new Vector2(pos.x, pos.y), dir, 5); 
		e.setMVs(new float[]{endpos4.x, endpos4.y, 4.5f, 15f, 1}); 
		e.activate (); 
		
		endpos4 = new Vector2(endpos4.x + 0.1f, endpos4.y + 0.3f);
		pos = new Vector2(pos.x, pos.y + 0.3f);
		}
		
		yield return new WaitForSeconds(0.5f);
		
		blank = new Vector2(-1, 0);
		// The leader is placed 5 past the right bound, while its grid is built 15 past it.
		Enemy leaderMain = lonePix.spawn(5, new Vector2(DungeonMaster.xBound + 5f, 0), dir, 5, 0); 
		leaderMain.setMVs(new float[]{4.5f, 0, 5f, 14f, 1}); 
		// The rows are jagged, and leading blank cells pad them so their cells sit further right.
		// Row k matches row 8-k, and the (-2,0) cell is at index 3 of the middle row.
		Vector2[][] data = new Vector2[][] { new Vector2[]{blank, blank, blank, blank, blank, new Vector2(2, 0)}, 
												new Vector2[]{blank, blank, blank, blank, blank, new Vector2(1, 0), new Vector2(0, 0), new Vector2(3, 0)}, 
												new Vector2[]{blank, blank, new Vector2(1, 0), new Vector2(0, 0), new Vector2(0, 0), new Vector2(3, 0)}, 
												new Vector2[]{blank, blank, blank, new Vector2(1, 0), new Vector2(0, 0), new Vector2(3, 0)}, 
												new Vector2[]{new Vector2(1, 0), new Vector2(0, 0), new Vector2(0, 0), new Vector2(-2, 0), new Vector2(0, 0)}, 
												new Vector2[]{blank, blank, blank, new Vector2(1, 0), new Vector2(0, 0), new Vector2(3, 0)}, 
												new Vector2[]{blank, blank, new Vector2(1, 0), new Vector2(0, 0), new Vector2(0, 0), new Vector2(3, 0)}, 
												new Vector2[]{blank, blank, blank, blank, blank, new Vector2(1, 0), new Vector2(0, 0), new Vector2(3, 0)}, 
												new Vector2[]{blank, blank, blank, blank, blank, new Vector2(2, 0)} }; 
		pix.spawnBoss(new Vector2(DungeonMaster.xBound + 15f, 0), dir, data, leaderMain.p, 100f); 
		leaderMain.activate (); 
		
		float movebool = 10f;
		// The four rings have speeds of 60, 30, 10 and 12.5, which become about 4, 2, 0.67 and
		// 0.83 after the division by 15. Their radii are 1.8, 2.3, 3.4 and 2.8, each plus or minus
		// 0.2.
		Cyvoro_randWheelOPix(5, 1.8f, movebool * 6f, 0.4f, 0, 0, leaderMain, true);
		Cyvoro_randWheelOPix(10, 2.3f, movebool * 3f, 0.4f, 0, 0, leaderMain, true);
		Cyvoro_randWheelOPix(10, 3.4f, movebool, 0.4f, 2, 0, leaderMain, true);
		Cyvoro_randWheelOPix(10, 2.8f, movebool * 1.25f, 0.4f, 3, 0, leaderMain, true);
		
		// Each guard spawns 1 outside the top or bottom bound near the left edge. Its first two
		// move values are a point 1 inside that bound.
		Enemy guard = lonePix.spawn(8, new Vector2(-DungeonMaster.xBound + 2f, DungeonMaster.yBound + 1), dir, 5, 626); 
		guard.setMVs(new float[]{-DungeonMaster.xBound + 2f, DungeonMaster.yBound - 1, 2f, 14f, 1}); 
		guard.activate (); 
		
		guard = lonePix.spawn(8, new Vector2(-DungeonMaster.xBound + 2f, -DungeonMaster.yBound - 1), dir, 5, 627); 
		guard.setMVs(new float[]{-DungeonMaster.xBound + 2f, -DungeonMaster.yBound + 1, 2f, 14f, 1}); 
		guard.activate (); 
		
		yield break; 
	}

	/// <summary>
	/// Spawns a leader with four inset corner points and builds a small grid on it. It then
	/// surrounds the leader with nine same-speed rings and ten counter-turning petal rings, all in
	/// one step.
	/// </summary>
	private static IEnumerator Cyvoro_Flower (Vector2 pos, Vector2 dir, int count, int move, int weapon) 
	{
		// The colour mode is switched before anything in the encounter is spawned.
		DungeonMaster.dm.setColorMode(28, false);
		
		Enemy leaderMain = lonePix.spawn(5, pos, dir, 601, 0); 
		// After 100 and 3.8, the array holds four points inset 3 from the bounds: top-left,
		// top-right, bottom-right and bottom-left, followed by two zeros.
		leaderMain.setMVs(new float[]{100, 3.8f, -DungeonMaster.xBound + 3f, DungeonMaster.yBound - 3f, DungeonMaster.xBound - 3f, DungeonMaster.yBound - 3f, DungeonMaster.xBound - 3f, -DungeonMaster.yBound + 3f, -DungeonMaster.xBound + 3f, -DungeonMaster.yBound + 3f, 0, 0}); 
		Vector2[][] data = new Vector2[3][] { new Vector2[3]{new Vector2(1, 0), new Vector2(1, 0), new Vector2(1, 0)}, 
												new Vector2[3]{new Vector2(1, 0), new Vector2(-2, 0), new Vector2(1, 0)}, 
												new Vector2[3]{new Vector2(1, 0), new Vector2(1, 0), new Vector2(1, 0)} }; 
		pix.spawnBoss(pos, dir, data, leaderMain.p, 100f); 
		leaderMain.activate (); 
		
		// The radii grow by 0.25 from 1.2 to 2.2. Each radius except the last is used twice, with
		// offsets of opposite sign, and the outermost ring sits at 0.
		float movebool = 100f;
		List<Enemy> wave1 = Cyvoro_wheelOPix(6, 1.2f, movebool, true, 7, 0, leaderMain, 11.31f, true);
		List<Enemy> wave2 = Cyvoro_wheelOPix(6, 1.2f, movebool, true, 7, 0, leaderMain, -11.31f, true);
		List<Enemy> wave3 = Cyvoro_wheelOPix(6, 1.45f, movebool, true, 7, 0, leaderMain, 10.78f, true);
		List<Enemy> wave4 = Cyvoro_wheelOPix(6, 1.45f, movebool, true, 7, 0, leaderMain, -10.78f, true);
		List<Enemy> wave5 = Cyvoro_wheelOPix(6, 1.7f, movebool, true, 7, 0, leaderMain, 4.357f, true);
		List<Enemy> wave6 = Cyvoro_wheelOPix(6, 1.7f, movebool, true, 7, 0, leaderMain, -4.357f, true);
		List<Enemy> wave7 = Cyvoro_wheelOPix(6, 1.95f, movebool, true, 7, 0, leaderMain, 3.786f, true);
		List<Enemy> wave8 = Cyvoro_wheelOPix(6, 1.95f, movebool, true, 7, 0, leaderMain, -3.786f, true);
		List<Enemy> wave9 = Cyvoro_wheelOPix(6, 2.2f, movebool, true, 7, 0, leaderMain, 0, true);
		
		// The petal speed is negative and cw is false. The offsets 45, 105 and 165 are 60 apart.
		// The paired offsets (66.8 and 23.2, 57.09 and 32.91, 53.427002 and 36.572998) each sum to
		// 90, so they mirror about 45, and the weapons 633 and 628 alternate between the two
		// sides.
		float movebool2 = -70f;
		List<Enemy> petal1 = Cyvoro_wheelOPix(2, 1.2f, movebool2, false, 8, 116, leaderMain, 45, true);
		List<Enemy> petal2 = Cyvoro_wheelOPix(2, 1.2f, movebool2, false, 8, 116, leaderMain, 105, true);
		List<Enemy> petal3 = Cyvoro_wheelOPix(2, 1.2f, movebool2, false, 8, 116, leaderMain, 165, true);
		List<Enemy> petal4 = Cyvoro_wheelOPix(6, 1.2f, movebool2, false, 6, 633, leaderMain, 66.8f, true);
		List<Enemy> petal5 = Cyvoro_wheelOPix(6, 1.2f, movebool2, false, 6, 628, leaderMain, 23.2f, true);
		List<Enemy> petal6 = Cyvoro_wheelOPix(6, 1.45f, movebool2, false, 6, 633, leaderMain, 57.09f, true);
		List<Enemy> petal7 = Cyvoro_wheelOPix(6, 1.45f, movebool2, false, 6, 628, leaderMain, 32.91f, true);
		List<Enemy> petal8 = Cyvoro_wheelOPix(6, 1.7f, movebool2, false, 6, 633, leaderMain, 53.427002f, true);
		List<Enemy> petal9 = Cyvoro_wheelOPix(6, 1.7f, movebool2, false, 6, 628, leaderMain, 36.572998f, true);
		List<Enemy> petal10 = Cyvoro_wheelOPix(6, 1.85f, movebool2, false, 6, 633, leaderMain, 45, true);
		
		yield break; 
	}

	/// <summary>
	/// Spreads count enemies evenly around target, starting at angleOffset. For example, count 4
	/// with offset 10 gives angles 10, 100, 190 and 280. Each enemy gets the radius, the cw
	/// direction flag and the speed divided by 15. The first spawned enemy marked friend stops the
	/// loop: that enemy is not configured or listed, and no later index is spawned.
	/// </summary>
	public static List<Enemy> Cyvoro_UroborusHeadOPix(int count, float r, float dAngleSpd, bool cw, int type, int weap, Enemy target, float angleOffset, bool activate) 
	{
	
	float angle;
	Vector2 dir;

		float aC = 360f/ count;
		Enemy e;
		List<Enemy> es = new List<Enemy> ();
		for (int i = 0; i < count; i++) {
			angle = angleOffset + aC * i;
			dir = Pixel.getDir(angle);

			e = lonePix.spawn(type, (Vector2) target.box.myPos + dir * r, dir, 7, weap);
			if (e.friend) {
				break;
			}
			e.setMVs(new float[]{r, 500, cw ? 0 : 1, dAngleSpd / 15});
			e.targetEnemy = target;
			// When activate is false, the enemy gets setBulSpdAll(1) instead of being activated.
			if (!activate)
				e.setBulSpdAll(1);
			if (activate)
				e.activate();
			es.Add(e);
		}
		return es;
	}
	
	/// <summary>
	/// Uses the same even spacing as the head helper, but each enemy gets a random scale, a
	/// different move, the speed divided by 60 and six copies of r. setMVs and setTargetEnemy run
	/// before the friend check, so a friend enemy is still configured but is never activated or
	/// listed.
	/// </summary>
	public static List<Enemy> Cyvoro_UroborusBodyOPix(int count, float r, float dAngleSpd, bool cw, int type, int weap, Enemy target, float angleOffset, bool activate) 
	{
	
	float angle;
	Vector2 dir;

		Enemy e;
		
		float aC = 360f/ count;
		List<Enemy> es = new List<Enemy> ();
		for (int i = 0; i < count; i++) 
		{
			angle = angleOffset + aC * i;
			dir = Pixel.getDir(angle);

			// The float overload of Random.Range includes both ends, so the scale falls between
			// 0.5 and 1.2.
			float scaleX = Random.Range (0.5f, 1.2f);
			e = lonePix.spawn (type, (Vector2)target.box.myPos + dir * r, dir, 606, weap, scaleX); 
			e.setMVs (new float[]{500, dAngleSpd / 60, r, r, r, r, r, r, 0}); 
			e.setTargetEnemy(target);
			if (e.friend)
				break;
			if (!activate)
				e.setBulSpdAll(1);
			if (activate)
				e.activate();
			es.Add(e);
			// The spawn was given myPos + dir*r, and this adds another dir*r to globalPos. For
			// example, with r 2 and dir (0,1), y rises by a further 2.
			e.box.globalPos = new Vector3(e.box.globalPos.x + dir.x * r, e.box.globalPos.y + dir.y * r, 0);
		}
		return es;
	}


	/// <summary>
	/// Must be run as a coroutine. It makes e2 target e, then checks e.p.fated once per frame,
	/// logging a message each time.
	/// </summary>
	private static IEnumerator bossDepend(Enemy e, Enemy e2)
	{
		e2.targetEnemy = e;
		while(!e.p.fated)
		{
			Debug.Log("farting");
			yield return null;
		}
		// Detaching happens only after the loop sees fated, so e2 stays attached for as long as
		// e's p is not fated.
		e2.p.detach(true);
		yield break;
	}

}
