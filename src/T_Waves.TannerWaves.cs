/*
 * Holds static coroutines that each build one enemy wave. Most of them pick a layout with the
 * integer form of UnityEngine.Random.Range, which never returns its upper bound, then make a fixed
 * list of pix.placePattern calls. Each call takes a pattern number, a start position, a direction
 * and usually more numeric arguments. Each coroutine ends by calling wm.nextWave with a number.
 * Most of them never wait, so everything happens on their first step; Tanner_spSwimPixel, and one
 * layout of Tanner_spShooters, pause with WaitForSeconds, which delays their nextWave call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class T_Waves : MonoBehaviour
{
	/// <summary>
	/// Picks one of six layouts, places six pattern-916 entries at once, then calls wm.nextWave(9).
	/// Cases 1 to 4 share the positions (8,7), (10,-5), (-8,-7) and (-10,5), each with its opposite
	/// direction. They differ in the fifth and sixth arguments and in their last two entries. Cases
	/// 5 and 6 replace some of those corners with entries starting on or near the axes.
	/// </summary>
	static IEnumerator Tanner_spTwistedLilRollerHard()
    {
        // Range(int,int) excludes its maximum, so genRandPattern is 1 to 6 and one case always
        // matches; a wider range would let a roll match no case, placing nothing while still
        // reaching nextWave.
        int genRandPattern = UnityEngine.Random.Range (1, 7);
        // Writes the rolled layout number to the Unity console, the only trace of which case ran.
        Debug.Log (genRandPattern);
        switch (genRandPattern)
        {
            case 1:
                //    		Dist Pos	Direction	Timer	SPD  Col
                pix.placePattern (916, new Vector2 (   8,  7),   -Vector2.up,      0, 3, 1);
                // Pairs are mirrored through the origin: (10,-5) heading -right here against
                // (-10,5) heading right below, just as (8,7) heading down pairs with (-8,-7)
                // heading up.
                pix.placePattern (916, new Vector2 (  10, -5), -Vector2.right,   0, 1, 0);
                pix.placePattern (916, new Vector2 (  -8, -7),    Vector2.up,      0, 1, 0);
                pix.placePattern (916, new Vector2 (- 10,  5),   Vector2.right, 0, 3, 0);
                // The last two entries of case 1 start one unit either side of y = 0, at (-10,1)
                // moving right and (10,-1) moving left; case 2 swaps the signs of those y values.
                pix.placePattern (916, new Vector2 (- 10,  1),   Vector2.right, 0, 3, 1);
                pix.placePattern (916, new Vector2 (  10, -1), -Vector2.right,   0, 3, 0);
            break;
            case 2:
                // Same four corner positions as case 1; only the fifth and sixth arguments and the
                // last pair change.
                pix.placePattern (916, new Vector2 (   8,  7),   -Vector2.up,    0, 3, 1);
                pix.placePattern (916, new Vector2 (  10, -5), -Vector2.right,   0, 1, 0);
                pix.placePattern (916, new Vector2 (  -8, -7),    Vector2.up,     0, 3, 0);
                pix.placePattern (916, new Vector2 (- 10,  5),   Vector2.right,  0, 1, 0);
                pix.placePattern (916, new Vector2 (- 10, -1),   Vector2.right, 0, 2, 1);
                pix.placePattern (916, new Vector2 (  10,  1), -Vector2.right,  0, 3, 0);
            break;
            case 3:
                pix.placePattern (916, new Vector2 (   8,  7),   -Vector2.up,     0, 3, 1);
                pix.placePattern (916, new Vector2 (  10, -5), -Vector2.right,    0, 1, 0);
                pix.placePattern (916, new Vector2 (  -8, -7),    Vector2.up,     0, 3, 0);
                pix.placePattern (916, new Vector2 (- 10,  5),   Vector2.right,  0, 3, 0);
                // Cases 3 and 4 replace the horizontal pair with a vertical one, (-1,-8) moving up
                // and (1,8) moving down; case 4 flips the x offsets to (1,-8) and (-1,8).
                pix.placePattern (916, new Vector2 (  -1, -8),   Vector2.up,    0, 3, 1);
                pix.placePattern (916, new Vector2 (   1,  8),  -Vector2.up,    0, 2, 0);
            break;
            case 4:
                pix.placePattern (916, new Vector2 (   8,  7),   -Vector2.up,    0, 3, 1);
                pix.placePattern (916, new Vector2 (  10, -5), -Vector2.right,   0, 3, 0);
                pix.placePattern (916, new Vector2 (  -8, -7),    Vector2.up,    0, 3, 0);
                pix.placePattern (916, new Vector2 (- 10,  5),   Vector2.right,  0, 2, 0);
                pix.placePattern (916, new Vector2 (   1, -8),   Vector2.up,    0, 3, 1);
                pix.placePattern (916, new Vector2 (  -1,  8),  -Vector2.up,    0, 3, 0);
            break;
            case 5:
                // Case 5 keeps only the (8,7) and (-8,-7) corners and adds both near-axis pairs,
                // starting at distance 10 instead of 8.
                pix.placePattern (916, new Vector2 (   8,  7),   -Vector2.up,    0, 3, 1);
                pix.placePattern (916, new Vector2 (  -8, -7),    Vector2.up,    0, 3, 0);
                pix.placePattern (916, new Vector2 (   1, -10),   Vector2.up,    0, 1, 1);
                pix.placePattern (916, new Vector2 (  -1,  10),  -Vector2.up,    0, 3, 0);
                pix.placePattern (916, new Vector2 (- 10,   1),   Vector2.right, 0, 3, 1);
                pix.placePattern (916, new Vector2 (  10,  -1), -Vector2.right,  0, 2, 0);
            break;
            case 6:
                // Case 6 drops the diagonal corners for a horizontal pair at (10,5) and (-10,-5),
                // both with 1 as the fifth argument.
                pix.placePattern (916, new Vector2 (  10,   5),  -Vector2.right, 0, 1, 1);
                pix.placePattern (916, new Vector2 (- 10,  -5),   Vector2.right, 0, 1, 0);
                pix.placePattern (916, new Vector2 (   1, -10),   Vector2.up,    0, 1, 1);
                pix.placePattern (916, new Vector2 (  -1,  10),  -Vector2.up,    0, 3, 0);
                pix.placePattern (916, new Vector2 (- 10,   1),   Vector2.right, 0, 3, 1);
                pix.placePattern (916, new Vector2 (  10,  -1), -Vector2.right,  0, 2, 0);
            break;
        }
        // Every placement above runs in the same enumerator step as this call, because nothing
        // before it yields.
        wm.nextWave (9);
        // This yield break is what makes the method an iterator; without any yield, a method
        // returning IEnumerator would need a return value. The enumerator ends on its first step.
        yield break;
    }
	/// <summary>
	/// Places four pattern-917 entries in two opposing pairs and calls wm.nextWave(10), with no
	/// random choice. Each call passes a seventh argument, 1, which other methods here never do.
	/// </summary>
	static IEnumerator Tanner_spSwingers()
    {
        //    	Dist Pos   	Direction   Timer	SPD  Col Dur 
        pix.placePattern (917, new Vector2 (- 8,   0),   Vector2.right,   0, 1, 1, 1);
        // This entry sits three units above its partner at (-8,0); on the right side the extra
        // entry at (8,-3) is three units below, so the two sides mirror through the origin rather
        // than across the y axis.
        pix.placePattern (917, new Vector2 (- 8,   3),   Vector2.right,   0, 1, 1, 1);
        pix.placePattern (917, new Vector2 ( 8,   0),  -Vector2.right,   0, 1, 1, 1);
        pix.placePattern (917, new Vector2 ( 8,  -3),  -Vector2.right,   0, 1, 1, 1);
        // Same follow-up number, 10, as Tanner_spOrbs.
        wm.nextWave (10);
        yield break;
    }
    /// <summary>
    /// Places four or five pattern-903 entries from one of six random layouts, then calls
    /// wm.nextWave(10). Each call ends with 3 or 7, and each case uses both values.
    /// </summary>
    static IEnumerator Tanner_spOrbs()
    {
        // Range(1,7) yields 1 to 6, one value per case.
        int randSpawn = UnityEngine.Random.Range (1, 7);
        Debug.Log (randSpawn);
        switch (randSpawn)
        {
            case 1:
                //        Dist Pos   	    Direction           Timer	SPD  Col
                pix.placePattern (903, new Vector2 (  11,  6),   new Vector2 (-1, -1),  0, 1,    3);
                // Case 1 starts entries near the four corners, (±11,±6), each aimed diagonally
                // toward the opposite corner; a vector like (1,1) has length about 1.41 and is
                // passed as written, not normalized here.
                pix.placePattern (903, new Vector2 (- 11, -6),   new Vector2 ( 1,  1),  0, 1,    7);
                pix.placePattern (903, new Vector2 (- 11,  6),   new Vector2 ( 1,  -1), 0, 2,    3);
                pix.placePattern (903, new Vector2 (  11, -6),   new Vector2 (-1,  1),  0, 2,    7);
                pix.placePattern (903, new Vector2 (  10,  0),  -Vector2.right,         0, 1,    3);
            break;
            case 2:
                // Case 2 sends three entries up from the bottom at x = 8, 0 and -8 and two down
                // from y = 8 at x = 4 and -4; case 3 is the same layout flipped top to bottom.
                pix.placePattern (903, new Vector2 (   8,  -6),       Vector2.up,        0, 1,    3);
                pix.placePattern (903, new Vector2 (   0,  -7),       Vector2.up,        0, 1,    7);
                pix.placePattern (903, new Vector2 (  -8,  -6),       Vector2.up,        0, 2,    3);
                pix.placePattern (903, new Vector2 (   4,   8),      -Vector2.up,        0, 2,    7);
                pix.placePattern (903, new Vector2 (  -4,   8),      -Vector2.up,        0, 2,    7);
            break;
            case 3:
                pix.placePattern (903, new Vector2 (   8,   6),      -Vector2.up,        0, 1,    3);
                pix.placePattern (903, new Vector2 (   0,   7),      -Vector2.up,        0, 1,    7);
                pix.placePattern (903, new Vector2 (  -8,   6),      -Vector2.up,        0, 2,    3);
                pix.placePattern (903, new Vector2 (   4,  -8),       Vector2.up,        0, 2,    7);
                pix.placePattern (903, new Vector2 (  -4,  -8),       Vector2.up,        0, 2,    7);
            break;
            case 4:
                // Case 4 is the only layout here with four entries: two horizontal from opposite
                // sides and two vertical.
                pix.placePattern (903, new Vector2 (  10,   2),    -Vector2.right,       0, 1,    3);
                pix.placePattern (903, new Vector2 ( -10,  -3),     Vector2.right,       0, 1,    7);
                pix.placePattern (903, new Vector2 (   6,  10),      -Vector2.up,        0, 2,    3);
                pix.placePattern (903, new Vector2 (  -2, -10),       Vector2.up,        0, 2,    7);
            break;
            case 5:
                pix.placePattern (903, new Vector2 (  10,  -2),    -Vector2.right,       0, 1,    3);
                pix.placePattern (903, new Vector2 ( -10,   3),     Vector2.right,       0, 1,    7);
                pix.placePattern (903, new Vector2 (   6,  10),      -Vector2.up,        0, 2,    3);
                // This entry starts at y = -12, further out than the other upward entry at y =
                // -10.
                pix.placePattern (903, new Vector2 (  -3, -12),       Vector2.up,        0, 2,    7);
                pix.placePattern (903, new Vector2 (   0, -10),       Vector2.up,        0, 2,    7);
            break;
            case 6:
                pix.placePattern (903, new Vector2 (  10,   3),     -Vector2.right,      0, 1,    3);
                pix.placePattern (903, new Vector2 ( -10,  -3),      Vector2.right,      0, 1,    7);
                pix.placePattern (903, new Vector2 (  -2,  10),      -Vector2.up,        0, 2,    3);
                // Gives case 6 two entries starting on the right and moving left, against one
                // starting on the left.
                pix.placePattern (903, new Vector2 (  10,  -1),     -Vector2.right,      0, 2,    7);
                pix.placePattern (903, new Vector2 (  -6, -10), new Vector2 (1, 1),      0, 2,    7);
            break;
        }
        // The follow-up number is the same for every case.
        wm.nextWave (10);
        yield break;
    }
    /// <summary>
    /// Chooses one of six layouts of pattern-912 entries with an if/else chain. Every branch then
    /// makes the same four pattern-999 calls, so only the 912 part varies. The roll is 1 to 6 and
    /// each value has a branch, so one branch always runs without a final else. It ends with
    /// wm.nextWave(8).
    /// </summary>
    static IEnumerator Tanner_spOrbsWTrail()
    {
        int randSpawn = UnityEngine.Random.Range (1, 7);
        if (randSpawn == 1)
        { //        Dist Pos   	    Direction           Timer	SPD  Col
            pix.placePattern (912, new Vector2 (  10,  2),      -Vector2.right,         0, 1,    3);
            pix.placePattern (912, new Vector2 (- 10, -3),       Vector2.right,         0, 1,    7);
            pix.placePattern (912, new Vector2 (   6,  8),   new Vector2 (-1, -1),      0, 2,    3);
            pix.placePattern (912, new Vector2 (   2, -8),       Vector2.up,            0, 2,    7);
            // These four 999 calls recur unchanged in every branch: two start at (±10,-2) with
            // directions (-2,1) and (2,1), and two at (1,8) and (-1,-8) with vertical directions,
            // 0 as the fifth argument and 2 last.
            pix.placePattern (999, new Vector2 (  10, -2),   new Vector2 (-2, 1),      0, 3,     2);
            pix.placePattern (999, new Vector2 (- 10, -2),   new Vector2 ( 2, 1),      0, 3,     2);
            pix.placePattern (999, new Vector2 (   1,  8),   new Vector2 ( 0, -1),      0, 0,    2);
            pix.placePattern (999, new Vector2 (  -1, -8),   new Vector2 ( 0, 1),      0, 0,    2);
        }
        else if (randSpawn == 2)
        {
            pix.placePattern (912, new Vector2 (  10,  0),      -Vector2.right,         0, 1,     3);
            pix.placePattern (912, new Vector2 ( -10,  2),       Vector2.right,         0, 1,     3);
            pix.placePattern (912, new Vector2 (  10,  6),   new Vector2 (-1, -1),      0, 1,    7);
            // This entry and the next share position (-10,-6) and direction (1,1); "- 10" and
            // "-10" are the same value, so they differ only in the last argument, 3 against 7.
            pix.placePattern (912, new Vector2 ( -10, -6),   new Vector2 ( 1, 1),       0, 1,     3);
            pix.placePattern (912, new Vector2 (- 10, -6),   new Vector2 ( 1, 1),       0, 1,    7);
            pix.placePattern (999, new Vector2 (  10, -2),   new Vector2 (-2, 1),      0, 3,     2);
            pix.placePattern (999, new Vector2 (- 10, -2),   new Vector2 ( 2, 1),      0, 3,     2);
            pix.placePattern (999, new Vector2 (   1,  8),   new Vector2 ( 0, -1),      0, 0,    2);
            pix.placePattern (999, new Vector2 (  -1, -8),   new Vector2 ( 0, 1),      0, 0,    2);
        }
        else if (randSpawn == 3)
        { //        Dist Pos   	    Direction           Timer	SPD  Col     
            pix.placePattern (912, new Vector2 (- 10,  0),       Vector2.right,         0, 1,    3);
            // Vector2 takes floats, so integer positions convert implicitly and fractional ones
            // such as 3.5f can sit beside them.
            pix.placePattern (912, new Vector2 (- 10,  3.5f),    Vector2.right,         0, 1,    3);
            pix.placePattern (912, new Vector2 (   3,  7),   new Vector2 (-1, -1),      0, 1,    7);
            pix.placePattern (912, new Vector2 (- 10, -6),   new Vector2 ( 1, 1),       0, 1,    3);
            pix.placePattern (912, new Vector2 (  10, -6),   new Vector2 (-1, -1),      0, 1,    7);
            pix.placePattern (999, new Vector2 (  10, -2),   new Vector2 (-2, 1),      0, 3,     2);
            pix.placePattern (999, new Vector2 (- 10, -2),   new Vector2 ( 2, 1),      0, 3,     2);
            pix.placePattern (999, new Vector2 (   1,  8),   new Vector2 ( 0, -1),      0, 0,    2);
            pix.placePattern (999, new Vector2 (  -1, -8),   new Vector2 ( 0, 1),      0, 0,    2);
        }
        else if (randSpawn == 4)
        { //        Dist Pos   	    Direction           Timer	    SPD  Col  
            pix.placePattern (912, new Vector2 (  10, -1),      -Vector2.right,         0, 1,    3);
            pix.placePattern (912, new Vector2 (- 10,  2),       Vector2.right,         0, 1,    3);
            pix.placePattern (912, new Vector2 (   4, -6),        Vector2.up,           0, 1,    3);
            pix.placePattern (912, new Vector2 (- 10,  6),   new Vector2 ( 1,  -1),     0, 1,     3);
            pix.placePattern (912, new Vector2 (  10, -6),   new Vector2 ( 1,  1),      0, 1,    7);
            pix.placePattern (999, new Vector2 (  10, -2),   new Vector2 (-2, 1),      0, 3,     2);
            pix.placePattern (999, new Vector2 (- 10, -2),   new Vector2 ( 2, 1),      0, 3,     2);
            pix.placePattern (999, new Vector2 (   1,  8),   new Vector2 ( 0, -1),      0, 0,    2);
            pix.placePattern (999, new Vector2 (  -1, -8),   new Vector2 ( 0, 1),      0, 0,    2);
        }
        else if (randSpawn == 5)
        { //        Dist Pos   	    Direction           Timer	    SPD  Col
            pix.placePattern (912, new Vector2 (  10,  3.5f),  -Vector2.right,         0, 1,    3);
            pix.placePattern (912, new Vector2 (- 10,  2),       Vector2.right,         0, 1,    3);
            pix.placePattern (912, new Vector2 (- 10,  6),   new Vector2 (1, -1),       0, 1,     7);
            pix.placePattern (912, new Vector2 (   4, -6),   new Vector2 (-1, 1),       0, 1,     7);
            pix.placePattern (999, new Vector2 (  10, -2),   new Vector2 (-2, 1),      0, 3,     2);
            pix.placePattern (999, new Vector2 (- 10, -2),   new Vector2 ( 2, 1),      0, 3,     2);
            pix.placePattern (999, new Vector2 (   1,  8),   new Vector2 ( 0, -1),      0, 0,    2);
            pix.placePattern (999, new Vector2 (  -1, -8),   new Vector2 ( 0, 1),      0, 0,    2);
        }
        else if (randSpawn == 6)
        {
            pix.placePattern (912, new Vector2 (  10,  0),      -Vector2.right,         0, 1,    3);
            pix.placePattern (912, new Vector2 (- 10,  0),       Vector2.right,         0, 1,    7);
            pix.placePattern (912, new Vector2 (  10,  6),   new Vector2 (-1, -1),      0, 1,    3);
            pix.placePattern (912, new Vector2 (   2, -6),   new Vector2 (-1, 1),       0, 1,    7);
            pix.placePattern (912, new Vector2 (- 8, -6),       -Vector2.right,         0, 1,    3);
            pix.placePattern (912, new Vector2 (   8, -6),       Vector2.right,         0, 1,    3);
            pix.placePattern (999, new Vector2 (  10, -2),   new Vector2 (-2, 1),      0, 3,     2);
            pix.placePattern (999, new Vector2 (- 10, -2),   new Vector2 ( 2, 1),      0, 3,     2);
            pix.placePattern (999, new Vector2 (   1,  8),   new Vector2 ( 0, -1),      0, 0,    2);
            pix.placePattern (999, new Vector2 (  -1, -8),   new Vector2 ( 0, 1),      0, 0,    2);
        }
        // Same follow-up number, 8, as Tanner_spGiantOrbs and Tanner_spSwimPixel.
        wm.nextWave (8);
        yield break;
    }
	
    /// <summary>
    /// Places four or five entries, mostly pattern 913, then calls wm.nextWave(8). Branch 4 uses
    /// only 913. Branch 5 moves the first entry to (10,-2) and adds one 912 entry. Branch 6 is
    /// branch 5 with two 912 entries.
    /// </summary>
    static IEnumerator Tanner_spGiantOrbs()
    {
        // Range(4,7) returns 4, 5 or 6, matching the three tests below directly, so one branch
        // always runs.
        int randSpawn = UnityEngine.Random.Range (4, 7);
        if (randSpawn == 4)
        {
            //    Dist Pos   	    Direction           Timer	 SPD  Col     
            pix.placePattern (913, new Vector2 (  10,  2),      -Vector2.right,         0, 1,     3);
            pix.placePattern (913, new Vector2 (- 10, -3),       Vector2.right,         0, 1,     7);
            pix.placePattern (913, new Vector2 (   6,  8),   new Vector2 (-1, -1),      0, 2,    3);
            pix.placePattern (913, new Vector2 (   2, -8),       Vector2.up,            0, 2,    7);
        }
        else if (randSpawn == 5)
        {
            //        Dist Pos   	    Direction           Timer	SPD  Col     
            pix.placePattern (913, new Vector2 (  10,  -2),     -Vector2.right,        0, 1,     3);
            // Added entry falls from (-6,6); the other four match branch 4 apart from the first
            // one's y sign.
            pix.placePattern (912, new Vector2 (- 6,  6),        -Vector2.up,          0, 1,     3);
            pix.placePattern (913, new Vector2 (- 10, -3),       Vector2.right,         0, 1,     7);
            pix.placePattern (913, new Vector2 (   6,  8),   new Vector2 (-1, -1),      0, 2,    3);
            pix.placePattern (913, new Vector2 (   2, -8),       Vector2.up,            0, 2,    7);
        }
        else if (randSpawn == 6)
        {
            //        Dist Pos   	    Direction           Timer	SPD  Col     
            pix.placePattern (913, new Vector2 (  10,  -2),     -Vector2.right,        0, 1,     3);
            // Differs from branch 5 in ending with 7 instead of 3, and below the entry at (2,-8)
            // becomes pattern 912 with last argument 3.
            pix.placePattern (912, new Vector2 (- 6,  6),        -Vector2.up,          0, 1,     7);
            pix.placePattern (913, new Vector2 (- 10, -3),       Vector2.right,         0, 1,     7);
            pix.placePattern (913, new Vector2 (   6,  8),   new Vector2 (-1, -1),      0, 2,    3);
            pix.placePattern (912, new Vector2 (   2, -8),       Vector2.up,            0, 2,    3);
        }
        // Called once whichever branch ran.
        wm.nextWave (8);
        yield break;
    }

    /// <summary>
    /// Chooses one of three layouts of six pattern-911 entries, each given only a position and a
    /// direction, then calls wm.nextWave(9). Layout 1 waits one second before reaching nextWave;
    /// layouts 2 and 3 reach it on the first step. The yield return in case 1 makes the method an
    /// iterator, so no closing yield break is needed.
    /// </summary>
    static IEnumerator Tanner_spShooters()
    {
        // Range(1,4) gives 1 to 3, one value per case.
        int randSpawn = Random.Range (1, 4);

        switch (randSpawn)
        {
            case 1:
                //        Dist Pos   	    Direction
                pix.placePattern (911, new Vector2 (  10,  0),  -UnityEngine.Vector2.right);
                pix.placePattern (911, new Vector2 (  11, -4),  -Vector2.right);
                pix.placePattern (911, new Vector2 (- 10,  0),   UnityEngine.Vector2.right);
                pix.placePattern (911, new Vector2 (- 11,  4),   UnityEngine.Vector2.right);
                pix.placePattern (911, new Vector2 (  10,  6),   new Vector2 (-1, -1));
                pix.placePattern (911, new Vector2 (- 10, -6),   new Vector2 ( 1,  1));
                // This wait takes real time only when Unity runs the enumerator as a coroutine; it
                // delays the nextWave(9) call, so case 1 hands over about a second later than the
                // other cases.
                yield return new WaitForSeconds (1);
            break;
            case 2:
                //        Dist Pos   	    Direction
                pix.placePattern (911, new Vector2 (  10,  2),  -UnityEngine.Vector2.right);
                pix.placePattern (911, new Vector2 (  11, -4),  -Vector2.right);
                pix.placePattern (911, new Vector2 (- 10,  0),   UnityEngine.Vector2.right);
                pix.placePattern (911, new Vector2 (- 12,  4),   UnityEngine.Vector2.right);
                // Case 2 replaces case 1's two opposite diagonal corners with two entries from the
                // lower left, at (-9,-6) and (-5,-6), both heading (1,1).
                pix.placePattern (911, new Vector2 ( -9, -6),   new Vector2 ( 1,  1));
                pix.placePattern (911, new Vector2 ( -5, -6),   new Vector2 ( 1,  1));
            break;
            case 3:
                //        Dist Pos   	    Direction
                pix.placePattern (911, new Vector2 (  10,  1),  -UnityEngine.Vector2.right);
                pix.placePattern (911, new Vector2 (  10, -1),  -Vector2.right);
                pix.placePattern (911, new Vector2 (- 12,  0),   UnityEngine.Vector2.right);
                // Case 3 puts four entries on the right side, at (10,1), (10,-1), (10,-6) and
                // (11,6), against two on the left.
                pix.placePattern (911, new Vector2 (  10, -6),   new Vector2 (-1, 1));
                pix.placePattern (911, new Vector2 (  11,  6),   new Vector2 (-1, -1));
                pix.placePattern (911, new Vector2 ( -10, -6),   new Vector2 ( 1,  1));
            break;
        }
        // Reached in every case; the iterator ends after it.
        wm.nextWave (9);
    }

    /// <summary>
    /// Runs one of four layouts, each of two pattern-909 volleys with two-second waits between
    /// steps, then calls wm.nextWave(8) about four seconds after starting. The local dir holds each
    /// volley's shared direction. Layouts 1 and 2 use vertical volleys at the same positions in
    /// swapped order; 3 and 4 do the same with horizontal volleys. Each layout also places
    /// pattern-999 entries after the second wait, and case 1 places four more first.
    /// </summary>
    static IEnumerator Tanner_spSwimPixel()
    {
        // Range(1,5) gives 1 to 4, one value per case, so dir's starting Vector2.zero is always
        // replaced before any volley uses it.
        int genRandPos = UnityEngine.Random.Range (1, 5);
        Debug.Log (genRandPos);
        Vector2 dir = Vector2.zero;
        switch (genRandPos)
        {
            case 1:
                dir = Vector2.up;
                // The same 999 call is made four times in a row with identical arguments; these
                // pass 7 as the fifth argument and 2 last, against 2 and .5f in the 909 calls.
                pix.placePattern (999, new Vector2 (-10, -4), UnityEngine.Vector2.right, 0, 7,2);
                pix.placePattern (999, new Vector2 (-10, -4), UnityEngine.Vector2.right, 0, 7,2);
                pix.placePattern (999, new Vector2 (-10, -4), UnityEngine.Vector2.right, 0, 7, 2);
                pix.placePattern (999, new Vector2 (-10, -4), UnityEngine.Vector2.right, 0, 7, 2);
                // Seven entries step right by 2 and down by 0.5, from (-8,-6) to (4,-9); -6 - .5f
                // is simply -6.5, written to show the half step.
                pix.placePattern (909, new Vector2 (-8, -6),   dir,                         0, 2,    .5f);
                pix.placePattern (909, new Vector2 (-6, -6 - .5f),   dir,                        0, 2,    .5f);
                pix.placePattern (909, new Vector2 (-4, -7),   dir,                       0, 2,    .5f);
                pix.placePattern (909, new Vector2 (-2, -7 - .5f),   dir,               0, 2,.5f);
                pix.placePattern (909, new Vector2 (0, -8),   dir,                       0, 2,  .5f);
                pix.placePattern (909, new Vector2 (2, -8 - .5f),   dir,               0, 2,  .5f);
                pix.placePattern (909, new Vector2 (4, -9),   dir,                       0, 2, .5f);
                // Vector2 is a struct, so the calls above received their own copies of dir;
                // reassigning it after this wait affects only the second volley.
                yield return new WaitForSeconds (2);
                dir = -Vector2.up;
                // Second volley mirrors the first through the origin, each (x,y) becoming (-x,-y),
                // with direction down instead of up.
                pix.placePattern (909, new Vector2 (8, 6),   dir,                           0, 2,    .5f);
                pix.placePattern (909, new Vector2 (6, 6 + .5f),   dir,                          0, 2,    .5f);
                pix.placePattern (909, new Vector2 (4, 7),   dir,                         0, 2,    .5f);
                pix.placePattern (909, new Vector2 (2, 7 + .5f),   dir,                 0, 2,    .5f);
                pix.placePattern (909, new Vector2 (0, 8),   dir,                         0, 2,    .5f);
                pix.placePattern (909, new Vector2 (-2, 8 + .5f),   dir,               0, 2,    .5f);
                pix.placePattern (909, new Vector2 (-4, 9),   dir,                       0, 2,    .5f);

                yield return new WaitForSeconds (2);
                // One more 999 entry, with the same arguments as the four opening calls, comes two
                // seconds after the second volley.
                pix.placePattern (999, new Vector2 (-10, -4), UnityEngine.Vector2.right, 0, 7, 2);
            break;
            case 2:
                // Case 2 runs case 1's two volleys in reverse order, the downward one first.
                dir = -Vector2.up;
                pix.placePattern (909, new Vector2 (8, 6),   dir,                          0, 2, .5f);
                pix.placePattern (909, new Vector2 (6, 6 + .5f),   dir,                          0, 2, .5f);
                pix.placePattern (909, new Vector2 (4, 7),   dir,                         0, 2, .5f);
                pix.placePattern (909, new Vector2 (2, 7 + .5f),   dir,                 0, 2, .5f);
                pix.placePattern (909, new Vector2 (0, 8),   dir,                         0, 2,.5f);
                pix.placePattern (909, new Vector2 (-2, 8 + .5f),   dir,               0, 2,.5f);
                pix.placePattern (909, new Vector2 (-4, 9),   dir,                       0, 2, .5f);
                yield return new WaitForSeconds (2);
                dir = Vector2.up;
                pix.placePattern (909, new Vector2 (-8, -6),   dir,                           0, 2,    .5f);
                pix.placePattern (909, new Vector2 (-6, -6 - .5f),   dir,                        0, 2,     .5f);
                pix.placePattern (909, new Vector2 (-4, -7),   dir,                       0, 2,   .5f);
                pix.placePattern (909, new Vector2 (-2, -7 - .5f),   dir,               0, 2,   .5f);
                pix.placePattern (909, new Vector2 (0, -8),   dir,                       0, 2,   .5f);
                pix.placePattern (909, new Vector2 (2, -8 - .5f),   dir,               0, 2,   .5f);
                pix.placePattern (909, new Vector2 (4, -9),   dir,                       0, 2,   .5f);
                yield return new WaitForSeconds (2);
                // Case 2 ends with two 999 entries from the right at (10,4) and (10,3.5), half a
                // unit apart, instead of case 1's single one from the left.
                pix.placePattern (999, new Vector2 (10, 4), -UnityEngine.Vector2.right, 0, 7, 2);
                pix.placePattern (999, new Vector2 (10, 3.5f), -UnityEngine.Vector2.right, 0, 7, 2);
            break;
            case 3:
                dir = Vector2.right;
                // Horizontal volleys use five entries with 3 as the fifth argument and .3f last; x
                // moves out by 0.5 per entry from -10 to -12 while y falls from 4.5 to -2.
                pix.placePattern (909, new Vector2 (-10, 4.5f),   dir,                     0, 3,       .3f);
                pix.placePattern (909, new Vector2 (-10 - .5f, 2.5f),   dir,               0, 3,     .3f);
                pix.placePattern (909, new Vector2 (-11, 1),   dir,                     0, 3,     .3f);
                pix.placePattern (909, new Vector2 (-11 - .5f, -1),   dir,              0, 3,     .3f);
                pix.placePattern (909, new Vector2 (-12, -2),   dir,                        0, 3,   .3f);
                yield return new WaitForSeconds (2);
                dir = -Vector2.right;
                // Mirrors the first volley through the origin: (-10,4.5) becomes (10,-4.5),
                // (-11,1) becomes (11,-1), and the direction flips to -right.
                pix.placePattern (909, new Vector2 (10, -4.5f),   dir,                     0, 3,  .3f);
                pix.placePattern (909, new Vector2 (10.5f, -2.5f),   dir,               0, 3,  .3f);
                pix.placePattern (909, new Vector2 (11, -1),   dir,                     0, 3,  .3f);
                pix.placePattern (909, new Vector2 (11.5f, 1),   dir,              0, 3,  .3f);
                pix.placePattern (909, new Vector2 (12, 2),   dir,                        0, 3,  .3f);
                yield return new WaitForSeconds (2);
                // Case 3 ends with one 999 entry from (-7.5,8) heading down; case 4 ends with its
                // mirror, (7.5,-8) heading up.
                pix.placePattern (999, new Vector2 (-7.5f, 8), UnityEngine.Vector2.down, 0, 7,2);
            break;
            case 4:
                // Case 4 runs case 3's volleys in reverse order, the leftward one first.
                dir = -Vector2.right;
                pix.placePattern (909, new Vector2 (10, -4.5f),   dir,                     0, 3,   .3f);
                pix.placePattern (909, new Vector2 (10.5f, -2.5f),   dir,               0, 3,  .3f);
                pix.placePattern (909, new Vector2 (11, -1),   dir,                     0, 3,  .3f);
                pix.placePattern (909, new Vector2 (11.5f, 1),   dir,              0, 3,  .3f);
                pix.placePattern (909, new Vector2 (12, 2),   dir,                        0, 3, .3f);
                yield return new WaitForSeconds (2);
                dir = Vector2.right;
                pix.placePattern (909, new Vector2 (-10, 4.5f),   dir,                     0, 3,  .3f);
                pix.placePattern (909, new Vector2 (-10 - .5f, 2.5f),   dir,               0, 3,  .3f);
                pix.placePattern (909, new Vector2 (-11, 1),   dir,                     0, 3,  .3f);
                pix.placePattern (909, new Vector2 (-11 - .5f, -1),   dir,              0, 3,  .3f);
                pix.placePattern (909, new Vector2 (-12, -2),   dir,                        0, 3, .3f);
                yield return new WaitForSeconds (2);
                pix.placePattern (999, new Vector2 (7.5f, -8), UnityEngine.Vector2.up, 0, 7, 2);
            break;
        }
        // Reached only after both two-second waits, so the next wave is requested about four
        // seconds after this coroutine starts.
        wm.nextWave (8);
    }
}
