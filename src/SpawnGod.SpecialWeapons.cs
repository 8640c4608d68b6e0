/*
 * Bullet-pattern coroutines for the SpawnGod partial class, each driven by a Spawner that supplies
 * the owning enemy (s.e), the bullet template (s.modelBullet), timing and geometry. A behavior
 * coroutine is usually started once per spawner; it sets s.behaviorActive, gets bullets from
 * bgod.shoot and launches per-bullet helper coroutines on this same MonoBehaviour (moveToStar,
 * keepVelocity, growShot, shrinkShot, boomerangCo, zigThemZagFramework). Some behaviors end by
 * clearing s.behaviorActive and calling s.invokeFire to hand control back to the spawner. Because
 * all helpers run on this component, any StopAllCoroutines call here also ends the helpers started
 * by other spawners' behaviors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;


public partial class SpawnGod : MonoBehaviour {

	/// <summary>
	/// Each tick one bullet appears on a random edge of the rectangle x in [-9,9], y in [-7,7] and
	/// flies at speed 3 toward the world origin. For example, a spawn at (9, 0) gives velHole (-9,
	/// 0), which becomes velocity (-3, 0). The loop has no exit, so the coroutine runs until it is
	/// stopped from outside.
	/// </summary>
	public IEnumerator goToBlackHole( Spawner s ){
		s.behaviorActive = true;
		while (true){
			Bullet b = bgod.shoot( s );
			switch (Random.Range(0,4)) {
				case 0: 
					b.myPos       = new Vector3(-9f, Random.Range(-7f,7f), 0f);
					Vector2 velHole = Vector2.zero - (Vector2)b.myPos;
					b.setLinear(velHole.normalized * 3f, Vector2.zero);
				break;
				case 1: 
					b.myPos       = new Vector3( 9f, Random.Range(-7f,7f), 0f);
					velHole = Vector2.zero - (Vector2)b.myPos;
					b.setLinear(velHole.normalized * 3f, Vector2.zero);
				break;
				case 2: 
					b.myPos       = new Vector3(Random.Range(-9f,9f), -7f, 0f);
					velHole = Vector2.zero - (Vector2)b.myPos;
					b.setLinear(velHole.normalized * 3f, Vector2.zero);
				break;
				case 3: 
					b.myPos       = new Vector3(Random.Range(-9f,9f),  7f, 0f);
					velHole = Vector2.zero - (Vector2)b.myPos;
					b.setLinear(velHole.normalized * 3f, Vector2.zero);
				break;
			}
			// The bullet is activated only after its position and velocity are set, so it never
			// shows at a stale spot.
			b.activate();
			yield return new WaitForSeconds( s.fireRate );
		}
	}


	#region Star
	/// <summary>
	/// Draws a pentagram of bullets around the world origin, then pulses it between an inner and an
	/// outer star before scattering the bullets in random directions.
	/// </summary>
	public IEnumerator starWeapon( Spawner s ){
		s.behaviorActive = true;
		Vector3 whereItIs = Vector3.zero;
		List<Vector3> positions      = new List<Vector3>();
		List<Vector3> positionsNext  = new List<Vector3>();
		List<Vector3> positionsNow   = new List<Vector3>();

		List<Bullet> bullShot = new List<Bullet>();

		// Points 0-4 lie on a circle of radius 3 and points 5-9 on a circle of radius 4, 72
		// degrees apart, so index k and k+5 share a direction.
		s.initialAngle = Random.Range( 0f, 360f );
		positions.Add( whereItIs + (Vector3)Pixel.getDir((s.initialAngle)%360) * 3 );
		positions.Add( whereItIs + (Vector3)Pixel.getDir((s.initialAngle+ 72)%360) * 3 );
		positions.Add( whereItIs + (Vector3)Pixel.getDir((s.initialAngle+144)%360) * 3 );
		positions.Add( whereItIs + (Vector3)Pixel.getDir((s.initialAngle+216)%360) * 3 );
		positions.Add( whereItIs + (Vector3)Pixel.getDir((s.initialAngle+288)%360) * 3 );

		positions.Add( whereItIs + (Vector3)Pixel.getDir((s.initialAngle   )%360) * 4 );
		positions.Add( whereItIs + (Vector3)Pixel.getDir((s.initialAngle+ 72)%360) * 4 );
		positions.Add( whereItIs + (Vector3)Pixel.getDir((s.initialAngle+144)%360) * 4 );
		positions.Add( whereItIs + (Vector3)Pixel.getDir((s.initialAngle+216)%360) * 4 );
		positions.Add( whereItIs + (Vector3)Pixel.getDir((s.initialAngle+288)%360) * 4 );
		// The template's lifeTime is raised to 20 before any bullet is cloned from it, which keeps
		// the star alive through the whole animation.
		if (s.modelBullet != null) {
			s.modelBullet.lifeTime = 20;
			s.modelBullet.StopAllCoroutines();
		}
		// The inner star is drawn along the edges 4-1, 1-3, 3-0, 0-2 and 2-4, skipping one vertex
		// each time, which gives a pentagram. curPosNext follows the matching outer edge at the
		// same time.
		Vector3 curPosNow  = positions[4];
		Vector3 curPosNext = positions[9];
		#region bullet moving

		// None of the five drawing loops yields, so every bullet in the star is created in a
		// single frame. Each bullet starts at the origin and is steered out by its own moveToStar
		// call.
		while ( Mathf.Abs(positions[1].x - curPosNow.x) > 0.1f || Mathf.Abs(positions[1].y - curPosNow.y) > 0.1f ){
			Bullet b = bgod.shoot (s);
			b.myPos = whereItIs;
			if (s.modelBullet != null) {
				b.clone(s.modelBullet);
			}
			curPosNow  += (positions[1] - positions[4]).normalized * 0.2f;
			// The outer step is 0.2 times 4/3, the ratio of the two radii, so each outer point
			// stays on the same ray as its inner partner. 0.2f*4 is evaluated first as a float, so
			// no integer division happens.
			curPosNext += (positions[6] - positions[9]).normalized * 0.2f * 4/3;
			b.setParent(s.e.box);
			b.activate();
			// bullShot, positionsNow and positionsNext are filled in step, so index i in each list
			// refers to the same bullet.
			bullShot.Add(b);
			positionsNext.Add(curPosNext);
			positionsNow.Add(curPosNow);
			StartCoroutine( moveToStar(b, curPosNow) );
		}
		
		
		curPosNow   = positions[1];
		curPosNext  = positions[6];
		while ( Mathf.Abs(positions[3].x - curPosNow.x) > 0.1f || Mathf.Abs(positions[3].y - curPosNow.y) > 0.1f ) {
			Bullet b = bgod.shoot (s);
			if (s.modelBullet != null) {
				b.clone(s.modelBullet);
			}
			b.myPos = whereItIs;
			curPosNow  += (positions[3] - positions[1]).normalized * 0.2f;
			curPosNext += (positions[8] - positions[6]).normalized * 0.2f * 4/3;
			b.setParent( s.e.box );
			b.activate();
			bullShot.Add( b );
			positionsNext.Add(curPosNext);
			positionsNow.Add (curPosNow);
			StartCoroutine( moveToStar( b, curPosNow ) );
		}
		curPosNow   = positions[3];
		curPosNext  = positions[8];
		while ( Mathf.Abs (positions[0].x - curPosNow.x) > 0.1f || Mathf.Abs(positions[0].y - curPosNow.y) > 0.1f) {
			Bullet b = bgod.shoot (s);
			if (s.modelBullet != null) {
				b.clone(s.modelBullet);
			}
			b.myPos = whereItIs;
			curPosNow  += (positions[0] - positions[3]).normalized * 0.2f;
			curPosNext += (positions[5] - positions[8]).normalized * 0.2f * 4/3;
			b.setParent( s.e.box );
			b.activate();
			bullShot.Add( b );
			positionsNext.Add(curPosNext);
			positionsNow.Add (curPosNow);
			StartCoroutine( moveToStar( b, curPosNow ) );
		}
		curPosNow   = positions[0];
		curPosNext  = positions[5];


		while ( Mathf.Abs(positions[2].x - curPosNow.x) > 0.1f || Mathf.Abs(positions[2].y - curPosNow.y) > 0.1f ) {
			Bullet b = bgod.shoot (s);
			if (s.modelBullet != null) {
				b.clone(s.modelBullet);
			}
			b.myPos = whereItIs;
			curPosNow  += (positions[2] - positions[0]).normalized * 0.2f;
			curPosNext += (positions[7] - positions[5]).normalized * 0.2f * 4/3;
			b.setParent( s.e.box );
			b.activate();
			bullShot.Add( b );
			positionsNext.Add(curPosNext);
			positionsNow.Add (curPosNow);
			StartCoroutine( moveToStar( b, curPosNow ) );
		}
		curPosNow   = positions[2];
		curPosNext  = positions[7];


		while ( Mathf.Abs(positions[4].x - curPosNow.x) > 0.1f || Mathf.Abs(positions[4].y - curPosNow.y) > 0.1f ) {
			Bullet b = bgod.shoot (s);
			if (s.modelBullet != null) {
				b.clone(s.modelBullet);
			}
			b.myPos = whereItIs;
			curPosNow  += (positions[4] - positions[2]).normalized * 0.2f;
			curPosNext += (positions[9] - positions[7]).normalized * 0.2f * 4/3;
			b.setParent( s.e.box );
			b.activate();
			bullShot.Add( b );
			positionsNext.Add(curPosNext);
			positionsNow.Add (curPosNow);
			StartCoroutine( moveToStar( b, curPosNow ) );
		}
		#endregion

		#region heavy animation
		yield return new WaitForSeconds( 2f );

		// Each pulse starts a move for every bullet but waits only on the last bullet's coroutine,
		// so earlier bullets may still be moving when the next pulse begins.
		for (int i = 0; i < bullShot.Count; i++) {
			if (i == bullShot.Count-1) {
				yield return StartCoroutine(moveToStar(bullShot[i], positionsNext[i]));
			} else {
				StartCoroutine(moveToStar(bullShot[i], positionsNext[i]));
			}
		}
		for (int i = 0; i < bullShot.Count; i++) {
			if (i == bullShot.Count-1) {
				yield return StartCoroutine(moveToStar(bullShot[i], positionsNow[i]));
			} else {
				StartCoroutine(moveToStar(bullShot[i], positionsNow[i]));
			}
		}
		for (int i = 0; i < bullShot.Count; i++) {
			if (i == bullShot.Count-1) {
				yield return StartCoroutine(moveToStar(bullShot[i], positionsNext[i]));
			} else {
				StartCoroutine(moveToStar(bullShot[i], positionsNext[i]));
			}
		}
		for (int i = 0; i < bullShot.Count; i++) {
			if (i == bullShot.Count-1) {
				yield return StartCoroutine(moveToStar(bullShot[i], positionsNow[i]));
			} else {
				StartCoroutine(moveToStar(bullShot[i], positionsNow[i]));
			}
		}
		for (int i = 0; i < bullShot.Count; i++) {
			if (i == bullShot.Count-1) {
				yield return StartCoroutine(moveToStar(bullShot[i], positionsNext[i]));
			} else {
				StartCoroutine(moveToStar(bullShot[i], positionsNext[i]));
			}
		}
		for (int i = 0; i < bullShot.Count; i++) {
			if (i == bullShot.Count-1) {
				yield return StartCoroutine(moveToStar(bullShot[i], positionsNow[i]));
			} else {
				StartCoroutine(moveToStar(bullShot[i], positionsNow[i]));
			}
		}
		// In the last gather the final bullet goes to the owning enemy's position and every other
		// bullet goes back to the origin.
		for (int i = 0; i < bullShot.Count; i++) {
			if (i == bullShot.Count-1) {
				yield return StartCoroutine(moveToStar(bullShot[i], s.e.box.globalPos));
			} else {
				StartCoroutine(moveToStar(bullShot[i], whereItIs));
			}
		}
		yield return new WaitForSeconds(1);


		for (int i = 0; i < bullShot.Count; i++) {
			// Random.Range with floats gives components in [-10, 11). After normalizing, each
			// bullet gets a speed between 1 and 5.
			StartCoroutine(keepVelocity(bullShot[i],
			                         new Vector2(Random.Range(-10f, 11f), Random.Range(-10f, 11f)).normalized * Random.Range (1f, 5f)));
		}


		#endregion
		// While fireRate is above 100 and the enemy is active, the coroutine polls each frame and
		// goes no further.
		while (s.fireRate > 100 && s.e.isActive) {
			yield return new WaitForSeconds(0);
		}
		yield return new WaitForSeconds(s.fireRate);
		while (s.fireRate > 100 && s.e.isActive) {
			yield return new WaitForSeconds(0);
			// StopAllCoroutines halts every coroutine running on this SpawnGod, including the
			// keepVelocity movers started above.
			StopAllCoroutines();
		}
		yield return new WaitForSeconds(0);
		s.behaviorActive = false;
		s.invokeFire();
	}

	/// <summary>
	/// Re-applies a fixed velocity every frame until the bullet deactivates, so other velocity
	/// changes last at most one frame.
	/// </summary>
	public IEnumerator keepVelocity(Bullet b, Vector2 speed) {
		while (b.activated) {
			yield return new WaitForSeconds(0);
			b.setLinear(speed, Vector2.zero);
		}
		yield return new WaitForSeconds(0);
	}

		#endregion

	/// <summary>
	/// Creates up to 49 small, inactive bullets at the enemy's position and passes them to
	/// helperShootFramework, which gives them speed and later activates them.
	/// </summary>
	public IEnumerator Selledor_ShootFramework( Spawner s ){
		s.behaviorActive = true;
		DungeonMaster.dm.frameworkSound();
		// A deltaRadius of zero is replaced by 1 before the pattern runs.
		if (s.deltaRadius == 0 ) {
			s.deltaRadius = 1;
		}
		List<Bullet> bulList = new List<Bullet>();
		for (int i = 0; i < 49; i++) {
			// The guard is checked for each bullet, so the list can end up shorter than 49, or
			// empty when there is no player.
			if (s.e.isActive && !s.friendly && DungeonMaster.dm.getPlayer() != null) {

				Bullet b1 = bgod.shoot(s );
				b1.setRadius(0.1f);
				b1.lifeTime = 90;
				b1.myPos = s.e.box.globalPos;
				bulList.Add(b1);
			}
		}
		StartCoroutine(helperShootFramework(s, bulList));
		yield return new WaitForSeconds( s.fireRate);
	
	}

	/// <summary>
	/// Steers a bullet to target in two phases: speed 3 until it is within 0.05, then speed 0.1
	/// until it is within 0.003, then it stops. The slow phase keeps the fast step from
	/// overshooting back and forth around the point.
	/// </summary>
	public IEnumerator moveToStar(Bullet b, Vector3 target) {
		while ((b.globalPos - target).magnitude > 0.05f) {
			b.setLinear((Vector2)(target - b.globalPos).normalized * 3, Vector2.zero);
			yield return new WaitForSeconds(0);
		}
		while ((b.globalPos - target).magnitude > 0.003f) {
			b.setLinear((Vector2)(target - b.globalPos).normalized * 0.1f, Vector2.zero);
			yield return new WaitForSeconds(0);
		}
		b.setLinear(Vector2.zero, Vector2.zero);
		yield return new WaitForSeconds(0);
	}

	/// <summary>
	/// Bullet i gets speed 0.1*(2i+3) along initialAngle, so bullet 0 moves at 0.3, bullet 1 at 0.5
	/// and bullet 48 at 9.9, which spreads the bullets into a line. One bullet is set up per
	/// physics step.
	/// </summary>
	public IEnumerator helperShootFramework(Spawner s, List<Bullet> list) {
		for (int i = 0; i < list.Count; i++) {
			list[i].setMaxMin(12, 0.2f);
			list[i].setLinear(Pixel.getDir(s.initialAngle ) * 0.1f * (i * 2 + 3), Vector2.zero);
			yield return new WaitForFixedUpdate();
		}
		for (int i = 0; i < list.Count; i ++) {
			// The zigzag coroutines start only after every bullet has its base velocity.
			StartCoroutine(zigThemZagFramework(list[i], s));
		}
		yield return new WaitForSeconds(0);
	}

	/// <summary>
	/// The base velocity is read one frame after the helper set it. The bullet then gets a sideways
	/// offset of 0.5 that flips between initialAngle-90 and initialAngle+90, so the whole line
	/// sways from side to side.
	/// </summary>
	public IEnumerator zigThemZagFramework(Bullet b, Spawner s) {
		yield return new WaitForSeconds(0);
		Vector2 vel = b.velocity;
		yield return new WaitForSeconds(0);
		b.setLinear(vel + Pixel.getDir(s.initialAngle - 90) * 0.5f, Vector2.zero);
		// The bullet is activated here, not when it was created in Selledor_ShootFramework.
		b.activate();
		yield return new WaitForSeconds(0.5f);
		while (b.activated) {
			b.setLinear(vel + Pixel.getDir(s.initialAngle + 90) * 0.5f, Vector2.zero );
			yield return new WaitForSeconds(1);
			b.setLinear(vel + Pixel.getDir (s.initialAngle - 90) * 0.5f, Vector2.zero );
			yield return new WaitForSeconds(1);
		}
		yield return new WaitForSeconds(0.2f);
		yield return new WaitForSeconds(0);
	}

	/// <summary>
	/// Every 4 seconds spawns an enemy 2 units from the owner in a random whole-degree direction,
	/// for as long as the owner exists and is active.
	/// </summary>
	public IEnumerator RadarSpawner( Spawner s ) {
		yield return new WaitForSeconds (4f);
		while (s.e != null && s.e.isActive) {
			// The spawn point is chosen before the 4-second wait, so it follows where the owner
			// was at that moment.
			Vector3 rnd = s.e.box.globalPos + (Vector3) Pixel.getDir (Random.Range(0,360)) * 2;
			yield return new WaitForSeconds (4f);
			DungeonMaster.dm.ePool.spawn(s.e, rnd);
			if (s != null && s.e != null && s.e.isActive && s.modelEnemy != null && s.modelEnemy.p != null ) {
				Enemy e = egod.dm.wm.pix.lonePix.spawn(s.modelEnemy.p.type, rnd, Vector2.zero, s.modelEnemy.moveT, 1);
				e.clone(s.modelEnemy);
				e.weapons[0].setSpawnerProps(30f, 0f, 0, 0, 12, 1f, 0.1f);
				e.setBulSpdAll(2);
				e.setFireRateAll(4f);
				e.weapons[0].heavy = true;
				// Negating the direction to the origin sends the new enemy outward along the
				// owner's position vector at speed 0.6. An owner at (3, 4) gives velocity (0.36,
				// 0.48). An owner at the origin gives a zero vector, so the new enemy does not
				// move.
				e.setLinear((Vector2.zero - (Vector2)s.e.box.globalPos).normalized * -0.6f, Vector2.zero);
				e.activate();
				StartCoroutine(helpRadarSpawner(e));
			}
		}
		yield return new WaitForSeconds(4f);
	}

	/// <summary>
	/// Keeps the spawned enemy's first weapon silent by polling each frame until e.friend is true,
	/// then sets its fire rate to 1 and forces a shot. If friend never becomes true, the polling
	/// goes on.
	/// </summary>
	public IEnumerator helpRadarSpawner(Enemy e) {
		e.weapons[0].deactivate();
		while (!e.friend) {
			yield return new WaitForSeconds(0);
		}
		e.setFireRateAll(1f);
		e.weapons[0].fireOverride();
		yield return new WaitForSeconds(0);
	}

	/// <summary>
	/// Places numShots rings of growing bullets around the owner on the side facing away from its
	/// target. The radius grows by deltaRadius per shot and the angle turns by deltaAngle per shot.
	/// </summary>
	public IEnumerator SpecialgrowingCircle( Spawner s){
		s.behaviorActive = true;
		s.behaviorActive = true;
		Enemy p = null;
		p = s.e.targetEnemy;
		if ( s.modelEnemy == null ) {
			s.behaviorActive = false;
			yield break;
		}
		for ( int i = 0; i < s.numShots; i++ ) {
			
			for ( int j = 0; j < s.bulletsPerShot; j++ ) {
				var timer = Time.time;
				// dir points from the target toward the owner. The angle depends only on i, so all
				// bulletsPerShot bullets of one shot get the same position and angle.
				Vector2 dir = (Vector2)(-(p.box.globalPos - s.e.box.globalPos).normalized);
				float a = Pixel.getAngle(dir) + s.deltaAngle * i;
				Vector2 pos = new Vector2(Mathf.Cos(a*Mathf.Deg2Rad), Mathf.Sin(a*Mathf.Deg2Rad)) * (s.radiusShot + i * s.deltaRadius);
				pos += (Vector2)s.e.box.myPos;
				// A NaN angle, for example when the owner and target overlap, is treated as 0
				// before the side check and bullet placement.
				if (float.IsNaN(a)) {
					a = 0;
				}
				// A shot aimed at a blocked side of the owner's pixel is skipped, so it adds
				// nothing to shotsFired.
				if (s.e != null && s.e.p.blocked(Pixel.getSide(a))){
					continue;
				}
				// The shoot animation plays only for spreads of fewer than 4 bullets.
				if ( s.bulletsPerShot < 4 ){
					DungeonMaster.dm.ePool.shootAnim(s.e, a, s.friendly );
				}
				
				Bullet b = bgod.shoot(s.friendly);
				s.shotsFired.Add( b );
				if ( s.modelBullet != null ) {
					b.clone( s.modelBullet );
				}
				
				b.globalPos = new Vector2(Mathf.Cos(a*Mathf.Deg2Rad), Mathf.Sin(a*Mathf.Deg2Rad)) * (s.radiusShot + i * s.deltaRadius);
				b.globalPos += s.e.box.globalPos;
				b.ptTarget = b.globalPos;
				b.setLinear(dir, Vector2.zero);
				b.angle = a;
				b.lifeTime = 10;
				// growShot sets the velocity to zero at once, so the dir set just above has no
				// lasting effect and the bullet stays where it was placed while it grows.
				StartCoroutine(growShot(b, 0.05f));
				b.target = s.e.box;
				b.activate();
			}
			// There is no pause after the last shot, so control returns through invokeFire right
			// away.
			if ( s.numShots-1 > i ) {
				yield return new WaitForSeconds(1.5f);
			}
		}
		s.behaviorActive = false;
		s.invokeFire();
	}
	
	
	/// <summary>
	/// The radius argument is replaced by the bullet's current radius. The bullet then grows by
	/// 0.25 in steps of 0.00125, one step per frame, which takes about 200 frames.
	/// </summary>
	private IEnumerator growShot( Bullet l, float radius ) {
		l.setLinear(Vector2.zero, Vector2.zero);
		radius = l.getRadius();
		for ( float i = radius; i <= radius + 0.25f; i+=0.00125f){
			l.setRadius( i );
			yield return new WaitForEndOfFrame();
		}
	}

	
	/// <summary>
	/// Grows the radius by 0.25 in steps of 0.0009, which takes about 278 frames.
	/// </summary>
	private IEnumerator growShotV2( Bullet l, float radius ) {
		l.setLinear(Vector2.zero, Vector2.zero);
		radius = l.getRadius();
		for ( float i = radius; i <= radius + 0.25f; i+=0.0009f){
			l.setRadius( i );
			yield return new WaitForEndOfFrame();
		}
	}

	/// <summary>
	/// Grows the radius by 1 in steps of 0.00425, which takes about 235 frames.
	/// </summary>
	private IEnumerator growShotV3( Bullet l, float radius ) {
		l.setLinear(Vector2.zero, Vector2.zero);
		radius = l.getRadius();
		for ( float i = radius; i <= radius + 1; i+=0.00425f){
			l.setRadius( i );
			yield return new WaitForEndOfFrame();
		}
	}


	/// <summary>
	/// Grows the radius by 2 in steps of 0.01, which takes about 200 frames.
	/// </summary>
	private IEnumerator growShotV4( Bullet l, float radius ) {
		l.setLinear(Vector2.zero, Vector2.zero);
		radius = l.getRadius();
		for ( float i = radius; i <= radius + 2; i+=0.01f){
			l.setRadius( i );
			yield return new WaitForEndOfFrame();
		}
	}

	/// <summary>
	/// Grows the radius by 0.1 in steps of 0.0003, which takes about 333 frames.
	/// </summary>
	private IEnumerator growShotV5( Bullet l, float radius ) {
		l.setLinear(Vector2.zero, Vector2.zero);
		radius = l.getRadius();
		for ( float i = radius; i <= radius + 0.1f; i+=0.0003f){
			l.setRadius( i );
			yield return new WaitForEndOfFrame();
		}
	}

	/// <summary>
	/// Grows the radius by 0.5 in steps of 0.0005, which takes about 1000 frames.
	/// </summary>
	private IEnumerator growShotV6( Bullet l, float radius ) {
		l.setLinear(Vector2.zero, Vector2.zero);
		radius = l.getRadius();
		for ( float i = radius; i <= radius + 0.5f; i+=0.0005f){
			l.setRadius( i );
			yield return new WaitForEndOfFrame();
		}
	}

	/// <summary>
	/// Works like the fixed versions, but the growth and step size are passed in. rate must be
	/// positive or the loop never ends.
	/// </summary>
	private IEnumerator growShotV7(Bullet l, float radius, float AdditionalRadius, float rate) {
		l.setLinear(Vector2.zero, Vector2.zero);
		radius = l.getRadius();
		for (float i = radius; i <= radius + AdditionalRadius; i += rate) {
			l.setRadius(i);
			yield return new WaitForEndOfFrame();
		}
	}

	/// <summary>
	/// Grows the radius by 0.3 in steps of 0.0005, which takes about 600 frames.
	/// </summary>
	private IEnumerator growShotV8( Bullet l, float radius ) {
		l.setLinear(Vector2.zero, Vector2.zero);
		radius = l.getRadius();
		for ( float i = radius; i <= radius + 0.3f; i+=0.0005f){
			l.setRadius( i );
			yield return new WaitForEndOfFrame();
		}
	}

	/// <summary>
	/// Places bullets the same way as SpecialgrowingCircle, but each one shrinks from 0.35 instead
	/// of growing, and shots are spaced by s.shotLag instead of a fixed 1.5 seconds.
	/// </summary>
	public IEnumerator SpecialgrowingCircle2( Spawner s){
		s.behaviorActive = true;
		s.behaviorActive = true;
		Enemy p = null;
		p = s.e.targetEnemy;
		if ( s.modelEnemy == null ) {
			s.behaviorActive = false;
			yield break;
		}
		for ( int i = 0; i < s.numShots; i++ ) {
			
			for ( int j = 0; j < s.bulletsPerShot; j++ ) {
				var timer = Time.time;
				Vector2 dir = (Vector2)(-(p.box.globalPos - s.e.box.globalPos).normalized);
				float a = Pixel.getAngle(dir) + s.deltaAngle * i;
				Vector2 pos = new Vector2(Mathf.Cos(a*Mathf.Deg2Rad), Mathf.Sin(a*Mathf.Deg2Rad)) * (s.radiusShot + i * s.deltaRadius);
				pos += (Vector2)s.t.position;
				if (float.IsNaN(a)) {
					a = 0;
				}
				if (s.e != null && s.e.p.blocked(Pixel.getSide(a))){
					continue;
				}
				if ( s.bulletsPerShot < 4 ){
					DungeonMaster.dm.ePool.shootAnim(s.e, a, s.friendly );
				}
				
				Bullet b = bgod.shoot(s.friendly);
				s.shotsFired.Add( b );
				if ( s.modelBullet != null ) {
					b.clone( s.modelBullet );
				}
				
				b.globalPos = new Vector2(Mathf.Cos(a*Mathf.Deg2Rad), Mathf.Sin(a*Mathf.Deg2Rad)) * (s.radiusShot + i * s.deltaRadius);
				b.globalPos += s.e.box.globalPos;
				b.ptTarget = b.globalPos;
				b.setLinear(dir, Vector2.zero);
				b.angle = a;
				b.lifeTime = 10;
				StartCoroutine(shrinkShot(b, 0.35f));
				b.target = s.e.box;
				b.activate();
			}
			if ( s.numShots-1 > i ) {
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.behaviorActive = false;
		s.invokeFire();
	}
	
	
	/// <summary>
	/// Unlike growShot, this uses the radius argument as the starting value. From 0.35 it falls to
	/// 0.05 in steps of 0.00125, which takes about 240 frames.
	/// </summary>
	private IEnumerator shrinkShot( Bullet l, float radius ) {
		l.setLinear(Vector2.zero, Vector2.zero);
		for ( float i = radius; i >= 0.05f; i-=0.00125f){
			l.setRadius( i );
			yield return new WaitForEndOfFrame();
		}
	}

	/// <summary>
	/// minusFactor must be positive, or the loop never reaches shrinkLimit.
	/// </summary>
	private static IEnumerator shrinkShot2(Bullet l, float radius, float shrinkLimit, float minusFactor) {
		l.setLinear(Vector2.zero, Vector2.zero);
		for (float i = radius; i >= shrinkLimit; i -= minusFactor) {
			l.setRadius(i);
			yield return new WaitForEndOfFrame();
		}
	}
	/// <summary>
	/// While the owner is active and the behavior is still on, fires a bullet straight at the
	/// player at speed 4 once every fireRate, and boomerangCo brings it back.
	/// </summary>
	public IEnumerator Selledor_Boomerang( Spawner s ){
		s.behaviorActive = true;
		while ( s.e.isActive && s.behaviorActive ) {
			if ( !s.friendly && DungeonMaster.dm.getPlayer() != null ){

				Bullet b1 = bgod.shoot( s );
				b1.lifeTime = 20;
				Vector3 speed = DungeonMaster.dm.getPlayer().e.box.globalPos - s.e.box.globalPos;
				// Dividing by the square root of sqrMagnitude is the same as normalizing the
				// vector.
				Vector3 normSpeed = speed / Mathf.Sqrt(speed.sqrMagnitude);
				b1.setLinear((Vector2)normSpeed*4, Vector2.zero);
				b1.myPos = s.e.box.globalPos;
				StartCoroutine(bgod.destroyWhenSpawnerDiesGeorge(b1, s));
				b1.activate();
				StartCoroutine(boomerangCo(b1, s));
			}
			yield return new WaitForSeconds( s.fireRate );
		}
		s.behaviorActive = false;
	}

	public IEnumerator boomerangCo( Bullet b, Spawner s) {
		// The player's position is captured once at launch, so the bullet turns back at that point
		// even if the player moves.
		Vector3 playerPos = DungeonMaster.dm.getPlayer().e.box.globalPos;
		while (s != null && s.e != null ? s.e.isActive : false) {
			// The turn happens when the bullet enters a 0.18-wide square around the captured
			// point. After that it is steered each frame toward the owner's current position until
			// it is inside the same kind of square around the owner, and then it is deactivated.
			if (b.myPos.x > playerPos.x - 0.09f && b.myPos.x < playerPos.x + 0.09f && b.myPos.y > playerPos.y - 0.09f && 
				b.myPos.y < playerPos.y + 0.09f && s.e.isActive)  {
				while (s != null && s.e != null && !(b.myPos.x > s.e.box.globalPos.x - 0.09f && b.myPos.x < s.e.box.globalPos.x + 0.09f && 
				                                     b.myPos.y > s.e.box.globalPos.y - 0.09f && b.myPos.y < s.e.box.globalPos.y + 0.09f) && s.e.isActive)	 
				{
					Vector3 speed = s.e.box.globalPos - b.myPos;
					Vector3 normSpeed = speed / Mathf.Sqrt(speed.sqrMagnitude);
					b.setLinear((Vector2)normSpeed * 4, Vector2.zero);
					yield return new WaitForSeconds(0);
					// If the behavior is switched off during the return, the coroutine exits and
					// leaves the bullet active.
					if (!s.behaviorActive) {
						yield break;
					}
				}
				b.deactivate();
				yield break;
			}
			yield return new WaitForSeconds(0);
		}
		// The bullet is deactivated here if the owner dies or becomes inactive before the turn.
		b.deactivate();
		yield return new WaitForSeconds(0);
	}

	/// <summary>
	/// Every 0.7 seconds while the owner is active, adds a shield bullet 0.6 units to the owner's
	/// right, parented to the owner's box. rotateSpawn turns the spawner at the same time.
	/// </summary>
	public IEnumerator Selledor_CircleShield( Spawner s ){
		s.behaviorActive = true;
		StartCoroutine(rotateSpawn(s));
		while (s.e.isActive) {
			Bullet b1 = bgod.shoot( s.friendly );
			// Each shield bullet is tied to its spawner through spawn and shotsFired, and its
			// behavior is set to destroyWhenSpawnerDies.
			b1.setBehave( new BulletBehavior( b1.bgod.destroyWhenSpawnerDies ) );
			b1.lifeTime = 30;
			b1.spawn = s;
			s.shotsFired.Add(b1);
			b1.myPos = s.e.box.globalPos + new Vector3(0.6f, 0, 0);
			b1.setParent( s.e.box );
			b1.activate();
			yield return new WaitForSeconds( 0.7f );
		}
	}

	public IEnumerator rotateSpawn(Spawner s) {
		while (s.e.isActive) {
			// Turns the spawner 1 degree about z, with at least 0.02 seconds between turns, so it
			// turns at most 50 degrees per second.
			s.gameObject.transform.Rotate(0,0,1);
			yield return new WaitForSeconds(0.02f);
		}
		yield return new WaitForSeconds(0.1f);
	}
}
