/*
 * Scripted wave routines written as Unity coroutines. Each routine rolls a variant with
 * Random.Range, then makes timed pix.placePattern or lonePix.spawn calls, pausing between them by
 * yielding WaitForSeconds. Most placements come in pairs that mirror each other through the origin
 * or across an axis, so the two halves of a wave come from opposite sides of the area set by
 * DungeonMaster.xBound and yBound. Six of the seven routines end with wm.nextWave, which runs only
 * after all of that routine's earlier waits have elapsed. The routines share no fields; each keeps
 * its rolls in locals.
 */
using UnityEngine;
using System.Collections;

public partial class A_Waves : MonoBehaviour {
    
    /// <summary>
    /// Makes two independent random picks, each choosing one pair of placements, and finishes
    /// within at most one second.
    /// </summary>
    private static IEnumerator Caltavel_EDRolling() {
        // The int overload of Random.Range excludes its upper bound, so d is 0 to 7 and exactly
        // one of the eight branches runs. In every branch the second call negates both the
        // position and the direction of the first. For example, d == 0 gives (xBound+1, -2.5)
        // moving (-1.5, 0), paired with (-xBound-1, 2.5) moving (1.5, 0).
        int d = Random.Range(0, 8);
        if (d == 0) {
            pix.placePattern(327, new Vector3(DungeonMaster.xBound+1f, -2.5f), -Vector2.right * 1.5f, 1, 7, 111, 2f);
            pix.placePattern(327, new Vector3(-DungeonMaster.xBound-1f, 2.5f), Vector2.right * 1.5f, 1, 7, 111, 2f);
        }
        if (d == 1) {
            pix.placePattern(327, new Vector3(DungeonMaster.xBound+1f, 2.5f), -Vector2.right * 1.5f, 1, 7, 111, 2f);
            pix.placePattern(327, new Vector3(-DungeonMaster.xBound-1f, -2.5f), Vector2.right * 1.5f, 1, 7, 111, 2f);
        }
        if (d == 2) {
            pix.placePattern(327, new Vector3(-2f, DungeonMaster.yBound+2f), -Vector2.up, 1, 7, 111, 2f);
            pix.placePattern(327, new Vector3(2f, -DungeonMaster.yBound-2f), Vector2.up, 1, 7, 111, 2f);
        }
        if (d == 3) {
            pix.placePattern(327, new Vector3(2f, DungeonMaster.yBound+2f), -Vector2.up, 1, 7, 111, 2f);
            pix.placePattern(327, new Vector3(-2f, -DungeonMaster.yBound-2f), Vector2.up, 1, 7, 111, 2f);
        }
        // Branches 4 to 7 use diagonal directions and start from opposite corners, so the two
        // placements cross the area toward each other.
        if (d == 4) {
            pix.placePattern(327, new Vector3(-DungeonMaster.xBound-1f,-DungeonMaster.yBound), Vector2.right * 1.5f + Vector2.up, 1, 7, 111, 2f);
            pix.placePattern(327, new Vector3(DungeonMaster.xBound+1f, DungeonMaster.yBound), -Vector2.right * 1.5f - Vector2.up, 1, 7, 111, 2f);
        }
        if (d == 5) {
            pix.placePattern(327, new Vector3(DungeonMaster.xBound+1f, -DungeonMaster.yBound), -Vector2.right * 1.5f + Vector2.up, 1, 7, 111, 2f);
            pix.placePattern(327, new Vector3(-DungeonMaster.xBound-1f, DungeonMaster.yBound), Vector2.right * 1.5f - Vector2.up, 1, 7, 111, 2f);            
        }
        if (d == 6) {
            pix.placePattern(327, new Vector3(DungeonMaster.xBound-1f,DungeonMaster.yBound+2f), -Vector2.right - Vector2.up, 1, 7, 111, 2f);
            pix.placePattern(327, new Vector3(-DungeonMaster.xBound+1f, -DungeonMaster.yBound-2f), Vector2.right + Vector2.up, 1, 7, 111, 2f);
        }
        if (d == 7) {
            pix.placePattern(327, new Vector3(DungeonMaster.xBound-1f,-DungeonMaster.yBound-2f), -Vector2.right + Vector2.up, 1, 7, 111, 2f);
            pix.placePattern(327, new Vector3(-DungeonMaster.xBound+1f, DungeonMaster.yBound+2f), Vector2.right - Vector2.up, 1, 7, 111, 2f);
        }

        // This roll does not depend on d, so any of the 8 × 8 combinations can occur. Unlike the
        // calls above, these calls pass no trailing 2f argument.
        int i = Random.Range(0, 8);
        if (i == 0) {
            pix.placePattern(321, new Vector3(5f, -DungeonMaster.yBound-3f), Vector2.up, 1, 7, 111);
            pix.placePattern(321, new Vector3(-5f, DungeonMaster.yBound+3f), -Vector2.up, 1, 7, 111);
        }
        if (i == 1) {
            pix.placePattern(321, new Vector3(-5f, -DungeonMaster.yBound-3f), Vector2.up, 1, 7, 111);
            pix.placePattern(321, new Vector3(5f, DungeonMaster.yBound+3f), -Vector2.up, 1, 7, 111);
        }
        if (i == 2) {
            pix.placePattern(321, new Vector3(DungeonMaster.xBound+1f, -4f), -Vector2.right, 1, 7, 111);
            pix.placePattern(321, new Vector3(-DungeonMaster.xBound-1f, 4f), Vector2.right, 1, 7, 111);
        }
        if (i == 3) {
            pix.placePattern(321, new Vector3(DungeonMaster.xBound+1f, 4f), -Vector2.right, 1, 7, 111);
            pix.placePattern(321, new Vector3(-DungeonMaster.xBound-1f, -4f), Vector2.right, 1, 7, 111);
        }
        // Only i values 4 to 7 yield before placing. For i from 0 to 3, both rolls' placements
        // happen in the same frame.
        if (i == 4) {
            yield return new WaitForSeconds(1f);
            pix.placePattern(321, new Vector3(DungeonMaster.xBound,DungeonMaster.yBound+2f), -Vector2.right-Vector2.up, 1, 7, 111);
            pix.placePattern(321, new Vector3(-DungeonMaster.xBound,-DungeonMaster.yBound-2f), Vector2.right+Vector2.up, 1, 7, 111);
        }
        if (i == 5) {
            yield return new WaitForSeconds(1f);
            pix.placePattern(321, new Vector3(-DungeonMaster.xBound,DungeonMaster.yBound+2f), Vector2.right-Vector2.up, 1, 7, 111);
            pix.placePattern(321, new Vector3(DungeonMaster.xBound,-DungeonMaster.yBound-2f), -Vector2.right+Vector2.up, 1, 7, 111);
        }
        // Branches 6 and 7 mirror across the vertical axis rather than through the origin. Both
        // placements share one y value, yBound+2 for i == 6 and -yBound+2 for i == 7, and their x
        // directions are opposite.
        if (i == 6) {
            yield return new WaitForSeconds(1f);
            pix.placePattern(321, new Vector3(DungeonMaster.xBound,DungeonMaster.yBound+2f), -Vector2.right-Vector2.up, 1, 7, 111);       
            pix.placePattern(321, new Vector3(-DungeonMaster.xBound,DungeonMaster.yBound+2f), Vector2.right-Vector2.up, 1, 7, 111);         
        }
        if (i == 7) {
            yield return new WaitForSeconds(1f);
            pix.placePattern(321, new Vector3(-DungeonMaster.xBound,-DungeonMaster.yBound+2f), Vector2.right+Vector2.up, 1, 7, 111);       
            pix.placePattern(321, new Vector3(DungeonMaster.xBound,-DungeonMaster.yBound+2f), -Vector2.right+Vector2.up, 1, 7, 111);     
        }
        // Reached immediately for i from 0 to 3, and after one second otherwise.
        wm.nextWave(6f);
        yield break;
    }
    
