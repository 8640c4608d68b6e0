/*
 * Runs Spawner-driven attack patterns as coroutines that either fire Bullets or spawn small Enemy
 * "pixels". Every public pattern sets s.behaviorActive, runs s.numShots volleys of (mostly)
 * s.bulletsPerShot items, waits s.shotLag between volleys but not after the last, then clears the
 * flag and calls s.invokeFire. Bullet patterns take each bullet from bgod.shoot, record it in
 * s.shotsFired, optionally clone s.modelBullet, then place and activate it. Pixel patterns spawn
 * through lonePix, clone s.modelEnemy and set velocity and weapons. When modelEnemy is null, a
 * pixel pattern clears the flag and ends without invokeFire. followShot and Shootaway are helper
 * coroutines that patterns start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class SpawnGod : MonoBehaviour {

	/// <summary>
	/// Fires one bullet per shot, aimed at the player, or straight up if there is none. A shot on a
	/// blocked side hits `continue`, which also skips that shot's shotLag wait, so the next shot
	/// follows at once.
	/// </summary>
	public IEnumerator fireoffPlayer(Spawner s) {
		s.behaviorActive = true;

		PlayerMovement p = null;

		if(DungeonMaster.dm.getPlayer() != null)
			p = DungeonMaster.dm.getPlayer();

		float offAng = s.initialAngle;

		for (int i = 0; i < s.numShots; i++) {
			Vector2 dir;

			if(DungeonMaster.dm.getPlayer() != null) {
				// A player who came after the series began is taken as its target.
				p ??= DungeonMaster.dm.getPlayer();
				dir = (p.e.box.globalPos - s.e.box.globalPos).normalized;
			} else
				dir = Vector2.up;

			// The aim angle is turned by a growing offset. Example: initialAngle 5, deltaAngle 10,
			// i = 2 gives aim + 25.
			float a = Pixel.getAngle(dir) + s.deltaAngle * i + offAng;

			if (s.friendly)
				a += 180;

			if (s.e != null && s.e.p.blocked(Pixel.getSide(a)))
				continue;

			DungeonMaster.dm.ePool.shootAnim(s.e, a, s.friendly);
			Bullet b = bgod.shoot(s);
			s.shotsFired.Add(b);

			if (s.modelBullet != null) {
				b.clone(s.modelBullet);
			}

			// The spawn point sits on a ring of radius radiusShot + i * deltaRadius, so it moves
			// out with each shot. Example: 1 + 2 * 0.5 = 2 units at i = 2. setLinear still gets
			// the unrotated aim vector dir.
			b.globalPos = Pixel.getDir(a) * (s.radiusShot + i * s.deltaRadius);
			b.globalPos += s.e.box.globalPos;
			b.ptTarget = b.globalPos;
			b.angle = a;
			b.target = s.e.box;
			b.setLinear(dir, -dir);
			b.activate();

			// With numShots 3, it waits only after i = 0 and i = 1, so invokeFire follows the last
			// shot directly.
			if(s.numShots - 1 > i) yield return new WaitForSeconds(s.shotLag);
		}

		s.behaviorActive = false;
		s.invokeFire();
	}

	public IEnumerator Dradetix_bulletAccel(Spawner s) {
		s.behaviorActive = true;

		for (int i = 0; i < s.numShots; i++) {
			for (int j = 0; j < s.bulletsPerShot; j++) {
				// The angle depends on i + j, so bullet j of volley i shares its angle with bullet
				// j - 1 of volley i + 1. Example: deltaAngle 15, i = 1, j = 2 gives +45.
				float a = s.angle + s.initialAngle + s.deltaAngle * (i + j);

				if (s.e != null && s.e.p.blocked(Pixel.getSide(a)))
					continue;

				// The unit vector for angle a in degrees. It sets both the placement and the
				// motion of the bullet.
				Vector2 dir = new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad));

				DungeonMaster.dm.ePool.shootAnim(s.e, a, s.friendly);
				Bullet b = bgod.shoot(s);
				s.shotsFired.Add(b);

				if (s.modelBullet != null) {
					b.clone(s.modelBullet);
				}

				b.globalPos = dir * (s.radiusShot + i * s.deltaRadius);
				b.globalPos += s.e.box.globalPos;
				b.ptTarget = b.globalPos;
				b.angle = a;
				b.target = s.e.box;
				b.setLinear(dir, -dir);
				b.activate();
			}

			if(s.numShots - 1 > i) yield return new WaitForSeconds(s.shotLag);
		}

		s.behaviorActive = false;
		s.invokeFire();
	}

	

	public IEnumerator Dradetix_homingBullet(Spawner s) {
		s.behaviorActive = true;

		
		for (int i = 0; i < s.numShots; i++) {
			Vector2 dir;

			// The aim is taken once per volley. Every bullet in the volley is placed and moved
			// along dir, and a only affects the animation, the block check and b.angle.
			if(egod.dm.getPlayer() != null)
				dir = (egod.dm.getPlayer().e.box.globalPos - s.e.box.globalPos).normalized;
			else
				dir = Vector2.up;

			for (int j = 0; j < s.bulletsPerShot; j++) {
				float a = s.angle + s.initialAngle + s.deltaAngle * (i + j);

				if (s.e != null && s.e.p.blocked(Pixel.getSide(a)))
					continue;

				DungeonMaster.dm.ePool.shootAnim(s.e, a, s.friendly);
				Bullet b = bgod.shoot(s);
				s.shotsFired.Add(b);

				if (s.modelBullet != null) {
					b.clone(s.modelBullet);
				}

				b.globalPos = dir * (s.radiusShot + i * s.deltaRadius);
				b.globalPos += s.e.box.globalPos;
				b.ptTarget = b.globalPos;
				b.angle = a;
				b.target = s.e.box;
				b.setLinear(dir, -dir);
				b.activate();
			}

			if(s.numShots - 1 > i) yield return new WaitForSeconds(s.shotLag);

		}

		s.behaviorActive = false;
		s.invokeFire();
	}

	/// <summary>
	/// Every 0.25 s, points l2's velocity at l's current position at the given speed. It stops once
	/// either bullet is no longer activated.
	/// </summary>
	IEnumerator followShot(Bullet l, Bullet l2, float speed) {
		while(l.activated)
		{
			Vector2 dir = (l.globalPos - l2.globalPos).normalized;
			l2.setLinear(dir*speed,Vector2.zero);
			
			yield return new WaitForSeconds(.25f);
			if(!l.activated || !l2.activated)
			break;
		}
	}

	public IEnumerator Cyvoro_homingBullet(Spawner s) {
		s.behaviorActive = true;
		// The number of trailing bullets that follow each main bullet.
		int pixNum = 10;
		// Read once, so the steering loop below measures 1.75 s from the start of the coroutine,
		// not from each bullet.
		float timerFollow = Time.time;

		for (int i = 0; i < s.numShots; i++) {
			// Stays Vector2.one (not normalized) when there is no player. It becomes up when the
			// player component is disabled.
			Vector2 dir = Vector2.one;
			
			PlayerMovement player = egod.dm.getPlayer ();
			if(player!=null&&player.e!=null)
			{
				if(player.enabled)
					dir = ((Vector2)player.e.box.globalPos - (Vector2)s.e.box.globalPos).normalized;
				else
				{
					Debug.Log ("going up"); 
					dir = Vector2.up;
				}
			}

			for (int j = 0; j < s.bulletsPerShot; j++) {
				float a = s.angle + s.initialAngle + s.deltaAngle * (i + j);

				if (s.e != null && s.e.p.blocked(Pixel.getSide(a)))
					continue;

				DungeonMaster.dm.ePool.shootAnim(s.e, a, s.friendly);
				s.e.chargeSound = 2;
				Bullet b = bgod.shoot(s);
				
				s.shotsFired.Add(b);

				if (s.modelBullet != null) {
					b.clone(s.modelBullet);
				}
				
				b.globalPos = dir * (s.radiusShot + i * s.deltaRadius);
				b.globalPos += s.e.box.globalPos;
				b.ptTarget = b.globalPos;
				b.angle = a;
				b.target = s.e.box;
				b.setLinear(dir, -dir);
				StartCoroutine(growShotV7(b,.05f,.20f,.002f));
				b.activate();

				// Ten trailers are spawned 0.05 s apart, about 0.5 s in all. Each is larger than
				// the last: radius .05 + k/500, from .052 at k = 1 to .07 at k = 10. Each chases
				// the main bullet b at 3.75 through followShot.
				for(int k=1;k<=pixNum;k++)
				{
					Bullet b1 = bgod.shoot(s);
					s.shotsFired.Add(b1);
					
					b1.globalPos = dir * (s.radiusShot + i * s.deltaRadius);
					b1.globalPos += s.e.box.globalPos;
					b1.ptTarget = b1.globalPos;
					b1.angle = a;
					b1.target = s.e.box;
					b1.setLinear(dir, -dir);

					b1.setRadius(.05f+k/500f);
					b1.lifeTime = s.modelBullet.lifeTime;

					StartCoroutine(followShot(b,b1,3.75f));
					b1.activate();

					yield return new WaitForSeconds(.05f);
					// If b was disabled during the wait, the trailer just spawned is switched off.
					if(!b.enabled)
					{
						b1.deactivate();
					}

				}

				player = DungeonMaster.dm.getPlayer();
				// Every 0.25 s, steers b toward the player at 3.75 while the shared timer allows.
				// This blocks the next bullet of the volley until it ends.
				while(Time.time-timerFollow<=1.75f)
				{
					if(player != null && player.e != null)
					{
						dir = ((Vector2)player.e.box.globalPos - (Vector2)b.myPos).normalized;
						b.setLinear(dir*3.75f, -dir);
					}
					yield return new WaitForSeconds(.25f);
				}
			}

			if(s.numShots - 1 > i) yield return new WaitForSeconds(s.shotLag);

		}

		s.behaviorActive = false;
		s.invokeFire();
	}

	/// <summary>
	/// Like the accelerating pattern, but each bullet is parented to the spawner's box.
	/// </summary>
	public IEnumerator Dradetix_followBullet(Spawner s) {
		s.behaviorActive = true;

		for (int i = 0; i < s.numShots; i++) {
			for (int j = 0; j < s.bulletsPerShot; j++) {
				float a = s.angle + s.initialAngle + s.deltaAngle * (i + j);

				if (s.e != null && s.e.p.blocked(Pixel.getSide(a)))
					continue;

				DungeonMaster.dm.ePool.shootAnim(s.e, a, s.friendly);
				Bullet b = bgod.shoot(s);
				s.shotsFired.Add(b);

				if (s.modelBullet != null) {
					b.clone(s.modelBullet);
				}

				Vector2 dir = new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad));
				b.globalPos = dir * (s.radiusShot + i * s.deltaRadius);
				b.globalPos += s.e.box.globalPos;
				b.ptTarget = b.globalPos;
				b.angle = a;
				b.target = s.e.box;
				b.setLinear(dir, -dir);
				b.setParent(s.e.box); //Making bullets follow their parent
				b.activate();

			}

			if(s.numShots - 1 > i) yield return new WaitForSeconds(s.shotLag);

		}

		s.behaviorActive = false;
		s.invokeFire();
	}

	public IEnumerator outInCircular(Spawner s) {
		s.behaviorActive = true;

		// Captured once, so the ring stays centred on where the spawner stood when the pattern
		// began.
		Vector3 target1 = s.e.box.globalPos;
		for (int i = 0; i < s.numShots; i++) {
			for (int j = 0; j < s.bulletsPerShot; j++) {
				// Only i sets the angle, so all bulletsPerShot bullets of one volley share one
				// angle and one point.
				float a = s.angle + s.initialAngle + s.deltaAngle * i;

				if (s.e != null && s.e.p.blocked(Pixel.getSide(a)))
					continue;

				DungeonMaster.dm.ePool.shootAnim(s.e, a, s.friendly);
				Bullet b = bgod.shoot(s);
				s.shotsFired.Add(b);

				if (s.modelBullet != null) {
					b.clone(s.modelBullet);
				}

				//Bullets in circular way around the target place which is decided at the start of the spawn
				b.myPos = new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad)) * (s.radiusShot+i*s.deltaRadius);

				b.myPos += target1;
				b.setParent(s.e.box); //Making bullets follow their parent
				b.ptTarget = b.myPos;
				// The delays are staggered so every bullet's start lines up. Volley i fires at i *
				// shotLag, and adding 1 + (numShots - i) * shotLag gives 1 + numShots * shotLag
				// for all. Example: numShots 4, shotLag 0.2 gives delays 1.8 to 1.2, all ending at
				// 1.8.
				b.startDelay = 1f + (s.numShots - i)*s.shotLag;
				b.target = s.e.box;
				b.angle = a;
				b.activate();
			}

			if(s.numShots - 1 > i) yield return new WaitForSeconds(s.shotLag);

		}

		s.behaviorActive = false;
		s.invokeFire();
		// Changed after invokeFire and kept on the Spawner, so the next run of this pattern is
		// turned a quarter turn.
		s.initialAngle += 90;
	}

	public IEnumerator growingCirclePix(Spawner s) {

		s.behaviorActive = true;

		PlayerMovement player = DungeonMaster.dm.getPlayer();

		if(s.modelEnemy == null)
		{
			s.behaviorActive = false;
			yield break;
		}

		// Waits one frame at a time until a player exists. `!player` uses Unity's object truth
		// test.
		while(!player)
		{
			yield return null;
			player = DungeonMaster.dm.getPlayer();
		}

		for (int i = 0; i < s.numShots; i++) {
			player = DungeonMaster.dm.getPlayer();
			for (int j = 0; j < s.bulletsPerShot; j++) {
				// Only j sets the angle, so every volley repeats the same angles on a ring that
				// grows by deltaRadius. Example: 8 pixels with deltaAngle 45 form a full circle.
				float a = s.initialAngle + s.deltaAngle * j;

				Vector2 pos = new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad)) * (s.radiusShot + i * s.deltaRadius);
				pos += (Vector2)s.e.box.globalPos;

				Vector2 dir = Vector2.one;

				if(DungeonMaster.dm.playerExists())
					dir = (new Vector2(0, player.e.box.globalPos.y) - new Vector2(0 , s.e.box.globalPos.y)).normalized;

				Enemy e = egod.dm.wm.pix.lonePix.spawn(s.modelEnemy.p.type,pos,dir,s.modelEnemy.moveT,s.modelEnemy.weapT);
				e.clone(s.modelEnemy);
				e.setLinear(dir*3.75f, Vector2.zero);

				DungeonMaster.dm.ePool.spawn(s.e,pos);

				e.activate();
			}

			if(s.numShots - 1 > i) yield return new WaitForSeconds(s.shotLag);

		}

		s.behaviorActive = false;
		s.invokeFire();
	}


	public IEnumerator HgrowingCirclePix(Spawner s) {

		s.behaviorActive = true;

		Enemy p = null;
		p = s.e.targetEnemy;
		if(s.modelEnemy == null)
		{
			s.behaviorActive = false;
			yield break;
		}

		for (int i = 0; i < s.numShots; i++) {
			for (int j = 0; j < s.bulletsPerShot; j++) {
				float timer = Time.time;
				// Points away from the spawner's targetEnemy, whose position is read again for
				// each pixel.
				Vector2 dir = -(p.box.myPos - s.e.box.globalPos).normalized;

				int forwardSide = Pixel.getSide(dir);

				// j is not used, so the pixels of one volley share a spawn point and differ only
				// by their random kind.
				float a = Pixel.getAngle(dir) + s.deltaAngle * i;
				
				Vector2 pos = new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad)) * (s.radiusShot + i * s.deltaRadius);
				pos += (Vector2)s.e.box.globalPos;
				
				// The int Range excludes 4, so it yields 0 to 3. Kinds 0 and 1 each come a quarter
				// of the time; 2 and 3 both fall to the last branch, half of the time.
				int RandomPix = Random.Range(0, 4);


				Enemy e;
				if(RandomPix == 0)
				{
				e = egod.dm.wm.pix.lonePix.spawn(7,pos,dir,102,s.modelEnemy.weapT);
				
				e.clone(s.modelEnemy);
				e.setMVs(new float[]{s.angularA});
				e.setLinear(dir*s.modelEnemy.fireRate, Vector2.zero);
				}
				else if (RandomPix == 1)
				{
				e = egod.dm.wm.pix.lonePix.spawn(1,pos,dir,1,149);
				
				e.clone(s.modelEnemy);
				e.setMVs(new float[]{s.angularA*.65f});
				e.setLinear(dir*3.5f, Vector2.zero);
				}
				
				else 
				{
				e = egod.dm.wm.pix.lonePix.spawn(6,pos,dir,1,149);

				// Runs on the sgod object. It aims this pixel's fifth weapon once the pixel gets a
				// parent.
				DungeonMaster.dm.sgod.StartCoroutine(Shootaway(e));
				
				e.clone(s.modelEnemy);
				e.setMVs(new float[]{s.angularA*.5f});
				e.setLinear(dir*3.5f, Vector2.zero);
				}
				
				DungeonMaster.dm.ePool.spawn(s.e,pos);

				e.activate();
			}

			if(s.numShots - 1 > i) yield return new WaitForSeconds(s.shotLag);

		}

		s.behaviorActive = false;
		s.invokeFire();
	}
	/// <summary>
	/// Polls every 0.1 s until the box has a parent. It then sets weapon 4's angle from the vector
	/// pointing from the player's transform to the enemy.
	/// </summary>
	public static IEnumerator Shootaway(Enemy e)
	{
		while(e.box.parent == null)
			yield return new WaitForSeconds(.1f);		
		e.weapons[4].setInitialAngle(Pixel.getAngle(e.box.myPos-DungeonMaster.dm.getPlayer().t.position));
	}
	
	public IEnumerator dirPix(Spawner s) {

		s.behaviorActive = true;

		if(s.modelEnemy == null)
		{
			s.behaviorActive = false;
			yield break;
		}

		for (int i = 0; i < s.numShots; i++) {
			for (int j = 0; j < s.bulletsPerShot; j++) {
				// The angle comes from j, and the ring is centred on the spawner's myPos rather
				// than its globalPos.
				float a = s.initialAngle + s.deltaAngle*j;

				Vector2 pos = new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad)) * (s.radiusShot + i * s.deltaRadius);
				pos += (Vector2)s.e.box.myPos;

				Vector2 dir = new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad));

				Enemy e = egod.dm.wm.pix.lonePix.spawn(s.modelEnemy.p.type,pos,dir,s.modelEnemy.moveT,s.modelEnemy.weapT);
				e.clone(s.modelEnemy);
				e.setLinear(new Vector2(s.modelEnemy.moveVars[0],s.modelEnemy.moveVars[1])*s.modelEnemy.fireRate+(s.e.p.root != null ? s.e.p.root.me.getV().y*Vector2.up : Vector2.zero), Vector2.zero);
				e.weapons[4].initialAngle = 180;
				e.setLinear(new Vector2(s.modelEnemy.moveVars[0],s.modelEnemy.moveVars[1])*s.modelEnemy.fireRate, Vector2.zero);
				e.weapons[4].initialAngle = -s.initialAngle;
				e.weapons[4].fireRate = 0.8f;

				DungeonMaster.dm.ePool.spawn(s.e,pos);

				e.activate();
			}

			if(s.numShots - 1 > i) yield return new WaitForSeconds(s.shotLag);

		}

		s.behaviorActive = false;
		s.invokeFire();
	}

	public IEnumerator dirPixEquator(Spawner s) {

		s.behaviorActive = true;

		if(s.modelEnemy == null)
		{
			s.behaviorActive = false;
			yield break;
		}

		for (int i = 0; i < s.numShots; i++) {
			for (int j = 0; j < s.bulletsPerShot; j++) {
				float a = s.initialAngle + s.deltaAngle*j;

				// Each radius gets a random extra in [-0.5, 1]. Example: radiusShot 3 gives 2.5 to
				// 4 at i = 0.
				Vector2 pos = new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad)) * (s.radiusShot + i * s.deltaRadius + Random.Range(-.5f,1f));
				pos += (Vector2)s.e.box.myPos;

				Vector2 dir = new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad));

				Enemy e = egod.dm.wm.pix.lonePix.spawn(s.modelEnemy.p.type,pos,dir,s.modelEnemy.moveT,s.modelEnemy.weapT);
				e.clone(s.modelEnemy);
				// A pixel above y = 0 moves down and one at or below moves up, at
				// modelEnemy.fireRate speed.
				e.setLinear((pos.y > 0 ? -Vector2.up : Vector2.up)*s.modelEnemy.fireRate, Vector2.zero);
				e.weapons[4].initialAngle = -s.initialAngle;
				e.weapons[4].fireRate = 0.8f;

				DungeonMaster.dm.ePool.spawn(s.e,pos);

				e.activate();
			}

			if(s.numShots - 1 > i) yield return new WaitForSeconds(s.shotLag);

		}

		s.behaviorActive = false;
		s.invokeFire();
	}

	
	public IEnumerator weavergreendirPix(Spawner s) {

		s.behaviorActive = true;

		if(s.modelEnemy == null)
		{
			s.behaviorActive = false;
			yield break;
		}

		for (int i = 0; i < s.numShots; i++) {
			for (int j = 0; j < s.bulletsPerShot; j++) {
				float a = s.initialAngle + s.deltaAngle*j;
				
				// The position is sampled 0.1 s apart, which delays each pixel by 0.1 s. oldpos -
				// newpos points opposite the spawner's motion.
				Vector2 oldpos = s.e.box.globalPos;
				yield return new WaitForSeconds(.1f);
				Vector2 newpos = s.e.box.globalPos;

				Vector2 pos = (oldpos - newpos).normalized;
				// Turns that backward vector a quarter turn to one side of the path. Example: a
				// spawner moving right gives (-1, 0); angularA 0 turns it to (0, 1), above the
				// path, and any other value to (0, -1). A spawner that did not move gives zero, so
				// the pixel spawns at its centre.
				if(s.angularA==0)
					pos = new Vector2(pos.y, -pos.x);
				else
					pos = new Vector2(-pos.y, pos.x);
				pos += (Vector2)s.e.box.globalPos;

				Enemy e = egod.dm.wm.pix.lonePix.spawn(s.modelEnemy.p.type,pos,Vector2.zero,s.modelEnemy.moveT,s.modelEnemy.weapT);
				
				// The pixel moves outward from the spawner at speed 3, and weapon 0 is aimed the
				// same way.
				Vector2 dir = (e.box.globalPos - s.e.box.globalPos).normalized*3;
				e.clone(s.modelEnemy);
				e.setLinear(dir, Vector2.zero);
				e.weapons[0].initialAngle = Pixel.getAngle(dir);
				e.weapons[0].fireRate = 0.8f;

				DungeonMaster.dm.ePool.spawn(s.e,pos);
				e.activate();
			}

			if(s.numShots - 1 > i) yield return new WaitForSeconds(s.shotLag);

		}

		s.behaviorActive = false;
		s.invokeFire();
	}

	
	public IEnumerator theGriddirPix(Spawner s) {

		s.behaviorActive = true;

		if(s.modelEnemy == null)
		{
			s.behaviorActive = false;
			yield break;
		}

		for (int i = 0; i < s.numShots; i++) {
			for (int j = 0; j < s.bulletsPerShot; j++) {
				float a = s.initialAngle + s.deltaAngle*j;

				Vector2 pos = new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad)) * (s.radiusShot + i * s.deltaRadius);
				pos += (Vector2)s.e.box.globalPos;

				Vector2 dir = new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad));

				Enemy e = egod.dm.wm.pix.lonePix.spawn(s.modelEnemy.p.type,pos,dir,s.modelEnemy.moveT,s.modelEnemy.weapT);
				e.clone(s.modelEnemy);
				// The velocity is moveVars[0..1] scaled by fireRate, plus the vertical velocity of
				// the root's "me" when the spawner has a root.
				e.setLinear(new Vector2(s.modelEnemy.moveVars[0],s.modelEnemy.moveVars[1])*s.modelEnemy.fireRate+(s.e.p.root != null ? s.e.p.root.me.getV().y*Vector2.up : Vector2.zero), Vector2.zero);
				e.weapons[4].fireRate = 0.8f;
				e.weapons[4].setBulletSpeed(5f);

				DungeonMaster.dm.ePool.spawn(s.e,pos);
				e.activate();
			}

			if(s.numShots - 1 > i) yield return new WaitForSeconds(s.shotLag);

		}

		s.behaviorActive = false;
		s.invokeFire();
	}

	
	public IEnumerator RainbowdirPix(Spawner s) {

		s.behaviorActive = true;

		if(s.modelEnemy == null)
		{
			s.behaviorActive = false;
			yield break;
		}
		
		// Waits frame by frame until the spawner's x leaves [-3.5, 3.5].
		while(s.e.box.globalPos.x <= 3.5f && s.e.box.globalPos.x >= -3.5f)
			yield return null;

		for (int i = 0; i < s.numShots; i++) {
			for (int j = 0; j < s.bulletsPerShot; j++) {
				float a = s.initialAngle + s.deltaAngle*j;

				Vector2 pos = new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad)) * (s.radiusShot + i * s.deltaRadius);
				pos += (Vector2)s.e.box.globalPos;

				Vector2 dir = new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad));


				Enemy e = egod.dm.wm.pix.lonePix.spawn(s.modelEnemy.p.type,pos,dir,s.modelEnemy.moveT,s.modelEnemy.weapT);
				e.clone(s.modelEnemy);
				// Every pixel moves right at speed 5, whatever its ring angle.
				e.setLinear(new Vector2 (1, 0)*5, Vector2.zero);
				e.weapons[0].initialAngle = 180;
				e.weapons[0].fireRate = 0.8f;

				DungeonMaster.dm.ePool.spawn(s.e,pos);
				e.activate();
			}

			if(s.numShots - 1 > i) yield return new WaitForSeconds(s.shotLag);

		}

		s.behaviorActive = false;
		s.invokeFire();
	}

	
	public IEnumerator WeaverdirPix(Spawner s) {

		s.behaviorActive = true;

		if(s.modelEnemy == null)
		{
			s.behaviorActive = false;
			yield break;
		}

		for (int i = 0; i < s.numShots; i++) {
			for (int j = 0; j < s.bulletsPerShot; j++) {
				float a = s.initialAngle + s.deltaAngle*j;
				
				Vector2 oldpos = s.e.box.globalPos;
				yield return new WaitForSeconds(.1f);
				Vector2 newpos = s.e.box.globalPos;

				// One unit behind the spawner's motion. The pixel is given zero velocity, so it
				// stays there.
				Vector2 pos = (oldpos - newpos).normalized;
				
				pos += (Vector2)s.e.box.globalPos;

				Vector2 dir = new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad));
				DungeonMaster.dm.ePool.spawn(s.e,pos);
				Enemy e = egod.dm.wm.pix.lonePix.spawn(1,pos,dir, 111, 134);
				e.clone(s.modelEnemy);
				e.setLinear(new Vector2(0,0), Vector2.zero);

				e.activate();
			}

			if(s.numShots - 1 > i) yield return new WaitForSeconds(s.shotLag);

		}

		s.behaviorActive = false;
		s.invokeFire();
	}

	public IEnumerator randomAngleGreenPixSpawn(Spawner s) {

		s.behaviorActive = true;

		if(s.modelEnemy == null)
		{
			s.behaviorActive = false;
			yield break;
		}
		
		for (int i = 0; i < s.numShots; i++) {
			for (int j = 0; j < s.bulletsPerShot; j++) {
				// Picks a random angle in [initialAngle, initialAngle + deltaAngle] and rounds it
				// down to a multiple of 45. Example: 0 + 180 * 0.6 = 108 gives 90.
				float a = Mathf.Floor((s.initialAngle + s.deltaAngle*Random.value)/45f)*45;
				Vector2 dir = Pixel.getDir (a);
				// Uses radiusShot alone, so volleys do not grow outward.
				Vector2 pos = dir*s.radiusShot;
				pos += (Vector2)s.e.box.globalPos;

				Enemy e = egod.dm.wm.pix.lonePix.spawn(s.modelEnemy.p.type,pos,dir,s.modelEnemy.moveT,s.modelEnemy.weapT);
				e.clone(s.modelEnemy);
				e.setLinear(dir*s.modelEnemy.fireRate, Vector2.zero);
				e.name = "Spawned!";
				// Random.Range(0, 4) turns weapon 4 from the velocity's angle by 0, 90, 180 or
				// 270.
				if(e.weapons[4] != null)
					e.weapons[4].initialAngle = Pixel.getAngle (e.getV ()) + Random.Range (0, 4) * 90;

				DungeonMaster.dm.ePool.spawn(s.e,pos);
				e.activate();
			}

			if(s.numShots - 1 > i) yield return new WaitForSeconds(s.shotLag);

		}

		s.behaviorActive = false;
		s.invokeFire();
	}
}
