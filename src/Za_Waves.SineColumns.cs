/*
 * Runs one scripted enemy wave as a coroutine. It first launches one enemy from each of the four
 * corners just outside the play bounds, each heading diagonally inward. After one second it sends
 * eight randomly placed columns of five enemies, half a second apart. Each column enters from a
 * corner or from the left or right edge, with members staggered outward and their first movement
 * value rising in half steps. All positions derive from DungeonMaster.xBound and yBound, and once
 * the last column is out, wm.nextWave is called with 8.
 */
using UnityEngine;
using System.Collections;

public partial class Za_Waves : MonoBehaviour
{

	/// <summary>
	/// It only advances when started as a coroutine, and each yield hands control back to Unity
	/// until its wait has elapsed.
	/// </summary>
	static IEnumerator Belvodex_Wave32(){		 //					INFINITE SQUARES
		// These tuning values are shared by every column: eight columns, a half-second gap, the
		// two weapon ids passed to spawn, and a freq that every member receives unchanged as its
		// second movement value.
		int numUnits = 8;
		float firerate = 0.5F;
		int weap = 113;
		int weap2 = 100;
		float freq = 0.5f;
		// Each corner enemy sits one unit beyond both bounds, with direction signs pointing back
		// toward the centre; for example, the (+x,+y) corner gets (-1,-1). The four blocks differ
		// only in those signs.
		Enemy e = Za_Waves.lonePix.spawn
			(0,new Vector2(DungeonMaster.xBound + 1,DungeonMaster.yBound + 1),new Vector2(-1,-1),1);
		e.activate ();
		
		e = Za_Waves.lonePix.spawn
			(0,new Vector2(-DungeonMaster.xBound - 1,DungeonMaster.yBound + 1),new Vector2(1,-1),1);
		e.activate ();
		
		e = Za_Waves.lonePix.spawn
			(0,new Vector2(-DungeonMaster.xBound - 1,-DungeonMaster.yBound - 1),new Vector2(1,1),1);
		e.activate ();
		
		e = Za_Waves.lonePix.spawn
			(0,new Vector2(DungeonMaster.xBound + 1,-DungeonMaster.yBound - 1),new Vector2(-1,1),1);
		e.activate ();
		
		// This pause separates the corner enemies from the first column. With the eight later
		// half-second waits, the whole wave takes about five seconds before nextWave is reached.
		yield return new WaitForSeconds (1.0F);
		for (int i = 0; i < numUnits; i++)
		{
			
			// Unity's integer Random.Range excludes its upper bound, so rand is 0 to 5 and exactly
			// one of the six blocks below runs on each pass.
			int rand = Random.Range(0, 6);
			// Integer arguments select the int overload, so amp is the whole number 1, 2 or 3,
			// never a fraction in between.
			float amp = Random.Range(1, 4);
			// ypos ranges from -4 to 4 and is used only by the edge entries, rand 4 and 5.
			int ypos = Random.Range(-4, 5);
			// spd is 4, 5 or 6, but spd/2 is integer division done before the float array sees it,
			// so the third movement value is 2, 2 or 3.
			int spd = Random.Range(4, 7);
			

			
			// Blocks 0 to 3 start from the four corners, in the same order and with the same
			// inward directions as the opening enemies. Each block spawns five enemies of types 6,
			// 1, 6, 1, 6.
			if (rand == 0)
			{
				// The lead sits one unit past the corner, and each following member is 0.5 units
				// further out along the same diagonal with amp raised by 0.5. For example, with
				// amp 2 the five first movement values are 2, 2.5, 3, 3.5 and 4.
				Enemy e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(DungeonMaster.xBound + 1,DungeonMaster.yBound + 1),new Vector2(-1,-1),2,weap);
				e2.setMVs(new float[]{amp, freq, (spd/2)});
				// Members built with weap have weapons[4] given a 0.5 bullet lifetime and spawner
				// properties, then all weapons get fire rate 0.02 and bullet speed 1, all before
				// activate is called.
				e2.weapons[4].modelBullet.lifeTime = 0.5f;
				e2.weapons[4].setSpawnerProps(0f, 0f, 90f, 0.4f, 1f, 1f, 0f);
				e2.setFireRateAll(0.02f);
				e2.setBulSpdAll(1f);
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(1,new Vector2(DungeonMaster.xBound + 1.5f,DungeonMaster.yBound + 1.5f),new Vector2(-1,-1),2);
				e2.setMVs(new float[]{(amp+0.5f), freq, (spd/2)});
				e2.activate ();
				
				// The middle member uses weap2 and instead gets fire rate 3.35, bullet speed 2 and
				// a 0.95 lifetime on weapons[1]. The two type 1 members get no weapon argument and
				// no weapon setup.
				e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(DungeonMaster.xBound + 2,DungeonMaster.yBound + 2),new Vector2(-1,-1),2,weap2);
				e2.setMVs(new float[]{(amp+1f), freq, (spd/2)});
				e2.setFireRateAll(3.35f);
				e2.setBulSpdAll(2f);
				e2.weapons[1].modelBullet.lifeTime = 0.95f;
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(1,new Vector2(DungeonMaster.xBound + 2.5f,DungeonMaster.yBound + 2.5f),new Vector2(-1,-1),2);
				e2.setMVs(new float[]{(amp + 1.5f), freq, (spd/2)});
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(DungeonMaster.xBound + 3f,DungeonMaster.yBound + 3f),new Vector2(-1,-1),2,weap);
				e2.setMVs(new float[]{(amp + 2 ), freq, (spd/2)});
				e2.weapons[4].modelBullet.lifeTime = 0.5f;
				e2.weapons[4].setSpawnerProps(0f, 0f, 90f, 0.4f, 1f, 1f, 0f);
				e2.setFireRateAll(0.02f);
				e2.setBulSpdAll(1f);
				e2.activate ();
			}
			if (rand == 1)
			{
				Enemy e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(-DungeonMaster.xBound - 1,DungeonMaster.yBound + 1),new Vector2(1,-1),2,weap);
				e2.setMVs(new float[]{amp, freq, (spd/2)});
				e2.weapons[4].modelBullet.lifeTime = 0.5f;
				e2.weapons[4].setSpawnerProps(0f, 0f, 90f, 0.4f, 1f, 1f, 0f);
				e2.setFireRateAll(0.02f);
				e2.setBulSpdAll(1f);
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(1,new Vector2(-DungeonMaster.xBound - 1.5f,DungeonMaster.yBound + 1.5f),new Vector2(1,-1),2);
				e2.setMVs(new float[]{(amp+0.5f), freq, (spd/2)});
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(-DungeonMaster.xBound - 2,DungeonMaster.yBound + 2),new Vector2(1,-1),2,weap2);
				e2.setMVs(new float[]{(amp+1f), freq, (spd/2)});
				e2.setFireRateAll(3.35f);
				e2.setBulSpdAll(2f);
				e2.weapons[1].modelBullet.lifeTime = 0.95f;
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(1,new Vector2(-DungeonMaster.xBound - 2.5f,DungeonMaster.yBound + 2.5f),new Vector2(1,-1),2);
				e2.setMVs(new float[]{(amp + 1.5f), freq, (spd/2)});
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(-DungeonMaster.xBound - 3f,DungeonMaster.yBound + 3f),new Vector2(1,-1),2,weap);
				e2.setMVs(new float[]{(amp + 2 ), freq, (spd/2)});
				e2.weapons[4].modelBullet.lifeTime = 0.5f;
				e2.weapons[4].setSpawnerProps(0f, 0f, 90f, 0.4f, 1f, 1f, 0f);
				e2.setFireRateAll(0.02f);
				e2.setBulSpdAll(1f);
				e2.activate ();
			}
			if (rand == 2)
			{
				Enemy e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(-DungeonMaster.xBound - 1,-DungeonMaster.yBound - 1),new Vector2(1,1),2,weap);
				e2.setMVs(new float[]{amp, freq, (spd/2)});
				e2.weapons[4].modelBullet.lifeTime = 0.5f;
				e2.weapons[4].setSpawnerProps(0f, 0f, 90f, 0.4f, 1f, 1f, 0f);
				e2.setFireRateAll(0.02f);
				e2.setBulSpdAll(1f);
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(1,new Vector2(-DungeonMaster.xBound - 1.5f,-DungeonMaster.yBound - 1.5f),new Vector2(1,1),2);
				e2.setMVs(new float[]{(amp+0.5f), freq, (spd/2)});
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(-DungeonMaster.xBound - 2,-DungeonMaster.yBound - 2),new Vector2(1,1),2,weap2);
				e2.setMVs(new float[]{(amp+1f), freq, (spd/2)});
				e2.setFireRateAll(3.35f);
				e2.setBulSpdAll(2f);
				e2.weapons[1].modelBullet.lifeTime = 0.95f;
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(1,new Vector2(-DungeonMaster.xBound - 2.5f,-DungeonMaster.yBound - 2.5f),new Vector2(1,1),2);
				e2.setMVs(new float[]{(amp + 1.5f), freq, (spd/2)});
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(-DungeonMaster.xBound - 3f,-DungeonMaster.yBound - 3f),new Vector2(1,1),2,weap);
				e2.setMVs(new float[]{(amp + 2 ), freq, (spd/2)});
				e2.weapons[4].modelBullet.lifeTime = 0.5f;
				e2.weapons[4].setSpawnerProps(0f, 0f, 90f, 0.4f, 1f, 1f, 0f);
				e2.setFireRateAll(0.02f);
				e2.setBulSpdAll(1f);
				e2.activate ();
			}
			if (rand == 3)
			{
				Enemy e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(DungeonMaster.xBound + 1,-DungeonMaster.yBound - 1),new Vector2(-1,1),2,weap);
				e2.setMVs(new float[]{amp, freq, (spd/2)});
				e2.weapons[4].modelBullet.lifeTime = 0.5f;
				e2.weapons[4].setSpawnerProps(0f, 0f, 90f, 0.4f, 1f, 1f, 0f);
				e2.setFireRateAll(0.02f);
				e2.setBulSpdAll(1f);
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(1,new Vector2(DungeonMaster.xBound + 1.5f,-DungeonMaster.yBound - 1.5f),new Vector2(-1,1),2);
				e2.setMVs(new float[]{(amp+0.5f), freq, (spd/2)});
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(DungeonMaster.xBound + 2,-DungeonMaster.yBound - 2),new Vector2(-1,1),2,weap2);
				e2.setMVs(new float[]{(amp+1f), freq, (spd/2)});
				e2.setFireRateAll(3.35f);
				e2.setBulSpdAll(2f);
				e2.weapons[1].modelBullet.lifeTime = 0.95f;
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(1,new Vector2(DungeonMaster.xBound + 2.5f,-DungeonMaster.yBound - 2.5f),new Vector2(-1,1),2);
				e2.setMVs(new float[]{(amp + 1.5f), freq, (spd/2)});
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(DungeonMaster.xBound + 3f,-DungeonMaster.yBound - 3f),new Vector2(-1,1),2,weap);
				e2.setMVs(new float[]{(amp + 2 ), freq, (spd/2)});
				e2.weapons[4].modelBullet.lifeTime = 0.5f;
				e2.weapons[4].setSpawnerProps(0f, 0f, 90f, 0.4f, 1f, 1f, 0f);
				e2.setFireRateAll(0.02f);
				e2.setBulSpdAll(1f);
				e2.activate ();
			}
			// For edge entries, the column starts just right of xBound at height ypos and moves
			// straight left, each member 0.5 units further right. The y offsets used by the corner
			// blocks are absent here.
			if (rand == 4)
			{
				Enemy e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(DungeonMaster.xBound + 1,ypos),new Vector2(-1,0),2,weap);
				e2.setMVs(new float[]{amp, freq, (spd/2)});
				e2.weapons[4].modelBullet.lifeTime = 0.5f;
				e2.weapons[4].setSpawnerProps(0f, 0f, 90f, 0.4f, 1f, 1f, 0f);
				e2.setFireRateAll(0.02f);
				e2.setBulSpdAll(1f);
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(1,new Vector2(DungeonMaster.xBound + 1.5f,ypos),new Vector2(-1,0),2);
				e2.setMVs(new float[]{(amp+0.5f), freq, (spd/2)});
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(DungeonMaster.xBound + 2,ypos),new Vector2(-1,0),2,weap2);
				e2.setMVs(new float[]{(amp+1f), freq, (spd/2)});
				e2.setFireRateAll(3.35f);
				e2.setBulSpdAll(2f);
				e2.weapons[1].modelBullet.lifeTime = 0.95f;
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(1,new Vector2(DungeonMaster.xBound + 2.5f,ypos),new Vector2(-1,0),2);
				e2.setMVs(new float[]{(amp + 1.5f), freq, (spd/2)});
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(DungeonMaster.xBound + 3f,ypos),new Vector2(-1,0),2,weap);
				e2.setMVs(new float[]{(amp + 2 ), freq, (spd/2)});
				e2.weapons[4].modelBullet.lifeTime = 0.5f;
				e2.weapons[4].setSpawnerProps(0f, 0f, 90f, 0.4f, 1f, 1f, 0f);
				e2.setFireRateAll(0.02f);
				e2.setBulSpdAll(1f);
				e2.activate ();
			}
			// This mirrors block 4, entering past the left edge at the same random height and
			// moving right.
			if (rand == 5)
			{
				Enemy e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(-DungeonMaster.xBound - 1,ypos),new Vector2(1,0),2,weap);
				e2.setMVs(new float[]{amp, freq, (spd/2)});
				e2.weapons[4].modelBullet.lifeTime = 0.5f;
				e2.weapons[4].setSpawnerProps(0f, 0f, 90f, 0.4f, 1f, 1f, 0f);
				e2.setFireRateAll(0.02f);
				e2.setBulSpdAll(1f);
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(1,new Vector2(-DungeonMaster.xBound - 1.5f,ypos),new Vector2(1,0),2);
				e2.setMVs(new float[]{(amp+0.5f), freq, (spd/2)});
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(-DungeonMaster.xBound - 2,ypos),new Vector2(1,0),2,weap2);
				e2.setMVs(new float[]{(amp+1f), freq, (spd/2)});
				e2.setFireRateAll(3.35f);
				e2.setBulSpdAll(2f);
				e2.weapons[1].modelBullet.lifeTime = 0.95f;
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(1,new Vector2(-DungeonMaster.xBound - 2.5f,ypos),new Vector2(1,0),2);
				e2.setMVs(new float[]{(amp + 1.5f), freq, (spd/2)});
				e2.activate ();
				
				e2 = Za_Waves.lonePix.spawn
					(6,new Vector2(-DungeonMaster.xBound - 3f,ypos),new Vector2(1,0),2,weap);
				e2.setMVs(new float[]{(amp + 2 ), freq, (spd/2)});
				e2.weapons[4].modelBullet.lifeTime = 0.5f;
				e2.weapons[4].setSpawnerProps(0f, 0f, 90f, 0.4f, 1f, 1f, 0f);
				e2.setFireRateAll(0.02f);
				e2.setBulSpdAll(1f);
				e2.activate ();
			}
			// The wait sits inside the loop, so columns appear half a second apart. Random values
			// are drawn afresh on each pass, so columns may repeat an entry point or height.
			yield return new WaitForSeconds(firerate);
	}
		// This is reached only after the eighth column's wait, with 8 as its argument.
		wm.nextWave (8f);
	}

}