    private static IEnumerator Caltavel_EStarShit() {
        // sd is 0 or 1, so the else-if chain always takes one branch. Branch 0 starts below the
        // area moving up at half speed; branch 1 mirrors it from above moving down. Both branches
        // make the same second call at the origin with a zero direction.
        int sd = Random.Range(0, 2);
        if (sd == 0) {
            pix.placePattern(140, new Vector3(0, -DungeonMaster.yBound-2f), Vector2.up * 0.5f, 115, 3, 0, 2.5f);
            pix.placePattern(110, new Vector3(0, 0), Vector2.zero, 1, 4, 1);
        }
        else if (sd == 1) {
            pix.placePattern(140, new Vector3(0, DungeonMaster.yBound+2f), -Vector2.up * 0.5f, 115, 3, 0, 2.5f);
            pix.placePattern(110, new Vector3(0, 0), Vector2.zero, 1, 4, 1);
        }
        
        // This three-second pause separates the opening pair from the side attacks.
        yield return new WaitForSeconds(3f);
        
    // si is 0, 1 or 2. Every branch places one pattern from one side, waits two seconds, then
    // places its mirror image through the origin. For example, si == 0 starts at (xBound+1.9, 4)
    // moving (-0.75, -0.25), then at (-xBound-1.9, -4) moving (0.75, 0.25).
    int si = Random.Range(0, 3);
        if (si == 0) {
            pix.placePattern(140, new Vector3(DungeonMaster.xBound+1.9f, 4f), -Vector2.right * 0.75f - Vector2.up * 0.25f, 115, 3, 0, 1.5f);
            yield return new WaitForSeconds(2f);
            pix.placePattern(140, new Vector3(-DungeonMaster.xBound-1.9f, -4f), Vector2.right * 0.75f + Vector2.up * 0.25f, 115, 3, 0, 1.5f);    
            
        }
        else if (si == 1) {
            pix.placePattern(140, new Vector3(-DungeonMaster.xBound-1.9f, 4f), Vector2.right * 0.75f - Vector2.up * 0.25f, 115, 3, 0, 1.5f);
            yield return new WaitForSeconds(2f);
            pix.placePattern(140, new Vector3(DungeonMaster.xBound+1.9f, -4f), -Vector2.right * 0.75f + Vector2.up * 0.25f, 115, 3, 0, 1.5f);
            
        }
        else if (si == 2) {
            pix.placePattern(140, new Vector3(DungeonMaster.xBound+1.9f, 0f), -Vector2.right * 0.75f, 115, 3, 0, 1.5f);
            yield return new WaitForSeconds(2f);
            pix.placePattern(140, new Vector3(-DungeonMaster.xBound-1.9f, 0), Vector2.right * 0.75f, 115, 3, 0, 1.5f);
        }
        // Counting the two waits, 3 + 2 = 5 seconds pass before this call.
        wm.nextWave(5f);
        yield break;
    }
    private static IEnumerator Caltavel_ESwirly() {
        // orbitdir is 0 or 1. It is passed unchanged to both calls below, so the two placements
        // always use the same value.
        int orbitdir = Random.Range(0, 2);
        pix.placePattern(139, new Vector2(0, 5), -Vector2.right, 6, 1, orbitdir, 0, 0);
        
        yield return new WaitForSeconds(3);

        // This uses the same position as the first call, three seconds later, with its direction
        // turned from (-1, 0) to (0, -1).
        pix.placePattern(139, new Vector2(0, 5), -Vector2.up, 6, 1, orbitdir, 0, 0);
        
        wm.nextWave(7);
        yield break;
    }
    
