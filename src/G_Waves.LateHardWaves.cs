/*
 * Scripted late-game attack waves, each a static coroutine with the same (pos, dir, x, y, time)
 * signature, and of those arguments only HardWave19 reads pos. Each wave spawns enemies through
 * lonePix.spawn, sets their fire rates and weapon angles, activates them and sets their
 * straight-line velocity with setLinear. After that it either ends at once or yields to drive
 * later phases over time. No state is shared between waves: each keeps its enemies in locals and
 * re-checks whether they are still active after each wait, and HardWave19 also starts helper
 * coroutines on dm.wm and dm.egod.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/**
 * Has all of the wave code. If you want to add new waves, you do it here.
 */
public partial class G_Waves : MonoBehaviour {
	
	/// <summary>
	/// Four enemies enter from the left and right edges in mirrored pairs, hold position, then
	/// carry on across the screen in the direction they entered.
	/// </summary>
	private static IEnumerator HardWave13(Vector2 pos, Vector2 dir, int x, int y, float time){
		Enemy e1=lonePix.spawn(6,new Vector3(10,4,0),Vector2.zero,0,806);
		e1.setFireRateAll(0.5f);
		e1.activate();
		
		Enemy e2=lonePix.spawn(6,new Vector3(10,-4,0),Vector2.zero,0,806);
		e2.setFireRateAll(0.5f);
		e2.activate();
		
		Enemy e3=lonePix.spawn(6,new Vector3(-10,4,0),Vector2.zero,0,806);
		e3.setFireRateAll(0.5f);
		e3.activate();
		
		Enemy e4=lonePix.spawn(6,new Vector3(-10,-4,0),Vector2.zero,0,806);
		e4.setFireRateAll(0.5f);
		e4.activate();
		
		// At 4 units per second for the 1 second wait below, each enemy travels 4 units inward, so
		// x goes from 10 to 6 or from -10 to -6 before it stops.
		e1.setLinear(4*-Vector2.right,Vector2.zero);
		e2.setLinear(4*-Vector2.right,Vector2.zero);
		e3.setLinear(4*Vector2.right,Vector2.zero);
		e4.setLinear(4*Vector2.right,Vector2.zero);
		
		yield return new WaitForSeconds(1);
		
		e1.setLinear(Vector2.zero,Vector2.zero);
		e2.setLinear(Vector2.zero,Vector2.zero);
		e3.setLinear(Vector2.zero,Vector2.zero);
		e4.setLinear(Vector2.zero,Vector2.zero);
		
		// The enemies keep firing during this 8 second hold, because only their velocity is
		// zeroed.
		yield return new WaitForSeconds(8);
		
		// Each enemy resumes its entry velocity, so it keeps going past its hold point and crosses
		// the screen. The coroutine then ends without yielding again.
		e1.setLinear(4*-Vector2.right,Vector2.zero);
		e2.setLinear(4*-Vector2.right,Vector2.zero);
		e3.setLinear(4*Vector2.right,Vector2.zero);
		e4.setLinear(4*Vector2.right,Vector2.zero);
	}
	
