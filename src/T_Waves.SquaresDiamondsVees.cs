/*
 * Builds enemy formations for the T_Waves partial class: each static coroutine places enemies with
 * lonePix.spawn, configures each one with setMVs and optional weapon setters, and then calls
 * activate. In every formation the setter calls sit between spawn and activate on the same Enemy,
 * and one local Enemy variable is reused for the whole chain. Only Tanner_bulletTunnel waits
 * between spawns; the other methods spawn everything in their first step and end at yield break.
 * Random rolls choose the pattern and the entry point, and set speed and fire values that mirrored
 * or matching members then share.
 */
using UnityEngine;
using System.Collections;

public partial class T_Waves : MonoBehaviour {
#region planets

	/// <summary>
	/// Random.Range with int arguments excludes its upper bound, so genPattern is 1 or 2 and one of
	/// the two layouts below always runs. Pattern 1 builds vertical columns at x from 4.5 to 8.5 on
	/// each side, and pattern 2 builds horizontal rows at y from 3 to 4.5 above and below.
	/// </summary>
	private static IEnumerator Tanner_sideSquares(){
		int genPattern = Random.Range(1,3);
		Enemy e;
		switch(genPattern){
			case 1:
				// These three rolls are made once and shared by both type 3 enemies, so the
				// mirrored pair gets identical values; the float overload of Random.Range can
				// return either bound.
				float fireRate = Random.Range(0.9f, 1.6f);
				
				float bulletSpeed = Random.Range(1.9f,2.5f);
				float pixSpeed = Random.Range(3.75f, 4.5f);
				// The second type 3 enemy mirrors this one through the origin: start (-8.5,7)
				// heading down becomes (8.5,-7) heading up.
				e = lonePix.spawn(3,new Vector2(-8.5f,7f),-Vector2.up,11,906);
				// The array starts with 2 and the rolled pixSpeed, then three x,y pairs that all
				// stay on x = -8.5.
				e.setMVs(new float[] {2f, pixSpeed, -8.5f,-7f, -8.5f,-4.5f, -8.5f,4.5f});
				e.setFireRateAll(fireRate);
				e.setBulSpdAll(bulletSpeed);
				e.activate();
				
				e = lonePix.spawn(3,new Vector2(8.5f, -7f), Vector2.up,11,906);
				e.setMVs(new float[] {2f, pixSpeed,  8.5f,6f, 8.5f,4.5f, 8.5f,-4.5f});
				e.setFireRateAll(fireRate);
				e.setBulSpdAll(bulletSpeed);
				e.activate();
				
				// The type 7 pair takes a fixed 4 where the type 3 pair used the roll, and gets no
				// weapon setters.
				e = lonePix.spawn(7,new Vector2(-8.5f,-8f),-Vector2.up,11,0);
				e.setMVs(new float[] {2f, 4f,-8.5f,7f, -8.5f,4.5f, -8.5f,-4.5f});
				e.activate();
				
				e = lonePix.spawn(7,new Vector2(8.5f,8f),-Vector2.up,11,0);
				e.setMVs(new float[] {2f, 4f,8.5f,7f, 8.5f,4.5f, 8.5f,-4.5f});
				e.activate();
				
				// Six type 6 enemies follow, and all of them use fire rate 2 and bullet speed 2.5.
				// The three on the left use weapon angle 0 and the three on the right use 180, so
				// each side's angle is the other's plus 180.
				e = lonePix.spawn(6,new Vector2(-8f,8f),-Vector2.up,11,1);
				e.setMVs(new float[] {2f,2f, -8f,-7f, -8f,-3f, -8f,4f});
				e.setFireRateAll(2f);
				e.setBulSpdAll(2.5f);
				e.setWeaponIAng(0f);
				e.activate();
				
				e = lonePix.spawn(6,new Vector2(-6.5f,-7.5f),-Vector2.up,11,1);
				e.setMVs(new float[] {2f,2f, -6.5f,7f, -6.5f,3f, -6.5f,-4f});
				e.setFireRateAll(2f);
				e.setBulSpdAll(2.5f);
				e.setWeaponIAng(0f);
				e.activate();
				
				e = lonePix.spawn(6,new Vector2(-4.5f,7f),-Vector2.up,11,1);
				e.setMVs(new float[] {2f,2f, -4.5f,-7f, -4.5f,-3f, -4.5f,4f});
				e.setFireRateAll(2f);
				e.setBulSpdAll(2.5f);
				e.setWeaponIAng(0f);
				e.activate();

				e = lonePix.spawn(6,new Vector2(8f,8f),-Vector2.up,11,1);
				e.setMVs(new float[] {2f,2f, 8f,-7f, 8f,-3f, 8f,4f});
				e.setFireRateAll(2f);
				e.setBulSpdAll(2.5f);
				e.setWeaponIAng(180f);
				e.activate();
				
				e = lonePix.spawn(6,new Vector2(6.5f,-7.5f),-Vector2.up,11,1);
				e.setMVs(new float[] {2f,2f, 6.5f,7f, 6.5f,3f, 6.5f,-4f});
				e.setFireRateAll(2f);
				e.setBulSpdAll(2.5f);
				e.setWeaponIAng(180f);
				e.activate();
				
				e = lonePix.spawn(6,new Vector2(4.5f,7f),-Vector2.up,11,1);
				e.setMVs(new float[] {2f,2f, 4.5f,-7f, 4.5f,-3f, 4.5f,4f});
				e.setFireRateAll(2f);
				e.setBulSpdAll(2.5f);
				e.setWeaponIAng(180f);
				e.activate();
			break;
			
			case 2:
				
				// These locals end in 2 because a switch block is a single C# scope, and
				// redeclaring fireRate here would clash with the local from case 1.
				float fireRate2 = Random.Range(0.9f, 1.5f);
				
				float bulletSpeed2 = Random.Range(2f,2.5f);
				float pixSpeed2 = Random.Range(3.75f, 4.25f);
				// Each type 3 enemy spawns just outside one side, and its array opens with the
				// opposite side: spawn x 9.5 is followed by a first pair at x -9.5, all on row y =
				// 4.5.
				e = lonePix.spawn(3,new Vector2(9.5f, 4.5f),-Vector2.right,11,906);
				e.setMVs(new float[] {2f, pixSpeed2, -9.5f,4.5f, -8.5f,4.5f, 8.5f,4.5f});
				e.setFireRateAll(fireRate2);
				e.setBulSpdAll(bulletSpeed2);
				e.activate();
				
				e = lonePix.spawn(3,new Vector2(-9.5f, -4.5f), Vector2.right,11,906);
				e.setMVs(new float[] {2f, pixSpeed2,  9.5f,-4.5f, 8.5f,-4.5f, -8.5f,-4.5f});
				e.setFireRateAll(fireRate2);
				e.setBulSpdAll(bulletSpeed2);
				e.activate();
				
				// Here the type 7 pair reuses pixSpeed2, unlike pattern 1, where these enemies get
				// a fixed 4.
				e = lonePix.spawn(7,new Vector2(9.5f,-4.5f),-Vector2.up,11,0);
				e.setMVs(new float[] {2f, pixSpeed2, 9.5f,-4.5f, 8.5f,-4.5f, -8.5f,-4.5f});
				e.activate();
				
				e = lonePix.spawn(7,new Vector2(-9.5f,4.5f),-Vector2.up,11,0);
				e.setMVs(new float[] {2f, pixSpeed2, -9.5f,4.5f, -8.5f,4.5f, 8.5f,4.5f});
				e.activate();
				
				// A separate roll sets the speed for all six type 6 enemies, so it can differ from
				// the type 3 and type 7 speed. All six fire at angle 90 with rate 1 and bullet
				// speed 2.5, on rows at y of plus or minus 3, 3.5 and 4.
				float pixSpeed3 = Random.Range(3.75f, 4.25f);
				e = lonePix.spawn(6,new Vector2(-9.5f,-3.5f),-Vector2.up,11,1);
				e.setMVs(new float[] {2f, pixSpeed3, 9.5f,-3.5f, 8f,-3.5f, -7.5f,-3.5f});
				e.setFireRateAll(1f);
				e.setBulSpdAll(2.5f);
				e.setWeaponIAng(90f);
				e.activate();
				
				e = lonePix.spawn(6,new Vector2(9.5f,-4f),-Vector2.up,11,1);
				e.setMVs(new float[] {2f, pixSpeed3, 9.5f,-4f, 8f,-4f, -7.5f,-4f});
				e.setFireRateAll(1f);
				e.setBulSpdAll(2.5f);
				e.setWeaponIAng(90f);
				e.activate();
				
				e = lonePix.spawn(6,new Vector2(9f,-3f),-Vector2.up,11,1);
				e.setMVs(new float[] {2f, pixSpeed3, 9.5f,-3f, 8f,-3f, -7.5f,-3f});
				e.setFireRateAll(1f);
				e.setBulSpdAll(2.5f);
				e.setWeaponIAng(90f);
				e.activate();
				
				e = lonePix.spawn(6,new Vector2(-9.5f,3.5f),-Vector2.up,11,1);
				e.setMVs(new float[] {2f, pixSpeed3,  9.5f,3.5f, 8f,3.5f, -7.5f,3.5f});
				e.setFireRateAll(1f);
				e.setBulSpdAll(2.5f);
				e.setWeaponIAng(90f);
				e.activate();
				
				e = lonePix.spawn(6,new Vector2(9.5f,4f),-Vector2.up,11,1);
				e.setMVs(new float[] {2f, pixSpeed3,  9.5f,4f, 8f,4f, -7.5f,4f});
				e.setFireRateAll(1f);
				e.setBulSpdAll(2.5f);
				e.setWeaponIAng(90f);
				e.activate();
				
				e = lonePix.spawn(6,new Vector2(9.5f,3f),-Vector2.up,11,1);
				e.setMVs(new float[] {2f, pixSpeed3,  9.5f,3f, 8f,3f, -7.5f,3f});
				e.setFireRateAll(1f);
				e.setBulSpdAll(2.5f);
				e.setWeaponIAng(90f);
				e.activate();
			break;
				
		}
		// No yield comes earlier, so the whole layout spawns during the first MoveNext and the
		// coroutine ends in that step.
		yield break;
	}
	
	
	/// <summary>
	/// Spawns a type 6 leader at pos and then, depending on trailSide, four trailing pieces in a
	/// double chevron. Every member gets the same dir and the same one-element setMVs array.
	/// </summary>
	public static IEnumerator Tanner_diamondDouble(Vector2 pos, Vector2 dir, int trailSide){
		float speed = 1f;
		
		Enemy e;
		// Only the leader gets weapon settings, with bullet speed 1 and fire rate 2.5; the
		// trailing pieces are spawned with one argument fewer.
		e = lonePix.spawn(6,pos,dir,903,916);
		e.setMVs(new float[] {speed});
		e.setBulSpdAll(1f);
		e.setFireRateAll(2.5f);
		e.activate();
		// trailSide picks where the trail sits relative to pos: 1 above (+y), 2 right (+x), 3
		// below (-y), 4 left (-x). Any other value spawns the leader alone.
		switch(trailSide){
			case 1:
				// The inner type 2 pair sits 0.4 to each side and 0.6 out, and the outer type 0
				// pair sits at twice those offsets. For pos (0,5) this gives (0.4,5.6),
				// (-0.4,5.6), (0.8,6.2) and (-0.8,6.2).
				e = lonePix.spawn(2,new Vector2(pos.x+0.4f,pos.y+0.6f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(2,new Vector2(pos.x-0.4f,pos.y+0.6f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x+0.8f,pos.y+1.2f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x-0.8f,pos.y+1.2f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
			break;
				
			case 2:
				e = lonePix.spawn(2,new Vector2(pos.x+0.6f,pos.y+0.4f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(2,new Vector2(pos.x+0.6f,pos.y-0.4f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x+1.2f,pos.y+0.8f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x+1.2f,pos.y-0.8f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
			break;
			
			case 3:
				e = lonePix.spawn(2,new Vector2(pos.x+0.4f,pos.y-0.6f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(2,new Vector2(pos.x-0.4f,pos.y-0.6f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x+0.8f,pos.y-1.2f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x-0.8f,pos.y-1.2f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
			break;
				
			case 4:
				e = lonePix.spawn(2,new Vector2(pos.x-0.6f,pos.y+0.4f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(2,new Vector2(pos.x-0.6f,pos.y-0.4f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x-1.2f,pos.y+0.8f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x-1.2f,pos.y-0.8f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
			break;
		}
		
		yield break;
	}
	
	public static IEnumerator Tanner_bulletTunnel(Vector2 pos, Vector2 dir, float speedM){
		int lengthOfTunnel = 46;
		int numSpawns = 0;
		// numSpawns counts 0, 2, … 46 in steps of 2, so the loop runs 24 times and spawns 24
		// enemies. The wait follows every spawn, the last one included, so the coroutine ends
		// about 7.2 s (24 × 0.3) after it starts.
		while(numSpawns <= lengthOfTunnel){
			Enemy e;
			// Every enemy starts at the same pos. speedM scales only the dir vector passed to
			// spawn, and setMVs always gets a fixed 4.
			e = lonePix.spawn(6,pos,dir*speedM,903,7);
			e.setMVs(new float[] {4f});
			e.activate();
			yield return new WaitForSeconds(0.3f);
			numSpawns+=2;
		}
		yield break;
	}
	
	
	/////HARD VERSIONS
	
	
	public static IEnumerator Tanner_diamondDoubleHard(Vector2 pos, Vector2 dir, int trailSide){
		// Uses the same trail layout as Tanner_diamondDouble, but the leader takes 915 and fires
		// at rate 3. Each trail side also adds a type 7 at 1 unit out and a second
		// leader-configured type 6 at 1.6 units out, along the trail's axis.
		float speed = 1f;
		
		// bulSpeed and fireRate go to both the leader and the extra type 6 in every case, so the
		// two shooters always match.
		float bulSpeed = 1f;
		float fireRate = 3f;
		
		Enemy e;
		e = lonePix.spawn(6,pos,dir,903,915);
		e.setMVs(new float[] {speed});
		e.setBulSpdAll(bulSpeed);
		e.setFireRateAll(fireRate);
		e.activate();
		switch(trailSide){
			case 1:
				e = lonePix.spawn(2,new Vector2(pos.x+0.4f,pos.y+0.6f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(2,new Vector2(pos.x-0.4f,pos.y+0.6f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x+0.8f,pos.y+1.2f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x-0.8f,pos.y+1.2f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				
				// For pos (0,5) the type 7 lands at (0,6), between the inner pair at y 5.6 and the
				// outer pair at 6.2, and the extra type 6 lands beyond them at (0,6.6).
				e = lonePix.spawn(7,new Vector2(pos.x,pos.y+1f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				e = lonePix.spawn(6,new Vector2(pos.x,pos.y+1.6f),dir,903,915);
				e.setMVs(new float[] {speed});
				e.setBulSpdAll(bulSpeed);
				e.setFireRateAll(fireRate);
				e.activate();
			break;
				
			case 2:
				e = lonePix.spawn(2,new Vector2(pos.x+0.6f,pos.y+0.4f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(2,new Vector2(pos.x+0.6f,pos.y-0.4f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x+1.2f,pos.y+0.8f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x+1.2f,pos.y-0.8f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				
				// This is the same insertion turned onto the x axis, at pos.x+1 and pos.x+1.6;
				// cases 3 and 4 use -y and -x.
				e = lonePix.spawn(7,new Vector2(pos.x+1f,pos.y),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				e = lonePix.spawn(6,new Vector2(pos.x+1.6f,pos.y),dir,903,915);
				e.setMVs(new float[] {speed});
				e.setBulSpdAll(bulSpeed);
				e.setFireRateAll(fireRate);
				e.activate();
			break;
			
			case 3:
				e = lonePix.spawn(2,new Vector2(pos.x+0.4f,pos.y-0.6f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(2,new Vector2(pos.x-0.4f,pos.y-0.6f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x+0.8f,pos.y-1.2f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x-0.8f,pos.y-1.2f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				
				e = lonePix.spawn(7,new Vector2(pos.x,pos.y-1f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				e = lonePix.spawn(6,new Vector2(pos.x,pos.y-1.6f),dir,903,915);
				e.setMVs(new float[] {speed});
				e.setBulSpdAll(bulSpeed);
				e.setFireRateAll(fireRate);
				e.activate();
			break;
				
			case 4:
				e = lonePix.spawn(2,new Vector2(pos.x-0.6f,pos.y+0.4f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(2,new Vector2(pos.x-0.6f,pos.y-0.4f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x-1.2f,pos.y+0.8f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				e = lonePix.spawn(0,new Vector2(pos.x-1.2f,pos.y-0.8f),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				
				
				e = lonePix.spawn(7,new Vector2(pos.x-1f,pos.y),dir,903);
				e.setMVs(new float[] {speed});
				e.activate();
				e = lonePix.spawn(6,new Vector2(pos.x-1.6f,pos.y),dir,903,915);
				e.setMVs(new float[] {speed});
				e.setBulSpdAll(bulSpeed);
				e.setFireRateAll(fireRate);
				e.activate();
			break;
		}
		
		yield break;
	}
	
	
	public static IEnumerator Tanner_easyVees(int sector){
		float speed = Random.Range(2,3);
		// sector picks one of eight entries. Sectors 1, 3, 5 and 7 come straight in from the top,
		// right, bottom and left, and sectors 2, 4, 6 and 8 come diagonally from the corners.
		// Values outside 1 to 8 spawn nothing.
		switch(sector){
			case 1:
			// pos, dir and e are declared in this section, but a switch block is one scope, so the
			// later sections reuse them after assigning new values. The int overload gives x from
			// -7 to 6.
			Vector2 pos = new Vector2(Random.Range(-7,7),7f);
			Vector2 dir = -Vector2.up;
			
			Enemy e;
			
			//main
			e = lonePix.spawn(6,pos,dir,903,140);
			e.setMVs(new float[] {speed});
			e.activate();
			// The two type 0 wings sit 0.5 to either side of the type 6 leader and 0.6 behind it,
			// forming a V that points along its heading. With pos (2,7) they start at (2.5,7.6)
			// and (1.5,7.6).
			e = lonePix.spawn(0,new Vector2(pos.x+0.5f,pos.y+0.6f),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			e = lonePix.spawn(0,new Vector2(pos.x-0.5f,pos.y+0.6f),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			
			break;
			
			
			case 2:
			// The int ranges give x from 9 to 11 and y of 6 or 7, past the top-right corner. The
			// wings trail 0.7 along each axis, opposite the (-1,-1) heading.
			pos = new Vector2(Random.Range(9,12),Random.Range(6,8));
			dir = new Vector2(-1f,-1f);
			
			//main
			e = lonePix.spawn(6,pos,dir,903,140);
			e.setMVs(new float[] {speed});
			e.activate();
			e = lonePix.spawn(0,new Vector2(pos.x+0.7f,pos.y),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			e = lonePix.spawn(0,new Vector2(pos.x,pos.y+0.7f),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			
			break;
			
			
			case 3:
			// x is fixed at 9 and y runs from -4 to 3. The wings sit 0.6 to the right of the
			// leader and 0.5 above and below it.
			pos = new Vector2(9f,Random.Range(-4,4));
			dir = -Vector2.right;
			
			//main
			e = lonePix.spawn(6,pos,dir,903,140);
			e.setMVs(new float[] {speed});
			e.activate();
			e = lonePix.spawn(0,new Vector2(pos.x+0.6f,pos.y-0.5f),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			e = lonePix.spawn(0,new Vector2(pos.x+0.6f,pos.y+0.5f),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			
			break;
			
			
			case 4:
			pos = new Vector2(Random.Range(9,12),Random.Range(-6,-8));
			dir = new Vector2(-1f,1f);
			
			//main
			e = lonePix.spawn(6,pos,dir,903,140);
			e.setMVs(new float[] {speed});
			e.activate();
			// This mirrors sector 2 across the x axis, so the second wing sits 0.7 below the
			// leader instead of above.
			e = lonePix.spawn(0,new Vector2(pos.x+0.7f,pos.y),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			e = lonePix.spawn(0,new Vector2(pos.x,pos.y-0.7f),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			
			break;
			
			
			case 5:
			// This is the bottom counterpart of sector 1, with the wings 0.6 below a leader that
			// heads up.
			pos = new Vector2(Random.Range(-7,7),-7f);
			dir = Vector2.up;
			
			//main
			e = lonePix.spawn(6,pos,dir,903,140);
			e.setMVs(new float[] {speed});
			e.activate();
			e = lonePix.spawn(0,new Vector2(pos.x+0.5f,pos.y-0.6f),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			e = lonePix.spawn(0,new Vector2(pos.x-0.5f,pos.y-0.6f),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			break;
			
			
			case 6:
			pos = new Vector2(Random.Range(-9,-12),Random.Range(-6,-8));
			dir = new Vector2(1f,1f);
			
			//main
			e = lonePix.spawn(6,pos,dir,903,140);
			e.setMVs(new float[] {speed});
			e.activate();
			// The wings trail 0.7 to the left and 0.7 below, opposite the (1,1) heading.
			e = lonePix.spawn(0,new Vector2(pos.x-0.7f,pos.y),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			e = lonePix.spawn(0,new Vector2(pos.x,pos.y-0.7f),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			
			break;
			
			
			case 7:
			// This is the left counterpart of sector 3: the wings sit 0.6 to the left of a leader
			// that heads right.
			pos = new Vector2(-9f,Random.Range(-4,4));
			dir = Vector2.right;
			
			//main
			e = lonePix.spawn(6,pos,dir,903,140);
			e.setMVs(new float[] {speed});
			e.activate();
			e = lonePix.spawn(0,new Vector2(pos.x-0.6f,pos.y-0.5f),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			e = lonePix.spawn(0,new Vector2(pos.x-0.6f,pos.y+0.5f),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			
			break;
			
			
			case 8:
			pos = new Vector2(Random.Range(-9,-12),Random.Range(6,8));
			dir = new Vector2(1f,-1f);
			
			//main
			e = lonePix.spawn(6,pos,dir,903,140);
			e.setMVs(new float[] {speed});
			e.activate();
			// The wings sit 0.7 to the left and 0.7 above, behind a leader heading (1,-1).
			e = lonePix.spawn(0,new Vector2(pos.x-0.7f,pos.y),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			e = lonePix.spawn(0,new Vector2(pos.x,pos.y+0.7f),dir,903,7);
			e.setMVs(new float[] {speed});
			e.activate();
			
			break;
		}
		// As in the other single-step formations, every spawn happens before this yield break, in
		// the coroutine's first step.
		yield break;
	}

	
	#endregion
}