    private static IEnumerator Caltavel_EDeathTriangles() {
        float accel = 0.27f;
        // Four placements start at the four corners (±7, ±5). Each direction points roughly toward
        // the opposite corner, and all four share the accel value.
        pix.placePattern(138, new Vector3(7, -5), new Vector3(-1, 0.8f), 1, 300, accel);
        pix.placePattern(138, new Vector3(-7, 5), new Vector3(1, -0.8f), 1, 300, accel);
        
        pix.placePattern(138, new Vector3(-7, -5), new Vector3(1, 0.8f), 1, 300, accel);
        pix.placePattern(138, new Vector3(7, 5), new Vector3(-1, -0.8f), 1, 300, accel);
        
        // def is 0 or 1 and maps to val = 1 or -1, so the initial val = 1 is overwritten either
        // way. val flips the spawn sides and directions of every spawn below. For example, with
        // val = -1 the first spawn starts at (xBound-1, 6) moving (0, -2) instead of (xBound-1,
        // -6) moving (0, 2).
        int def = Random.Range(0, 2);
        int val = 1;
        
        if (def == 0) val = 1;
        if (def == 1) val = -1;
        yield return new WaitForSeconds(2);

        // Random.Range(1, 5) yields 1 to 4, and that value is passed as the first argument of all
        // three spawns in this round. bii and bv are rolled the same way for the later rounds, so
        // the three rounds can differ.
        int bi = Random.Range(1, 5);
        Enemy en = pix.lonePix.spawn(bi, new Vector3(DungeonMaster.xBound-1,-6 * val,0), Vector2.up * 2 * val, 1);
        en.activate();

        en = pix.lonePix.spawn(bi, new Vector3(-DungeonMaster.xBound+1,6 * val,0), -Vector2.up * 2 * val, 1);
        en.activate();
        
        // The int overload Random.Range(-2, 2) gives a whole-number y from -2 to 1. With val = 1
        // this spawn enters at x = -xBound moving right at 3; with val = -1 it enters at x =
        // xBound moving left.
        en =pix.lonePix.spawn(bi, new Vector3(-DungeonMaster.xBound * val,Random.Range(-2, 2),0), Vector2.right * 3 * val, 1);
        en.activate();
        
        yield return new WaitForSeconds(2);
        int bii = Random.Range(1, 5);
        en = pix.lonePix.spawn(bii, new Vector3(DungeonMaster.xBound-1,-6 * val,0), Vector2.up * 2 * val, 1);
        en.activate();

        en = pix.lonePix.spawn(bii, new Vector3(-DungeonMaster.xBound+1,6 * val,0), -Vector2.up * 2 * val, 1);
        en.activate();
        
        // The second round reverses the horizontal spawn: x = xBound·val with direction -3·val. It
        // therefore comes from the opposite side to rounds one and three.
        en = pix.lonePix.spawn(bii, new Vector3(DungeonMaster.xBound * val,Random.Range(-2, 2),0), -Vector2.right * 3 * val, 1);
        en.activate();
        
        yield return new WaitForSeconds(2);
        
        int bv = Random.Range(1, 5);
        en = pix.lonePix.spawn(bv, new Vector3(DungeonMaster.xBound-1,-6 * val,0), Vector2.up * 2 * val, 1);
        en.activate();

        en = pix.lonePix.spawn(bv, new Vector3(-DungeonMaster.xBound+1,6 * val,0), -Vector2.up * 2 * val, 1);
        en.activate();
        
        en = pix.lonePix.spawn(bv, new Vector3(-DungeonMaster.xBound * val,Random.Range(-2, 2),0), Vector2.right * 3 * val, 1);
        en.activate();
        
    // Three rounds run two seconds apart after the initial two-second wait, so this is reached
    // about six seconds after the routine starts.
    wm.nextWave(4);
    
        yield break;
    }
    
