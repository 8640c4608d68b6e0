using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class SpawnGod : MonoBehaviour {

	/// <summary>
	/// A shot from the spawner, cloned from its model bullet and counted in shotsFired.
	/// </summary>
	Bullet shot(Spawner s){
		Bullet b = bgod.shoot(s);
		s.shotsFired.Add(b);
		if(s.modelBullet != null){
			b.clone(s.modelBullet);
		}
		return b;
	}

	/// <summary>
	/// The family's volley: numShots volleys shotLag apart of bulletsPerShot bullets, bullet j of
	/// volley i at angle + initialAngle + deltaAngle * (i + j) and radiusShot + i * deltaRadius
	/// out (skipped where the owner's side is blocked). arm finishes each bullet before it is let
	/// go.
	/// </summary>
	IEnumerator volleys(Spawner s, System.Action<Bullet> arm){
		s.behaviorActive = true;
		for(int i = 0; i < s.numShots; i++){
			for(int j = 0; j < s.bulletsPerShot; j++){
				float a = s.angle + s.initialAngle + s.deltaAngle * (i + j);
				if(float.IsNaN(a)){ a = 0; }
				if(s.e.p.blocked(Pixel.getSide(a))){
					continue;
				}
				if(s.bulletsPerShot < 4){
					DungeonMaster.dm.ePool.shootAnim(s.e, a, s.friendly);
				}
				Bullet b = shot(s);
				b.globalPos = s.e.box.globalPos + (Vector3)(Pixel.getDir(a) * (s.radiusShot + i * s.deltaRadius));
				b.angle = a;
				arm(b);
				b.activate();
			}
			if(s.numShots - 1 > i){
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.behaviorActive = false;
		s.invokeFire();
	}

	/// <summary>
	/// Bullet i of a line: numShots bullets from radiusShot out, each deltaRadius further and
	/// deltaAngle further round from initialAngle. The line rides on its owner's box.
	/// </summary>
	Bullet lineBullet(Spawner s, int i){
		float a = s.initialAngle + s.deltaAngle * i;
		Bullet b = shot(s);
		b.globalPos = s.e.box.globalPos + (Vector3)(Pixel.getDir(a) * (s.radiusShot + i * s.deltaRadius));
		b.ptTarget = b.globalPos;
		b.angle = a;
		b.setLinear(Vector2.zero, Vector2.zero);
		b.setParent(s.e.box);
		return b;
	}

	/// <summary>
	/// Lays the whole line, one bullet every shotLag (a lag of 0 or less lays it at once), then
	/// every frame until the line is spent hands each live bullet, its place in the line and the
	/// time since, to hold; then the spawner is re-armed. Homing lines are kept by
	/// BulletGod.home, which holds each bullet minSpd2 out along its line to the target.
	/// </summary>
	IEnumerator lineVolley(Spawner s, bool homing, System.Action<Bullet, int, float> hold){
		s.behaviorActive = true;
		List<Bullet> line = new List<Bullet>();
		for(int i = 0; i < s.numShots; i++){
			Bullet b = lineBullet(s, i);
			if(homing){
				b.minSpd2 = s.radiusShot + i * s.deltaRadius;
			}
			b.activate();
			line.Add(b);
			if(s.numShots - 1 > i){
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		float start = Time.time;
		bool alive = true;
		while(alive){
			alive = false;
			for(int i = 0; i < line.Count; i++){
				// Pooled bullets are handed on, so only those still this spawner's count.
				if(line[i].activated && line[i].spawn == s){
					alive = true;
					if(hold != null){
						hold(line[i], i, Time.time - start);
					}
				}
			}
			yield return null;
		}
		s.behaviorActive = false;
		s.invokeFire();
	}

	/// <summary>
	/// A line of bullets that do not fly: they keep their place by the owner and turn round it at
	/// angularV degrees a second, gaining angularA each second (0 and 0 hold the line still), until
	/// their lifetime is over.
	/// </summary>
	public IEnumerator stationaryBullets(Spawner s){
		return lineVolley(s, false, (b, i, t) =>
			b.myPos = Pixel.getDir(s.initialAngle + s.deltaAngle * i + s.angularV * t + .5f * s.angularA * t * t) * (s.radiusShot + i * s.deltaRadius));
	}

	/// <summary>
	/// A line held by BulletGod.home: it stays by the owner but keeps pointing along the line
	/// between owner and target, numShots degrees off.
	/// </summary>
	public IEnumerator homingStationaryBullets(Spawner s){
		return lineVolley(s, true, null);
	}

	/// <summary>
	/// The homing line, waving: each bullet's distance swings angularA either way at angularV
	/// radians a second, a step behind the one before it, so a wave runs down the line.
	/// </summary>
	public IEnumerator homingStationaryBullets2(Spawner s){
		return lineVolley(s, true, (b, i, t) =>
			b.minSpd2 = s.radiusShot + i * s.deltaRadius + s.angularA * Mathf.Sin(s.angularV * t - i));
	}

	/// <summary>
	/// Sine bullets (BulletGod.sineBehavior) circling a centre that drifts with the model bullet's
	/// velocity, gaining angularA along it, and turning angularV degrees a second. Off centre,
	/// every bullet gets its own centre, deltaRadius further along initialAngle.
	/// </summary>
	IEnumerator patternVolley(Spawner s, bool offCenter){
		s.behaviorActive = true;
		Vector2 v = s.modelBullet.velocity;
		for(int i = 0; i < s.numShots; i++){
			float a = s.initialAngle + s.deltaAngle * i;
			Vector2 centre = s.e.box.globalPos;
			float r = s.radiusShot + i * s.deltaRadius;
			if(offCenter){
				centre += Pixel.getDir(s.initialAngle) * (i * s.deltaRadius);
				r = s.radiusShot;
			}
			Bullet b = shot(s);
			b.ptTarget = centre;
			b.globalPos = centre + Pixel.getDir(a) * r;
			b.setLinear(v, v.normalized * s.angularA);
			b.angularV = s.angularV;
			b.activate();
			if(s.numShots - 1 > i){
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.behaviorActive = false;
		s.invokeFire();
	}

	public IEnumerator patternBullets(Spawner s){
		return patternVolley(s, false);
	}

	public IEnumerator offCenterPatternBullets(Spawner s){
		return patternVolley(s, true);
	}

	/// <summary>
	/// A ring of eight bullets held 0.6 round the owner. Every fireRate the gaps that shots or
	/// hits have torn are filled again; the shield stands for shotLag seconds.
	/// </summary>
	public IEnumerator bulletShield(Spawner s){
		s.behaviorActive = true;
		Bullet[] ring = new Bullet[8];
		float start = Time.time;
		while(Time.time - start < s.shotLag && s.e.isActive){
			for(int k = 0; k < ring.Length; k++){
				if(ring[k] != null && ring[k].activated && ring[k].spawn == s){
					continue;
				}
				Bullet b = shot(s);
				b.globalPos = s.e.box.globalPos + (Vector3)(Pixel.getDir(45f * k) * 0.6f);
				b.setLinear(Vector2.zero, Vector2.zero);
				b.lifeTime = s.shotLag;
				b.setParent(s.e.box);
				b.activate();
				ring[k] = b;
			}
			yield return new WaitForSeconds(s.fireRate);
		}
		s.behaviorActive = false;
		s.invokeFire();
	}

	/// <summary>
	/// Bees: each bullet buzzes round its own centre (radiusShot out, angularV degrees a second)
	/// while the centre flies off along the bullet's angle and speeds up by angularA.
	/// </summary>
	public IEnumerator bulletBees(Spawner s){
		return volleys(s, b => {
			Vector2 dir = Pixel.getDir(b.angle);
			// sineBehavior takes the distance to ptTarget as the radius it buzzes round.
			b.ptTarget = s.e.box.globalPos;
			b.angularV = s.angularV;
			b.setLinear(dir * b.getMaxSpd(), dir * s.angularA);
		});
	}

	/// <summary>
	/// Once the bullet is under way, it loses all its speed over stopTime seconds. Two-stage
	/// bullets then set off again at that speed toward where the player is.
	/// </summary>
	IEnumerator slowDown(Bullet b, float stopTime, bool reAim){
		// Armed before it is let go: the first look is a frame after activate.
		do{
			yield return null;
		}while(b.activated && b.velocity == Vector2.zero);
		float spd = b.velocity.magnitude;
		// The floor keeps the bullet from slowing through zero and flying back.
		b.setMaxMin(spd, .1f);
		b.setAccel(-b.velocity.normalized * spd / stopTime);
		yield return new WaitForSeconds(stopTime);
		PlayerMovement p = DungeonMaster.dm.getPlayer();
		if(!reAim || p == null){
			yield break;
		}
		b.setLinear(((Vector2)(p.e.box.globalPos - b.globalPos)).normalized * spd, Vector2.zero);
	}

	/// <summary>
	/// growingCircle's ring, but the bullets brake to a crawl over their first second of flight.
	/// </summary>
	IEnumerator decelRing(Spawner s, bool reAim){
		return volleys(s, b => {
			b.ptTarget = b.globalPos;
			b.target = s.e.box;
			// Runs on the bullet, so it ends when the bullet is pooled.
			b.StartCoroutine(slowDown(b, 1f, reAim));
		});
	}

	public IEnumerator bullet_decel(Spawner s){
		return decelRing(s, false);
	}

	/// <summary>
	/// Second stage: once stopped, each bullet turns on the player.
	/// </summary>
	public IEnumerator bullet_decel_Two(Spawner s){
		return decelRing(s, true);
	}

	/// <summary>
	/// Dragon wing: bulletsPerShot bullets, a frame (shotLag) apart, sweep across a wing
	/// deltaAngle a feather, centred on initialAngle; each beat flaps the other way.
	/// </summary>
	public IEnumerator DragonWing2(Spawner s){
		s.behaviorActive = true;
		DungeonMaster.dm.ePool.shootAnim(s.e, s.initialAngle, s.friendly);
		for(int j = 0; j < s.bulletsPerShot; j++){
			float a = s.initialAngle + s.deltaAngle * (j - (s.bulletsPerShot - 1) * 0.5f);
			Bullet b = shot(s);
			b.globalPos = s.e.box.globalPos + (Vector3)(Pixel.getDir(a) * s.radiusShot);
			b.ptTarget = b.globalPos;
			b.angle = a;
			b.setLinear(Pixel.getDir(a) * b.getMaxSpd(), Vector2.zero);
			b.activate();
			yield return new WaitForSeconds(s.shotLag);
		}
		s.deltaAngle = -s.deltaAngle;
		s.behaviorActive = false;
		s.invokeFire();
	}

	/// <summary>
	/// Plain straight shots along initialAngle, for trying spawners out.
	/// </summary>
	public IEnumerator testSpawner(Spawner s){
		return volleys(s, b => b.setLinear(Pixel.getDir(b.angle) * b.getMaxSpd(), Vector2.zero));
	}

	/// <summary>
	/// The galaxy's charity to players it has stripped: a grey pixel to collect appears radiusShot
	/// out and drifts away; each firing turns deltaRadius on, so they come round in a circle.
	/// </summary>
	public IEnumerator galaxyCharity(Spawner s){
		s.behaviorActive = true;
		for(int j = 0; j < s.bulletsPerShot; j++){
			Vector2 dir = Pixel.getDir(s.initialAngle + s.deltaAngle * j);
			Vector2 pos = (Vector2)s.e.box.globalPos + dir * s.radiusShot;
			Enemy gift = egod.dm.wm.pix.lonePix.spawn(0, pos, dir);
			DungeonMaster.dm.ePool.spawn(s.e, pos);
			gift.activate();
		}
		s.initialAngle += s.deltaRadius;
		yield return new WaitForSeconds(s.shotLag);
		s.behaviorActive = false;
		s.invokeFire();
	}

	/// <summary>
	/// dirPix for the sickness: sick pixels break off radiusShot out and creep away at the model's
	/// move values times its fireRate, shooting outward; each outbreak starts where the last one
	/// ended.
	/// </summary>
	public IEnumerator dirPixSickness(Spawner s){
		s.behaviorActive = true;
		if(s.modelEnemy == null){
			s.behaviorActive = false;
			yield break;
		}
		DungeonMaster.dm.diseaseSound(0);
		float creep = new Vector2(s.modelEnemy.moveVars[0], s.modelEnemy.moveVars[1]).magnitude * s.modelEnemy.fireRate;
		for(int i = 0; i < s.numShots; i++){
			for(int j = 0; j < s.bulletsPerShot; j++){
				float a = s.initialAngle + s.deltaAngle * j;
				Vector2 dir = Pixel.getDir(a);
				Vector2 pos = (Vector2)s.e.box.globalPos + dir * (s.radiusShot + i * s.deltaRadius);
				Enemy e = egod.dm.wm.pix.lonePix.spawn(s.modelEnemy.p.type, pos, dir, s.modelEnemy.moveT, s.modelEnemy.weapT);
				e.clone(s.modelEnemy);
				e.setLinear(dir * creep, Vector2.zero);
				e.weapons[4].initialAngle = a;
				DungeonMaster.dm.ePool.spawn(s.e, pos);
				e.activate();
			}
			if(s.numShots - 1 > i){
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.initialAngle += s.deltaAngle * s.bulletsPerShot;
		s.behaviorActive = false;
		s.invokeFire();
	}

	/// <summary>
	/// After delay the bullet stops for hold seconds, then shoots off along its angle, speeding up
	/// to its top speed, a streak like a beam.
	/// </summary>
	IEnumerator streak(Bullet b, float delay, float hold){
		yield return new WaitForSeconds(delay);
		if(!b.activated){
			yield break;
		}
		Vector2 dir = Pixel.getDir(b.angle);
		b.setLinear(Vector2.zero, Vector2.zero);
		yield return new WaitForSeconds(hold);
		b.setMaxMin(b.getMaxSpd(), 0);
		b.setLinear(dir * .1f, dir * b.getMaxSpd() * 2);
	}

	/// <summary>
	/// growingCircleStar's rays: half a second out, a quarter second still, then the streak.
	/// </summary>
	public IEnumerator changeBullLaser1(Bullet b){
		return streak(b, .5f, .25f);
	}

	/// <summary>
	/// growingCircleStar1's rays, already fast, turn into streaks after a quarter second.
	/// </summary>
	public IEnumerator changeBullLaser(Bullet b){
		return streak(b, .25f, 0);
	}

	/// <summary>
	/// Watches the spawner's bullets that are live now; if their shooter dies first, they go with
	/// it.
	/// </summary>
	public IEnumerator stopShooting(Spawner s, List<Bullet> shots){
		List<Bullet> mine = shots.FindAll(b => b.activated && b.spawn == s);
		while(s.e != null && s.e.isActive && mine.Exists(b => b.activated && b.spawn == s)){
			yield return null;
		}
		for(int i = 0; i < mine.Count; i++){
			if(mine[i].activated && mine[i].spawn == s){
				mine[i].lifeOver();
			}
		}
	}
}