	/// <summary>
	/// Four enemies close in from the top, right, left and bottom toward the centre, and two more
	/// enter at offset heights from the sides. All six hold for 7 seconds and then continue on
	/// their paths.
	/// </summary>
	private static IEnumerator HardWave14(Vector2 pos, Vector2 dir, int x, int y, float time){
		Enemy e1=lonePix.spawn(1,new Vector3(0,10,0),Vector2.zero,0,816);
		e1.setFireRateAll(0.4f);
		// Each of the four surrounding enemies gets a different angle, 90, 0, 180 or 270, and the
		// two side enemies below set angles for weapons 3 and 4 individually instead.
		e1.setWeaponIAng(90);
		e1.weapons[4].deltaAngle=0.3f;
		e1.activate();
		
		Enemy e2=lonePix.spawn(1,new Vector3(10,0,0),Vector2.zero,0,816);
		e2.setFireRateAll(0.4f);
		e2.setWeaponIAng(0);
		e2.weapons[4].deltaAngle=0.3f;
		e2.activate();
		
		Enemy e3=lonePix.spawn(1,new Vector3(-10,0,0),Vector2.zero,0,816);
		e3.setFireRateAll(0.4f);
		e3.setWeaponIAng(180);
		e3.weapons[4].deltaAngle=0.3f;
		e3.activate();
		
		Enemy e4=lonePix.spawn(1,new Vector3(0,-10,0),Vector2.zero,0,816);
		e4.setFireRateAll(0.4f);
		e4.setWeaponIAng(270);
		e4.weapons[4].deltaAngle=0.3f;
		e4.activate();
		
		
		Enemy e5=lonePix.spawn(1,new Vector3(-12,-3,0),Vector2.zero,0,817);
		e5.setFireRateAll(1.4f);
		// Weapons 3 and 4 on e5 start 90 degrees apart, and e6 below uses the same pair rotated by
		// 180 degrees.
		e5.weapons[4].initialAngle=0;
		e5.weapons[3].initialAngle=90;
		e5.weapons[3].deltaAngle=0.7f;
		e5.weapons[4].deltaAngle=0.7f;
		e5.activate();
		
		Enemy e6=lonePix.spawn(1,new Vector3(12,3,0),Vector2.zero,0,817);
		e6.setFireRateAll(1.4f);
		e6.weapons[4].initialAngle=180;
		e6.weapons[3].initialAngle=270;
		e6.weapons[4].deltaAngle=0.7f;
		e6.weapons[3].deltaAngle=0.7f;
		e6.activate();
		
		
		// The speed is 4 for the 2 second wait, so each enemy moves 8 units. e1 goes from (0,10)
		// to (0,2), e2 to (2,0), e3 to (-2,0), e4 to (0,-2), e5 to (-4,-3) and e6 to (4,3).
		e1.setLinear(4*-Vector2.up,Vector2.zero);
		e2.setLinear(-4*Vector2.right,Vector2.zero);
		// Negating both the factor and the vector gives +4 along x, so e3 moves right from x = -10
		// toward the centre.
		e3.setLinear(-4*-Vector2.right,Vector2.zero);
		e4.setLinear(4*Vector2.up,Vector2.zero);
		e5.setLinear(4*Vector2.right,Vector2.zero);
		e6.setLinear(4*-Vector2.right,Vector2.zero);
		
		yield return new WaitForSeconds(2);
		
		e1.setLinear(Vector2.zero,Vector2.zero);
		e2.setLinear(Vector2.zero,Vector2.zero);
		e3.setLinear(Vector2.zero,Vector2.zero);
		e4.setLinear(Vector2.zero,Vector2.zero);
		e5.setLinear(Vector2.zero,Vector2.zero);
		e6.setLinear(Vector2.zero,Vector2.zero);
		
		yield return new WaitForSeconds(7);
		
		// The same velocities as the entry move, so each enemy continues through its hold point
		// and on across the screen.
		e1.setLinear(4*-Vector2.up,Vector2.zero);
		e2.setLinear(-4*Vector2.right,Vector2.zero);
		e3.setLinear(-4*-Vector2.right,Vector2.zero);
		e4.setLinear(4*Vector2.up,Vector2.zero);
		e5.setLinear(4*Vector2.right,Vector2.zero);
		e6.setLinear(4*-Vector2.right,Vector2.zero);
	
		yield return null;
	}
	
	/// <summary>
	/// A single enemy drifts slowly across the screen vertically, entering from the top or the
	/// bottom with a random aim.
	/// </summary>
	private static IEnumerator HardWave15(Vector2 pos, Vector2 dir, int x, int y, float time){
		// The integer overload of Random.Range excludes its upper bound, so this gives 0 or 1, an
		// even chance of each branch.
		if(Random.Range(0,2)==0){
			// The integer Random.Range(-7,8) picks x from -7 to 7 inclusive.
			Enemy e1=lonePix.spawn(6,new Vector3(Random.Range(-7,8),10,0),Vector2.zero,0,815);
			e1.setFireRateAll(0.8f);
			e1.setWeaponIAng(Random.Range(0,360));
			e1.weapons[4].deltaAngle=0.3f;
			
			e1.activate();
			// It moves at 2 units per second away from its entry edge. At 2 units per second it
			// needs about 10 seconds to cross from y = 10 to y = -10.
			e1.setLinear(-2*Vector2.up,Vector2.zero);

		}
		else{
			Enemy e1=lonePix.spawn(6,new Vector3(Random.Range(-7,8),-10,0),Vector2.zero,0,815);
			e1.setFireRateAll(0.8f);
			e1.setWeaponIAng(Random.Range(0,360));
			e1.weapons[4].deltaAngle=0.3f;
			
			e1.activate();
			e1.setLinear(2*Vector2.up,Vector2.zero);
			
		}
		
		yield return null;
		
	}
	
