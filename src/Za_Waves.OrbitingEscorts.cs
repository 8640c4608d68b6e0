/*
 * Three static coroutines each script one enemy wave and finish by calling wm.nextWave with a
 * wave-specific number. Each rolls its layout with UnityEngine.Random, then either spawns and
 * configures enemies through lonePix or places patterns through pix, pausing with WaitForSeconds
 * between steps. In waves 29 and 31, escorts get targetEnemy set to an enemy spawned earlier in
 * the same frame, so a leader must exist before anything references it or its position. Each enemy
 * receives its setMVs and weapon settings before activate is called, and positions are derived
 * from DungeonMaster.xBound and yBound.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Za_Waves : MonoBehaviour {

	//---------------------------------------//
	//					29					//
	//-------------------------------------//

	static IEnumerator Belvodex_Wave29(){
		// xpos is 3 or 4 because the int overload excludes its max. The top group uses -xpos and
		// the bottom group +xpos, so the two formations sit on opposite sides of center.
		int xpos = Random.Range(3,5);

		int rot = Random.Range(0,1);
		int rot2 = 0;
		int spd = Random.Range(2,5);
		int xoffset = Random.Range(2,6);
		int yoffset = Random.Range(1,4);

		// rand is 0 or 1 and picks which diagonal the six opening enemies fly along.
		int rand = Random.Range(0,2);

		int amp = Random.Range(0,3);
		int freq = Random.Range(1,3);
		int spd2 = Random.Range(1,3);

		// Case 0 puts one trio past the top-left corner heading (1,-1) and another past the
		// bottom-right heading (-1,1). Each trio is staggered by small offsets, and all six share
		// the same amp, freq and spd2 values.
		if(rand == 0){
			Enemy b1 = lonePix.spawn(0,new Vector2((-DungeonMaster.xBound-0.5f),(DungeonMaster.yBound+1)),new Vector2(1,-1),2);
			b1.setMVs(new float[] {amp,freq,spd2});
			b1.activate();
			Enemy b2 = lonePix.spawn(0,new Vector2((-DungeonMaster.xBound-1.5f),(DungeonMaster.yBound+1.5f)),new Vector2(1,-1),2);
			b2.setMVs(new float[] {amp,freq,spd2});
			b2.activate();
			Enemy b3 = lonePix.spawn(0,new Vector2((-DungeonMaster.xBound-2f),(DungeonMaster.yBound+0.5f)),new Vector2(1,-1),2);
			b3.setMVs(new float[] {amp,freq,spd2});
			b3.activate();

			Enemy b4 = lonePix.spawn(0,new Vector2((DungeonMaster.xBound+0.5f),(-DungeonMaster.yBound-1)),new Vector2(-1,1),2);
			b4.setMVs(new float[] {amp,freq,spd2});
			b4.activate();
			Enemy b5 = lonePix.spawn(0,new Vector2((DungeonMaster.xBound+1.5f),(-DungeonMaster.yBound-1.5f)),new Vector2(-1,1),2);
			b5.setMVs(new float[] {amp,freq,spd2});
			b5.activate();
			Enemy b6 = lonePix.spawn(0,new Vector2((DungeonMaster.xBound+2f),(-DungeonMaster.yBound-0.5f)),new Vector2(-1,1),2);
			b6.setMVs(new float[] {amp,freq,spd2});
			b6.activate();
		}else if(rand == 1){
			Enemy b1 = lonePix.spawn(0,new Vector2((-DungeonMaster.xBound-0.5f),(-DungeonMaster.yBound-1)),new Vector2(1,1),2);
			b1.setMVs(new float[] {amp,freq,spd2});
			b1.activate();
			Enemy b2 = lonePix.spawn(0,new Vector2((-DungeonMaster.xBound-1.5f),(-DungeonMaster.yBound-1.5f)),new Vector2(1,1),2);
			b2.setMVs(new float[] {amp,freq,spd2});
			b2.activate();
			Enemy b3 = lonePix.spawn(0,new Vector2((-DungeonMaster.xBound-2f),(-DungeonMaster.yBound-0.5f)),new Vector2(1,1),2);
			b3.setMVs(new float[] {amp,freq,spd2});
			b3.activate();

			Enemy b4 = lonePix.spawn(0,new Vector2((DungeonMaster.xBound+0.5f),(DungeonMaster.yBound+1)),new Vector2(-1,-1),2);
			b4.setMVs(new float[] {amp,freq,spd2});
			b4.activate();
			Enemy b5 = lonePix.spawn(0,new Vector2((DungeonMaster.xBound+1.5f),(DungeonMaster.yBound+1.5f)),new Vector2(-1,-1),2);
			b5.setMVs(new float[] {amp,freq,spd2});
			b5.activate();
			Enemy b6 = lonePix.spawn(0,new Vector2((DungeonMaster.xBound+2f),(DungeonMaster.yBound+0.5f)),new Vector2(-1,-1),2);
			b6.setMVs(new float[] {amp,freq,spd2});
			b6.activate();
		}


		// rot2 takes the opposite value of rot, so f, f2, fb and fb2 get the opposite setting from
		// the e2/e3 and f3/f4 escorts.
		if(rot == 0){
			rot2 = 1;
		}else if(rot == 1){
			rot2 = 0;
		}

		// The formations appear one second after the diagonal enemies. Nothing below yields again,
		// so nextWave runs right after the last activate.
		yield return new WaitForSeconds(1f);
		Enemy e = lonePix.spawn(6,new Vector2(-xpos,DungeonMaster.yBound+4.75f),-Vector2.up,11,109, 45);
		// After the leading 3 and spd, the values pair up as x,y points. For example, xpos=3,
		// xoffset=4 and yoffset=2 give (-xBound-5,0), (-3,yBound-2), (1,yBound-2) and (1,0).
		e.setMVs(new float[] {3,spd,-DungeonMaster.xBound-5,0, -xpos,DungeonMaster.yBound-yoffset, -xpos+xoffset,DungeonMaster.yBound-yoffset, -xpos+xoffset,0});
		e.setFireRateAll(0.05f);
		e.setBulSpdAll(1);
		// Only weapon slots 0-3 are null-checked here, and each gets a 0.35 bullet lifetime.
		for(int i = 0; i < 4; i ++){
			if(e.weapons[i] != null){
				e.weapons[i].modelBullet.lifeTime = 0.35f;
			}
		}
		e.activate();

		// e2 and e3 follow e through targetEnemy and spawn one unit apart vertically. Their slot 4
		// spawner gets a 0.5 lifetime with bullet speed set to 0.
		Enemy e2 = lonePix.spawn(6,new Vector2(-xpos,DungeonMaster.yBound+4.75f),-Vector2.up,7,113);
		e2.weapons[4].modelBullet.lifeTime = 0.5f;
		e2.weapons[4].setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0);
		e2.setFireRateAll(0.02f);
		e2.setBulSpdAll(0);
		e2.setMVs(new float[] {0.75f,15,rot,spd+4});
		e2.targetEnemy = e;
		e2.activate();
		Enemy e3 = lonePix.spawn(6,new Vector2(-xpos,DungeonMaster.yBound+3.75f),-Vector2.up,7,113);
		e3.weapons[4].modelBullet.lifeTime = 0.5f;
		e3.weapons[4].setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0);
		e3.setFireRateAll(0.02f);
		e3.setBulSpdAll(0);
		e3.setMVs(new float[] {0.75f,15,rot,spd+4});
		e3.targetEnemy = e;
		e3.activate();

		// f and f2 also follow e, but they pass 2.75 instead of 0.75 as the first setMVs value and
		// use rot2.
		Enemy f = lonePix.spawn(3,new Vector2(-xpos,DungeonMaster.yBound+5.75f),-Vector2.up,7);
		f.setMVs(new float[] {2.75f,15,rot2,spd+4});
		f.targetEnemy = e;
		f.activate();
		Enemy f2 = lonePix.spawn(3,new Vector2(-xpos,DungeonMaster.yBound+0.75f),-Vector2.up,7);
		f2.setMVs(new float[] {2.75f,15,rot2,spd+4});
		f2.targetEnemy = e;
		f2.activate();

		// f3 and f4 target f and f2 rather than e, forming a second tier that needs f and f2 to be
		// spawned first.
		Enemy f3 = lonePix.spawn(0,new Vector2(xpos,-DungeonMaster.yBound+5.25f),Vector2.up,7);
		f3.setMVs(new float[] {1.5f,15,rot,spd+6});
		f3.targetEnemy = f;
		f3.activate();
		Enemy f4 = lonePix.spawn(0,new Vector2(xpos,-DungeonMaster.yBound+3.5f),Vector2.up,7);
		f4.setMVs(new float[] {1.5f,15,rot,spd+6});
		f4.targetEnemy = f2;
		f4.activate();

		// The bottom group mirrors the top one. It spawns below the lower bound heading up, and
		// its x,y points are the top points negated, built from the same xoffset and yoffset.
		Enemy eb = lonePix.spawn(6,new Vector2(xpos,-DungeonMaster.yBound-4.75f),Vector2.up,11,109, 45);
		eb.setMVs(new float[] {3,spd,DungeonMaster.xBound+5,0, xpos,-DungeonMaster.yBound+yoffset, xpos-xoffset,-DungeonMaster.yBound+yoffset, xpos-xoffset,0});
		eb.setFireRateAll(0.05f);
		eb.setBulSpdAll(1);
		for(int i = 0; i < 4; i ++){
			if(eb.weapons[i] != null){
				eb.weapons[i].modelBullet.lifeTime = 0.35f;
			}
		}
		eb.activate();

		Enemy eb2 = lonePix.spawn(6,new Vector2(xpos,-DungeonMaster.yBound-4.75f),Vector2.up,7,113);
		eb2.weapons[4].modelBullet.lifeTime = 0.5f;
		eb2.weapons[4].setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0);
		eb2.setFireRateAll(0.02f);
		eb2.setBulSpdAll(0);
		eb2.setMVs(new float[] {0.75f,15,rot,spd+4});
		eb2.targetEnemy = eb;
		eb2.activate();
		Enemy eb3 = lonePix.spawn(6,new Vector2(xpos,-DungeonMaster.yBound-3.75f),Vector2.up,7,113);
		eb3.weapons[4].modelBullet.lifeTime = 0.5f;
		eb3.weapons[4].setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0);
		eb3.setFireRateAll(0.02f);
		eb3.setBulSpdAll(0);
		eb3.setMVs(new float[] {0.75f,15,rot,spd+4});
		eb3.targetEnemy = eb;
		eb3.activate();
		
		Enemy fb = lonePix.spawn(3,new Vector2(xpos,-DungeonMaster.yBound-5.75f),Vector2.up,7);
		fb.setMVs(new float[] {2.75f,15,rot2,spd});
		fb.targetEnemy = eb;
		fb.activate();
		Enemy fb2 = lonePix.spawn(3,new Vector2(xpos,-DungeonMaster.yBound-0.75f),Vector2.up,7);
		fb2.setMVs(new float[] {2.75f,15,rot2,spd});
		fb2.targetEnemy = eb;
		fb2.activate();

		Enemy fb3 = lonePix.spawn(0,new Vector2(xpos,-DungeonMaster.yBound-5.25f),Vector2.up,7);
		fb3.setMVs(new float[] {1.5f,15,rot,spd+6});
		fb3.targetEnemy = fb;
		fb3.activate();
		Enemy fb4 = lonePix.spawn(0,new Vector2(xpos,-DungeonMaster.yBound-3.5f),Vector2.up,7);
		fb4.setMVs(new float[] {1.5f,15,rot,spd+6});
		fb4.targetEnemy = fb2;
		fb4.activate();

		wm.nextWave(10);
	}

	/// <summary>
	/// Pattern 507 rises from below, then two 523 patterns come from mirrored spawn points chosen
	/// by rand. A final 507 pattern sweeps in from the left before nextWave(13).
	/// </summary>
	static IEnumerator Belvodex_Wave30(){
		// xpos is -4..-1 and ypos is -2..-1, so negating them puts the second placement on the
		// other side of center. waittime is 0 or 1 second and spaces the placements.
		int xpos = Random.Range(-4,0);
		int ypos = Random.Range(-2,0);
		int rand = Random.Range(0,3);
		int rand2 = Random.Range(0,2);
		int rand3 = Random.Range(0,4);
		int waittime = Random.Range(0,2);

		pix.placePattern(507, new Vector2(0,-8), Vector2.up*5,1,4);
		yield return new WaitForSeconds(waittime/5);

		// rand 0 uses a vertical pair: the top pattern at xpos heads down and the bottom one at
		// -xpos heads up. rand2 only swaps which side comes first.
		if(rand == 0){
			if(rand2 == 0){
				pix.placePattern(523, new Vector2(xpos,DungeonMaster.yBound+5), -Vector2.up,1,1,3);
				yield return new WaitForSeconds(waittime);
				pix.placePattern(523, new Vector2(-xpos,-DungeonMaster.yBound-5), Vector2.up,1,1,3);
			}else if(rand2 == 1){
				pix.placePattern(523, new Vector2(-xpos,-DungeonMaster.yBound-5), Vector2.up,1,1,3);
				yield return new WaitForSeconds(waittime);
				pix.placePattern(523, new Vector2(xpos,DungeonMaster.yBound+5), -Vector2.up,1,1,3);
			}
		}else if(rand == 1){
			// rand 1 is the horizontal version: the left edge at ypos heads right and the right
			// edge at -ypos heads left.
			if(rand2 == 0){
				pix.placePattern(523, new Vector2(-DungeonMaster.xBound-5,ypos), Vector2.right,1,1,3); 
				yield return new WaitForSeconds(waittime);
				pix.placePattern(523, new Vector2(DungeonMaster.xBound+5,-ypos), -Vector2.right,1,1,3);
			}else if(rand2 == 1){
				pix.placePattern(523, new Vector2(DungeonMaster.xBound+5,-ypos), -Vector2.right,1,1,3);
				yield return new WaitForSeconds(waittime);
				pix.placePattern(523, new Vector2(-DungeonMaster.xBound-5,ypos), Vector2.right,1,1,3);
			}
		}else if(rand == 2){
			// rand 2 switches on rand3 instead of rand2. Cases 0 and 1 place both patterns at the
			// bottom or top corners, mirrored only in x. Cases 2 and 3 enter from opposite sides
			// on a 0.25 slope, mirrored through the origin.
			if(rand3 == 0){
				pix.placePattern(523, new Vector2(-DungeonMaster.xBound-5,-DungeonMaster.yBound-5), new Vector2(1,1),1,1,3);
				yield return new WaitForSeconds(waittime);
				pix.placePattern(523, new Vector2(DungeonMaster.xBound+5,-DungeonMaster.yBound-5), new Vector2(-1,1),1,1,3);
			}else if(rand3 == 1){
				pix.placePattern(523, new Vector2(DungeonMaster.xBound+5,DungeonMaster.yBound+5), new Vector2(-1,-1),1,1,3);
				yield return new WaitForSeconds(waittime);
				pix.placePattern(523, new Vector2(-DungeonMaster.xBound-5,DungeonMaster.yBound+5), new Vector2(1,-1),1,1,3);
			}else if(rand3 == 2){
				pix.placePattern(523, new Vector2(DungeonMaster.xBound+5,ypos), new Vector2(-1,0.25f),1,1,3);
				yield return new WaitForSeconds(waittime);
				pix.placePattern(523, new Vector2(-DungeonMaster.xBound-5,-ypos), new Vector2(1,-0.25f),1,1,3);
			}else if(rand3 == 3){
				pix.placePattern(523, new Vector2(-DungeonMaster.xBound-5,ypos), new Vector2(1,0.25f),1,1,3);
				yield return new WaitForSeconds(waittime);
				pix.placePattern(523, new Vector2(DungeonMaster.xBound+5,-ypos), new Vector2(-1,-0.25f),1,1,3);
			}
		}

		// The closing 507 pattern waits waittime again, after the wait between the two 523
		// placements.
		yield return new WaitForSeconds(waittime);
		pix.placePattern(507, new Vector2(-DungeonMaster.xBound-3,0), Vector2.right*5,1,4);

		wm.nextWave(13);
	}




	//---------------------------------------//
	//					31					//
	//-------------------------------------//

	static IEnumerator Belvodex_Wave31(){
		int xpos = Random.Range(-6,7);
		// ypos (3 or 4) sets the leaders' entry height.
		int ypos = Random.Range(3,5);
		// These six random points have ranges that narrow toward the fourth and widen again; for
		// example, ypos4 is only -1..1 while ypos1 is -4..4.
		int xpos1 = Random.Range(-7,8);
		int xpos2 = Random.Range(-5,6);
		int xpos3 = Random.Range(-4,5);
		int xpos4 = Random.Range(-3,4);
		int xpos5 = Random.Range(-4,5);
		int xpos6 = Random.Range(-6,7);
		
		int ypos1 = Random.Range(-4,5);
		int ypos2 = Random.Range(-3,4);
		int ypos3 = Random.Range(-2,3);
		int ypos4 = Random.Range(-1,2);
		int ypos5 = Random.Range(-3,4);
		int ypos6 = Random.Range(-4,5);
		
		int spd = 4;
		int spd2 = 1;
		
		// rot is 1 or 2 and is passed to every escort in both formations.
		int rot = Random.Range(1,3);
		int rot2 = 0;
		int tim = Random.Range(4, 8);
		
		int numUnits = 5;
		
		if(rot == 1){
			rot2 = 2;
		}else if(rot == 2){
			rot2 = 1;
		}
		
		// Both formations spawn in one frame. j=0 gives d=-1, so the leader enters from the right
		// heading left at height -ypos. j=1 gives d=1, so it enters from the left heading right at
		// height ypos.
		for(int j = 0; j < 2; j ++){
			int d = j*2-1;
			
			
			Enemy e = lonePix.spawn(6,new Vector2((-DungeonMaster.xBound-5)*d,ypos*d),Vector2.right*spd*d,11,15);
			// Both leaders share the six random points, negated when d=-1. For example, (3,-2)
			// becomes (-3,2), so the two paths are point-mirrored.
			e.setMVs(new float[] {6,spd,(-DungeonMaster.xBound-5)*d,-ypos*d, xpos1*d,ypos1*d,xpos2*d,ypos2*d,xpos3*d,ypos3*d,xpos4*d,ypos4*d,xpos5*d,ypos5*d,xpos6*d,ypos6*d});
			e.setFireRateAll(0.75f);
			for(int i = 0; i < 4; i ++){
				if(e.weapons[i] != null){
					e.weapons[i].modelBullet.lifeTime = 1;
					e.weapons[i].setSpawnerProps(0, 0, 90, 0.01f, 1, 1, 0);
				}
			}
			e.activate();
			
			// tS type-6 escorts and tR escorts alternating between types 1 and 2. The loop runs
			// for the larger count, and each guard stops its own kind.
			int tS = 6;
			int tR = 8;
			
			for(int i = 0; i < tS || i < tR; i ++){
				if(i < tS){
					// Each escort starts offset from the leader's current position by Pixel.getDir
					// at angle 360/tS*i. Integer division gives 60-degree steps here and 45 for
					// tR, so a count that does not divide 360 would leave a gap, e.g. 7 gives
					// 51-degree steps.
					Enemy bos = lonePix.spawn(6,(Vector2)e.box.globalPos+Pixel.getDir(360/tS*i),Vector2.right*spd,7,7);
					bos.setMVs(new float[] {1,15,rot,spd*4});
					bos.targetEnemy = e;
					bos.activate();
				}
				
				if(i < tR){
					// i%2+1 alternates types 1 and 2 around the eight 45-degree positions.
					Enemy berry = lonePix.spawn(i%2+1,(Vector2)e.box.globalPos+Pixel.getDir(360/tR*i),Vector2.right*spd,7);
					berry.setMVs(new float[] {4,15,rot,spd});
					berry.targetEnemy = e;
					berry.activate();
				}
			}
		}

		
		// Five extra units arrive one at a time, 1.15 s apart, each from a random corner. The loop
		// takes about 5.75 s before nextWave(8).
		for(int i = 0; i < numUnits; i ++){
			int rot3 = Random.Range(0,1);
			// The float overload includes its max, so tim2 lies in 1.15..3.5, while speed is an
			// int in 5..24.
			float tim2 = Random.Range(1.15f,3.5f);
			
			int rand = Random.Range(0,4);
			int offset = Random.Range(1,4);
			
			int typ = 6;
			int radi = 4;
			int speed = Random.Range(5,25);
			
			// rand picks the corner: 0 top-right, 1 top-left, 2 bottom-left, 3 bottom-right, each
			// heading diagonally inward. x sits 2 further out than y; for example, offset 2 in
			// case 0 spawns at (xBound+4, yBound+2).
			if(rand == 0){
				Enemy e = lonePix.spawn(typ,new Vector2(DungeonMaster.xBound+offset+2,DungeonMaster.yBound+offset),new Vector2(-1,-1),16,108, 180);
				e.setMVs(new float[] {radi,tim2,rot3,speed});
				e.activate();
			}
			
			if(rand == 1){
				Enemy e = lonePix.spawn(typ,new Vector2(-DungeonMaster.xBound-offset-2,DungeonMaster.yBound+offset),new Vector2(1,-1),16,108, 180);
				e.setMVs(new float[] {radi,tim2,rot3,speed});
				e.activate();
			}
			
			if(rand == 2){
				Enemy e = lonePix.spawn(typ,new Vector2(-DungeonMaster.xBound-offset-2,-DungeonMaster.yBound-offset),new Vector2(1,1),16,108, 180);
				e.setMVs(new float[] {radi,tim2,rot3,speed});
				e.activate();
			}
			
			if(rand == 3){
				Enemy e = lonePix.spawn(typ,new Vector2(DungeonMaster.xBound+offset+2,-DungeonMaster.yBound-offset),new Vector2(-1,1),16,108, 180);
				e.setMVs(new float[] {radi,tim2,rot3,speed});
				e.activate();
			}
			
			
			yield return new WaitForSeconds(1.15f);
		}
		
		wm.nextWave(8);
		
	}
}
