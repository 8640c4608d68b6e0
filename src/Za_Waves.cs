/*
 * Scripted enemy waves with ids 500 to 535 and a dispatcher for pixel patterns 500 to 523, all
 * written as static coroutine iterators. launchWave maps a wave id to its iterator. Waves 1 to 5
 * roll Unity random values, call pix.placePattern with an edge position, a scaled direction vector
 * and a count, pause with WaitForSeconds between placements, and end by calling wm.nextWave. The
 * static placePattern overloads fill omitted arguments with zeros and all funnel into one
 * eight-argument switch that picks a Belvodex_PixelPattern iterator. The static fields pix and wm
 * are shared by every wave and must be set before a wave iterator is first advanced.
 */
using UnityEngine;
using System.Collections;

public partial class Za_Waves: MonoBehaviour{
	/// <summary>
	/// Every wave shares this instance for its placements. It must be assigned before any wave
	/// iterator is advanced, or the first placement throws a NullReferenceException.
	/// </summary>
	public static PixelPatterns pix;
	/// <summary>
	/// Each wave below ends with a nextWave call on this field, so like pix it must be non-null by
	/// the time a wave reaches that call.
	/// </summary>
	public static WaveMaster wm;
	
	public static PixelMaker lonePix;

	/// <summary>
	/// Maps wave ids 500 to 535 onto Belvodex_Wave1 to Belvodex_Wave36, so id N runs wave N - 499;
	/// for example, 503 runs Belvodex_Wave4. Calling a wave method only creates the iterator, so no
	/// random roll or placement happens until the caller advances it. Any other id returns null,
	/// and callers have to handle that themselves.
	/// </summary>
	public static IEnumerator launchWave(int id){
		switch(id){
			case 500:
				return Belvodex_Wave1();
			case 501:
				return Belvodex_Wave2();
			case 502:
				return Belvodex_Wave3();
			case 503:
				return Belvodex_Wave4();
			case 504:
				return Belvodex_Wave5();
			case 505:
				return Belvodex_Wave6();
			case 506:
				return Belvodex_Wave7();
			case 507:
				return Belvodex_Wave8();
			case 508:
				return Belvodex_Wave9();
			case 509:
				return Belvodex_Wave10();
			case 510:
				return Belvodex_Wave11();
			case 511:
				return Belvodex_Wave12();
			case 512:
				return Belvodex_Wave13();
			case 513:
				return Belvodex_Wave14();
			case 514:
				return Belvodex_Wave15();
			case 515:
				return Belvodex_Wave16();
			case 516:
				return Belvodex_Wave17();
			case 517:
				return Belvodex_Wave18();
			case 518:
				return Belvodex_Wave19();
			case 519:
				return Belvodex_Wave20();	
			case 520:
				return Belvodex_Wave21();		
			case 521:
				return Belvodex_Wave22();
			case 522:
				return Belvodex_Wave23();
			case 523:
				return Belvodex_Wave24();
			case 524:
				return Belvodex_Wave25();	
			case 525:
				return Belvodex_Wave26();
			case 526:
				return Belvodex_Wave27();
			case 527:
				return Belvodex_Wave28();
			case 528:
				return Belvodex_Wave29();
			case 529:
				return Belvodex_Wave30();
			case 530:
				return Belvodex_Wave31();
			case 531:
				return Belvodex_Wave32();
			case 532:
				return Belvodex_Wave33();
			case 533:
				return Belvodex_Wave34();
			case 534:
				return Belvodex_Wave35();
			case 535:
				return Belvodex_Wave36();
			default:
				return null;
		}
	}

