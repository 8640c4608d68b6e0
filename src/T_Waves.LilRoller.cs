/*
 * Spawns one enemy formation from lonePix around the point pos, with opt1 choosing among seven
 * layouts (-1 through 5). Every enemy goes through the same sequence: spawn at an offset from pos,
 * setMVs with a seven-float array, optional fire-rate and bullet-speed overrides, then activate.
 * The locals radius, weapon, fireRate, bulletSpeed and opt2 are reassigned between rings. Each
 * block of spawns therefore reads whatever values were last set above it. The method is an
 * iterator with no yield return, so its body does not run until the first MoveNext, and the whole
 * formation then appears in that single step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class T_Waves : MonoBehaviour {

	//whirling doubles into 1 and 2 and faster

	static IEnumerator Tanner_LilRoller(Vector2 pos, Vector2 dir, int opt1, int opt2) {
		// These start at 0, and each case assigns them before any setFireRateAll or setBulSpdAll
		// call reads them.
		float fireRate = 0;
		float bulletSpeed = 0;
		// Every layout gets this 1.5 factor, and most cases multiply again, giving totals of 5.25
		// for -1, 3.75 for 0, 2.25 for 1, 2.625 for 2, 4 and 5, and 1.5 for 3. For example, dir
		// (0,-1) in case 0 ends as (0,-3.75). Vector2 is a struct, so this scaling never changes
		// the caller's vector.
		dir *= 1.5f;
		// Left unassigned here, because every case sets radius and speed before its first setMVs.
		// Speed is never changed within a case, so all members of one formation share it.
		float radius,speed;
		Enemy e;
		int weapon;
		// An opt1 outside -1 to 5 matches no case and reaches yield break with nothing spawned.
		switch (opt1) {
		//swirling doubles into 1 only
		case -1:
			// Four enemies: an inner pair at radius 0.2 whose last setMVs value is 0, and an outer
			// pair at radius 1 whose last value is 1. The caller's opt2 is not read in this case.
			radius = 0.2f;
			speed = 4;
			dir *= 3.5f;
			// The spawn position is offset one unit along x, but setMVs below receives pos itself,
			// so every member of the formation is given the same center.
			e = lonePix.spawn(3, new Vector2(pos.x+1f,pos.y), Vector2.zero, 8);
			// Every array in this file holds pos.x, pos.y, dir.x, dir.y, radius, speed and a last
			// value that is 0, 1 or the caller's opt2. Within one case only radius and that last
			// value change between members.
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,0f});//original
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x-1f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,0f});//original
			e.activate();
			// The outer pair sits at (+2,-1) and (-2,+1), opposite each other through pos, and
			// uses the larger radius with last value 1.
			radius = 1f;
			weapon = 140;
			fireRate = 1f;
			bulletSpeed = 1.5f;
			opt2 = 0;
			e = lonePix.spawn(2, new Vector2(pos.x+2f,pos.y-1f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,1f});//original
			e.activate();
			e = lonePix.spawn(3, new Vector2(pos.x-2f,pos.y+1f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,1f});//original
			e.activate();
			break;
		//swirlers walk out into double
		case 0:
			// Four enemies at speed 6 with a total dir factor of 3.75. The inner pair is unarmed
			// with last value 1, the reverse of case -1.
			dir *= 2.5f;
			radius = 0.2f;
			speed = 6;
			e = lonePix.spawn(0, new Vector2(pos.x+1f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,1f});//original
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x-1f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,1f});//original
			e.activate();
			// The outer pair uses radius 1 and last value 0, and both members receive fire rate 1
			// and bullet speed 1.5 through the setters. Of the two, only the second is spawned
			// with weapon 140.
			radius = 1f;
			weapon = 140;
			fireRate = 1f;
			bulletSpeed = 1.5f;
			opt2 = 0;
			e = lonePix.spawn(2, new Vector2(pos.x+2f,pos.y-1f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,0f});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x-2f,pos.y+1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,0f});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			break;
		//double bounces off tri
		case 1:
			// Eleven enemies at speed 2: one placed exactly at pos, a ring of four at radius 0.8,
			// and a ring of six at radius 1.4.
			radius = 0.2f;
			speed = 2;
			dir *= 1.5f;
			//first
			e = lonePix.spawn(3, new Vector2(pos.x,pos.y), Vector2.zero, 8);
			// Only this first enemy passes the caller's opt2 through. opt2 is then overwritten
			// with 0 and later with 1 for the rings.
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			//rest
			radius = 0.8f;
			weapon = 140;
			fireRate = 1f;
			bulletSpeed = 1f;
			opt2 = 0;
			// A ring of four at (+2,+1), (0,+2), (-2,-1) and (0,-2), alternating types 0 and 6.
			// Every member is spawned with weapon 140 and gets fire rate 1 and bullet speed 1.
			e = lonePix.spawn(0, new Vector2(pos.x+2f,pos.y+1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x,pos.y+2f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x-2f,pos.y-1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x,pos.y-2f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			// The outer six use radius 1.4 and last value 1, and their overrides pair up through
			// pos. The two on the x axis at ±3 take only the bullet speed. The members at
			// (+2.5,+2) and (-2.5,-2) are armed and take only the fire rate. The members at
			// (-2.5,+2) and (+2.5,-2) get neither setter.
			radius = 1.4f;
			opt2 = 1;
			e = lonePix.spawn(6, new Vector2(pos.x+3f,pos.y), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x+2.5f,pos.y+2f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x-2.5f,pos.y+2f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x-3f,pos.y), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x-2.5f,pos.y-2f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x+2.5f,pos.y-2f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			break;
		// Sixteen enemies at speed 1 with a total dir factor of 2.625: an inner pair at radius 0.2
		// carrying the caller's opt2, then rings of six and eight.
		case 2:
			dir *= 1.75f;
			radius = 0.2f;
			speed = 1;
			e = lonePix.spawn(2, new Vector2(pos.x+1f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x-1f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			// The middle ring is six type-6 enemies at (±2,±1) and (0,±2). All six carry weapon
			// 140, fire rate 1 and bullet speed 1.5, with last value 0.
			radius = 1f;
			weapon = 140;
			fireRate = 1f;
			bulletSpeed = 1.5f;
			opt2 = 0;
			e = lonePix.spawn(6, new Vector2(pos.x+2f,pos.y-1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x+2f,pos.y+1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x,pos.y+2f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x-2f,pos.y+1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x-2f,pos.y-1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x,pos.y-2f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			// The outer ring is eight unarmed enemies at radius 1.8 with last value 1 and no
			// setter calls. Type 0 sits on the four axis points at distance 3. Type 7 is at
			// (+2.5,+2) and (-2.5,-2), and type 2 at (-2.5,+2) and (+2.5,-2).
			radius = 1.8f;
			opt2 = 1;
			e = lonePix.spawn(0, new Vector2(pos.x+3f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(7, new Vector2(pos.x+2.5f,pos.y+2f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x,pos.y+3f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(2, new Vector2(pos.x-2.5f,pos.y+2f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x-3f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(7, new Vector2(pos.x-2.5f,pos.y-2f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x,pos.y-3f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(2, new Vector2(pos.x+2.5f,pos.y-2f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			break;
		//q triple bounce
		case 3:
			// dir is not rescaled in this case, so the total factor stays 1.5. The case spawns
			// fourteen enemies at speed 1: a pair, a ring of four and a ring of eight.
			radius = 0.2f;
			speed = 1;
			e = lonePix.spawn(3, new Vector2(pos.x+1f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(2, new Vector2(pos.x-1f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			// A ring of four at radius 0.8, alternating types 7 and 6. All four are spawned with
			// weapon 140 and get fire rate 1 and bullet speed 1.
			radius = 0.8f;
			weapon = 140;
			fireRate = 1f;
			bulletSpeed = 1f;
			opt2 = 0;
			e = lonePix.spawn(7, new Vector2(pos.x+2f,pos.y-1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x+2f,pos.y+1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(7, new Vector2(pos.x-2f,pos.y+1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x-2f,pos.y-1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			// Bullet speed rises to 2 for the outer ring while fire rate stays 1. Only the two
			// type-6 members at (+2.5,+2) and (-2.5,-2) are armed and receive these values. The
			// other six get no setter calls.
			bulletSpeed = 2f;
			radius = 1.4f;
			opt2 = 1;
			e = lonePix.spawn(7, new Vector2(pos.x+3f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			// Here the setters run before setMVs. The order among setMVs and the setters varies
			// through the file, but every one of these calls comes before activate.
			e = lonePix.spawn(6, new Vector2(pos.x+2.5f,pos.y+2f), Vector2.zero, 8,weapon);
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x,pos.y+3f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(3, new Vector2(pos.x-2.5f,pos.y+2f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(7, new Vector2(pos.x-3f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x-2.5f,pos.y-2f), Vector2.zero, 8,weapon);
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x,pos.y-3f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(3, new Vector2(pos.x+2.5f,pos.y-2f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			break;
		//sprayer into double bounce
		case 4:
			// Seventeen enemies at speed 2 with a total dir factor of 2.625. The inner group has a
			// third member at (0,+0.75) besides the usual pair.
			dir *= 1.75f;
			radius = 0.2f;
			speed = 2;
			e = lonePix.spawn(2, new Vector2(pos.x+1f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(3, new Vector2(pos.x-1f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(3, new Vector2(pos.x,pos.y+0.75f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			radius = 0.8f;
			weapon = 140;
			// The middle ring of six at radius 0.8 uses fire rate 0.5 and bullet speed 2.5. Three
			// members are spawned with weapon 140. Every member except the type-7 one at (0,+2)
			// gets both setters.
			fireRate = 0.5f;
			bulletSpeed = 2.5f;
			opt2 = 0;
			e = lonePix.spawn(2, new Vector2(pos.x+2f,pos.y-1f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x+2f,pos.y+1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(7, new Vector2(pos.x,pos.y+2f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x-2f,pos.y+1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(2, new Vector2(pos.x-2f,pos.y-1f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x,pos.y-2f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			// The outer ring of eight at radius 1.4 switches to fire rate 1 and bullet speed 3.
			// The six type-6 members are armed and get both setters. The two type-7 members at
			// (±3,0) get neither.
			bulletSpeed = 3f;
			fireRate = 1f;
			radius = 1.4f;
			opt2 = 1;
			e = lonePix.spawn(7, new Vector2(pos.x+3f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x+2.5f,pos.y+2f), Vector2.zero, 8,weapon);
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x,pos.y+3f), Vector2.zero, 8,weapon);
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x-2.5f,pos.y+2f), Vector2.zero, 8,weapon);
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(7, new Vector2(pos.x-3f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x-2.5f,pos.y-2f), Vector2.zero, 8,weapon);
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x,pos.y-3f), Vector2.zero, 8,weapon);
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x+2.5f,pos.y-2f), Vector2.zero, 8,weapon);
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			break;
		//sprayer into double bounce II : spray 2 dbl bounce 1("pinsprayer")
		case 5:
			// Fifteen enemies at speed 1 with a total dir factor of 2.625. This is the only case
			// whose rings use weapons other than 140: 920 for the middle ring and 921 for the
			// outer ring.
			dir *= 1.75f;
			radius = 0.2f;
			speed = 1;
			e = lonePix.spawn(3, new Vector2(pos.x+1f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(2, new Vector2(pos.x-1f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(2, new Vector2(pos.x,pos.y+0.75f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			radius = 0.8f;
			weapon = 920;
			fireRate = 0.5f;
			bulletSpeed = 1.5f;
			opt2 = 0;
			// In the middle ring, the type-7 members at (+2,-1) and (-2,+1) carry weapon 920 but
			// get no setter calls. The type-6 members at (+2,+1) and (-2,-1) get fire rate 0.5 and
			// bullet speed 1.5.
			e = lonePix.spawn(7, new Vector2(pos.x+2f,pos.y-1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x+2f,pos.y+1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			e = lonePix.spawn(7, new Vector2(pos.x-2f,pos.y+1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x-2f,pos.y-1f), Vector2.zero, 8,weapon);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.activate();
			// The outer ring keeps fire rate 0.5 but uses bullet speed 2 and weapon 921. Four
			// type-6 members get that weapon and both setters: (+2.5,+2), (0,+3), (-2.5,-2) and
			// (0,-3). The type-7 members on the x axis and the type-0 members at (-2.5,+2) and
			// (+2.5,-2) stay plain.
			fireRate = 0.5f;
			weapon = 921;
			bulletSpeed = 2f;
			radius = 1.4f;
			opt2 = 1;
			e = lonePix.spawn(7, new Vector2(pos.x+3f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x+2.5f,pos.y+2f), Vector2.zero, 8,weapon);
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x,pos.y+3f), Vector2.zero, 8,weapon);
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x-2.5f,pos.y+2f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(7, new Vector2(pos.x-3f,pos.y), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x-2.5f,pos.y-2f), Vector2.zero, 8,weapon);
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(6, new Vector2(pos.x,pos.y-3f), Vector2.zero, 8,weapon);
			e.setFireRateAll(fireRate);
			e.setBulSpdAll(bulletSpeed);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			e = lonePix.spawn(0, new Vector2(pos.x+2.5f,pos.y-2f), Vector2.zero, 8);
			e.setMVs(new float[]{pos.x,pos.y,dir.x,dir.y,radius,speed,opt2});//original
			e.activate();
			break;
		}
		// With no earlier yield return, the first MoveNext runs the whole switch and then ends the
		// iterator, so every spawn and activate happens in that one call with no frame delay.
		yield break;
	}
}