    private static IEnumerator Caltavel_Espinny2Wave() {
        
// This placement starts at x = 10 with a zero direction, two seconds before the first of the seven
// placements below.
pix.placePattern(137, new Vector2(10, 0), Vector2.zero, 10, 1, 1);

        yield return new WaitForSeconds(2);
        // Seven placements follow at one-second intervals, all moving up. After the first one at
        // the origin, they alternate right and left and step outward: (2, 1), (-2, 1), (4, 2),
        // (-4, 2), (6, 3), (-6, 3).
        pix.placePattern(236, new Vector2(0, 0), Vector2.up, 1, 5, 1);
        yield return new WaitForSeconds(1);
        pix.placePattern(236, new Vector2(2, 1), Vector2.up, 1, 5, 1);
        yield return new WaitForSeconds(1);
        pix.placePattern(236, new Vector2(-2, 1), Vector2.up, 1, 5, 1);
        yield return new WaitForSeconds(1);
        pix.placePattern(236, new Vector2(4, 2), Vector2.up, 1, 5, 1);
        yield return new WaitForSeconds(1);
        pix.placePattern(236, new Vector2(-4, 2), Vector2.up, 1, 5, 1);
        yield return new WaitForSeconds(1);
        pix.placePattern(236, new Vector2(6, 3), Vector2.up, 1, 5, 1);
        
        yield return new WaitForSeconds(1);
        pix.placePattern(236, new Vector2(-6, 3), Vector2.up, 1, 5, 1);
        
        yield return new WaitForSeconds(1);
        
		// Reached after 2 + 7 × 1 + 1 = 10 seconds of waiting. The routine ends after this call
		// without an explicit yield break.
		wm.nextWave(4);
	}
    