	/// <summary>
	/// A three-phase enemy. It flies to the origin, spins its weapon 4 aim with a very fast fire
	/// rate for 8 seconds, then slows its fire and moves directly away from the player.
	/// </summary>
	private static IEnumerator HardWave16(Vector2 pos, Vector2 dir, int x, int y, float time){
		
		Enemy e1=lonePix.spawn(1,new Vector3(10,10,0),Vector2.zero,0,816);
		e1.setFireRateAll(0.5f);
		e1.setWeaponIAng(Random.Range(0,360));
		e1.weapons[4].deltaAngle=0.3f;
		e1.weapons[4].radiusShot=0.05f;
		e1.activate();
		// The enemy's position is subtracted from the origin and normalized, giving a unit vector
		// toward the centre. Times 5, that is a speed of 5 units per second, so the trip of about
		// 14.1 units from (10,10) takes about 2.8 seconds.
		Vector3 dirr=(Vector3.zero-e1.box.globalPos).normalized;
		e1.setLinear(5*new Vector2(dirr.x,dirr.y),Vector2.zero);
		
		// The loop polls once per frame until the enemy is within 0.2 units of the origin or is no
		// longer active. At 5
		// units per second, one frame covers well under 0.2 at normal frame rates, so the check is
		// not skipped over.
		while(e1.gameObject.activeSelf && (e1.box.globalPos-Vector3.zero).magnitude>0.2){
			yield return null;
		}
		// If the enemy was deactivated on the way in, the wave stops here, so that the later
		// phases never act on it.
		if(!e1.gameObject.activeSelf){
			yield break;
		}
		
		e1.setLinear(Vector2.zero,Vector2.zero);
		
		// The time stamp marks the start of the 8 second spin phase that the loop below measures
		// against.
		float stamp=Time.time;
		e1.setFireRateAll(0.01f);
		// This picks the spin direction at random, with 1.5 degrees per frame one way or the
		// other.
		float dirrot=Random.Range(0,2)==0 ? 1.5f : -1.5f;
		while(e1.gameObject.activeSelf){
			if(e1.gameObject.activeSelf){
				if(Time.time-stamp<8){
					// The step is added per frame, not per second, so the total turn depends on
					// frame rate. At 60 frames per second the 8 seconds give about 480 × 1.5 = 720
					// degrees.
					e1.weapons[4].initialAngle+=dirrot;
				}
				else{
					break;
				}
				
			}
			
			yield return null;
		}
		// The same early exit as above, for an enemy deactivated during the spin.
		if(!e1.gameObject.activeSelf){
			yield break;
		}
		
		e1.setFireRateAll(4f);
		
		if(dm.getPlayer()!=null){
			// Player position minus enemy position points at the player, and negating it makes the
			// enemy move straight away from the player.
			dirr=-(dm.getPlayer().e.box.globalPos-e1.box.globalPos).normalized;
		}
		else{
			// With no player, it falls back to moving right.
			dirr=Vector2.right;
		}
		
		e1.setLinear(4*dirr,Vector2.zero);
		
		yield return null;
	}
	
