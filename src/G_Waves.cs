/*
 * Turns numeric wave ids and numeric pattern types into coroutines, and holds the scripted
 * routines for the waves numbered from 800. launchWave picks a wave routine, which places patterns
 * through the shared PixelPatterns in pix, spawns single enemies through its lonePix, waits with
 * WaitForSeconds, and then asks the WaveMaster in wm to move on. Boss routines instead drive
 * DungeonMaster.dm in a fixed order: colour mode, bossWave, a pause, the boss pattern, another
 * pause, then showBoss. The placePattern overloads fill in default values and all funnel into one
 * eight-argument switch. Wave ids and pattern types are separate numberings, so the same number
 * can mean different things in each table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class G_Waves : MonoBehaviour
{
	/// <summary>
	/// Shared pattern placer used by every scripted wave below; the routines call it without a null
	/// check, so it must be assigned before any routine from launchWave is run.
	/// </summary>
	public static PixelPatterns pix;

	/// <summary>
	/// Receives nextWave(delay) as the last step of the non-boss routines, so it must be set before
	/// those routines reach their end.
	/// </summary>
	public static WaveMaster wm;

	public static PixelMaker lonePix;

	public static DungeonMaster dm;

	public static bool isMimic;

	public static Pixel mimicBoss;

	public static Pixel mimicBoss1;

	public static bool isCoward;

	public static int cowCount;

	/// <summary>
	/// Being static, this one list is shared by all code using the class and keeps its contents
	/// while the class stays loaded, unless something clears it.
	/// </summary>
	public static List<Enemy> list = new List<Enemy>();

	/// <summary>
	/// Picks the scripted wave for an id from 800 to 831 and returns its coroutine unstarted, so
	/// nothing runs until the caller iterates it, for example with StartCoroutine. Any other id
	/// returns null, so callers must check before starting it. These are wave numbers, not pattern
	/// types: 813 starts Selledor_WeaponsWave, which places pattern type 837, and 831 starts
	/// Selledor_HardWaveNew1, which places 839.
	/// </summary>
	public static IEnumerator launchWave(int id)
	{
		switch (id)
		{

		case 800:
			return Selledor_TestWave();
		case 801:
			return Selledor_Wave2();
		case 802:
			return Selledor_Wave3();
		case 803:
			return Selledor_Wave4();
		case 804:
			return Selledor_Wave5();
		case 805:
			return Selledor_Wave6();
		case 806:
			return Selledor_Wave7();
		case 807:
			return Selledor_Wave8();
		case 808:
			return Selledor_Wave9();
		case 809:
			return Selledor_Wave10();
		case 810:
			return Selledor_Sickness();
		case 811:
			return Selledor_BlackHole();
		case 812:
			return Selledor_Radar();
		case 813:
			return Selledor_WeaponsWave();
		case 814:
			return Selledor_Mimic();
		case 815:
			return Selledor_Coward();
		case 816:
			return Selledor_HardWave1();
		case 817:
			return Selledor_EnemyShooterWave();
		case 818:
			return Selledor_EnemyShooterWaveDemoer();
		case 819:
			return Selledor_BoomerangDemoer();
		case 820:
			return Selledor_HardWave2();
		case 821:
			return Selledor_HardWave3();
		case 822:
			return Selledor_HardWave4();
		case 823:
			return Selledor_HardWave5();
		case 824:
			return Selledor_HardWave6();
		case 825:
			return Selledor_HardWave7();
		case 826:
			return Selledor_HardWave8();
		case 827:
			return Selledor_HardWave9();
		case 828:
			return Selledor_Framework();
		case 829:
			return Selledor_TheSun();
		case 830:
			return Selledor_testt();
		case 831:
			return Selledor_HardWaveNew1();

		default:
			return null;
		}
	}

	/// <summary>
	/// Every shorter overload funnels into this form. It maps a pattern type from 800 to 839 to its
	/// pattern coroutine, handing over position, direction, opt1, opt2 and detail1, and returns
	/// null for any other type. Like launchWave, it only builds the enumerator, and the pattern
	/// starts when the caller runs it.
	/// </summary>
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1, float detail2)
	{
		switch (type)
		{

		case 800:
			return TestWave(pos, dir);
		case 801:
			return Wave2(pos, dir, opt1, opt2, detail1);
		case 802:
			return Wave3(pos, dir, opt1, opt2, detail1);
		case 803:
			return Wave4(pos, dir, opt1, opt2, detail1);
		case 804:
			return Wave5(pos, dir, opt1, opt2, detail1);
		case 805:
			return Wave6(pos, dir, opt1, opt2, detail1);
		case 806:
			return Wave7(pos, dir, opt1, opt2, detail1);
		case 807:
			return Wave8(pos, dir, opt1, opt2, detail1);
		case 808:
			return Wave9(pos, dir, opt1, opt2, detail1);
		case 809:
			return Wave10(pos, dir, opt1, opt2, detail1);
		case 810:
			return Sickness(pos, dir, opt1, opt2, detail1);
		case 811:
			return BlackHole(pos, dir, opt1, opt2, detail1);
		case 812:
			return Radar(pos, dir, opt1, opt2, detail1);
		case 813:
			return WeaponsWave(pos, dir, opt1, opt2, detail1);
		case 814:
			return Mimic(pos, dir, opt1, opt2, detail1);
		case 815:
			return Coward(pos, dir, opt1, opt2, detail1);
		case 816:
			return HardWave1( pos,  dir,  opt1,  opt2,  detail1);
		case 817:
			return HardWave2( pos,  dir,  opt1,  opt2,  detail1);
		case 818:
			return HardWave3( pos,  dir,  opt1,  opt2,  detail1);
		case 819:
			return HardWave4( pos,  dir,  opt1,  opt2,  detail1);
		case 820:
			return HardWave5( pos,  dir,  opt1,  opt2,  detail1);
		case 821:
			return HardWave6( pos,  dir,  opt1,  opt2,  detail1);
		case 822:
			return HardWave7( pos,  dir,  opt1,  opt2,  detail1);
		case 823:
			return HardWave8( pos,  dir,  opt1,  opt2,  detail1);
		case 824:
			return HardWave9( pos,  dir,  opt1,  opt2,  detail1);
		case 825:
			return HardWave10( pos,  dir,  opt1,  opt2,  detail1);
		case 826:
			return HardWave11( pos,  dir,  opt1,  opt2,  detail1);
		case 827:
			return HardWave12( pos,  dir,  opt1,  opt2,  detail1);
		case 828:
			return HardWave13( pos,  dir,  opt1,  opt2,  detail1);
		case 829:
			return HardWave14( pos,  dir,  opt1,  opt2,  detail1);
		case 830:
			return HardWave15( pos,  dir,  opt1,  opt2,  detail1);
		case 831:
			return HardWave16( pos,  dir,  opt1,  opt2,  detail1);
		case 832:
			return HardWave17( pos,  dir,  opt1,  opt2,  detail1);
		case 833:
			return HardWave18( pos,  dir,  opt1,  opt2,  detail1);
		case 834:
			return HardWave19( pos,  dir,  opt1,  opt2,  detail1);
		case 835:
			return Framework(pos, dir, opt1, opt2, detail1);
		case 836:
			return TheSun(pos, dir, opt1, opt2, detail1);
		case 837:
			return explosionBoss(pos, dir, opt1, opt2, detail1);
		case 838:
			return testt(pos, dir, opt1, opt2, detail1);
		case 839:
			return HardWaveNew1(pos, dir, opt1, opt2, detail1);
		default:
			return null;
	}
	}

	/// <summary>
	/// Which overload binds depends on the C# types of the trailing arguments. For example, (t, p,
	/// d, 1, 2, 0.5f) binds (count, opt1, detail1), giving opt1 = 2 and detail1 = 0.5. But (t, p,
	/// d, 1, 2, 3) binds the all-int form and sets opt2 = 3, so pass 3f when a detail value is
	/// meant. Omitted ints become 0 and omitted floats become 0f.
	/// </summary>
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1)
	{
		return placePattern(type, pos, dir, count, opt1, opt2, detail1, 0f);
	}

	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1, float detail2)
	{
		return placePattern(type, pos, dir, count, opt1, 0, detail1, detail2);
	}

	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1)
	{
		return placePattern(type, pos, dir, count, opt1, 0, detail1, 0f);
	}

	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2)
	{
		return placePattern(type, pos, dir, count, opt1, opt2, 0f, 0f);
	}

	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1)
	{
		return placePattern(type, pos, dir, count, 0, 0, detail1, 0f);
	}

	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1, float detail2)
	{
		return placePattern(type, pos, dir, count, 0, 0, detail1, detail2);
	}

	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1)
	{
		return placePattern(type, pos, dir, count, opt1, 0, 0f, 0f);
	}

	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count)
	{
		return placePattern(type, pos, dir, count, 0, 0, 0f, 0f);
	}
	
	/// <summary>
	/// This shortest form also fills in count, with 1, so a bare call places a single instance.
	/// </summary>
	public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir)
	{
		return placePattern(type, pos, dir, 1, 0, 0, 0f, 0f);
	}

	/// <summary>
	/// Places pattern 839 from the left edge heading right, then yields null so the handover waits
	/// one frame before nextWave(1f).
	/// </summary>
	private static IEnumerator Selledor_HardWaveNew1()
	{
		// pix.placePattern is the PixelPatterns instance method, not the static overloads above,
		// and it is called here for its side effect only.
		pix.placePattern(839, new Vector2(-9.5f, 0f), Vector2.right, 1, 0, 1);
		yield return null;
		wm.nextWave(1f);
	}

	/// <summary>
	/// Places pattern 800 at the left edge and a pair of 152 patterns on opposite corners, then
	/// waits 8 seconds before nextWave(1f).
	/// </summary>
	private static IEnumerator Selledor_TestWave()
	{
		pix.placePattern(800, new Vector2(-9.5f, 0f), Vector2.right, 1, 3, 1);
		// With int bounds, Random.Range excludes the maximum, so this is 0 or 1. Case 0 pairs
		// top-left with bottom-right and case 1 pairs top-right with bottom-left, each pattern
		// pointing inward.
		switch (UnityEngine.Random.Range(0, 2))
		{
		case 0:
			pix.placePattern(152, new Vector2(-9.5f, 4f), Vector2.right, 1, 3, 1);
			pix.placePattern(152, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
			break;
		case 1:
			pix.placePattern(152, new Vector2(9.5f, 4f), -Vector2.right, 1, 3, 1);
			pix.placePattern(152, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
			break;
		}
		yield return new WaitForSeconds(8f);
		wm.nextWave(1f);
	}

	/// <summary>
	/// A randomized 301 opening, then one lone enemy on a random edge point, then seven bursts of
	/// three 801 patterns that alternate between the right and left edges.
	/// </summary>
	private static IEnumerator Selledor_Wave2()
	{
		// n chooses the opening layout (0 to 3), and count and count2 are each 3, 4 or 5 because
		// the int maximum is excluded.
		int n = UnityEngine.Random.Range(0, 4);
		int count = UnityEngine.Random.Range(3, 6);
		int count2 = UnityEngine.Random.Range(3, 6);
		switch (n)
		{
		case 0:
			// Vector3 arguments convert implicitly to Vector2, dropping z. Cases 0 to 2 each place
			// a leftward group, wait 1.5 seconds, then place a rightward group: both at the
			// origin, from x=2 then x=-2, or from y=1.9 then y=-1.9.
			pix.placePattern(301, new Vector3(0f, 0f, 0f), -Vector2.right * 5f, count, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(301, new Vector3(0f, 0f, 0f), Vector2.right * 5f, count2, 1, 1);
			break;
		case 1:
			pix.placePattern(301, new Vector3(2f, 0f, 0f), -Vector2.right * 5f, count, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(301, new Vector3(-2f, 0f, 0f), Vector2.right * 5f, count2, 1, 1);
			break;
		case 2:
			pix.placePattern(301, new Vector3(0f, 1.9f, 0f), -Vector2.right * 5f, count, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(301, new Vector3(0f, -1.9f, 0f), Vector2.right * 5f, count2, 1, 1);
			break;
		case 3:
			// Layout 3 places a single leftward group of double size, 6 to 10, with no pause.
			pix.placePattern(301, new Vector3(0f, 0f, 0f), -Vector2.right * 5f, count * 2, 1);
			break;
		}
		int randFromDir;
		int randFromHeight;
		// Chooses an edge for the lone enemy: right (x=9), left (x=-9), top (y=6) or bottom
		// (y=-6). The other coordinate is a random whole number, from -6 to 6 for height or from
		// -9 to 9 for x. For example, a roll of 2 followed by a roll of 3 gives (3, 6).
		switch (UnityEngine.Random.Range(0, 4))
		{
		case 0:
			randFromDir = 9;
			randFromHeight = UnityEngine.Random.Range(-6, 7);
			break;
		case 1:
			randFromDir = -9;
			randFromHeight = UnityEngine.Random.Range(-6, 7);
			break;
		case 2:
			randFromHeight = 6;
			randFromDir = UnityEngine.Random.Range(-9, 10);
			break;
		default:
			randFromHeight = -6;
			randFromDir = UnityEngine.Random.Range(-9, 10);
			break;
		}
		Vector2 randompos = new Vector2((float)randFromDir, (float)randFromHeight);
		// Spawns one enemy at the edge point with a zero direction vector, passes the one-element
		// array {2} to setMVs, and only then activates it.
		Enemy e = pix.lonePix.spawn(1, randompos, Vector2.zero, 4);
		e.setMVs(new float[]
		{
			2f
		});
		e.activate();
		// The 152 pair takes the top-right and bottom-left corners, and the first burst of three
		// 801 patterns starts together from the right edge at y=-4.
		pix.placePattern(152, new Vector2(9.5f, 4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(152, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		// Each one-second pause switches the burst side (right, left, right, left, right, left,
		// right). The 2-second wait after the last burst makes this tail last 8 seconds before
		// nextWave(8f).
		yield return new WaitForSeconds(1f);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		yield return new WaitForSeconds(1f);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		yield return new WaitForSeconds(1f);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		yield return new WaitForSeconds(1f);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		yield return new WaitForSeconds(1f);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		yield return new WaitForSeconds(1f);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		yield return new WaitForSeconds(2f);
		wm.nextWave(8f);
	}

	/// <summary>
	/// Places one 802 pattern at the centre pointing left, waits 2 seconds, then calls
	/// nextWave(1f).
	/// </summary>
	private static IEnumerator Selledor_Wave3()
	{
		pix.placePattern(802, new Vector2(0f, 0f), -Vector2.right, 1, 1, 1);
		yield return new WaitForSeconds(2f);
		wm.nextWave(1f);
	}

	/// <summary>
	/// Opens with two 100 patterns on opposite corners and three 801 patterns from each side at
	/// y=-4. It then fires 803 at the centre three times, 2 seconds apart, so the wave lasts 6
	/// seconds before nextWave(8f).
	/// </summary>
	private static IEnumerator Selledor_Wave4()
	{
		pix.placePattern(100, new Vector2(9.5f, 4f), -Vector2.right, 1, 1, 1);
		pix.placePattern(100, new Vector2(-9.5f, -4f), Vector2.right, 1, 1, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(803, new Vector2(0f, 0f), -Vector2.right, 1, 1, 1);
		yield return new WaitForSeconds(2f);
		pix.placePattern(803, new Vector2(0f, 0f), -Vector2.right, 1, 1, 1);
		yield return new WaitForSeconds(2f);
		pix.placePattern(803, new Vector2(0f, 0f), -Vector2.right, 1, 1, 1);
		yield return new WaitForSeconds(2f);
		wm.nextWave(8f);
	}

	/// <summary>
	/// WaitForSeconds(0f) still hands control back to Unity's coroutine scheduler, so nextWave(1f)
	/// runs on a later frame than the 806 placement.
	/// </summary>
	private static IEnumerator Selledor_Wave5()
	{
		pix.placePattern(806, new Vector2(9.5f, -4f), -Vector2.right, 1, 1);
		yield return new WaitForSeconds(0f);
		wm.nextWave(1f);
	}

	/// <summary>
	/// Same shape as Selledor_Wave5, but with pattern 805 sent from the right edge at mid height.
	/// </summary>
	private static IEnumerator Selledor_Wave6()
	{
		pix.placePattern(805, new Vector2(9.5f, 0f), -Vector2.right, 1, 1);
		yield return new WaitForSeconds(0f);
		wm.nextWave(1f);
	}

	/// <summary>
	/// Same shape as Selledor_Wave5, but with pattern 838 placed at the centre.
	/// </summary>
	private static IEnumerator Selledor_testt()
	{
		pix.placePattern(838, new Vector2(0f, 0f), -Vector2.right, 1, 1);
		yield return new WaitForSeconds(0f);
		wm.nextWave(1f);
	}

	/// <summary>
	/// Sends 805 from the right, then after 5 seconds repeats Selledor_TestWave's layout (800 plus
	/// a random corner pair of 152). A 2-second pause and a zero-second wait follow before
	/// nextWave(20f).
	/// </summary>
	private static IEnumerator Selledor_Wave7()
	{
		pix.placePattern(805, new Vector2(9.5f, 0f), -Vector2.right, 1, 1);
		yield return new WaitForSeconds(5f);
		pix.placePattern(800, new Vector2(-9.5f, 0f), Vector2.right, 1, 3, 1);
		switch (UnityEngine.Random.Range(0, 2))
		{
		case 0:
			pix.placePattern(152, new Vector2(-9.5f, 4f), Vector2.right, 1, 3, 1);
			pix.placePattern(152, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
			break;
		case 1:
			pix.placePattern(152, new Vector2(9.5f, 4f), -Vector2.right, 1, 3, 1);
			pix.placePattern(152, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
			break;
		}
		yield return new WaitForSeconds(2f);
		yield return new WaitForSeconds(0f);
		wm.nextWave(20f);
	}

	/// <summary>
	/// Runs Selledor_Wave2's sequence after an 805 pattern and a 5-second pause, but spawns four
	/// lone enemies instead of one.
	/// </summary>
	private static IEnumerator Selledor_Wave8()
	{
		pix.placePattern(805, new Vector2(9.5f, 0f), -Vector2.right, 1, 1);
		yield return new WaitForSeconds(5f);
		int n = UnityEngine.Random.Range(0, 4);
		int count = UnityEngine.Random.Range(3, 6);
		int count2 = UnityEngine.Random.Range(3, 6);
		switch (n)
		{
		case 0:
			pix.placePattern(301, new Vector3(0f, 0f, 0f), -Vector2.right * 5f, count, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(301, new Vector3(0f, 0f, 0f), Vector2.right * 5f, count2, 1, 1);
			break;
		case 1:
			pix.placePattern(301, new Vector3(2f, 0f, 0f), -Vector2.right * 5f, count, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(301, new Vector3(-2f, 0f, 0f), Vector2.right * 5f, count2, 1, 1);
			break;
		case 2:
			pix.placePattern(301, new Vector3(0f, 1.9f, 0f), -Vector2.right * 5f, count, 1);
			yield return new WaitForSeconds(1.5f);
			pix.placePattern(301, new Vector3(0f, -1.9f, 0f), Vector2.right * 5f, count2, 1, 1);
			break;
		case 3:
			pix.placePattern(301, new Vector3(0f, 0f, 0f), -Vector2.right * 5f, count * 2, 1);
			break;
		}
		int randFromDir;
		int randFromHeight;
		switch (UnityEngine.Random.Range(0, 4))
		{
		case 0:
			randFromDir = 9;
			randFromHeight = UnityEngine.Random.Range(-6, 7);
			break;
		case 1:
			randFromDir = -9;
			randFromHeight = UnityEngine.Random.Range(-6, 7);
			break;
		case 2:
			randFromHeight = 6;
			randFromDir = UnityEngine.Random.Range(-9, 10);
			break;
		default:
			randFromHeight = -6;
			randFromDir = UnityEngine.Random.Range(-9, 10);
			break;
		}
		Vector2 randompos = new Vector2((float)randFromDir, (float)randFromHeight);
		Enemy e = pix.lonePix.spawn(1, randompos, Vector2.zero, 4);
		e.activate();
		e.setMVs(new float[]
		{
			2f
		});
		// Negating the point mirrors it through the origin, so one enemy sits on the chosen edge
		// and three stack on the opposite edge. For example, (9, -2) puts three enemies at (-9,
		// 2). Here each enemy is activated before setMVs is called.
		e = pix.lonePix.spawn(1, -randompos, Vector2.zero, 4);
		e.activate();
		e.setMVs(new float[]
		{
			2f
		});
		e = pix.lonePix.spawn(1, -randompos, Vector2.zero, 4);
		e.activate();
		e.setMVs(new float[]
		{
			2f
		});
		e = pix.lonePix.spawn(1, -randompos, Vector2.zero, 4);
		e.activate();
		e.setMVs(new float[]
		{
			2f
		});
		pix.placePattern(152, new Vector2(9.5f, 4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(152, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		yield return new WaitForSeconds(1f);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		yield return new WaitForSeconds(1f);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		yield return new WaitForSeconds(1f);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		yield return new WaitForSeconds(1f);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		yield return new WaitForSeconds(1f);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		yield return new WaitForSeconds(1f);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		yield return new WaitForSeconds(2f);
		// After the same seven bursts and 8 seconds of waiting as Selledor_Wave2, this wave hands
		// over with a 20-second delay.
		wm.nextWave(20f);
	}

	/// <summary>
	/// Sends 805 and 804 together from the right edge, waits 5 seconds, then runs Selledor_Wave4's
	/// body unchanged, ending with nextWave(20f) instead of 8.
	/// </summary>
	private static IEnumerator Selledor_Wave9()
	{
		pix.placePattern(805, new Vector2(9.5f, 0f), -Vector2.right, 1, 1);
		pix.placePattern(804, new Vector2(9.5f, 0f), -Vector2.right, 1, 1);
		yield return new WaitForSeconds(5f);
		pix.placePattern(100, new Vector2(9.5f, 4f), -Vector2.right, 1, 1, 1);
		pix.placePattern(100, new Vector2(-9.5f, -4f), Vector2.right, 1, 1, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(-9.5f, -4f), Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(801, new Vector2(9.5f, -4f), -Vector2.right, 1, 3, 1);
		pix.placePattern(803, new Vector2(0f, 0f), -Vector2.right, 1, 1, 1);
		yield return new WaitForSeconds(2f);
		pix.placePattern(803, new Vector2(0f, 0f), -Vector2.right, 1, 1, 1);
		yield return new WaitForSeconds(2f);
		pix.placePattern(803, new Vector2(0f, 0f), -Vector2.right, 1, 1, 1);
		yield return new WaitForSeconds(2f);
		wm.nextWave(20f);
	}

	/// <summary>
	/// Places 807 at the right edge at a random whole height; Range(-4, 4) on ints gives -4 to 3.
	/// It waits 1 second before nextWave(1f).
	/// </summary>
	private static IEnumerator Selledor_Wave10()
	{
		pix.placePattern(807, new Vector3(9.5f, (float)UnityEngine.Random.Range(-4, 4), 0f), -Vector2.right, 1, 1, 1);
		yield return new WaitForSeconds(1f);
		wm.nextWave(1f);
	}

	/// <summary>
	/// Boss routines share one order: set the colour mode, call bossWave(2), wait 3 seconds, place
	/// the boss pattern, wait 1 second, then call showBoss with that boss's number. None of them
	/// calls wm.nextWave, so the routine ends at showBoss. Here the colour mode is 16, pattern 810
	/// is placed at the right edge at a height from -4 to 3, and the boss number is 8.
	/// </summary>
	private static IEnumerator Selledor_Sickness()
	{
		DungeonMaster.dm.setColorMode(16, false);
		DungeonMaster.dm.bossWave(2);
		yield return new WaitForSeconds(3f);
		pix.placePattern(810, new Vector3(9.5f, (float)UnityEngine.Random.Range(-4, 4), 0f), -Vector2.right, 1, 1, 1);
		yield return new WaitForSeconds(1f);
		DungeonMaster.dm.showBoss(8);
	}

	/// <summary>
	/// Sets the boss scale to 103 before colour mode 10, then uses pattern 811 at a random
	/// right-edge height and boss 9.
	/// </summary>
	private static IEnumerator Selledor_BlackHole()
	{
		DungeonMaster.dm.SetBossScale(103f);
		DungeonMaster.dm.setColorMode(10, false);
		DungeonMaster.dm.bossWave(2);
		yield return new WaitForSeconds(3f);
		pix.placePattern(811, new Vector3(9.5f, (float)UnityEngine.Random.Range(-4, 4), 0f), -Vector2.right, 1, 1, 1);
		yield return new WaitForSeconds(1f);
		DungeonMaster.dm.showBoss(9);
	}

	/// <summary>
	/// Same steps as Selledor_BlackHole, with colour mode 23, pattern 812 and boss 11.
	/// </summary>
	private static IEnumerator Selledor_Radar()
	{
		DungeonMaster.dm.SetBossScale(103f);
		DungeonMaster.dm.setColorMode(23, false);
		DungeonMaster.dm.bossWave(2);
		yield return new WaitForSeconds(3f);
		pix.placePattern(812, new Vector3(9.5f, (float)UnityEngine.Random.Range(-4, 4), 0f), -Vector2.right, 1, 1, 1);
		yield return new WaitForSeconds(1f);
		DungeonMaster.dm.showBoss(11);
	}

	/// <summary>
	/// Calls bossWave before setting the colour mode, then sets hueAngle to 120 after
	/// setColorMode(34). It places pattern type 837, not 813, at the origin with a zero direction,
	/// and shows boss 19.
	/// </summary>
	private static IEnumerator Selledor_WeaponsWave()
	{
		DungeonMaster.dm.bossWave(2);
		DungeonMaster.dm.setColorMode(34, false);
		DungeonMaster.dm.hueAngle = 120f;
		yield return new WaitForSeconds(3f);
		pix.placePattern(837, Vector3.zero, Vector2.zero, 1, 1, 1);
		yield return new WaitForSeconds(1f);
		DungeonMaster.dm.showBoss(19);
	}

	/// <summary>
	/// Uses boss scale 105.4, then bossWave(2) and colour mode 30, places pattern 814 at the origin
	/// with a zero direction, and shows boss 20.
	/// </summary>
	private static IEnumerator Selledor_Mimic()
	{
		DungeonMaster.dm.SetBossScale(105.4f);
		DungeonMaster.dm.bossWave(2);
		DungeonMaster.dm.setColorMode(30, false);
		yield return new WaitForSeconds(3f);
		pix.placePattern(814, Vector3.zero, Vector2.zero, 1, 1, 1);
		yield return new WaitForSeconds(1f);
		DungeonMaster.dm.showBoss(20);
	}

	/// <summary>
	/// Uses boss scale 103 and colour mode 35, places pattern 815 at the origin with a zero
	/// direction, and shows boss 12.
	/// </summary>
	private static IEnumerator Selledor_Coward()
	{
		DungeonMaster.dm.SetBossScale(103f);
		DungeonMaster.dm.bossWave(2);
		DungeonMaster.dm.setColorMode(35, false);
		yield return new WaitForSeconds(3f);
		pix.placePattern(815, Vector3.zero, Vector2.zero, 1, 1, 1);
		yield return new WaitForSeconds(1f);
		DungeonMaster.dm.showBoss(12);
	}
}
