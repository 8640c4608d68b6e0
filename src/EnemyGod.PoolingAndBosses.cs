/*
 * Hands out and takes back pooled enemies by id, and runs the coroutines that script boss weapons
 * and boss movement. getEnemy moves an id from availableEnemies to activeEnemies and enables the
 * enemy's GameObject; poolEnemy and poolAt reset the enemy, disable it and move the id back. The
 * threaded path is split in two: threadedPool resets state and, under locker, drops the id from
 * activeEnemies and adds it to fated, while threadedPoolMain does the GameObject work and returns
 * the id to availableEnemies. The movement coroutines read their settings from e.moveVars and move
 * the enemy either by writing e.box.myPos each step or by setting a linear velocity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class EnemyGod:MonoBehaviour
{
	/// <summary>
	/// Runs forever while the enemy exists. The companion check coroutine ends the whole script
	/// once the enemy or either of its weapons is gone; the script also ends by itself when it
	/// finds a weapon gone after a wait, as it may run before the check in that frame.
	/// </summary>
	public IEnumerator GeorgeChangeWeapons(Enemy e, Vector3 pos)
	{
		// Slot 3 gets spawner 818 and slot 0 gets spawner 820. Both are switched off with a 4000
		// fire rate, the same deactivate-and-4000 pair each phase below re-applies before it
		// reconfigures a weapon.
		e.addWeapon(sgod.CreateSpawner(818,pos),3);
		e.addWeapon(sgod.CreateSpawner(820,pos),0);
		e.weapons[0].deactivate();
		e.weapons[3].deactivate();
		e.weapons[0].setFireRate(4000f);
		e.weapons[3].setFireRate(4000f);
		
		yield return new WaitForSeconds(5f);
		// Every wait is followed by this check because the weapons can be destroyed while the
		// coroutine is suspended, so the next lines never run against a missing weapon.
		if(!GeorgeArmed(e)) yield break;
		
		// Set once before the loop, so every spiral below uses the 0.4 radius.
		e.weapons[0].modelBullet.radius = 0.4f; 
		// One cycle runs as follows: 10 s quiet, 3 s more, a 400-step spiral from slot 0, the same
		// again, then 2 s and a slot 3 burst followed by 12 s. This condition rechecks e and both
		// weapons, which covers the unchecked 12 s wait at the end.
		while(e && GeorgeArmed(e))
		{
			e.weapons[0].deactivate();
			e.weapons[3].deactivate();
			e.weapons[0].setFireRate(4000f);
			e.weapons[3].setFireRate(4000f);
			yield return new WaitForSeconds(10f);
			if(!GeorgeArmed(e)) yield break;
			
			e.weapons[3].deactivate();
			e.weapons[3].setFireRate(4000f);
			yield return new WaitForSeconds(3f);
			if(!GeorgeArmed(e)) yield break;
			
			// The spiral is fired from the world origin with lifetime 20 and bullet speed 3, and
			// re-aimed every frame below.
			e.weapons[0].setSpawnerProps(14f,0f,180f,.03f,7f,4f,4f*0.0625f);
			e.weapons[0].modelBullet.lifeTime = 20f;
			e.weapons[0].t.position = Vector3.zero;
			e.weapons[0].setBulletSpeed(3f);
			e.weapons[0].fireRate = 0.02f;
			e.weapons[0].fire();
			
			for(int i=0;i<400;i++)
			{
				// Each frame turns the spiral by 4 degrees, and the modulo wraps it, e.g. 358 + 4
				// = 362 becomes 2. 400 frames turn it 1600 degrees, about four and a half turns.
				e.weapons[0].initialAngle += 4f;
				e.weapons[0].initialAngle = e.weapons[0].initialAngle%360;
				// WaitForSeconds(0f) still suspends, so each step costs at least one frame.
				yield return new WaitForSeconds(0f);
				if(!GeorgeArmed(e)) yield break;
			}
			e.weapons[0].deactivate();
			e.weapons[3].deactivate();
			e.weapons[0].setFireRate(4000f);
			e.weapons[3].setFireRate(4000f);
			yield return new WaitForSeconds(10f);
			if(!GeorgeArmed(e)) yield break;
			
			e.weapons[3].deactivate();
			e.weapons[3].setFireRate(4000f);
			yield return new WaitForSeconds(3f);
			if(!GeorgeArmed(e)) yield break;
			
			e.weapons[0].setSpawnerProps(14f,0f,180f,.03f,7f,4f,4f*0.0625f);
			e.weapons[0].modelBullet.lifeTime = 20f;
			e.weapons[0].t.position = Vector3.zero;
			e.weapons[0].setBulletSpeed(3f);
			e.weapons[0].fireRate = 0.02f;
			e.weapons[0].fire();
			
			for(int i=0;i<400;i++)
			{
				e.weapons[0].initialAngle += 4f;
				e.weapons[0].initialAngle = e.weapons[0].initialAngle%360;
				yield return new WaitForSeconds(0f);
				if(!GeorgeArmed(e)) yield break;
			}
			e.weapons[0].deactivate();
			e.weapons[3].deactivate();
			e.weapons[0].setFireRate(4000f);
			e.weapons[3].setFireRate(4000f);
			
			yield return new WaitForSeconds(2f);
			if(!GeorgeArmed(e)) yield break;
			
			// Slot 3 gets fire rate 0, then one frame passes before its deltaAngle of 20 is set
			// and fire() is called.
			e.weapons[3].setFireRate(0);
			yield return new WaitForSeconds(0f);
			if(!GeorgeArmed(e)) yield break;
			e.weapons[3].deltaAngle = 20f;
			e.weapons[3].fire();
			yield return new WaitForSeconds(12f);
		}
		
	}
	
	/// <summary>
	/// Both of George's weapons, in slots 0 and 3, are still there.
	/// </summary>
	static bool GeorgeArmed(Enemy e)
	{
		return e.weapons[0] && e.weapons[3];
	}
	
	/// <summary>
	/// Polls once per frame. The loop ends when the enemy object is gone (Unity's bool test is
	/// false for a destroyed object) or when either weapon is missing. george must be the handle of
	/// the weapon coroutine started on this same EnemyGod, since StopCoroutine only stops
	/// coroutines of this component.
	/// </summary>
	IEnumerator GeorgeChangeWeapons_Check(Enemy e, Coroutine george)
	{
		while(e)
		{
			if(!GeorgeArmed(e))
			{
				break;
			}
			yield return null;
		}
		// Only this enemy's weapon script stops; the other coroutines on this EnemyGod go on.
		StopCoroutine(george);
	}
	
	public Enemy getEnemy()
	{
		// Ids are taken from the front of availableEnemies; an id whose enemy is still active is
		// skipped and the next one is taken.
		if(availableEnemies.Count > 0)
		{
			Enemy res = pool[availableEnemies[0]];
			availableEnemies.RemoveAt(0);
			while(res.isActive)
			{
				res = pool[availableEnemies[0]];
				availableEnemies.RemoveAt(0);
				// When the list runs out, the last enemy taken is used anyway after a forced
				// mainThreadReset(true).
				if(availableEnemies.Count <= 0) 
				{
					Debug.Log("No enemies???");
					Debug.Log(activeEnemies.Count);
					res.mainThreadReset(true);
					break;
				}
			}
			// The chosen enemy is enabled and its id is recorded as active, so poolEnemy or poolAt
			// can later find it.
			res.gameObject.SetActive(true);
			activeEnemies.Add(res.id);
			return res;
		} 
		else
		{
			// With no ids left the method returns null, which callers must handle.
			Debug.Log("No enemies???");
			Debug.Log(activeEnemies.Count);
			return null;
		}
	}
	
	public void poolEnemy(Enemy e)
	{
		// A boss triggers bossDeath(true) before its state is reset.
		if(e.p.boss)
		{
			DungeonMaster.dm.wm.bossDeath(true);
		}
		e.mainThreadReset(true);
		e.go.SetActive(false);
		// List.Remove takes out the first matching id and leaves the list unchanged if the id is
		// absent.
		activeEnemies.Remove(e.id);
		availableEnemies.Add(e.id);
	}
	
	public void threadedPool(int id)
	{
		// threadReset runs outside the lock; only the two list changes are guarded by locker. No
		// GameObject is touched here, as the Unity API is limited to the main thread.
		pool[id].threadReset();
		lock(locker)
		{
			activeEnemies.Remove(id);
			fated.Add(id);
		}
	}
	
	public void threadedPoolMain(int id)
	{
		// This is the main-thread half of threadedPool. activeEnemies is not touched here because
		// threadedPool removes the id from it; this half resets with mainThreadReset(false),
		// disables the object and makes the id available.
		if(pool[id].p.boss)
		{
			DungeonMaster.dm.wm.bossDeath(true);
		}
		pool[id].mainThreadReset(false);
		pool[id].go.SetActive(false);
		availableEnemies.Add(id);
	}
	
	/// <summary>
	/// Removes by index, so later entries shift down by one. A caller looping over activeEnemies
	/// has to walk it backwards or not advance i after a call. The enemy is also marked fated.
	/// </summary>
	void poolAt(int i)
	{
		Enemy e = pool[activeEnemies[i]];
		activeEnemies.RemoveAt(i);
		e.p.fated = true;
		e.mainThreadReset(true);
		e.go.SetActive(false);
		availableEnemies.Add(e.id);
	}
	
	public IEnumerator turnOnALine(Enemy e)
	{
		// Starts moving along (moveVars[4], moveVars[5]) scaled by moveVars[6].
		e.setLinear(new Vector2(e.moveVars[4],e.moveVars[5])*e.moveVars[6],Vector2.zero);
		// Slope of the line through (moveVars[0], moveVars[1]) and (moveVars[2], moveVars[3]);
		// e.g. (4, 2) and (0, 0) give 2 / 4 = 0.5.
		float slope = (e.moveVars[1]-e.moveVars[3])/(e.moveVars[0]-e.moveVars[2]);
		
		float savedX;
		float savedY;
		// The target point lies on the line through the origin with that slope. With no x movement
		// the current x is kept and y = x * slope; otherwise the current y is kept and x = y /
		// slope, e.g. slope 0.5 at y = 1 gives x = 2.
		if(e.moveVars[4] == 0)
		{
			if(e.moveVars[5] < 0)
			{
				savedX = e.box.globalPos.x;
				savedY = savedX*slope;
			}
			else
			{
				savedX = e.box.globalPos.x;
				savedY = savedX*slope;
			}
		}
		else if(e.moveVars[4] > 0)
		{
			savedY = e.box.globalPos.y;
			savedX = savedY/slope;
		}
		else
		{
			savedY = e.box.globalPos.y;
			savedX = savedY/slope;
		}
		Vector2 epos = (Vector2)e.box.globalPos;
		Vector2 ppos = new Vector2(savedX,savedY);
		
		float last = (epos - ppos).sqrMagnitude;
		// Runs until the enemy is within 0.1 of the point (squared distance 0.01) or the distance
		// grows by more than the 0.01 tolerance, meaning it has passed the point. bossLeave ends
		// it early.
		while((epos - ppos).sqrMagnitude > 0.01f && last+0.01f >= (epos - ppos).sqrMagnitude)
		{
			if(bossLeave)
			{
				break;
			}
			last = (epos - ppos).sqrMagnitude;
			epos = (Vector2)e.box.globalPos;
			yield return null;
		}
		// Then switches the velocity to Pixel.perpen of the original direction, at the same
		// moveVars[6] scale.
		e.setLinear(Pixel.perpen(new Vector2(e.moveVars[4],e.moveVars[5]))*e.moveVars[6],Vector2.zero);
		yield break;
		
	}
	
	public IEnumerator ellipticalSpiral(Enemy e)
	{
		// Ends on its first step without moving the enemy.
		yield break;
	}
	
	
	public IEnumerator theUroborusBodyOrbitals(Enemy e)
	{
		// The moveVars layout is: [0] duration in seconds, [1] angular speed, [2] to [7] three
		// radius pairs, and [8] direction, where 1 means +1 and anything else -1.
		float timer = Time.time;
		float spd = e.moveVars[1];
		float rMax1 = e.moveVars[2]+0.45f;
		float rMin1 = e.moveVars[3]-0.25f;
		
		float rMax2 = e.moveVars[4]+0.85f;
		float rMin2 = e.moveVars[5]-0.25f;
		
		float rMax3 = e.moveVars[6]+0.625f;
		float rMin3 = e.moveVars[7];
		
		float cw = e.moveVars[8];
		cw = cw == 1 ? 1 : -1;
		
		float r = 1;
		Vector2 ori = e.targetEnemy.box.globalPos;
		Vector2 screenOri = new Vector2(0,0);
		// Radii and angles below are written to myPos after this parenting. The starting angle is
		// read from the current myPos, so the orbit continues from where the enemy is.
		e.box.setParent(e.targetEnemy.box);
		float angle = Pixel.getAngle(e.box.myPos);
		// The duration is only checked here, so a started cycle runs to its end even past
		// moveVars[0]. e.friend breaks each inner loop and then this loop, though the fixed waits
		// between loops still run.
		while(Time.time-timer <= e.moveVars[0])
		{
			if(e.friend)
				break;
			Vector2 fly = Pixel.getDir(angle)*r;
			angle += spd*Time.deltaTime*45*cw;
			angle = Pixel.fixAng(angle);
			e.box.myPos = fly;
			ori = (Vector2)e.targetEnemy.box.globalPos;
			// Each step moves 0.01 in radius and waits 0.01 s. E.g. moveVars[2] = moveVars[3] = 1
			// gives 0.75 to 1.45: 70 steps out and 70 back, at least 0.7 s each way.
			for(r = rMin1; r <= rMax1; r += 0.01f)
			{
				if(e.friend)
					break;
				fly = Pixel.getDir(angle)*r;
				angle += spd*Time.deltaTime*45*cw;
				angle = Pixel.fixAng(angle);
				e.box.myPos = fly;
				yield return new WaitForSeconds(0.01f);
			}
			for(r = rMax1; r >= rMin1; r -= 0.01f)
			{
				if(e.friend)
					break;
				fly = Pixel.getDir(angle)*r;
				angle += spd*Time.deltaTime*45*cw;
				angle = Pixel.fixAng(angle);
				e.box.myPos = fly;
				yield return new WaitForSeconds(0.01f);
			}
			
			yield return new WaitForSeconds(0.1f);
			
			// The second pulse reaches rMax2 in steps of 0.028, falls to rMin2 in steps of 0.05,
			// then climbs to rMin3 before the third pulse.
			for(r = rMin1; r <= rMax2; r += 0.028f)
			{
				if(e.friend)
					break;
				fly = Pixel.getDir(angle)*r;
				angle += spd*Time.deltaTime*45*cw;
				angle = Pixel.fixAng(angle);
				e.box.myPos = fly;
				yield return new WaitForSeconds(0.01f);
			}
			for(r = rMax2; r >= rMin2; r -= 0.05f)
			{
				if(e.friend)
					break;
				fly = Pixel.getDir(angle)*r;
				angle += spd*Time.deltaTime*45*cw;
				angle = Pixel.fixAng(angle);
				e.box.myPos = fly;
				yield return new WaitForSeconds(0.01f);
			}
			
			for(r = rMin2; r <= rMin3; r += 0.028f)
			{
				if(e.friend)
					break;
				fly = Pixel.getDir(angle)*r;
				angle += spd*Time.deltaTime*45*cw;
				angle = Pixel.fixAng(angle);
				e.box.myPos = fly;
				yield return new WaitForSeconds(0.01f);
			}
			
			
			yield return new WaitForSeconds(0.25f);
			
			for(r = rMin3; r <= rMax3; r += 0.01f)
			{
				if(e.friend)
					break;
				fly = Pixel.getDir(angle)*r;
				angle += spd*Time.deltaTime*45*cw;
				angle = Pixel.fixAng(angle);
				e.box.myPos = fly;
				yield return new WaitForSeconds(0.01f);
			}
		
			// The third pulse ends back at rMin1, where the next cycle starts.
			for(r = rMax3; r >= rMin1; r -= 0.01f)
			{
				if(e.friend)
					break;
				fly = Pixel.getDir(angle)*r;
				angle += spd*Time.deltaTime*45*cw;
				angle = Pixel.fixAng(angle);
				e.box.myPos = fly;
				yield return new WaitForSeconds(0.01f);
			}
			
			r = rMin1;
			
			yield return new WaitForSeconds(0.1f);
			yield return null;
		}
		yield break;
	}
	
	public IEnumerator theNovaOrbitals(Enemy e)
	{
		// The moveVars layout is: [0] duration, [1] angular speed, [2] outer radius (plus 0.5),
		// [3] inner radius, and [4] direction, 1 for +1 and anything else -1.
		float timer = Time.time;
		float spd = e.moveVars[1];
		float rMax = e.moveVars[2]+0.5f;
		float rMin = e.moveVars[3];
		float cw = e.moveVars[4];
		cw = cw == 1 ? 1 : -1;
		float r = 1;
		float rMaxAddition = 0.4f;
		Vector2 ori = e.targetEnemy.box.globalPos;
		Vector2 screenOri = new Vector2(0,0);
		e.box.setParent(e.targetEnemy.box);
		float angle = Pixel.getAngle(e.box.myPos);
		while(Time.time-timer <= e.moveVars[0])
		{
			if(e.friend)
				break;
			Vector2 fly = Pixel.getDir(angle)*r;
			angle += spd*Time.deltaTime*45*cw;
			angle = Pixel.fixAng(angle);
			e.box.myPos = fly;
			ori = (Vector2)e.targetEnemy.box.globalPos;
			r = rMin;
			// Four eased steps take the radius out to rMin + 0.125, 0.25, 0.375 and 0.5. Each Lerp
			// closes deltaTime * 10 of the gap per frame until under 0.01 remains, then snaps. At
			// 60 fps the 0.125 gap shrinks by a sixth per frame and needs about 14 frames.
			// Mathf.Lerp clamps its factor, so below 10 fps a step completes in one frame.
			for(int i=1;i<5;i++)
			{
				if(e.friend)
					break;
				while(rMin+0.125f*i - r > 0.01f)
				{
					if(e.friend)
						break;
					r = Mathf.Lerp(r,rMin+0.125f*i, Time.deltaTime*10);
					angle += spd*Time.deltaTime*20*cw;
					angle = Pixel.fixAng(angle);
					fly = Pixel.getDir(angle)*r;
					e.box.myPos = fly;
					yield return null;
				}
				r = rMin+0.125f*i;
				yield return new WaitForSeconds(0f);
			}
			// The radius then jumps straight to rMax.
			r = rMax;
			
			
			yield return new WaitForSeconds(0f);
			
			r = rMax;
			// Creeps out by 0.002 per 0.01 s wait over 0.4, which is 200 steps and at least 2 s.
			for(r = rMax; r <= rMax+rMaxAddition; r += 0.002f)
			{
				if(e.friend)
					break;
				fly = Pixel.getDir(angle)*r;
				angle += spd*Time.deltaTime*45*cw;
				angle = Pixel.fixAng(angle);
				e.box.myPos = fly;
				ori = (Vector2)e.targetEnemy.box.globalPos;
				yield return new WaitForSeconds(0.01f);
			}
			
			yield return new WaitForSeconds(0f);
			
			r = rMax+rMaxAddition;
			r = rMax+rMaxAddition;
			// Falls back to rMin by 0.08 per step, turning at 20 rather than 45 times the speed.
			while(r >= rMin)
			{
				if(e.friend)
					break;
				angle += spd*Time.deltaTime*20*cw;
				angle = Pixel.fixAng(angle);
				fly = Pixel.getDir(angle)*r;
				e.box.myPos = fly;
				yield return new WaitForSeconds(0.01f);
				r += -0.08f;
			}
			r = rMin;
			angle += spd*Time.deltaTime*45*cw;
			fly = Pixel.getDir(angle)*r;
			angle = Pixel.fixAng(angle);
			e.box.myPos = fly;
			ori = (Vector2)e.targetEnemy.box.globalPos;
		}
		yield break;
	}
	
	
	
	//Boss 1 Movement:
	
	public IEnumerator theUroborusMotion(Enemy e)
	{
		// The moveVars layout is: [0] and [1] point ori, [2] angular speed, [3] outer radius, [4]
		// inner radius, [5] direction (1 for +1, else -1), and [6] duration.
		Vector2 ori = new Vector2(e.moveVars[0],e.moveVars[1]);
		float timer = Time.time;
		float spd = e.moveVars[2];
		float rMax = e.moveVars[3];
		float rMin = e.moveVars[4];
		float cw = e.moveVars[5];
		cw = cw == 1 ? 1 : -1;
		
		float r = rMax;
		float angle = Pixel.getAngle(e.box.myPos);
		Vector2 fly;
		// Each cycle shrinks the radius from rMax to rMin at 2 units per second of frame time,
		// holds at rMin, then grows back to rMax, turning all the while.
		while(Time.time-timer <= e.moveVars[6])
		{
			if(e.friend)
				break;
			if(Time.time-timer >= e.moveVars[6])
			{
			}else
			{
				fly = Pixel.getDir(angle)*r;
				angle += spd*Time.deltaTime*45*cw;
				angle = Pixel.fixAng(angle);
				e.box.myPos = fly;
				// Once time is up, continue skips the body together with its yield. The rest of
				// the loop then runs through within one frame, and the check after it leaves the
				// outer loop.
				for(r = rMax; r >= rMin; r -= 2f*Time.deltaTime)
				{
					if(Time.time-timer >= e.moveVars[6])
					{
						continue;
					}
					if(e.friend)
						break;
					fly = Pixel.getDir(angle)*r;
					angle += spd*Time.deltaTime*45*cw;
					angle = Pixel.fixAng(angle);
					e.box.myPos = fly;
					yield return new WaitForSeconds(0.01f);
				}
				
				if(Time.time-timer >= e.moveVars[6])
				{
					break;
				}
				
				if(Time.time-timer >= e.moveVars[6])
				{
					
				}else
				{
                    // About 1000 steps of 1e-6, each waiting at least 0.01 s, keep the enemy
                    // spinning at rMin for roughly 10 s or more.
                    for(r = rMin; r < rMin+0.001f; r += 1e-6f)
					{
						if(Time.time-timer >= e.moveVars[6])
						{
							continue;
						}
						if(e.friend)
							break;
						fly = Pixel.getDir(angle)*r;
						angle += spd*Time.deltaTime*45*cw;
						angle = Pixel.fixAng(angle);
						e.box.myPos = fly;
						
						yield return new WaitForSeconds(0.01f);
					}
					
					if(Time.time-timer >= e.moveVars[6])
					{
					}else
					{
                        for(r = rMin+0.001f; r <= rMax; r += 2f*Time.deltaTime)
						{
							if(Time.time-timer >= e.moveVars[6])
							{
								continue;
							}
							if(e.friend)
								break;
							fly = Pixel.getDir(angle)*r;
							angle += spd*Time.deltaTime*45*cw;
							angle = Pixel.fixAng(angle);
							e.box.myPos = fly;
							yield return new WaitForSeconds(0.01f);
						}
					
						r = rMax;
						
						yield return null;
					}
				}
			}
		
		}
		
		// dir points from the enemy to ori. The loop body runs once, because one 0.01 step already
		// passes the 0.002 margin, so the enemy is placed at -dir * rMin.
		Vector2 dir = (ori - (Vector2)e.box.globalPos).normalized;
		r = rMin;
		while(r <= rMin+0.002f)
		{
			if(e.friend)
				break;
			fly = -dir*r;
			angle += spd*Time.deltaTime*45*cw;
			angle = Pixel.fixAng(Pixel.getAngle(-dir));
			e.box.myPos = fly;
			yield return new WaitForSeconds(0.01f);
			r += 0.01f;
		}
		// Marks the behaviour finished once the motion ends, whether by time or by e.friend.
		e.behaviorActive = false;
		yield break;
	}
	public IEnumerator theUroborusMotionSub(Enemy e)
	{
		// Runs the same motion as theUroborusMotion, with two differences. At the start a boss
		// enemy loses its boss flag and dm.wm.bossCount drops by one. If targetEnemy is null, the
		// coroutine ends at once and leaves behaviorActive unchanged.
		Vector2 ori = new Vector2(e.moveVars[0],e.moveVars[1]);
		float timer = Time.time;
		float spd = e.moveVars[2];
		float rMax = e.moveVars[3];
		float rMin = e.moveVars[4];
		float cw = e.moveVars[5];
		cw = cw == 1 ? 1 : -1;
		
		float r = rMax;
		float angle = Pixel.getAngle(e.box.myPos);
		if(e.p.boss)
		{
			e.p.boss = false;
			dm.wm.bossCount --;
		}
		Vector2 fly;
        while(Time.time-timer <= e.moveVars[6])
		{
            
            if(e.targetEnemy == null)
            {
                Debug.Log("break");
                yield break;
            }
			if(e.friend)
				break;
			if(Time.time-timer >= e.moveVars[6])
			{
			}else
			{
				fly = Pixel.getDir(angle)*r;
				angle += spd*Time.deltaTime*45*cw;
				angle = Pixel.fixAng(angle);
				e.box.myPos = fly;
				for(r = rMax; r >= rMin; r -= 2f*Time.deltaTime)
				{
					if(Time.time-timer >= e.moveVars[6])
					{
						continue;
					}
					if(e.friend)
						break;
					fly = Pixel.getDir(angle)*r;
					angle += spd*Time.deltaTime*45*cw;
					angle = Pixel.fixAng(angle);
					e.box.myPos = fly;
					yield return new WaitForSeconds(0.01f);
				}
				
				if(Time.time-timer >= e.moveVars[6])
				{
					break;
				}
				
				if(Time.time-timer >= e.moveVars[6])
				{
					
				}else
				{
                    for(r = rMin; r < rMin+0.001f; r += 1e-6f)
					{
						if(Time.time-timer >= e.moveVars[6])
						{
							continue;
						}
						if(e.friend)
							break;
						fly = Pixel.getDir(angle)*r;
						angle += spd*Time.deltaTime*45*cw;
						angle = Pixel.fixAng(angle);
						e.box.myPos = fly;
						
						yield return new WaitForSeconds(0.01f);
					}
					
					if(Time.time-timer >= e.moveVars[6])
					{
					}else
					{
                        for(r = rMin+0.001f; r <= rMax; r += 2f*Time.deltaTime)
						{
							if(Time.time-timer >= e.moveVars[6])
							{
								continue;
							}
							if(e.friend)
								break;
							fly = Pixel.getDir(angle)*r;
							angle += spd*Time.deltaTime*45*cw;
							angle = Pixel.fixAng(angle);
							e.box.myPos = fly;
							yield return new WaitForSeconds(0.01f);
						}
					
						r = rMax;
						
						yield return null;
					}
				}
			}
		
		}
		
		Vector2 dir = (ori - (Vector2)e.box.globalPos).normalized;
		r = rMin;
		while(r <= rMin+0.002f)
		{
			if(e.friend)
				break;
			fly = -dir*r;
			angle += spd*Time.deltaTime*45*cw;
			angle = Pixel.fixAng(Pixel.getAngle(-dir));
			e.box.myPos = fly;
			yield return new WaitForSeconds(0.01f);
			r += 0.01f;
		}
		e.behaviorActive = false;
		yield break;
	}
	
	//Boss 2 Movement
	
	public IEnumerator ShurikenMain(Enemy e)
	{
		// The moveVars layout is: [0] duration and [1] speed. The enemy starts moving down and
		// bounces between y = -yBound + 2 and yBound - 2.
		float startTime = Time.time;
		e.setLinear(-Vector2.up*e.moveVars[1],Vector2.zero);
		Debug.Log("I'm working?");
		while(Time.time-startTime < e.moveVars[0])
		{
			// The velocity test flips only while the enemy is still heading outward, so it does
			// not flip again every frame inside the 2-unit margin; e.g. with yBound 5, a downward
			// move flips once below -3.
			if(e.box.myPos.y < -DungeonMaster.yBound+2 && e.getV().y < 0 || e.box.myPos.y > DungeonMaster.yBound-2 && e.getV().y > 0)
			{
				e.flipV();
				Debug.Log("I'm working!");
			}
			yield return null;
		}
		// The last velocity stays in place when the time runs out.
		yield break;
	}
	
	//Boss 3 Movement:
	
	public IEnumerator doubleRainbowMainBodies(Enemy e)
	{
		// The moveVars layout is: [0] duration, counted from the start including the approach, [1]
		// speed, [2] inset from the side bounds, and [3] direction, 1 for +1 and anything else -1.
		Vector2 PointStop = new Vector2(0,0);
		float startTime = Time.time;
		float spd = e.moveVars[1];
		float r = 0.2f;
		float rZero = 0f;
		float rMin = 0.5f;
		float rMax = 1f;
		float cw = e.moveVars[3];
		cw = cw == 1 ? 1 : -1;
		Vector2 dir;
		// Moves horizontally toward x = 0 while outside the inset bounds, e.g. xBound 8 and inset
		// 3 move it while x >= 5 or x <= -5. The bound test uses myPos, and the direction uses
		// globalPos.
		while(e.box.myPos.x - (DungeonMaster.xBound - e.moveVars[2]) >= 0)
		{
			dir = new Vector2(PointStop.x - e.box.globalPos.x,0).normalized;
			e.setLinear(dir*e.moveVars[1],Vector2.zero);
			yield return null;
		}
		while(e.box.myPos.x - (-DungeonMaster.xBound + e.moveVars[2]) <= 0)
		{
			dir = new Vector2(PointStop.x - e.box.globalPos.x,0).normalized;
			e.setLinear(dir*e.moveVars[1],Vector2.zero);
			yield return null;
		}
		e.setLinear(Vector2.zero,Vector2.zero);
		yield return new WaitForSeconds(0.75f);
		float rPit = (PointStop - (Vector2)e.box.globalPos).sqrMagnitude;
		float rAct = Mathf.Sqrt(rPit);
		float angle = Pixel.getAngle(e.box.myPos);
		Vector2 fly = Pixel.getDir(angle)*r;
		angle = Pixel.fixAng(angle);
		e.box.myPos = fly;
		// The angle is not advanced here, so the enemy travels straight in to radius 0 at 0.007
		// per 0.01 s, then straight out to 0.5 on the same ray. From rAct = 5 the inward leg takes
		// about 715 steps.
		for(r = rAct; r >= rZero; r -= 0.007f)
		{
			if(e.friend)
				break;
			fly = Pixel.getDir(angle)*r;
			angle = Pixel.fixAng(angle);
			e.box.myPos = fly;
			yield return new WaitForSeconds(0.01f);
		}
		r = rZero;
		for(r = rZero; r <= rMin; r += 0.007f)
		{
			if(e.friend)
				break;
			fly = Pixel.getDir(angle)*r;
			angle = Pixel.fixAng(angle);
			e.box.myPos = fly;
			yield return new WaitForSeconds(0.01f);
		}
		r = rMin;
		yield return new WaitForSeconds(0.25f);
		// Each cycle re-reads the angle from the position, widens from 0.5 to 1 in 0.0005 steps
		// while turning one way, then narrows back while turning the other way: 1000 steps per
		// leg, at least 10 s each.
		while(Time.time-startTime < e.moveVars[0])
		{
			angle = Pixel.getAngle(e.box.myPos);
			fly = Pixel.getDir(angle)*r;
			angle += spd*Time.deltaTime*50*cw;
			angle = Pixel.fixAng(angle);
			e.box.myPos = fly;
			
			r = rMin;
			while(r <= rMax)
			{
				if(e.friend)
					break;
				fly = Pixel.getDir(angle)*r;
				angle += spd*Time.deltaTime*50*cw;
				angle = Pixel.fixAng(angle);
				e.box.myPos = fly;
				yield return new WaitForSeconds(0.01f);
				r += 0.0005f;
			}
			r = rMax;
			while(r >= rMin)
			{
				if(e.friend)
					break;
				fly = Pixel.getDir(angle)*r;
				angle += spd*Time.deltaTime*50*(-cw);
				angle = Pixel.fixAng(angle);
				e.box.myPos = fly;
				yield return new WaitForSeconds(0.01f);
				r -= 0.0005f;
			}
			yield return null;
		}
		// Finally pushes the enemy horizontally away from x = 0 at the same speed, re-setting the
		// velocity each frame while the loop condition holds.
		while(PointStop.x - e.box.myPos.x >= 0)
		{
			dir = new Vector2(PointStop.x - e.box.globalPos.x,0).normalized;
			e.setLinear(-dir*e.moveVars[1],Vector2.zero);
			yield return null;
		}
		while(PointStop.x - e.box.myPos.x <= 0)
		{
			dir = new Vector2(PointStop.x - e.box.globalPos.x,0).normalized;
			e.setLinear(-dir*e.moveVars[1],Vector2.zero);
			yield return null;
		}
		yield break;
	}
	public IEnumerator theRainbowArc(Enemy e)
	{
		// The moveVars layout is: [0] duration, counted from the start, [1] angular speed, [2]
		// inner radius, [3] outer radius, and [4] direction, 1 for +1 and anything else -1. rMaxS
		// lies 4 beyond the outer radius.
		float timer = Time.time;
		float spd = e.moveVars[1];
		float rMax = e.moveVars[3];
		float rMaxS = e.moveVars[3]+4f;
		float rMinS = e.moveVars[2];
		float cw = e.moveVars[4];
		cw = cw == 1 ? 1 : -1;
		float r = rMaxS;
		Vector2 screenOri = new Vector2(0,0);
		float angle = Pixel.getAngle(e.box.myPos);
		Vector2 fly = Pixel.getDir(angle)*r;
		angle += spd*Time.deltaTime*5*cw;
		angle = Pixel.fixAng(angle);
		e.box.myPos = fly;
		r = rMaxS;
		// Drops in a straight line from rMaxS to rMinS by 0.1 per step; e.g. outer 3 and inner 1
		// go from 7 to 1 in about 60 steps.
		while(r >= rMinS)
		{
			if(e.friend)
				break;
			fly = Pixel.getDir(angle)*r;
			angle = Pixel.fixAng(angle);
			e.box.myPos = fly;
			yield return new WaitForSeconds(0.01f);
			r -= 0.1f;
		}
		yield return new WaitForSeconds(1f);
		while(Time.time-timer <= e.moveVars[0])
		{
			if(e.friend)
				break;
			if(Time.time-timer > e.moveVars[0])
			{
				break;
			}
			fly = Pixel.getDir(angle)*r;
			angle += spd*Time.deltaTime*1.25f*cw;
			angle = Pixel.fixAng(angle);
			e.box.myPos = fly;
			r = rMinS;
			// Swings out to rMax by 0.004 per step while turning one way, then back to rMinS while
			// turning the other, so the enemy rocks along an arc. Going from 1 to 3 takes 500
			// steps, at least 5 s per leg. The time check inside each leg can stop it mid-swing.
			while(r <= rMax)
			{
				if(e.friend)
					break;
				if(Time.time-timer > e.moveVars[0])
				{
					break;
				}
				fly = Pixel.getDir(angle)*r;
				angle += spd*Time.deltaTime*1.25f*cw;
				angle = Pixel.fixAng(angle);
				e.box.myPos = fly;
				yield return new WaitForSeconds(0.01f);
				r += 0.004f;
			}
			r = rMax;
			while(r >= rMinS)
			{
				if(e.friend)
					break;
				if(Time.time-timer > e.moveVars[0])
				{
					break;
				}
				fly = Pixel.getDir(angle)*r;
				angle -= spd*Time.deltaTime*1.25f*cw;
				angle = Pixel.fixAng(angle);
				e.box.myPos = fly;
				yield return new WaitForSeconds(0.01f);
				r += -0.004f;
			}
			r = rMinS;
			yield return null;
		}
		// At the end dir points at the origin, so -dir * 4 sends the enemy away from it.
		Vector2 dir = (screenOri - (Vector2)e.box.globalPos).normalized;
		e.setLinear(-dir*4f,Vector2.zero);
		yield break;
	}
	
	
}
