/*
 * Turns integer ids into wave and pattern coroutines. launchWave maps a wave id (600–638, plus
 * 666) to a wave script. A wave script hands pattern ids, positions and directions to the shared
 * PixelPatterns in pix. Regular waves then pass a delay to wm.nextWave, while boss waves set up
 * DungeonMaster and show a boss instead. placePattern maps a pattern id to a spawning coroutine
 * that uses lonePix to create and configure Enemy objects. The static pix, wm and lonePix are
 * dereferenced directly, so they must be assigned before any returned enumerator is stepped.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class H_Waves : MonoBehaviour {	
	
	public static PixelPatterns pix;
	public static WaveMaster wm;
	public static PixelMaker lonePix;
	public static Vector2 blank = new Vector2(-1,0);
	
	/// <summary>
	/// Returns the wave script for an id, or null for an unknown id, so callers must check before
	/// starting it. Method names don't follow the ids one for one: 627 maps to Cyvoro_Hard1 and 630
	/// to Cyvoro_Hard2. Because every target is an iterator method, none of its body runs until the
	/// returned enumerator is stepped, for example by StartCoroutine.
	/// </summary>
	public static IEnumerator launchWave(int id){
		switch(id){
			// ================= main line waves ==========================
			case 600:	return Cyvoro_1();
			case 601:	return Cyvoro_2();
			case 602:	return Cyvoro_3();
			case 603:	return Cyvoro_4();
			case 604:	return Cyvoro_5();
			case 605:	return Cyvoro_6();
			case 606:	return Cyvoro_7();
			case 607:	return Cyvoro_8();
			case 608:	return Cyvoro_9();
			case 609:	return Cyvoro_10();
			case 610:	return Cyvoro_11();
			case 611:	return Cyvoro_12();
			case 612:	return Cyvoro_13();
			case 613:	return Cyvoro_14();
			case 614:	return Cyvoro_15();
			case 615:	return Cyvoro_16();
			case 616:	return Cyvoro_17();				
			case 666:	return Cyvoro_666();												
			// =========================  random section ===========================
			case 617:	return Cyvoro_18();
			case 618:	return Cyvoro_19();
			case 619:	return Cyvoro_20();
			case 620:	return Cyvoro_21();
			case 621:	return Cyvoro_22();
			case 622:	return Cyvoro_23();
			case 623:	return Cyvoro_24();
			case 624:	return Cyvoro_25();
			case 625:	return Cyvoro_26();
			case 626:	return Cyvoro_27();
			// ======================== hard sections ==============================
			case 627:	return Cyvoro_Hard1();
			case 628:	return Cyvoro_29();
			case 629:	return Cyvoro_30();
			case 630:	return Cyvoro_Hard2();
			case 631:	return Cyvoro_32();
			case 632:	return Cyvoro_33();
			// =====================================  boss waves	 <3 ========================
			case 633:	return Cyvoro_UroBoss();
			case 634:	return Cyvoro_BombTest();
			case 635:	return Cyvoro_LASER();
			case 636:	return Cyvoro_theNOVA();
			case 637:	return Cyvoro_theRAINBOW();
			case 638:	return Cyvoro_theDISEASE();
			default:			return null;			
		}	//	end switch
	}	//	end launchWave() method
	
	/// <summary>
	/// Full-argument dispatcher that the overloads below funnel into. What opt1, opt2, detail1 and
	/// detail2 mean depends on the pattern, and some patterns drop them: 603 gets only pos and dir,
	/// 615 and 629 drop opt2, and only 601 and 602 receive detail1. An unknown type returns null.
	/// </summary>
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1, float detail2){
		switch(type){
			// ===================================== main line waves ====================
			case 600:	return Cyvoro_sprinkler(pos, dir, count, opt1, opt2);
			case 601:	return Cyvoro_bigFish(pos, dir, count, opt1, opt2, detail1);
			case 602:	return Cyvoro_smallFish(pos, dir, count, opt1, opt2, detail1);
			case 603:	return Cyvoro_backgroundHelp(pos, dir);
			case 604:	return Cyvoro_bomb(pos, dir, count, opt1, opt2);
			case 605:	return Hadi_backgroundHazrad( pos, dir, count, opt1, opt2);
			case 606:	return Cyvoro_trap(pos, dir, count, opt1, opt2);
			case 607:	return Cyvoro_pinch(pos, dir, count, opt1, opt2);
			case 608:	return Cyvoro_UpHome(pos, dir, count, opt1, opt2);
			case 609:	return Cyvoro_Shome(pos, dir, count, opt1, opt2);
			case 610:	return Cyvoro_Vhome(pos, dir, count, opt1, opt2);
			case 611:	return Cyvoro_Vmines(pos, dir, count, opt1, opt2);
			case 612:	return Cyvoro_Bloops(pos, dir, count, opt1, opt2);
			case 613:	return Cyvoro_Vtrail(pos, dir, count, opt1, opt2);
			case 614:	return Cyvoro_xCubed(pos, dir, count, opt1, opt2);
			case 615:	return Cyvoro_QuadControl(pos, dir, count, opt1);	
			case 616:   return Cyvoro_GonnaGetYou(pos, dir, count, opt1, opt2);		
			case 666:	return Hadi_Evil(pos, dir, count, opt1, opt2);
			//	======================================= random section ===================
			case 617:	return Hadi_Wheel(pos, dir, count, opt1, opt2);
			case 618:	return Cyvoro_CentralCommand(pos, dir, count, opt1, opt2);
			case 619:	return Cyvoro_BuzzSaw(pos, dir, count, opt1, opt2);
			case 620:	return Cyvoro_StormCloud(pos, dir, count, opt1, opt2);
			case 621:	return Cyvoro_UpShotPix(pos, dir, count, opt1, opt2);
			case 622:	return Cyvoro_MotherShip(pos, dir, count, opt1, opt2);
			case 623:	return Cyvoro_Smiley(pos, dir, count, opt1, opt2);
			case 624:	return Cyvoro_Shuriken(pos, dir, count, opt1, opt2);
			case 625:	return Cyvoro_PunchingBag(pos, dir, count, opt1, opt2);
			case 626:	return Cyvoro_Flower(pos, dir, count, opt1, opt2);
			case 627:	return Cyvoro_28(pos, dir, count, opt1, opt2);
			//	==================================== hard section 'cause you chose it ==========
			case 628:	return Cyvoro_HBounce(pos, dir, count, opt1, opt2);
			case 629:	return Cyvoro_GreyStopAndGo(pos, dir, count, opt1);
			case 630:	return Cyvoro_31(pos, dir, count, opt1, opt2);
			case 631:	return Cyvoro_randoLocation(pos, dir, count, opt1, opt2);
			case 632:	return Cyvoro_collapse(pos, dir, count, opt1, opt2);
			// ===================================  boss battles 		<3 ==================
			case 633:	return Cyvoro_Uroborus(pos, dir, count, opt1, opt2);
			case 634:   return Cyvoro_bombTest(pos, dir, count, opt1, opt2);
			case 635:   return Cyvoro_laser(pos, dir, count, opt1, opt2);
			case 636:   return Cyvoro_theNova(pos, dir, count, opt1, opt2);
			case 637:   return Cyvoro_theRainbow(pos, dir, count, opt1, opt2);
			case 638:   return Hadi_theDisease(pos, dir, count, opt1, opt2);
			default:			return null;			
		}	//	end switch
	}	//	end placePattern method with 2 detail params 
	
	/// <summary>
	/// With C# overload resolution, an int argument binds exactly to an int parameter. So a call
	/// ending (…, 1, 2, 3f) resolves here as opt1=1, opt2=2, detail1=3, not to the (opt1, detail1,
	/// detail2) overload below.
	/// </summary>
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, 
		int opt1, int opt2, float detail1){
		return placePattern(type, pos, dir, count, opt1, opt2, detail1, 0);
	}
	
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count,
		 int opt1, float detail1, float detail2){
		return placePattern(type, pos, dir, count, opt1, 0, detail1, detail2);
	}
	/// <summary>
	/// The trailing literal decides the overload: (…, 5, 2) binds opt1/opt2, while (…, 5, 2f) binds
	/// opt1/detail1 and leaves opt2 at 0.
	/// </summary>
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count,
		int opt1, float detail1){
		return placePattern(type, pos, dir, count, opt1, 0, detail1, 0);
	}
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2){
		return placePattern(type, pos, dir, count, opt1, opt2, 0, 0);
	}
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1){
		return placePattern(type, pos, dir, count, 0, 0, detail1, 0);
	}
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1, float detail2){
		return placePattern(type, pos, dir, count, 0, 0, detail1, detail2);
	}
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1){
		return placePattern(type, pos, dir, count, opt1, 0, 0, 0);
	}
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count){
		return placePattern(type, pos, dir, count, 0, 0, 0, 0);
	}
	/// <summary>
	/// Unlike the other shortcuts, this one fills count with 1 rather than 0, so a pattern placed
	/// with only position and direction still spawns once.
	/// </summary>
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir){
		return placePattern(type, pos, dir, 1, 0, 0, 0, 0);
	}
	
	
									
	// =====================================	main line waves =====================	
	static IEnumerator Cyvoro_1(){
		// Starts one unit past the right bound and travels left, so the pattern enters from off
		// screen.
		pix.placePattern(600, new Vector3(DungeonMaster.xBound + 1, 0, 0), 
			-Vector2.right, 1, 6, 1);
		// Passes a delay of 10, where most main-line waves pass 5. The yield break right after
		// means the whole wave runs in its first step.
		wm.nextWave(10f);
		yield break;
	}	
	static IEnumerator Cyvoro_2(){
		pix.placePattern(601, new Vector3(0, 0, 0), Vector2.up, 1, 2, 1, 2f);
		wm.nextWave(5f);
		yield break;
	}
	static IEnumerator Cyvoro_3(){
		pix.placePattern(602, new Vector3(0, 0, 0), Vector2.right, 1, 2, 1, 1f);
		wm.nextWave(5f);
		yield break;
	}					
	static IEnumerator Cyvoro_4(){
		pix.placePattern(603, new Vector3(0, 0, 0), Vector2.right, 1, 2, 1);
		wm.nextWave(5f);
		yield break;
	}
	static IEnumerator Cyvoro_5(){
		pix.placePattern(604, new Vector3(0, 0, 0), Vector2.right, 1, 2, 1);
		wm.nextWave(5f);
		yield break;
	}
	static IEnumerator Cyvoro_6(){
		pix.placePattern(605, new Vector3(0, 0, 0), Vector2.right, 1, 1, 1);
		wm.nextWave(5f);
		yield break;
	}
	static IEnumerator Cyvoro_7(){
		pix.placePattern(606, new Vector3(0, 0, 0), Vector2.right, 1, 5, 2);
		wm.nextWave(5f);
		yield break;
	}	
	static IEnumerator Cyvoro_8(){
		pix.placePattern(607, new Vector3(0, 0, 0), Vector2.right, 1, 1, 1);
		wm.nextWave(5f);
		yield break;
	}	
	static IEnumerator Cyvoro_9(){
		// Starts just past the left bound, heading right, with a count of 10.
		pix.placePattern(608, new Vector3(-DungeonMaster.xBound - 1, 0, 0), 
			Vector2.right, 10, 1, 6);
		wm.nextWave(5f);
		yield break;
	}	
	static IEnumerator Cyvoro_10(){
		pix.placePattern(609, new Vector3(-DungeonMaster.xBound - 1, 0, 0), 
			Vector2.right, 10, 1, 6);
		wm.nextWave(5f);
		yield break;
	}	
	static IEnumerator Cyvoro_11(){
		pix.placePattern(610, new Vector3(-DungeonMaster.xBound - 1, 0, 0), 
			Vector2.right, 10, 1, 6);
		wm.nextWave(5f);
		yield break;
	}	
	static IEnumerator Cyvoro_12(){
		// Starts below and left of the play area. The direction (1,1) is not normalized, so it
		// carries a length of about 1.41.
		pix.placePattern(611, new Vector3(-DungeonMaster.xBound - 1, -DungeonMaster.yBound - 2, 0), 
			Vector2.right + Vector2.up, 10, 1, 103);
		wm.nextWave(5f);
		yield break;
	}	
	static IEnumerator Cyvoro_13(){
		pix.placePattern(612, new Vector3(-DungeonMaster.xBound - 1, 0, 0), 
			Vector2.right, 10, 1, 2);
		wm.nextWave(5f);
		yield break;
	}	
	static IEnumerator Cyvoro_14(){
		pix.placePattern(613, new Vector3(-DungeonMaster.xBound - 1, 0, 0), 
			Vector2.right, 10, 1, 104);
		wm.nextWave(5f);
		yield break;
	}	
	static IEnumerator Cyvoro_15(){
		pix.placePattern(614, new Vector3(-DungeonMaster.xBound - 1, -DungeonMaster.yBound - 2, 0), 
			Vector2.right * 1.5f + Vector2.up * 0.75f, 20, 2, 100);
		wm.nextWave(5f);
		yield break;
	}	
	static IEnumerator Cyvoro_16(){
		// Passes only type, position, direction, count and one option, at the bottom-right corner.
		pix.placePattern(615, new Vector3(DungeonMaster.xBound + 1, -DungeonMaster.yBound+1, 0), 
			Vector2.right, 1, 1); 
		wm.nextWave(5f);
		yield break;
	}	
	static IEnumerator Cyvoro_17(){
		pix.placePattern(616, new Vector3(0, 0, 0), Vector2.right, 1, 4, 3);
		wm.nextWave(5f);
		yield break;
	}	
	
	static IEnumerator Cyvoro_666(){
		// Enters from above (yBound + 4) heading down, and passes a delay of 25, the longest among
		// the main-line waves.
		pix.placePattern(666, new Vector3(0, DungeonMaster.yBound + 4, 0), 
			-Vector2.up, 1, 11, 5);
		wm.nextWave(25f);
		yield break;
	}					
	// ==========================================	random section ===========================	 
	static IEnumerator Cyvoro_18(){
		// The integer Random.Range excludes its upper bound, so rand is 0 or 1 and exactly one
		// branch runs. Both branches pass the same downward direction and differ only in starting
		// above or below the area.
		int rand = Random.Range(0,2);
		if(rand == 0){
			pix.placePattern(617, new Vector3(0, DungeonMaster.yBound + 4, 0), 
				-Vector2.up, 1, 11, 5);
			wm.nextWave(5f);
		}
		if(rand == 1){
			pix.placePattern(617, new Vector3(0, -DungeonMaster.yBound - 4, 0), 
				-Vector2.up, 1, 11, 5);
			wm.nextWave(5f);
		}
		yield break;
	}
	static IEnumerator Cyvoro_19(){
		// rand is 0 to 3, picking the top, bottom, left or right edge. Every branch passes
		// -Vector2.up as direction and 5 as the delay.
		int rand = Random.Range(0,4);
		if(rand == 0){
			pix.placePattern(618, new Vector3(0, DungeonMaster.yBound + 2, 0), 
				-Vector2.up, 1, 11, 4);
			wm.nextWave(5f);
		} else if(rand == 1){
			pix.placePattern(618, new Vector3(0, -DungeonMaster.yBound + -2, 0), 
				-Vector2.up, 1, 11, 4);
			wm.nextWave(5f);
		} else if(rand == 2){
			pix.placePattern(618, new Vector3(-DungeonMaster.xBound - 1, 0, 0), 
				-Vector2.up, 1, 11, 4);
			wm.nextWave(5f);
		} else if(rand == 3){
			pix.placePattern(618, new Vector3(DungeonMaster.xBound + 1, 0, 0), 
				-Vector2.up, 1, 11, 4);
			wm.nextWave(5f);
		}
		yield break;
	}
	static IEnumerator Cyvoro_20(){
		pix.placePattern(619, new Vector3(0, DungeonMaster.yBound + 4, 0), 
			Vector2.right, 1, 4, 1);
		wm.nextWave(5f);
		yield break;
	}
	static IEnumerator Cyvoro_21(){
		int a = Random.Range(0,2);
		// The float Random.Range includes both ends, so each stream's height lies in [-4.5, -2.5].
		// These are fixed world heights, not derived from yBound.
		float y1 = Random.Range(-4.5f, -2.5f);
		float y2 = Random.Range(-4.5f, -2.5f);
		float y3 = Random.Range(-4.5f, -2.5f);
		if( a == 0){
			pix.placePattern(620, new Vector3(-DungeonMaster.xBound - 2, DungeonMaster.yBound - 1, 0), 
				Vector2.right, 1, 11, 4);
			// Timeline for either branch: the cloud at 0s, streams at 2s, 5s and 8s, alternating
			// left, right, left. Then wm.nextWave is called.
			yield return new WaitForSeconds(2);
			pix.placePattern(621, new Vector3(-DungeonMaster.xBound - 2, y1, 0), 
				Vector2.right, 2, 1, 8);
			yield return new WaitForSeconds(3);
			pix.placePattern(621, new Vector3(DungeonMaster.xBound + 2, y2, 0), 
				-Vector2.right, 2, 1, 8);			
			yield return new WaitForSeconds(3);
			pix.placePattern(621, new Vector3(-DungeonMaster.xBound - 2, y3, 0), 
				Vector2.right, 2, 1, 8);			
		}
		if( a == 1){
			// This branch enters from the right at a literal height of 4, where the other branch
			// uses yBound - 1 from the left.
			pix.placePattern(620, new Vector3(DungeonMaster.xBound + 2, 4, 0), 
				-Vector2.right, 1, 11, 4);
			yield return new WaitForSeconds(2);
			pix.placePattern(621, new Vector3(-DungeonMaster.xBound - 2, y1, 0), 
				Vector2.right, 2, 1, 8);			
			yield return new WaitForSeconds(3);
			pix.placePattern(621, new Vector3(DungeonMaster.xBound + 2, y2, 0), 
				-Vector2.right, 2, 1, 8);			
			yield return new WaitForSeconds(3);
			pix.placePattern(621, new Vector3(-DungeonMaster.xBound - 2, y3, 0), 
				Vector2.right, 2, 1, 8);			
		}
		// Reached only after both waits in a branch have elapsed, so the next-wave delay counts
		// from about 8s into this wave rather than from its start.
		wm.nextWave(10f);		
		yield break;
	}
	static IEnumerator Cyvoro_22(){
		int a = Random.Range(0,2);
		// A single stream at a random height in [-4.5, 3], entering from whichever side a picks.
		float y = Random.Range(-4.5f, 3f);
		if(a == 0){
			pix.placePattern(621, new Vector3(-DungeonMaster.xBound - 2, y, 0), 
				Vector2.right, 2, 1, 8);
			wm.nextWave(15f);
		}
		if(a == 1){
			pix.placePattern(621, new Vector3(DungeonMaster.xBound + 2, y, 0), 
				-Vector2.right, 2, 1, 8);
			wm.nextWave(15f);
		}
		yield break;
	}
	static IEnumerator Cyvoro_23(){
		int a = Random.Range(0,2);
		if(a == 0){
			pix.placePattern(622, new Vector2(DungeonMaster.xBound + 2, 0), 
				-Vector2.right, 1, 5, 4);
			wm.nextWave(15f);
		}
		if(a == 1){
			pix.placePattern(622, new Vector2(-DungeonMaster.xBound - 2, 0), 
				Vector2.right, 1, 5, 4);
			// Entering from the left passes a delay of 25, while entering from the right passes
			// 15.
			wm.nextWave(25f);
		}
		yield break;
	}
	static IEnumerator Cyvoro_24(){
		pix.placePattern(623, new Vector2(0, DungeonMaster.yBound + 4),
			-Vector2.right, 1, 5, 4);
		wm.nextWave(15f);
		yield break;
	}
	static IEnumerator Cyvoro_25(){
		// Boss setup: scale, bossWave(0) and color mode are set before the boss pattern is placed.
		// No wm.nextWave call follows, unlike the regular waves.
		DungeonMaster.dm.SetBossScale(103f);
		DungeonMaster.dm.bossWave(0);
		DungeonMaster.dm.setColorMode(29, false);
		yield return new WaitForSeconds(3);
		pix.placePattern(624, new Vector2(0, DungeonMaster.yBound + 3),
			-Vector2.right, 1, 5, 4);					
		yield return new WaitForSeconds(2);
		// The boss is shown 5s after setup: 3s before the pattern is placed and 2s after it.
		DungeonMaster.dm.showBoss(5);
		yield break;
	}
	static IEnumerator Cyvoro_26(){
		pix.placePattern(625, new Vector2(DungeonMaster.xBound + 2, -DungeonMaster.yBound),
			-Vector2.right, 1, 5, 4);
		wm.nextWave(15f);
		yield break;
	}
	static IEnumerator Cyvoro_27(){
		DungeonMaster.dm.SetBossScale(102f);
		// Here the color mode is set before bossWave(0), the reverse of Cyvoro_25's order.
		DungeonMaster.dm.setColorMode(28, false);
		DungeonMaster.dm.bossWave(0);
		yield return new WaitForSeconds(2);
		// The position comes from E_Waves.RandomSpawnPoint(2) with zero direction, and 603 goes in
		// as opt1. showBoss follows with no wait after placing.
		pix.placePattern(626, E_Waves.RandomSpawnPoint(2), Vector2.zero, 1, 603, 4);
		DungeonMaster.dm.showBoss(13);
		yield break;
	}	
	// ======================================== hard waves for continue (opt1 of 10 onwards can be used)
	static IEnumerator Cyvoro_Hard1(){
		// Four identical 629 placements land at the origin in the same frame.
		pix.placePattern(629, new Vector2(0, 0), Vector2.zero, 1, 1, 1);	//fake out
		pix.placePattern(629, new Vector2(0, 0), Vector2.zero, 1, 1, 1);	
		pix.placePattern(629, new Vector2(0, 0), Vector2.zero, 1, 1, 1);		
		pix.placePattern(629, new Vector2(0, 0), Vector2.zero, 1, 1, 1);		
		yield return new WaitForSeconds(1);
		// After 1s, four 613 streams of 3 each start at heights +2 and -2, two entering from the
		// left heading right and two from the right heading left.
		pix.placePattern(613, new Vector3(-DungeonMaster.xBound - 1, 2, 0), 
			Vector2.right, 3, 1, 104);
		pix.placePattern(613, new Vector3(DungeonMaster.xBound + 1, 2, 0), 
			-Vector2.right, 3, 1, 104);		
		pix.placePattern(613, new Vector3(-DungeonMaster.xBound - 1, -2, 0), 
			Vector2.right, 3, 1, 104);		
		pix.placePattern(613, new Vector3(DungeonMaster.xBound + 1, -2, 0), 
			-Vector2.right, 3, 1, 104);			
		yield return new WaitForSeconds(2);
		// j runs 0 through 4 inclusive: five 627 placements one second apart. The timeline is 0s,
		// 1s streams, 3s loop start, 8s loop end, 11s nextWave(1f).
		for(int j = 0; j <= 4; j ++){
			pix.placePattern(627, new Vector2(0, 0), Vector2.zero, 1, 1, 1);	//fake out
			yield return new WaitForSeconds(1);
		}
		yield return new WaitForSeconds(3);
		wm.nextWave(1f);
		yield break;
	}
	static IEnumerator Cyvoro_29(){
		// Places one pattern and ends without calling wm.nextWave. Cyvoro_30, Cyvoro_32 and
		// Cyvoro_33 follow the same shape.
		pix.placePattern(628, new Vector2(0, 0), Vector2.zero, 1, 1, 1);	//fake out
		yield break;	
	}
	
	static IEnumerator Cyvoro_30(){
		pix.placePattern(629, new Vector2(0, 0), Vector2.zero, 1, 1, 1);	//fake out
		yield break;	
	}
	//	============================ second hard mode ***** TopFromRight ***** 		
	static IEnumerator Cyvoro_Hard2(){
		pix.placePattern(630, new Vector2(0, 0), Vector2.zero, 1, 1, 1);	//fake out
		yield return new WaitForSeconds(0.5f);
		pix.placePattern(632, new Vector2(0, 0), Vector2.zero, 1, 1, 1);	//fake out
		yield return new WaitForSeconds(0.5f);
		// oldVal starts at 3, outside the 0–1 range of i, so the first pick never rerolls.
		int oldVal = 3;
		// j takes 1 and 2, so the loop runs twice.
		for (int j = 1; j < 3 ; j ++){
			int i = Random.Range(0,2);
			// Rerolls until i differs from the previous pick, waiting one frame per reroll. With
			// only 0 and 1 possible, the second pass always takes the other value, so 129 and 130
			// both run once in random order, 2s apart.
			while(i == oldVal){
				i = Random.Range(0,2);
				yield return null;
			}
			oldVal = i;
			if(i == 0){
				pix.placePattern(129, new Vector3(-DungeonMaster.xBound, 0, 0), 
					Vector2.right, 5, 1);
			} else if( i == 1){
				pix.placePattern(130, new Vector3(-DungeonMaster.xBound, 0, 0), 
					Vector2.right, 5, 1);
			}
			yield return new WaitForSeconds(2);	
		}
		yield break;	
	}	
	static IEnumerator Cyvoro_32(){
		pix.placePattern(631, new Vector2(0, 0), Vector2.zero, 1, 1, 1);	//fake out
		yield break;	
	}
	static IEnumerator Cyvoro_33(){
		pix.placePattern(632, new Vector2(0, 0), Vector2.zero, 1, 1, 1);	//fake out
		yield break;	
	}
	//=============== uroburus	
	static IEnumerator Cyvoro_UroBoss(){
		// Same boss sequence as the others: scale 102, bossWave(0) and color mode 32, then after
		// 2s the 633 pattern at the origin heading up with 605 as opt1, then showBoss(14).
		DungeonMaster.dm.SetBossScale(102f);
		DungeonMaster.dm.bossWave(0);
		DungeonMaster.dm.setColorMode(32, false);
		yield return new WaitForSeconds(2);
		pix.placePattern(633, new Vector2(0, 0), Vector2.up, 1, 605, 4);
		DungeonMaster.dm.showBoss(14);
		yield break;
	}	
	static IEnumerator Cyvoro_BombTest(){
		// Passes a count of 7 with opt1 0 and opt2 1, as does the next wave.
		pix.placePattern(634, new Vector2(0, 0), Vector2.zero, 7, 0, 1);	//fake out
		yield break;	
	}
	static IEnumerator Cyvoro_LASER(){
		pix.placePattern(635, new Vector2(0, 0), Vector2.zero, 7, 0, 1);	//fake out
		yield break;	
	}		
	static IEnumerator Cyvoro_theNOVA(){
		DungeonMaster.dm.SetBossScale(122f);
		DungeonMaster.dm.bossWave(0);
		DungeonMaster.dm.setColorMode(26, false);
		yield return new WaitForSeconds(2);
		// The only boss here placed at a random spawn point, with 112 as opt1.
		pix.placePattern(636, E_Waves.RandomSpawnPoint(2), Vector2.up, 1, 112, 4);
		DungeonMaster.dm.showBoss(15);
		yield break;
	}
	static IEnumerator Cyvoro_theRAINBOW(){
		DungeonMaster.dm.SetBossScale(106.5f);
		DungeonMaster.dm.bossWave(0);
		DungeonMaster.dm.setColorMode(24, false);	
		yield return new WaitForSeconds(2);
		pix.placePattern(637, new Vector2(0, 0), Vector2.up, 1, 609, 4);
		DungeonMaster.dm.showBoss(7);
		yield break;
	}
	/// <summary>
	/// Runs to the end of its body without a yield break, which ends the iterator the same way.
	/// </summary>
	static IEnumerator Cyvoro_theDISEASE(){
		DungeonMaster.dm.SetBossScale(102f);		
		DungeonMaster.dm.setColorMode(16, false);
		DungeonMaster.dm.bossWave(0);
		yield return new WaitForSeconds(2);
		pix.placePattern(638, new Vector2(0, 0), Vector2.up, 1, 1, 1);	
		DungeonMaster.dm.showBoss(8);
	}
	static IEnumerator Cyvoro_laser(Vector2 pos, Vector2 dir, int count, int move, int weapon){
		// Spawns at the origin with fixed arguments 63, 0 and 621; of the parameters, only dir is
		// used. The fire rate is set before activate is called.
		Enemy lsr = lonePix.spawn(63, new Vector2(0, 0), dir, 0, 621);		
		lsr.setFireRateAll(1.75f);		
		lsr.activate();
		yield break;
	}
	static IEnumerator Cyvoro_GreyStopAndGo(Vector2 pos, Vector2 dir, int count, int move){
		for(int i = 0; i < count; i ++){
			// a is 0 to 3: 0 and 1 pick the right (x = 9) or left (x = -9) edge with y in -6..6, 2
			// picks the top (y = 6) and 3, through the else, the bottom (y = -6), with x in -9..9.
			int a = Random.Range(0, 4);		//in case you want to add more
			int vertical = 0, horizontal = 0;
			if(a == 0){
				horizontal = 9;
				vertical =  Random.Range(-6, 7);
			} else if(a == 1){
				horizontal = -9;
				vertical =  Random.Range(-6, 7);					
			} else if(a == 2){
				vertical = 6;
				horizontal =  Random.Range(-9, 10);
			} else {
				vertical = -6;
				horizontal =  Random.Range(-9, 10);			
			}
			Vector2 randompos = new Vector2(horizontal, vertical);
			// chance is 0 to 3 with 2 folded into 0, so type 0 is picked half the time and types 1
			// and 3 a quarter each.
			int chance = Random.Range(0,4);
			if(chance == 2){
				chance = 0;
			}
			Enemy c = lonePix.spawn(chance, randompos, dir, 5);
			int spd = Random.Range(4,8);					
			// The movement values are a target near pos (x ± 4.1, y ± 3.1), an integer speed of 4
			// to 7, then 3 and 0. For example, pos (0,0) gives a target inside [-4.1, 4.1] ×
			// [-3.1, 3.1].
			c.setMVs(new float[]{pos.x + Random.Range(-4.1f, 4.1f), pos.y + Random.Range(-3.1f, 3.1f), spd, 3f, 0f});			
			c.activate();
		}
		yield break;
	}
	static IEnumerator Cyvoro_HBounce(Vector2 pos, Vector2 dir, int count, int weap, int type){
		Enemy e = lonePix.spawn(type, pos, dir, 604, weap);
		// a is 3 to 6 and b is 2 or 3, both fixed once per enemy.
		int a = Random.Range(3,7);
		int b = Random.Range(2,4);
		// i takes 1, 1.5 and 2, so setMVs is called three times 0.25s apart with third value b*i.
		// For b = 2 that is 2, 3, 4, and activate follows about 0.75s after the spawn.
		for(float i = 1f; i <= 2f; i += 0.5f){
			e.setMVs(new float[]{dir.x, dir.y, b*i, a});			
			yield return new WaitForSeconds(0.25f);
		}
		e.activate();
		yield break;
	}
	static IEnumerator Cyvoro_randoLocation(Vector2 pos, Vector2 dir, int count, int weap, int type){
		// Every enemy spawns at the same pos with the same settings, and a count of 0 spawns none.
		for(int i = 0; i < count; i ++){
			Enemy e = lonePix.spawn(type, pos, dir, 400, weap);
			e.setMVs(new float[]{15f});
			e.activate();	
		}
		yield break;
	}	
}
