/*
 * Three static coroutines of the wave class build randomized formations: each rolls its Random
 * values first, picks one of two or four mirrored layouts, and then creates enemies through
 * lonePix.spawn and patterns through pix.placePattern, positioned against the DungeonMaster.xBound
 * and yBound edges. Every spawned enemy is configured (setMVs, fire rate, bullet speed,
 * targetEnemy) before activate is called on it. Pacing comes from yielding WaitForSeconds, so
 * delays only apply when the methods are run as coroutines. Belvodex_Wave9 and Belvodex_Wave10 end
 * by calling wm.nextWave(10).
 */
using UnityEngine;
using System.Collections;

public partial class Za_Waves : MonoBehaviour {

	/// <summary>
	/// Creates two targeting pairs plus one 508 pattern in a single frame, because nothing is
	/// yielded before wm.nextWave(10); the closing yield break is what makes the method an
	/// iterator.
	/// </summary>
	static IEnumerator Belvodex_Wave9(){
		// Integer Random.Range excludes its upper bound, so posy is -3..3, posx -6..6, posx2
		// -8..8, rota 0 or 1, spd 15..34 and rand selects one of four layouts, 0..3.
		int posy = Random.Range(-3,4);
		int posx = Random.Range(-6,7);
		int posx2 = Random.Range(-8,9);
		int rota = Random.Range(0,2);
		int spd = Random.Range(15,35);
		int rand = Random.Range(0,4);
		// Layouts 0 and 1 are vertical mirrors: one pair enters at column posx and the other at
		// posx2 from the opposite edge, while the 508 pattern is placed one unit past the right
		// edge at height posy.
		if(rand == 0){
			pix.placePattern(508, new Vector2(DungeonMaster.xBound+1,posy), Vector2.right,1);
			// The first enemy of each pair takes a single setMVs value; its partner is spawned one
			// unit further outside the same edge, so it starts behind it.
			Enemy e = lonePix.spawn(6,new Vector2(posx, DungeonMaster.yBound), -Vector2.up,4,0,4);
			e.setMVs(new float[]{3});
			e.activate();
			Enemy e2 = lonePix.spawn(6,new Vector2(posx, DungeonMaster.yBound+1), -Vector2.up,7,113);
			// Partner setup: weapon slot 4 gets a bullet lifetime of 0.8, every weapon's fire rate
			// is 0.02 with bullet speed 0, and setMVs carries the rota and spd rolled above, which
			// both partners in the wave share.
			e2.weapons[4].modelBullet.lifeTime = 0.8f;
			e2.weapons[4].setSpawnerProps(0,0,90,0.3f,1,1,0);
			e2.setFireRateAll(0.02f);
			e2.setBulSpdAll(0);
			e2.setMVs(new float[]{1,15,rota,spd});
			// targetEnemy points at the enemy created just before, which is why each pair spawns
			// its target first.
			e2.targetEnemy = e;
			e2.activate();

			// The second pair repeats the first on the bottom edge at column posx2, moving up.
			Enemy e3 = lonePix.spawn(6,new Vector2(posx2, -DungeonMaster.yBound), Vector2.up,4,0,4);
			e3.setMVs(new float[]{3});
			e3.activate();
			Enemy e4 = lonePix.spawn(6,new Vector2(posx2, -DungeonMaster.yBound-1), Vector2.up,7,113);
			e4.weapons[4].modelBullet.lifeTime = 0.8f;
			e4.weapons[4].setSpawnerProps(0,0,90,0.3f,1,1,0);
			e4.setFireRateAll(0.02f);
			e4.setBulSpdAll(0);
			e4.setMVs(new float[]{1,15,rota,spd});
			e4.targetEnemy = e3;
			e4.activate();
			
		}else if(rand == 1){
			pix.placePattern(508, new Vector2(DungeonMaster.xBound+1,posy), Vector2.right,1);
			// Same pairing as layout 0 with the edges swapped: the posx pair now rises from the
			// bottom and the posx2 pair drops from the top.
			Enemy e = lonePix.spawn(6,new Vector2(posx, -DungeonMaster.yBound), Vector2.up,4,0,4);
			e.setMVs(new float[]{3});
			e.activate();
			Enemy e2 = lonePix.spawn(6,new Vector2(posx, -DungeonMaster.yBound-1), Vector2.up,7,113);
			e2.weapons[4].modelBullet.lifeTime = 0.8f;
			e2.weapons[4].setSpawnerProps(0,0,90,0.3f,1,1,0);
			e2.setFireRateAll(0.02f);
			e2.setBulSpdAll(0);
			e2.setMVs(new float[]{1,15,rota,spd});
			e2.targetEnemy = e;
			e2.activate();
			
			Enemy e3 = lonePix.spawn(6,new Vector2(posx2, DungeonMaster.yBound), -Vector2.up,4,0,4);
			e3.setMVs(new float[]{3});
			e3.activate();
			Enemy e4 = lonePix.spawn(6,new Vector2(posx2, DungeonMaster.yBound+1), -Vector2.up,7,113);
			e4.weapons[4].modelBullet.lifeTime = 0.8f;
			e4.weapons[4].setSpawnerProps(0,0,90,0.3f,1,1,0);
			e4.setFireRateAll(0.02f);
			e4.setBulSpdAll(0);
			e4.setMVs(new float[]{1,15,rota,spd});
			e4.targetEnemy = e3;
			e4.activate();
		}else if(rand == 2){
			// Layouts 2 and 3 use corner entries; the 508 pattern sits at column posx/2, where
			// integer division truncates toward zero (posx = -5 gives -2), starting below the
			// bottom edge and moving up in this layout.
			pix.placePattern(508, new Vector2(posx/2,-DungeonMaster.yBound-1), Vector2.up,1);
			// Bottom-left pair heading (1,1), the partner one unit lower.
			Enemy e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), new Vector2(1,1),4,0,4);
			e.setMVs(new float[]{3});
			e.activate();
			Enemy e2 = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound-1), new Vector2(1,1),7,113);
			e2.weapons[4].modelBullet.lifeTime = 0.8f;
			e2.weapons[4].setSpawnerProps(0,0,90,0.3f,1,1,0);
			e2.setFireRateAll(0.02f);
			e2.setBulSpdAll(0);
			e2.setMVs(new float[]{1,15,rota,spd});
			e2.targetEnemy = e;
			e2.activate();
			
			// Top-right target heads (-1,-1) while its partner, one unit higher, is given
			// direction (-1,1).
			Enemy e3 = lonePix.spawn(6,new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), new Vector2(-1,-1),4,0,4);
			e3.setMVs(new float[]{3});
			e3.activate();
			Enemy e4 = lonePix.spawn(6,new Vector2(DungeonMaster.xBound, DungeonMaster.yBound+1), new Vector2(-1,1),7,113);
			e4.weapons[4].modelBullet.lifeTime = 0.8f;
			e4.weapons[4].setSpawnerProps(0,0,90,0.3f,1,1,0);
			e4.setFireRateAll(0.02f);
			e4.setBulSpdAll(0);
			e4.setMVs(new float[]{1,15,rota,spd});
			e4.targetEnemy = e3;
			e4.activate();
		}else if(rand == 3){
			// Layout 3 differs from 2 only in the 508 pattern, which starts above the top edge and
			// moves down; both corner pairs are identical.
			pix.placePattern(508, new Vector2(posx/2,DungeonMaster.yBound+1), -Vector2.up,1);
			Enemy e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), new Vector2(1,1),4,0,4);
			e.setMVs(new float[]{3});
			e.activate();
			Enemy e2 = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound-1), new Vector2(1,1),7,113);
			e2.weapons[4].modelBullet.lifeTime = 0.8f;
			e2.weapons[4].setSpawnerProps(0,0,90,0.3f,1,1,0);
			e2.setFireRateAll(0.02f);
			e2.setBulSpdAll(0);
			e2.setMVs(new float[]{1,15,rota,spd});
			e2.targetEnemy = e;
			e2.activate();
			
			Enemy e3 = lonePix.spawn(6,new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), new Vector2(-1,-1),4,0,4);
			e3.setMVs(new float[]{3});
			e3.activate();
			Enemy e4 = lonePix.spawn(6,new Vector2(DungeonMaster.xBound, DungeonMaster.yBound+1), new Vector2(-1,1),7,113);
			e4.weapons[4].modelBullet.lifeTime = 0.8f;
			e4.weapons[4].setSpawnerProps(0,0,90,0.3f,1,1,0);
			e4.setFireRateAll(0.02f);
			e4.setBulSpdAll(0);
			e4.setMVs(new float[]{1,15,rota,spd});
			e4.targetEnemy = e3;
			e4.activate();
		}
		// Reached in the same frame as the spawns, since this method never yields before it.
		wm.nextWave(10);
		yield break;
	}

	/// <summary>
	/// Runs a timed sequence: five 510 columns, then after 3 s a 509 pattern, staggered 500
	/// patterns and two more 510s, then after another 3 s a set of shooters, and only then calls
	/// wm.nextWave(10).
	/// </summary>
	static IEnumerator Belvodex_Wave10(){
		// Integer ranges exclude the top, so flip is 1 or 2, a 1..9, b -4..3, c 5..7 and yPos
		// 1..3; the float d is drawn from 0.2 to 1.
		int flip = Random.Range(1,3);
		int a = Random.Range(1,10);
		int b = Random.Range(-4,4);
		int c = Random.Range(5,8);
		float d = Random.Range(0.2f,1f);
		// Mathf.Lerp clamps its factor to 0..1, so r is 18.85 at Time.time 0, 18.175 at 0.25 s and
		// 17.5 from 0.5 s onward; it is handed to pattern 509.
		float r = Mathf.Lerp(18.85f,17.5f,Time.time*2);
		// Column offset from the left edge for the 500 patterns; layout 2 changes it to 15.
		int xpos = 3;
		int yPos = Random.Range(1,4);
		if(flip == 1){
			// Five 510 columns at b+1..b+5 alternate between top-moving-down and bottom-moving-up;
			// with b = -4 they sit at x = -3..1.
			pix.placePattern(510,new Vector3(b+1,DungeonMaster.yBound,0),-Vector2.up*2,1);
			pix.placePattern(510,new Vector3(b+2,-DungeonMaster.yBound,0),Vector2.up*2,1);
			pix.placePattern(510,new Vector3(b+3,DungeonMaster.yBound,0),-Vector2.up*2,1);
			pix.placePattern(510,new Vector3(b+4,-DungeonMaster.yBound,0),Vector2.up*2,1);
			pix.placePattern(510,new Vector3(b+5,DungeonMaster.yBound,0),-Vector2.up*2,1);
			yield return new WaitForSeconds(3);
			// Pattern 509 starts eight units beyond the right edge and moves left at speed 10,
			// taking r and 0.75 as extra arguments.
			pix.placePattern(509,new Vector2(DungeonMaster.xBound+8,0),-Vector2.right*10,6,6,2,r,0.75f);
			// The three 500 patterns share one column but start 5, 10 and 15 units below the
			// bottom edge at the same upward speed, so they enter one after another.
			pix.placePattern(500,new Vector3(-DungeonMaster.xBound+xpos,-DungeonMaster.yBound-5,0),Vector2.up*1.5f);
			// A 510 sweeps right at height yBound - a, so a = 1..9 places it 1 to 9 units below
			// the top edge.
			pix.placePattern(510,new Vector3(-DungeonMaster.xBound,DungeonMaster.yBound-a,0), Vector2.right * 6, 2);

			pix.placePattern(500,new Vector3(-DungeonMaster.xBound+xpos,-DungeonMaster.yBound-10,0),Vector2.up*1.5f);
			pix.placePattern(510,new Vector3(b,DungeonMaster.yBound,0), -Vector2.up*6, 2);

			pix.placePattern(500,new Vector3(-DungeonMaster.xBound+xpos,-DungeonMaster.yBound-15,0),Vector2.up*1.5f);
			yield return new WaitForSeconds(3);
			// In every shooter the first two setMVs values repeat the spawn direction, followed by
			// c and d shared by the group; corner spawns pass 300 and the ±yPos spawns pass 100 as
			// the last spawn argument.
			Enemy e = lonePix.spawn(6,new Vector3(-DungeonMaster.xBound-0.5f,DungeonMaster.yBound), new Vector2(4,-2), 17, 300);
			e.setMVs(new float[]{4,-2,c,d});
			e.setFireRateAll(0.45f);
			e.activate();
			e = lonePix.spawn(6,new Vector3(-DungeonMaster.xBound-0.5f,-DungeonMaster.yBound), new Vector2(4,2), 17, 300);
			e.setMVs(new float[]{4,2,c,d});
			e.setFireRateAll(0.45f);
			e.activate();
			yield return new WaitForSeconds(0.25f);
			// The yPos pair follows the first corner pair after 0.25 s, at heights -yPos and
			// +yPos.
			e = lonePix.spawn(6,new Vector3(DungeonMaster.xBound+0.5f,-yPos), new Vector2(-4,2), 17, 100);
			e.setMVs(new float[]{-4,2,c,d});
			e.setFireRateAll(0.45f);
			e.activate();
			e = lonePix.spawn(6,new Vector3(-DungeonMaster.xBound+0.5f,yPos), new Vector2(-4,-2), 17, 100);
			e.setMVs(new float[]{-4,-2,c,d});
			e.setFireRateAll(0.45f);
			e.activate();
			yield return new WaitForSeconds(0.25f);
			// The last corner pair comes from the right edge, after which one more 500 pattern is
			// placed in the xpos column.
			e = lonePix.spawn(6,new Vector3(DungeonMaster.xBound+0.5f,-DungeonMaster.yBound), new Vector2(-4,2), 17, 300);
			e.setMVs(new float[]{-4,2,c,d});
			e.setFireRateAll(0.45f);
			e.activate();
			e = lonePix.spawn(6,new Vector3(DungeonMaster.xBound+0.5f,DungeonMaster.yBound), new Vector2(-4,-2), 17, 300);
			e.setMVs(new float[]{-4,-2,c,d});
			e.setFireRateAll(0.45f);
			e.activate();
			pix.placePattern(500,new Vector3(-DungeonMaster.xBound+xpos,-DungeonMaster.yBound-5,0),Vector2.up*1.5f);
		}else if(flip == 2){
			// Layout 2 moves the 500 column to 15 units in from the left and places its 510
			// columns at b-3..b-7 (b = 3 gives x = 0..-4), passing 2 instead of 1 as the last
			// argument.
			xpos = 15;
			pix.placePattern(510,new Vector3(b-3,DungeonMaster.yBound,0),-Vector2.up*2,2);
			pix.placePattern(510,new Vector3(b-4,-DungeonMaster.yBound,0),Vector2.up*2,2);
			pix.placePattern(510,new Vector3(b-5,DungeonMaster.yBound,0),-Vector2.up*2,2);
			pix.placePattern(510,new Vector3(b-6,-DungeonMaster.yBound,0),Vector2.up*2,2);
			pix.placePattern(510,new Vector3(b-7,DungeonMaster.yBound,0),-Vector2.up*2,2);
			yield return new WaitForSeconds(3);
			// Here 509 starts five units inside the left edge moving right, and the two 510 sweeps
			// leave opposite side edges at the same height yBound - a, heading toward each other.
			pix.placePattern(509,new Vector2(-DungeonMaster.xBound+5,0),Vector2.right*10,6,6,2,r,0.75f);
			pix.placePattern(500,new Vector3(-DungeonMaster.xBound+xpos,-DungeonMaster.yBound-5,0),Vector2.up*1.5f);
			pix.placePattern(510,new Vector3(-DungeonMaster.xBound,DungeonMaster.yBound-a,0), Vector2.right * 6, 2);
			pix.placePattern(500,new Vector3(-DungeonMaster.xBound+xpos,-DungeonMaster.yBound-10,0),Vector2.up*1.5f);
			pix.placePattern(510,new Vector3(DungeonMaster.xBound,DungeonMaster.yBound-a,0), -Vector2.right * 6, 2);
			pix.placePattern(500,new Vector3(-DungeonMaster.xBound+xpos,-DungeonMaster.yBound-15,0),Vector2.up*1.5f);
			yield return new WaitForSeconds(3);
			// Shooters enter singly with 0.25 s gaps and a 1 s gap between the left and right
			// corners, so this layout reaches nextWave after 7.75 s against 6.5 s in layout 1.
			Enemy e = lonePix.spawn(6,new Vector3(-DungeonMaster.xBound-0.5f,DungeonMaster.yBound), new Vector2(4,-2), 17, 300);
			e.setMVs(new float[]{4,-2,c,d});
			e.setFireRateAll(0.45f);
			e.activate();
			yield return new WaitForSeconds(0.25f);
			e = lonePix.spawn(6,new Vector3(-DungeonMaster.xBound-0.5f,-DungeonMaster.yBound), new Vector2(4,2), 17, 300);
			e.setMVs(new float[]{4,2,c,d});
			e.setFireRateAll(0.45f);
			e.activate();
			yield return new WaitForSeconds(1f);
			e = lonePix.spawn(6,new Vector3(DungeonMaster.xBound+0.5f,-DungeonMaster.yBound), new Vector2(-4,2), 17, 300);
			e.setMVs(new float[]{-4,2,c,d});
			e.setFireRateAll(0.45f);
			e.activate();
			yield return new WaitForSeconds(0.25f);
			e = lonePix.spawn(6,new Vector3(DungeonMaster.xBound+0.5f,DungeonMaster.yBound), new Vector2(-4,-2), 17, 300);
			e.setMVs(new float[]{-4,-2,c,d});
			e.setFireRateAll(0.45f);
			e.activate();
			yield return new WaitForSeconds(0.25f);
			// Compared with layout 1, the yPos pair has its heights swapped: +yPos on the right
			// and -yPos on the left.
			e = lonePix.spawn(6,new Vector3(DungeonMaster.xBound+0.5f,yPos), new Vector2(-4,2), 17, 100);
			e.setMVs(new float[]{-4,2,c,d});
			e.setFireRateAll(0.45f);
			e.activate();
			e = lonePix.spawn(6,new Vector3(-DungeonMaster.xBound+0.5f,-yPos), new Vector2(-4,-2), 17, 100);
			e.setMVs(new float[]{-4,-2,c,d});
			e.setFireRateAll(0.45f);
			e.activate();
			pix.placePattern(500,new Vector3(-DungeonMaster.xBound+xpos,-DungeonMaster.yBound-5,0),Vector2.up*1.5f);
		}
		wm.nextWave(10);
	}

	/// <summary>
	/// Sends two diagonal convoys from opposite corners 3 s apart, each one target plus five
	/// enemies aimed at it, then a trio 1 s later, and finally two side entries.
	/// </summary>
	static IEnumerator Belvodex_Wave11(){
		int weap = 300;
		int weap3 = 303;
		int weap2 = 6;
		// tim is 3..6, rand 0 or 1, spd 3..7, ypos and ypos2 -5..5; weap, weap3 and weap2 hold the
		// last spawn arguments reused below.
		int tim = Random.Range(3,7);
		int rand = Random.Range(0,2);
		int spd = Random.Range(3,8);
		int ypos = Random.Range(-5,6);
		int ypos2 = Random.Range(-5,6);
		if(rand == 0){
			// The convoy target starts three units beyond the top-right corner, with tim as its
			// only setMVs value.
			Enemy e = lonePix.spawn(1,new Vector2(DungeonMaster.xBound+3,DungeonMaster.yBound+3),new Vector2(-1,-1),4);
			e.setMVs(new float[]{tim});
			e.activate();
			// The five followers sit on the same diagonal 0.5 to 2.5 units past the corner; their
			// first setMVs values run 5,4,3,2,1, the third alternates 0 and 1, and only the two
			// spawned with 115 get bullet speed 2.
			Enemy e1 = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+2,DungeonMaster.yBound+2),new Vector2(-1,-1),7,115);
			e1.targetEnemy = e;
			e1.setBulSpdAll(2);
			e1.setMVs(new float[]{5,5,0,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+1.5f,DungeonMaster.yBound+1.5f),new Vector2(-1,-1),7,115);
			e1.targetEnemy = e;
			e1.setBulSpdAll(2);
			e1.setMVs(new float[]{4,5,1,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1),new Vector2(-1,-1),7,weap);
			e1.targetEnemy = e;
			e1.setMVs(new float[]{3,5,0,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5f,DungeonMaster.yBound+0.5f),new Vector2(-1,-1),7,weap3);
			e1.targetEnemy = e;
			e1.setMVs(new float[]{2,5,1,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+2.5f,DungeonMaster.yBound+2.5f),new Vector2(-1,-1),7,weap);
			e1.targetEnemy = e;
			e1.setMVs(new float[]{1,5,0,5});
			e1.activate();
			yield return new WaitForSeconds(3);

			// The second convoy mirrors the first from the bottom-left, with third setMVs values
			// flipped to 1,0,1,0,1 and 303 and 300 swapped.
			e = lonePix.spawn(1,new Vector2(-DungeonMaster.xBound-3,-DungeonMaster.yBound-3),new Vector2(1,1),4);
			e.setMVs(new float[]{tim});
			e.activate();
			e1 = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-2,-DungeonMaster.yBound-2),new Vector2(1,1),7,115);
			e1.targetEnemy = e;
			e1.setBulSpdAll(2);
			e1.setMVs(new float[]{5,5,1,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-1.5f,-DungeonMaster.yBound-1.5f),new Vector2(1,1),7,115);
			e1.targetEnemy = e;
			e1.setBulSpdAll(2);
			e1.setMVs(new float[]{4,5,0,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound-1),new Vector2(1,1),7,weap3);
			e1.targetEnemy = e;
			e1.setMVs(new float[]{3,5,1,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5f,-DungeonMaster.yBound-0.5f),new Vector2(1,1),7,weap);
			e1.targetEnemy = e;
			e1.setMVs(new float[]{2,5,0,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-2.5f,-DungeonMaster.yBound-2.5f),new Vector2(1,1),7,weap3);
			e1.targetEnemy = e;
			e1.setMVs(new float[]{1,5,1,5});
			e1.activate();
			yield return new WaitForSeconds(1);
			// The trio enters from the bottom-right heading (-1,1); spd/2 is integer division, so
			// spd 3..7 gives 1..3 (spd = 7 yields 3), and only the first member passes weap2.
			Enemy o = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+2,-DungeonMaster.yBound-2),new Vector2(-1,1),3,weap2);
			o.setMVs(new float[]{2,1,spd/2});
			o.activate();
			o = lonePix.spawn(3,new Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1),new Vector2(-1,1),3);
			o.setMVs(new float[]{1.5f,1,spd/2});
			o.activate();
			o = lonePix.spawn(3,new Vector2(DungeonMaster.xBound+3,-DungeonMaster.yBound-3),new Vector2(-1,1),3);
			o.setMVs(new float[]{2,1,spd/2});
			o.activate();
		}else if(rand == 1){
			// Layout 1 runs the same sequence on the other diagonal: top-left convoy, then
			// bottom-right convoy, then the trio from the top-left.
			Enemy e = lonePix.spawn(1,new Vector2(-DungeonMaster.xBound-3,DungeonMaster.yBound+3),new Vector2(1,-1),4);
			e.setMVs(new float[]{tim});
			e.activate();
			Enemy e1 = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-2,DungeonMaster.yBound+2),new Vector2(1,-1),7,115);
			e1.targetEnemy = e;
			e1.setBulSpdAll(2);
			e1.setMVs(new float[]{5,5,0,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-1.5f,DungeonMaster.yBound+1.5f),new Vector2(1,-1),7,115);
			e1.targetEnemy = e;
			e1.setBulSpdAll(2);
			e1.setMVs(new float[]{4,5,1,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1),new Vector2(1,-1),7,weap);
			e1.targetEnemy = e;
			e1.setMVs(new float[]{3,5,0,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5f,DungeonMaster.yBound+0.5f),new Vector2(1,-1),7,weap3);
			e1.targetEnemy = e;
			e1.setMVs(new float[]{2,5,1,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-2.5f,DungeonMaster.yBound+2.5f),new Vector2(1,-1),7,weap);
			e1.targetEnemy = e;
			e1.setMVs(new float[]{1,5,0,5});
			e1.activate();
			yield return new WaitForSeconds(3);

			// Unlike layout 0, this second convoy keeps the first convoy's third setMVs values,
			// 0,1,0,1,0.
			e = lonePix.spawn(1,new Vector2(DungeonMaster.xBound+3,-DungeonMaster.yBound-3),new Vector2(-1,1),4);
			e.setMVs(new float[]{tim});
			e.activate();
			e1 = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+2,-DungeonMaster.yBound-2),new Vector2(-1,1),7,115);
			e1.targetEnemy = e;
			e1.setBulSpdAll(2);
			e1.setMVs(new float[]{5,5,0,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+1.5f,-DungeonMaster.yBound-1.5f),new Vector2(-1,1),7,115);
			e1.targetEnemy = e;
			e1.setBulSpdAll(2);
			e1.setMVs(new float[]{4,5,1,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1),new Vector2(-1,1),7,weap3);
			e1.targetEnemy = e;
			e1.setMVs(new float[]{3,5,0,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5f,-DungeonMaster.yBound-0.5f),new Vector2(-1,1),7,weap);
			e1.targetEnemy = e;
			e1.setMVs(new float[]{2,5,1,5});
			e1.activate();
			e1 = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+2.5f,-DungeonMaster.yBound-2.5f),new Vector2(-1,1),7,weap3);
			e1.targetEnemy = e;
			e1.setMVs(new float[]{1,5,0,5});
			e1.activate();
			yield return new WaitForSeconds(1);
			Enemy o = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-2,DungeonMaster.yBound+2),new Vector2(1,-1),3,weap2);
			o.setMVs(new float[]{2,1,spd/2});
			o.activate();
			// The middle trio member passes 1 as its first spawn argument here, where layout 0
			// passes 3.
			o = lonePix.spawn(1,new Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1),new Vector2(1,-1),3);
			o.setMVs(new float[]{1.5f,1,spd/2});
			o.activate();
			o = lonePix.spawn(3,new Vector2(-DungeonMaster.xBound-3,DungeonMaster.yBound+3),new Vector2(1,-1),3);
			o.setMVs(new float[]{2,1,spd/2});
			o.activate();

		}
		// This closing step runs after either branch: two enemies with weapon 427 enter at
		// independent heights ypos and ypos2 (-5..5), one from each side edge, each moving inward.
		yield return new WaitForSeconds(0.5f);
		// Both side entries use the same single-value setMVs form as the convoy targets, with a
		// fixed 4 instead of tim.
		Enemy p = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-1,ypos), Vector2.right,4,427);
		p.setMVs(new float[]{4});
		p.activate();
		p = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+1,ypos2), -Vector2.right,4,427);
		p.setMVs(new float[]{4});
		p.activate();

	}
}