	/// <summary>
	/// One enemy appears at a random edge with a random aim and drifts slowly toward a random point
	/// near the centre.
	/// </summary>
	private static IEnumerator HardWave17(Vector2 pos, Vector2 dir, int x, int y, float time){
		Enemy e1;
		
		// Integer Random.Range(0,4) yields 0 to 3, one per screen edge.
		int rnd=Random.Range(0,4);
		switch(rnd){
			case 0:
				e1=lonePix.spawn(6,new Vector3(Random.Range(-7f,8f),6,0),Vector2.zero,0,815);
				e1.setFireRateAll(1f);
				e1.setWeaponIAng(Random.Range(0,360));
				e1.weapons[4].deltaAngle=1.3f;
				e1.activate();
				break;
			case 1:
				e1=lonePix.spawn(6,new Vector3(Random.Range(-7f,8f),-6,0),Vector2.zero,0,815);
				e1.setFireRateAll(1f);
				e1.setWeaponIAng(Random.Range(0,360));
				e1.weapons[4].deltaAngle=1.3f;
				e1.activate();
				break;
			case 2:
				e1=lonePix.spawn(6,new Vector3(-9.5f,Random.Range(-4f,5f),0),Vector2.zero,0,815);
				e1.setFireRateAll(1f);
				e1.setWeaponIAng(Random.Range(0,360));
				e1.weapons[4].deltaAngle=1.3f;
				e1.activate();
				break;
			case 3:
				e1=lonePix.spawn(6,new Vector3(9.5f,Random.Range(-4f,5f),0),Vector2.zero,0,815);
				e1.setFireRateAll(1f);
				e1.setWeaponIAng(Random.Range(0,360));
				e1.weapons[4].deltaAngle=1.3f;
				e1.activate();
				break;
			default:
				e1=lonePix.spawn(1,new Vector3(10,10,0),Vector2.zero,0,816);
				e1.setFireRateAll(0.5f);
				e1.setWeaponIAng(Random.Range(0,360));
				e1.weapons[4].deltaAngle=0.3f;
				e1.activate();
				break;
		}
		
		// This is set after the switch, so it applies to whichever enemy the chosen case spawned.
		e1.weapons[4].radiusShot=0.05f;
		// The target's coordinates are integers from -2 to 2. For example, spawning at (9.5,0)
		// with target (0,0) gives the direction (-1,0), so the velocity becomes (-2,0).
		Vector3 targ=(new Vector3(Random.Range(-2,3),Random.Range(-2,3),0)-e1.box.globalPos).normalized;
		e1.setLinear(2*new Vector2(targ.x,targ.y),Vector2.zero);
		
		yield return null;
	}
	
