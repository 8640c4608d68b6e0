using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class SpawnGod:MonoBehaviour {

	/// <summary>
	/// Fires eight bullets 0.2 s apart into the enemy's box, holds them there, then launches all
	/// eight at once and repeats. The loop only runs while the enemy is both active and on screen.
	/// </summary>
	public IEnumerator Selledor_Charging8(Spawner s){
		
		s.behaviorActive=true;
		while(s.e.isActive&&s.e.onScreen){
			
			Bullet b1= bgod.shoot(s);
				b1.lifeTime=10f;
				b1.setParent(s.e.box);
				b1.myPos = new Vector3(-0.3f , 0 , 0);
			// Each bullet gets its own watcher coroutine tied to this spawner, so a parented
			// bullet does not outlive the enemy holding it.
			StartCoroutine(bgod.destroyWhenSpawnerDiesGeorge(b1,s));
			b1.activate();
				yield return new WaitForSeconds(0.2f);
			Bullet b2= bgod.shoot(s);
				
				// Lifetimes step down 10, 9.5, 9, 8.5 because later bullets are spawned later; the
				// four in each group therefore expire close together.
				b2.lifeTime=9.5f;
				b2.setParent(s.e.box);
				b2.myPos = new Vector3(0.3f , 0 , 0);	
			StartCoroutine(bgod.destroyWhenSpawnerDiesGeorge(b2,s));
			b2.activate();
				yield return new WaitForSeconds(0.2f);
			Bullet b3= bgod.shoot(s);
				b3.lifeTime=9f;
				b3.setParent(s.e.box);
				b3.myPos = new Vector3(0 , 0.3f , 0);
			StartCoroutine(bgod.destroyWhenSpawnerDiesGeorge(b3,s));
			b3.activate();
				yield return new WaitForSeconds(0.2f);
			Bullet b4= bgod.shoot(s);
				b4.lifeTime=8.5f;
				b4.setParent(s.e.box);
				b4.myPos = new Vector3(0 , -0.3f , 0);			
			StartCoroutine(bgod.destroyWhenSpawnerDiesGeorge(b4,s));
			b4.activate();
				yield return new WaitForSeconds(0.2f);
			Bullet b5= bgod.shoot(s);
				b5.lifeTime=10f;
				b5.setParent(s.e.box);
				b5.myPos = new Vector3(-0.3f , 0.3f , 0);
			StartCoroutine(bgod.destroyWhenSpawnerDiesGeorge(b5,s));
			b5.activate();
				yield return new WaitForSeconds(0.2f);
			Bullet b6= bgod.shoot(s);
				
				b6.lifeTime=9.5f;
				b6.setParent(s.e.box);
				b6.myPos = new Vector3(0.3f , 0.3f , 0);	
			StartCoroutine(bgod.destroyWhenSpawnerDiesGeorge(b6,s));
			b6.activate();
				yield return new WaitForSeconds(0.2f);
			Bullet b7= bgod.shoot(s);
				b7.lifeTime=9f;
				b7.setParent(s.e.box);
				b7.myPos = new Vector3(0.3f , -0.3f , 0);
			StartCoroutine(bgod.destroyWhenSpawnerDiesGeorge(b7,s));
			b7.activate();
				yield return new WaitForSeconds(0.2f);
			Bullet b8= bgod.shoot(s);
				b8.lifeTime=8.5f;
				b8.setParent(s.e.box);
				b8.myPos = new Vector3(-0.3f , -0.3f , 0);		
			StartCoroutine(bgod.destroyWhenSpawnerDiesGeorge(b8,s));
			b8.activate();
			
			// The enemy can leave the screen during the 1.4 s of spawning. In that case the
			// charged bullets are held 6.2 s instead of 0.2 s before launch.
			if(s.e.onScreen){
				yield return new WaitForSeconds(0.2f);
			}
			else{
				yield return new WaitForSeconds(6.2f);
			}
			// set their speeds to be moving already
			b1.setLinear(-Vector2.right,Vector2.zero);
			// Diagonal directions are not normalised. For example, (1,1) has length about 1.41, so
			// the diagonal bullets fly about 41% faster than the axis ones.
			b2.setLinear(Vector2.right,Vector2.zero);
			b3.setLinear(Vector2.up,Vector2.zero);
			b4.setLinear(-Vector2.up,Vector2.zero);
			b5.setLinear(-Vector2.right+Vector2.up,Vector2.zero);
			b6.setLinear(Vector2.right+Vector2.up,Vector2.zero);
			b7.setLinear(-Vector2.up+Vector2.right,Vector2.zero);
			b8.setLinear(-Vector2.up-Vector2.right,Vector2.zero);

			// cleanup
			b1.remParent();
			// Parents are removed only after setLinear, so every bullet starts moving from its
			// held spot at the same moment.
			b2.remParent();
			b3.remParent();
			b4.remParent();
			b5.remParent();
			b6.remParent();
			b7.remParent();
			b8.remParent();

			//wait to restart the cycle
			yield return new WaitForSeconds(s.fireRate);
		}
		
		yield break;
	}

	// just like 8, but with four bullets
	public IEnumerator Selledor_Charging(Spawner s){
		
		// Unlike the eight-bullet version, this loop ignores onScreen and never registers the
		// spawner-death cleanup, so held bullets stay parented until launch. A cycle takes 0.8 s
		// of spawning plus a fixed 3 s gap instead of fireRate.
		s.behaviorActive=true;
		while(s.e.isActive){
			
			Bullet b1= bgod.shoot(s);
				b1.lifeTime=10f;
				b1.setParent(s.e.box);
				b1.myPos = new Vector3(-0.3f , 0 , 0);
			b1.activate();
			
			
			yield return new WaitForSeconds(0.2f);
			
			Bullet b2= bgod.shoot(s);
				b2.lifeTime=9.5f;
				b2.setParent(s.e.box);
				b2.myPos = new Vector3(0.3f , 0 , 0);
				
			b2.activate();
			
			yield return new WaitForSeconds(0.2f);
			
			Bullet b3= bgod.shoot(s);
				b3.lifeTime=9f;
				b3.setParent(s.e.box);
				b3.myPos = new Vector3(0 , 0.3f , 0);
				
			b3.activate();
			
			yield return new WaitForSeconds(0.2f);
			
			Bullet b4= bgod.shoot(s);
				b4.lifeTime=8.5f;
				b4.setParent(s.e.box);
				b4.myPos = new Vector3(0 , -0.3f , 0);			
				
			b4.activate();
			
			yield return new WaitForSeconds(0.2f);
			
			
			
			//now launch them in a linear trajectory
			b1.setLinear(-Vector2.right,Vector2.zero);
			b2.setLinear(Vector2.right,Vector2.zero);
			b3.setLinear(Vector2.up,Vector2.zero);
			b4.setLinear(-Vector2.up,Vector2.zero);
			
			//clean up
			b1.remParent();
			b2.remParent();
			b3.remParent();
			b4.remParent();
			
			
			
			yield return new WaitForSeconds(3f);
		}
		
		yield break;
	}

	/// <summary>
	/// Fires five shots 0.3 s apart at the player's position as sampled at the start of the volley.
	/// It does not track the player after that, so a moving player is led by nothing.
	/// </summary>
	public IEnumerator Selledor_HomingSeries(Spawner s){
		s.behaviorActive=true;
		
		while(s.e.isActive){
			
			if(!DungeonMaster.dm.playerExists()){
				// With no player present this yields a single frame and checks again, so it never
				// aims at a stale or missing position.
				yield return null;
			}
			else{
				// cache location of player
				Vector3 pPos = DungeonMaster.dm.getPlayer().e.box.globalPos;
				
				//1
				Bullet b1 = bgod.shoot(s);
				
					// All five shots start from the enemy's current position. Because the enemy
					// may move between shots, each direction is recomputed from its own start
					// point.
					b1.myPos = s.e.box.globalPos;
					//determine the speed
					Vector2 speed = (Vector2)( pPos-b1.myPos);
					// Dividing by the length gives a unit vector, and the shot then moves at speed
					// 3. If the enemy sits exactly on pPos the length is 0 and the result is NaN.
					Vector2 normSpeed = speed/Mathf.Sqrt(speed.sqrMagnitude);
				b1.setLinear(normSpeed*3f,Vector2.zero);
				
				
					b1.lifeTime=10f;
					b1.activate();
				//wait a bit
				yield return new WaitForSeconds(0.3f);

				// 2
				Bullet b2 = bgod.shoot(s);
				
					b2.myPos = s.e.box.globalPos;
					//determine the speed
					speed = (Vector2)( pPos-b2.myPos) ;
					normSpeed = speed/Mathf.Sqrt(speed.sqrMagnitude);
				b2.setLinear(normSpeed*3f,Vector2.zero);
				
				
					b2.lifeTime=10f;
					b2.activate();
				//wait a bit
				yield return new WaitForSeconds(0.3f);
				//3
				Bullet b3 = bgod.shoot(s);
				
					b3.myPos = s.e.box.globalPos;
					//determine the speed
					speed = (Vector2)( pPos-b3.globalPos) ;
					normSpeed = speed/Mathf.Sqrt(speed.sqrMagnitude);
				b3.setLinear(normSpeed*3f,Vector2.zero);
				
				
					b3.lifeTime=10f;
					b3.activate();
				//wait a bit
				yield return new WaitForSeconds(0.3f);
				//4
				Bullet b4 = bgod.shoot(s);
				
					b4.myPos = s.e.box.globalPos;
					//determine the speed
					speed = (Vector2)( pPos-b4.myPos) ;
					normSpeed = speed/Mathf.Sqrt(speed.sqrMagnitude);
				b4.setLinear(normSpeed*3f,Vector2.zero);
				
				
					b4.lifeTime=10f;
				b4.activate();
				//wait a bit
				yield return new WaitForSeconds(0.3f);
				//5
				Bullet b5 = bgod.shoot(s);
				
					// This shot starts from box.globalPos, like the other four.
					b5.myPos = s.e.box.globalPos;
					//determine the speed
					speed = (Vector2)( pPos-b5.myPos);
					normSpeed = speed/Mathf.Sqrt(speed.sqrMagnitude);
				b5.setLinear(normSpeed*3f,Vector2.zero);
				
				
					b5.lifeTime=10f;
				b5.activate();
				
				//wait for next shot cycle
				yield return new WaitForSeconds(s.fireRate);
				}
			
		}
		yield break;
	}



	/* Cross shaped pattern: one bullet in the center and four arms
	 * of bullets that spawn 0.15 units of distance apart from each other,
	 * 90 degrees apart, all moving in a spiral pattern around the spawner.
	 */
	public IEnumerator Selledor_Cross(Spawner s){
		
		// Each cycle fires 1 + 4*size bullets, which is 13 for size 3. Every bullet shares the
		// same linear velocity and spins at rot around ptTarget, set to the spawn centre.
		s.behaviorActive=true;
		//how many bullets each arm of the cross will have
		int size = 3;
		//how much rotation to add to the next shot each delta
		float rot = 90f;
		//how far apart the bullets will spawn
		float dr = 0.15f;
		//how fast the pattern will move
		float spd = 3f;

		while(s.e.isActive){

			
			Bullet b = bgod.shoot(s);
			b.clone(s.modelBullet);
		    b.globalPos = s.e.box.globalPos;
		    
		    b.lifeTime = 10f;
		    //set the speed of the shot    
		    b.setLinear(spd*Pixel.getDir(s.initialAngle),Vector2.zero);
		    //spaw rate at which the bullets of each gun move in a spiral pattern
		    b.setAngular(rot,0f);
		    //the bullet target is the middle
		    b.ptTarget = s.e.box.globalPos;
		    b.activate();
			
			
			for(int i = 1; i <= size; i++){
						
				//start the four sides of the cross pattern
				b = bgod.shoot(s);
				b.clone(s.modelBullet);
				// Arm bullets sit at i*dr from the centre, that is 0.15, 0.30 and 0.45. The same
				// value is passed to setAngular, so each bullet orbits at its own spawn distance.
				b.globalPos = s.e.box.globalPos + Vector3.right*(i * dr);
				b.lifeTime = 10f;
				//set the speed of the shot    
				b.setLinear(spd*Pixel.getDir(s.initialAngle),Vector2.zero);
				b.setAngular (rot, i *dr);
				//the bullet target is the middle
				b.ptTarget = s.e.box.globalPos;
				b.activate();
			
				b = bgod.shoot(s);
				b.clone(s.modelBullet);
				b.globalPos = s.e.box.globalPos + Vector3.right*(-i * dr);
				b.lifeTime = 10f;
				//set the speed of the shot    
				b.setLinear(spd*Pixel.getDir(s.initialAngle),Vector2.zero);
				b.setAngular (rot, i *dr);
				//the bullet target is the middle
				b.ptTarget = s.e.box.globalPos;
				b.activate();
			
			    b = bgod.shoot(s);
				b.clone(s.modelBullet);
				b.globalPos = s.e.box.globalPos + Vector3.up*(i * dr);
				b.lifeTime = 10f;
				//set the speed of the shot    
				b.setLinear(spd*Pixel.getDir(s.initialAngle),Vector2.zero);
				b.setAngular (rot, i*dr);
				//the bullet target is the middle
				b.ptTarget = s.e.box.globalPos;
				b.activate();
			
				b = bgod.shoot(s);
				b.clone(s.modelBullet);
				b.globalPos = s.e.box.globalPos + Vector3.up*(-i * dr);
				b.lifeTime = 10f;
				//set the speed of the shot    
			    b.setLinear(spd*Pixel.getDir(s.initialAngle),Vector2.zero);
			    b.setAngular (rot, i *dr);
			    //the bullet target is the middle
			    b.ptTarget = s.e.box.globalPos;
			    b.activate();
	        }
			//wait for next shot cycle
			yield return new WaitForSeconds(s.fireRate);
        }

		yield break;
    }

	// This style of shooting spawns a square pattern that shoots out an arrow that expands outward
	public IEnumerator Selledor_SquarePattern(Spawner s) {
		s.behaviorActive = true;
		while (s.e.isActive) {
			// The loop fires only when the side facing initialAngle is not blocked. Otherwise it
			// waits one frame and checks again.
			if(!(s.e.p.blocked(Pixel.getSide(s.initialAngle)))) {
				Bullet b1=bgod.shoot(s);
				// shoot at point; move it in the pixel direction, which is also dependent of the intial angle.
				b1.myPos = s.e.box.globalPos+new Vector3(0, 0 , 0) +new Vector3 (Pixel.getDir(s.initialAngle).x, Pixel.getDir(s.initialAngle).y, 0)*0.3f;
				//default liff time at 10
				b1.lifeTime = 10f;
				//but for coordinated firing the speed can also be set globally, relative to the graphical pixels
				b1.setLinear (Pixel.getDir(s.initialAngle), Vector2.zero);
				//the shot has to be activated
				b1.activate();
				//moving things
				StartCoroutine(Selledor_CoWaterFall(b1,null,null,null,null,null,null,null,null,s));
				// waits for fire rate then repeats
				yield return new WaitForSeconds (s.fireRate);
			}
			yield return new WaitForSeconds (0f);
		}
		yield break;
	}


	// This style of shooting spawns bullets that zigzag along the initial angle
	public IEnumerator Selledor_ZigZagMove(Spawner s) {
		s.behaviorActive = true;
		while (s.e.isActive) {
			if(!(s.e.p.blocked(Pixel.getSide(s.initialAngle)))) {
				Bullet b1 = bgod.shoot (s);
				// shoot at point; move it in the pixel direction, which is also dependent of the intial angle.
				b1.myPos = s.e.box.globalPos + new Vector3 (0, 0 , 0) + new Vector3 (Pixel.getDir(s.initialAngle).x, Pixel.getDir(s.initialAngle).y, 0)*0.1f;
				//this sets the lifetime to 15 seconds.
				b1.lifeTime = 15f;
				//shoots the thing
				b1.activate();
				//the zigzag runs in its own coroutine because it needs delays in between direction changes
				StartCoroutine(Selledor_ZigZagMoveCo(b1,s));
				// Even after a shot is fired, the loop still waits fireRate below, so the zero
				// wait here does not shorten the cycle.
				yield return new WaitForSeconds (0f);
			}
			
			// repeats the corountine
			yield return new WaitForSeconds (s.fireRate);
		}
		yield return new WaitForSeconds(0f);
	}

	/// <summary>
	/// Moves a bullet forward along initialAngle while flipping its sideways component every dang
	/// seconds. The same value deltaAngle sets both the timing and the first delay.
	/// </summary>
	public IEnumerator Selledor_ZigZagMoveCo (Bullet b, Spawner s){
		// some stuff to make numbers smaller
		var ina = s.initialAngle;
		var dang = s.deltaAngle;
		
		//intial move towards +or- 45 degrees from start angle in the direction of the angle value and the slight on the delta angle
			//if horizontal or vertical the first angle should be by default 1 delta unit away from the initial angle, so that he can move in both angles nicely. 
			if (s.deltaRadius == 0){
				// This writes back into the shared spawner, so a deltaRadius of 0 becomes 1 for
				// every later shot from this spawner.
				s.deltaRadius = 1f;
			}
		// The sideways axis is ina+90 for angles 0 and 180 and ina-90 for all others. The first
		// leg moves forward plus one deltaRadius to that side.
		b.setLinear (Pixel.getDir(ina) + (ina == 0 || ina-180 == 0 ? Pixel.getDir(ina+90) * (s.deltaRadius) : Pixel.getDir(ina-90) * (s.deltaRadius)),Vector2.zero);
		//waits fot bit to not move quite as soon as he is made
		yield return new WaitForSeconds(dang/2);
		
		
		//set current direction to one side
		var curDir = ina == 0 || ina-180 == 0 ? Pixel.getDir(ina+90) : Pixel.getDir(ina-90);
		// Negating here makes the first loop pass steer to the opposite side of the opening leg.
		curDir = -curDir;
		
		//as long as the bullet move towards it
		while (b.activated){
			
			
			//set the direction to move according to the delta angle in the angle direction and append that to the overall motion
			b.setLinear ((Pixel.getDir(ina)+curDir) * (s.deltaRadius),Vector2.zero);
			
			//switch to the other direction
			curDir = -curDir;
			
			//make a delta timer based on delta angle as a coroutine
			var i = 0f;
			// This counts fixed steps instead of seconds. It equals dang seconds only at Unity's
			// default 0.02 s fixed timestep; for example, dang 1 gives 50 steps.
			do {
				yield return new WaitForFixedUpdate();
				i++;
			} while (i < dang*50);
		}
		
		
		yield return new WaitForFixedUpdate();
	}

	// This style of shooting spawns bullets that wiggle from side to side
	public IEnumerator Selledor_SpermMove(Spawner s) {
		s.behaviorActive = true;
		while (s.e.isActive) {
			// As in the square pattern, when a shot fires the loop waits fireRate. When the side
			// is blocked it only waits a frame.
			if(!(s.e.p.blocked(Pixel.getSide(s.initialAngle)))) {
				Bullet b1 = bgod.shoot (s);
				// shoot at point; move it in the pixel direction, which is also dependent of the intial angle.
				b1.myPos = s.e.box.globalPos + new Vector3 (0, 0 , 0) + new Vector3 (Pixel.getDir(s.initialAngle).x, Pixel.getDir(s.initialAngle).y, 0)*0.1f;
				//this sets the lifetime to 15 seconds.
				b1.lifeTime = 15f;
				//the shot itself moves straight though; normalised to the lroger pixels directed by initial angle
				b1.setLinear (Pixel.getDir(s.initialAngle),Vector2.zero);
				//shoots the thing
				b1.activate();
				//the wiggle runs in its own coroutine because it needs delays in between direction changes
				StartCoroutine(Selledor_CoSperm(b1,s));
				yield return new WaitForSeconds (s.fireRate);
			}
			
			// repeats the corountine
			yield return new WaitForSeconds (0f);
		}
		yield return new WaitForSeconds(0f);
	}

	// Moving perpendicular to the shooting direction diagonally, relatively angled depending on the initial angle
	public IEnumerator Selledor_CoSperm (Bullet b1, Spawner s){
		// specific velocity at which it is supposed to move
		float x = 0.4f;
		float y = 0.4f;
		
		float scaler = 1f;
		
		// angle at which it is supposed to move
		var angi = s.initialAngle;
		
		//make the shit move down the path, add a corountine to change the velocity.
		while (b1.activated){
			
			//if the angle of the shot is horizontal, then there should be cuves going upward and downward
			if (Pixel.getDir(angi) == Vector2.right || Pixel.getDir(angi) == -Vector2.right ) {

				// if canceled then it is stopped.
				
				if ((s != null)&&(s.e != null)&&s.e.isActive){
					// The velocity is updated only while the spawner's enemy is still active, so
					// the bullet keeps its last velocity after the enemy dies.
					b1.setLinear (Pixel.getDir(angi) * s.modelBullet.maxSpd2 +  new Vector2 (0, y), Vector2.zero);
				}
				
				// a vector where ther x pixels are the shot direction and the y pixel is the new normalised gradient value (measure it in radians yourslef)
				
				// decrement the delta speed angle
				y -= 0.8f * scaler;
				
				// make a delt speed angle based on the delta angle.
				yield return new WaitForSeconds (0.4f);
				
				// invert the scaler
				scaler = -scaler;
				
				
			}
			//if it is vertical, then it should have a curve to the left and to the right
			if (Pixel.getDir(angi) == Vector2.up || Pixel.getDir(angi) == -Vector2.up){
				// if killed then it is stopped.
				if ((s != null)&&(s.e != null)&&s.e.isActive){
					b1.setLinear (Pixel.getDir(angi) * s.modelBullet.maxSpd2 + new Vector2 (x, 0), Vector2.zero);
				}
				
				// a vector where ther x pixels are the shot direction and the y pixel is the new normalised gradient value (measure it in radians yourslef)
				
				// decrement the delta speed angle
				x -= 0.8f * scaler;
				
				
				// make a delt speed angle based on the delta angle.
				yield return new WaitForSeconds (0.4f);
				
				// invert the scaler
				scaler = -scaler;
			}
			yield return new WaitForSeconds (0f);
		}
	}

	/// <summary>
	/// Pushes up to nine bullets along initialAngle and re-steers them every 0.1 s. Null slots are
	/// skipped, but b1 must not be null because it drives the loop.
	/// </summary>
	public IEnumerator Selledor_CoWaterFall (Bullet b1,Bullet b2,Bullet b3,Bullet b4,Bullet b5,Bullet b6,Bullet b7,Bullet b8,Bullet b9, Spawner s){
		var x = 0f;
		var y = 0f;
		var z = 0;
		
		var angi =  s.initialAngle;
		//determine the solor movment pattern



		while (b1.activated){


			//make the shit move down the path, add a corountine to change the velocity. 
			if (b1 != null){
				b1.setLinear (new Vector2 (Pixel.getDir(angi).x, Pixel.getDir(angi).y) + new Vector2(x,y), Vector2.zero); 
			}
			if (b2 != null){
				b2.setLinear (new Vector2 (Pixel.getDir(angi).x, Pixel.getDir(angi).y) + new Vector2(x,y), Vector2.zero);	
			}
			if (b3 != null){
				b3.setLinear (new Vector2 (Pixel.getDir(angi).x, Pixel.getDir(angi).y) + new Vector2(x,y), Vector2.zero);
			}
			if (b4 != null){
				b4.setLinear (new Vector2 (Pixel.getDir(angi).x, Pixel.getDir(angi).y) + new Vector2(x,y), Vector2.zero);
			}
			if (b5 != null){
				b5.setLinear (new Vector2 (Pixel.getDir(angi).x, Pixel.getDir(angi).y) + new Vector2(x,y), Vector2.zero);
			}
			if (b6 != null){
				b6.setLinear (new Vector2 (Pixel.getDir(angi).x, Pixel.getDir(angi).y) + new Vector2(x,y), Vector2.zero);
			}
			if (b7 != null){
				b7.setLinear (new Vector2 (Pixel.getDir(angi).x, Pixel.getDir(angi).y) + new Vector2(x,y), Vector2.zero);
			}
			if (b8 != null){
				b8.setLinear (new Vector2 (Pixel.getDir(angi).x, Pixel.getDir(angi).y) + new Vector2(x,y), Vector2.zero);
			}
			if (b9 != null){
				b9.setLinear (new Vector2 (Pixel.getDir(angi).x, Pixel.getDir(angi).y) + new Vector2(x,y), Vector2.zero);
			}
			
			
			// z counts 0.1 s ticks. For the first 2 ticks the forward component is reduced, then
			// the sideways drift grows until tick 9 and reverses from tick 10 onward.
			z += 1;
			
			//these create a move in two directions
			//if the initial angle of the bullet is moving rightward
			int kk;
			// Reading moveVars[0] assumes the array is non-empty. Its value picks which side the
			// curve bends to: kk is 1 when it is 0 and -1 otherwise.
			if(s !=null && s.e != null && (s.e.moveVars!= null&&s.e.moveVars[0]==0)){
				kk = 1;
			}
			else kk = -1;



			if (Pixel.getDir (angi) == Vector2.right && z < 3){
				x -= kk*0.05f;
			}
			if (Pixel.getDir (angi) == -Vector2.right && z < 3){
				x += kk*0.05f;
			}
			if (Pixel.getDir (angi) == Vector2.up && z < 3){
				y -= kk*0.05f;
			}
			if (Pixel.getDir (angi) == -Vector2.up && z < 3){
				y += kk*0.05f;
			}
			if (z < 10 && Pixel.getDir(angi) == Vector2.right){
				y += kk*0.15f;
			}
			else if (z >= 10 && Pixel.getDir(angi) == Vector2.right) {
				y -= kk*0.15f;
			}
			if (z < 10 && Pixel.getDir(angi) == -Vector2.right){
				y -= kk*0.15f;
			}
			else if (z >= 10 && Pixel.getDir (angi) == -Vector2.right) {
				y += kk*0.15f;
			}
			if (z < 10 && Pixel.getDir (angi) == Vector2.up){
				x += kk*0.15f;
			}
			else if (z >= 10 && Pixel.getDir (angi) == Vector2.up) {
				x -= kk*0.15f;
			}
			if (z < 10 && Pixel.getDir (angi) == -Vector2.up){
				x -= kk*0.15f;
			}
			else if (z >= 10 && Pixel.getDir (angi) == -Vector2.up) {
				x += kk*0.15f;
			}
			



			yield return new WaitForSeconds(0.1f);
		}
	}




	//SHOOTING models that automatically shoot towards squares



	//Derived from Simple shooter, has buffs for constant shooting towards target. 
	public IEnumerator Selledor_EnemyShooter(Spawner s) {
		
		s.behaviorActive=true;

		while(s.e.isActive){
			// snag a pix

			Enemy enemyPix = egod.getRandPix();
			//real box
			if(!(enemyPix.friend)&&(s.e.friend)){
				Bullet b=bgod.shoot(s);
				// The shot is placed in world space and gets no parent, so it does not follow the
				// shooter.
				b.myPos = s.e.box.globalPos;//avoid parents
				b.activate();

				b.lifeTime=10f;
				//determine speed based on subtracting enemy location from our current rectangle
				Vector3 speed = enemyPix.box.globalPos-b.myPos;
				//set speed
				b.setLinear(((Vector2)speed/Mathf.Sqrt(speed.sqrMagnitude)*2),Vector2.zero);

				//wait until next time we are allowed to spawn
				yield return new WaitForSeconds(s.fireRate);
			}
			//restart the cycle right away.
			yield return new WaitForSeconds(0f);
		}
	}

	//Derived from Simple shooter, has buffs for constant shooting towards target. ( same as ^ but 1/4th the size)
	public IEnumerator Cyvoro_EnemyShooter(Spawner s) {
		
		s.behaviorActive=true;

		while(s.e.isActive){
			// snag a pix

			Enemy enemyPix = egod.getRandPix();
			//real box
			if(!(enemyPix.friend)&&(s.e.friend)){
				Bullet b=bgod.shoot(s);
				b.myPos = s.e.box.globalPos;//avoid parents
				// Same as the Selledor shooter, but with a 0.05 radius and speed 5.
				b.setRadius(0.05f);
				b.activate();
				
				b.lifeTime=10f;
				//determine speed based on subtracting enemy location from our current rectangle
				Vector3 speed = enemyPix.box.globalPos-b.myPos;
				//set speed
				b.setLinear(((Vector2)speed/Mathf.Sqrt(speed.sqrMagnitude)*5),Vector2.zero);

				//wait until next time we are allowed to spawn
				yield return new WaitForSeconds(s.fireRate);
			}
			//restart the cycle right away.
			yield return new WaitForSeconds(0f);
		}
	}



	//LASER MODELS



	//DESTRUCTIVE TO QUEERES:eazy mode: Select a random allign with model
	public IEnumerator Cyvoro_antiTargetLaser(Spawner s) {

		s.behaviorActive=true;
		var align  = 0f;
		// When no target is set, this falls back to the root pixel's box and stores it on the
		// spawner for later calls.
		if(s.target == null && s.e.p.root != null){
			s.target = s.e.p.root.me.box;
		}
		
		//if valid target
		if(s.target != null){
			// The angle is taken from target to self, so it points away from the target.
			align = Pixel.getAngle(s.e.box.globalPos - s.target.globalPos);
		}
		//distance of the warning effect
		float myr = 20f;
		//place the warning effect along the aim direction
		var e1 = egod.dm.ePool.getEffect((Vector2)s.e.box.globalPos + Pixel.getDir(align)*(myr), false,false,s.e.box);
		e1.loop=true;
		e1.die=false;
		e1.setAng(align, s.deltaAngle,0f);
		e1.setTex(new Vector2(0, s.friendly?0.953125f:1f), 2);
		e1.setAlpha(1f,-1.6f);
		e1.setSize(new Vector2(myr,0.02f),0f);
		e1.setTimeLim(2.5f);
		e1.trueRot=true;
		e1.orbitTransform (s.e.box, true);
		
		//absorb the queeres
		egod.dm.ePool.laserAbsorb(s.e);

		//small wait
		yield return new WaitForSeconds(0.01f);
		
		//correct it correctly
		align += s.deltaAngle*0.5f;

		
		//almost fire where they stood
		egod.dm.ePool.ripple( s.e.box.globalPos,10f,0.04f,0.01f,0.6f);

		//fire anti-queere missle
		var l = egod.dm.bgod.shootLaser(s.friendly);
		l.t.parent = s.t;
		l.spawn = s;
		l.t.localPosition = Pixel.getDir(align)*0.1f;
		l.width = 0.075f;
		//fire the laser at angle with delta
		l.fire(0.5f,align,s.deltaAngle,0);

		//end the behavior and fire again
		s.behaviorActive=false;
		// Clearing behaviorActive before invokeFire lets the spawner start its next behavior
		// straight away.
		s.invokeFire();
	}





	//DESTRUCTIVE TO QUEERES: Medium Mode: Growing Circle
	public IEnumerator growingCircleBlife(Spawner s) {


		s.behaviorActive=true;
		
		//set timer to allow the size to change incrementally
		float timer =  Time.time;
		
		// angularA serves as the total duration of the circle. A shot's lifetime is whatever time
		// remains, with a floor of 0.1 s.
		float span = s.angularA;

		for(int i = 0; i < s.numShots; i++){

			//Shoot # of shots defined by bulletsPerShot parameter
			for(int j = 0; j < s.bulletsPerShot;j++){
				//with general ability to fire to your sides and closely bound angles
				float a = s.angle + s.initialAngle + (s.deltaAngle*(i+j));
				
				//absolutely validate ability to shoot w/ a failsafe
				if(float.IsNaN(a)){
					a = 0f;
				}


				if(s.e!= null && s.e.p.blocked(Pixel.getSide(a))){
					continue;
				}
				
				
				//if low shots, add a cute animation to the shot.
				if(s.bulletsPerShot < 4f){
					DungeonMaster.dm.ePool.shootAnim(s.e,a,s.friendly);
				}
				
				//Derived from old framework. Shoots a bullet
				Bullet b = bgod.shoot(s);
				s.shotsFired.Add(b);
				if(s.modelBullet){
					b.clone(s.modelBullet);
				}
				
				//local position
				b.globalPos =  new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad))*(s.radiusShot + i * s.deltaRadius) ;     
				//add the offset location
				b.globalPos += s.e.box.globalPos;
				
				b.ptTarget = b.globalPos;
				b.angle = a;
				b.target = s.e.box;

				
				//determine if we need to add extra lifetime to the shot so theres no awkward delay at the end of the shot
				
				float timeToAdd;
				// For example, with span 3 and 1.2 s elapsed, the shot lives 1.8 s, so all shots
				// expire near the same moment.
				if(span - (Time.time-timer)<0){
					timeToAdd = 0.1f;
				}
				else{
					timeToAdd = span - (Time.time-timer);
				}
				b.lifeTime= timeToAdd;

				
				//let old engine fire off
				b.activate();
			}
			//wait and increase size
			if(s.numShots-1 > i){
				yield return new WaitForSeconds(s.shotLag);
			}
		}
		
		s.behaviorActive=false;
		s.invokeFire();
		yield break;
	}





	/// <summary>
	/// Fires numShots volleys in random directions. Each shot schedules a burst at its spawn point
	/// 1 s later, and the spawner is re-armed after angularA seconds in total.
	/// </summary>
	public IEnumerator nuke_acctoe(Spawner s) {


		s.behaviorActive=true;

		float overall = 0f;
		
		Debug.Log("fire 4");
		for(int i = 0; i < s.numShots; i++){


			//Shoot # of shots defined by bulletsPerShot parameter
			for(int j = 0; j < s.bulletsPerShot;j++){
				//fire in a random direction
				float a = Random.Range(0,360);
				
				//if low shots, add a cute animation to the shot.
				if(s.bulletsPerShot < 4f){
					DungeonMaster.dm.ePool.shootAnim(s.e,a,s.friendly);
				}
				
				//Derived from old framework. Shoots a bullet
				Bullet b = bgod.shoot(s);
				s.shotsFired.Add(b);
				if(s.modelBullet){
					b.clone(s.modelBullet);
				}
				
				//local position
				b.globalPos =  new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad))*(s.radiusShot + i * s.deltaRadius) ;     
				//add the offset location
				b.globalPos += s.e.box.globalPos;
				StartCoroutine(growShotV3(b,0.05f));
				b.ptTarget = b.globalPos;
				b.angle = a;
				b.target = s.e.box;
				b.lifeTime=2f;
				b.activate();

				// The burst uses the spawn point, not where the bullet has moved to.
				StartCoroutine(Nuke_Fuckingshit(b.globalPos));
			}
			//wait before the next volley
			if(s.numShots-1 > i){
				overall+=s.shotLag;
				yield return new WaitForSeconds(s.shotLag);
			}
		}
        // overall holds the time already spent between volleys, so the total wait is angularA. If
        // overall exceeds angularA, the wait is negative and returns without delay.
        yield return new WaitForSeconds(s.angularA - overall);

		// These are integer numerators, so if nukeOnWeap is an int they use integer division. For
		// example, 5/2 gives 2, not 2.5.
		s.angularA =  5/nukeOnWeap;
		s.fireRate =  15/nukeOnWeap;
		s.behaviorActive=false;
		s.invokeFire();
	}
	IEnumerator Nuke_Fuckingshit(Vector2 point){
		yield return new WaitForSeconds(1f);
		DungeonMaster.dm.playBossSound(18);
		//for each bullet
		for(int i = 0 ; i < 41; i ++){
			//shoot a bullet
			Bullet b = bgod.shoot(false);
				b.globalPos = point;
				b.ptTarget = b.globalPos;
				b.lifeTime=5f;
			//get a random vector
			Vector2 gotowards = new Vector2(UnityEngine.Random.Range(-1f,1.1f),UnityEngine.Random.Range(-1f,1.1f)).normalized;
			//get a random speed
			float mySpd = UnityEngine.Random.Range(1.5f,2.6f);
			b.setMaxMin(8f,0.1f);
			b.setRadius(0.05f);
			b.setLinear(gotowards*mySpd,Vector2.zero);
			//activate it and create a coroutine to wait and go towards the player
			b.activate();
			StartCoroutine(Nuke_acceltooplayer(b,mySpd));
		}
		yield break;
	}
	//wait a second then accelerate the bullet slighty towards the player
	IEnumerator Nuke_acceltooplayer(Bullet b,float spd){
		// The player's position is read once, 0.5 s after spawn, so the shard flies straight at
		// that spot at 1.85 times its original speed.
		yield return new WaitForSeconds(0.5f);
		//if player doesnt exist exit
		if(DungeonMaster.dm.getPlayer()==null){
			yield break;
		}
		//get the player and their position
		Vector2 playerpos = DungeonMaster.dm.getPlayer().e.box.globalPos;
		//subtract our bullet position from their position to get our direction
		Vector2 goingto = playerpos - (Vector2)b.globalPos;
		//set the bullet to curve towards the player
		b.setLinear(goingto.normalized*spd*1.85f,Vector2.zero);
		yield break;
	}

}
