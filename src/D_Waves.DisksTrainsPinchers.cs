/*
 * Four Unity coroutines each build one enemy wave: they roll a random layout with Random.Range,
 * place patterns through pix.placePattern or single enemies through lonePix.spawn, pace the steps
 * with WaitForSeconds or one-frame yields, and end by calling wm.nextWave with a delay. Positions
 * come either from DungeonMaster.xBound and yBound or from fixed coordinates. Enemies from
 * lonePix.spawn are handled in a fixed order: optional setMVs or weapon setup, then activate, a
 * wait, and only then fire. The methods keep no state between calls, and WaitForSeconds only
 * pauses them when Unity runs them as coroutines.
 */
using UnityEngine;
using System.Collections;

public partial class D_Waves : MonoBehaviour
{
	/// <summary>
	/// Enters from one of eight places: r 0 to 3 are the left, right, top and bottom edges, and r 4
	/// to 7 are the bottom-right, bottom-left, top-left and top-right corners. After 2 s, a second
	/// group of four spawns appears whatever r was.
	/// </summary>
	static IEnumerator DeathDisks()
	{ 	
		// The integer overload of Random.Range excludes its maximum, so r is 0 to 7 and the final
		// else handles only r == 7.
		int r = Random.Range (0,8);
		if (r == 0){
			// The pattern sits on the entry edge and points inward, the same way as the four
			// escorts spawned below it.
			pix.placePattern (105, new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 1,1, 1, 1f);
			// The escorts sit on the edge at y of -2.8, 2.8, -4 and 4, two on each side of the
			// pattern.
			Enemy s3 = lonePix.spawn (6, new Vector2(-DungeonMaster.xBound, -2.8f), Vector2.right, 1, 451, 1f);
			s3.activate();
			Enemy s4 = lonePix.spawn (6, new Vector2(-DungeonMaster.xBound, 2.8f), Vector2.right, 1, 451, 1f);
			s4.activate();
			Enemy s1 = lonePix.spawn (6, new Vector2(-DungeonMaster.xBound,-4f), Vector2.right, 1, 451, 1f);
			s1.activate();
			Enemy s2 = lonePix.spawn (6, new Vector2(-DungeonMaster.xBound, 4f), Vector2.right, 1, 451, 1f);
			s2.activate();
			// Every escort is activated before this shared 0.2 s wait, and all four fire together
			// after it.
			yield return new WaitForSeconds(0.2f);
			s3.fire();s4.fire();s1.fire();s2.fire();
		}
		
		else if (r == 1){
			pix.placePattern (105, new Vector3(DungeonMaster.xBound, 0, 0), -Vector2.right, 1,1, 1, 1f);
			Enemy s3 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound, -2.8f), - Vector2.right, 1, 451, 1f);
			s3.activate();
			Enemy s4 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound, 2.8f), -Vector2.right, 1, 451, 1f);
			s4.activate();
			Enemy s1 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound,-4f), -Vector2.right, 1, 451, 1f);
			s1.activate();
			Enemy s2 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound,4f), -Vector2.right, 1, 451, 1f);
			s2.activate();
			yield return new WaitForSeconds(0.2f);
			s3.fire();s4.fire();s1.fire();s2.fire();	
		}
		else if (r == 2){
			pix.placePattern (105, new Vector3(0, DungeonMaster.yBound, 0), -Vector2.up, 1,1, 1, 1f);
			// Here the last argument is the integer 1, which converts to the same 1f used in the
			// other branches. The outer pair sits at x ±4.5, while the bottom-edge branch uses ±5.
			Enemy s3 = lonePix.spawn (6, new Vector2(-3f, DungeonMaster.yBound), - Vector2.up, 1, 451,1);
			s3.activate();
			Enemy s4 = lonePix.spawn (6, new Vector2(3f, DungeonMaster.yBound),- Vector2.up,1, 451,1);
			s4.activate();
			Enemy s1 = lonePix.spawn (6, new Vector2(-4.5f, DungeonMaster.yBound),- Vector2.up,1, 451,1);
			s1.activate();
			Enemy s2 = lonePix.spawn (6, new Vector2(4.5f, DungeonMaster.yBound), - Vector2.up,1, 451,1);
			s2.activate();
			yield return new WaitForSeconds(0.2f);
			s3.fire();s4.fire();s1.fire();s2.fire();
			
		}
		else if (r == 3){
			pix.placePattern (105, new Vector3(0, -DungeonMaster.yBound, 0), Vector2.up, 1,1, 1, 1f);
			Enemy s3 = lonePix.spawn (6, new Vector2(-3f, -DungeonMaster.yBound), Vector2.up, 1, 451, 1f);
			s3.activate();
			Enemy s4 = lonePix.spawn (6, new Vector2(3f, -DungeonMaster.yBound), Vector2.up, 1, 451, 1f);
			s4.activate();
			Enemy s1 = lonePix.spawn (6, new Vector2(-5f, -DungeonMaster.yBound), Vector2.up, 1, 451, 1f);
			s1.activate();
			Enemy s2 = lonePix.spawn (6, new Vector2(5f, -DungeonMaster.yBound), Vector2.up,1, 451, 1f);
			s2.activate();
			yield return new WaitForSeconds(0.2f);
			s3.fire();s4.fire();s1.fire();s2.fire();
		}
		else if (r == 4){
			// The diagonal direction (-1.2, 0.8) is not unit length: its magnitude is sqrt(1.44 +
			// 0.64) ≈ 1.44. The same vector is passed to the pattern and to all four escorts.
			pix.placePattern (105, new Vector3(DungeonMaster.xBound, -DungeonMaster.yBound, 0), -Vector2.right*1.2f + Vector2.up*0.8f, 1,1, 1, 1f);
			// The escorts are mirrored through the corner point at offsets of 1.7 and 3 on both
			// axes. For this corner that gives (xBound+1.7, -yBound+1.7) and (xBound-1.7,
			// -yBound-1.7), then the same with 3.
			Enemy s3 = lonePix.spawn (6, new Vector2(1.7f+DungeonMaster.xBound, -DungeonMaster.yBound+1.7f), -Vector2.right*1.2f + Vector2.up*0.8f, 1, 451, 1f);
			s3.activate();
			Enemy s4 = lonePix.spawn (6, new Vector2(-1.7f+DungeonMaster.xBound, -DungeonMaster.yBound-1.7f), -Vector2.right*1.2f + Vector2.up*0.8f, 1, 451, 1f);
			s4.activate();
			Enemy s1 = lonePix.spawn (6, new Vector2(3+DungeonMaster.xBound, -DungeonMaster.yBound+3f), -Vector2.right*1.2f + Vector2.up*0.8f, 1, 451, 1f);
			s1.activate();
			Enemy s2 = lonePix.spawn (6, new Vector2(-3+DungeonMaster.xBound, -DungeonMaster.yBound-3f), -Vector2.right*1.2f + Vector2.up*0.8f, 1, 451, 1f);
			s2.activate();
			yield return new WaitForSeconds(0.2f);
			s3.fire();s4.fire();s1.fire();s2.fire();
		}
		else if (r == 5){
			pix.placePattern (105, new Vector3(-DungeonMaster.xBound, -DungeonMaster.yBound, 0), Vector2.right*1.2f + Vector2.up*0.8f, 1,1, 1, 1f);
			Enemy s3 = lonePix.spawn (6, new Vector2(-1.7f-DungeonMaster.xBound, -DungeonMaster.yBound+1.7f), Vector2.right*1.2f + Vector2.up*0.8f, 1, 451, 1f);
			s3.activate();
			Enemy s4 = lonePix.spawn (6, new Vector2(1.7f-DungeonMaster.xBound, -DungeonMaster.yBound-1.7f), Vector2.right*1.2f + Vector2.up*0.8f, 1, 451, 1f);
			s4.activate();
			Enemy s1 = lonePix.spawn (6, new Vector2(-3f-DungeonMaster.xBound, -DungeonMaster.yBound+3f), Vector2.right*1.2f + Vector2.up*0.8f, 1, 451, 1f);
			s1.activate();
			Enemy s2 = lonePix.spawn (6, new Vector2(3-DungeonMaster.xBound, -DungeonMaster.yBound-3f), Vector2.right*1.2f + Vector2.up*0.8f, 1, 451, 1f);
			s2.activate();
			yield return new WaitForSeconds(0.2f);
			s3.fire();s4.fire();s1.fire();s2.fire();
		}
		else if (r == 6){
			pix.placePattern (105, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound, 0), Vector2.right*1.2f - Vector2.up*0.8f, 1,1, 1, 1f);
			Enemy s3 = lonePix.spawn (6, new Vector2(1.7f-DungeonMaster.xBound, DungeonMaster.yBound+1.7f), Vector2.right*1.2f - Vector2.up*0.8f, 1, 451, 1f);
			s3.activate();
			Enemy s4 = lonePix.spawn (6, new Vector2(-1.7f-DungeonMaster.xBound, DungeonMaster.yBound-1.7f), Vector2.right*1.2f - Vector2.up*0.8f, 1, 451, 1f);
			s4.activate();
			Enemy s1 = lonePix.spawn (6, new Vector2(3-DungeonMaster.xBound, DungeonMaster.yBound+3f), Vector2.right*1.2f - Vector2.up*0.8f, 1, 451, 1f);
			s1.activate();
			Enemy s2 = lonePix.spawn (6, new Vector2(-3f-DungeonMaster.xBound, DungeonMaster.yBound-3f), Vector2.right*1.2f - Vector2.up*0.8f, 1, 451, 1f);
			s2.activate();
			yield return new WaitForSeconds(0.2f);
			s3.fire();s4.fire();s1.fire();s2.fire();
		}
		else {
			pix.placePattern (105, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound, 0), -Vector2.right*1.2f - Vector2.up*0.8f, 1,1, 1, 1f);
			Enemy s3 = lonePix.spawn (6, new Vector2(-1.7f+DungeonMaster.xBound, DungeonMaster.yBound+1.7f), -Vector2.right*1.2f - Vector2.up*0.8f, 1, 451, 1f);
			s3.activate();
			Enemy s4 = lonePix.spawn (6, new Vector2(1.7f+DungeonMaster.xBound, DungeonMaster.yBound-1.7f), -Vector2.right*1.2f - Vector2.up*0.8f, 1, 451, 1f);
			s4.activate();
			Enemy s1 = lonePix.spawn (6, new Vector2(-3+DungeonMaster.xBound, DungeonMaster.yBound+3f), -Vector2.right*1.2f - Vector2.up*0.8f, 1, 451, 1f);
			s1.activate();
			Enemy s2 = lonePix.spawn (6, new Vector2(3+DungeonMaster.xBound, DungeonMaster.yBound-3f), -Vector2.right*1.2f - Vector2.up*0.8f, 1, 451, 1f);
			s2.activate();
			yield return new WaitForSeconds(0.2f);
			s3.fire();s4.fire();s1.fire();s2.fire();
		}
		// Every branch reaches this common tail after its escorts have fired.
		yield return new WaitForSeconds(2f);
		// All four of these spawns get Vector2.right as direction, including the two placed on the
		// right edge at +xBound. They use y ±3 and different spawn arguments from the escorts.
		Enemy s5 = lonePix.spawn (6, new Vector2(-DungeonMaster.xBound, 3f), Vector2.right,400, 452, 3f);
		s5.setMVs(new float[]{20f, 1});
		s5.activate();
		Enemy s6 = lonePix.spawn (6, new Vector2(-DungeonMaster.xBound, -3f), Vector2.right, 400, 452, 3f);
		s6.setMVs(new float[]{20f, 1});
		s6.activate();
		Enemy s7 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound, 3f), Vector2.right,400, 452, 3f);
		s7.setMVs(new float[]{20f, 1});
		s7.activate();
		Enemy s8 = lonePix.spawn (6, new Vector2(DungeonMaster.xBound, -3f), Vector2.right, 400, 452, 3f);
		s8.setMVs(new float[]{20f, 1});
		s8.activate();
		yield return new WaitForSeconds(0.2f);
		s5.fire();s6.fire();s7.fire();s8.fire();
		// nextWave is called straight after the final fire, with no wait in this coroutine.
		wm.nextWave(6f);
		yield break;
	}
	
	/// <summary>
	/// Runs three rounds. Each round picks an entry point and sends a train of three enemies plus
	/// one type-7 follower along the same path.
	/// </summary>
	static IEnumerator SpiralTrain()
	{
		// These locals carry over between rounds. Random.Range(1,7) yields 1 to 6, which always
		// matches one of the six ifs, so every round overwrites all four values.
		float x = 0;
		float y = 0;
		float vx = 0;
		float vy = 0;
		for (int i = 0; i < 3; i++){
			// 1 is the left middle, 2 the right middle, 3 top-right, 4 bottom-right, 5 bottom-left
			// and 6 top-left. Straight entries move at 2, while diagonal ones use 1.3 per axis,
			// about 1.84 in total.
			int enemy = Random.Range (1,7);
			if (enemy == 1){
				x = -DungeonMaster.xBound;
				y = 0f;
				vx = 2f;
				vy = 0f;
			}
			if (enemy == 2){
				x = DungeonMaster.xBound;
				y = 0f;
				vx = -2f;
				vy = 0f;
			}
			if (enemy == 3){
				x = DungeonMaster.xBound;
				y = DungeonMaster.yBound;
				
				vx = -1.3f;
				vy = -1.3f;
			}
			if (enemy == 4){
				x = DungeonMaster.xBound;
				y = -DungeonMaster.yBound;
				vx = -1.3f;
				vy = 1.3f;
			}
			if (enemy == 5){
				x = -DungeonMaster.xBound;
				y = -DungeonMaster.yBound;
				vx = 1.3f;
				vy = 1.3f;
			}
			if (enemy == 6){
				x = -DungeonMaster.xBound;
				y = DungeonMaster.yBound;
				
				vx = 1.3f;
				vy = -1.3f;
			}
			// Since i runs from 0 to 2, i%3 == 0 holds only for i == 0, so this block of four
			// mirrored spawns runs in the first round only. With enemy 1 or 2, y is 0, so (x, y)
			// and (x, -y) coincide and two spawns share each side.
			if (i%3 == 0){
				Enemy s = lonePix.spawn (6, new Vector2(x, y), Vector2.right * 0.5f, 401, 426);
				s.setMVs (new float[]{20f, 1f});
				s.activate();
				// The one-frame yield separates each activate from its fire, and it also staggers
				// the four spawns by a frame each.
				yield return null;
				s.fire ();
				s = lonePix.spawn (6, new Vector2(-x, y), Vector2.right * 0.5f, 401, 426);
				// The second setMVs value differs per mirrored copy: 1, -1, 0 and 0.
				s.setMVs (new float[]{20f, -1f});
				s.activate();
				yield return null;
				s.fire ();
				s = lonePix.spawn (6, new Vector2(x, -y), Vector2.right * 0.5f, 401, 426);
				s.setMVs (new float[]{20f, 0f});
				s.activate();
				yield return null;
				s.fire ();
				s = lonePix.spawn (6, new Vector2(-x, -y), Vector2.right * 0.5f, 401, 426);
				s.setMVs (new float[]{20f, 0f});
				s.activate();
				yield return null;
				s.fire ();
			}
			// randtype 0, 1 and 2 map to types 1, 2 and 6. The initial value of type is always
			// overwritten.
			int randtype = Random.Range (0, 3);
			int type = 1;
			if (randtype == 0){
				type = 1;
			}
			else if (randtype == 1){
				type = 2;
			}
			else{
				type = 6;
			}
			// j runs from 1 to 3, so the third setMVs value is 1.15, 1.30 and 1.45 for the three
			// train enemies.
			for (int j = 1; j < 4; j++){
				Enemy s = lonePix.spawn (type, new Vector2(x, y), new Vector2(vx, vy),3, 114);
				s.setMVs (new float[]{2f, 1.1f, 1f+0.15f*j});
				// Weapon setup happens between spawn and activate, and it indexes weapons[0] of
				// the spawned enemy.
				s.weapons[0].setSpawnerProps(15f, 0f,180f,0.05f,1f,25f,0.2f);
				s.setFireRateAll (2.2f);
				s.setBulSpdAll (2f);
				s.activate();
				// Each step waits 0.35 s and then 0.4 s, so a train takes 2.25 s, plus 2 s before
				// the next round.
				yield return new WaitForSeconds (0.35f);
				// j%3 == 1 is true only at j == 1, so each round adds exactly one type-7 enemy,
				// 0.35 s behind the first train enemy and on the same path.
				if (j%3 == 1) {
					s = lonePix.spawn (7, new Vector2(x, y), new Vector2(vx, vy),3, 114);
					s.setMVs (new float[]{2f, 1.1f, 1f+0.15f*j});
					s.activate();
				}
				yield return new WaitForSeconds (0.4f);
			}
			yield return new WaitForSeconds(2f);
		}
		// This is reached after all three rounds, roughly 12.75 s of waits.
		wm.nextWave (2f);
		yield break;
	}
	
	/// <summary>
	/// Places one 405 pattern at the origin, then two pairs of 321 patterns 2 s apart. The first
	/// pair gets a final argument of 111 and the second pair 115.
	/// </summary>
	static IEnumerator Pinchers()
	{
		// count is 3 or 4 because the integer maximum is excluded. The float overload used for
		// movementSpeed can return any value from 1 to 1.4.
		int count = Random.Range (3,5);
		float movementSpeed = Random.Range (1f,1.4f);
		pix.placePattern (405, Vector2.zero , Vector2.zero, count, 1, movementSpeed, 10f);
		int r = Random.Range (0,8);
		// In r 0 to 5 each pair is mirrored through the origin and enters from opposite sides.
		// Coordinates are fixed numbers here, not the DungeonMaster bounds.
		if (r == 0){
			pix.placePattern (321, new Vector3(5f, -9f, 0f), Vector2.up, 1, 7, 111);
			pix.placePattern (321, new Vector3(-5f, 9f, 0f), -Vector2.up, 1, 7, 111);
			yield return new WaitForSeconds (2f);
			pix.placePattern (321, new Vector3(10f, -4f, 0f), -Vector2.right, 1, 7, 115);
			pix.placePattern (321, new Vector3(-10f, 4f, 0f), Vector2.right, 1, 7, 115);
		}
		if (r == 1){
			pix.placePattern (321, new Vector3(-5f, -9f, 0f), Vector2.up, 1, 7, 111);
			pix.placePattern (321, new Vector3(5f, 9f, 0f), -Vector2.up, 1, 7, 111);
			yield return new WaitForSeconds (2f);
			pix.placePattern (321, new Vector3(10f, 4f, 0f), -Vector2.right, 1, 7, 115);
			pix.placePattern (321, new Vector3(-10f, -4f, 0f), Vector2.right, 1, 7, 115);
		}
		if (r == 2){
			pix.placePattern (321, new Vector3(10f, -4f, 0f), -Vector2.right, 1, 7, 111);
			pix.placePattern (321, new Vector3(-10f, 4f, 0f), Vector2.right, 1, 7, 111);
			yield return new WaitForSeconds (2f);
			pix.placePattern (321, new Vector3(-5f, -9f, 0f), Vector2.up, 1, 7, 115);
			pix.placePattern (321, new Vector3(5f, 9f, 0f), -Vector2.up, 1, 7, 115);
		}
		if (r == 3){
			pix.placePattern (321, new Vector3(10f, 4f, 0f), -Vector2.right, 1, 7, 111);
			pix.placePattern (321, new Vector3(-10f, -4f, 0f), Vector2.right, 1, 7, 111);
			yield return new WaitForSeconds (2f);
			pix.placePattern (321, new Vector3(5f, -9f, 0f), Vector2.up, 1, 7, 115);
			pix.placePattern (321, new Vector3(-5f, 9f, 0f), -Vector2.up, 1, 7, 115);
		}
		if (r == 4){
			// Diagonal layouts r 4 to 7 wait an extra 1 s first. Their directions, such as (-1,
			// -1), have length √2.
			yield return new WaitForSeconds (1f);
			pix.placePattern (321, new Vector3(9f, 7f, 0f), -Vector2.right - Vector2.up, 1, 7, 111);
			pix.placePattern (321, new Vector3(-9f, -7f, 0f), Vector2.right+ Vector2.up, 1, 7, 111);
			yield return new WaitForSeconds (2f);
			pix.placePattern (321, new Vector3(5f, -9f, 0f), Vector2.up, 1, 7, 115);
			pix.placePattern (321, new Vector3(-5f, 9f, 0f), -Vector2.up, 1, 7, 115);
		}
		if (r == 5){
			yield return new WaitForSeconds (1f);
			pix.placePattern (321, new Vector3(-9f, 7f, 0f), Vector2.right - Vector2.up, 1, 7, 111);
			pix.placePattern (321, new Vector3(9f, -7f, 0f), -Vector2.right+ Vector2.up, 1, 7, 111);
			yield return new WaitForSeconds (2f);
			pix.placePattern (321, new Vector3(5f, -9f, 0f), Vector2.up, 1, 7, 115);
			pix.placePattern (321, new Vector3(-5f, 9f, 0f), -Vector2.up, 1, 7, 115);
		}
		if (r == 6){
			yield return new WaitForSeconds (1f);
			// In r 6 both first patterns come from the top and both second ones from the bottom,
			// and r 7 does the reverse.
			pix.placePattern (321, new Vector3(9f, 7f, 0f), -Vector2.right - Vector2.up, 1, 7, 111);
			pix.placePattern (321, new Vector3(-9f, 7f, 0f), Vector2.right - Vector2.up, 1, 7, 111);
			yield return new WaitForSeconds (2f);
			pix.placePattern (321, new Vector3(5f, -9f, 0f), Vector2.up, 1, 7, 115);
			pix.placePattern (321, new Vector3(-5f, -9f, 0f), Vector2.up, 1, 7, 115);
		}
		if (r == 7){
			yield return new WaitForSeconds (1f);
			pix.placePattern (321, new Vector3(-9f, -7f, 0f), Vector2.right + Vector2.up, 1, 7, 111);
			pix.placePattern (321, new Vector3(9f, -7f, 0f), -Vector2.right+ Vector2.up, 1, 7, 111);
			yield return new WaitForSeconds (2f);
			pix.placePattern (321, new Vector3(5f, 9f, 0f), -Vector2.up, 1, 7, 115);
			pix.placePattern (321, new Vector3(-5f, 9f, 0f), -Vector2.up, 1, 7, 115);
		}
		// The wait before this call is 2 s for r 0 to 3 and 3 s for r 4 to 7.
		wm.nextWave (5f);
		yield break;
	}
	
	/// <summary>
	/// An optional opening of 311 pattern pairs is followed by 5 to 7 rounds of 418 patterns, one
	/// second apart.
	/// </summary>
	static IEnumerator BrokenWeapons()
	{
		// a is 0 to 5. When a == 0 no 311 patterns are placed. Values 3 and 4 place the same pair,
		// so that layout comes up twice as often as the others.
		int a = Random.Range (0,6);
		if (a == 1){
			int x = 1;
			int y = 1;
			// b picks sign flips: 0 keeps both at +1. x mirrors the vertical pair left to right
			// and y mirrors the horizontal pair top to bottom. For example, b == 3 gives (-9, 5)
			// and (9, -5), then (7, -8) and (-7, 8).
			int b = Random.Range (0, 4);
			if(b == 1){ x = -1; }
			if(b == 2){ y = -1; }
			if(b == 3){ x = -1; y = -1; }
			pix.placePattern (311, new Vector3(-9f, -5f * y, 0f), Vector2.right * 0.5f, 1, 1, 3);
			pix.placePattern (311, new Vector3(9f, 5f * y, 0f), -Vector2.right * 0.5f, 1, 1, 3);
			yield return new WaitForSeconds (2f);
			pix.placePattern (311, new Vector3(-7f * x, -8f, 0f), Vector2.up * 0.5f, 1, 1, 3);
			pix.placePattern (311, new Vector3(7f * x, 8f, 0f), -Vector2.up * 0.5f, 1, 1, 3);
		}
		else if (a == 2){
			pix.placePattern (311, new Vector3(-9f, -5f, 0f), Vector2.right * 0.5f, 1, 1, 3);
			pix.placePattern (311, new Vector3(9f, 5f, 0f), -Vector2.right * 0.5f, 1, 1, 3);
		}
		else if (a == 3){
			pix.placePattern (311, new Vector3(-7f, -8f, 0f), Vector2.up * 0.5f, 1, 1, 3);
			pix.placePattern (311, new Vector3(7f, 8f, 0f), -Vector2.up * 0.5f, 1, 1, 3);
		}
		else if (a == 4){
			pix.placePattern (311, new Vector3(-7f, -8f, 0f), Vector2.up * 0.5f, 1, 1, 3);
			pix.placePattern (311, new Vector3(7f, 8f, 0f), -Vector2.up * 0.5f, 1, 1, 3);
		}
		else if (a == 5){
			pix.placePattern (311, new Vector3(-9f, 5f, 0f), Vector2.right * 0.5f, 1, 1, 3);
			pix.placePattern (311, new Vector3(9f, -5f, 0f), -Vector2.right * 0.5f, 1, 1, 3);
		}
		// total is 5, 6 or 7 rounds.
		var total = Random.Range (5,8);
		for (int r = 0; r < total; r++){
			// b is 0 to 16, and b == 0 places nothing. num is 2 or 3 and rot is 1 or 2, both
			// passed to placePattern unchanged.
			int b = Random.Range (0,17);
			int num = Random.Range (2,4);
			int rot = Random.Range (1,3);
			if (b == 1){
				pix.placePattern (418, new Vector3(-10f, -6f, 0f), Vector2.right*1.5f + Vector2.up*0.75f, num, 2, 438, rot);
			}
			if (b == 2){
				pix.placePattern (418, new Vector3(-10f, 6f, 0f), Vector2.right*1.5f - Vector2.up*0.75f, num, 2, 438, rot);
			}
			if (b == 3){
				pix.placePattern (418, new Vector3(-10f, 0f, 0f), Vector2.right, num, 2, 438, rot);
			}
			if (b == 4){
				pix.placePattern (418, new Vector3(10f, -6f, 0f), -Vector2.right*1.5f + Vector2.up*0.75f, num, 2, 438, rot);
			}
			if (b == 5){
				pix.placePattern (418, new Vector3(10f, 6f, 0f), -Vector2.right*1.5f - Vector2.up*0.75f, num, 2, 438, rot);
			}
			if (b == 6){
				pix.placePattern (418, new Vector3(10f, 0f, 0f), -Vector2.right, num, 2, 438, rot);
			}
			if (b == 7){
				pix.placePattern (418, new Vector3(0f, -6f, 0f), Vector2.up*0.75f, num, 2, 438, rot);
			}
			if (b == 8){
				pix.placePattern (418, new Vector3(0f, 6f, 0f), -Vector2.up*0.75f, num, 2, 438, rot);
			}
			if (b == 9){
				// Branches 9 to 12 start at (±6, ±6) and move only vertically. Branches 13 to 16
				// start at (±9, ±4) and move only horizontally.
				pix.placePattern (418, new Vector3(-6f, -6f, 0f), Vector2.up*0.75f, num, 2, 438, rot);
			}
			if (b == 10){
				pix.placePattern (418, new Vector3(6f, -6f, 0f), Vector2.up*0.75f, num, 2, 438, rot);
			}
			if (b == 11){
				pix.placePattern (418, new Vector3(-6f, 6f, 0f), -Vector2.up*0.75f, num, 2, 438, rot);
			}
			if (b == 12){
				pix.placePattern (418, new Vector3(6f, 6f, 0f), -Vector2.up*0.75f, num, 2, 438, rot);
			}
			if (b == 13){
				pix.placePattern (418, new Vector3(-9f, -4f, 0f), Vector2.right, num, 2, 438, rot);
			}
			if (b == 14){
				pix.placePattern (418, new Vector3(-9f, 4f, 0f), Vector2.right, num, 2, 438, rot);
			}
			if (b == 15){
				pix.placePattern (418, new Vector3(9f, -4f, 0f), -Vector2.right, num, 2, 438, rot);
			}
			if (b == 16)
			{
				pix.placePattern (418, new Vector3(9f, 4f, 0f), -Vector2.right, num, 2, 438, rot);
			}
			// This 1 s wait runs every round, even when b == 0 placed nothing.
			yield return new WaitForSeconds(1f);
		}
		
		// With 5 to 7 rounds and the opening wait of 2 s when a == 1, this call comes 5 to 9 s
		// after the wave starts.
		wm.nextWave (3f);
		yield break;
	}
}