	/// <summary>
	/// One enemy from a random edge drifts toward a random point near the centre. While it stays
	/// active, its weapon 0 bullet radius is re-rolled and its aim turned once a second.
	/// </summary>
	private static IEnumerator HardWave18(Vector2 pos, Vector2 dir, int x, int y, float time){
		Enemy e1;
		// Integer Random.Range(0,4) gives 0 to 3, one per edge.
		int rnd=Random.Range(0,4);
		switch(rnd){
			case 0:
				e1=lonePix.spawn(6,new Vector3(Random.Range(-7f,8f),6,0),Vector2.zero,0,1);
				e1.setFireRateAll(0.5f);
				// The float Random.Range includes both ends, so the radius is anywhere from 0.05
				// to 0.5.
				e1.weapons[0].modelBullet.radius=Random.Range(0.05f,0.5f);
				e1.weapons[0].initialAngle=Random.Range(0f,360f);
				e1.activate();
				// targ is declared in this case and reused by the later cases, because the whole
				// switch block shares one scope. Each case assigns it before use, and removing
				// this case would break the others.
				Vector3 targ=(new Vector3(Random.Range(-3,4),Random.Range(-3,4),0)-e1.box.globalPos).normalized;
				e1.setLinear(2*new Vector2(targ.x,targ.y),Vector2.zero);
				// Here the coroutine stays alive for as long as the enemy does, so this wave never
				// finishes on its own while its enemy is active.
				while(e1.isActive){
					yield return new WaitForSeconds(1);
					// The null checks keep the once-a-second changes from throwing if weapon 0 or
					// its bullet model is gone.
					if(e1.weapons[0]!=null && e1.weapons[0].modelBullet!=null){
						e1.weapons[0].modelBullet.radius=Random.Range(0.05f,0.5f);
						// The aim turns 3 degrees per second, so after 10 seconds it is 30 degrees
						// from where it started.
						e1.weapons[0].initialAngle+=3;
					}
				}
				break;
			case 1:
				e1=lonePix.spawn(6,new Vector3(Random.Range(-7f,8f),-6,0),Vector2.zero,0,1);
				e1.setFireRateAll(0.5f);
				e1.weapons[0].modelBullet.radius=Random.Range(0.05f,0.5f);
				e1.weapons[0].initialAngle=Random.Range(0f,360f);
				e1.activate();
				targ=(new Vector3(Random.Range(-3,4),Random.Range(-3,4),0)-e1.box.globalPos).normalized;
				e1.setLinear(2*new Vector2(targ.x,targ.y),Vector2.zero);
				while(e1.isActive){
					yield return new WaitForSeconds(1);
					if(e1.weapons[0]!=null && e1.weapons[0].modelBullet!=null){
						e1.weapons[0].modelBullet.radius=Random.Range(0.05f,0.5f);
						e1.weapons[0].initialAngle+=3;
					}
				}
				break;
			case 2:
				e1=lonePix.spawn(6,new Vector3(9.5f,Random.Range(-4f,5f),0),Vector2.zero,0,1);
				e1.setFireRateAll(0.5f);
				e1.weapons[0].modelBullet.radius=Random.Range(0.05f,0.5f);
				e1.weapons[0].initialAngle=Random.Range(0f,360f);
				e1.activate();
				targ=(new Vector3(Random.Range(-3,4),Random.Range(-3,4),0)-e1.box.globalPos).normalized;
				e1.setLinear(2*new Vector2(targ.x,targ.y),Vector2.zero);
				while(e1.isActive){
					yield return new WaitForSeconds(1);
					if(e1.weapons[0]!=null && e1.weapons[0].modelBullet!=null){
						e1.weapons[0].modelBullet.radius=Random.Range(0.05f,0.5f);
						e1.weapons[0].initialAngle+=3;
					}
				}
				break;
			case 3:
				e1=lonePix.spawn(6,new Vector3(-9.5f,Random.Range(-4f,5f),0),Vector2.zero,0,1);
				e1.setFireRateAll(0.5f);
				e1.weapons[0].modelBullet.radius=Random.Range(0.05f,0.5f);
				e1.weapons[0].initialAngle=Random.Range(0f,360f);
				e1.activate();
				targ=(new Vector3(Random.Range(-3,4),Random.Range(-3,4),0)-e1.box.globalPos).normalized;
				e1.setLinear(2*new Vector2(targ.x,targ.y),Vector2.zero);
				while(e1.isActive){
					yield return new WaitForSeconds(1);
					if(e1.weapons[0]!=null && e1.weapons[0].modelBullet!=null){
						e1.weapons[0].modelBullet.radius=Random.Range(0.05f,0.5f);
						e1.weapons[0].initialAngle+=3;
					}
				}
				break;
			default:
				e1=lonePix.spawn(6,new Vector3(0,0,0),Vector2.zero,0,1);
				e1.setFireRateAll(0.5f);
				e1.weapons[0].modelBullet.radius=Random.Range(0.05f,0.5f);
				e1.weapons[0].initialAngle=Random.Range(0f,360f);
				e1.activate();
				targ=(new Vector3(Random.Range(-3,4),Random.Range(-3,4),0)-e1.box.globalPos).normalized;
				e1.setLinear(2*new Vector2(targ.x,targ.y),Vector2.zero);
				while(e1.gameObject.activeSelf){
					yield return new WaitForSeconds(1);
					if(e1.weapons[0]!=null && e1.weapons[0].modelBullet!=null){
						e1.weapons[0].modelBullet.radius=Random.Range(0.05f,0.5f);
						e1.weapons[0].initialAngle+=3;
					}
				}
				break;
			
		}
	}
	
