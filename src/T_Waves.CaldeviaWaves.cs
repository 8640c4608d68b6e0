/*
 * Each static coroutine places one or more numbered patterns through pix.placePattern, giving each
 * a spawn position, a direction and sometimes extra numeric arguments, and most of them then call
 * wm.nextWave with a number. Routines that pause use yield return new WaitForSeconds, so they only
 * move forward when run as Unity coroutines, and their nextWave call comes after all of their
 * waits. Routines without waits place everything and call nextWave in the same step. Randomness
 * comes from UnityEngine.Random.Range: its int overload excludes the upper bound and its float
 * overload includes it, and this decides which switch cases can be reached. The routine that
 * places pattern 910 sets a colour mode, calls DungeonMaster.dm.bossWave and makes no nextWave
 * call.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class T_Waves : MonoBehaviour {
	//
	//
	// Start Waves Here! - entry number 901
	//

	static IEnumerator Caldevia_spNinja () {
		// Pattern 901 goes at the origin first, and the 2 second wait makes the random edge pair
		// below always appear after it.
		pix.placePattern(901, new Vector2(0,0), Vector2.zero);
		yield return new WaitForSeconds(2);
		// genSpawn is 1 to 4, so one of the four cases always runs, placing two 925 patterns on
		// different edges, each aimed inward: case 1 top and bottom, case 2 right and left, case 3
		// top and left, case 4 right and bottom. Random.Range(-7,7) gives an x of -7 to 6, and
		// Random.Range(-4,4) gives a side y of -4 to 3.
		int genSpawn = Random.Range(1, 5);
		switch(genSpawn){
			case 1: 
				pix.placePattern(925, new Vector2(Random.Range(-7,7), 7), -Vector2.up, 1, 2f);
				pix.placePattern(925, new Vector2(Random.Range(-7,7), -7), Vector2.up, 1, 2f);
				break;
			case 2:
				pix.placePattern(925, new Vector2(7, Random.Range(-4,4)), -Vector2.right, 1, 2f);
				pix.placePattern(925, new Vector2(-7, Random.Range(-4,4)), Vector2.right, 1, 2f);
				break;
			case 3: 
				pix.placePattern(925, new Vector2(Random.Range(-7,7), 7), -Vector2.up, 1, 2f);
				pix.placePattern(925, new Vector2(-7, Random.Range(-4,4)), Vector2.right, 1, 2f);
				break;
			case 4: 
				pix.placePattern(925, new Vector2(7, Random.Range(-4,4)), -Vector2.right, 1, 2f);
				pix.placePattern(925, new Vector2(Random.Range(-7,7), -7), Vector2.up, 1, 2f);
				break;
			default:
				break;
		}
		// Reached 2 seconds after the coroutine starts, since that is its only wait.
		wm.nextWave(8);

		yield break;
	}




	//
	//
	//		Bee Wave Spawn
	//
	//

	static IEnumerator Caldevia_spBees(){
		// variation is 0 or 1. The else branch handles 0 and mirrors branch 1 by flipping the sign
		// of each y for the 902 placements and each x for the 907 placements.
		int variation = Random.Range (0,2);

		// Sequence: a 902 pair enters from left and right at opposite heights, 2 seconds later a
		// 907 pair comes from top and bottom, and 1 second after that the same 902 pair repeats.
		if(variation == 1){
			pix.placePattern(902, new Vector2(-10, 2.5f), Vector2.right);
			pix.placePattern(902, new Vector2(10, -2.5f), -Vector2.right);

			yield return new WaitForSeconds(2);

			pix.placePattern(907, new Vector2(4.5f, 6f), new Vector2(0, -1));
			pix.placePattern(907, new Vector2(-4.5f, -6f), new Vector2(0, 1));

			yield return new WaitForSeconds(1);

			pix.placePattern(902, new Vector2(-10, 2.5f), Vector2.right);
			pix.placePattern(902, new Vector2(10, -2.5f), -Vector2.right);
		}else{
			pix.placePattern(902, new Vector2(-10, -2.5f), Vector2.right);
			pix.placePattern(902, new Vector2(10, 2.5f), -Vector2.right);

			yield return new WaitForSeconds(2);

			pix.placePattern(907, new Vector2(-4.5f, 6f), new Vector2(0, -1));
			pix.placePattern(907, new Vector2(4.5f, -6f), new Vector2(0, 1));

			yield return new WaitForSeconds(1);

			pix.placePattern(902, new Vector2(-10, -2.5f), Vector2.right);
			pix.placePattern(902, new Vector2(10, 2.5f), -Vector2.right);
		}
		// Called 3 seconds in, after both waits.
		wm.nextWave(10);
		yield break;
	}


	//
	//
	//		Bomb wave spawns
	//
	//

	static IEnumerator Caldevia_spBombs(){
		// Places the pattern and calls nextWave(8.5f) with no wait. The hard variant below differs
		// only in its pattern number.
		pix.placePattern(904, new Vector2(0,0), new Vector2 (0, 0));
		wm.nextWave(8.5f);
		yield break;
	}
	static IEnumerator Caldevia_spBombsHard(){
		pix.placePattern(937, new Vector2(0,0), new Vector2 (0, 0));
		wm.nextWave(8.5f);
		yield break;
	}
	//
	//
	//		Flood Lines Wave
	//
	//

	static IEnumerator Caldevia_spFlood(){
		// The last argument, 1 here and 2 in spHardFlood, is the only difference between the two
		// routines.
		pix.placePattern (905, new Vector2 (0, 0), new Vector2 (0, 0), 0, 1);
		wm.nextWave(10);
		yield break;
	}
	//
	//		HardFlood Lines Wave
	//
	//
	static IEnumerator Caldevia_spHardFlood(){
		pix.placePattern (905, new Vector2 (0, 0), new Vector2 (0, 0), 0, 2);
		wm.nextWave(10);
		yield break;
	}

	//
	//
	//		Circle Rain Wave
	//
	//

	static IEnumerator Caldevia_spCircleRain(){
		// One placement at the origin with zero direction, then nextWave(10) in the same step.
		pix.placePattern (906, new Vector2 (0, 0), new Vector2 (0, 0));
		wm.nextWave(10);
		yield break;
	}

	//
	//
	//		Star Strips Wave!
	//
	//


	static IEnumerator Caldevia_spStarStrips(){
		// randPattern is 1 to 4, so one of the four cases runs each time.
		int randPattern = Random.Range (1, 5);
		switch(randPattern){
			case 1: //left
				// Five strips start above the screen at heights 6 to 11 and all move straight
				// down, so they arrive staggered. A diagonal strip from the right follows after 1
				// second.
				pix.placePattern (908, new Vector2 (0, 6), -Vector2.up);
				pix.placePattern (908, new Vector2 (2, 8), -Vector2.up);
				pix.placePattern (908, new Vector2 (-3, 11), -Vector2.up);
				pix.placePattern (908, new Vector2 (-7, 7.5f), -Vector2.up);
				pix.placePattern (908, new Vector2 (4, 8), -Vector2.up);

				yield return new WaitForSeconds (1f);

				pix.placePattern (908, new Vector2 (10, 6), new Vector2 (-1, -1));


				break;
			case 2: //up-left
				// Six strips are placed together with no wait: two diagonals from the lower left,
				// one moving up, one moving left, one diagonal from the upper right and one moving
				// right.
				pix.placePattern (908, new Vector2 (-10, -7.5f), new Vector2 (1, 1));
				pix.placePattern (908, new Vector2 (-10, -6), new Vector2 (1, 1));
				pix.placePattern (908, new Vector2 (2, -6), Vector2.up);
				pix.placePattern (908, new Vector2 (10, -4), -Vector2.right);

				pix.placePattern (908, new Vector2 (10, 6), new Vector2 (-1, -1));
				pix.placePattern (908, new Vector2 (-10, 4), Vector2.right);

				break;
			case 3: //left-up
				// Four strips come from the left, lower right, top and lower left, all placed at
				// once. The default branch repeats this same set.
				pix.placePattern (908, new Vector2 (-10, 0), Vector2.right);
				pix.placePattern (908, new Vector2 (10, -6), new Vector2(-1, 1));
				pix.placePattern (908, new Vector2 (0, 6), -Vector2.up);
				pix.placePattern (908, new Vector2 (-10, -6), new Vector2 (1, 1));

				break;
			case 4: //down

				// A close vertical mirror of case 1: five strips below the screen move up, then
				// after 1 second a diagonal comes from the lower left.
				pix.placePattern (908, new Vector2 (0, -6), Vector2.up);
				pix.placePattern (908, new Vector2 (2, -8), Vector2.up);
				pix.placePattern (908, new Vector2 (-3, -10), Vector2.up);
				pix.placePattern (908, new Vector2 (-7, -7.5f), Vector2.up);
				pix.placePattern (908, new Vector2 (4, -8), Vector2.up);

				yield return new WaitForSeconds (1f);

				pix.placePattern (908, new Vector2 (-10, -6), new Vector2 (1, 1));


				break;
			default:
				pix.placePattern (908, new Vector2 (-10, 0), Vector2.right);
				pix.placePattern (908, new Vector2 (10, -6), new Vector2(-1, 1));
				pix.placePattern (908, new Vector2 (0, 6), -Vector2.up);
				pix.placePattern (908, new Vector2 (-10, -6), new Vector2 (1, 1));
				break;
		}
		// Runs 1 second in for cases 1 and 4 and at once for the other cases.
		wm.nextWave (12);
		yield break;
	}

	//
	//
	//		Void Weaver's Boss Battle Wave
	//
	//
	static IEnumerator Caldevia_spVoidWeaver(){
		// Colour mode and bossWave are both set before the 3 second wait, so they take effect
		// before pattern 910 is placed.
		DungeonMaster.dm.setColorMode(8);
		DungeonMaster.dm.bossWave (0);
		yield return new WaitForSeconds(3);
		pix.placePattern (910, new Vector2 (0, 0), new Vector2(0,0));
		yield break;
	}
	//
	//
	//		Rotissimo's Boss Battle
	//
	//
	static IEnumerator Caldevia_spRotissimo(){
		// nextWave(50) is called right after pattern 920 is placed, with no wait.
		pix.placePattern (920, new Vector2 (0, 0), new Vector2(0,0));
		wm.nextWave (50);
		yield break;
	}
	//
	//
	//		Shotgunners
	//
	//
	static IEnumerator Caldevia_spShotgunners(){
		// Four 925 spawns, one per side, each at a random position from small int ranges and aimed
		// inward. For example, Random.Range(+10,+12) yields 10 or 11.
		pix.placePattern (925,
			new Vector2 (Random.Range (+10, +12), Random.Range (-2, -5)),
			-Vector2.right,
			1,
			1.5f);
		pix.placePattern (925,
			new Vector2 (Random.Range (-10, -12), Random.Range (+2, +5)),
			Vector2.right,
			1,
			1.5f);
		pix.placePattern (925,
			new Vector2 (Random.Range (-5, -7), Random.Range (-6, -8)),
			Vector2.up,
			1,
			1.5f);
		pix.placePattern (925,
			new Vector2 (Random.Range (+5, +7), Random.Range (+6, +8)),
			-Vector2.up,
			1,
			1.5f);
		// pos and dir are reassigned on each pass. RandSpawn 1 to 4 covers all four ifs, so each
		// pass spawns at one of four fixed edge midpoints aimed inward. The two passes draw
		// independently and can pick the same edge, which places two 925 patterns at the same
		// point.
		Vector2 pos = new Vector2(0,0);
		Vector2 dir = new Vector2(0,0);
		for(var i = 0; i < 2; i++){
			int RandSpawn = Random.Range(1, 5);
			if(RandSpawn == 1){
				pos = new Vector2(10, 0);
				dir = -Vector2.right;
			}
			if(RandSpawn == 2){
				pos = new Vector2(0, 8);
				dir = -Vector2.up;
			}
			if(RandSpawn == 3){
				pos = new Vector2(0, -8);
				dir = Vector2.up;
			}
			if(RandSpawn == 4){
				pos = new Vector2(-10, 0);
				dir = Vector2.right;
			}
			pix.placePattern (925, pos, dir, 1, 1.5f);
		}
		// After this 1 second wait, the 999 and 998 pairs spawn near the left and right edges.
		// Their y comes from Random.Range(-3,3), which gives -3 to 2.
		yield return new WaitForSeconds (1);

		// (999,pos,dir,numLoops, pellets, bulletVel, angleRotation)
		pix.placePattern (999,
			new Vector2(Random.Range(9, 11), Random.Range(-3, 3)),
			-Vector2.right,
			0, 7 , 2);
		pix.placePattern (999,
			new Vector2(Random.Range(-9, -11), Random.Range(-3, 3)),
			Vector2.right,
			0, 7 , 2);
		// (998,pos,dir,numLoops, pellets, bulletVel, angleRotation)
		pix.placePattern (998,
			new Vector2(Random.Range(9, 11), Random.Range(-3, 3)),
			-Vector2.right,
			0, 3, 2);
		pix.placePattern (998,
			new Vector2(Random.Range(-9, -11), Random.Range(-3, 3)),
			Vector2.right,
			0, 3, 2);
		// Called 1 second in.
		wm.nextWave (10);
		yield break;
	}

	//
	//
	//		Mainly Proof of concept right now ":D
	//
	//

	static IEnumerator Caldevia_spSpirals (){
		// The 926, 927, 928 and 934 routines each place one pattern at the origin with zero
		// direction and call nextWave at once. They differ only in the pattern number and the
		// nextWave value.
		pix.placePattern (926,Vector2.zero,Vector2.zero);
		wm.nextWave(10);

		
		yield break;
	}

	static IEnumerator Caldevia_spDancers (){
		pix.placePattern (927,Vector2.zero,Vector2.zero);
		wm.nextWave(11);

		
		yield break;
	}

	static IEnumerator Caldevia_spSideSquares (){
		pix.placePattern (928,Vector2.zero,Vector2.zero);
		wm.nextWave(9);

		
		yield break;
	}

	static IEnumerator Caldevia_spDiamondDouble (){
		
		// genRandDirection is 1 to 3 and picks one of three direction sets. genRandTurn is 1 or 2
		// and picks the spawn order.
		int genRandDirection = Random.Range(1,4);
		int genRandTurn = Random.Range(1,3);

		// Every set keeps the same slot order: slot 0 moves toward +x and is used from x = -10,
		// slot 1 toward -x from x = 10, slot 2 toward -y from y = 6, and slot 3 toward +y from y =
		// -6. Sets 1 and 2 tilt these by 0.5 in opposite senses, and set 3 is axis-aligned with
		// length 2. Reordering entries would aim a pattern away from the centre.
		Vector2[] directions = new Vector2[4]{Vector2.zero,Vector2.zero,Vector2.zero,Vector2.zero};

		Vector2[] directions1 = new Vector2[4]
		{
			new Vector2(2,-.5f),
			new Vector2(-2,.5f),
			new Vector2(-.5f,-2),
			new Vector2(.5f,2)
		};

		Vector2[] directions2 = new Vector2[4]
		{
			new Vector2(2,.5f),
			new Vector2(-2,-.5f),
			new Vector2(.5f,-2),
			new Vector2(-.5f,2)
		};

		Vector2[] directions3 = new Vector2[4]
		{
			Vector2.right * 2,
			-Vector2.right * 2,
			-Vector2.up * 2,
			Vector2.up * 2
		};


		// Copies the chosen set into directions element by element. The final else covers value 3.
		if(genRandDirection == 1){
			for(int index = 0; index < directions.Length; index++){
				directions[index] = directions1[index];
			}
		}else if(genRandDirection == 2){
			for(int index = 0; index < directions.Length; index++){
				directions[index] = directions2[index];
			}
		}else{
			for(int index = 0; index < directions.Length; index++){
				directions[index] = directions3[index];
			}
		}


		// Each turn places four pairs: horizontal pair, 0.75 s wait, vertical pair, 2 s wait,
		// horizontal pair, 0.75 s wait, vertical pair. Turn 1 uses the inner offsets (y ±1, x ±2)
		// first and the outer ones (y ±3, x ±4) second, and turn 2 reverses that. The last
		// argument stays 4, 2, 1, 3 for slots 0 to 3 in both turns.
		if(genRandTurn == 1){ 
			// print writes the turn label and the first direction to the Unity console.
			print("gen 1");
			print(directions[0]);
			pix.placePattern(929,new Vector2(-10,-1),directions[0],0,4);
			pix.placePattern(929,new Vector2(10,1),directions[1],0,2);
			yield return new WaitForSeconds(0.75f);
			pix.placePattern(929,new Vector2(-2,6),directions[2],0,1);
			pix.placePattern(929,new Vector2(2,-6),directions[3],0,3);
			yield return new WaitForSeconds(2f);
			pix.placePattern(929,new Vector2(-10,-3),directions[0],0,4);
			pix.placePattern(929,new Vector2(10,3),directions[1],0,2);
			yield return new WaitForSeconds(0.75f);
			pix.placePattern(929,new Vector2(-4,6),directions[2],0,1);
			pix.placePattern(929,new Vector2(4,-6),directions[3],0,3);
		}

		if(genRandTurn == 2){
			print("gen 2");
			print(directions[0]);
			pix.placePattern(929,new Vector2(-10,-3),directions[0],0,4);
			pix.placePattern(929,new Vector2(10,3),directions[1],0,2);
			yield return new WaitForSeconds(0.75f);
			pix.placePattern(929,new Vector2(-4,6),directions[2],0,1);
			pix.placePattern(929,new Vector2(4,-6),directions[3],0,3);
			yield return new WaitForSeconds(2);
			pix.placePattern(929,new Vector2(-10,-1),directions[0],0,4);
			pix.placePattern(929,new Vector2(10,1),directions[1],0,2);
			yield return new WaitForSeconds(0.75f);
			pix.placePattern(929,new Vector2(-2,6),directions[2],0,1);
			pix.placePattern(929,new Vector2(2,-6),directions[3],0,3);
		}
		

		

		
		// Reached 3.5 seconds after start: 0.75 + 2 + 0.75.
		wm.nextWave(8);

		
		yield break;
	}

	static IEnumerator Caldevia_spBulletTunnel (){
		// spawnTunnelLocation is 1 to 4, so one case always sets all four positions and dir. Case
		// 2 negates the y values of case 1, case 4 negates the x values, and case 3 negates both.
		// dir is flipped to match, so it points from the corner cluster toward the centre.
		int spawnTunnelLocation = Random.Range(1,5);
		Vector2 pos1 = Vector2.zero;
		Vector2 pos2 = Vector2.zero;
		Vector2 pos3 = Vector2.zero;
		Vector2 pos4 = Vector2.zero;
		Vector2 dir = Vector2.zero;
		switch(spawnTunnelLocation){
			case 1: // left-up
				pos1 = new Vector2(10,9);
				pos2 = new Vector2(8,13);
				pos3 = new Vector2(10,3);
				pos4 = new Vector2(7,17);
				dir = new Vector2 (-1, -1);
				break;
			case 2: // right-up
				pos1 = new Vector2(10,-9);
				pos2 = new Vector2(8,-13);
				pos3 = new Vector2(10,-3);
				pos4 = new Vector2(7,-17);
				dir = new Vector2 (-1, 1);
				break;
			case 3:	// right-down
				pos1 = new Vector2(-10,-9);
				pos2 = new Vector2(-8,-13);
				pos3 = new Vector2(-10,-3);
				pos4 = new Vector2(-7,-17);
				dir = new Vector2 (1, 1);
				break;
			case 4: // left-down
				pos1 = new Vector2(-10,9);
				pos2 = new Vector2(-8,13);
				pos3 = new Vector2(-10,3);
				pos4 = new Vector2(-7,17);
				dir = new Vector2 (1, -1);
				break;
			default:
				break;
		}
		// 930 is placed at all four positions first. The later 915 and 917 placements reuse the
		// same positions and dir.
		pix.placePattern(930, pos1, dir, 0, 1.0f);
		pix.placePattern(930, pos2, dir, 0, 1.0f);
		pix.placePattern(930, pos3, dir, 0, 1.0f);
		pix.placePattern(930, pos4, dir, 0, 1.0f);


		// Nine waits follow, most with float Random.Range bounds, which are inclusive. The total
		// time before nextWave ranges from 5.5 s with every minimum to 9 s with every maximum.
		yield return new WaitForSeconds (.75f);
		pix.placePattern (915, pos1, dir, 0, 1, 1, 3.5f);
		yield return new WaitForSeconds (Random.Range(.75f, 1f));
		pix.placePattern (917, pos3, dir, 0, 1, 1, 3.5f);
		pix.placePattern (915, pos2, dir, 0, 1, 1, 3.5f);
		pix.placePattern (917, pos1, dir, 0, 1, 1, 3.5f);
		yield return new WaitForSeconds (Random.Range(.5f, 1f));

		// Random.Range(0,2) is the int overload here, so this argument is 0 or 1 and is drawn
		// separately for each placement.
		pix.placePattern (917, pos2, dir, 0, 1, Random.Range(0,2), 3.5f);
		pix.placePattern (917, pos4, dir, 0, 1, Random.Range(0,2), 3.5f);
		yield return new WaitForSeconds (Random.Range(.5f, 1f));

		pix.placePattern (915, pos1, dir, 0, 1, 1, 3.5f);
		pix.placePattern (915, pos3, dir, 0, 1, 1, 3.5f);
		yield return new WaitForSeconds (Random.Range(.75f, 1.25f));

		pix.placePattern (917, pos2, dir, 0, 1, Random.Range(0,2), 3.5f);
		pix.placePattern (917, pos4, dir, 0, 1, Random.Range(0,2), 3.5f);
		yield return new WaitForSeconds (Random.Range(.5f, 1f));

		pix.placePattern (917, pos3, dir, 0, 1, Random.Range(0,2), 3.5f);
		pix.placePattern (917, pos4, dir, 0, 1, Random.Range(0,2), 3.5f);
		yield return new WaitForSeconds (Random.Range(.5f, 1f));

		pix.placePattern (915, pos2, dir, 0, 1, Random.Range(0,2), 3.5f);
		pix.placePattern (917, pos1, dir, 0, 1, Random.Range(0,2), 3.5f);
		pix.placePattern (915, pos3, dir, 0, 1, Random.Range(0,2), 3.5f);
		yield return new WaitForSeconds (Random.Range(.5f, 1f));

		pix.placePattern (917, pos1, dir, 0, 1, Random.Range(0,2), 3.5f);
		pix.placePattern (917, pos4, dir, 0, 1, Random.Range(0,2), 3.5f);
		yield return new WaitForSeconds (Random.Range(.75f, 1f));

		pix.placePattern (917, pos2, dir, 0, 1, 1, 3.5f);
		pix.placePattern (915, pos3, dir, 0, 1, 1, 3.5f);
		pix.placePattern (917, pos4, dir, 0, 1, Random.Range(0,2), 3.5f);
		// nextWave(3) comes after all the waits, so it runs 5.5 to 9 seconds after start.
		wm.nextWave (3);
		yield break;
	}
	static IEnumerator Caldevia_spDiamondDoubleHard (){
		// Same structure as spDiamondDouble, but with pattern 931, 1.75 second gaps instead of
		// 0.75, and no console output.
		int genRandDirection = Random.Range(1,4);
		int genRandTurn = Random.Range(1,3);

		Vector2[] directions = new Vector2[4]{Vector2.zero,Vector2.zero,Vector2.zero,Vector2.zero};

		Vector2[] directions1 = new Vector2[4]
		{
			new Vector2(2,-.5f),
			new Vector2(-2,.5f),
			new Vector2(-.5f,-2),
			new Vector2(.5f,2)
		};

		Vector2[] directions2 = new Vector2[4]
		{
			new Vector2(2,.5f),
			new Vector2(-2,-.5f),
			new Vector2(.5f,-2),
			new Vector2(-.5f,2)
		};

		Vector2[] directions3 = new Vector2[4]
		{
			Vector2.right * 2,
			-Vector2.right * 2,
			-Vector2.up * 2,
			Vector2.up * 2
		};


		if(genRandDirection == 1){
			for(int index = 0; index < directions.Length; index++){
				directions[index] = directions1[index];
			}
		}else if(genRandDirection == 2){
			for(int index = 0; index < directions.Length; index++){
				directions[index] = directions2[index];
			}
		}else{
			for(int index = 0; index < directions.Length; index++){
				directions[index] = directions3[index];
			}
		}


		if(genRandTurn == 1){ 
			pix.placePattern(931,new Vector2(-10,-1),directions[0],0,4);
			pix.placePattern(931,new Vector2(10,1),directions[1],0,2);
			yield return new WaitForSeconds(1.75f);
			pix.placePattern(931,new Vector2(-2,6),directions[2],0,1);
			pix.placePattern(931,new Vector2(2,-6),directions[3],0,3);
			yield return new WaitForSeconds(2f);
			pix.placePattern(931,new Vector2(-10,-3),directions[0],0,4);
			pix.placePattern(931,new Vector2(10,3),directions[1],0,2);
			yield return new WaitForSeconds(1.75f);
			pix.placePattern(931,new Vector2(-4,6),directions[2],0,1);
			pix.placePattern(931,new Vector2(4,-6),directions[3],0,3);

		}

		if(genRandTurn == 2){
			pix.placePattern(931,new Vector2(-10,-3),directions[0],0,4);
			pix.placePattern(931,new Vector2(10,3),directions[1],0,2);
			yield return new WaitForSeconds(1.75f);
			pix.placePattern(931,new Vector2(-4,6),directions[2],0,1);
			pix.placePattern(931,new Vector2(4,-6),directions[3],0,3);
			yield return new WaitForSeconds(2);
			pix.placePattern(931,new Vector2(-10,-1),directions[0],0,4);
			pix.placePattern(931,new Vector2(10,1),directions[1],0,2);
			yield return new WaitForSeconds(1.75f);
			pix.placePattern(931,new Vector2(-2,6),directions[2],0,1);
			pix.placePattern(931,new Vector2(2,-6),directions[3],0,3);
		}
		
		// Reached 5.5 seconds after start: 1.75 + 2 + 1.75.
		wm.nextWave(6);

		
		yield break;
	}

	static IEnumerator Caldevia_spEasyVees (){
		// numOfSpawns is 5 to 10. Each pass places 932 with a last argument from 1 to 8 and then
		// waits 0.5 s, so nextWave runs 2.5 to 5 seconds in; for example, 7 spawns gives 3.5 s.
		int numOfSpawns = Random.Range(5, 11);
		for(int index = 0; index < numOfSpawns; index++){
			pix.placePattern(932, Vector2.zero, Vector2.zero, 0, Random.Range(1, 9));
			yield return new WaitForSeconds(.5f);
		}
		
		wm.nextWave(3);

		
		yield break;
	}
	static IEnumerator Caldevia_spSnakeWorks (){
		// genSpawnPattern is 1 to 7, matching all seven cases. Each case places 933 three times at
		// once, with three different last arguments from 1 to 6.
		int genSpawnPattern = Random.Range(1, 8);
		switch(genSpawnPattern){
			case 1: 
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,1);
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,4);
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,3);
				break;
			case 2:
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,2);
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,5);
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,3);
				break;
			case 3: 
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,1);
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,3);
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,6);
				break;
			case 4: 
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,4);
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,3);
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,6);
				break;
			case 5: 
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,5);
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,6);
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,2);
				break;
			case 6: 
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,5);
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,4);
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,1);
				break;
			case 7: 
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,1);
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,3);
				pix.placePattern(933,Vector2.zero,Vector2.zero,0,2);
				break;
			default:
				break;
		}
		wm.nextWave(8);

		
		yield break;
	}

	static IEnumerator Caldevia_spSteadyDiamond(){
		// Places the pattern and calls nextWave(10) in the same step.
		pix.placePattern(934,Vector2.zero,Vector2.zero);
		wm.nextWave(10);

		yield break;
	}

}
