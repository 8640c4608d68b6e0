/*
 * Builds bullet patterns that a Spawner runs as Unity coroutines: rings, spirals, aimed spreads, a
 * square pattern and a charged border laser. Most routines set s.behaviorActive, then emit
 * numShots rings of bulletsPerShot bullets. Each bullet comes from bgod.shoot(s), is recorded in
 * s.shotsFired, optionally takes s.modelBullet's settings through clone, is placed at an offset
 * from the emitter's box and is activated. Rings are separated by shotLag waits, with no wait
 * after the last ring. All routines except BombWeaponGeorge, and borderLaser on friendly spawners,
 * finish by clearing behaviorActive and calling s.invokeFire().
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class SpawnGod  : MonoBehaviour {

	//shoot bullets in a circle
	public IEnumerator BombWeapon(Spawner s) {
		s.behaviorActive=true;
		// The centre is read once, so every ring of this burst is placed around where the emitter
		// stood when the coroutine began, even if it moves during shotLag waits.
		Vector3 target1=s.e.box.globalPos;
		for(int j=0; j<s.numShots; j++){
			for(int i=0; i<s.bulletsPerShot; i++){
				// Angle in degrees steps with both ring and bullet index, so each ring is rotated
				// by deltaAngle. For example, angle 0, initialAngle 90, deltaAngle 30, j=1, i=2
				// gives 180.
				float angle=s.angle+s.initialAngle + s.deltaAngle * (j+i);
				if(float.IsNaN( angle )){ angle=0; }
				// The muzzle animation only plays for sparse patterns; bursts of four or more
				// bullets skip it.
				if(s.bulletsPerShot<4){
					DungeonMaster.dm.ePool.shootAnim(s.e,angle,s.friendly);
				}
				Bullet b=bgod.shoot(s);
				s.shotsFired.Add( b );
				if(s.modelBullet!=null){
					b.clone(s.modelBullet);
				}
				// The offset radius grows by deltaRadius per ring: radiusShot 1, deltaRadius 0.5
				// and j=2 give radius 2.
				b.globalPos=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) ) * (s.radiusShot+j*s.deltaRadius);
				// Velocity is set from the offset before the centre is added, so it points
				// radially outward. Its speed is the radius times sqrt(minSpd2), so outer rings
				// fly faster.
				b.setLinear( ((Vector2)b.globalPos) * Mathf.Sqrt(b.minSpd2),Vector2.zero);
				
				b.globalPos+=target1;
				b.activate();
			}
			if(s.numShots-1>j){
				yield return new WaitForSeconds(s.shotLag);
			}
			
		}
		s.behaviorActive=false;
		s.invokeFire();	
	}
	/// <summary>
	/// Repeats the BombWeapon rings forever, pausing fireRate between bursts; it never clears
	/// behaviorActive or calls invokeFire.
	/// </summary>
	public IEnumerator BombWeaponGeorge(Spawner s) {
		s.behaviorActive=true;
		while(true){
			for(int j=0; j<s.numShots; j++){
				for(int i=0; i<s.bulletsPerShot; i++){
					float angle=s.angle+s.initialAngle + s.deltaAngle * (j+i);
					if(float.IsNaN( angle )){ angle=0; }
					if(s.bulletsPerShot<4){
						DungeonMaster.dm.ePool.shootAnim(s.e,angle,s.friendly);
					}
					Bullet b=bgod.shoot(s);
					s.shotsFired.Add( b );
					if(s.modelBullet!=null){
						b.clone(s.modelBullet);
					}
					// Unlike BombWeapon, the centre is re-read for every bullet from the emitter's
					// targetEnemy, so rings form around that target as it moves.
					Vector3 target1=s.e.targetEnemy.box.globalPos;
					b.globalPos=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) ) * (s.radiusShot+j*s.deltaRadius);
					b.setLinear( ((Vector2)b.globalPos) * Mathf.Sqrt(b.minSpd2),Vector2.zero);
					
					b.globalPos+=target1;
					b.activate();
				}
				if(s.numShots-1>j){
					yield return new WaitForSeconds(s.shotLag);
				}
				
			}
			yield return new WaitForSeconds(s.fireRate);
		}
	}
	
	public IEnumerator growingCircle(Spawner s) {
		s.behaviorActive=true;
		for(int j=0; j<s.numShots; j++){
			for(int i=0; i<s.bulletsPerShot; i++){
				float angle=s.angle+s.initialAngle + s.deltaAngle * (j+i);
				if(float.IsNaN( angle )){ angle=0; }
				// A bullet whose side of the emitter is blocked is skipped entirely: no animation,
				// no pooled bullet, no shotsFired entry.
				if(s.e!=null && s.e.p.blocked(Pixel.getSide(angle))){
					continue;
				}
				if(s.bulletsPerShot<4){
					DungeonMaster.dm.ePool.shootAnim(s.e,angle,s.friendly);
				}
				Bullet b=bgod.shoot(s);
				s.shotsFired.Add( b );
				if(s.modelBullet!=null){
					b.clone(s.modelBullet);
				}
				b.globalPos=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) ) * (s.radiusShot+j*s.deltaRadius);
				b.globalPos+=s.e.box.globalPos;
				// ptTarget stores the spawn point, and target is the emitter's box, so the bullet
				// keeps a reference both to where it started and to its owner.
				b.ptTarget=b.globalPos;
				b.angle=angle;
				b.target=s.e.box;
				b.activate();
			}
			if(s.numShots-1>j){
				yield return new WaitForSeconds(s.shotLag);
			}
			
		}
		s.behaviorActive=false;
		s.invokeFire();
	}
	
	
	/// <summary>
	/// Runs on the bullet itself, so Unity stops it if that bullet's GameObject is disabled or
	/// destroyed first. After two seconds it replaces the bullet's motion with a straight velocity
	/// of length 3.5 toward the direction of a random wave spawn point, with no acceleration.
	/// </summary>
	public IEnumerator changeIn5(Bullet b){
		yield return new WaitForSeconds( 2 );
		b.setLinear( E_Waves.RandomSpawnPoint(0).normalized*3.5f, Vector2.zero );
	}
	public IEnumerator growingCircle831(Spawner s) {
		s.behaviorActive=true;
		for(int j=0; j<s.numShots; j++){
			for(int i=0; i<s.bulletsPerShot; i++){
				float angle=s.angle+s.initialAngle + s.deltaAngle * (j+i);
				if(float.IsNaN( angle )){ angle=0; }
				if(s.e!=null && s.e.p.blocked(Pixel.getSide(angle))){
					continue;
				}
				if(s.bulletsPerShot<4){
					DungeonMaster.dm.ePool.shootAnim(s.e,angle,s.friendly);
				}
				Bullet b=bgod.shoot(s);
				s.shotsFired.Add( b );
				if(s.modelBullet!=null){
					b.clone(s.modelBullet);
				}
				b.globalPos=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) ) * (s.radiusShot+j*s.deltaRadius);
				b.globalPos+=s.e.box.globalPos;
				b.ptTarget=b.globalPos;
				b.angle=angle;
				b.target=s.e.box;
				b.activate();
				// Must come after activate, since Unity only starts coroutines on an active
				// object.
				b.StartCoroutine(changeIn5(b));
			}
			if(s.numShots-1>j){
				yield return new WaitForSeconds(s.shotLag);
			}
			
		}
		s.behaviorActive=false;
		s.invokeFire();
	}

	public IEnumerator baronGrowingCircle2(Spawner s) {
		s.behaviorActive=true;
		// Overwrites the spawner's numShots, so this routine always fires three rings and the
		// spawner keeps the value 3 afterwards.
		s.numShots=3;
		for(int j=0; j<s.numShots; j++){
			// chargeSound is treated as one-based; zero means no sound, and a value of n plays
			// boss shot n-1.
			if(s.e.chargeSound>0){
				DungeonMaster.dm.bossShot(s.e.chargeSound-1);
			}
			for(int i=0; i<s.bulletsPerShot; i++){
				float angle=s.angle+s.initialAngle + s.deltaAngle * (j+i);
				if(float.IsNaN( angle )){ angle=0; }
				if(s.bulletsPerShot<4){
					DungeonMaster.dm.ePool.shootAnim(s.e,angle,s.friendly);
				}
				Bullet b=bgod.shoot(s);
				s.shotsFired.Add( b );
				if(s.modelBullet!=null){
					b.clone(s.modelBullet);
				}
				b.globalPos=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) ) * (s.radiusShot+j*s.deltaRadius);
				// Velocity points outward along the offset at the bullet's maximum speed,
				// independent of ring radius.
				b.setLinear((Vector2)(b.globalPos.normalized*b.getMaxSpd()),Vector2.zero);
				b.globalPos+=s.e.box.globalPos;
				b.angle=angle;
				b.activate();
			}
			// A fixed one-second gap follows every ring, including the last, and fireRate is then
			// added before finishing.
			yield return new WaitForSeconds(1);
			
		}
		yield return new WaitForSeconds(s.fireRate);
		s.behaviorActive=false;
		s.invokeFire();
	}
	
	
	public IEnumerator baronGrowingCircle(Spawner s) {
		s.behaviorActive=true;
		for(int j=0; j<s.numShots; j++){
			if(s.e.chargeSound>0){
				DungeonMaster.dm.bossShot(s.e.chargeSound-1);
			}
			for(int i=0; i<s.bulletsPerShot; i++){
				float angle=s.angle+s.initialAngle + s.deltaAngle * (j+i);
				if(float.IsNaN( angle )){ angle=0; }
				if(s.e!=null && s.e.p.blocked(Pixel.getSide(angle))){
					continue;
				}
				if(s.bulletsPerShot<4){
					DungeonMaster.dm.ePool.shootAnim(s.e,angle,s.friendly);
				}
				Bullet b=bgod.shoot(s);
				s.shotsFired.Add( b );
				if(s.modelBullet!=null){
					b.clone(s.modelBullet);
				}
				b.globalPos=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) ) * (s.radiusShot+j*s.deltaRadius);
				b.globalPos+=s.e.box.globalPos;
				b.ptTarget=b.globalPos;
				b.angle=angle;
				b.target=s.e.box;
				b.activate();
			}
			if(s.numShots-1>j){
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.behaviorActive=false;
		s.invokeFire();
	}
	
	public IEnumerator growingCircleGrow(Spawner s) {
		s.behaviorActive=true;
		// Plays its sound once per burst, before any ring.
		DungeonMaster.dm.diseaseSound(1);
		for(int j=0; j<s.numShots; j++){
			for(int i=0; i<s.bulletsPerShot; i++){
				float angle=s.angle+s.initialAngle + s.deltaAngle * (j+i);
				if(float.IsNaN( angle )){ angle=0; }
				if(s.e!=null && s.e.p.blocked(Pixel.getSide(angle))){
					continue;
				}
				if(s.bulletsPerShot<4){
					DungeonMaster.dm.ePool.shootAnim(s.e,angle,s.friendly);
				}
				Bullet b=bgod.shoot(s);
				s.shotsFired.Add( b );
				if(s.modelBullet!=null){
					b.clone(s.modelBullet);
				}
				b.globalPos=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) ) * (s.radiusShot+j*s.deltaRadius);
				b.globalPos+=s.e.box.globalPos;
				b.ptTarget=b.globalPos;
				b.angle=angle;
				b.target=s.e.box;
				// Started on SpawnGod rather than the bullet, and before activate, so growth is
				// driven from here for each bullet.
				StartCoroutine(growShotV8( b, 0.05f ));
				b.activate();
			}
			// Launched once per ring with the whole shotsFired list, so several of these
			// coroutines can overlap on the same list.
			StartCoroutine(stopShooting(s,s.shotsFired));
			if(s.numShots-1>j){
				yield return new WaitForSeconds(s.shotLag);
			}
			
		}
		s.behaviorActive=false;
		s.invokeFire();
	}
	public IEnumerator shootSquare(Spawner s) {
		s.behaviorActive=true;
		// Degrees added per ring to each bullet's heading: ring j turns the first bullet of a pair
		// by +j and the second by -j.
		float delta=1;
		for(int j=0; j<s.numShots; j++){
			for(int i=0; i<s.bulletsPerShot; i++){
				// Unlike the ring routines, the angle ignores j, so every ring uses the same set
				// of spawn directions.
				float angle=s.angle+s.initialAngle + s.deltaAngle * (i);
				if(float.IsNaN( angle )){ angle=0; }
				if(s.bulletsPerShot<4){
					DungeonMaster.dm.ePool.shootAnim(s.e,angle,s.friendly);
				}
				Bullet b=bgod.shoot(s);
				s.shotsFired.Add( b );
				if(s.modelBullet!=null){
					b.clone(s.modelBullet);
				}
				Vector2 myDir=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) );
				float sqrt2=Effect.rt2;
				b.globalPos=(Vector2)s.e.box.globalPos+ ( (myDir) * (s.radiusShot) );
				// ptTarget here is a relative offset, not a world point: the direction scaled by
				// deltaRadius, then clamped per axis.
				b.ptTarget=(Vector3)(myDir* (s.deltaRadius));
				float x=s.deltaRadius/sqrt2;
				// Each axis keeps its sign but its magnitude is capped at deltaRadius /
				// Effect.rt2. With deltaRadius 2 and direction (1,0), ptTarget starts as (2,0),
				// and x becomes the smaller of 2 and that cap.
				b.ptTarget.x=Mathf.Min( Mathf.Abs(b.ptTarget.x), x ) * (Mathf.Sign(b.ptTarget.x)    );
				b.ptTarget.y=Mathf.Min( Mathf.Abs(b.ptTarget.y), x ) * (Mathf.Sign(b.ptTarget.y)    );
				// An angularA of zero on the spawner keeps the heading; any other value turns it
				// around by 180 degrees.
				b.angle=(s.angularA==0) ? angle + j*delta : angle+180 + j*delta;
				b.lifeTime=s.angularV;
				b.activate();
				// A second bullet is spawned at the same point and with the same target, mirrored
				// in heading, and marked with angularA 1 to tell it apart from the first.
				b=bgod.shoot(s);
				s.shotsFired.Add( b );
				if(s.modelBullet!=null){
					b.clone(s.modelBullet);
				}
				myDir=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) );
				b.globalPos=(Vector2)s.e.box.globalPos+ ( (myDir) * (s.radiusShot) );
				b.ptTarget=(Vector3)(myDir* (s.deltaRadius));
				x=s.deltaRadius/sqrt2;
				b.ptTarget.x=Mathf.Min( Mathf.Abs(b.ptTarget.x), x ) * (Mathf.Sign(b.ptTarget.x));
				b.ptTarget.y=Mathf.Min( Mathf.Abs(b.ptTarget.y), x ) * (Mathf.Sign(b.ptTarget.y));
				b.angle=(s.angularA==0) ? angle - j*delta : angle+180 - j*delta;
				b.lifeTime=s.angularV;
				b.angularA=1;
				b.activate();
				
				
			}
			if(s.numShots-1>j){
				yield return new WaitForSeconds(s.shotLag);
			}
			
		}
		s.behaviorActive=false;
		s.invokeFire();
	}
	
	public IEnumerator shotgunR(Spawner s) {
		s.behaviorActive=true;
		for(int j=0; j<s.numShots; j++){
			for(int i=0; i<s.bulletsPerShot; i++){
				// One bullet per player per step. numP is raised to 1 so that a round still fires
				// when there are no players, using initialAngle as its heading.
				int numP=DungeonMaster.dm.numOfPlayers();
				if(numP==0){ numP++; }//don't get rid of this -- in case there are no players.
				for(int p=0;p<numP;p++){
					float angle;
					if(DungeonMaster.dm.playerExists()){
						// Aims at player p with a uniform random spread: (Random.value - 0.5) * 2
						// lies in [-1, 1], so the angle varies by up to deltaAngle either way.
						angle= Pixel.getAngle( DungeonMaster.dm.getPlayer(p).e.box.globalPos - s.e.box.globalPos ) + s.deltaAngle*(Random.value-.5f)*2;
					}else{
						angle=s.initialAngle;
					}
					if(float.IsNaN( angle )){ angle=0; }
					if(s.bulletsPerShot<4){
						DungeonMaster.dm.ePool.shootAnim(s.e,angle,s.friendly);
					}
					Bullet b=bgod.shoot(s);
					s.shotsFired.Add( b );
					if(s.modelBullet!=null){
						b.clone(s.modelBullet);
					}
					b.globalPos=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) ) * (s.radiusShot+j*s.deltaRadius);
					b.globalPos+=s.e.box.globalPos;
					b.ptTarget=b.globalPos;
					b.angle=angle;
					b.modMV(1,j+s.angularA);
					b.target=s.e.box;
					// Speed is the bullet's minimum speed along the aimed direction, after modMV
					// has been applied.
					b.setLinear( Pixel.getDir(angle) * b.getMinSpd(), Vector2.zero);
					b.activate();
				}
				// The spawner's angle field is used here as a delay in seconds between volleys. It
				// is skipped only after the last bullet of the last shot.
				if(s.numShots-1>j || s.bulletsPerShot-1>i){
					yield return new WaitForSeconds(s.angle);
				}
			}
			if(s.numShots-1>j){
				yield return new WaitForSeconds(s.shotLag);
			}
			
		}
		s.behaviorActive=false;
		s.invokeFire();
	}
	
	public IEnumerator galacticSpiral(Spawner s) {
		s.behaviorActive=true;
		float speed=.5f;
		float aSpd=15;
		for(int j=0; j<s.numShots; j++){
			for(int i=0; i<s.bulletsPerShot; i++){
				// Each bullet takes a random angle within deltaAngle either side of the base, and
				// a random radius in [radiusShot, radiusShot + deltaRadius].
				float angle=s.angle+s.initialAngle + Random.Range(-s.deltaAngle,s.deltaAngle);
				if(float.IsNaN( angle )){ angle=0; }
				Bullet b=bgod.shoot(s);
				s.shotsFired.Add( b );
				if(s.modelBullet!=null){
					b.clone(s.modelBullet);
				}
				float r=s.radiusShot+Random.value*s.deltaRadius;
				b.globalPos=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) ) * (r);
				// The first velocity component is 0.5 scaled by a random 0.8 to 1.2 factor, and
				// the second is uniform in [-15, 15]. A constant acceleration of 0.07 is set along
				// the first axis.
				b.setLinear( new Vector2(speed*(.8f+Random.value*.4f),Random.Range(-aSpd,aSpd)) ,Vector2.right*.07f) ; 
				b.ptTarget=s.e.box.globalPos;
				b.globalPos+=s.e.box.globalPos;
				b.angle=angle;
				b.angularV=s.angularV;
				// angularA holds the bullet's starting radius, and ptTarget holds the emitter
				// centre it was placed around.
				b.angularA=r;
				b.activate();
			}
			if(s.numShots-1>j){
				yield return new WaitForSeconds(s.shotLag);
			}
			
		}
		s.behaviorActive=false;
		s.invokeFire();
		
	}
	
	public IEnumerator circlerang(Spawner s) {
		s.behaviorActive=true;
		float speed=3;
		// Splits the circle into angularA equal copies: angularA 4 gives dA 90, so each bullet is
		// fired at four angles 90 degrees apart.
		float dA=360/s.angularA;
		for(int j=0; j<s.numShots; j++){
			for(int i=0; i<s.bulletsPerShot; i++){
				for(int k=0;k<s.angularA;k++){
					// The index i + j*(bulletsPerShot + 4) advances four extra steps between
					// shots. With bulletsPerShot 3, ring j=1 starts at 7 * deltaAngle.
					float angle=s.initialAngle+ s.deltaAngle * (i+j*(s.bulletsPerShot+4))+dA*k;
					if(float.IsNaN( angle )){ angle=0; }
					Bullet b=bgod.shoot(s);
					s.shotsFired.Add( b );
					if(s.modelBullet!=null){
						b.clone(s.modelBullet);
					}
					float r=s.radiusShot;
					b.globalPos=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) ) * (r);
					// Starts moving outward at speed 3 with an acceleration of angularV pointing
					// back toward the centre, so positive angularV slows and reverses it.
					b.setLinear( ((Vector2)(b.globalPos.normalized))*speed,-((Vector2)b.globalPos.normalized )*s.angularV) ; 
					// ptTarget is a world point deltaRadius from the emitter, in the direction
					// s.angle + angle.
					b.ptTarget=s.e.box.globalPos+(Vector3)(Pixel.getDir(s.angle+angle) * (s.deltaRadius));
					b.globalPos+=s.e.box.globalPos;
					b.angularA=s.angularV;
					b.activate();
				}
				if(i<s.bulletsPerShot-1){
					yield return new WaitForSeconds(s.shotLag);
				}
			}
			if(s.numShots-1>j){
				// Gaps within a shot are shotLag, and gaps between shots are four times that.
				yield return new WaitForSeconds(s.shotLag*4);
			}
			
		}
		s.behaviorActive=false;
		s.invokeFire();
		
	}
	
	public IEnumerator growingCircleGeorgeSick(Spawner s) {
		s.behaviorActive=true;
		for(int j=0; j<s.numShots; j++){
			for(int i=0; i<s.bulletsPerShot; i++){
				float angle=s.angle+s.initialAngle + s.deltaAngle * (j+i);
				if(float.IsNaN( angle )){ angle=0; }
				if(s.bulletsPerShot<4){
					DungeonMaster.dm.ePool.shootAnim(s.e,angle,s.friendly);
				}
				Bullet b=bgod.shoot(s);
				s.shotsFired.Add( b );
				if(s.modelBullet!=null){
					b.clone(s.modelBullet);
				}
				b.globalPos=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) ) * (s.radiusShot+j*s.deltaRadius);
				b.globalPos+=s.e.box.globalPos;
				b.ptTarget=b.globalPos;
				b.angle=angle;
				b.target=s.e.box;
				b.activate();
			}
			if(s.numShots-1>j){
				yield return new WaitForSeconds(s.shotLag);
			}
			
		}
		s.behaviorActive=false;
		s.invokeFire();
	}
	
	

	public IEnumerator basicAccel(Spawner s) {
		s.behaviorActive=true;
		for(int j=0; j<s.numShots; j++){
			for(int i=0; i<s.bulletsPerShot; i++){
				float angle=s.angle+s.initialAngle + s.deltaAngle * (j+i);
				if(float.IsNaN( angle )){ angle=0; }
				if(s.e!=null && s.e.p.blocked(Pixel.getSide(angle))){
					continue;
				}
				if(s.bulletsPerShot<4){
					DungeonMaster.dm.ePool.shootAnim(s.e,angle,s.friendly);
				}
				Bullet b=bgod.shoot(s);
				s.shotsFired.Add( b );
				// No model bullet is cloned in here; only the velocity below is taken from
				// modelBullet.
				b.globalPos=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) ) * (s.radiusShot+j*s.deltaRadius);
				b.globalPos+=s.e.box.globalPos;
				b.ptTarget=b.globalPos;
				b.angle=angle;
				b.target=s.e.box;
				b.activate();
				// Applied after activate. Every bullet gets the same starting direction from
				// initialAngle at speed 0.75, whatever its ring angle, plus an acceleration of
				// twice modelBullet.velocity.
				b.setLinear( Pixel.getDir(s.initialAngle)*.75f,(s.modelBullet.velocity*2) );
			}
			if(s.numShots-1>j){
				yield return new WaitForSeconds(s.shotLag);
			}
			
		}
		s.behaviorActive=false;
		s.invokeFire();
		
	}
	
	
	public IEnumerator movingGrowingCircle(Spawner s) {
		s.behaviorActive=true;
		bool movement=true;
		// Polls every 0.1 seconds until the emitter's velocity is exactly zero. Because the wait
		// follows the check, firing is delayed at least 0.1 seconds even for a still emitter.
		while(movement){
			Debug.Log("checking for movement");
			if(s.e.getV()==Vector2.zero){
				movement=false;
				Debug.Log("movement set to false");
			}
			yield return new WaitForSeconds(.1f);
		}
		Debug.Log("made it to shoooty part");
		for(int j=0; j<s.numShots; j++){
			for(int i=0; i<s.bulletsPerShot; i++){
				float angle=s.angle+s.initialAngle + s.deltaAngle * (j+i);
				if(float.IsNaN( angle )){ angle=0; }
				if(s.e!=null && s.e.p.blocked(Pixel.getSide(angle))){
					continue;
				}
				if(s.bulletsPerShot<4){
					DungeonMaster.dm.ePool.shootAnim(s.e,angle,s.friendly);
				}
				Bullet b=bgod.shoot(s);
				s.shotsFired.Add( b );
				if(s.modelBullet!=null){
					b.clone(s.modelBullet);
				}
				b.globalPos=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) ) * (s.radiusShot+j*s.deltaRadius);
				b.globalPos+=s.e.box.globalPos;
				b.ptTarget=b.globalPos;
				b.angle=angle;
				b.target=s.e.box;
				b.activate();
			}
			if(s.numShots-1>j){
				yield return new WaitForSeconds(s.shotLag);
			}
			
		}
		s.behaviorActive=false;
		s.invokeFire();
	}
	
	public IEnumerator growingCircleUntillPlayerCol(Spawner s) {
		s.behaviorActive=true;
		for(int j=0; j<s.numShots; j++){
			for(int i=0; i<s.bulletsPerShot; i++){
				// With friend false, every bullet is skipped, but ring timing and the final
				// invokeFire still run.
				if(s.e.friend==false){
					continue;
				}
				float angle=s.angle+s.initialAngle + s.deltaAngle * (j+i);
				if(float.IsNaN( angle )){ angle=0; }
				if(s.e!=null && s.e.p.blocked(Pixel.getSide(angle))){
					continue;
				}
				if(s.bulletsPerShot<4){
					DungeonMaster.dm.ePool.shootAnim(s.e,angle,s.friendly);
				}
				Bullet b=bgod.shoot(s);
				s.shotsFired.Add( b );
				if(s.modelBullet!=null){
					b.clone(s.modelBullet);
				}
				b.globalPos=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) ) * (s.radiusShot+j*s.deltaRadius);
				b.globalPos+=s.e.box.globalPos;
				b.ptTarget=b.globalPos;
				b.angle=angle;
				b.target=s.e.box;
				b.activate();
			}
			if(s.numShots-1>j){
				yield return new WaitForSeconds(s.shotLag);
			}
			
		}
		s.behaviorActive=false;
		s.invokeFire();
	}
	public IEnumerator growingCircleUntillPlayerCol2(Spawner s) {
		s.behaviorActive=true;
		for(int j=0; j<s.numShots; j++){
			for(int i=0; i<s.bulletsPerShot; i++){
				Vector2 dir;
				if(DungeonMaster.dm.playerExists()){
					// dir points from the emitter to the first player, with (0,1) as the fallback
					// when no player exists.
					dir=(((Vector2)DungeonMaster.dm.getPlayer().e.box.globalPos)-(Vector2)s.e.box.globalPos).normalized;
				}else{
					dir=new Vector2(0,1);
				}
				if(s.e.friend==false){
					continue;
				}
				// Uses the negated direction, so bullets spawn on the side of the emitter away
				// from the player and move away from them.
				float angle=Pixel.getAngle( -dir);
				if(float.IsNaN( angle )){ angle=0; }
				if(s.e!=null && s.e.p.blocked(Pixel.getSide(angle))){
					continue;
				}
				if(s.bulletsPerShot<4){
					DungeonMaster.dm.ePool.shootAnim(s.e,angle,s.friendly);
				}
				Bullet b=bgod.shoot(s);
				s.shotsFired.Add( b );
				if(s.modelBullet!=null){
					b.clone(s.modelBullet);
				}
				// Here the radius is radiusShot times deltaRadius and does not grow with j:
				// radiusShot 2 and deltaRadius 0.5 give 1 for every ring.
				b.globalPos=new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad),Mathf.Sin( angle * Mathf.Deg2Rad) ) * (s.radiusShot*s.deltaRadius);
				b.globalPos+=s.e.box.globalPos;
				b.ptTarget=b.globalPos;
				b.angle=angle;
				b.target=s.e.box;
				b.setLinear( -dir*Mathf.Sqrt(b.minSpd2),Vector2.zero);
				b.activate();
			}
			if(s.numShots-1>j){
				yield return new WaitForSeconds(s.shotLag);
			}
			
		}
		s.behaviorActive=false;
		s.invokeFire();
	}
	
	
	
	public IEnumerator borderLaser(Spawner s) {
		s.behaviorActive=true;
		s.laser=true;
		float angle=s.initialAngle;
		float nearness=20;
		// Friendly spawners stop here before any warning or laser, leaving behaviorActive true and
		// not calling invokeFire.
		if(s.friendly){
			yield break;
		}
		for(int i=0;i<s.numShots;i++){
			// deltaRadius serves as the angle step between lasers: initialAngle 0 and deltaRadius
			// 90 place the second warning at 90 degrees.
			angle=s.initialAngle+s.deltaRadius*i;
			
			// The warning effect starts nearness units out along the firing angle and follows the
			// emitter through orbitTransform, so it tracks a moving emitter during the charge.
			Effect warn=egod.dm.ePool.getEffect(((Vector2)s.e.box.globalPos)+Pixel.getDir( angle )*nearness,false,false,s.e.box);
			egod.dm.lChargeSound(0);
			warn.loop=true;
			warn.die=false;
			warn.setAng(angle,s.deltaAngle, 0);
			warn.setTex(DungeonMaster.dm.bOffset+(!s.friendly ? DungeonMaster.dm.tuy : Vector2.zero),DungeonMaster.TexUnit*16*2);
			warn.setAlpha( 1,-1.6f);
			warn.setSize(new Vector2(nearness,.02f),0);
			warn.setTimeLim(.55f);
			warn.trueRot=true;
			warn.orbitTransform(s.e.box,true);
			egod.dm.ePool.laserAbsorb(s.e);
			//charge
			yield return new WaitForSeconds(.75f);
			// The laser fires half of deltaAngle past the warning angle. With deltaAngle 40, a
			// warning at 90 becomes a laser at 110.
			angle+=s.deltaAngle*.5f;
			egod.dm.ePool.ripple(((Vector2)s.e.box.globalPos),10,.04f,.01f,.6f);
			Laser laz=egod.dm.bgod.shootLaser(s.friendly);
			// Parenting to the spawner's transform makes the laser move with it; the local offset
			// of 0.1 along the angle sets the laser's start just off the centre.
			laz.t.parent=s.t;
			laz.spawn=s;
			
			laz.t.localPosition=(Pixel.getDir(angle)*.1f);
			laz.width=.05f;
			
			laz.fire(s.radiusShot,angle,s.deltaAngle,0);
			if(i+1<s.numShots){
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		s.behaviorActive=false;
		s.invokeFire();
		
		yield break;
	}
}
