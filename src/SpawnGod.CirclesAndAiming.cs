/*
 * Coroutines on SpawnGod that fire bullet patterns for a Spawner s: rings, spirals, aimed shots
 * and player-seeking volleys. Most follow the same path. They set s.behaviorActive, take each
 * bullet from bgod.shoot(s) and record it in s.shotsFired, copy s.modelBullet onto it when one is
 * set, and place it on a circle around s.e.box.globalPos of radius s.radiusShot + i*s.deltaRadius,
 * so later volleys sit further out. They then set the bullet's angle and motion, activate it, and
 * wait s.shotLag between volleys. At the end they clear behaviorActive and call s.invokeFire().
 * Several of them overwrite fields on s, such as bulletsPerShot, radiusShot, deltaAngle and
 * initialAngle, and those changes stay on the spawner after the coroutine ends.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public partial class SpawnGod : MonoBehaviour {
	/// <summary>
	/// Fires s.numShots volleys at the player, or toward the world origin when there is no player.
	/// Each volley is a fan of bullets moving at speed 4.5 with the player's box as their target.
	/// </summary>
	public IEnumerator targetedGrowingCircle(Spawner s){
		bool down = false;
		s.behaviorActive = true;
		PlayerMovement player = DungeonMaster.dm.getPlayer();
		float playerAng = 0;
		if (player == null) {
			playerAng = Pixel.getAngle(Vector2.zero - (Vector2)s.e.box.globalPos);
		}
		if(player != null){
			playerAng = Pixel.getAngle((Vector2)(player.e.box.globalPos - s.e.box.globalPos));
		}
		for(int i = 0; i < s.numShots; i++){
			for(int j = 0; j < s.bulletsPerShot; j++){
				// Fan offset is j - n/2 steps of deltaAngle. For n=3 that gives -1.5, -0.5 and 0.5
				// steps; for n=4 it gives -2, -1, 0 and 1, so an even count leans to one side.
				float a = s.angle + playerAng + s.deltaAngle * (j - (s.bulletsPerShot/2f));
				if(s.friendly)
					a+=180;
				if(float.IsNaN(a))
					a=0;
				// A bullet whose side of the emitter, found from angle a, reports blocked is
				// skipped, but the loop still counts it.
				if(s.e != null && s.e.p.blocked(Pixel.getSide(a)))
					continue;
				// The shot animation is played only for small volleys of fewer than 4 bullets.
				if(s.bulletsPerShot < 4)
					DungeonMaster.dm.ePool.shootAnim(s.e,a, s.friendly);
				Bullet b = bgod.shoot(s);
				s.shotsFired.Add(b);
				if(s.modelBullet != null)
					b.clone(s.modelBullet);
				b.globalPos = (Vector2)(new Vector2(Mathf.Cos(a*Mathf.Deg2Rad),Mathf.Sin(a*Mathf.Deg2Rad)) * (s.radiusShot + i*s.deltaRadius));
				b.globalPos += s.e.box.globalPos;
				b.setLinear((4.5f) * Pixel.getDir(a),Vector2.zero);
				b.angle = a;
				if(player != null){
					b.target = player.e.box;
				}
				b.activate();
			}

			// Changes the count on the spawner itself, and the change stays after the coroutine
			// ends. Starting at 5, the volleys have 5, 6, 6, 5, 4… bullets: it climbs by one, the
			// step that reaches 7 falls straight back to 6, and from then on it drops by one each
			// volley. A start of 7 or more never equals 7 after the increment, so it only grows.
			if(!down){
				s.bulletsPerShot += 1;
			}
			if(s.bulletsPerShot == 7){
				down = true;
			}
			if(down){
				s.bulletsPerShot -= 1;
			}
			// There is no wait after the last volley, so invokeFire follows at once.
			if(s.numShots - 1 > i){
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}

	/// <summary>
	/// Same fan-and-growing-count pattern as targetedGrowingCircle, but a coin flip chooses the aim
	/// for the whole run.
	/// </summary>
	public IEnumerator nontargetedGrowingCircle(Spawner s){
		// Random.Range with int bounds excludes the upper bound, so the result is 0 or 1 with even
		// odds. A 0 aims at the player and sets b.target; a 1 aims toward the world origin and
		// leaves target unset.
		int isItHoming = Random.Range(0, 2);
		bool down = false;
		s.behaviorActive = true;
		PlayerMovement player = DungeonMaster.dm.getPlayer();
		float playerAng = 0;

		if (isItHoming == 0)
		{

			if (player == null)
			{
				playerAng = Pixel.getAngle(Vector2.zero - (Vector2)s.e.box.globalPos);
			}
			if (player != null)
			{
				playerAng = Pixel.getAngle((Vector2)(player.e.box.globalPos - s.e.box.globalPos));
			}
		}
		else
        {
			
				playerAng = Pixel.getAngle(Vector2.zero - (Vector2)s.e.box.globalPos);
			
		}
		for (int i = 0; i < s.numShots; i++)
		{
			for (int j = 0; j < s.bulletsPerShot; j++)
			{
				float a = s.angle + playerAng + s.deltaAngle * (j - (s.bulletsPerShot / 2f));
				if (s.friendly)
					a += 180;
				if (float.IsNaN(a))
					a = 0;
				if (s.e != null && s.e.p.blocked(Pixel.getSide(a)))
					continue;
				if (s.bulletsPerShot < 4)
					DungeonMaster.dm.ePool.shootAnim(s.e, a, s.friendly);
				Bullet b = bgod.shoot(s);
				s.shotsFired.Add(b);
				if (s.modelBullet != null)
					b.clone(s.modelBullet);
				b.globalPos = (Vector2)(new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad)) * (s.radiusShot + i * s.deltaRadius));
				b.globalPos += s.e.box.globalPos;
				b.setLinear((4.5f) * Pixel.getDir(a), Vector2.zero);
				b.angle = a;
				if (isItHoming == 0 && player != null)
				{
					b.target = player.e.box;
				}
				b.activate();
			}

			if (!down)
			{
				s.bulletsPerShot += 1;
			}
			if (s.bulletsPerShot == 7)
			{
				down = true;
			}
			if (down)
			{
				s.bulletsPerShot -= 1;
			}
			if (s.numShots - 1 > i)
			{
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}
	/// <summary>
	/// Fires one stationary ring per call, then grows s.radiusShot by 0.2 for the next call.
	/// </summary>
	public IEnumerator DragongrowingCircle(Spawner s){
		s.behaviorActive = true;
		for(int j = 0; j < s.bulletsPerShot; j++){
			// Bullets are spaced deltaAngle apart starting from angle + initialAngle, with no
			// centring.
			float a = s.angle + s.initialAngle + s.deltaAngle * j;
			if(float.IsNaN(a))
				a=0;
			if(s.e != null && s.e.p.blocked(Pixel.getSide(a)))
				continue;
			if(s.bulletsPerShot < 4)
				DungeonMaster.dm.ePool.shootAnim(s.e,a, s.friendly);
			Bullet b = bgod.shoot(s);
			s.shotsFired.Add(b);
			if(s.modelBullet != null)
				b.clone(s.modelBullet);
			// The radius here is radiusShot times deltaRadius. With radiusShot 1 and deltaRadius 2
			// the first call uses 2 and the next uses 1.2*2 = 2.4.
			b.globalPos = (Vector2)(new Vector2(Mathf.Cos(a*Mathf.Deg2Rad),Mathf.Sin(a*Mathf.Deg2Rad)) * (s.radiusShot * s.deltaRadius));
			b.globalPos += s.e.box.globalPos;
			b.ptTarget = b.globalPos;
			b.angle = a;
			b.target = s.e.box;
			// Zero velocity and zero acceleration, so the ring stays where it was placed.
			b.setLinear(new Vector2(0,0),new Vector2(0,0));
			b.activate();
		}
		s.radiusShot += 0.2f;
		// Unlike the multi-volley patterns, this always waits shotLag before finishing.
		yield return new WaitForSeconds(s.shotLag);
		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}
	/// <summary>
	/// Places rings with no side-blocked check, no NaN guard and no shot animation, and sets no
	/// velocity.
	/// </summary>
	public IEnumerator nonanimatCircle(Spawner s){
		s.behaviorActive = true;
		for(int i = 0; i < s.numShots; i++){
			for(int j = 0; j < s.bulletsPerShot; j++){
				// The index i+j rotates each volley by one deltaAngle step, so volleys overlap in
				// all but one bullet position.
				float a = s.angle + s.initialAngle + s.deltaAngle * (i+j);
				Bullet b = bgod.shoot(s);
				s.shotsFired.Add(b);
				if(s.modelBullet != null)
					b.clone(s.modelBullet);
				b.globalPos = (Vector2)(new Vector2(Mathf.Cos(a*Mathf.Deg2Rad),Mathf.Sin(a*Mathf.Deg2Rad)) * (s.radiusShot + i*s.deltaRadius));
				b.globalPos += s.e.box.globalPos;
				b.ptTarget = b.globalPos;
				b.angle = a;
				b.target = s.e.box;
				b.activate();
			}
			if(s.numShots - 1 > i){
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}
	/// <summary>
	/// Spiral of rings whose angle index keeps counting across volleys, ignoring blocked sides.
	/// </summary>
	public IEnumerator growingCircleBlockless(Spawner s){
		s.behaviorActive = true;
		for(int i = 0; i < s.numShots; i++){
			for(int j = 0; j < s.bulletsPerShot; j++){
				// With 4 bullets per volley and deltaAngle 10, volley 0 covers 0–30 degrees and
				// volley 1 covers 40–70, continuing the spiral.
				float a = s.angle + s.initialAngle + s.deltaAngle * (i*s.bulletsPerShot + j);
				if(s.bulletsPerShot < 6)
					DungeonMaster.dm.ePool.shootAnim(s.e,a, s.friendly);
				Bullet b = bgod.shoot(s);
				s.shotsFired.Add(b);
				if(s.modelBullet != null)
					b.clone(s.modelBullet);
				b.globalPos = (Vector2)(new Vector2(Mathf.Cos(a*Mathf.Deg2Rad),Mathf.Sin(a*Mathf.Deg2Rad)) * (s.radiusShot + i*s.deltaRadius));
				b.globalPos += s.e.box.globalPos;
				b.ptTarget = b.globalPos;
				b.angle = a;
				b.target = s.e.box;
				b.activate();
			}
			// Waits shotLag after every volley, including the last.
			yield return new WaitForSeconds(s.shotLag);
		}
		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}
	/// <summary>
	/// Same spiral as growingCircleBlockless, but each bullet moves outward instead of holding a
	/// point.
	/// </summary>
	public IEnumerator growingCircleBlocklessVel(Spawner s){
		s.behaviorActive = true;
		for(int i = 0; i < s.numShots; i++){
			for(int j = 0; j < s.bulletsPerShot; j++){
				float a = s.angle + s.initialAngle + s.deltaAngle * (i*s.bulletsPerShot + j);
				if(s.bulletsPerShot < 6)
					DungeonMaster.dm.ePool.shootAnim(s.e,a, s.friendly);
				Bullet b = bgod.shoot(s);
				s.shotsFired.Add(b);
				if(s.modelBullet != null)
					b.clone(s.modelBullet);
				b.globalPos = (Vector2)(new Vector2(Mathf.Cos(a*Mathf.Deg2Rad),Mathf.Sin(a*Mathf.Deg2Rad)) * (s.radiusShot + i*s.deltaRadius));
				b.globalPos += s.e.box.globalPos;
				// Speed is the square root of b.minSpd2. It is read after clone, so a model
				// bullet's value applies.
				b.setLinear(Mathf.Sqrt(b.minSpd2)  * Pixel.getDir(a),Vector2.zero);
				b.angle = a;
				b.activate();
			}
			yield return new WaitForSeconds(s.shotLag);
		}
		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}
	/// <summary>
	/// Fires only for friendly spawners with an emitter. Otherwise every bullet is skipped, though
	/// the volley waits still run.
	/// </summary>
	public IEnumerator friendlyAway(Spawner s){
		s.behaviorActive = true;
		for(int i = 0; i < s.numShots; i++){
			for(int j = 0; j < s.bulletsPerShot; j++){
				if(!s.friendly || s.e == null){
					continue;
				}
				// The base angle points from the box of s.e.p.root.me toward the emitter, so
				// bullets head away from that root.
				float a = s.angle + Pixel.getAngle((Vector2)(s.e.box.globalPos - s.e.p.root.me.box.globalPos)) + s.deltaAngle * (i+j);
				if(s.e != null && s.e.p.blocked(Pixel.getSide(a)))
					continue;
				DungeonMaster.dm.ePool.shootAnim(s.e,a, s.friendly);
				Bullet b = bgod.shoot(s);
				s.shotsFired.Add(b);
				if(s.modelBullet != null)
					b.clone(s.modelBullet);
				b.globalPos = (Vector2)(new Vector2(Mathf.Cos(a*Mathf.Deg2Rad),Mathf.Sin(a*Mathf.Deg2Rad)) * (s.radiusShot + i*s.deltaRadius));
				b.globalPos += s.e.box.globalPos;
				b.ptTarget = b.globalPos;
				b.angle = a;
				b.target = s.e.box;
				b.activate();
			}
			if(s.numShots - 1 > i){
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}
	/// <summary>
	/// Ring whose bullets all share one acceleration, chosen by the integer part of s.initialAngle.
	/// </summary>
	public IEnumerator accCircle(Spawner s){
		s.behaviorActive = true;
		int offAng = (int)s.initialAngle;
		Vector2 v = Vector2.zero;
		// 1 right, 2 left, 3 up, 4 down; 5–8 are diagonals of length √2, for example 5 = (1,1).
		// Any other value leaves v at zero. A value of 3.7 truncates to 3, and the same
		// initialAngle is also added as degrees to each angle.
		switch (offAng) {
		case 1:
			v = Vector2.right;
			break;
		case 2:
			v = -Vector2.right;
			break;
		case 3:
			v = Vector2.up;
			break;
		case 4:
			v = -Vector2.up;
			break;
		case 5:
			v = Vector2.up+Vector2.right;
			break;
		case 6:
			v = Vector2.up+-Vector2.right;
			break;
		case 7:
			v = -Vector2.up+Vector2.right;
			break;
		case 8:
			v = -Vector2.up+-Vector2.right;
			break;
		}
		for(int i = 0; i < s.numShots; i++){
			for(int j = 0; j < s.bulletsPerShot; j++){
				float a = s.angle + s.initialAngle  + s.deltaAngle * (i+j);
				if(s.e != null && s.e.p.blocked(Pixel.getSide(a)))
					continue;
				DungeonMaster.dm.ePool.shootAnim(s.e, a, s.friendly);
				Bullet b = bgod.shoot(s);
				s.shotsFired.Add(b);
				if(s.modelBullet != null)
					b.clone(s.modelBullet);
				b.globalPos = (Vector2)(new Vector2(Mathf.Cos(a*Mathf.Deg2Rad),Mathf.Sin(a*Mathf.Deg2Rad)) * (s.radiusShot + i*s.deltaRadius));
				b.globalPos += s.e.box.globalPos;
				b.ptTarget = b.globalPos;
				b.angle = a;

				b.target = s.e.box;
				b.setAccel(v);
				b.activate();
			}
			if(s.numShots - 1 > i){
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}
	/// <summary>
	/// Fires four bullets in a tight fan toward the player, each with its own speed and
	/// acceleration.
	/// </summary>
	public IEnumerator HfireAtPlayerPixelBoss(Spawner s){
		// A fireStartLag strictly between 2 and 4 adds a one-second wait. The value is then set to
		// 10, so later runs skip that wait.
		if (s.fireStartLag > 2 && s.fireStartLag < 4) {
			yield return new WaitForSeconds (1f);
			s.fireStartLag = 10;
		}
		s.behaviorActive = true;
		float accelinc = 0.2f;
		float speedinc = 2.2f;
		PlayerMovement p = null;
		// Overwrites the spawner's deltaAngle with 5, so the offsets for i = -2…1 are -5, -2.5, 0
		// and 2.5 degrees.
		s.deltaAngle = 5;
		p = DungeonMaster.dm.getPlayer();
		bool variable = false;
		Vector2 dir;
		if(p != null){
			dir = (Vector2)(p.e.box.globalPos - s.e.box.globalPos).normalized;
		}else{
			dir = Vector2.up;
		}
		for(int i = -2; i < 2; i++){
			 

			float a = Pixel.getAngle(dir) + s.deltaAngle * i*0.5f;
			// initialAngle stores the angle before the friendly flip, and the velocity below uses
			// it, so the flip changes only b.angle.
			s.initialAngle = a;
			if(s.friendly)
				a+=180;
			// Fire is held back only when all four sides are blocked at once; in that case this
			// step waits zero seconds and fires nothing.
			variable = s.e != null && s.e.p.blocked(Pixel.getSide(0))
				&& s.e != null && s.e.p.blocked(Pixel.getSide(90))
				&& s.e != null && s.e.p.blocked(Pixel.getSide(180))
				&& s.e != null && s.e.p.blocked(Pixel.getSide(270));
				
			if(variable)
				 yield return new WaitForSeconds(0);
			else {
				Bullet b = bgod.shoot (s);
				s.shotsFired.Add (b);
				b.lifeTime = 20f;
				b.globalPos = s.e.box.globalPos;
				b.angle = a;
				b.target = s.e.box;
				b.setMaxMin (100f, 0f);
				b.activate ();
				// Speed drops 0.3 before each shot, giving 1.9, 1.6, 1.3 and 1.0. The acceleration
				// is i+6, giving 4, 5, 6 and 7.
				speedinc -= 0.3f;
				accelinc = (i + 6) * 1;
				b.setLinear (speedinc * Pixel.getDir (s.initialAngle), accelinc * Pixel.getDir (s.initialAngle));
				StartCoroutine (controlSpeed (b));

				if (9 > i) {
					yield return new WaitForSeconds (0f);
				}
			}
		}
		yield return new WaitForSeconds(s.fireRate);
		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}
	/// <summary>
	/// Waits 0.1 seconds and ends without touching b.
	/// </summary>
	public IEnumerator controlSpeed(Bullet b){
		yield return new WaitForSeconds(0.1f);
	}
	/// <summary>
	/// Aimed shots, one per volley, re-aimed each time at the player captured at start, with an
	/// angle offset of deltaAngle*i.
	/// </summary>
	public IEnumerator HfireAtPlayer(Spawner s){
		s.behaviorActive = true;
		PlayerMovement p = null;
		if(DungeonMaster.dm.getPlayer() != null){
			p = DungeonMaster.dm.getPlayer();
		}
		for(int i = 0; i < s.numShots; i++){

			Vector2 dir;
			if(p != null){
				dir = (Vector2)(p.e.box.globalPos - s.e.box.globalPos).normalized;
			}else{
				dir = Vector2.up;
			}
			float a = Pixel.getAngle(dir) + s.deltaAngle * i;
			if(s.friendly)
				a+=180;
			if(s.e != null && s.e.p.blocked(Pixel.getSide(a)))
				continue;

			Bullet b = bgod.shoot(s);
			s.shotsFired.Add(b);
			if(s.modelBullet != null)
				b.clone(s.modelBullet);
			// The position uses the offset angle, but the velocity below is the plain aim vector
			// dir, with acceleration -dir against it.
			b.globalPos = (Vector2)(Pixel.getDir(a) * (s.radiusShot + i*s.deltaRadius));
			b.globalPos += s.e.box.globalPos;
			b.ptTarget = b.globalPos;
			b.angle = a;
			b.target = s.e.box;
			// Speed limits of 6 and 4.7 are set unless the spawner is marked custom.
			if(!s.custom){
				  		b.setMaxMin( 6f, 4.7f);
			}
			b.setLinear(dir, -dir);
			b.activate();
			if (s.numShots-1 > i){
				 yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}
	/// <summary>
	/// Same as HfireAtPlayer, but each bullet also gets a growShotV2 coroutine with 0.05 before its
	/// motion is set.
	/// </summary>
	public IEnumerator dragonBreath(Spawner s){
		s.behaviorActive = true;
		PlayerMovement p = null;
		if(DungeonMaster.dm.getPlayer() != null){
			p = DungeonMaster.dm.getPlayer();
		}
		for(int i = 0; i < s.numShots; i++){

			Vector2 dir;
			if(p != null){
				dir = (Vector2)(p.e.box.globalPos - s.e.box.globalPos).normalized;
			}else{
				dir = Vector2.up;
			}
			float a = Pixel.getAngle(dir) + s.deltaAngle * i;
			if(s.friendly)
				a+=180;
			if(s.e != null && s.e.p.blocked(Pixel.getSide(a)))
				continue;

			Bullet b = bgod.shoot(s);
			s.shotsFired.Add(b);
			if(s.modelBullet != null)
				b.clone(s.modelBullet);
			b.globalPos = (Vector2)(Pixel.getDir(a) * (s.radiusShot + i*s.deltaRadius));
			b.globalPos += s.e.box.globalPos;
			b.ptTarget = b.globalPos;
			StartCoroutine (growShotV2(b, 0.05f));
			b.angle = a;
			b.target = s.e.box;
			if(!s.custom){
				b.setMaxMin(6f, 4.7f);
			}
			b.setLinear(dir, -dir);
			b.activate();
			if (s.numShots-1 > i){
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}
	/// <summary>
	/// Spiral of shots pointed away from the world origin, with no player lookup and no blocked
	/// check.
	/// </summary>
	public IEnumerator rainbowSpiral(Spawner s){
		s.behaviorActive = true;
		Vector2 ori = new Vector2 (0, 0);
		for(int i = 0; i < s.numShots; i++){
			Vector2 dir = (ori - (Vector2)s.e.box.globalPos).normalized;



			// a points away from the origin, while the velocity set later is dir, toward the
			// origin.
			float a = Pixel.getAngle(-dir) + s.deltaAngle * i;
			if(s.friendly)
				a+=180;

			Bullet b = bgod.shoot(s);
			s.shotsFired.Add(b);
			if(s.modelBullet != null)
				b.clone(s.modelBullet);
			b.globalPos = (Vector2)(Pixel.getDir(a) * (s.radiusShot + i*s.deltaRadius));
			b.globalPos += s.e.box.globalPos;
			b.ptTarget = b.globalPos;
			StartCoroutine (growShotV5(b, 0.05f));
			b.angle = a;
			b.target = s.e.box;
			if(!s.custom){
				b.setMaxMin(6f, 4.7f);
			}
			b.activate();
			// Each bullet is active for a frame before its motion is set.
			yield return new WaitForEndOfFrame ();
			b.setLinear(dir, -dir);
			if (s.numShots-1 > i){
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}
	/// <summary>
	/// Like HfireAtPlayer, but it also plays the shot animation for every bullet.
	/// </summary>
	public IEnumerator fireAtPlayer(Spawner s){
		s.behaviorActive = true;
		PlayerMovement p = null;
		if(DungeonMaster.dm.getPlayer() != null){
			p = DungeonMaster.dm.getPlayer();
		}
		for(int i = 0; i < s.numShots; i++){

			Vector2 dir;
			if(p != null){
				dir = (Vector2)(p.e.box.globalPos - s.e.box.globalPos).normalized;
			}else{
				dir = Vector2.up;
			}
			float a = Pixel.getAngle(dir) + s.deltaAngle * i;
			if(s.friendly)
				a+=180;
			if(s.e != null && s.e.p.blocked(Pixel.getSide(a)))
				continue;

			DungeonMaster.dm.ePool.shootAnim(s.e,a, s.friendly);
			Bullet b = bgod.shoot(s);
			s.shotsFired.Add(b);
			if(s.modelBullet != null)
				b.clone(s.modelBullet);
			b.globalPos = (Vector2)(Pixel.getDir(a) * (s.radiusShot + i*s.deltaRadius));
			b.globalPos += s.e.box.globalPos;
			b.ptTarget = b.globalPos;
			b.angle = a;
			b.target = s.e.box;
			b.setLinear(dir, -dir);
	  		if(!s.custom){
				b.setMaxMin( 6f, 4.7f);
			}
			b.activate();
			if (s.numShots-1 > i){
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}
	/// <summary>
	/// Aims one bullet per volley at each entry in DungeonMaster.dm.players.
	/// </summary>
	public IEnumerator fireAtPlayer2(Spawner s){
		s.behaviorActive = true;

		PlayerMovement p = null;
		for(int i = 0; i < s.numShots; i++){
			// Each player slot is aimed at in each volley. If a slot is null the coroutine
			// exits at once, without clearing behaviorActive or calling invokeFire.
			for (int j = 0; j < DungeonMaster.dm.players.Count; j++) {
				if (DungeonMaster.dm.players [j] == null) {
					yield break;
				}
				if (DungeonMaster.dm.players [j] != null) {
					p = DungeonMaster.dm.players [j];
				}
				Vector2 dir;
				if (p != null) {
					dir = (Vector2)(p.e.box.globalPos - s.e.box.globalPos).normalized;
				} else {
					dir = Vector2.up;
				}
				float a = Pixel.getAngle (dir) + s.deltaAngle * i;
				if (s.friendly)
					a += 180;
				if (s.e != null && s.e.p.blocked (Pixel.getSide (a)))
					continue;

				DungeonMaster.dm.ePool.shootAnim (s.e, a, s.friendly);
				Bullet b = bgod.shoot (s);
				s.shotsFired.Add (b);
				if (s.modelBullet != null)
					b.clone (s.modelBullet);
				b.globalPos = (Vector2)(Pixel.getDir (a) * (s.radiusShot + i * s.deltaRadius));
				b.globalPos += s.e.box.globalPos;
				b.ptTarget = b.globalPos;
				b.angle = a;
				b.target = s.e.box;
				b.setLinear (dir, -dir);
				if(!s.custom){
					b.setMaxMin( 6f, 4.7f);
				}
				b.activate ();
				// This wait is inside the player loop. With 2 players and 3 volleys, it follows
				// every bullet of volleys 0 and 1, but none of the last volley. A skipped, blocked
				// bullet skips its wait too.
				if (s.numShots - 1 > i) {
					yield return new WaitForSeconds (s.shotLag);
				}

			}
		}
		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}
	/// <summary>
	/// With a player present, bullets start moving right and accelerate toward the player. Without
	/// one, they move up with no acceleration.
	/// </summary>
	public IEnumerator fireAtPlayerDelay(Spawner s){
		s.behaviorActive = true;
		PlayerMovement p = null;
		if(DungeonMaster.dm.getPlayer() != null){
			p = DungeonMaster.dm.getPlayer();
		}
		for(int i = 0; i < s.numShots; i++){
			Vector2 dir;
			Vector2 acc;
			if(p != null){
				dir = Vector2.right;
				acc = (Vector2)(p.e.box.globalPos - s.e.box.globalPos).normalized;
			}else{
				dir = Vector2.up;
				acc = Vector2.zero;
			}
			// The friendly flip affects only the blocked check and the animation, because a is
			// recomputed without it before the bullet is set up.
			float a = Pixel.getAngle(dir) + s.deltaAngle * i;
			if(s.friendly)
				a+=180;
			if(s.e != null && s.e.p.blocked(Pixel.getSide(a)))
				continue;

			DungeonMaster.dm.ePool.shootAnim(s.e,a, s.friendly);
			a = Pixel.getAngle(dir) + s.deltaAngle * i;
			Bullet b = bgod.shoot(s);
			s.shotsFired.Add(b);
			if(s.modelBullet != null)
				b.clone(s.modelBullet);
			b.globalPos = (Vector2)(Pixel.getDir(a) * (s.radiusShot + i*s.deltaRadius));
			b.globalPos += s.e.box.globalPos;
			b.ptTarget = b.globalPos;
			b.angle = a;
			b.target = s.e.box;
			b.setLinear(dir, acc);
			b.activate();
			if (s.numShots-1 > i){
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}
	/// <summary>
	/// Volleys of bulletsPerShot bullets, each re-aimed at the player when one exists, with fixed
	/// spacing inside a volley.
	/// </summary>
	public IEnumerator homingCircle(Spawner s){
		s.behaviorActive = true;

		PlayerMovement p = null;
		if(DungeonMaster.dm.getPlayer() != null){
			p = DungeonMaster.dm.getPlayer();
		}
		float offAng = s.initialAngle;
		for(int i = 0; i < s.numShots; i++){
			for(int j = 0; j < s.bulletsPerShot; j++){

				Vector2 dir;
				if(DungeonMaster.dm.getPlayer() != null){
					// A player who came after the series began is taken as its target.
					p ??= DungeonMaster.dm.getPlayer();
					dir = (Vector2)(p.e.box.globalPos - s.e.box.globalPos).normalized;
				}else{
					dir = Vector2.up;
				}
				// Spacing is j*initialAngle from the aim line, not centred. An initialAngle of 30
				// with 3 bullets gives 0, 30 and 60 degrees, plus deltaAngle*i per volley.
				float a = Pixel.getAngle(dir) + s.deltaAngle * i + j*offAng;
				if(s.friendly)
					a+=180;
				if(s.e != null && s.e.p.blocked(Pixel.getSide(a)))
					continue;
				
				DungeonMaster.dm.ePool.shootAnim(s.e, a, s.friendly);
				Bullet b = bgod.shoot(s);
				s.shotsFired.Add(b);
				if(s.modelBullet != null)
					b.clone(s.modelBullet);
				b.globalPos = (Vector2)(Pixel.getDir(a) * (s.radiusShot + i*s.deltaRadius));
				b.globalPos += s.e.box.globalPos;
				b.ptTarget = b.globalPos;
				b.angle = a;
				b.target = s.e.box;
				// The velocity is the unrotated aim vector, so only the placement follows the fan
				// angle.
				b.setLinear(dir, -dir);
				b.activate();
			}
			if (s.numShots-1 > i){
				yield return new WaitForSeconds(s.shotLag);
			}



		}

		s.behaviorActive = false;
		s.invokeFire();
		yield break;
	}

	/// <summary>
	/// Like homingCircle, but it needs a player at the start.
	/// </summary>
	public IEnumerator RainbowhomingCircle(Spawner s) {
		s.behaviorActive = true;

		PlayerMovement p = null;
		if (DungeonMaster.dm.getPlayer () != null) {
			p = DungeonMaster.dm.getPlayer ();
		} else {
			// Without a player it clears behaviorActive and ends without calling invokeFire.
			s.behaviorActive = false;
			yield break;
		}
		float offAng = s.initialAngle;
		for (int i = 0; i < s.numShots; i++) {
			for (int j = 0; j < s.bulletsPerShot; j++) {

				Vector2 dir;
				// Only this check reads the current player. When one exists, dir uses the p
				// captured at the start.
				if (DungeonMaster.dm.getPlayer ()!= null) {
					dir = (Vector2)(p.e.box.globalPos - s.e.box.globalPos).normalized;
				} else {
					dir = Vector2.up;
				}
				float a = Pixel.getAngle (dir) + s.deltaAngle * i + j * offAng;
				if (s.friendly)
					a += 180;
				if (s.e != null && s.e.p.blocked (Pixel.getSide (a)))
					continue;

				DungeonMaster.dm.ePool.shootAnim (s.e, a, s.friendly);
				Bullet b = bgod.shoot (s);
				s.shotsFired.Add (b);
				if (s.modelBullet != null)
					b.clone (s.modelBullet);
				b.globalPos = (Vector2)(Pixel.getDir (a) * (s.radiusShot + i * s.deltaRadius));
				b.globalPos += s.e.box.globalPos;
				b.ptTarget = b.globalPos;
				b.angle = a;
				b.target = s.e.box;
				b.setLinear (dir, -dir);
				b.activate ();
			}
			if (s.numShots - 1 > i) {
				yield return new WaitForSeconds (s.shotLag);
			}



		}

		s.behaviorActive = false;
		s.invokeFire ();
		yield break;
	}


}
