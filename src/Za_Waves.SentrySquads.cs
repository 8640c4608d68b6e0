/*
 * Builds one timed enemy wave by picking one of five layouts at random and spawning every unit
 * through lonePix.spawn. Each unit is configured with setMVs and, for some, fire-rate and
 * bullet-speed calls, and only then activated. Layouts 0 to 3 spawn a row of fighters, then gun
 * units and two tanks, then two sentry groups, with a pause between phases. Layout 4 spawns corner
 * fighter blocks and four sentry groups, two in the bottom-left corner and two in the top-right.
 * Each sentry group is one sentry plus twenty followers whose targetEnemy field points at it. All
 * positions come from the static DungeonMaster.xBound and yBound, and the wave ends by calling
 * wm.nextWave(4).
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public partial class Za_Waves : MonoBehaviour
{
	/// <summary>
	/// Static coroutine, so the caller must run it through StartCoroutine for the WaitForSeconds
	/// pauses to take effect. The total pause depends on the layout: 5 s for layouts 0 and 1 (1 +
	/// 4), 4 s for layouts 2 and 3 (1 + 3), and 7 s for layout 4 (1 + 3 + 1 + 2). Spawning between
	/// pauses happens within a single frame, so every unit in a phase is activated in the same
	/// step.
	/// </summary>
	static IEnumerator Belvodex_Wave25()
	{
		// Integer Range excludes its upper bound, so spd is 8 to 14. The later spd/2 is integer
		// division done before the value goes into the float array, so spd = 9 gives 4 rather than
		// 4.5. Fighters, gun units and tanks therefore get 4 to 7, while sentries get the full
		// value.
		int spd = UnityEngine.Random.Range(8,15);
		// Float Range includes both ends, so rotspd is anywhere from 3.8 to 4.5. It is drawn once
		// and shared by every follower in every sentry group of this wave.
		float rotspd = UnityEngine.Random.Range(3.8f,4.5f);
		// Sentries get pause as is (2.5). Followers get pause+2 (4.5). Fighters and gun units in
		// layouts 0 to 3 get pause*2 (5). Tanks in layouts 1 to 3 and all layout 4 fighters get
		// plain pause.
		float pause = 2.5F;
		// weap is passed as the last spawn argument to most fighters and to every follower spawned
		// with first argument 6. It is never given fire-rate or bullet-speed overrides here.
		int weap = 7;
		// weap2 goes only to the three gun units of layouts 0 to 3. Each of those also gets
		// firerate*3 and bullet speed 3.
		int weap2 = 300;
		// weap3 goes to one fighter on each side in layouts 0 to 3. Layout 4 fighters use the
		// literal 5 or weap instead.
		int weap3 = 303;
		// Used directly by the weap3 fighters (0.1) and tripled for the weap2 gun units (about
		// 0.3).
		float firerate=0.1F;
		
		// Integer Range(0,5) yields 0 to 4, and each value selects one branch of the chain below.
		// Only 4 also enters the separate if after the chain, so layout 4 is the only one with two
		// extra sentry groups.
		int rand =UnityEngine.Random.Range(0,5);
		// Range(-3,4) gives a whole-number column from -3 to 3. In layout 0 it centres the fighter
		// trios, the gun units, the tanks and both sentry groups, so the whole formation shifts
		// sideways together.
		int posx0 = UnityEngine.Random.Range(-3,4); //north flanker
		// Sits 0.5 inside the -yBound edge. The layout 0 sentries spawn at posy0-2, which is 1.5
		// beyond that edge, and face up toward this row.
		float posy0 = -DungeonMaster.yBound+0.5F;
		// Copies posx0, so layouts 0 and 1 draw their column from the same -3 to 3 range.
		int posx1 = posx0; //south flanker
		// Sits 0.5 inside the +yBound edge. The layout 1 sentries spawn 2 units further out at
		// posy1+2 and face down.
		float posy1 = DungeonMaster.yBound-0.5F;
		// Sits 0.5 inside the -xBound edge. The layout 2 sentries spawn at posx2-2 and face right.
		float posx2 = -DungeonMaster.xBound+0.5F; //east flanker
		// Range(-1,2) gives -1, 0 or 1. That row is the vertical centre for everything in layouts
		// 2 and 3.
		int posy2 = UnityEngine.Random.Range(-1,2);
		// Sits 0.5 inside the +xBound edge. The layout 3 sentries spawn at posx3+2 and face left.
		float posx3 = DungeonMaster.xBound-0.5F; //west flanker
		// Copies posy2, so layouts 2 and 3 use the same -1 to 1 row.
		int posy3 = posy2;
		// posx4 and posy4 mark the bottom-left corner, 0.5 inside both bounds. Only the rand == 4
		// code reads them.
		float posx4 = -DungeonMaster.xBound+0.5F;
		float posy4 = -DungeonMaster.yBound+0.5F;
		// posx5 and posy5 mark the opposite top-right corner, also 0.5 inside. Only the separate
		// rand == 4 block after the chain uses them.
		float posx5 = DungeonMaster.xBound-0.5F;
		float posy5 = DungeonMaster.yBound-0.5F;
		
		// Layout 0 puts the fighters, gun units and tanks on the +yBound side and the sentry
		// groups on the -yBound side, all centred on posx0.
		if(rand==0)
		{
			//fighters	
			Enemy e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-1.5F,DungeonMaster.yBound-0.5F),Vector2.right,5,weap3);
			// The six fighters spawn beyond both x bounds facing inward, each 0.5 to 2 outside the
			// edge. Their arrays cluster near posx0. For example, with posx0 = 1 the left trio
			// gets x entries -1.5, -1 and -2 and the right trio gets 3.5, 3 and 4, all with y
			// entry yBound-0.25.
			e.setMVs(new float[]{posx0-2.5F,DungeonMaster.yBound-0.25F,spd/2,pause*2,1});
			// Only the weap3 fighter at each end gets these overrides. The two weap fighters
			// spawned after it keep whatever spawn and activate give them.
			e.setFireRateAll(firerate);
			e.setBulSpdAll(3);
			// activate is called last on every unit in this method, after all setMVs and override
			// calls. Any new configuration call belongs before it.
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound-0.5F),Vector2.right,5,weap);
			e.setMVs(new float[]{posx0-2,DungeonMaster.yBound-0.25F,spd/2,pause*2,1});
			e.activate();

			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-2,DungeonMaster.yBound-0.5F),Vector2.right,5,weap);
			e.setMVs(new float[]{posx0-3,DungeonMaster.yBound-0.25F,spd/2,pause*2,1});
			e.activate();

			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+1.5F,DungeonMaster.yBound-0.5F),-Vector2.right,5,weap3);
			e.setMVs(new float[]{posx0+2.5F,DungeonMaster.yBound-0.25F,spd/2,pause*2,1});
			e.setFireRateAll(firerate);
			e.setBulSpdAll(3);
			e.activate();

			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound-0.5F),-Vector2.right,5,weap);
			e.setMVs(new float[]{posx0+2,DungeonMaster.yBound-0.25F,spd/2,pause*2,1});
			e.activate();

			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+2,DungeonMaster.yBound-0.5F),-Vector2.right,5,weap);
			e.setMVs(new float[]{posx0+3,DungeonMaster.yBound-0.25F,spd/2,pause*2,1});
			e.activate();
			// One-second gap between the fighter phase and the gun-unit and tank phase.
			yield return new WaitForSeconds(1);

			//mg			
			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+2,DungeonMaster.yBound+2),-Vector2.up,5,weap2);
			// The first gun unit spawns at (xBound+2, yBound+2) while the other two spawn at x =
			// 0. All three face down. Their arrays are posx0 at y yBound-1, and posx0±1 at y
			// yBound-0.5.
			e.setMVs(new float[]{posx0,DungeonMaster.yBound-1,spd/2,pause*2,1});
			// firerate*3 is 0.3, three times the weap3 fighters' value.
			e.setFireRateAll(firerate*3);
			e.setBulSpdAll(3);
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(0,DungeonMaster.yBound+2),-Vector2.up,5,weap2);
			e.setMVs(new float[]{posx0+1,DungeonMaster.yBound-0.5F,spd/2,pause*2,1});
			e.setFireRateAll(firerate*3);
			e.setBulSpdAll(3);
			e.activate();

			e = lonePix.spawn(6,new Vector2(0,DungeonMaster.yBound+2),-Vector2.up,5,weap2);
			e.setMVs(new float[]{posx0-1,DungeonMaster.yBound-0.5F,spd/2,pause*2,1});
			e.setFireRateAll(firerate*3);
			e.setBulSpdAll(3);
			e.activate();
			
			//tank
			e = lonePix.spawn(6,new Vector2(0,DungeonMaster.yBound+2),-Vector2.up,5,117);
			// Both tanks pass 117 as the last spawn argument and get arrays at posx0-5 and
			// posx0+5. They end in 0 where the fighters and gun units end in 1, and keep pause*2
			// in this layout only.
			e.setMVs(new float[]{posx0-5,DungeonMaster.yBound-0.5F,spd/2,pause*2,0});
			// Fire rate 3 and bullet speed 2 are set only on the tanks. They are applied after
			// setMVs and before activate, like every other override here.
			e.setFireRateAll(3);
			e.setBulSpdAll(2);
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(0,DungeonMaster.yBound+2),-Vector2.up,5,117);
			e.setMVs(new float[]{posx0+5,DungeonMaster.yBound-0.5F,spd/2,pause*2,0});
			e.setFireRateAll(3);
			e.setBulSpdAll(2);
			e.activate();
			
			
			//sentry
			Enemy s = lonePix.spawn(6,new Vector2(posx0,posy0-2),Vector2.up,5,weap);
			// The sentry spawns 2 units below posy0 facing up, and its array starts with (posx0,
			// posy0), two units ahead along that facing. It receives the full spd and plain pause,
			// unlike the halved spd the other units get.
			s.setMVs(new float[]{posx0,posy0,spd,pause,1});
			s.activate();
			// Calls whose first argument is not 6 pass only four arguments to spawn. Only those
			// with 6 get a weapon argument, which is always weap in the sentry groups.
			Enemy t = lonePix.spawn(0,new Vector2(posx0+0.5F,posy0-2),Vector2.up,7);
			// Each follower stores its sentry in targetEnemy before setMVs and activate. Later
			// reassigning the local s does not change a follower's stored reference, because the
			// field holds its own copy of the reference.
			t.targetEnemy = s;
			// The first entry equals the follower's distance from the sentry's column, 0.5 here,
			// and rises by 0.5 per follower to 10. The 1 in third place matches a rule kept in
			// every group below: it is 1 when the followers' line lies to the right of the facing
			// direction (here +x while facing up) and 0 when it lies to the left.
			t.setMVs(new float[]{0.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx0+1,posy0-2),Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{1,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx0+1.5F,posy0-2),Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{1.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx0+2,posy0-2),Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{2,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(2,new Vector2(posx0+2.5F,posy0-2),Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{2.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx0+3,posy0-2),Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{3,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx0+3.5F,posy0-2),Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{3.5F,pause+2,1,rotspd});
			t.activate();
			//rollers
			t = lonePix.spawn(1,new Vector2(posx0+4,posy0-2),Vector2.up,7);
			t.targetEnemy = s;
			// The line keeps extending to posx0+10, twenty followers in all. With posx0 = 3 the
			// last follower spawns at x = 13, and its first array entry is 10, equal to its
			// offset.
			t.setMVs(new float[]{4,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0+4.5F,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0+5,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0+5.5F,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0+6,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0+6.5F,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0+7,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{7,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0+7.5F,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{7.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0+8,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{8,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0+8.5F,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{8.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0+9,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{9,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0+9.5F,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{9.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0+10,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{10,pause+2,1,rotspd});
			t.activate();
			// Four-second wait before the second group. The first group's followers stay tied to
			// the first sentry through their own targetEnemy values.
			yield return new WaitForSeconds(4);
			
			//other sentry
			s = lonePix.spawn(6,new Vector2(posx0,posy0-2),Vector2.up,5,weap);
			// The second sentry uses the same spawn point and the same array as the first, so both
			// sentries are built from identical positions. The local s now refers to the new
			// sentry for the followers below.
			s.setMVs(new float[]{posx0,posy0,spd,pause,1});
			s.activate();
			t = lonePix.spawn(2,new Vector2(posx0-0.5F,posy0-2),Vector2.up,7);
			t.targetEnemy = s;
			// These followers spawn on the -x side (posx0-0.5 down to posx0-10), but their first
			// entries stay positive (0.5 to 10). Which side they are on is carried by the 0 in
			// third place, the left of an upward facing.
			t.setMVs(new float[]{0.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx0-1,posy0-2),Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{1,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx0-1.5F,posy0-2),Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{1.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx0-2,posy0-2),Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{2,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(3,new Vector2(posx0-2.5F,posy0-2),Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{2.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx0-3,posy0-2),Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{3,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx0-3.5F,posy0-2),Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{3.5F,pause+2,0,rotspd});
			t.activate();
			//rollers
			t = lonePix.spawn(6,new Vector2(posx0-4,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			// The weap followers on this side run from posx0-4 to posx0-10 with offsets 4 to 10.
			// Every follower in the group still shares pause+2 and rotspd.
			t.setMVs(new float[]{4,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0-4.5F,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0-5,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0-5.5F,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0-6,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0-6.5F,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0-7,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{7,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0-7.5F,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{7.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0-8,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{8,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0-8.5F,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{8.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0-9,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{9,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0-9.5F,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{9.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx0-10,posy0-2),Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{10,pause+2,0,rotspd});
			t.activate();
		}
		else if(rand==1)
		{
			//fighters	
			Enemy e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-1.5F,-DungeonMaster.yBound+0.5F),Vector2.right,5,weap3);
			// Layout 1 is layout 0 with the sides swapped. The fighters enter along -yBound with y
			// entry -yBound+0.25, and the sentry groups sit at the +yBound edge facing down.
			e.setMVs(new float[]{posx1-2.5F,-DungeonMaster.yBound+0.25F,spd/2,pause*2,1});
			// As in layout 0, only the weap3 fighter on each end gets the 0.1 fire rate and bullet
			// speed 3.
			e.setFireRateAll(firerate);
			e.setBulSpdAll(3);
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound+0.5F),Vector2.right,5,weap);
			e.setMVs(new float[]{posx1-2,-DungeonMaster.yBound+0.25F,spd/2,pause*2,1});
			e.activate();

			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-2,-DungeonMaster.yBound+0.5F),Vector2.right,5,weap);
			e.setMVs(new float[]{posx1-3,-DungeonMaster.yBound+0.25F,spd/2,pause*2,1});
			e.activate();

			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+1.5F,-DungeonMaster.yBound+0.5F),-Vector2.right,5,weap3);
			e.setMVs(new float[]{posx1+2.5F,-DungeonMaster.yBound+0.25F,spd/2,pause*2,1});
			e.setFireRateAll(firerate);
			e.setBulSpdAll(3);
			e.activate();

			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound+0.5F),-Vector2.right,5,weap);
			e.setMVs(new float[]{posx1+2,-DungeonMaster.yBound+0.25F,spd/2,pause*2,1});
			e.activate();

			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+2,-DungeonMaster.yBound+0.5F),-Vector2.right,5,weap);
			e.setMVs(new float[]{posx1+3,-DungeonMaster.yBound+0.25F,spd/2,pause*2,1});
			e.activate();
			// One-second gap before the gun units and tanks, matching layout 0.
			yield return new WaitForSeconds(1);

			//mg			

			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+2,-DungeonMaster.yBound-2),Vector2.up,5,weap2);
			// The gun units enter from below facing up. The first spawns at (xBound+2, -yBound-2)
			// and the others at x = 1 and x = -1. Their array x entries are posx1, posx1+1 and
			// posx1-1.
			e.setMVs(new float[]{posx1,-DungeonMaster.yBound+1,spd/2,pause*2,1});
			e.setFireRateAll(firerate*3);
			e.setBulSpdAll(3);
			e.activate();
			e = lonePix.spawn(6,new Vector2(1,-DungeonMaster.yBound-2),Vector2.up,5,weap2);
			e.setMVs(new float[]{posx1+1,-DungeonMaster.yBound+0.5F,spd/2,pause*2,1});
			e.setFireRateAll(firerate*3);
			e.setBulSpdAll(3);
			e.activate();

			e = lonePix.spawn(6,new Vector2(-1,-DungeonMaster.yBound-2),Vector2.up,5,weap2);
			e.setMVs(new float[]{posx1-1,-DungeonMaster.yBound+0.5F,spd/2,pause*2,1});
			e.setFireRateAll(firerate*3);
			e.setBulSpdAll(3);
			e.activate();
			
			//tank
			e = lonePix.spawn(6,new Vector2(0,-DungeonMaster.yBound-2),Vector2.up,5,117);
			// In this layout the tanks get plain pause (2.5) where layout 0 gave them pause*2 (5).
			// Their x entries are still posx1∓5.
			e.setMVs(new float[]{posx1-5,-DungeonMaster.yBound+0.5F,spd/2,pause,0});
			e.setFireRateAll(3);
			e.setBulSpdAll(2);
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(0,-DungeonMaster.yBound-2),Vector2.up,5,117);
			e.setMVs(new float[]{posx1+5,-DungeonMaster.yBound+0.5F,spd/2,pause,0});
			e.setFireRateAll(3);
			e.setBulSpdAll(2);
			e.activate();
			
			//sentry
			Enemy s = lonePix.spawn(6,new Vector2(posx1,posy1+2),-Vector2.up,5,weap);
			// The sentry spawns 2 above posy1 facing down, with (posx1, posy1) leading its array.
			// The full spd and the trailing 1 match every other sentry.
			s.setMVs(new float[]{posx1,posy1,spd,pause,1});
			s.activate();
			Enemy t = lonePix.spawn(1,new Vector2(posx1+0.5F,posy1+2),-Vector2.up,7);
			t.targetEnemy = s;
			// Flag 0 because with a downward facing the +x side, where this group extends, is to
			// the left.
			t.setMVs(new float[]{0.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx1+1,posy1+2),-Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{1,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx1+1.5F,posy1+2),-Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{1.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(2,new Vector2(posx1+2,posy1+2),-Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{2,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(1,new Vector2(posx1+2.5F,posy1+2),-Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{2.5F,pause+2,0,rotspd});
			t.activate();
			// From offset 3 to 6.5, and again at 9.5 and 10, followers use first argument 6 and
			// carry weap. The others in this group use 0, 1 or 2 with no weapon argument.
			t = lonePix.spawn(6,new Vector2(posx1+3,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1+3.5F,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1+4,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1+4.5F,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1+5,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1+5.5F,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1+6,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1+6.5F,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx1+7,posy1+2),-Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{7,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx1+7.5F,posy1+2),-Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{7.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(1,new Vector2(posx1+8,posy1+2),-Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{8,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx1+8.5F,posy1+2),-Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{8.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx1+9,posy1+2),-Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{9,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1+9.5F,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{9.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1+10,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{10,pause+2,0,rotspd});
			t.activate();
			// Four-second wait, matching layout 0, before the second sentry group at the same
			// spawn point.
			yield return new WaitForSeconds(4);
			
			//other sentry
			s = lonePix.spawn(6,new Vector2(posx1,posy1+2),-Vector2.up,5,weap);
			// Second sentry with an array identical to the first. Only its followers' side and
			// flag differ.
			s.setMVs(new float[]{posx1,posy1,spd,pause,1});
			s.activate();
			t = lonePix.spawn(6,new Vector2(posx1-0.5F,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			// These followers run along the -x side, which is to the right of a downward facing,
			// hence the flag 1.
			t.setMVs(new float[]{0.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1-1,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1-1.5F,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1-2,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1-2.5F,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1-3,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx1-3.5F,posy1+2),-Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{3.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx1-4,posy1+2),-Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{4,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(1,new Vector2(posx1-4.5F,posy1+2),-Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{4.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx1-5,posy1+2),-Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{5,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx1-5.5F,posy1+2),-Vector2.up,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{5.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1-6,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1-6.5F,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1-7,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{7,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1-7.5F,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{7.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1-8,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{8,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1-8.5F,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{8.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1-9,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{9,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1-9.5F,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{9.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx1-10,posy1+2),-Vector2.up,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{10,pause+2,1,rotspd});
			t.activate();
		}
		else if(rand==2)
		{
			//fighters	
			Enemy e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,DungeonMaster.yBound+0.5F),-Vector2.up,5,weap3);
			// Layout 2 sends the fighters down the +xBound edge from both corners, spawned at
			// (xBound+0.5, ±(yBound+0.5)). For example, with posy2 = 1 the trio from the top gets
			// y entries -1.5, -1 and -2 and the trio from the bottom gets 3.5, 3 and 4, all at x
			// xBound-0.5.
			e.setMVs(new float[]{DungeonMaster.xBound-0.5F,posy2-2.5F,spd/2,pause*2,1});
			// As in the other layouts, only the weap3 fighter of each trio gets the fire-rate and
			// bullet-speed overrides.
			e.setFireRateAll(firerate);
			e.setBulSpdAll(3);
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,DungeonMaster.yBound+0.5F),-Vector2.up,5,weap);
			e.setMVs(new float[]{DungeonMaster.xBound-0.5F,posy2-2,spd/2,pause*2,1});
			e.activate();

			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,DungeonMaster.yBound+0.5F),-Vector2.up,5,weap);
			e.setMVs(new float[]{DungeonMaster.xBound-0.5F,posy2-3,spd/2,pause*2,1});
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,-DungeonMaster.yBound-0.5F),Vector2.up,5,weap3);
			e.setMVs(new float[]{DungeonMaster.xBound-0.5F,posy2+2.5F,spd/2,pause*2,1});
			e.setFireRateAll(firerate);
			e.setBulSpdAll(3);
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,-DungeonMaster.yBound-0.5F),Vector2.up,5,weap);
			e.setMVs(new float[]{DungeonMaster.xBound-0.5F,posy2+2,spd/2,pause*2,1});
			e.activate();

			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,-DungeonMaster.yBound-0.5F),Vector2.up,5,weap);
			e.setMVs(new float[]{DungeonMaster.xBound-0.5F,posy2+3,spd/2,pause*2,1});
			e.activate();
			// One-second gap, as in layouts 0 and 1.
			yield return new WaitForSeconds(1);

			//mg			
			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,posy2),-Vector2.right,5,weap2);
			// All three gun units spawn at (xBound+0.5, posy2) facing left. The first gets x entry
			// xBound-1 at posy2, and the other two get xBound-0.5 at posy2±1.
			e.setMVs(new float[]{DungeonMaster.xBound-1,posy2,spd/2,pause*2,1});
			e.setFireRateAll(firerate*3);
			e.setBulSpdAll(3);
			e.activate();
			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,posy2),-Vector2.right,5,weap2);
			e.setMVs(new float[]{DungeonMaster.xBound-0.5F,posy2+1,spd/2,pause*2,1});
			e.setFireRateAll(firerate*3);
			e.setBulSpdAll(3);
			e.activate();

			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,posy2),-Vector2.right,5,weap2);
			e.setMVs(new float[]{DungeonMaster.xBound-0.5F,posy2-1,spd/2,pause*2,1});
			e.setFireRateAll(firerate*3);
			e.setBulSpdAll(3);
			e.activate();
			
			//tank
			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,posy2),Vector2.up,5,117);
			// Both tanks spawn at (xBound+0.5, posy2) with an upward facing. Their arrays sit at
			// xBound-2 with y entries posy2-5 and posy2+5, and they use plain pause.
			e.setMVs(new float[]{DungeonMaster.xBound-2,posy2-5,spd/2,pause,0});
			e.setFireRateAll(3);
			e.setBulSpdAll(2);
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,posy2),Vector2.up,5,117);
			e.setMVs(new float[]{DungeonMaster.xBound-2,posy2+5,spd/2,pause,0});
			e.setFireRateAll(3);
			e.setBulSpdAll(2);
			e.activate();
			
			//sentry
			Enemy s = lonePix.spawn(6,new Vector2(posx2-2,posy2),Vector2.right,5,weap);
			// The sentry spawns at posx2-2, 1.5 beyond the -xBound edge, on the opposite side from
			// the fighters, and faces right. Its followers stack vertically at that same x.
			s.setMVs(new float[]{posx2,posy2,spd,pause,1});
			s.activate();
			Enemy t = lonePix.spawn(6,new Vector2(posx2-2,posy2-0.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			// The followers go downward from posy2-0.5 to posy2-10. That is to the right of a
			// rightward facing, hence the flag 1.
			t.setMVs(new float[]{0.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2-1),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2-1.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2-2),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2-2.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2-3),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2-3.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2-4),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2-4.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2-5),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5,pause+2,1,rotspd});
			t.activate();
			// In this group the followers at offsets 5.5 to 7.5 use first arguments 0 or 3 without
			// a weapon. Every other offset uses 6 with weap.
			t = lonePix.spawn(0,new Vector2(posx2-2,posy2-5.5F),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{5.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx2-2,posy2-6),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{6,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(3,new Vector2(posx2-2,posy2-6.5F),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{6.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx2-2,posy2-7),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{7,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx2-2,posy2-7.5F),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{7.5F,pause+2,1,rotspd});
			t.activate();
			//rollers
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2-8),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{8,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2-8.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{8.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2-9),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{9,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2-9.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{9.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2-10),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{10,pause+2,1,rotspd});
			t.activate();
			// Three-second wait, one second shorter than in layouts 0 and 1.
			yield return new WaitForSeconds(3);
			
			//other sentry
			s = lonePix.spawn(6,new Vector2(posx2-2,posy2),Vector2.right,5,weap);
			// Same spawn point and array as the first sentry. Only the followers' direction
			// changes.
			s.setMVs(new float[]{posx2,posy2,spd,pause,1});
			s.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2+0.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			// The followers go upward (posy2+0.5 to posy2+10), to the left of a rightward facing,
			// so the flag is 0.
			t.setMVs(new float[]{0.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2+1),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2+1.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2+2),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2+2.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2+3),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2+3.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2+4),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2+4.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2+5),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2+5.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2+6),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2+6.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2+7),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{7,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx2-2,posy2+7.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{7.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx2-2,posy2+8),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{8,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx2-2,posy2+8.5F),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{8.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(1,new Vector2(posx2-2,posy2+9),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{9,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx2-2,posy2+9.5F),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{9.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx2-2,posy2+10),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{10,pause+2,0,rotspd});
			t.activate();
		}
		else if(rand==3)
		{
			//fighters	
			Enemy e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,DungeonMaster.yBound+0.5F),-Vector2.up,5,weap3);
			// Layout 3 mirrors layout 2 across x. The fighters come down the -xBound edge with x
			// entry -xBound+0.5 and y entries posy3∓2 to ∓3, and the sentries sit at the +xBound
			// edge.
			e.setMVs(new float[]{-DungeonMaster.xBound+0.5F,posy3-2.5F,spd/2,pause*2,1});
			// Again only the weap3 fighter of each trio receives the overrides.
			e.setFireRateAll(firerate);
			e.setBulSpdAll(3);
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,DungeonMaster.yBound+0.5F),-Vector2.up,5,weap);
			e.setMVs(new float[]{-DungeonMaster.xBound+0.5F,posy3-2,spd/2,pause*2,1});
			e.activate();

			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,DungeonMaster.yBound+0.5F),-Vector2.up,5,weap);
			e.setMVs(new float[]{-DungeonMaster.xBound+0.5F,posy3-3,spd/2,pause*2,1});
			e.activate();
			
			
			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,-DungeonMaster.yBound-0.5F),Vector2.up,5,weap3);
			e.setMVs(new float[]{-DungeonMaster.xBound+0.5F,posy3+2.5F,spd/2,pause*2,1});
			e.setFireRateAll(firerate);
			e.setBulSpdAll(3);
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,-DungeonMaster.yBound-0.5F),Vector2.up,5,weap);
			e.setMVs(new float[]{-DungeonMaster.xBound+0.5F,posy3+2,spd/2,pause*2,1});
			e.activate();

			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,-DungeonMaster.yBound-0.5F),Vector2.up,5,weap);
			e.setMVs(new float[]{-DungeonMaster.xBound+0.5F,posy3+3,spd/2,pause*2,1});
			e.activate();
			// One-second gap before the gun units and tanks.
			yield return new WaitForSeconds(1);

			//mg			
			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,posy3),Vector2.right,5,weap2);
			// The gun units spawn at (-xBound-0.5, posy3) facing right. The first gets x entry
			// -xBound+1 and the others -xBound+0.5 at posy3±1.
			e.setMVs(new float[]{-DungeonMaster.xBound+1,posy3,spd/2,pause*2,1});
			e.setFireRateAll(firerate*3);
			e.setBulSpdAll(3);
			e.activate();
			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,posy3),Vector2.right,5,weap2);
			e.setMVs(new float[]{-DungeonMaster.xBound+0.5F,posy3+1,spd/2,pause*2,1});
			e.setFireRateAll(firerate*3);
			e.setBulSpdAll(3);
			e.activate();

			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,posy3),Vector2.right,5,weap2);
			e.setMVs(new float[]{-DungeonMaster.xBound+0.5F,posy3-1,spd/2,pause*2,1});
			e.setFireRateAll(firerate*3);
			e.setBulSpdAll(3);
			e.activate();
			
			//tank
			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,posy3),Vector2.up,5,117);
			// The tanks spawn at (-xBound-0.5, posy3) and get x entry -xBound+2 with y entries
			// posy3∓5 and plain pause, mirroring layout 2.
			e.setMVs(new float[]{-DungeonMaster.xBound+2,posy3-5,spd/2,pause,0});
			e.setFireRateAll(3);
			e.setBulSpdAll(2);
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,posy3),Vector2.up,5,117);
			e.setMVs(new float[]{-DungeonMaster.xBound+2,posy3+5,spd/2,pause,0});
			e.setFireRateAll(3);
			e.setBulSpdAll(2);
			e.activate();
			
			//sentry
			Enemy s = lonePix.spawn(6,new Vector2(posx3+2,posy3),-Vector2.right,5,weap);
			// The sentry spawns at posx3+2, 1.5 beyond +xBound, facing left, and its array leads
			// with (posx3, posy3).
			s.setMVs(new float[]{posx3,posy3,spd,pause,1});
			s.activate();
			Enemy t = lonePix.spawn(6,new Vector2(posx3+2,posy3-0.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			// The followers go downward from posy3. With a leftward facing that side is to the
			// left, so the flag is 0.
			t.setMVs(new float[]{0.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3-1),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3-1.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3-2),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3-2.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3-3),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3-3.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3-4),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3-4.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3-5),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx3+2,posy3-5.5F),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{5.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx3+2,posy3-6),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{6,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(3,new Vector2(posx3+2,posy3-6.5F),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{6.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx3+2,posy3-7),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{7,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx3+2,posy3-7.5F),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{7.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3-8),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{8,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3-8.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{8.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3-9),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{9,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3-9.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{9.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3-10),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{10,pause+2,0,rotspd});
			t.activate();
			// Three-second wait, matching layout 2.
			yield return new WaitForSeconds(3);
			
			//other sentry
			s = lonePix.spawn(6,new Vector2(posx3+2,posy3),-Vector2.right,5,weap);
			// The second sentry repeats the first one's spawn point and array.
			s.setMVs(new float[]{posx3,posy3,spd,pause,1});
			s.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3+0.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			// The followers go upward, to the right of a leftward facing, so the flag is 1.
			t.setMVs(new float[]{0.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3+1),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3+1.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3+2),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3+2.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3+3),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3+3.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3+4),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3+4.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3+5),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3+5.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3+6),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3+6.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3+7),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{7,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx3+2,posy3+7.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{7.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx3+2,posy3+8),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{8,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx3+2,posy3+8.5F),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{8.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(1,new Vector2(posx3+2,posy3+9),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{9,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx3+2,posy3+9.5F),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{9.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx3+2,posy3+10),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{10,pause+2,1,rotspd});
			t.activate();
		}
		else if(rand==4)
		{
			//fighters	
			yield return new WaitForSeconds(1);
			// Only this layout waits before its first spawn. The first fighter of each corner
			// quartet passes the literal 5 instead of weap.
			Enemy e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,DungeonMaster.yBound+0.5F),-Vector2.up,5,5);
			// The four fighters from the top-left corner fill a 2×2 block at x entries -xBound+2
			// and +2.5 and y entries yBound-2 and -2.5. They end in 0 and use plain pause, unlike
			// the 1 and pause*2 of layouts 0 to 3.
			e.setMVs(new float[]{-DungeonMaster.xBound+2,DungeonMaster.yBound-2,spd/2,pause,0});
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,DungeonMaster.yBound+0.5F),-Vector2.up,5,weap);
			e.setMVs(new float[]{-DungeonMaster.xBound+2.5F,DungeonMaster.yBound-2,spd/2,pause,0});
			e.activate();

			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,DungeonMaster.yBound+0.5F),-Vector2.up,5,weap);
			e.setMVs(new float[]{-DungeonMaster.xBound+2,DungeonMaster.yBound-2.5F,spd/2,pause,0});
			e.activate();
			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,DungeonMaster.yBound+0.5F),-Vector2.up,5,weap);
			e.setMVs(new float[]{-DungeonMaster.xBound+2.5F,DungeonMaster.yBound-2.5F,spd/2,pause,0});
			e.activate();
			
			
			// The bottom-right quartet mirrors the top-left one. It spawns just outside that
			// corner facing up and fills a block 2 to 2.5 in from both edges.
			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,-DungeonMaster.yBound-0.5F),Vector2.up,5,5);
			e.setMVs(new float[]{DungeonMaster.xBound-2,-DungeonMaster.yBound+2,spd/2,pause,0});
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,-DungeonMaster.yBound-0.5F),Vector2.up,5,weap);
			e.setMVs(new float[]{DungeonMaster.xBound-2.5F,-DungeonMaster.yBound+2,spd/2,pause,0});
			e.activate();

			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,-DungeonMaster.yBound-0.5F),Vector2.up,5,weap);
			e.setMVs(new float[]{DungeonMaster.xBound-2,-DungeonMaster.yBound+2.5F,spd/2,pause,0});
			e.activate();
			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,-DungeonMaster.yBound-0.5F),Vector2.up,5,weap);
			e.setMVs(new float[]{DungeonMaster.xBound-2.5F,-DungeonMaster.yBound+2.5F,spd/2,pause,0});
			e.activate();
			
			//sentry
			Enemy s = lonePix.spawn(6,new Vector2(posx4-2,posy4),Vector2.right,5,weap);
			// The bottom-left sentry spawns at posx4-2, 1.5 beyond -xBound, facing right, and its
			// array leads with the corner point (posx4, posy4).
			s.setMVs(new float[]{posx4,posy4,spd,pause,1});
			s.activate();
			Enemy t = lonePix.spawn(6,new Vector2(posx4-2,posy4+0.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			// The followers go upward from the corner (posy4+0.5 to posy4+10), to the left of a
			// rightward facing, so the flag is 0.
			t.setMVs(new float[]{0.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4+1),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4+1.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4+2),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4+2.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4+3),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4+3.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4+4),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4+4.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4+5),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx4-2,posy4+5.5F),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{5.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx4-2,posy4+6),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{6,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(3,new Vector2(posx4-2,posy4+6.5F),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{6.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx4-2,posy4+7),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{7,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx4-2,posy4+7.5F),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{7.5F,pause+2,0,rotspd});
			t.activate();
			//rollers
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4+8),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{8,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4+8.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{8.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4+9),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{9,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4+9.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{9.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4+10),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{10,pause+2,0,rotspd});
			t.activate();
			// Three-second wait before the second bottom-left group.
			yield return new WaitForSeconds(3);
			
			//other sentry
			s = lonePix.spawn(6,new Vector2(posx4-2,posy4),Vector2.right,5,weap);
			// The second corner sentry reuses the same spawn point and array.
			s.setMVs(new float[]{posx4,posy4,spd,pause,1});
			s.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4-0.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			// These followers go downward from posy4. The first is at -yBound and the last at
			// -yBound-9.5, so all but the first lie beyond the -yBound edge. The flag is 1, as the
			// side is to the right of a rightward facing.
			t.setMVs(new float[]{0.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4-1),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4-1.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4-2),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4-2.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4-3),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4-3.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4-4),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4-4.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4-5),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4-5.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4-6),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4-6.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4-7),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{7,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx4-2,posy4-7.5F),Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{7.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx4-2,posy4-8),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{8,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx4-2,posy4-8.5F),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{8.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(1,new Vector2(posx4-2,posy4-9),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{9,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx4-2,posy4-9.5F),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{9.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx4-2,posy4-10),Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{10,pause+2,1,rotspd});
			t.activate();
		}

		// A separate if, not part of the else-if chain, so only rand == 4 reaches it. It runs
		// right after the second bottom-left group with no wait in between, so the top-right group
		// spawns in the same step.
		if(rand==4)
		{		
			//other sentry
			Enemy s = lonePix.spawn(6,new Vector2(posx5+2,posy5),-Vector2.right,5,weap);
			// The top-right sentry spawns at posx5+2, 1.5 beyond +xBound, facing left, and its
			// array leads with (posx5, posy5).
			s.setMVs(new float[]{posx5,posy5,spd,pause,1});
			s.activate();
			Enemy t = lonePix.spawn(6,new Vector2(posx5+2,posy5-0.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			// The followers go downward from the top-right corner, to the left of a leftward
			// facing, so the flag is 0.
			t.setMVs(new float[]{0.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5-1),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5-1.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5-2),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5-2.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5-3),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5-3.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5-4),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5-4.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5-5),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5,pause+2,0,rotspd});
			t.activate();
			// At offsets 5.5 to 7.5 the followers use first arguments 0 and 3 without a weapon,
			// the same mix as the bottom-left first group.
			t = lonePix.spawn(0,new Vector2(posx5+2,posy5-5.5F),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{5.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx5+2,posy5-6),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{6,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(3,new Vector2(posx5+2,posy5-6.5F),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{6.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx5+2,posy5-7),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{7,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx5+2,posy5-7.5F),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{7.5F,pause+2,0,rotspd});
			t.activate();
			//rollers
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5-8),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{8,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5-8.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{8.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5-9),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{9,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5-9.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{9.5F,pause+2,0,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5-10),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{10,pause+2,0,rotspd});
			t.activate();
			// One-second wait, then the same eight corner fighters as at the start of layout 4
			// spawn a second time with identical arguments.
			yield return new WaitForSeconds(1);
			
			//fighters	
			Enemy e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,DungeonMaster.yBound+0.5F),-Vector2.up,5,5);
			// Same spawn point, literal 5 weapon argument and array as the first top-left fighter.
			// Layout 4 therefore produces sixteen corner fighters in total.
			e.setMVs(new float[]{-DungeonMaster.xBound+2,DungeonMaster.yBound-2,spd/2,pause,0});
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,DungeonMaster.yBound+0.5F),-Vector2.up,5,weap);
			e.setMVs(new float[]{-DungeonMaster.xBound+2.5F,DungeonMaster.yBound-2,spd/2,pause,0});
			e.activate();

			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,DungeonMaster.yBound+0.5F),-Vector2.up,5,weap);
			e.setMVs(new float[]{-DungeonMaster.xBound+2,DungeonMaster.yBound-2.5F,spd/2,pause,0});
			e.activate();
			e = lonePix.spawn(6,new Vector2(-DungeonMaster.xBound-0.5F,DungeonMaster.yBound+0.5F),-Vector2.up,5,weap);
			e.setMVs(new float[]{-DungeonMaster.xBound+2.5F,DungeonMaster.yBound-2.5F,spd/2,pause,0});
			e.activate();
			
			
			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,-DungeonMaster.yBound-0.5F),Vector2.up,5,5);
			e.setMVs(new float[]{DungeonMaster.xBound-2,-DungeonMaster.yBound+2,spd/2,pause,0});
			e.activate();
			
			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,-DungeonMaster.yBound-0.5F),Vector2.up,5,weap);
			e.setMVs(new float[]{DungeonMaster.xBound-2.5F,-DungeonMaster.yBound+2,spd/2,pause,0});
			e.activate();

			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,-DungeonMaster.yBound-0.5F),Vector2.up,5,weap);
			e.setMVs(new float[]{DungeonMaster.xBound-2,-DungeonMaster.yBound+2.5F,spd/2,pause,0});
			e.activate();
			e = lonePix.spawn(6,new Vector2(DungeonMaster.xBound+0.5F,-DungeonMaster.yBound-0.5F),Vector2.up,5,weap);
			e.setMVs(new float[]{DungeonMaster.xBound-2.5F,-DungeonMaster.yBound+2.5F,spd/2,pause,0});
			e.activate();
			// Two-second wait before the last sentry group of the wave.
			yield return new WaitForSeconds(2);
			
			//sentry
			s = lonePix.spawn(6,new Vector2(posx5+2,posy5),-Vector2.right,5,weap);
			// Final sentry at the same top-right spawn point and array as the previous one. The
			// local s is reassigned after the earlier top-right followers have already stored
			// their own sentry.
			s.setMVs(new float[]{posx5,posy5,spd,pause,1});
			s.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5+0.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			// The followers go upward from posy5, to the right of a leftward facing, so the flag
			// is 1. The first is at yBound, and the rest extend up to yBound+9.5.
			t.setMVs(new float[]{0.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5+1),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5+1.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{1.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5+2),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5+2.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{2.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5+3),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5+3.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{3.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5+4),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5+4.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{4.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5+5),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5+5.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{5.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5+6),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5+6.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{6.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5+7),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{7,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(6,new Vector2(posx5+2,posy5+7.5F),-Vector2.right,7,weap);
			t.targetEnemy = s;
			t.setMVs(new float[]{7.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx5+2,posy5+8),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{8,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx5+2,posy5+8.5F),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{8.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(1,new Vector2(posx5+2,posy5+9),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{9,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx5+2,posy5+9.5F),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{9.5F,pause+2,1,rotspd});
			t.activate();
			t = lonePix.spawn(0,new Vector2(posx5+2,posy5+10),-Vector2.right,7);
			t.targetEnemy = s;
			t.setMVs(new float[]{10,pause+2,1,rotspd});
			t.activate();
		}
		// Every layout reaches this call right after its last activate, with no closing wait. It
		// is the only use of wm in the method and always receives 4.
		wm.nextWave(4);
		// Ends the enumeration right after the handoff, so the coroutine yields nothing further.
		yield break;
	}

}
