/*
 * Static coroutines that spawn and configure enemy formations, with one full wave
 * (Belvodex_Wave34) and many small PixelPattern helpers that take a position and direction. Every
 * enemy comes from lonePix.spawn and is then tuned with setMVs, fire-rate, bullet-speed or
 * weapon-spawner calls. activate() is called only after that setup, except where a pattern changes
 * the enemy later. Timing comes from yielding WaitForSeconds, so a caller must run these as
 * coroutines; patterns with no wait finish on their first step. Spawn sides and screen edges are
 * taken from DungeonMaster.xBound and DungeonMaster.yBound, while PixelPattern9 and 14 use a fixed
 * ±9 by ±5.1 box.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class Za_Waves : MonoBehaviour {
	
	/// <summary>
	/// Builds two mirrored columns of enemies, one rising from below the screen and one falling
	/// from above at the mirrored x. It then sends five side bursts 1.25 s apart, each of three
	/// enemies, and calls wm.nextWave(10) only after the fifth wait, about 6.25 s in.
	/// </summary>
	static IEnumerator Belvodex_Wave34 ()
	{
		// Integer Random.Range excludes its maximum, so xpos is -6..6, ypos is -5..4, tim is 4..7
		// and rot is 1 or 2.
		var xpos = UnityEngine.Random.Range(-6,7);
		var ypos = UnityEngine.Random.Range(-5,5);
		var tim = UnityEngine.Random.Range(4,8);
		var spd = 6;
		var spd2 = 1;
		var rot = UnityEngine.Random.Range(1,3);
		var rot2 = 1;
		// The cast applies to 1 before the division, so this is float division giving 0.5; plain
		// 1/2 would be integer 0.
		var spdbul = (float)1/2;
		// Traced through both branches, rot ends as 1 either way, and rot2 is 2 when the roll was
		// 1 and stays 1 when it was 2, so each value has an even chance.
		if (rot == 1){
			rot2 = 2;
		} else if (rot == 2){
			rot = 1;
		}
		
		// Spawned two units below the bottom edge and moving up at spd, so it enters from
		// off-screen. The setMVs target y of -yBound+1 is shared with the two 109 enemies below,
		// while the 455 ones use +0.5 and +1.5.
		var h = lonePix.spawn(6,new Vector2(xpos,-DungeonMaster.yBound-2),Vector2.up*spd,12,114);
		h.setMVs(new float[]{xpos,-DungeonMaster.yBound + 1,spd2,tim,4});
		h.setFireRateAll(4);
		h.setLinear(Vector2.up,Vector2.zero);
		h.setFireRateAll(0.5f);
		h.setBulSpdAll(spdbul);
		// Loops over the first four weapon slots and skips empty ones. The spawner props and
		// bullet lifetime go on each model bullet that exists.
		for (int i = 0; i < 4; i++){
			if (h.weapons[i] != null){
			h.weapons[i].setSpawnerProps(15,0,180,0.05f,1,25,0.2f);
			h.weapons[i].modelBullet.lifeTime = 4.25f;
			}
		}
		h.activate();
		
		// Six 455 enemies and two 109 enemies form a small cluster around the leader at x of
		// xpos-0.5, xpos and xpos+0.5. Their y targets are 0.5, 1 and 1.5 above the bottom bound.
		h = lonePix.spawn(6,new Vector2(xpos,-DungeonMaster.yBound-2),Vector2.up*spd,5,455,rot);
		h.setMVs(new float[]{xpos,-DungeonMaster.yBound + 1.5f,spd2,tim,1});
		h.activate();
		h = lonePix.spawn(6,new Vector2(xpos,-DungeonMaster.yBound-2),Vector2.up*spd,5,455,rot);
		h.setMVs(new float[]{xpos,-DungeonMaster.yBound + 0.5f,spd2,tim,1});
		h.activate();
		h = lonePix.spawn(6,new Vector2(xpos+0.5f,-DungeonMaster.yBound-2),Vector2.up*spd,5,455,rot);
		h.setMVs(new float[]{xpos+0.5f,-DungeonMaster.yBound + 0.5f,spd2,tim,1});
		h.activate();
		h = lonePix.spawn(6,new Vector2(xpos-0.5f,-DungeonMaster.yBound-2),Vector2.up*spd,5,455,rot);
		h.setMVs(new float[]{xpos-0.5f,-DungeonMaster.yBound + 0.5f,spd2,tim,1});
		h.activate();
		// These two side enemies fire at 1.5 with the same spawner props as the leader. Their
		// bullet lifetime is 1.25 instead of 4.25, so their shots stay close to the column.
		h = lonePix.spawn(6,new Vector2(xpos-0.5f,-DungeonMaster.yBound-2),Vector2.up*spd,5,109,25);
		h.setMVs(new float[]{xpos-0.5f,-DungeonMaster.yBound + 1,spd2,tim,1});
		h.setFireRateAll(1.5f);
		h.setBulSpdAll(spdbul);
		for (int i = 0; i < 4; i++){
			if (h.weapons[i] != null){
			h.weapons[i].setSpawnerProps(15,0,180,0.05f,1,25,0.2f);
			h.weapons[i].modelBullet.lifeTime = 1.25f;
			}
		}
		h.activate();
		h = lonePix.spawn(6,new Vector2(xpos+0.5f,-DungeonMaster.yBound-2),Vector2.up*spd,5,109,25);
		h.setMVs(new float[]{xpos+0.5f,-DungeonMaster.yBound + 1,spd2,tim,1});
		h.setFireRateAll(1.5f);
		h.setBulSpdAll(spdbul);
		for (int i = 0; i < 4; i++){
			if (h.weapons[i] != null){
			h.weapons[i].setSpawnerProps(15,0,180,0.05f,1,25,0.2f);
			h.weapons[i].modelBullet.lifeTime = 1.25f;
			}
		}
		h.activate();
		h = lonePix.spawn(6,new Vector2(xpos+0.5f,-DungeonMaster.yBound-2),Vector2.up*spd,5,455,rot);
		h.setMVs(new float[]{xpos+0.5f,-DungeonMaster.yBound + 1.5f,spd2,tim,1});
		h.activate();
		h = lonePix.spawn(6,new Vector2(xpos-0.5f,-DungeonMaster.yBound-2),Vector2.up*spd,5,455,rot);
		h.setMVs(new float[]{xpos-0.5f,-DungeonMaster.yBound + 1.5f,spd2,tim,1});
		h.activate();
		
		// Mirror of the rising group: it starts at -xpos two units above the top edge and moves
		// down, with its y targets measured down from yBound. For example, xpos=3 gives a bottom
		// column at x=3 and a top column at x=-3.
		h = lonePix.spawn(6,new Vector2(-xpos,DungeonMaster.yBound+2),-Vector2.up*spd,12,114);
		h.setMVs(new float[]{-xpos,DungeonMaster.yBound - 1,spd2,tim,3});
		h.setLinear(Vector2.up,Vector2.zero);
		h.setFireRateAll(0.5f);
		h.setBulSpdAll(spdbul);
		for (int i = 0; i < 4; i++){
			if (h.weapons[i] != null){
			h.weapons[i].setSpawnerProps(15,0,180,0.05f,1,25,0.2f);
			h.weapons[i].modelBullet.lifeTime = 4.25f;
			}
		}
		h.activate();
		
		h = lonePix.spawn(6,new Vector2(-xpos,DungeonMaster.yBound+2),-Vector2.up*spd,5,455,rot);
		h.setMVs(new float[]{-xpos,DungeonMaster.yBound - 1.5f,spd2,tim,1});
		h.activate();
		h = lonePix.spawn(6,new Vector2(-xpos,DungeonMaster.yBound+2),-Vector2.up*spd,5,455,rot);
		h.setMVs(new float[]{-xpos,DungeonMaster.yBound - 0.5f,spd2,tim,1});
		h.activate();
		h = lonePix.spawn(6,new Vector2(-xpos+0.5f,DungeonMaster.yBound+2),-Vector2.up*spd,5,455,rot);
		h.setMVs(new float[]{-xpos+0.5f,DungeonMaster.yBound - 0.5f,spd2,tim,1});
		h.activate();
		h = lonePix.spawn(6,new Vector2(-xpos-0.5f,DungeonMaster.yBound+2),-Vector2.up*spd,5,455,rot);
		h.setMVs(new float[]{-xpos-0.5f,DungeonMaster.yBound - 0.5f,spd2,tim,1});
		h.activate();
		h = lonePix.spawn(6,new Vector2(-xpos-0.5f,DungeonMaster.yBound+2),-Vector2.up*spd,5,109,25);
		h.setMVs(new float[]{-xpos-0.5f,DungeonMaster.yBound - 1,spd2,tim,1});
		h.setLinear(-Vector2.up,Vector2.zero);
		h.setFireRateAll(1.5f);
		h.setBulSpdAll(spdbul);
		for (int i = 0; i < 4; i++){
			if (h.weapons[i] != null){
			h.weapons[i].setSpawnerProps(15,0,180,0.05f,1,25,0.2f);
			h.weapons[i].modelBullet.lifeTime = 1.25f;
			}
		}
		h.activate();
		h = lonePix.spawn(6,new Vector2(-xpos+0.5f,DungeonMaster.yBound+2),-Vector2.up*spd,5,109,25);
		h.setMVs(new float[]{-xpos+0.5f,DungeonMaster.yBound - 1,spd2,tim,1});
		h.setLinear(-Vector2.up,Vector2.zero);
		h.setFireRateAll(1.5f);
		h.setBulSpdAll(spdbul);
		for (int i = 0; i < 4; i++){
			if (h.weapons[i] != null){
			h.weapons[i].setSpawnerProps(15,0,180,0.05f,1,25,0.2f);
			h.weapons[i].modelBullet.lifeTime = 1.25f;
			}
		}
		h.activate();
		h = lonePix.spawn(6,new Vector2(-xpos+0.5f,DungeonMaster.yBound+2),-Vector2.up*spd,5,455,rot);
		h.setMVs(new float[]{-xpos+0.5f,DungeonMaster.yBound - 1.5f,spd2,tim,1});
		h.activate();
		h = lonePix.spawn(6,new Vector2(-xpos-0.5f,DungeonMaster.yBound+2),-Vector2.up*spd,5,455,rot);
		h.setMVs(new float[]{-xpos-0.5f,DungeonMaster.yBound - 1.5f,spd2,tim,1});
		h.activate();
		
		// Five side bursts. ypos stays the one value rolled at the start, so every burst enters at
		// the same height, flipped to -ypos on the right side.
		for (int i = 0; i<5; i++){
			var timout = UnityEngine.Random.Range(5,8);
			var ydir = UnityEngine.Random.Range(-2,3);
			// rand is 0 or 1 and picks the left or right side. timout is 5..7, ydir is -2..2, radi
			// is 1..3, spd3 is 3..7 and spd4 is 3..5.
			var rand = UnityEngine.Random.Range(0,2);
			var radi = UnityEngine.Random.Range(1,4);
			var spd3 = UnityEngine.Random.Range(3,8);
			var spd4 = UnityEngine.Random.Range(3,6);
			if (rand == 0){
				// The 216 enemy enters five units past the left edge. The two 100 enemies start
				// radi above and below it with the same velocity, so the trio moves as a group.
				var e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-5,ypos),new Vector2(spd4,ydir),18,216,rot2);
				e.setMVs(new float[]{1,ydir,spd*2.5f,timout});
				e.activate();
				var f = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-5,ypos+radi),new Vector2(spd4,ydir),7,100);
				f.setMVs(new float[]{radi,timout,rot,spd3});
				f.activate();
				f = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-5,ypos-radi),new Vector2(spd4,ydir),7,100);
				f.setMVs(new float[]{radi,timout,rot,spd3});
				f.activate();
			}else if (rand == 1){
				// Right-side copy of the left burst: the x velocity is negated, the entry height
				// is -ypos, and the first setMVs value is -1 instead of 1.
				var e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+5,-ypos),new Vector2(-spd4,ydir),18,216,rot2);
				e.setMVs(new float[]{-1,ydir,spd*2.5f,timout});
				e.activate();
				var f = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+5,-ypos+radi),new Vector2(-spd4,ydir),7,100);
				f.setMVs(new float[]{radi,timout,rot,spd3});
				f.activate();
				f = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+5,-ypos-radi),new Vector2(-spd4,ydir),7,100);
				f.setMVs(new float[]{radi,timout,rot,spd3});
				f.activate();
			}
			// This wait falls after every burst, including the last, so nextWave runs 1.25 s after
			// the fifth burst.
			yield return new WaitForSeconds(1.25f);
		}
		
		wm.nextWave(10);
		yield break;
	}
	
	static IEnumerator Belvodex_PixelPattern1(Vector2 pos, Vector2 dir, int count){
		// Only the first spawn gets the bottom-left corner as its target. After that endpos.x is
		// switched to +xBound, so the other eleven target the bottom-right corner.
		var endpos = new Vector2(-DungeonMaster.xBound,-DungeonMaster.yBound);
		for (int i = 0; i < 12; i++){
			var e = lonePix.spawn(7,pos,dir,1);
			e.setMVs(new float[]{endpos.x,endpos.y,3,16,1});
			e.activate();
			endpos = new Vector2(DungeonMaster.xBound,endpos.y);
			// Each spawn sits 0.5 higher than the last, so twelve spawns 0.05 s apart build a
			// 5.5-unit column in about 0.6 s.
			pos = new Vector2(pos.x,pos.y+0.5f);
			yield return new WaitForSeconds(0.05f);
		}
		yield break;
	}
	static IEnumerator Belvodex_PixelPattern2(Vector2 pos, Vector2 dir, int count){
		// Fifteen identical spawns 0.15 s apart form a stream at one point, and the coroutine ends
		// about 2.25 s after it starts.
		for (int i = 0; i < 15; i++){
			var e = lonePix.spawn(7,pos,dir,1);
			e.activate();
			yield return new WaitForSeconds(0.15f);
		}
		yield break;
	}
	
	static IEnumerator Belvodex_PixelPattern3(Vector2 pos, Vector2 dir, int count, int move, int weap){
		
		var e = lonePix.spawn(6,pos,dir,1,7);
		e.activate();
		
		
		
		yield break;
	}
	
	static IEnumerator Belvodex_PixelPattern4(Vector2 pos, Vector2 dir, int count, int move){
		
		// (dir.y, -dir.x) is dir turned a quarter-turn clockwise; for dir=(1,0) it is (0,-1).
		var perp = new Vector2(dir.y,-dir.x);
		
		
		var e = lonePix.spawn(7,pos+perp*1.5f,dir,move);
		e.setMVs(new float[]{4});
		e.activate();
		e = lonePix.spawn(7,pos+perp*-1.5f,dir,move);
		e.setMVs(new float[]{4});
		e.activate();
		
		// The second pair is the first pair reflected through the origin and moving the opposite
		// way. The last two spawns swap them: pos moves along -dir and -pos moves along dir.
		e = lonePix.spawn(7,-pos+perp*1.5f,-dir,move);
		e.setMVs(new float[]{4});
		e.activate();
		e = lonePix.spawn(7,-pos+perp*-1.5f,-dir,move);
		e.setMVs(new float[]{4});
		e.activate();
		
		e = lonePix.spawn(7,pos,-dir,move);
		e.setMVs(new float[]{4});
		e.activate();
		
		e = lonePix.spawn(7,-pos,dir,move);
		e.setMVs(new float[]{4});
		e.activate();
		
		yield break;
	}
	
	static IEnumerator Belvodex_PixelPattern5(Vector2 pos, Vector2 dir, int count, int move, int weap){
		
		
		var e = lonePix.spawn(6,pos,dir,move,weap);
		e.setMVs(new float[]{0,15});
		e.setFireRateAll(0.25f);
		e.setBulSpdAll(10);
		e.activate();
		
		yield break;
	}
	
	static IEnumerator Belvodex_PixelPattern6(Vector2 pos, Vector2 dir, int count, int move, int weap){
		
		
		// Three spawns 0.8 s apart. Only this first one gets the 2.5 fire rate and bullet speed 3,
		// the first two move at 1.5×dir, and only the third passes weap to spawn.
		var e = lonePix.spawn(6,pos,dir*1.5f,1,move);
		e.setMVs(new float[]{0,0,3,2,2});
		e.setLinear(dir,Vector2.zero);
		e.setFireRateAll(2.5f);
		e.setBulSpdAll(3);
		e.activate();
		yield return new WaitForSeconds(0.8f);
		
		e = lonePix.spawn(6,pos,dir*1.5f,1,move);
		e.setMVs(new float[]{0,0,3,2,2});
		e.setLinear(dir,Vector2.zero);
		e.activate();
		yield return new WaitForSeconds(0.8f);
		
		e = lonePix.spawn(6,pos,dir,1,move,weap);
		e.setMVs(new float[]{0,0,3,2,2});
		e.setLinear(dir,Vector2.zero);
		e.activate();
		
		
		yield break;
	}
	
	static IEnumerator Belvodex_PixelPattern7(Vector2 pos, Vector2 dir, int count, int move){
		
		// For axis-aligned dir this is perpendicular: dir=(1,0) gives offsets of (0,∓3). Six
		// enemies follow 0.5 s apart at 1.5×dir or its reverse, ending about 2.5 s in.
		var perp = new Vector2(-dir.y,-dir.x);
		
		
		var e = lonePix.spawn(0,pos+perp*3,dir*1.5f,move);
		e.setMVs(new float[]{4});
		e.activate();
		yield return new WaitForSeconds(0.5f);
		e = lonePix.spawn(0,pos+perp*-3,dir*1.5f,move);
		e.setMVs(new float[]{4});
		e.activate();

		yield return new WaitForSeconds(0.5f);
		
		e = lonePix.spawn(0,-pos+perp*3,-dir*1.5f,move);
		e.setMVs(new float[]{4});
		e.activate();
		yield return new WaitForSeconds(0.5f);
		e = lonePix.spawn(0,-pos+perp*-3,-dir*1.5f,move);
		e.setMVs(new float[]{4});
		e.activate();

		yield return new WaitForSeconds(0.5f);
		
		e = lonePix.spawn(0,-pos,dir*1.5f,move);
		e.setMVs(new float[]{4});
		e.activate();
		yield return new WaitForSeconds(0.5f);
		e = lonePix.spawn(0,pos,-dir*1.5f,move);
		e.setMVs(new float[]{4});
		e.activate();
		
		yield break;
	}
	
	static IEnumerator Belvodex_PixelPattern8(Vector2 pos, Vector2 dir, int count, int weap){
		
		
		// One speed of 2..4 is rolled, and all eight enemies share it.
		var bulspd = UnityEngine.Random.Range(2,5);
		
		// Two four-enemy clusters with offsets (0,0), (-1,+1), (-1,-1) and (0,+2). The cluster at
		// -pos.x moves along dir, and the one at pos.x moves along -dir.
		var e = lonePix.spawn(6,new Vector2(-pos.x,pos.y),dir,2,100);
		e.setMVs(new float[]{2,0.5f,1});
		e.setBulSpdAll(bulspd);
		e.activate();
		
		e = lonePix.spawn(6,new Vector2(-pos.x-1,pos.y+1),dir,2,100);
		e.setMVs(new float[]{2,0.5f,1});
		e.setBulSpdAll(bulspd);
		e.activate();
		e = lonePix.spawn(6,new Vector2(-pos.x-1,pos.y-1),dir,2,100);
		e.setMVs(new float[]{2,0.5f,1});
		e.setBulSpdAll(bulspd);
		e.activate();
		e = lonePix.spawn(6,new Vector2(-pos.x,pos.y+2),dir,2,100);
		e.setMVs(new float[]{2,0.5f,1});
		e.setBulSpdAll(bulspd);
		e.activate();
		e = lonePix.spawn(6,new Vector2(pos.x,pos.y),-dir,2,100);
		e.setMVs(new float[]{2,0.5f,1});
		e.setBulSpdAll(bulspd);
		e.activate();
		e = lonePix.spawn(6,new Vector2(pos.x-1,pos.y+1),-dir,2,100);
		e.setMVs(new float[]{2,0.5f,1});
		e.setBulSpdAll(bulspd);
		e.activate();
		e = lonePix.spawn(6,new Vector2(pos.x-1,pos.y-1),-dir,2,100);
		e.setMVs(new float[]{2,0.5f,1});
		e.setBulSpdAll(bulspd);
		e.activate();
		e = lonePix.spawn(6,new Vector2(pos.x,pos.y+2),-dir,2,100);
		e.setMVs(new float[]{2,0.5f,1});
		e.setBulSpdAll(bulspd);
		e.activate();
		
		yield break;
	}
	
	static IEnumerator Belvodex_PixelPattern9(Vector2 pos, Vector2 dir, int count, int color, int weapon, float radius, float delay){
		
		
		// Snaps pos to the nearer edge of a ±9 by ±5.1 box by comparing the distance to the side
		// with the distance to the top or bottom. start is placed radius+1 along that edge.
		// Example: pos=(7,4) gives 2 > 1.1, so it snaps to the top with pos=(7,5.1); radius 2 then
		// gives start=(10,5.1). pos.x=0 is handled by the left-half branch.
		Vector2 start;
		if (pos.x > 0){
			if (pos.y >= 0){
				if (9-pos.x > 5.1-pos.y){
					pos = new Vector2(pos.x,5.1f);
					start = new Vector2(pos.x+radius+1,5.1f);
				}else{
					pos = new Vector2(9,pos.y);
					start = new Vector2(9,pos.y-radius-1);
				}
			}else{
				if (9-pos.x > 5.1+pos.y){
					pos = new Vector2(pos.x,-5.1f);
					start = new Vector2(pos.x-radius-1,-5.1f);
				}else{
					pos = new Vector2(9,pos.y);
					start = new Vector2(9,pos.y-radius-1);
				}
			}
		}else{
			if (pos.y >= 0){
				if (9+pos.x > 5.1-pos.y){
					pos = new Vector2(pos.x,5.1f);
					start = new Vector2(pos.x+radius+1,5.1f);
				}else{
					pos = new Vector2(-9,pos.y);
					start = new Vector2(-9,pos.y+radius+1);
				}
			}else{
				if (9+pos.x > 5.1+pos.y){
					pos = new Vector2(pos.x,-5.1f);
					start = new Vector2(pos.x-radius-1,-5.1f);
				}else{
					pos = new Vector2(-9,pos.y);
					start = new Vector2(-9,pos.y+radius+1);
				}
			}
		}
		
		
		for (int i = 0; i < count; i++){
			
			// π·radius is half a circle's length, so T is the time to cover a half-circle at
			// |dir|. A zero dir makes the division infinite.
			float T = Mathf.PI*radius/dir.magnitude;
			
			var e = lonePix.spawn(color,start,dir,6,weapon);
			e.setMVs(new float[]{pos.x,pos.y,radius,T,0});
			
			
			// Picks the first weapon's angle from where the snapped pos lies: the corners beyond
			// ±4.5 by ±2.5 get diagonals, the right middle gets 180, and the top and bottom edges
			// get 270 or 90.
			if (pos.x > 4.5f){
				if (pos.y > 2.5f){
					e.getWeaponOffset(0,dir).setAngle(225);
				}else if (pos.y < -2.5f){
					e.getWeaponOffset(0,dir).setAngle(135);
				}else{
					e.getWeaponOffset(0,dir).setAngle(180);
				}
			}else if (pos.x < -4.5f){
				if (pos.y > 2.5f){
					e.getWeaponOffset(0,dir).setAngle(315);
				}else if (pos.y < -2.5f){
					e.getWeaponOffset(0,dir).setAngle(45);
				}
			}else if (pos.y > 0){
				e.getWeaponOffset(0,dir).setAngle(270);
			}else{
				e.getWeaponOffset(0,dir).setAngle(90);
			}
			
			e.setBulSpdAll(1.5f);
			// The bullet lifetime of 10 is set on each non-empty slot among the first four.
			for (int t = 0; t < 4; t++){
				if (e.weapons[t] != null){
					e.weapons[t].modelBullet.lifeTime = 10;
				}
			}

			e.activate();
			// count spawns are spaced by delay, so the last starts (count-1)·delay after the
			// first, and a count of 0 spawns nothing.
			yield return new WaitForSeconds(delay);
		}
		yield break;
	}
	static IEnumerator Belvodex_PixelPattern10(Vector2 pos, Vector2 dir, int count){
		// count enemies, 0.15 s apart, on the same point and direction.
		for (int i = 0; i < count; i++){
			var e = lonePix.spawn(0,pos,dir,1);
			e.activate();
			yield return new WaitForSeconds(0.15f);
		}
		yield break;
	}

	static IEnumerator Belvodex_PixelPattern11(Vector2 pos, Vector2 dir, int count, int move, int weap){
		
		var e = lonePix.spawn(6,pos,dir,move,weap);
		e.setMVs(new float[]{4});
		e.setFireRateAll(0.35f);
		e.setBulSpdAll(2);
		e.activate();
		
		yield break;
	}
	
	static IEnumerator Belvodex_PixelPattern12(Vector2 pos, Vector2 dir, int count, int color, int weapon, float radius, float delay){
		
		
		// spd is 2..10 and posx is -7..7.
		var spd = UnityEngine.Random.Range(2,11);
		var posx = UnityEngine.Random.Range(-7,8);
		var posy = UnityEngine.Random.Range(-5,6);
		
		
		
		
		var e = lonePix.spawn(6,new Vector2(posx,-DungeonMaster.yBound),Vector2.up*spd,1,412,2);
		e.activate();
		
		// fire() is called 0.35 s after activation, and after a further 1.25 s a second enemy
		// starts in the same column at the top edge.
		yield return new WaitForSeconds(0.35f);
		e.fire();
		yield return new WaitForSeconds(1.25f);
		// Vector2 divided by an int is float division, so the second enemy moves down at exactly
		// half spd, for example 3.5 when spd is 7.
		var e2 = lonePix.spawn(6,new Vector2(posx,DungeonMaster.yBound),-Vector2.up*spd/2,1,0,1);
		e2.activate();
	}
	
	static IEnumerator Belvodex_PixelPattern13(Vector2 pos, Vector2 dir, int count){
		var e = lonePix.spawn(0,pos,dir,1);
		e.activate();
		yield break;
	}	
	static IEnumerator Belvodex_PixelPattern14(Vector2 pos, Vector2 dir, int count, int color, int weapon, float radius, float delay){
		
		
		// Same edge snap, half-circle timing and angle choice as PixelPattern9. Each enemy here
		// fires at 0.15 with default bullet speed and lifetime.
		Vector2 start;
		if (pos.x > 0){
			if (pos.y >= 0){
				if (9-pos.x > 5.1-pos.y){
					pos = new Vector2(pos.x,5.1f);
					start = new Vector2(pos.x+radius+1,5.1f);
				}else{
					pos = new Vector2(9,pos.y);
					start = new Vector2(9,pos.y-radius-1);
				}
			}else{
				if (9-pos.x > 5.1+pos.y){
					pos = new Vector2(pos.x,-5.1f);
					start = new Vector2(pos.x-radius-1,-5.1f);
				}else{
					pos = new Vector2(9,pos.y);
					start = new Vector2(9,pos.y-radius-1);
				}
			}
		}else{
			if (pos.y >= 0){
				if (9+pos.x > 5.1-pos.y){
					pos = new Vector2(pos.x,5.1f);
					start = new Vector2(pos.x+radius+1,5.1f);
				}else{
					pos = new Vector2(-9,pos.y);
					start = new Vector2(-9,pos.y+radius+1);
				}
			}else{
				if (9+pos.x > 5.1+pos.y){
					pos = new Vector2(pos.x,-5.1f);
					start = new Vector2(pos.x-radius-1,-5.1f);
				}else{
					pos = new Vector2(-9,pos.y);
					start = new Vector2(-9,pos.y+radius+1);
				}
			}
		}
		
		
		for (int i = 0; i < count; i++){
			
			float T = Mathf.PI*radius/dir.magnitude;
			
			var e = lonePix.spawn(color,start,dir,6,weapon);
			e.setMVs(new float[]{pos.x,pos.y,radius,T,0});
			
			
			if (pos.x > 4.5f){
				if (pos.y > 2.5f){
					e.getWeaponOffset(0,dir).setAngle(225);
				}else if (pos.y < -2.5f){
					e.getWeaponOffset(0,dir).setAngle(135);
				}else{
					e.getWeaponOffset(0,dir).setAngle(180);
				}
			}else if (pos.x < -4.5f){
				if (pos.y > 2.5f){
					e.getWeaponOffset(0,dir).setAngle(315);
				}else if (pos.y < -2.5f){
					e.getWeaponOffset(0,dir).setAngle(45);
				}
			}else if (pos.y > 0){
				e.getWeaponOffset(0,dir).setAngle(270);
			}else{
				e.getWeaponOffset(0,dir).setAngle(90);
			}

			e.setFireRateAll(0.15f);
			
			e.activate();
			
			yield return new WaitForSeconds(delay);
		}
		yield break;
	}
	
	static IEnumerator Belvodex_PixelPattern15(Vector2 pos, Vector2 dir, int x, int y, float time){
		
		var e = lonePix.spawn(61,pos,dir,5,1);
		e.setMVs(new float[]{x,y,dir.magnitude,time,0});
		// Only weapon offset 0 gets the spawner props and the bullet lifetime of 5, then fire rate
		// and bullet speed are set on every weapon.
		e.getWeaponOffset(0,dir).setSpawnerProps(8,0.1f,270,0.2f,10,1,0.15f);
		e.getWeaponOffset(0,dir).modelBullet.lifeTime = 5;
		e.setFireRateAll(1);
		e.setBulSpdAll(1.65f);
		e.activate();
		// Adds 15° every 0.25 s (60° a second, a full turn in 6 s) for as long as the enemy stays
		// active. The loop ends once its GameObject is inactive in the hierarchy.
		while(e.gameObject.activeInHierarchy){
			e.getWeaponOffset(0,dir).initialAngle += 15;
			yield return new WaitForSeconds(0.25f);
		}
		
		yield break;
	}
	
	static IEnumerator Belvodex_PixelPattern16(Vector2 pos, Vector2 dir, int count, int move, int weap){
		
		// One enemy, configured with a two-value setMVs, a 0.85 fire rate and bullet speed 8, then
		// activated.
		var e = lonePix.spawn(6,pos,dir,move,weap);
		e.setMVs(new float[]{4,5});
		e.setFireRateAll(0.85f);
		e.setBulSpdAll(8);
		e.activate();
		
		yield break;
	}
}