	/// <summary>
	/// A boss is spawned at one of eight edge or corner points, built from the 7x7 table, and given
	/// per-cell fire rates and stats. It is then activated and handed to a movement coroutine.
	/// Waves of side strafers keep coming for as long as it lasts.
	/// </summary>
	private static IEnumerator HardWave19(Vector2 pos, Vector2 dir, int x, int y, float time){
		// Integer Random.Range(0,8) gives 0 to 7, one per spawn point. The same value is later
		// passed to movePixelBoss.
		int rnd=Random.Range(0,8);
		Enemy pixelBoss;
		switch(rnd){
			case 0:
				pixelBoss=lonePix.spawn(5,new Vector2(-9.5f,3),new Vector2(0,0),0,0);
				break;
			case 1:
				pixelBoss=lonePix.spawn(5,new Vector2(9.5f,3),new Vector2(0,0),0,0);
				break;
			case 2:
				pixelBoss=lonePix.spawn(5,new Vector2(-9.5f,-3),new Vector2(0,0),0,0);
				break;
			case 3:
				pixelBoss=lonePix.spawn(5,new Vector2(9.5f,-3),new Vector2(0,0),0,0);
				break;
			case 4:
				pixelBoss=lonePix.spawn(5,new Vector2(7f,5.5f),new Vector2(0,0),0,0);
				break;
			case 5:
				pixelBoss=lonePix.spawn(5,new Vector2(-7f,5.5f),new Vector2(0,0),0,0);
				break;
			case 6:
				pixelBoss=lonePix.spawn(5,new Vector2(7f,-5.5f),new Vector2(0,0),0,0);
				break;
			case 7:
				pixelBoss=lonePix.spawn(5,new Vector2(-7f,-5.5f),new Vector2(0,0),0,0);
				break;
			default:
				pixelBoss=lonePix.spawn(5,new Vector2(-9.5f,3),new Vector2(0,0),0,0);
				break;
		}
		
		
		// Seven rows of seven entries each. The outer ring is all zero, so every non-zero entry
		// falls in the central 5x5 block.
		Vector2[][] data=new Vector2[][]{
			new Vector2[]{new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0)},
			new Vector2[]{new Vector2(0,0),new Vector2(1,818),new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),new Vector2(1,818),new Vector2(0,0)},
			new Vector2[]{new Vector2(0,0),new Vector2(1,0),new Vector2(6,818),new Vector2(6,818),new Vector2(6,818),new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{new Vector2(0,0),new Vector2(1,0),new Vector2(6,818),new Vector2(-2,0),new Vector2(6,818),new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{new Vector2(0,0),new Vector2(1,0),new Vector2(6,818),new Vector2(6,818),new Vector2(6,818),new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{new Vector2(0,0),new Vector2(1,818),new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),new Vector2(1,818),new Vector2(0,0)},
			new Vector2[]{new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0),new Vector2(0,0)}
		};
		
		// This is the only wave here that uses its pos argument, passing it to spawnBoss with the
		// table above.
		pix.spawnBoss(pos,new Vector2(0,-1),data,pixelBoss.p,100);
		
		// These eight calls cover every offset whose larger coordinate is 1, that is, the ring
		// directly around (0,0).
		pixelBoss.p.getPixelAtID(0,1).me.setFireRateAll(2);
		pixelBoss.p.getPixelAtID(0,-1).me.setFireRateAll(2);
		pixelBoss.p.getPixelAtID(1,0).me.setFireRateAll(2);
		pixelBoss.p.getPixelAtID(-1,0).me.setFireRateAll(2);
		pixelBoss.p.getPixelAtID(1,1).me.setFireRateAll(2);
		pixelBoss.p.getPixelAtID(-1,1).me.setFireRateAll(2);
		pixelBoss.p.getPixelAtID(1,-1).me.setFireRateAll(2);
		pixelBoss.p.getPixelAtID(-1,-1).me.setFireRateAll(2);
		
		// These sixteen setStats calls cover every offset with a coordinate of ±2, the whole outer
		// ring of the 5x5 block.
		pixelBoss.p.getPixelAtID(2,0).me.setStats(3,0);
		pixelBoss.p.getPixelAtID(2,1).me.setStats(3,0);
		pixelBoss.p.getPixelAtID(2,-1).me.setStats(3,0);
		
		pixelBoss.p.getPixelAtID(2,2).me.setStats(3,0);
		pixelBoss.p.getPixelAtID(2,-2).me.setStats(3,0);
		pixelBoss.p.getPixelAtID(-2,0).me.setStats(3,0);
		
		pixelBoss.p.getPixelAtID(-2,1).me.setStats(3,0);
		pixelBoss.p.getPixelAtID(-2,-1).me.setStats(3,0);
		pixelBoss.p.getPixelAtID(-2,2).me.setStats(3,0);
		pixelBoss.p.getPixelAtID(-2,-2).me.setStats(3,0);
		
		pixelBoss.p.getPixelAtID(0,2).me.setStats(3,0);
		pixelBoss.p.getPixelAtID(1,2).me.setStats(3,0);
		pixelBoss.p.getPixelAtID(-1,2).me.setStats(3,0);
		
		pixelBoss.p.getPixelAtID(0,-2).me.setStats(3,0);
		pixelBoss.p.getPixelAtID(1,-2).me.setStats(3,0);
		pixelBoss.p.getPixelAtID(-1,-2).me.setStats(3,0);
		
		pixelBoss.activate();
		