	/// <summary>
	/// Each convenience overload forwards to the eight-argument version and fills every omitted int
	/// or float with 0. Int literals match the int parameters exactly, so placePattern(t, p, d, 3,
	/// 2) binds to opt1 = 2, while placePattern(t, p, d, 3, 2f) binds to detail1 = 2f. A value
	/// meant for a detail slot must be written as a float.
	/// </summary>
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1){
		return placePattern(type,pos,dir,count,opt1,opt2,detail1,0);
	}
	/// <summary>
	/// opt2 is forced to 0 here. placePattern(t, p, d, 4, 1, 2f, 3f) lands here with opt1 = 1,
	/// detail1 = 2f and detail2 = 3f. If the second value were the int 2, the overload above would
	/// win and read it as opt2 instead.
	/// </summary>
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1, float detail2){
		return placePattern(type,pos,dir,count,opt1,0,detail1,detail2);
	}
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1){
		return placePattern(type,pos,dir,count,opt1,0,detail1,0);
	}
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2){
		return placePattern(type,pos,dir,count,opt1,opt2,0,0);
	}
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1){
		return placePattern(type,pos,dir,count,0,0,detail1,0);
	}
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1, float detail2){
		return placePattern(type,pos,dir,count,0,0,detail1,detail2);
	}
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1){
		return placePattern(type,pos,dir,count,opt1,0,0,0);
	}
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count){
		return placePattern(type,pos,dir,count,0,0,0,0);
	}
	/// <summary>
	/// Here count defaults to 1, unlike every other omitted argument, which defaults to 0.
	/// </summary>
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir){
		return placePattern(type,pos,dir,1,0,0,0,0);
	}

	/// <summary>
	/// Dispatches pattern ids 500 to 523 to the matching Belvodex_PixelPattern method and passes
	/// only the arguments that method takes. For ids 500, 501, 510 and 513, any opt and detail
	/// values are dropped. Unknown ids return null, and as with launchWave, the returned iterator
	/// does nothing until it is advanced.
	/// </summary>
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1, float detail2){
		switch(type){
			case 500:
				return Belvodex_PixelPattern1(pos,dir,count);
			case 501:
				return Belvodex_PixelPattern2(pos,dir,count);
			case 502:
				return Belvodex_PixelPattern3(pos,dir,count,opt1,opt2);
			case 503:
				return Belvodex_PixelPattern4(pos,dir,count,opt1);
			case 504:
				return Belvodex_PixelPattern5(pos,dir,count,opt1,opt2);
			case 505:
				return Belvodex_PixelPattern6(pos,dir,count,opt1,opt2);
			case 506:
				return Belvodex_PixelPattern7(pos,dir,count,opt1);
			// Ids 506 and 507 both run Belvodex_PixelPattern7 with the same arguments.
			case 507:
				return Belvodex_PixelPattern7(pos,dir,count,opt1);
			case 508:
				return Belvodex_PixelPattern8(pos,dir,count,opt1);
			case 509:
				return Belvodex_PixelPattern9(pos,dir,count,opt1,opt2,detail1,detail2);
			case 510:
				return Belvodex_PixelPattern10(pos,dir,count);
			case 511:
				return Belvodex_PixelPattern11(pos,dir,count,opt1,opt2);
			case 512:
				return Belvodex_PixelPattern12(pos,dir,count,opt1,opt2,detail1,detail2);
			case 513:
				return Belvodex_PixelPattern13(pos,dir,count);
			case 514:
				return Belvodex_PixelPattern14(pos,dir,count,opt1,opt2,detail1,detail2);
			// Id 515 is the only case that does not forward count; it receives opt1, opt2 and
			// detail1 instead.
			case 515:
				return Belvodex_PixelPattern15(pos,dir,opt1,opt2,detail1);
			case 516:
				return Belvodex_PixelPattern16(pos,dir,count,opt1,opt2);
			case 517:
				return Belvodex_PixelPattern17(pos,dir,count,opt1);
			case 518:
				return Belvodex_PixelPattern18(pos,dir,count,opt1);
			case 519:
				return Belvodex_PixelPattern19(pos,dir,count,opt1);
			case 520:
				return Belvodex_PixelPattern20(pos,dir,count,opt1);
			case 521:
				return Belvodex_PixelPattern21(pos,dir,count,opt1);
			case 522:
				return Belvodex_PixelPattern22(pos,dir,count,opt1);
			case 523:
				return Belvodex_PixelPattern23(pos,dir,count,opt1,opt2);
			default:
				return null;
		}
	}

	/// <summary>
	/// Makes six placements of pattern 500 two seconds apart, each moving at 8 units per axis, then
	/// passes 5f to wm.nextWave. pix.placePattern is called through an instance, so C# resolves it
	/// to a PixelPatterns member, not to the static overloads in this class.
	/// </summary>
	private static IEnumerator Belvodex_Wave1(){

		// Unity's integer Random.Range excludes its upper bound, so rand is 0 or 1 and exactly one
		// branch runs.
		int rand = Random.Range(0,2);

		if (rand == 0){

			// The first placement starts at (xBound, -yBound) heading along -x. Later rows sit at
			// yBound - 5 and yBound - 10.
			pix.placePattern(500, new Vector3(DungeonMaster.xBound, -DungeonMaster.yBound), (-Vector2.right)*8f, 0, 0, 0);
			
			yield return new WaitForSeconds(2f);
			
			pix.placePattern(500, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-5f), (Vector2.right)*8f, 0, 0, 0);
			
			yield return new WaitForSeconds(2f);
			
			// Vector2.up * 8 + Vector2.right * 8 gives (8, 8), which has a length of about 11.3,
			// not 8. The diagonal is not normalized.
			pix.placePattern(500, new Vector3(-DungeonMaster.xBound, -DungeonMaster.yBound), (Vector2.up)*8f + (Vector2.right)*8f, 0, 0, 0);
			
			yield return new WaitForSeconds(2f);
			
			pix.placePattern(500, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound-5f), -(Vector2.up)*8f - (Vector2.right)*8f, 0, 0, 0);
			
			yield return new WaitForSeconds(2f);
			
			pix.placePattern(500, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-10f), (Vector2.right)*8f, 0, 0, 0);
			
			yield return new WaitForSeconds(2f);
			
			pix.placePattern(500, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound-5f), -(Vector2.right)*8f, 0, 0, 0);
			
		}
		else if (rand == 1){

			pix.placePattern(500, new Vector3(DungeonMaster.xBound, -DungeonMaster.yBound), (-Vector2.right)*8f, 0, 0, 0);
			
			yield return new WaitForSeconds(2f);
			
			pix.placePattern(500, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-5f), (Vector2.right)*8f, 0, 0, 0);
			
			yield return new WaitForSeconds(2f);
			
			pix.placePattern(500, new Vector3(-DungeonMaster.xBound, -DungeonMaster.yBound), (Vector2.up)*8f + (Vector2.right)*8f, 0, 0, 0);
			
			yield return new WaitForSeconds(2f);
			
			pix.placePattern(500, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound-5f), -(Vector2.up)*8f - (Vector2.right)*8f, 0, 0, 0);
			
			yield return new WaitForSeconds(2f);
			
			pix.placePattern(500, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-10f), (Vector2.right)*8f, 0, 0, 0);
			
			yield return new WaitForSeconds(2f);
			
			pix.placePattern(500, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound-5f), -(Vector2.right)*8f, 0, 0, 0);
			
		}

		// Runs right after the last placement with no extra wait, whichever branch was taken.
		wm.nextWave(5f);
		
		yield break;

	}

	/// <summary>
	/// Makes six placements of pattern 501, each with count 5, 0.5 s apart, from one side edge at
	/// speed 8. Each row is yBound minus an offset from 0 to 9, so a = 3 places at y = yBound - 3.
	/// The offsets are rolled once before branching, so both sides draw from the same six values.
	/// </summary>
	private static IEnumerator Belvodex_Wave2(){
		int a = Random.Range(0,10);
		int b = Random.Range(0,10);
		int c = Random.Range(0,10);
		int d = Random.Range(0,10);
		int e = Random.Range(0,10);
		int f = Random.Range(0,10);

		int rand = Random.Range(0,2);

		if (rand == 0){

			pix.placePattern(501, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound-a), (-Vector2.right)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound-b), (-Vector2.right)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound-c), (-Vector2.right)*8f, 5);
			
			yield return new WaitForSeconds(.5f);

			pix.placePattern(501, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound-d), (-Vector2.right)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound-e), (-Vector2.right)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound-f), (-Vector2.right)*8f, 5);

			// nextWave is called inside each branch, immediately after the sixth placement with no
			// pause.
			wm.nextWave(5f);

		}
		else if(rand == 1){
			
			// The mirrored branch starts at -xBound moving along +x and uses the same offsets in
			// the order f, a, d, c, b, e.
			pix.placePattern(501, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-f), (Vector2.right)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-a), (Vector2.right)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-d), (Vector2.right)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-c), (Vector2.right)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-b), (Vector2.right)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-e), (Vector2.right)*8f, 5);
			
			wm.nextWave(5f);
			
		}

		yield break;
	}

	/// <summary>
	/// Uses the same cadence as Wave2 but runs vertically. x is xBound plus an offset from -20 to
	/// 4, so a = -20 puts the column at xBound - 20.
	/// </summary>
	private static IEnumerator Belvodex_Wave3(){
		int a = Random.Range(-20,5);
		int b = Random.Range(-20,5);
		int c = Random.Range(-20,5);
		int d = Random.Range(-20,5);
		int e = Random.Range(-20,5);
		int f = Random.Range(-20,5);
		
		int rand = Random.Range(0,2);
		
		if (rand == 0){
			
			// rand 0 enters at yBound + 12 heading down. rand 1 enters at yBound - 12 heading up.
			pix.placePattern(501, new Vector3(DungeonMaster.xBound+a, DungeonMaster.yBound+12), (-Vector2.up)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(DungeonMaster.xBound+b, DungeonMaster.yBound+12), (-Vector2.up)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(DungeonMaster.xBound+c, DungeonMaster.yBound+12), (-Vector2.up)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(DungeonMaster.xBound+d, DungeonMaster.yBound+12), (-Vector2.up)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(DungeonMaster.xBound+e, DungeonMaster.yBound+12), (-Vector2.up)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(DungeonMaster.xBound+f, DungeonMaster.yBound+12), (-Vector2.up)*8f, 5);
			
			// Unlike Wave2, a final 0.5 s wait comes before nextWave, so the call lands half a
			// second after the last placement.
			yield return new WaitForSeconds(.5f);

			wm.nextWave(5f);
			
		}
		else if(rand == 1){
			
			pix.placePattern(501, new Vector3(DungeonMaster.xBound+a, DungeonMaster.yBound-12), (Vector2.up)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(DungeonMaster.xBound+b, DungeonMaster.yBound-12), (Vector2.up)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(DungeonMaster.xBound+c, DungeonMaster.yBound-12), (Vector2.up)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(DungeonMaster.xBound+d, DungeonMaster.yBound-12), (Vector2.up)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(501, new Vector3(DungeonMaster.xBound+e, DungeonMaster.yBound-12), (Vector2.up)*8f, 5);

			yield return new WaitForSeconds(.5f);

			pix.placePattern(501, new Vector3(DungeonMaster.xBound+f, DungeonMaster.yBound-12), (Vector2.up)*8f, 5);
			
			yield return new WaitForSeconds(.5f);
			
			wm.nextWave(5f);
			
		}
		
		yield break;
	}

	/// <summary>
	/// Uses pattern 502 with count 5 and picks one of three layouts, with rand in 0 to 2. Row
	/// offsets a to f (0 to 9) and column offsets m to r (-20 to 4) work as in Wave2 and Wave3.
	/// Each placement scales a unit direction by a speed from x1 to x5, each 8 to 15; for example,
	/// x3 = 12 on -Vector2.right gives (-12, 0).
	/// </summary>
	private static IEnumerator Belvodex_Wave4(){
		int a = Random.Range(0,10);
		int b = Random.Range(0,10);
		int c = Random.Range(0,10);
		int d = Random.Range(0,10);
		int e = Random.Range(0,10);
		int f = Random.Range(0,10);
		
		int rand = Random.Range(0,3);
		
		int x1 = Random.Range(8,16);
		int x2 = Random.Range(8,16);
		int x3 = Random.Range(8,16);
		int x4 = Random.Range(8,16);
		int x5 = Random.Range(8,16);

		int m = Random.Range(-20,5);
		int n = Random.Range(-20,5);
		int o = Random.Range(-20,5);
		int p = Random.Range(-20,5);
		int q = Random.Range(-20,5);
		int r = Random.Range(-20,5);
		
		// Layout 0 makes twelve horizontal placements, alternating between the right edge heading
		// -x and the left edge heading +x. It uses rows a to f twice with the speeds rotated, then
		// waits a final 0.5 s before nextWave.
		if (rand == 0){

			pix.placePattern(502, new Vector3(DungeonMaster.xBound , DungeonMaster.yBound-a), (-Vector2.right)*(float)x1, 5);
			
			yield return new WaitForSeconds(.5f);

			pix.placePattern(502, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-b), (Vector2.right)*(float)x2, 5);
			
			yield return new WaitForSeconds(.5f);

			pix.placePattern(502, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound-c), (-Vector2.right)*(float)x3, 5);
			
			yield return new WaitForSeconds(.5f);

			pix.placePattern(502, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-d), (Vector2.right)*(float)x4, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound-e), (-Vector2.right)*(float)x5, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-f), (Vector2.right)*(float)x1, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound , DungeonMaster.yBound-a), (-Vector2.right)*(float)x2, 5);
			
			yield return new WaitForSeconds(.5f);

			pix.placePattern(502, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-b), (Vector2.right)*(float)x3, 5);
			
			yield return new WaitForSeconds(.5f);

			pix.placePattern(502, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound-c), (-Vector2.right)*(float)x4, 5);
			
			yield return new WaitForSeconds(.5f);

			pix.placePattern(502, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-d), (Vector2.right)*(float)x5, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound-e), (-Vector2.right)*(float)x1, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-f), (Vector2.right)*(float)x2, 5);
			
			yield return new WaitForSeconds(.5f);
			
			wm.nextWave(5f);
			
		}
		else if(rand == 1){
			
			// Layout 1 makes fourteen vertical placements from columns m to r, switching between
			// yBound + 12 heading down and yBound - 12 heading up. nextWave follows the last
			// placement with no wait.
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+m, DungeonMaster.yBound+12), (-Vector2.up)*(float)x5, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+n, DungeonMaster.yBound+12), (-Vector2.up)*(float)x4, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+o, DungeonMaster.yBound-12), (Vector2.up)*(float)x3, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+p, DungeonMaster.yBound-12), (Vector2.up)*(float)x2, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+q, DungeonMaster.yBound+12), (-Vector2.up)*(float)x1, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+m, DungeonMaster.yBound+12), (-Vector2.up)*(float)x5, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+r, DungeonMaster.yBound-12), (Vector2.up)*(float)x4, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+p, DungeonMaster.yBound-12), (Vector2.up)*(float)x3, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+q, DungeonMaster.yBound+12), (-Vector2.up)*(float)x2, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+o, DungeonMaster.yBound-12), (Vector2.up)*(float)x1, 5);

			yield return new WaitForSeconds(.5f);

			pix.placePattern(502, new Vector3(DungeonMaster.xBound+p, DungeonMaster.yBound-12), (Vector2.up)*(float)x5, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+n, DungeonMaster.yBound+12), (-Vector2.up)*(float)x4, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+r, DungeonMaster.yBound-12), (Vector2.up)*(float)x3, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+m, DungeonMaster.yBound+12), (-Vector2.up)*(float)x2, 5);
			
			wm.nextWave(5f);
			
		}
		else if(rand == 2){

			// Layout 2 makes twelve placements that mix both side edges with both vertical
			// entries. It also calls nextWave right after the last placement.
			pix.placePattern(502, new Vector3(DungeonMaster.xBound , DungeonMaster.yBound-a), (-Vector2.right)*(float)x5, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-f), (Vector2.right)*(float)x2, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+r, DungeonMaster.yBound-12), (Vector2.up)*(float)x4, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+p, DungeonMaster.yBound-12), (Vector2.up)*(float)x1, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+q, DungeonMaster.yBound+12), (-Vector2.up)*(float)x3, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound , DungeonMaster.yBound-b), (-Vector2.right)*(float)x2, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-a), (Vector2.right)*(float)x4, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+m, DungeonMaster.yBound+12), (-Vector2.up)*(float)x3, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+n, DungeonMaster.yBound+12), (-Vector2.up)*(float)x1, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound+o, DungeonMaster.yBound-12), (Vector2.up)*(float)x2, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(DungeonMaster.xBound , DungeonMaster.yBound-c), (-Vector2.right)*(float)x1, 5);
			
			yield return new WaitForSeconds(.5f);
			
			pix.placePattern(502, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound-d), (Vector2.right)*(float)x5, 5);

			wm.nextWave(5f);
			
		}
		
		yield break;
	}
	/// <summary>
	/// Places pattern 503 once and pattern 507 five times, each with the int arguments 1 and 4
	/// after the direction. Placements from (10, 0) move along +x at spd (4 to 6). Pairs from (0,
	/// -8) and (0, 8) move toward each other at spd1 (5 to 7). Both speeds are rolled once, so
	/// every placement on one axis uses the same speed.
	/// </summary>
	private static IEnumerator Belvodex_Wave5(){

		int spd = Random.Range(4,7);
		int spd1 = Random.Range(5,8);

		pix.placePattern(503, new Vector2(10,0), Vector2.right*(float)spd, 1, 4);
		// A 0.1 s pause separates the first horizontal placement from the first vertical pair;
		// later steps are 0.5 s apart.
		yield return new WaitForSeconds(.1f);
		// Both calls of each vertical pair run in the same frame, with no yield between them.
		pix.placePattern(507, new Vector2(0,-8), Vector2.up*(float)spd1, 1, 4);
		pix.placePattern(507, new Vector2(0,8), -Vector2.up*(float)spd1, 1, 4);
		yield return new WaitForSeconds (.5f);
		pix.placePattern(507, new Vector2(10,0), Vector2.right*(float)spd, 1, 4);
		yield return new WaitForSeconds (.5f);
		pix.placePattern(507, new Vector2(0,-8), Vector2.up*(float)spd1, 1, 4);
		pix.placePattern(507, new Vector2(0,8), -Vector2.up*(float)spd1, 1, 4);
		yield return new WaitForSeconds (.5f);
		pix.placePattern(507, new Vector2(10,0), Vector2.right*(float)spd, 1, 4);
		
		// Passes 6f here instead of the 5f used by Waves 1 to 4.
		wm.nextWave(6f);
		
		yield break;
	}
}
