/*
 * Scripted wave coroutines, all started on wm and coordinated through shared static fields rather
 * than return values. One wave accelerates edge-spawned enemies toward the origin while the isGrav
 * flag also pulls players there; clearing isGrav ends both pulls. The arcade wave runs three
 * stages, each opened by a laser enemy spawned at (9,6), and each waits on allShot. allShot is set
 * either by caltavel_arcadecheck once its count of deaths in shotdown reaches a threshold, or by
 * ixmelix_arcadecheck once the laser sinks to y -4. shotdown and allShot must therefore be reset
 * before each stage's checks start. The last stage builds a boss from a grid and mutes the music
 * once bossCount reaches zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class A_Waves : MonoBehaviour
{
	/// <summary>
	/// Pull-in wave: for 10 seconds spawns one enemy every 0.5s on a random screen edge, all
	/// steering toward the origin while isGrav pulls players there, then kills the survivors and
	/// starts caltavel_bigbang.
	/// </summary>
	private static IEnumerator caltavel_galaxybuildup()
	{
		List<Enemy> enemyList = new List<Enemy>();
		// Integer Random.Range excludes its maximum, so each i below is 0 or 1, and every branch
		// assigns dir plus both coordinates before the spawn.
		Vector2 dir = new Vector2(1,0);
		float x = 0, y = 0;
		isGrav = true;
		// The player pull runs alongside this loop until isGrav is cleared after it.
		wm.StartCoroutine(moveToHolePlayer(new Vector2(0,0)));
		float timer = Time.time;
		// One spawn every 0.5 s over 10 s gives about 20 enemies.
		while (Time.time - timer < 10)
		{
			int i = Random.Range(0,2);
			if (i == 0)
			{
				x = Random.Range(-DungeonMaster.xBound+3,DungeonMaster.xBound-3);
				i = Random.Range(0,2);
				if (i == 0)
				{
					y = DungeonMaster.yBound;
					dir = -Vector2.up;
				}if (i == 1)
				{
					y = -DungeonMaster.yBound;
					dir = Vector2.up;
				}
			}else if (i == 1) {
				y = Random.Range(-DungeonMaster.yBound+2,DungeonMaster.yBound-2);
				i = Random.Range(0,2);
				if (i == 0)
				{
					x = DungeonMaster.xBound;
					dir = -Vector2.right;
				}
				if (i == 1)
				{
					x = -DungeonMaster.xBound;
					dir = Vector2.right;
				}
			}
			// a is 0 to 5, so about five in six enemies get weapon 7 and the rest get weapon 0.
			int a = Random.Range(0,6);
			int weap = 0;
			if (a > 0)
			{
				weap = 7;
			}
			Enemy e = lonePix.spawn(1,new Vector2(x,y),dir*4,1,weap);
			e.setLinear(dir, (new Vector2(0,0)-(Vector2)e.box.globalPos).normalized);
			e.activate();
			// Each enemy gets its own acceleration loop, which keeps running after isGrav is
			// cleared.
			wm.StartCoroutine(caltavel_buildupenemyacc(e,dir));
			enemyList.Add(e);
			yield return new WaitForSeconds(0.5f);
		}
		// Clearing isGrav ends the player pull and switches every caltavel_buildupenemyacc loop to
		// its weaker pull phase.
		isGrav = false;
		yield return new WaitForSeconds(1.5f);
		for (int i = 0; i < enemyList.Count; i++)
		{
			if (enemyList[i].isActive && !enemyList[i].friend)
			{
				enemyList[i].die();
			}
		}
		enemyList.Clear();
		wm.StartCoroutine(caltavel_bigbang());
	}
	/// <summary>
	/// Players are made non-kinematic so AddForce can move them, and they are made kinematic again
	/// once isGrav is false.
	/// </summary>
	private static IEnumerator moveToHolePlayer(Vector2 boss)
	{
		
		for (short i = 0; i < DungeonMaster.dm.numOfPlayers(); i++)
		{
			DungeonMaster.dm.players[i].rig.isKinematic = false;
		}
		while (isGrav)
		{
			for (short i = 0; i < DungeonMaster.dm.numOfPlayers(); i++)
			{
				// The force is the unit direction to boss times 150. For a player at (3,4) with
				// boss at the origin, the direction is (-0.6,-0.8) and the force is (-90,-120).
				DungeonMaster.dm.players[i].rig.AddForce(new Vector2((boss-(Vector2)DungeonMaster.dm.players[i].gameObject.transform.position).normalized.x,(boss-(Vector2)DungeonMaster.dm.players[i].gameObject.transform.position).normalized.y)*150);
			}
			// Waiting for the fixed update applies the force once per physics step.
			yield return new WaitForFixedUpdate();
		}
		for (short i = 0; i < DungeonMaster.dm.numOfPlayers(); i++)
		{
			DungeonMaster.dm.players[i].rig.isKinematic = true;
		}
		yield return new WaitForSeconds(0.1f);
	}
	private static IEnumerator caltavel_buildupenemyacc(Enemy e, Vector2 dir)
	{
		// The strong pull lasts while the enemy is active, not friend, farther than about 0.27
		// units from the origin (sqrMagnitude 0.075) and isGrav holds.
		while (e.isActive && !e.friend && ((new Vector2(0,0)-(Vector2)e.box.globalPos).sqrMagnitude > 0.075f && isGrav))
		{
			e.setA(((new Vector2(0,0)-(Vector2)e.box.globalPos).normalized)*5f);
			yield return null;
		}
		// This check runs only once. An enemy that left the loop because isGrav cleared while it
		// was still far away keeps its current motion.
		if ((new Vector2(0,0)-(Vector2)e.box.globalPos).sqrMagnitude <= 0.075f)
		{
			e.setLinear(Vector2.zero,Vector2.zero);
		}
		// The weaker pull continues until the enemy is inactive, even if it has become friend.
		while (e.isActive)
		{
			e.setA(((new Vector2(0,0)-(Vector2)e.box.globalPos).normalized)*2f);
			yield return null;
		}
	}
	private static IEnumerator caltavel_arcadecall()
	{
		DungeonMaster.dm.SetBossScale(150);
		// shotdown and allShot are shared with caltavel_arcadecheck and ixmelix_arcadecheck, so
		// they are reset before any check coroutine starts.
		shotdown = 0;
		allShot = false;
		List<Enemy> enemyList = new List<Enemy>();
		// The same laser setup is repeated at the start of each stage. This enemy is the one
		// ixmelix_arcadecheck watches for y -4.
		Enemy laz = lonePix.spawn(100,new Vector2(9,6),Vector2.zero,108,11);
		laz.setMVs(new float[5]{9,-0.5f,1,500,1});
		laz.weapons[4].setSpawnerProps(0,0,180,3,1,1,500);
		laz.weapons[4].setFireRate(0.05f);
		laz.activate();
		yield return new WaitForSeconds(1f);
		laz.weapons[4].setFireRate(500);
		// The leader is not activated until the boss stage, where it is passed into spawnBoss.
		Enemy leader = lonePix.spawn(5,new Vector2(0,6),Vector2.zero,118);
		// The helper loops only while bossCount is above zero. If bossCount is already zero it
		// returns at once.
		wm.StartCoroutine(caltavel_arcadehelper());
		yield return new WaitForSeconds(1f);
		Enemy offscreen = lonePix.spawn(100,new Vector2(-12,6),Vector2.zero,1);
		offscreen.setMVs(new float[]{2f,0.15f,1});
		offscreen.activate();
		Vector2 startpos = new Vector2(-6,7);
		Vector2 pos = startpos;
		// After 5 s, SnakeforArcade zigzags the anchor using its moveVars (2, 0.15, 1). From
		// (-12,6) its first targets are (-10,5.85) and then (-12,5.7).
		wm.StartCoroutine(SnakeforArcade(offscreen));
		wm.StartCoroutine(ixmelix_arcadecheck(laz));
		Enemy e;
		// 4 rows of 9 give 36 enemies, which matches the threshold of 32 passed to
		// caltavel_arcadecheck, so the stage can end with a few survivors.
		for (int i = 0; i < 4; i++)
		{
			// Rows fall from the start y of 7 to y 6, 5, 4 and 3. In each row, x steps from -5 to
			// 3.
			startpos = new Vector2(startpos.x,startpos.y-1f);
			pos = startpos;
			for (int j = 0; j < 9; j++)
			{
				Vector2 dir = new Vector2(1,0);
				// forwardSide is the weapon slot for dir, and only the left-edge variant uses it.
				int forwardSide = Pixel.getSide(dir);
				pos = new Vector2(pos.x+1f,pos.y);
				// About half of the enemies enter from the top, a quarter from the right with
				// weapon 6, and a quarter from the left with a randomised forward weapon.
				int i2 = Random.Range(0,2);
				// These sentinel values are overwritten on every path, because i2 is always 0 or
				// 1.
				float x = -999999;
				float y = -999999;
				if (i2 == 0)
				{
					x = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound);
					y = DungeonMaster.yBound;
					e = lonePix.spawn(6,new Vector2(x,y),dir,117);
					e.setMVs(new float[]{pos.x,pos.y,4f,1});
					e.targetEnemy = offscreen;
					e.activate();
					wm.StartCoroutine(caltavel_arcadecheck(e,32));
					enemyList.Add(e);
				}
				else if (i2 == 1)
				{
					y = Random.Range(0.5f,DungeonMaster.yBound);
					i2 = Random.Range(0,2);
					if (i2 == 0)
					{
						x = DungeonMaster.xBound;
						e = lonePix.spawn(6,new Vector2(x,y),dir,117,6);
						e.weapons[4].setSpawnerProps(0,0,90,0.1f,1,1,0.1f);
						e.weapons[4].setFireRate(2f);
						e.weapons[4].setBulletSpeed(4);
						e.setMVs(new float[]{pos.x,pos.y,4f,1});
						e.targetEnemy = offscreen;
						e.activate();
						wm.StartCoroutine(caltavel_arcadecheck(e,32));
						enemyList.Add(e);
					}
					else if (i2 == 1)
					{
						x = -DungeonMaster.xBound;
						e = lonePix.spawn(6,new Vector2(x,y),dir,117,1);
						e.weapons[forwardSide].setSpawnerProps(0,0,-90,0.3f,1,1,0.2f);
						e.weapons[forwardSide].setFireRate(Random.Range(1f,3.1f));
						e.weapons[forwardSide].setBulletSpeed(Random.Range(2f,6.5f));
						e.setMVs(new float[]{pos.x,pos.y,4f,1});
						e.targetEnemy = offscreen;
						e.activate();
						wm.StartCoroutine(caltavel_arcadecheck(e,32));
						enemyList.Add(e);
					}
				}
			}
		}
		// The laser starts descending once the anchor drops below y 4, unless the kill threshold
		// was already reached.
		while (!allShot && offscreen.box.globalPos.y >= 4f)
		{
			yield return null;
		}
		laz.setLinear(new Vector2(0,-0.15f),Vector2.zero);
		while (!allShot)
		{
			yield return null;
		}
		// Surviving active enemies are detached and sent upward rather than killed. Their check
		// coroutines can still count them later.
		for (int i = 0; i < enemyList.Count; i++)
		{
			if (enemyList[i].isActive)
			{
			enemyList[i].box.remParent();
			enemyList[i].setLinear(new Vector2(0,4),Vector2.zero);
			}
		}
		enemyList.Clear();
		// The old laser is moved sideways and a fresh one takes its place at (9,6).
		laz.setLinear(new Vector2(6,0),Vector2.zero);
		laz = lonePix.spawn(100,new Vector2(9,6),Vector2.zero,108,11);
		laz.setMVs(new float[5]{9,-0.5f,1,500,1});
		laz.weapons[4].setSpawnerProps(0,0,180,3,1,1,500);
		laz.weapons[4].setFireRate(0.05f);
		laz.activate();
		yield return new WaitForSeconds(1f);
		laz.weapons[4].setFireRate(500);
		Debug.Log("Time to spawn little enemys");
		// allShot is cleared again after the delay, because a ixmelix_arcadecheck still running
		// for the old laser can set it.
		allShot = false;
		shotdown = 0;
		yield return new WaitForSeconds(2f);
		allShot = false;
		wm.StartCoroutine(ixmelix_arcadecheck(laz));
		int[] weaps = new int[3]{139,6,148};
		for (int j = 0; j < 6; j++)
		{
			Vector2 dir = new Vector2(1,0);
			int forwardSide = Pixel.getSide(dir);
			pos = new Vector2(pos.x+1f,pos.y);
			float x = 0, y = 0;
			int i = Random.Range(0,2);
			if (i == 0)
			{
				x = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound);
				y = DungeonMaster.yBound;
			}
			else if (i == 1)
			{
				y = Random.Range(0.5f,DungeonMaster.yBound);
				i = Random.Range(0,2);
				if (i == 0)
				{
					x = DungeonMaster.xBound;
				}
				else if (i == 1)
				{
					x = -DungeonMaster.xBound;
				}
			}
			// shouldShield picks type 101 alone or type 6 ringed by eight type-7 enemies placed at
			// 0.35 offsets around it, each targeting it.
			int shouldShield = Random.Range(0,2);
			int weaptoPick = Random.Range(0,weaps.Length);
			if (shouldShield == 0)
			{
				e = lonePix.spawn(101,new Vector2(x,y),dir,1,weaps[weaptoPick]);
				e.activate();
				// Bouncing stops only when allShot is set. At that point the enemy is marked
				// inactive, which lets its check coroutine count it.
				wm.StartCoroutine(Caltavel_BounceatHalf(e,laz));
				// Threshold 9 is above the 6 spawned here, so this stage ends only through the
				// laser reaching y -4 in ixmelix_arcadecheck.
				wm.StartCoroutine(caltavel_arcadecheck(e,9));
			}
			else
			{
				e = lonePix.spawn(6,new Vector2(x,y),dir,1,weaps[weaptoPick]);
				e.activate();
				wm.StartCoroutine(Caltavel_BounceatHalf(e,laz));
					wm.StartCoroutine(caltavel_arcadecheck(e,9));
				Enemy b = lonePix.spawn(1,new Vector2(x+0.35f,y),dir,7);
				b.setMVs(new float[]{0.8f,50f,0f,3f});
				b.targetEnemy = e;
				b.activate();
				b = lonePix.spawn(1,new Vector2(x+0.35f,y-0.35f),dir,7);
				b.setMVs(new float[]{0.8f,50f,0f,3f});
				b.targetEnemy = e;
				b.activate();
				b = lonePix.spawn(1,new Vector2(x,y-0.35f),dir,7);
				b.setMVs(new float[]{0.8f,50f,0f,3f});
				b.targetEnemy = e;
				b.activate();
				b = lonePix.spawn(1,new Vector2(x-0.35f,y-0.35f),dir,7);
				b.setMVs(new float[]{0.8f,50f,0f,3f});
				b.targetEnemy = e;
				b.activate();
				b = lonePix.spawn(1,new Vector2(x-0.35f,y),dir,7);
				b.setMVs(new float[]{0.8f,50f,0f,3f});
				b.targetEnemy = e;
				b.activate();
				b = lonePix.spawn(1,new Vector2(x-0.35f,y+0.35f),dir,7);
				b.setMVs(new float[]{0.8f,50f,0f,3f});
				b.targetEnemy = e;
				b.activate();
				b = lonePix.spawn(1,new Vector2(x,y+0.35f),dir,7);
				b.setMVs(new float[]{0.8f,50f,0f,3f});
				b.targetEnemy = e;
				b.activate();
				b = lonePix.spawn(1,new Vector2(x+0.35f,y+0.35f),dir,7);
				b.setMVs(new float[]{0.8f,50f,0f,3f});
				b.targetEnemy = e;
				b.activate();
			}
			// e is whichever enemy the branch above spawned, so the tuning applies to both
			// variants.
			if (weaps[weaptoPick] == 139)
			{
				e.weapons[4].setBulletSpeed(2.8f);
				e.weapons[4].setFireRate(1f);
				e.weapons[4].setSpawnerProps(5,0,90,0.5f,4,3,0.2f);
				e.weapons[forwardSide].setBulletSpeed(2);
				e.weapons[forwardSide].setFireRate(1f);
				e.weapons[forwardSide].setSpawnerProps(5,0,90,0.5f,4,1,0.2f);
			}
			else if (weaps[weaptoPick] == 6)
			{
				e.weapons[4].setBulletSpeed(4);
			}
			else if (weaps[weaptoPick] == 148)
			{
				e.weapons[4].setBulletSpeed(2);
				e.weapons[4].setSpawnerProps(5,0,0,0.3f,1,3,0.2f);
				e.weapons[forwardSide].setBulletSpeed(2);
				e.weapons[forwardSide].setSpawnerProps(-5,0,0,0.3f,1,1,0.2f);
			}
			else if (weaps[weaptoPick] == 124)
			{
				e.weapons[4].setBulletSpeed(3);
				e.weapons[0].setBulletSpeed(3);
			}
		}
		// Resetting after spawning discards deaths counted while waiting above, such as
		// first-stage enemies that are still leaving the screen.
		shotdown = 0;
		yield return new WaitForSeconds(5f);
		// This laser descends at about half the first stage's rate, which gives the bouncing
		// enemies more time.
		laz.setLinear(new Vector2(0,-0.08f),Vector2.zero);
		while (!allShot)
		{
			yield return null;
		}
		laz.setLinear(new Vector2(6,0),Vector2.zero);
		laz = lonePix.spawn(100,new Vector2(9,6),Vector2.zero,108,11);
		laz.setMVs(new float[5]{9,-0.5f,1,500,1});
		laz.weapons[4].setSpawnerProps(0,0,180,3,1,1,500);
		laz.weapons[4].setFireRate(0.05f);
		laz.activate();
		yield return new WaitForSeconds(1f);
		laz.weapons[4].setFireRate(500);
		Debug.Log("Time to spawn boss");
		allShot = false;
		shotdown = 0;
		yield return new WaitForSeconds(1f);
		// Third-stage anchor: three rows of 15 at y 2.25, 1.25 and 0.25, with x from -7 to 7. None
		// of them get a check coroutine, so this stage ends through the boss.
		offscreen = lonePix.spawn(100,new Vector2(-10,6),Vector2.zero,118);
		startpos = new Vector2(-8,3.25f);
		pos = startpos;
		for (int c = 0; c < 3; c++)
		{
			startpos = new Vector2(startpos.x,startpos.y-1f);
			pos = startpos;
			for (int j = 0; j < 15; j++)
			{
				Vector2 dir = new Vector2(1,0);
				int forwardSide = Pixel.getSide(dir);
				pos = new Vector2(pos.x+1f,pos.y);
				int i = Random.Range(0,2);
				float x = -999999;
				float y = -999999;
				if (i == 0)
				{
					x = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound);
					y = DungeonMaster.yBound;
					e = lonePix.spawn(6,new Vector2(x,y),dir,117);
					e.setMVs(new float[]{pos.x,pos.y,4f,1});
					e.targetEnemy = offscreen;
					e.activate();
					enemyList.Add(e);
				}
				else if (i == 1)
				{
					y = Random.Range(0.5f,DungeonMaster.yBound);
					i = Random.Range(0,2);
					if (i == 0)
					{
						x = DungeonMaster.xBound;
						e = lonePix.spawn(6,new Vector2(x,y),dir,117,1);
						e.weapons[forwardSide].setSpawnerProps(0,0,-90,0.3f,1,1,0.2f);
						e.weapons[forwardSide].setFireRate(Random.Range(1f,3.1f));
						e.weapons[forwardSide].setBulletSpeed(Random.Range(2f,5.5f));
						e.setMVs(new float[]{pos.x,pos.y,4f,1});
						e.targetEnemy = offscreen;
						e.activate();
						enemyList.Add(e);
					}
					else if (i == 1)
					{
						x = -DungeonMaster.xBound;
						e = lonePix.spawn(6,new Vector2(x,y),dir,117,1);
						e.weapons[forwardSide].setSpawnerProps(0,0,-90,0.3f,1,1,0.2f);
						e.weapons[forwardSide].setFireRate(Random.Range(1f,3.1f));
						e.weapons[forwardSide].setBulletSpeed(Random.Range(2f,5.5f));
						e.setMVs(new float[]{pos.x,pos.y,4f,1});
						e.targetEnemy = offscreen;
						e.activate();
						enemyList.Add(e);
					}
				}
			}
		}
		yield return new WaitForSeconds(5f);
		offscreen.setMVs(new float[]{-12f,6,-8,6,3f,1});
		offscreen.activate();
		leader.setMVs(new float[]{-6f,4,6,4,3,0});
		// The boss grid is read row by row. The last row holds 8 cells, not 9.
		Vector2[][] data = new Vector2[7][]{new Vector2[9]{new Vector2(6,0),blank,blank,blank,blank,blank,blank,blank,new Vector2(6,0)},
		new Vector2[9]{new Vector2(6,0),new Vector2(6,0),blank,blank,blank,blank,blank,new Vector2(6,0),new Vector2(6,0)},
		new Vector2[9]{new Vector2(6,0),new Vector2(6,0),new Vector2(6,0),new Vector2(6,0),new Vector2(6,0),new Vector2(6,0),new Vector2(6,0),new Vector2(6,0),new Vector2(6,0)},
		new Vector2[9]{new Vector2(6,0),blank,new Vector2(6,151),new Vector2(6,150),new Vector2(-2,0),new Vector2(6,150),new Vector2(6,151),blank,new Vector2(6,0)},
		new Vector2[9]{new Vector2(6,0),blank,blank,new Vector2(6,151),new Vector2(1,0),new Vector2(6,151),blank,blank,new Vector2(6,0)},
		new Vector2[9]{new Vector2(1,0),new Vector2(1,0),blank,blank,new Vector2(1,0),blank,blank,new Vector2(1,0),new Vector2(1,0)},
		new Vector2[8]{blank,new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),new Vector2(1,0)}};
		pix.spawnBoss(new Vector2(0,6),-Vector2.up,data,leader.p,100);
		leader.activate();
		// The laser is removed once the leader is fated. Music is muted only after every boss is
		// gone.
		while (!leader.p.fated)
		{
			yield return null;
		}
		laz.die();
		while (DungeonMaster.dm.wm.bossCount > 0)
		{
			yield return null;
		}
		DungeonMaster.dm.setMusicVolume(0);
	}
	/// <summary>
	/// Moves e in a straight line inside a box bounded by x ±9, y 5, and 0.5 above the laser's
	/// current height. It reflects the direction on each edge it crosses.
	/// </summary>
	private static IEnumerator Caltavel_BounceatHalf(Enemy e, Enemy laz)
	{
		float timer = Time.time;
		// Components are drawn from -1 to 1.1 and normalised, so the speed is 3 in any direction.
		Vector2 dir = new Vector2(Random.Range(-1f,1.1f),Random.Range(-1f,1.1f)).normalized;
		float spd = 3;
		while (!allShot)
		{
			// allShot is not checked inside this loop, so an enemy keeps moving until it next
			// reaches an edge.
			while (e.box.globalPos.x >= -9f && e.box.globalPos.x <= 9f && e.box.globalPos.y <= 5f && e.box.globalPos.y >= laz.box.globalPos.y+0.5f)
			{
				e.setLinear(dir*spd,Vector2.zero);
				yield return null;
			}
			if (e.box.globalPos.x <= -9f || e.box.globalPos.x >= 9f)
			{
				dir.x = -dir.x;
			}
			// The flip test uses 0.8 above the laser, not 0.5, so an enemy that leaves the box
			// just above the laser still reflects upward.
			if (e.box.globalPos.y <= laz.box.globalPos.y+0.8f || e.box.globalPos.y >= 5f)
			{
				dir.y = -dir.y;
			}
			e.setLinear(dir*spd,Vector2.zero);
			// The wait lets the enemy move back inside the box before the inner loop tests the
			// bounds again.
			yield return new WaitForSeconds(0.1f);
			yield return null;
		} e.isActive = false;
	}
	private static IEnumerator caltavel_arcadehelper()
	{
		while (DungeonMaster.dm.wm.bossCount > 0)
		{
			// Every 5 s, one weapon-149 enemy enters from a random side in the lower band, at y
			// from -yBound to -1.1.
			float y = Random.Range(-DungeonMaster.yBound,-1.1f);
			int i = Random.Range(0,2);
			if (i == 0)
			{
				float x = DungeonMaster.xBound;
				Vector2 dir = -Vector2.right;
				int forwardSide = Pixel.getSide(dir);
				Enemy e = lonePix.spawn(6,new Vector2(x,y),dir,1,149);
				e.weapons[4].setSpawnerProps(0,0,90,0.3f,1,1,0.2f);
				e.activate();
			}if (i == 1)
			{
				float x = -DungeonMaster.xBound;
				Vector2 dir = Vector2.right;
				int forwardSide = Pixel.getSide(dir);
				Enemy e = lonePix.spawn(6,new Vector2(x,y),dir,1,149);
				e.weapons[4].setSpawnerProps(0,0,90,0.3f,1,1,0.2f);
				e.activate();
			}
			yield return new WaitForSeconds(5f);
		}
	}
	private static IEnumerator SnakeforArcade(Enemy e)
	{
		// moveVars are read once, so later setMVs calls on e do not change the zigzag.
		float side = e.moveVars[0], down = e.moveVars[1], spd = e.moveVars[2];
		Vector2[] poses = new Vector2[]{new Vector2(e.box.globalPos.x+side,e.box.globalPos.y-down),new Vector2(e.box.globalPos.x,e.box.globalPos.y-down*2f)};
		yield return new WaitForSeconds(5f);
		while (true)
		{
			int i = 0;
			for (; i < 2; i++)
			{
				// Velocity is proportional to the remaining offset times spd, so the enemy slows
				// as it approaches the target.
				e.setLinear((poses[i]-(Vector2)e.box.globalPos)*spd,Vector2.zero);
				float last = (poses[i]-(Vector2)e.box.globalPos).sqrMagnitude;
				// last is taken once per leg, so a leg ends when the enemy comes within about 0.03
				// units of the target or ends up farther away than where the leg started.
				while ((poses[i]-(Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last+0.0001f >= (poses[i]-(Vector2)e.box.globalPos).sqrMagnitude)
				{
					if (!e.move) {break;}
					yield return null;
				}
			}
			// The next pair of targets is taken from wherever the enemy stopped. The loop never
			// exits on its own.
			poses = new Vector2[]{new Vector2(e.box.globalPos.x+side,e.box.globalPos.y-down),new Vector2(e.box.globalPos.x,e.box.globalPos.y-down*2f)};
			yield return null;
		}
	}
	private static IEnumerator caltavel_arcadecheck(Enemy e, int num)
	{
		Vector2 setPos = Vector2.zero;
		while (e.isActive)
		{
			// The last active position is kept, because the enemy's position after deactivation is
			// not used.
			setPos = (Vector2)e.box.globalPos;
			yield return null;
		}
		// There is a one in ten chance (values 0 to 9) of dropping a weapon-149 enemy where the
		// enemy died.
		short i = (short)Random.Range(0,10);
		if (i == 0)
		{
			Enemy a = lonePix.spawn(1,setPos,-Vector2.up*3,1,149);
			a.weapons[4].setSpawnerProps(0,0,90,0.3f,1,1,0.2f);
			a.activate();
		}
		shotdown++;
		// With num 32 in stage one, the 32nd death sets allShot. Deaths from earlier stages still
		// add to the same counter.
		if (shotdown >= num)
		{
			allShot = true;
		}
	}
	private static IEnumerator ixmelix_arcadecheck(Enemy laz)
	{
		while (laz.box.globalPos.y > -4)
		{
			int missingPlayers = 0;
			for (int i = 0; i < DungeonMaster.dm.numOfPlayers(); i++)
			{
				if (DungeonMaster.dm.getPlayer(i) == null)
				{
					missingPlayers++;
				}
				
			}
			// When every player slot returns null, the check ends without setting allShot. With
			// zero players it ends at once.
			if (missingPlayers == DungeonMaster.dm.numOfPlayers())
			{
				Debug.Log("worked?");
				yield break;
			}
			yield return null;
		}
		Debug.Log("out time to continue");
		// Reaching y -4 ends the current stage even when the kill threshold was not met.
		allShot = true;
	}
	/// <summary>
	/// Tutorial boss: a 5x5 block around a centre cell; the wave ends through caltavel_tutbosscheck
	/// once the leader becomes friend.
	/// </summary>
	private static IEnumerator caltavel_tutboss()
	{
		// leader is passed to spawnBoss as the boss leader, and its friend flag later ends the
		// wave.
		Enemy leader = lonePix.spawn(5,new Vector2(0,6),-Vector2.up,113);
		leader.setMVs(new float[]{2.5f,5,500});
		Vector2[][] data = new Vector2[5][]{new Vector2[5]{new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0)},
		new Vector2[5]{new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0)},
		new Vector2[5]{new Vector2(0,0),new Vector2(0,0),new Vector2(-2,0),new Vector2(0,0),new Vector2(0,0)},
		new Vector2[5]{new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0)},
		new Vector2[5]{new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0)}};
		pix.spawnBoss(new Vector2(0,6),-Vector2.up,data,leader.p,100);
		leader.activate();
		wm.StartCoroutine(caltavel_tutbossshooters());
		wm.StartCoroutine(caltavel_tutbosscheck(leader));
		// The coroutine ends right away. The shooters and check coroutines keep running on wm.
		yield break;
	}
	private static IEnumerator caltavel_tutbosscheck(Enemy e)
	{
		// This is polled once per frame. collectedallpix is set once leader becomes friend, and
		// never if it never does.
		while (!e.friend)
		{
			yield return null;
		}
		collectedallpix = true;
	}
}
