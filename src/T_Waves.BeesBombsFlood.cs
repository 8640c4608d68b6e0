/*
 * Spawns scripted enemy formations through static coroutines: each one places enemies with
 * lonePix.spawn, configures them with setMVs and sometimes setFireRateAll or targetEnemy, and then
 * calls activate. Every enemy here is fully configured before its activate call. Some coroutines
 * finish in their first step through an immediate yield break, while others pause with
 * WaitForSeconds between or after batches. Random choices use the integer form of
 * UnityEngine.Random.Range, whose upper bound is exclusive, to pick a side, a pattern or a shooter
 * layout. Positions are either fixed coordinates within about ±10 horizontally and ±6 vertically,
 * or offsets from a passed-in position.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public partial class T_Waves : MonoBehaviour {

	/// <summary>
	/// Lays out five enemies in a row along +x from pos, one to five units away. Each gets the same
	/// anchor data plus a value that steps up by 0.5 with distance. It runs to completion in its
	/// first step, because nothing waits before the yield break.
	/// </summary>
	static IEnumerator Tanner_Swingers ( Vector2 pos, Vector2 dir, int opt1, int opt2, float detail1 ) {
									
		// The direction is scaled before any array is built, so every enemy receives the scaled
		// vector. For example, dir (1,0) becomes (4.25,0), and the enemy at pos+(3,0) receives
		// {pos.x, pos.y, 4.25, 0, 1.5, detail1, opt2}.
		dir *= 4.25f;
				
		Enemy e;
		
		// The first two entries use the four-argument spawn with 0. The last three use 6 with an
		// extra 7. Only the offset and the fifth array value differ between entries: 0.5, 1, 1.5,
		// 2, 2.5.
		e = lonePix.spawn ( 0, (Vector2)(pos+new Vector2(1,0)), Vector2.zero, 8 );
		// opt2 is an int placed into a float array, so it is converted implicitly. The array
		// always stores the original pos, not the spawn position, so all five share one anchor.
		e.setMVs ( new float[]{ pos.x, pos.y, dir.x, dir.y, 0.5f, detail1, opt2 } );
		e.activate();
		
		e = lonePix.spawn ( 0, (Vector2)(pos+new Vector2(2,0)), Vector2.zero, 8 );
		e.setMVs ( new float[]{ pos.x, pos.y, dir.x, dir.y, 1f, detail1, opt2 } );
		e.activate();
		
		// Same array layout as the first two entries; only the spawn arguments change from here
		// on.
		e = lonePix.spawn ( 6, (Vector2)(pos+new Vector2(3,0)), Vector2.zero, 8, 7 );
		e.setMVs ( new float[]{ pos.x, pos.y, dir.x, dir.y, 1.5f, detail1, opt2 } );
		e.activate();
		
		e = lonePix.spawn ( 6, (Vector2)(pos+new Vector2(4,0)), Vector2.zero, 8, 7 );
		e.setMVs ( new float[]{ pos.x, pos.y, dir.x, dir.y, 2f, detail1, opt2 } );
		e.activate();
		
		e = lonePix.spawn ( 6, (Vector2)(pos+new Vector2(5,0)), Vector2.zero, 8, 7 );
		e.setMVs ( new float[]{ pos.x, pos.y, dir.x, dir.y, 2.5f, detail1, opt2 } );
		e.activate();
		
		// Ending without a wait means a caller that yields on this coroutine continues in the same
		// frame.
		yield break;
		
	}
	
	/// <summary>
	/// Picks one of four screen edges, spawns a fixed set of corner enemies, then builds a central
	/// enemy te. Eight more enemies surround te and are linked to it through targetEnemy. The
	/// coroutine then holds for two seconds before finishing.
	/// </summary>
	static IEnumerator Tanner_Ninja ( Vector2 pos, Vector2 dir, int count, int move, int weap ) {
		
		// Range(1, 5) yields 1 to 4, one per switch case, so a case always matches and ninjaPos
		// never keeps its (0,0) default.
		int Quad = Random.Range ( 1, 5 );
		
		Vector2 ninjaPos = new Vector2(0,0);
		Vector2 ninjaPos2 = new Vector2(0,0);
		
		// Each case places ninjaPos on one edge midpoint and ninjaPos2 on the opposite one. For
		// example, case 3 gives ninjaPos (0,-5.5) and ninjaPos2 (0,5.5).
		switch ( Quad ) {
			
		case 1:
			
			ninjaPos2 = new Vector2 ( -9.5f, 0 );
			ninjaPos = new Vector2 ( 9.5f, 0 );
		
			break;
			
		case 2:
		
			ninjaPos2 = new Vector2 ( 9.5f, 0 );
			ninjaPos = new Vector2 ( -9.5f, 0 );
			
			
			break;
			
		case 3:
			
			ninjaPos = new Vector2 ( 0, -5.5f );
			ninjaPos2 = new Vector2 ( 0, 5.5f );
			
			break;
			
		case 4:
			
			ninjaPos2 = new Vector2 ( 0, -5.5f );
			ninjaPos = new Vector2 ( 0, 5.5f );
			
			break;
			
		}
		
		Enemy e;
		
		// Corner spawns at (±10, ±5). Each direction has signs opposite to its position, so it
		// points back toward the centre; (10,5) gets (-1,-1).
		e = lonePix.spawn ( 3, (Vector2)(new Vector2 ( 10, 5 )), new Vector2 ( -1, -1 ) );
		e.activate();
		
		e = lonePix.spawn ( 3, (Vector2)(new Vector2 ( 10, -5 )), new Vector2 ( -1, 1  ) );
		e.activate();
		
		e = lonePix.spawn ( 3, (Vector2)(new Vector2 ( -10, 5 )), new Vector2 ( 1, -1 ) );
		e.activate();
		
		e = lonePix.spawn ( 3, (Vector2)(new Vector2 ( -10, -5 )), new Vector2 ( 1, 1 ) );
		e.activate();
			
		e = lonePix.spawn ( 3, (Vector2)(new Vector2 ( -10, -5 )), new Vector2 ( 1, 1 ) );
		e.activate();
			
		// te must exist before the ring below is built, because each ring enemy stores a reference
		// to it.
		Enemy te = lonePix.spawn ( 3, (Vector2)ninjaPos, Vector2.zero, 900, 412, 2f );
		te.setMVs ( new float[]{ 7f } );
		te.activate();
			
		// The ring sits one unit from ninjaPos on each side. With case 3, that puts enemies at
		// (1,-5.5), (-1,-5.5), (0,-4.5) and (0,-6.5). Type 6 entries take the extra 7 and the
		// array {0.5, 15, 0, 3}.
		e = lonePix.spawn ( 6, (Vector2)(ninjaPos + new Vector2 ( 1, 0 )), new Vector2 ( -1, -1 ), 7, 7 );
		e.setMVs ( new float[]{ 0.5f, 15f, 0f, 3f } );
		// Setting targetEnemy before activate means the link is in place from the enemy's first
		// active moment.
		e.targetEnemy = te;
		e.activate();
			
		e = lonePix.spawn ( 6, (Vector2)(ninjaPos + new Vector2 ( -1, 0 )), new Vector2 ( -1, 1 ), 7, 7 );
		e.setMVs ( new float[]{ 0.5f, 15f, 0f, 3f } );
		e.targetEnemy = te;
		e.activate();
			
		e = lonePix.spawn ( 6, (Vector2)(ninjaPos + new Vector2 ( 0, 1f )), new Vector2 ( -1, -1 ), 7, 7 );
		e.setMVs ( new float[]{ 0.5f, 15f, 0f, 3f } );
		e.targetEnemy = te;
		e.activate();
			
		e = lonePix.spawn ( 6, (Vector2)(ninjaPos + new Vector2 ( 0, -1f )), new Vector2 ( -1, 1 ), 7, 7 );
		e.setMVs ( new float[]{ 0.5f, 15f, 0f, 3f } );
		e.targetEnemy = te;
		e.activate();
			
		// A second ring of four on the same offsets uses spawn type 0 and a different first and
		// last array value. Each is also linked to te, so eight enemies share one target.
		e = lonePix.spawn ( 0, (Vector2)(ninjaPos + new Vector2 ( 1, 0 )), new Vector2 ( -1, -1 ), 7 );
		e.setMVs ( new float[]{ 0.2f, 15f, 0f, 0f } );
		e.targetEnemy = te;
		e.activate();
			
		e = lonePix.spawn ( 0, (Vector2)(ninjaPos + new Vector2 ( -1, 0 )), new Vector2 ( -1, 1 ), 7 );
		e.setMVs ( new float[]{ 0.2f, 15f, 0f, 0f } );
		e.targetEnemy = te;
		e.activate();
			
		e = lonePix.spawn ( 0, (Vector2)(ninjaPos + new Vector2 ( 0, 1f )), new Vector2 ( -1, -1 ), 7 );
		e.setMVs ( new float[]{ 0.2f, 15f, 0f, 0f } );
		e.targetEnemy = te;
		e.activate();
			
		e = lonePix.spawn ( 0, (Vector2)(ninjaPos + new Vector2 ( 0, -1f )), new Vector2 ( -1, 1 ), 7 );
		e.setMVs ( new float[]{ 0.2f, 15f, 0f, 0f } );
		e.targetEnemy = te;
		e.activate();
		
		// The two-second wait keeps this coroutine running after every spawn has happened. A
		// caller that yields on it is therefore held for that time.
		yield return new WaitForSeconds ( 2f );
		
	}
	
	/// <summary>
	/// Builds a seven-enemy V with its point at pos and its arms opening toward +x. Two extra
	/// enemies sit on the centre line at x 0.6 and 1.2. All share dir, a fire rate of 1 and the
	/// array {2, 2, 1.5}.
	/// </summary>
	static IEnumerator Tanner_SideVeeBees ( Vector2 pos, Vector2 dir ) {
		
		Enemy e;
		
		// Arm offsets step by (0.2, 0.4) from the point, giving y values of ±0.8, ±0.4 and 0 at x
		// 0.4, 0.2 and 0.
		e = lonePix.spawn ( 6, (Vector2)(pos+new Vector2(0.4f,0.8f)), dir, 3, 1 );
		e.setFireRateAll( 1f );
		e.setMVs ( new float[]{ 2f, 2f, 1.5f } );
		e.activate();
		
		e = lonePix.spawn ( 6, (Vector2)(pos+new Vector2(0.2f,0.4f)), dir, 3, 1 );
		e.setFireRateAll( 1f );
		e.setMVs ( new float[]{ 2f, 2f, 1.5f } );
		e.activate();
		
		e = lonePix.spawn ( 6, (Vector2)(pos+new Vector2(0,0)), dir, 3, 1 );
		e.setFireRateAll( 1f );
		e.setMVs ( new float[]{ 2f, 2f, 1.5f } );
		e.activate();
		
		// This centre-line entry differs from the arm entries only by 104 in place of 1 as the
		// last spawn argument.
		e = lonePix.spawn ( 6, (Vector2)(pos+new Vector2(1.2f,0)), dir, 3, 104 );
		e.setFireRateAll( 1f );
		e.setMVs ( new float[]{ 2f, 2f, 1.5f } );
		e.activate();
		
		// The type 3 entry uses the shorter spawn form and sits between the point and the 104
		// entry.
		e = lonePix.spawn ( 3, (Vector2)(pos+new Vector2(.6f,0)), dir, 3 );
		e.setFireRateAll( 1f );
		e.setMVs ( new float[]{ 2f, 2f, 1.5f } );
		e.activate();
		
		e = lonePix.spawn ( 6, (Vector2)(pos+new Vector2(0.2f,-0.4f)), dir, 3, 1 );
		e.setFireRateAll( 1f );
		e.setMVs ( new float[]{ 2f, 2f, 1.5f } );
		e.activate();
		
		// setMVs and setFireRateAll run in the opposite order here. Both still come before
		// activate, so the enemy starts with the same settings as the others.
		e = lonePix.spawn ( 6, (Vector2)(pos+new Vector2(0.4f,-0.8f)), dir, 3, 1 );
		e.setMVs ( new float[]{ 2f, 2f, 1.5f } );
		e.setFireRateAll( 1f );
		e.activate();
		
		yield break;
		
	}
	
	/// <summary>
	/// Builds the V from Tanner_SideVeeBees with x and y swapped, so it opens toward +y. The
	/// centre-line enemies sit at y 0.6 and 1.2, and the third array value is 1 instead of 1.5.
	/// </summary>
	static IEnumerator Tanner_TopVeeBees ( Vector2 pos, Vector2 dir ) {
		
		Enemy e;
		
		// Arm offsets mirror across x: (±0.8, 0.4), (±0.4, 0.2) and the point at (0,0).
		e = lonePix.spawn ( 6, (Vector2)(pos+new Vector2(0.8f,0.4f)), dir, 3, 1 );
		e.setFireRateAll( 1f );
		e.setMVs ( new float[]{ 2f, 2f, 1f } );
		e.activate();
		
		e = lonePix.spawn ( 6, (Vector2)(pos+new Vector2(0.4f,0.2f)), dir, 3, 1 );
		e.setFireRateAll( 1f );
		e.setMVs ( new float[]{ 2f, 2f, 1f } );
		e.activate();
		
		e = lonePix.spawn ( 6, (Vector2)(pos+new Vector2(0f,0f)), dir, 3, 1 );
		e.setFireRateAll( 1f );
		e.setMVs ( new float[]{ 2f, 2f, 1f } );
		e.activate();
		
		// The 104 entry sits farthest up the centre line, matching the 1.2 offset used in the side
		// variant.
		e = lonePix.spawn ( 6, (Vector2)(pos+new Vector2(0f,1.2f)), dir, 3, 104 );
		e.setFireRateAll( 1f );
		e.setMVs ( new float[]{ 2f, 2f, 1f } );
		e.activate();
		
		e = lonePix.spawn ( 3, (Vector2)(pos+new Vector2(0f,.6f)), dir, 3 );
		e.setFireRateAll( 1f );
		e.setMVs ( new float[]{ 2f, 2f, 1f } );
		e.activate();
		
		e = lonePix.spawn ( 6, (Vector2)(pos+new Vector2(-0.4f,0.2f)), dir, 3, 1 );
		e.setFireRateAll( 1f );
		e.setMVs ( new float[]{ 2f, 2f, 1f } );
		e.activate();
		
		e = lonePix.spawn ( 6, (Vector2)(pos+new Vector2(-0.8f,0.4f)), dir, 3, 1 );
		e.setMVs ( new float[]{ 2f, 2f, 1f } );
		e.setFireRateAll( 1f );
		e.activate();
		
		yield break;
		
	}
	
	/// <summary>
	/// Runs two timed stages. First it places a three-enemy cluster in each corner; one second
	/// later it places four shooters in one of two layouts. It returns once the second stage is
	/// spawned.
	/// </summary>
	static IEnumerator Tanner_Bombs () {
		
		// Range(0, 2) yields 0 or 1 and picks which spawn types fill the three cluster slots.
		int genPattern = Random.Range ( 0, 2 );
		
		Enemy b;
		
		// Each cluster has one enemy at the corner (±9, ±5), one 0.4 farther out horizontally, and
		// one 0.4 farther out vertically. The first two array values always carry signs pointing
		// toward the centre. For example, at (9,-5) they are (-1,1), (-1,2) and (-2,1).
		if ( genPattern == 0 ) {
			b = lonePix.spawn ( 7, new Vector2 ( -9, -5 ), Vector2.right, 5 );
			// The fifth value, Range(0, 2), is 0 or 1 and is drawn separately for each of the
			// twelve enemies, so clusters in the same call can differ.
			b.setMVs ( new float[]{ 1f, 1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 3, new Vector2 ( -9.4f, -5), Vector2.right, 5 );
			b.setMVs ( new float[]{ 2f, 1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 0, new Vector2 ( -9f, -5.4f), Vector2.right, 5 );
			b.setMVs ( new float[]{ 1f, 2f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
					
			b = lonePix.spawn ( 7, new Vector2 ( -9, 5 ), Vector2.right, 5 );
			b.setMVs ( new float[]{ 1f, -1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 3, new Vector2 ( -9.4f, 5), Vector2.right, 5 );
			b.setMVs ( new float[]{ 2f, -1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 0, new Vector2 ( -9f, 5.4f), Vector2.right, 5 );
			b.setMVs ( new float[]{ 1f, -2f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
					
			b = lonePix.spawn ( 7, new Vector2 ( 9, 5 ), Vector2.right, 5 );
			b.setMVs ( new float[]{ -1f, -1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 3, new Vector2 ( 9.4f, 5), Vector2.right, 5 );
			b.setMVs ( new float[]{ -1f, -2f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 0, new Vector2 ( 9f, 5.4f), Vector2.right, 5 );
			b.setMVs ( new float[]{ -2f, -1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
					
			b = lonePix.spawn ( 7, new Vector2 ( 9, -5 ), Vector2.right, 5 );
			b.setMVs ( new float[]{ -1f, 1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 3, new Vector2 ( 9.4f, -5), Vector2.right, 5 );
			b.setMVs ( new float[]{ -1f, 2f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 0, new Vector2 ( 9f, -5.4f), Vector2.right, 5 );
			b.setMVs ( new float[]{ -2f, 1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();

		} else {
			
			// Same positions and arrays as the first pattern. Only the spawn types change, from 7,
			// 3, 0 to 3, 7, 2 in the same slots.
			b = lonePix.spawn ( 3, new Vector2 ( -9, -5 ), Vector2.right, 5 );
			b.setMVs ( new float[]{ 1f, 1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 7, new Vector2 ( -9.4f, -5), Vector2.right, 5 );
			b.setMVs ( new float[]{ 2f, 1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 2, new Vector2 ( -9f, -5.4f), Vector2.right, 5 );
			b.setMVs ( new float[]{ 1f, 2f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
					
			b = lonePix.spawn ( 3, new Vector2 ( -9, 5 ), Vector2.right, 5 );
			b.setMVs ( new float[]{ 1f, -1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 7, new Vector2 ( -9.4f, 5), Vector2.right, 5 );
			b.setMVs ( new float[]{ 2f, -1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 2, new Vector2 ( -9f, 5.4f), Vector2.right, 5 );
			b.setMVs ( new float[]{ 1f, -2f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
					
			b = lonePix.spawn ( 3, new Vector2 ( 9, 5 ), Vector2.right, 5 );
			b.setMVs ( new float[]{ -1f, -1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 7, new Vector2 ( 9.4f, 5), Vector2.right, 5 );
			b.setMVs ( new float[]{ -1f, -2f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 2, new Vector2 ( 9f, 5.4f), Vector2.right, 5 );
			b.setMVs ( new float[]{ -2f, -1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
					
			b = lonePix.spawn ( 3, new Vector2 ( 9, -5 ), Vector2.right, 5 );
			b.setMVs ( new float[]{ -1f, 1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 7, new Vector2 ( 9.4f, -5), Vector2.right, 5 );
			b.setMVs ( new float[]{ -1f, 2f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
			b = lonePix.spawn ( 2, new Vector2 ( 9f, -5.4f), Vector2.right, 5 );
			b.setMVs ( new float[]{ -2f, 1f, 3f, 2f, Random.Range(0, 2) } );
			b.activate();
		
		}
		
		// The clusters are already active, so this one-second gap separates them from the shooters
		// that follow.
		yield return new WaitForSeconds ( 1f );
		
		// Range(1, 3) gives 1 or 2, choosing between horizontal and vertical shooter layouts.
		int spawnShooters = Random.Range ( 1, 3 );
		
		if ( spawnShooters == 1 ) {
			
			// The horizontal layout places shooters at (±9, ±3). Those on the left face right and
			// those on the right face left, so each pair faces inward.
			b = lonePix.spawn ( 6, (Vector2)new Vector2 ( -9, 3 ), Vector2.right, 903, 102 );
			b.setMVs ( new float[]{ 1.5f } );
			b.activate();
			
			b = lonePix.spawn ( 6, (Vector2)new Vector2 ( -9, -3 ), Vector2.right, 903, 102 );
			b.setMVs ( new float[]{ 1.5f } );
			b.activate();
			
			b = lonePix.spawn ( 6, (Vector2)new Vector2 ( 9, 3 ), -Vector2.right, 903, 102 );
			b.setMVs ( new float[]{ 1.5f } );
			b.activate();
			
			b = lonePix.spawn ( 6, (Vector2)new Vector2 ( 9, -3 ), -Vector2.right, 903, 102 );
			b.setMVs ( new float[]{ 1.5f } );
			b.activate();
			
		} else {
			
			// The vertical layout places shooters at (±4, ±6), facing up from the bottom and down
			// from the top. It uses 901 where the horizontal layout uses 102.
			b = lonePix.spawn ( 6, (Vector2)new Vector2 ( -4, -6 ), Vector2.up, 903, 901 );
			b.setMVs ( new float[]{ 1.5f } );
			b.activate();
			
			b = lonePix.spawn ( 6, (Vector2)new Vector2 ( 4, -6 ), Vector2.up, 903, 901 );
			b.setMVs ( new float[]{ 1.5f } );
			b.activate();
			
			b = lonePix.spawn ( 6, (Vector2)new Vector2 ( 4, 6 ), -Vector2.up, 903, 901 );
			b.setMVs ( new float[]{ 1.5f } );
			b.activate();
			
			b = lonePix.spawn ( 6, (Vector2)new Vector2 ( -4, 6 ), -Vector2.up, 903, 901 );
			b.setMVs ( new float[]{ 1.5f } );
			b.activate();
			
		}
		
		yield break;
		
	}
	
	/// <summary>
	/// Sends repeated waves from one side chosen for the whole call. type 1 gives four waves spaced
	/// 1.5 s apart; type 2 gives five waves spaced 1.25 s apart. Any other type spawns nothing and
	/// ends at once.
	/// </summary>
	static IEnumerator Tanner_Flood (int type) {
		
		// Drawn once, before either loop, so every wave and every enemy in this call uses the same
		// value for randPixPos and randPixDir.
		int RandomPos = Random.Range ( 1, 5 );
		
		// The two type checks are separate ifs but cannot both match, so at most one loop runs.
		if ( type == 1 ) {
		
			// Each pass spawns 18 enemies: eight type 6 (two for each slot 1 to 4), two type 3,
			// three type 2 and five type 0. Over four passes that is 72 enemies.
			for ( int i = 0; i < 4; i++ ) {
			
				float fireRate = 1.5f;
				float pixSpeed = 3f;
			
				Enemy e;
				
				// Every call in this loop passes pixSpeed, which is 3, as the only array value.
				// The second argument to randPixPos cycles through slots 1 to 4.
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 1), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { pixSpeed } );
				
				// The fire-rate override applies only when RandomPos is 2 or 4. When it is 1 or 3,
				// these enemies keep whatever rate spawn gave them.
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
			
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 1), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { pixSpeed } );
				
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
				
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 2), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { pixSpeed } );
				
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
			
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 2), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { pixSpeed } );
				
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
			
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 3), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { pixSpeed } );
				
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
			
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 3), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { pixSpeed } );
				
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
			
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 4), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { pixSpeed } );
				
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
			
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 4), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { pixSpeed } );
				
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
				
				
				
				
				
				// Type 3 entries use only slots 2 and 4 and never receive a fire-rate override.
				e = lonePix.spawn ( 3, (Vector2)randPixPos(RandomPos, 2), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { pixSpeed } );
				e.activate();
			
				e = lonePix.spawn ( 3, (Vector2)randPixPos(RandomPos, 4), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { pixSpeed } );
				e.activate();
				
				
				
				// Type 2 fills slots 1 to 3, and type 0 fills slot 4, then slots 1 to 4 again, so
				// slot 4 gets two type 0 entries per pass.
				e = lonePix.spawn ( 2, (Vector2)randPixPos(RandomPos, 1), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { pixSpeed } );
				e.activate();
				e = lonePix.spawn ( 2, (Vector2)randPixPos(RandomPos, 2), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { pixSpeed } );
				e.activate();
				e = lonePix.spawn ( 2, (Vector2)randPixPos(RandomPos, 3), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { pixSpeed } );
				e.activate();
			
				e = lonePix.spawn ( 0, (Vector2)randPixPos(RandomPos, 4), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { pixSpeed } );
				e.activate();
			
				e = lonePix.spawn ( 0, (Vector2)randPixPos(RandomPos, 1), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { pixSpeed } );
				e.activate();
				e = lonePix.spawn ( 0, (Vector2)randPixPos(RandomPos, 2), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { pixSpeed } );
				e.activate();
				e = lonePix.spawn ( 0, (Vector2)randPixPos(RandomPos, 3), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { pixSpeed } );
				e.activate();
			
				e = lonePix.spawn ( 0, (Vector2)randPixPos(RandomPos, 4), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { pixSpeed } );
				e.activate();
			
				// The wait comes after every pass, including the last, so the type 1 path runs for
				// about 4 × 1.5 = 6 seconds.
				yield return new WaitForSeconds( 1.5f );
			}
		
		}
		
		// Follows the type 1 layout with higher array values and an extra pair of type 7 entries,
		// giving 20 enemies per pass and 100 over five passes.
		if ( type == 2 ) {
			
			// Five passes with a 1.25 s wait after each keep the call alive for about 6.25
			// seconds.
			for ( int i = 0; i < 5; i++ ) {
			
				float fireRate = 1f;
			
				Enemy e;
				
				// The type 6 entries use 4 as their array value and take a fire-rate override of
				// 1, again only when RandomPos is 2 or 4.
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 1), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { 4f } );
				
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
			
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 1), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { 4f } );
				
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
				
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 2), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { 4f } );
				
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
			
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 2), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { 4f } );
				
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
			
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 3), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { 4f } );
				
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
			
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 3), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { 4f } );
				
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
			
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 4), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { 4f } );
				
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
			
				e = lonePix.spawn ( 6, (Vector2)randPixPos(RandomPos, 4), randPixDir(RandomPos), 903, 1 );
				e.setMVs ( new float[] { 4f } );
				
				if ( RandomPos == 2 || RandomPos == 4 ) {
					e.setFireRateAll( fireRate );
				}
				
				e.activate();
				
				
				
				
				
				
				
				// The two type 7 entries at slots 1 and 4 use 5, the largest array value in this
				// file's flood waves.
				e = lonePix.spawn ( 7, (Vector2)randPixPos(RandomPos, 1), randPixDir(RandomPos), 903, 1);
				e.setMVs ( new float[] { 5f } );
				e.activate();
				
				
				
				e = lonePix.spawn ( 7, (Vector2)randPixPos(RandomPos, 4), randPixDir(RandomPos), 903, 1);
				e.setMVs ( new float[] { 5f } );
				e.activate();		

				
				e = lonePix.spawn ( 3, (Vector2)randPixPos(RandomPos, 2), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { 4f } );
				e.activate();
			
				e = lonePix.spawn ( 3, (Vector2)randPixPos(RandomPos, 4), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { 4f } );
				e.activate();
				
				// Types 2 and 0 use 3.5 here, below the type 6 and type 3 value of 4.
				e = lonePix.spawn ( 2, (Vector2)randPixPos(RandomPos, 1), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { 3.5f } );
				e.activate();
				e = lonePix.spawn ( 2, (Vector2)randPixPos(RandomPos, 2), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { 3.5f } );
				e.activate();
				e = lonePix.spawn ( 2, (Vector2)randPixPos(RandomPos, 3), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { 3.5f } );
				e.activate();
			
				e = lonePix.spawn ( 0, (Vector2)randPixPos(RandomPos, 4), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { 3.5f } );
				e.activate();
				
				e = lonePix.spawn ( 0, (Vector2)randPixPos(RandomPos, 1), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { 3.5f } );
				e.activate();
				e = lonePix.spawn ( 0, (Vector2)randPixPos(RandomPos, 2), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { 3.5f } );
				e.activate();
				e = lonePix.spawn ( 0, (Vector2)randPixPos(RandomPos, 3), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { 3.5f } );
				e.activate();
			
				e = lonePix.spawn ( 0, (Vector2)randPixPos(RandomPos, 4), randPixDir(RandomPos), 903 );
				e.setMVs ( new float[] { 3.5f } );
				e.activate();
			
				// Placed inside the loop, this pause separates each wave from the next and also
				// trails the final one.
				yield return new WaitForSeconds( 1.25f );
			}
			
		}
		
		// Reached straight away when type matches neither branch, so such a call spawns nothing
		// and finishes in its first step.
		yield break;
		
	}
	
	
	
	
}