		// movePixelBoss gets the same rnd used to pick the spawn point. It runs on dm.wm alongside
		// this coroutine.
		dm.wm.StartCoroutine(movePixelBoss(pixelBoss.p,rnd));
		
		// The three conditions are checked only between rounds, so a round already under way
		// spawns all ten of its enemies even if the boss is gone. One round takes 10 × (0.2 to
		// 0.5) seconds of spawning plus the 5 second pause, from 7 to 10 seconds in all.
		while(pixelBoss.p.gameObject.activeSelf && pixelBoss.box.parent==null && !pixelBoss.p.collectibleCyan()){
			switch(Random.Range(0,4)){
				case 0:
					//from left so far away i just strafe
					for(int i=0;i<10;i++){
						Enemy ef=lonePix.spawn(6,new Vector3(-9.5f,Random.Range(-4f,4f),0),Vector2.zero,1,1);
						// Integer Random.Range(3,5) gives a speed of 3 or 4.
						ef.setLinear(Vector2.right*Random.Range(3,5),Vector2.zero);
						// Each side uses its own fixed angle, here 180, with 0, 90 and 270 for the
						// right, top and bottom.
						ef.weapons[0].initialAngle=180f;
						ef.setBulSpdAll(2.5f);
						ef.setFireRateAll(1);
						ef.activate();
						
						// Each strafer gets its own changeFireRate coroutine on dm.egod, started
						// after activate.
						dm.egod.StartCoroutine(changeFireRate(ef));
						
						// A random gap of 0.2 to 0.5 seconds spaces out the ten strafers.
						yield return new WaitForSeconds(Random.Range(0.2f,0.5f));
					}
					break;
				case 1:
					//from right so far away i just strafe
					for(int i=0;i<10;i++){
						Enemy ef=lonePix.spawn(6,new Vector3(9.5f,Random.Range(-4f,4f),0),Vector2.zero,1,1);
						ef.setLinear(-Vector2.right*Random.Range(3,5),Vector2.zero);
						ef.weapons[0].initialAngle=0f;
						ef.setBulSpdAll(2.5f);
						ef.setFireRateAll(1);
						ef.activate();
						
						dm.egod.StartCoroutine(changeFireRate(ef));
						yield return new WaitForSeconds(Random.Range(0.2f,0.5f));
					}
					break;
				case 2:
					//from up so far away i just strafe
					for(int i=0;i<10;i++){
						Enemy ef=lonePix.spawn(6,new Vector3(Random.Range(-7f,8f),6,0),Vector2.zero,1,1);
						ef.setLinear(-Vector2.up*Random.Range(3,5),Vector2.zero);
						ef.weapons[0].initialAngle=90f;
						ef.setBulSpdAll(2.5f);
						ef.setFireRateAll(1);
						ef.activate();
						dm.egod.StartCoroutine(changeFireRate(ef));
						yield return new WaitForSeconds(Random.Range(0.2f,0.5f));
					}
					break;
					
				case 3:
					//from down so far away i just strafe
					for(int i=0;i<10;i++){
						Enemy ef=lonePix.spawn(6,new Vector3(Random.Range(-7f,8f),-6,0),Vector2.zero,1,1);
						ef.setLinear(Vector2.up*Random.Range(3,5),Vector2.zero);
						ef.weapons[0].initialAngle=270f;
						ef.setBulSpdAll(2.5f);
						ef.setFireRateAll(1);
						ef.activate();
						dm.egod.StartCoroutine(changeFireRate(ef));
						yield return new WaitForSeconds(Random.Range(0.2f,0.5f));
					}
					break;
				default:
					for(int i=0;i<10;i++){
						Enemy ef=lonePix.spawn(6,new Vector3(-9.5f,Random.Range(-4f,4f),0),Vector2.zero,1,1);
						ef.setLinear(Vector2.right*Random.Range(3,5),Vector2.zero);
						ef.activate();
						
						dm.egod.StartCoroutine(changeFireRate(ef));
						
						yield return new WaitForSeconds(Random.Range(0.2f,0.5f));
					}
					break;
			}
			
			// This pause comes between rounds, before the boss is checked again.
			yield return new WaitForSeconds(5);
		}
		dm.egod.StopCoroutine("G_Waves.movePixelBoss");
		yield return null;
	}
}