    private static IEnumerator Caltavel_Ebuzz() {
        
        // av is 0 to 3, and each value selects one of four orientations of the same timeline.
        // Every branch makes two placements of one kind, then seven pairs of another kind. The
        // waits are 0.5, 1, 2.65, 1, 1, 2.65 and 1 seconds, about 9.8 seconds in total.
        int av = Random.Range(0, 4);
        
        if (av == 0) {
            pix.placePattern(217, new Vector2(.5f, DungeonMaster.yBound), -Vector2.up, 1, 3);
        	pix.placePattern(217, new Vector2(-.5f, -DungeonMaster.yBound), Vector2.up, 1, 3);
        	// In branch 0 the pairs come in from the left and right edges at mirrored heights. For
        	// example, (xBound, 3.5) moves left while (-xBound, -3.5) moves right.
        	yield return new WaitForSeconds(.5f);
        	pix.placePattern(136, new Vector2(DungeonMaster.xBound, 3.5f), -Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-DungeonMaster.xBound, -3.5f), Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(DungeonMaster.xBound, -3f), -Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-DungeonMaster.xBound, 3f), Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(2.65f);
        	pix.placePattern(136, new Vector2(DungeonMaster.xBound, 2f), -Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-DungeonMaster.xBound, -2f), Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(DungeonMaster.xBound, 0), -Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(DungeonMaster.xBound, -1.5f), -Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-DungeonMaster.xBound, 1.5f), Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(2.65f);
        	pix.placePattern(136, new Vector2(DungeonMaster.xBound, -3.5f), -Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-DungeonMaster.xBound, 3.5f), Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(DungeonMaster.xBound, 3.5f), -Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-DungeonMaster.xBound, -3.5f), Vector2.right, 1, 3, 1);
        }

            // Branch 1 turns branch 0 sideways: the opening pair comes from the side edges, and
            // the following pairs drop from y = 7 and rise from y = -7 at mirrored x values.
            if (av == 1) {
            pix.placePattern(217, new Vector2(DungeonMaster.xBound, .5f), -Vector2.right, 1, 3);
        	pix.placePattern(217, new Vector2(-DungeonMaster.xBound, -.5f), Vector2.right, 1, 3);
        	yield return new WaitForSeconds(.5f);
        	pix.placePattern(136, new Vector2(7, 7), -Vector2.up, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-7, -7), Vector2.up, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(-6, 7), -Vector2.up, 1, 3, 1);
        	pix.placePattern(136, new Vector2(6, -7), Vector2.up, 1, 3, 1);
        	yield return new WaitForSeconds(2.65f);
        	pix.placePattern(136, new Vector2(4, 7), -Vector2.up, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-4, -7), Vector2.up, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(0, 7), -Vector2.up, 1, 3, 1);
        	pix.placePattern(136, new Vector2(0, -7), Vector2.up, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(-3, 7), -Vector2.up, 1, 3, 1);
        	pix.placePattern(136, new Vector2(3, -7), Vector2.up, 1, 3, 1);
        	yield return new WaitForSeconds(2.65f);
        	pix.placePattern(136, new Vector2(-5, 7), -Vector2.up, 1, 3, 1);
        	pix.placePattern(136, new Vector2(5, -7), Vector2.up, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(5, 7), -Vector2.up, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-5, -7), Vector2.up, 1, 3, 1);
        }
        
        // Branch 2 uses branch 1's positions with diagonal directions. Each pair's two directions
        // are exact negatives of each other, so the pair stays point-symmetric about the origin.
        if (av == 2) {
            pix.placePattern(217, new Vector2(DungeonMaster.xBound, .5f), -Vector2.right-Vector2.up*.25f, 1, 3);
        	pix.placePattern(217, new Vector2(-DungeonMaster.xBound, -.5f), Vector2.right+Vector2.up*.25f, 1, 3);
        	yield return new WaitForSeconds(.5f);
        	pix.placePattern(136, new Vector2(7, 7), -Vector2.up-Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-7, -7), Vector2.up+Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(-6, 7), -Vector2.up+Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(6, -7), Vector2.up-Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(2.65f);
        	pix.placePattern(136, new Vector2(4, 7), -Vector2.up-Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-4, -7), Vector2.up+Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(0, 7), -Vector2.up-Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(0, -7), Vector2.up+Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(-3, 7), -Vector2.up+Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(3, -7), Vector2.up-Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(2.65f);
        	pix.placePattern(136, new Vector2(-5, 7), -Vector2.up+Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(5, -7), Vector2.up-Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(5, 7), -Vector2.up-Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-5, -7), Vector2.up+Vector2.right, 1, 3, 1);
        }

        // Branch 3 flips the x sides of branch 2's positions. Its opening pair aims down-right
        // from the left edge and up-left from the right edge, with a 0.5 vertical component
        // instead of 0.25.
        if (av == 3) {
            pix.placePattern(217, new Vector2(-DungeonMaster.xBound, .5f), Vector2.right-Vector2.up*.5f, 1, 3);
        	pix.placePattern(217, new Vector2(DungeonMaster.xBound, -.5f), -Vector2.right+Vector2.up*.5f, 1, 3);
        	yield return new WaitForSeconds(.5f);
        	pix.placePattern(136, new Vector2(-7, 7), -Vector2.up+Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(7, -7), Vector2.up-Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(6, 7), -Vector2.up-Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-6, -7), Vector2.up+Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(2.65f);
        	pix.placePattern(136, new Vector2(-4, 7), -Vector2.up+Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(4, -7), Vector2.up-Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(0, 7), -Vector2.up+Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(0, -7), Vector2.up-Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(3, 7), -Vector2.up-Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-3, -7), Vector2.up+Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(2.65f);
        	pix.placePattern(136, new Vector2(5, 7), -Vector2.up-Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(-5, -7), Vector2.up+Vector2.right, 1, 3, 1);
        	yield return new WaitForSeconds(1f);
        	pix.placePattern(136, new Vector2(-5, 7), -Vector2.up+Vector2.right, 1, 3, 1);
        	pix.placePattern(136, new Vector2(5, -7), Vector2.up-Vector2.right, 1, 3, 1);
        }
        
    // Reached only after the chosen branch's full timeline has run.
    wm.nextWave(5);
    }
    
    /// <summary>
    /// Spawns two rows of enemies with id 2, one below and one above the area, then ends in the
    /// same frame because no wait is yielded. Every spawn uses the given dir and move, and its x
    /// coordinate comes from the loop counter.
    /// </summary>
    private static IEnumerator Caltavel_Espeed(Vector2 pos, Vector2 dir, int count, int move) {
        // The loop starts at x = -5 and stops before count, so count = 5 gives columns -5 to 4:
        // ten columns and twenty spawns. Any count of -5 or less spawns nothing.
        for (int i = -5; i < count; i++) {
			Enemy tempE2 = lonePix.spawn (2, new Vector2(i, -DungeonMaster.yBound - 4), dir, move);
            // Each spawn gets the single-element array {8} through setMVs before activate is
            // called. The same is done for the upper row.
            tempE2.setMVs(new float[]{8});
			tempE2.activate();
			tempE2 = lonePix.spawn (2, new Vector2(i, DungeonMaster.yBound + 4), dir, move);
            tempE2.setMVs(new float[]{8});
			tempE2.activate();
		}
        
    yield break;
    }
}
