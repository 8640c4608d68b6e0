/*
 * Builds enemy wave formations as static coroutines of the T_Waves partial class. Each formation
 * gets Enemy objects from lonePix.spawn, sets their movement values, bullet speed, fire rate or
 * target through setter calls, and only then calls activate. Several formations spawn an anchor
 * enemy first and hand it to follower enemies as their target, so the anchor has to exist before
 * the followers are set up. The orb, shooter and shotgunner patterns place everything in one step
 * and finish. Spirals and Dancers yield WaitForSeconds between groups, so their spawns are spread
 * over time. Positions and layouts are picked with UnityEngine.Random.
 */
using UnityEngine;
using System.Collections;

public partial class T_Waves : MonoBehaviour {

	/// <summary>
	/// Places a centre cluster of type-7 enemies plus a ring of ten type-6 enemies with weapon 103
	/// around pos, all moving along dir with the same movement values. The method has no yield
	/// before its yield break, so every enemy is created on the first MoveNext.
	/// </summary>
	static IEnumerator Tanner_GiantOrbs(Vector2 pos,Vector2 dir,int option){

		// Every enemy in this formation uses speed as the third movement value, and every ring
		// enemy uses bulSpeed, so one edit here retunes the whole group.
		float speed = 2f;
		float bulSpeed = 0.5f;

		// The centre cluster is five type-7 enemies in a plus shape: one at pos and four offset by
		// 0.2 up, down, right and left.
		Enemy e = lonePix.spawn (7,pos,dir, 2);
		e.setMVs (new float[]{1,1,speed});
		e.activate();

		e = lonePix.spawn (7,new Vector2(pos.x,pos.y+0.2f),dir, 2);
		e.setMVs (new float[]{1,1,speed});
		e.activate();

		e = lonePix.spawn (7,new Vector2(pos.x,pos.y-0.2f),dir, 2);
		e.setMVs (new float[]{1,1,speed});
		e.activate();

		e = lonePix.spawn (7,new Vector2(pos.x+0.2f,pos.y),dir, 2);
		e.setMVs (new float[]{1,1,speed});
		e.activate();

		e = lonePix.spawn (7,new Vector2(pos.x-0.2f,pos.y),dir, 2);
		e.setMVs (new float[]{1,1,speed});
		e.activate();



		// Only an exact 1 picks the layout that stacks the ring above and below pos, with arcs at
		// y offsets of 0.8 to 1.2. Any other value, including 0, takes the else branch.
		if (option == 1) {	

			e = lonePix.spawn (6,new Vector2(pos.x+0.8f,pos.y+0.8f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x+0.6f,pos.y+1f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x+0,pos.y+1.2f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x-0.6f,pos.y+1),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x-0.8f,pos.y+0.8f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x+0.8f,pos.y-0.8f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x+0.6f,pos.y-1f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x+0f,pos.y-1.2f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x-0.6f,pos.y-1f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x-0.8f,pos.y-0.8f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

		} else {

			// In this layout the ten enemies form two arcs to the right and left of pos, with x
			// offsets from 0.8 to 1.2. The coordinates are the first layout's offsets with x and y
			// swapped.
			e = lonePix.spawn (6,new Vector2(pos.x+0.8f,pos.y+0.8f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x+1f,pos.y+0.6f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x+1.2f,pos.y+0),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x+1f,pos.y-0.6f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x+0.8f,pos.y-0.8f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x-0.8f,pos.y-0.8f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x-1f,pos.y-0.6f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x-1.2f,pos.y+0f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x-1f,pos.y+0.6f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

			e = lonePix.spawn (6,new Vector2(pos.x-0.8f,pos.y+0.8f),dir,2,103);
			e.setBulSpdAll(bulSpeed);
			e.setMVs (new float[]{1,1,speed});
			e.activate();

		}
		// The coroutine ends in the same step in which it spawned everything.
		yield break;
	}


	/// <summary>
	/// Spawns a line of three enemies along the y axis at pos. The middle one is type 3, and the
	/// outer two are type 6 with weapon 1.
	/// </summary>
	static IEnumerator Tanner_Shooters(Vector2 pos,Vector2 dir){

		Enemy e = lonePix.spawn (3,pos,dir, 2);
		e.setMVs (new float[]{1,1,1});
		e.activate();

		// The outer enemies sit 0.4 above and below pos and get bullet speed 2.5. The middle
		// enemy's bullet speed is not set here.
		e = lonePix.spawn (6,new Vector2(pos.x,pos.y+0.4f),dir, 2,1);
		e.setBulSpdAll(2.5f);
		e.setMVs (new float[]{1,1,1});
		e.activate();

		e = lonePix.spawn (6,new Vector2(pos.x,pos.y-0.4f),dir, 2,1);
		e.setBulSpdAll(2.5f);
		e.setMVs (new float[]{1,1,1});
		e.activate();

		yield break;
	}


	/// <summary>
	/// Spawns one anchor enemy and two followers that take it as targetEnemy. The speed argument
	/// only reaches the anchor's single movement value.
	/// </summary>
	static IEnumerator Tanner_Shotgunners(Vector2 pos,Vector2 dir,float speed){

		//Spawn the targeter both saucers go towards
		Enemy et;
		// The anchor has to be created before the followers because each follower stores this
		// reference in targetEnemy.
		et = lonePix.spawn (6,pos,dir,903,903, 5);
		et.setMVs (new float[]{speed});
		et.setFireRateAll(2f);
		et.setBulSpdAll(4f);
		et.activate();

		// Unity's integer Random.Range excludes its upper bound, so the value is 1 or 2. It is
		// drawn once, so both followers get the same third movement value.
		int randRotate = Random.Range (1, 3);

		// The followers start 0.4 to the right and left of the anchor.
		Enemy e = lonePix.spawn (0, new Vector2(pos.x + 0.4f, pos.y), dir, 7,903);
		e.setMVs (new float[]{1,12,randRotate,2});
		e.targetEnemy = et;
		e.activate ();

		e = lonePix.spawn (0,new Vector2(pos.x - 0.4f, pos.y),dir, 7,903);
		e.setMVs (new float[]{1,12,randRotate,2});
		e.targetEnemy = et;
		e.activate ();

		yield break;

	}	

	/// <summary>
	/// Runs four groups in turn, one second apart. Each group has a type-3 anchor moving from a
	/// start point to an end point, plus four followers around it that target it, and the anchor's
	/// fire call comes after the wait. The whole coroutine takes about four seconds.
	/// </summary>
	static IEnumerator Tanner_Spirals(){

		Vector2 endPos1 = Vector2.zero;
		Vector2 endPos2 = Vector2.zero;
		Vector2 endPos3 = Vector2.zero;
		Vector2 endPos4 = Vector2.zero;
		Vector2 startPos1 = Vector2.zero;
		Vector2 startPos2 = Vector2.zero;
		Vector2 startPos3 = Vector2.zero;
		Vector2 startPos4 = Vector2.zero;

		// The value is 1 to 4, and the switch covers each one, so the Vector2.zero start defaults
		// are always replaced. Case 1 uses the four corners (±9, ±5). Case 2 uses the midpoints of
		// the four edges.
		int genSpiralSpawnPoint = Random.Range (1, 5);

		switch (genSpiralSpawnPoint) {
			case(1):
				startPos1 = new Vector2 (9, 5);
				startPos2 = new Vector2 (9, -5);
				startPos3 = new Vector2 (-9, -5);
				startPos4 = new Vector2 (-9, 5);
				break;

			case(2):
				startPos1 = new Vector2 (9, 0);
				startPos2 = new Vector2 (0, -5);
				startPos3 = new Vector2 (-9, 0);
				startPos4 = new Vector2 (0, 5);
				break;
			case(3):
				startPos1 = new Vector2 (9, 1);
				startPos2 = new Vector2 (9, -1);
				startPos3 = new Vector2 (-9, -1);
				startPos4 = new Vector2 (-9, 1);
				break;

			case(4):
				startPos1 = new Vector2 (1, 5);
				startPos2 = new Vector2 (-1, 5);
				startPos3 = new Vector2 (1, -5);
				startPos4 = new Vector2 (-1, -5);
				break;
		}

		// The value is 1 to 3, and each one has a case, so all four end points are always set. In
		// cases 1 and 2, end point 3 is end point 1 mirrored through the origin, for example (-2,
		// 0) and (2, 0).
		int genSpiralEndPoint = Random.Range (1, 4);

		switch (genSpiralEndPoint) {
			case(1):
				endPos1 = new Vector2 (-2, 0);
				endPos2 = new Vector2 (0, -2);
				endPos3 = new Vector2 (2, 0);
				endPos4 = new Vector2 (0, 2);
				break;

			case(2):
				endPos1 = new Vector2 (-4, 0);
				endPos2 = new Vector2 (0, -3);
				endPos3 = new Vector2 (4, 0);
				endPos4 = new Vector2 (0, 3);
				break;
			case(3):
				endPos1 = new Vector2 (-2, -2);
				endPos2 = new Vector2 (-2, 2);
				endPos3 = new Vector2 (2, 2);
				endPos4 = new Vector2 (2, -2);
				break;
		}



		// The value is 0 or 1. It is shared by every anchor and follower in all four groups, so
		// the whole wave takes the same exit path.
		int exitPath = Random.Range (0, 2);
		float fireRate = 2.25f;
		float bulletSpeed = 2f;

		// The anchor's movement values are its end point x and y, then 4, 3 and exitPath. For
		// start case 1 with end case 1, it heads from (9, 5) toward (-2, 0).
		Enemy et1 = lonePix.spawn (3, startPos1, Vector2.right, 5,423,1.0f);
		et1.setMVs (new float[]{ endPos1.x,endPos1.y,4,3,exitPath});
		et1.activate ();

		Enemy e;

		// The followers sit one unit above, right of, below and left of the anchor's start. The
		// right one carries weapon 101, the left one weapon 901, and both shooters get fireRate
		// 2.25 and bulletSpeed 2.
		e = lonePix.spawn (0, new Vector2 (startPos1.x, startPos1.y + 1.0f), Vector2.zero, 7);
		e.setTargetEnemy (et1);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.activate ();


		e = lonePix.spawn (6, new Vector2 (startPos1.x+1.0f, startPos1.y), Vector2.zero, 7,101);
		e.setTargetEnemy (et1);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.setBulSpdAll (bulletSpeed);
		e.setFireRateAll (fireRate);
		e.activate ();

		e = lonePix.spawn (0, new Vector2 (startPos1.x, startPos1.y - 1.0f), Vector2.zero, 7);
		e.setTargetEnemy (et1);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.activate ();

		e = lonePix.spawn (6, new Vector2 (startPos1.x-1.0f, startPos1.y), Vector2.zero, 7,901);
		e.setTargetEnemy (et1);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.setBulSpdAll (bulletSpeed);
		e.setFireRateAll (fireRate);
		e.activate ();

		// The anchor fires one second after its group spawns. The next group is not spawned until
		// this wait ends.
		yield return new WaitForSeconds (1.0f);

		et1.fire ();



		// The second group copies the first but starts at startPos2 and ends at endPos2. The third
		// and fourth groups below do the same with their own points.
		Enemy et2 = lonePix.spawn (3, startPos2, Vector2.right, 5,423,1.0f);
		et2.setMVs (new float[]{ endPos2.x,endPos2.y,4,3,exitPath});
		et2.activate ();

		e = lonePix.spawn (0, new Vector2 (startPos2.x, startPos2.y + 1.0f), Vector2.zero, 7);
		e.setTargetEnemy (et2);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.activate ();


		e = lonePix.spawn (6, new Vector2 (startPos2.x+1.0f, startPos2.y), Vector2.zero, 7,101);
		e.setTargetEnemy (et2);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.setBulSpdAll (bulletSpeed);
		e.setFireRateAll (fireRate);
		e.activate ();

		e = lonePix.spawn (0, new Vector2 (startPos2.x, startPos2.y - 1.0f), Vector2.zero, 7);
		e.setTargetEnemy (et2);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.activate ();

		e = lonePix.spawn (6, new Vector2 (startPos2.x-1.0f, startPos2.y), Vector2.zero, 7,901);
		e.setTargetEnemy (et2);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.setBulSpdAll (bulletSpeed);
		e.setFireRateAll (fireRate);
		e.activate ();

		yield return new WaitForSeconds (1.0f);

		et2.fire ();



		Enemy et3 = lonePix.spawn (3, startPos3, Vector2.right, 5,423,1.0f);
		et3.setMVs (new float[]{ endPos3.x,endPos3.y,4,3,exitPath});
		et3.activate ();

		e = lonePix.spawn (0, new Vector2 (startPos3.x, startPos3.y + 1.0f), Vector2.zero, 7);
		e.setTargetEnemy (et3);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.activate ();


		e = lonePix.spawn (6, new Vector2 (startPos3.x+1.0f, startPos3.y), Vector2.zero, 7,101);
		e.setTargetEnemy (et3);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.setFireRateAll (fireRate);
		e.setBulSpdAll (bulletSpeed);
		e.activate ();

		e = lonePix.spawn (0, new Vector2 (startPos3.x, startPos3.y - 1.0f), Vector2.zero, 7);
		e.setTargetEnemy (et3);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.activate ();

		e = lonePix.spawn (6, new Vector2 (startPos3.x-1.0f, startPos3.y), Vector2.zero, 7,901);
		e.setTargetEnemy (et3);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.setFireRateAll (fireRate);
		e.setBulSpdAll (bulletSpeed);
		e.activate ();

		yield return new WaitForSeconds (1.0f);


		et3.fire ();



		Enemy et4 = lonePix.spawn (3, startPos4, Vector2.right, 5,423,1.0f);
		et4.setMVs (new float[]{ endPos4.x,endPos4.y,4,3,exitPath});
		et4.activate ();

		e = lonePix.spawn (0, new Vector2 (startPos4.x, startPos4.y + 1.0f), Vector2.zero, 7);
		e.setTargetEnemy (et4);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.activate ();


		e = lonePix.spawn (6, new Vector2 (startPos4.x+1.0f, startPos4.y), Vector2.zero, 7,101);
		e.setTargetEnemy (et4);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.setFireRateAll (fireRate);
		e.setBulSpdAll (bulletSpeed);
		e.activate ();

		e = lonePix.spawn (0, new Vector2 (startPos4.x, startPos4.y - 1.0f), Vector2.zero, 7);
		e.setTargetEnemy (et4);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.activate ();

		e = lonePix.spawn (6, new Vector2 (startPos4.x-1.0f, startPos4.y), Vector2.zero, 7,901);
		e.setTargetEnemy (et4);
		e.setMVs (new float[]{ 2.25f,10,exitPath,3});
		e.setFireRateAll (fireRate);
		e.setBulSpdAll (bulletSpeed);
		e.activate ();

		yield return new WaitForSeconds (1.0f);

		et4.fire ();

		// Ends after the fourth anchor has fired.
		yield break;
	}

	/// <summary>
	/// Spawns 9 to 11 dancers, each 0.25 seconds apart. Every dancer enters from a random screen
	/// edge, passes through random points taken from eight zones, and has 2 or 3 escort enemies
	/// that target it.
	/// </summary>
	static IEnumerator Tanner_Dancers(){

		int pixType = 0;
		Vector2 pixPos = Vector2.zero;
		int pixWeap = 0;
		// Random.Range(8, 11) gives 8 to 10. The loop condition uses <= below, so 9 to 11 dancers
		// are spawned.
		int randNumOfDancers = Random.Range (8, 11);
		float bulletSpeed = 3;
		float fireRate = 2.0f;

		int getSide = 0;
		float pixSpeed = 0.0f;
		int numOfPoints = 0;

		// Eleven slots are enough for the dance points. When numOfPoints is 4, the highest slot
		// the inner loop writes is 9.
		float[] curDancePoint = new float[11];
		Vector2 curZone = Vector2.zero;
		// The eight zones are drawn once, so all dancers in the wave pick their points from the
		// same eight spots. The upper four sit at y 0 to 4, and their x ranges run from left to
		// right, for example -9 to -5 for zone1.
		Vector2 zone1 = new Vector2 ((float)Random.Range (-9, -4), (float)Random.Range (0, 5));
		Vector2 zone2 = new Vector2 ((float)Random.Range (-5, 0), (float)Random.Range (0, 5));
		Vector2 zone3 = new Vector2 ((float)Random.Range (0, 5), (float)Random.Range (0, 5));
		Vector2 zone4 = new Vector2 ((float)Random.Range (0, 9), (float)Random.Range (0, 5));

		Vector2 zone5 = new Vector2 ((float)Random.Range (-9, -4), (float)Random.Range (0, -5));
		Vector2 zone6 = new Vector2 ((float)Random.Range (-4, 0), (float)Random.Range (0, -5));
		Vector2 zone7 = new Vector2 ((float)Random.Range (0, 4), (float)Random.Range (0, -5));
		Vector2 zone8 = new Vector2 ((float)Random.Range (4, 9), (float)Random.Range (0, -5));

		for (int each = 0; each <= randNumOfDancers; each++) {

			// The value is 1 to 4, and each one sets pixPos. The choices are top (y 6), right (x
			// 9), bottom (y -6) and left (x -9), with a random coordinate along that edge.
			getSide = Random.Range (1, 5);
			if (getSide == 1) {pixPos = new Vector2 ((float)Random.Range (-9, 8), 6);}
			if (getSide == 2) {pixPos = new Vector2 (9, (float)Random.Range (-4, 4));}
			if (getSide == 3) {pixPos = new Vector2 ((float)Random.Range (-8, 8), -6);}
			if (getSide == 4) {pixPos = new Vector2 (-9, (float)Random.Range (-4, 4));}

			// The value is 2 to 4 points. Speed grows with it, so 3 points gives 3 × 1.15 = 3.45.
			numOfPoints = Random.Range (2, 5);
			pixSpeed = numOfPoints * 1.15f;


			// Each pass stores one zone's x and y in two consecutive slots and moves dancePoints
			// forward by two. With numOfPoints 2, the passes start at 0, 2 and 4. Slots 0 to
			// 2·numOfPoints−1 are always written on this dancer's pass, so no stale values from an
			// earlier dancer are read below.
			for (int dancePoints = 0; dancePoints <= (numOfPoints*2); dancePoints++) {

				int genRandZone = Random.Range (1, 9);
				if (genRandZone == 1) {curZone = zone1;}
				if (genRandZone == 2) {curZone = zone2;}
				if (genRandZone == 3) {curZone = zone3;}
				if (genRandZone == 4) {curZone = zone4;}

				if (genRandZone == 5) {curZone = zone5;}
				if (genRandZone == 6) {curZone = zone6;}
				if (genRandZone == 7) {curZone = zone7;}
				if (genRandZone == 8) {curZone = zone8;}

				curDancePoint [dancePoints] = curZone.x;
				dancePoints++;
				curDancePoint [dancePoints] = curZone.y;

			}

			// The value is 0 to 9. Only 8 or 9 selects type 7, so roughly one dancer in five is
			// type 7 and the rest are type 6.
			int genPixType = Random.Range (0, 10);

			if (genPixType > 7) {
				pixType = 7;
			} 
			if (genPixType <= 7) {
				pixType = 6;
			} 

			// The value is 1 to 3, and each one sets a weapon with its own bullet speed and fire
			// rate. Weapon 917, for example, pairs slow bullets (1.5) with fire rate 4.5.
			int genWeaponType = Random.Range (1, 4);

			if (genWeaponType == 1) {
				pixWeap = 917;
				bulletSpeed = 1.5f;
				fireRate = 4.5f;
			} 
			if (genWeaponType == 2) {
				pixWeap = 918;
				bulletSpeed = 3.5f;
				fireRate = 2.5f;
			} 
			if (genWeaponType == 3) {
				pixWeap = 919;
				bulletSpeed = 3.0f;
				fireRate = 2.5f;
			}

			// The dancer's movement values are the point count, the speed, the spawn position
			// negated, and then exactly numOfPoints x,y pairs. A dancer spawned at (9, 2), for
			// instance, gets -9 and -2.
			Enemy te = lonePix.spawn (pixType, pixPos, -Vector2.right, 11,pixWeap);
			te.setFireRateAll (fireRate);
			te.setBulSpdAll (bulletSpeed);

			if(numOfPoints == 2)	{te.setMVs (new float[]{ numOfPoints,pixSpeed, -pixPos.x,-pixPos.y, curDancePoint [0], curDancePoint [1],curDancePoint [2], curDancePoint [3]});	}
			if(numOfPoints == 3)	{te.setMVs (new float[]{ numOfPoints,pixSpeed, -pixPos.x,-pixPos.y, curDancePoint [0], curDancePoint [1],curDancePoint [2], curDancePoint [3],curDancePoint [4], curDancePoint [5]});	}
			if(numOfPoints == 4)	{te.setMVs (new float[]{ numOfPoints,pixSpeed, -pixPos.x,-pixPos.y, curDancePoint [0], curDancePoint [1],curDancePoint [2], curDancePoint [3],curDancePoint [4], curDancePoint [5],curDancePoint [6], curDancePoint [7]});	}

			te.activate ();

			float rotSpeed = 15f;

			// The value is 1 to 5. Cases 1 to 3 add two escorts 0.75 to the right and left, while
			// cases 4 and 5 add a three-enemy triangle. Cases 2 and 3 spawn the same type-0 pair,
			// so that layout comes up twice as often as the others.
			int numOfRotators = Random.Range (1, 6);

			Enemy e;

			// Every escort uses rotSpeed as its fourth movement value and is given te as
			// targetEnemy before activate.
			if (numOfRotators == 1) {

				e = lonePix.spawn (2, new Vector2 (pixPos.x + 0.75f, pixPos.y), Vector2.zero, 7);
				e.setMVs (new float[]{ 0.5f, 25, 0,rotSpeed });
				e.targetEnemy = te;
				e.activate ();

				e = lonePix.spawn (2, new Vector2 (pixPos.x - 0.75f, pixPos.y), Vector2.zero, 7);
				e.setMVs (new float[]{ 0.5f, 25,0, rotSpeed });
				e.targetEnemy = te;
				e.activate ();


			}
			if (numOfRotators == 2) {

				e = lonePix.spawn (0, new Vector2 (pixPos.x + 0.75f, pixPos.y), Vector2.zero, 7);
				e.setMVs (new float[]{ 0.5f, 25,0 ,rotSpeed});
				e.targetEnemy = te;
				e.activate ();

				e = lonePix.spawn (0, new Vector2 (pixPos.x - 0.75f, pixPos.y), Vector2.zero, 7);
				e.setMVs (new float[]{ 0.5f, 25, 0,rotSpeed});
				e.targetEnemy = te;
				e.activate ();


			}

			if (numOfRotators == 3) {

				e = lonePix.spawn (0, new Vector2 (pixPos.x + 0.75f, pixPos.y), Vector2.zero, 7);
				e.setMVs (new float[]{ 0.5f, 25,0 ,rotSpeed});
				e.targetEnemy = te;
				e.activate ();

				e = lonePix.spawn (0, new Vector2 (pixPos.x - 0.75f, pixPos.y), Vector2.zero, 7);
				e.setMVs (new float[]{ 0.5f,  25, 0,rotSpeed});
				e.targetEnemy = te;
				e.activate ();


			}

			if (numOfRotators == 4) {

				e = lonePix.spawn (0, new Vector2 (pixPos.x + 0.75f, pixPos.y), Vector2.zero, 7);
				e.setMVs (new float[]{ 0.5f, 25, 0 ,rotSpeed});
				e.targetEnemy = te;
				e.activate ();

				e = lonePix.spawn (3, new Vector2 (pixPos.x - 0.5f, pixPos.y+0.75f), Vector2.zero, 7);
				e.setMVs (new float[]{ 0.5f, 25,0 ,rotSpeed});
				e.targetEnemy = te;
				e.activate ();

				e = lonePix.spawn (0, new Vector2 (pixPos.x-0.5f ,pixPos.y-0.75f), Vector2.zero, 7);
				e.setMVs (new float[]{ 0.5f,  25,0, rotSpeed});
				e.targetEnemy = te;
				e.activate ();


			}
			if (numOfRotators == 5) {

				e = lonePix.spawn (7, new Vector2 (pixPos.x+0.5f, pixPos.y), Vector2.zero, 7);
				e.setMVs (new float[]{ 0.5f, 25,0 ,rotSpeed});
				e.targetEnemy = te;
				e.activate ();

				e = lonePix.spawn (3, new Vector2 (pixPos.x-0.5f, pixPos.y+0.75f), Vector2.zero, 7);
				e.setMVs (new float[]{ 0.5f,25,0 ,rotSpeed});
				e.targetEnemy = te;
				e.activate ();

				e = lonePix.spawn (7, new Vector2 (pixPos.x - 0.5f, pixPos.y-0.75f), Vector2.zero, 7);
				e.setMVs (new float[]{ 0.5f, 25,0,rotSpeed });
				e.targetEnemy = te;
				e.activate ();

			}

			// The next dancer is spawned 0.25 seconds after this one.
			yield return new WaitForSeconds (0.25f);
		}

		yield break;
	}	

}
