/*
 * Wave routines that place patterns around the play area. Each static iterator picks positions
 * from DungeonMaster.xBound and DungeonMaster.yBound, often with Unity's Random.Range, and calls
 * pix.placePattern with a pattern number, a position, a direction vector and further numbers.
 * Placements are spaced in time by yielding WaitForSeconds, so a routine's body only advances
 * while something iterates it as a coroutine; calling the method alone runs none of it. On every
 * branch, each routine ends by passing a delay to wm.nextWave after its last placement. The
 * routines keep no state between runs beyond their locals, and share only pix, wm and the two
 * bounds.
 */
using System.Collections;
using UnityEngine;

//When adding waves to the game:
//  -Please add the name to the WaveMaster waveCount waveOrder array.
//  -List the subwaves as a type array in the WaveMaster waveDesign.
//  -Create a script in the wavemaster folder. The name of the script
//      must be the same as the file name of the wave from the sheet.
//      Also add the name to the Wavemaster switch statements.

public partial class A_Waves : MonoBehaviour {

    //Objectives
    // -Random but must involve different patterns.

    static IEnumerator Caltavel_ErandomExs ()
    {
        // Unity's integer Random.Range excludes its upper limit, so random1 is 0 or 1 and exactly
        // one of the two diagonal openings below runs.
        int random1 = Random.Range(0, 2);

        if (random1 == 0)
        {
            // The float overload includes both ends, so the entry x is 0.8 to 1.2 times xBound and
            // may lie inside or beyond the side bound; both placements share this value.
            float randx = Random.Range(0.8f, 1.2f);

            // Each pair here is a point mirror through the origin: the second call negates both
            // coordinates and the direction of the first. The y of yBound + 1 puts the start one
            // unit past the edge, and the direction (-1, 1) is left unnormalised, with length
            // about 1.41.
            pix.placePattern(237, new Vector2(
                DungeonMaster.xBound * randx,
                -DungeonMaster.yBound - 1),
                Vector2.up - Vector2.right,
                1, 3, 1);

            pix.placePattern(237, new Vector2(
                -DungeonMaster.xBound * randx,
                DungeonMaster.yBound + 1),
                -Vector2.up + Vector2.right,
                1, 3, 1);
        }

        if (random1 == 1)
        {
            float randx = Random.Range(0.8f, 1.2f);

            // This is the other diagonal: the first spawn starts above the top edge with direction
            // (-1, -1), and its mirror starts below the bottom edge with (1, 1).
            pix.placePattern(237, new Vector2(
                DungeonMaster.xBound * randx,
                DungeonMaster.yBound + 1),
                -Vector2.up - Vector2.right,
                1, 3, 1);

            pix.placePattern(237, new Vector2(
                -DungeonMaster.xBound * randx,
                -DungeonMaster.yBound - 1),
                Vector2.up + Vector2.right,
                1, 3, 1);
        }

        // The opening pair gets 2 seconds before the random rounds start.
        yield return new WaitForSeconds(2f);

        // There are two rounds, each ending in its own 2 second wait, so the loop alone takes
        // about 4 seconds.
        for (int i = 0; i < 2; i++)
        {
            // random2 runs from 0 to 7, which covers all eight branches. yrand (0.5 to 4.1) and
            // xrand (0.5 to 6.1) are drawn fresh each round, even when the chosen branch uses only
            // one of them.
            int random2 = Random.Range(0, 8);
            float yrand = Random.Range(0.5f, 4.1f);
            float xrand = Random.Range(0.5f, 6.1f);

            //Left 0 to right1 for yaxis
            if (random2 == 0)
            {
                // The side branches use a fixed x of plus or minus 10 instead of xBound. The
                // second call mirrors the first, so the two spawns start at opposite heights, for
                // example y = 2.3 on the left and y = -2.3 on the right.
                pix.placePattern(237, new Vector2(
                    -10,
                    yrand),
                    Vector2.right,
                    1, 3, 1);

                pix.placePattern(237, new Vector2(
                    10,
                    -yrand),
                    -Vector2.right,
                    1, 3, 1);
            }

            //Right to left for y axis
            if (random2 == 1)
            {
                pix.placePattern(237, new Vector2(
                    10,
                    yrand),
                    -Vector2.right,
                    1, 3, 1);

                pix.placePattern(237, new Vector2(
                    -10,
                    -yrand),
                    Vector2.right,
                    1, 3, 1);
            }

            //Left to right for x axis
            if (random2 == 2)
            {
                // The top and bottom branches use a fixed y of plus or minus 8 and move straight
                // down or up at mirrored x offsets.
                pix.placePattern(237, new Vector2(
                    -xrand,
                    8),
                    -Vector2.up,
                    1, 3, 1);

                pix.placePattern(237, new Vector2(
                    xrand,
                    -8),
                    Vector2.up,
                    1, 3, 1);
            }

            //Right to left for x axis
            if (random2 == 3)
            {
                pix.placePattern(237, new Vector2(
                    xrand,
                    8),
                    -Vector2.up,
                    1, 3, 1);

                pix.placePattern(237, new Vector2(
                    -xrand,
                    -8),
                    Vector2.up,
                    1, 3, 1);
            }

            //Aiming for left to right exs
            if (random2 == 4)
            {
                // This direction works out to (-0.5, 1), a steep climb leaning left from y = -9,
                // with the mirror at (xrand negated, 9) heading (0.5, -1).
                pix.placePattern(237, new Vector2(
                    xrand,
                    -9),
                    -Vector2.right * 0.5f + Vector2.up,
                    1, 3, 1);

                pix.placePattern(237, new Vector2(
                    -xrand,
                    9),
                    Vector2.right * 0.5f - Vector2.up,
                    1, 3, 1);
            }

            if (random2 == 5)
            {
                // Same steep slope as the previous branch with the x sign swapped: (0.5, 1) from
                // the lower left and (-0.5, -1) from the upper right.
                pix.placePattern(237, new Vector2(
                    -xrand,
                    -9),
                    Vector2.right * 0.5f + Vector2.up,
                    1, 3, 1);

                pix.placePattern(237, new Vector2(
                    xrand,
                    9),
                    -Vector2.right * 0.5f - Vector2.up,
                    1, 3, 1);
            }

            //Left for y axis
            if (random2 == 6)
            {
                // This direction works out to (1, -0.5), a shallow descent from the left side, and
                // the mirror climbs at (-1, 0.5) from the right.
                pix.placePattern(237, new Vector2(
                    -10,
                    yrand),
                    Vector2.right - Vector2.up * 0.5f,
                    1, 3, 1);

                pix.placePattern(237, new Vector2(
                    10,
                    -yrand),
                    -Vector2.right + Vector2.up * 0.5f,
                    1, 3, 1);
            }

            if (random2 == 7)
            {
                pix.placePattern(237, new Vector2(
                    10,
                    yrand),
                    -Vector2.right - Vector2.up * 0.5f,
                    1, 3, 1);

                pix.placePattern(237, new Vector2(
                    -10,
                    -yrand),
                    Vector2.right + Vector2.up * 0.5f,
                    1, 3, 1);
            }

            // Adding the opening wait, the routine pauses 6 seconds in total before wm.nextWave.
            yield return new WaitForSeconds(2f);
        }

        // Runs once, after both rounds, with 6.
        wm.nextWave(6f);
    }

    static IEnumerator Caltavel_Ewhip ()
    {
        // random1 is 0 to 4, one value per branch below.
        int random1 = Random.Range(0, 5);

        // Integer literals select the integer Random.Range, whose result is then stored as a
        // float. So x1 is 1 or 2, x2 is 3 to 6, y1 is 2 or 3, and y2 is always 1, because
        // Random.Range(1, 2) can only return 1.
        float x1 = Random.Range(1, 3);
        float x2 = Random.Range(3, 7);
        float y1 = Random.Range(2, 4);
        float y2 = Random.Range(1, 2);

        //Wide enters
        if (random1 == 0)
        {

            // Every call in this routine passes 100, 1, 1 after the direction. Side spawns sit one
            // unit beyond xBound so they start just outside the bound.
            pix.placePattern(134, new Vector2(
                DungeonMaster.xBound + 1,
                y1),
                -Vector2.right,
                100, 1, 1);

            // Three 1.5 second waits between four placements make this branch take 4.5 seconds.
            yield return new WaitForSeconds(1.5f);

            pix.placePattern(134, new Vector2(
                -DungeonMaster.xBound - 1,
                -y1),
                Vector2.right,
                100, 1, 1);

            yield return new WaitForSeconds(1.5f);

            pix.placePattern(134, new Vector2(
                DungeonMaster.xBound + 1,
                y2),
                -Vector2.right,
                100, 1, 1);

            yield return new WaitForSeconds(1.5f);

            pix.placePattern(134, new Vector2(
                -DungeonMaster.xBound - 1,
                -y2),
                Vector2.right,
                100, 1, 1);
        }

        //curving enters
        if (random1 == 1)
        {

            // The direction here is (-1, -1) for right-side spawns, while left-side spawns get (1,
            // 1).
            pix.placePattern(134, new Vector2(
                DungeonMaster.xBound + 1,
                y1),
                -Vector2.right + -Vector2.up,
                100, 1, 1);

            yield return new WaitForSeconds(1.5f);

            pix.placePattern(134, new Vector2(
                -DungeonMaster.xBound - 1,
                -y1),
                Vector2.right + Vector2.up,
                100, 1, 1);

            yield return new WaitForSeconds(1.5f);

            pix.placePattern(134, new Vector2(
                DungeonMaster.xBound + 1,
                y2),
                -Vector2.right + -Vector2.up,
                100, 1, 1);

            yield return new WaitForSeconds(1.5f);

            pix.placePattern(134, new Vector2(
                -DungeonMaster.xBound - 1,
                -y2),
                Vector2.right + Vector2.up,
                100, 1, 1);
        }

        //Closed spawn
        if (random1 == 2)
        {

            // In this branch the first and third placements come from the left heading (1, -1),
            // and the second and fourth come from the right heading (-1, 1).
            pix.placePattern(134, new Vector2(
                -DungeonMaster.xBound - 1,
                y1),
                Vector2.right + -Vector2.up,
                100, 1, 1);

            yield return new WaitForSeconds(1.5f);

            pix.placePattern(134, new Vector2(
                DungeonMaster.xBound + 1,
                -y1),
                -Vector2.right + Vector2.up,
                100, 1, 1);

            yield return new WaitForSeconds(1.5f);

            pix.placePattern(134, new Vector2(
                -DungeonMaster.xBound - 1,
                y2),
                Vector2.right + -Vector2.up,
                100, 1, 1);

            yield return new WaitForSeconds(1.5f);

            pix.placePattern(134, new Vector2(
                DungeonMaster.xBound + 1,
                y2),
                -Vector2.right + Vector2.up,
                100, 1, 1);
        }

        //Middle
        if (random1 == 3)
        {

            // This branch has only two placements at fixed heights of plus or minus 3.5, so it
            // waits just 1.5 seconds.
            pix.placePattern(134, new Vector2(
                -DungeonMaster.xBound - 1,
                -3.5f),
                Vector2.right + Vector2.up,
                100, 1, 1);

            yield return new WaitForSeconds(1.5f);

            pix.placePattern(134, new Vector2(
                DungeonMaster.xBound + 1,
                3.5f),
                -Vector2.right + -Vector2.up,
                100, 1, 1);
        }

        //All from top and bottom.
        if (random1 == 4)
        {

            // These spawns alternate below the bottom edge moving up and above the top edge moving
            // down. x1 and x2 give the horizontal offsets, for example x1 = 2 gives (-2, below)
            // then (2, above).
            pix.placePattern(134, new Vector2(
                -x1,
                -DungeonMaster.yBound -1),
                Vector2.up,
                100, 1, 1);

            yield return new WaitForSeconds(1.5f);

            pix.placePattern(134, new Vector2(
                x1,
                DungeonMaster.yBound +1),
                -Vector2.up,
                100, 1, 1);

            yield return new WaitForSeconds(1.5f);

            pix.placePattern(134, new Vector2(
                -x2,
                -DungeonMaster.yBound - 1),
                Vector2.up,
                100, 1, 1);

            yield return new WaitForSeconds(1.5f);

            pix.placePattern(134, new Vector2(
                x2,
                DungeonMaster.yBound + 1),
                -Vector2.up,
                100, 1, 1);
        }

        // The delay of 8 is passed the same way whichever branch ran, even though the branches
        // waited 1.5 or 4.5 seconds.
        wm.nextWave(8f);
    }

    static IEnumerator Caltavel_ESimplesine ()
    {
        // The layout is drawn once from 0 to 5, so every round repeats the same layout. repeat is
        // 1 or 2 because the integer upper limit is excluded.
        int random1 = Random.Range(0, 6);
        int repeat = Random.Range(1, 3);

        //Three from left and right.
        if (random1 == 0)
        {
            // Each round places a mirrored pair and then waits 2 seconds, so the routine lasts 2
            // or 4 seconds before wm.nextWave.
            for (int i = 0; i < repeat; i++)
            {
                // This is a three-component position with z set to 0. Every call in this routine
                // passes 1, 1, 104 after the direction.
                pix.placePattern(133, new Vector3(
                -DungeonMaster.xBound - 1, 2, 0),
                Vector2.right,
                1, 1, 104);

                pix.placePattern(133, new Vector3(
                DungeonMaster.xBound + 1, -2, 0),
                -Vector2.right,
                1, 1, 104);

                yield return new WaitForSeconds(2f);
            }
        }

        //Corners on x 
        else if (random1 == 1)
        {
            for (int i = 0; i < repeat; i++)
            {
                // With two components, the Vector3 constructor sets z to 0. The spawn starts at
                // the bottom-left corner heading (1, 1), and its mirror starts at the top-right
                // heading (-1, -1).
                pix.placePattern(133, new Vector3(
                    -DungeonMaster.xBound - 1, -DungeonMaster.yBound),
                    Vector2.right + Vector2.up,
                    1, 1, 104);

                pix.placePattern(133, new Vector3(
                    DungeonMaster.xBound + 1, DungeonMaster.yBound),
                    -Vector2.right - Vector2.up,
                    1, 1, 104);

                yield return new WaitForSeconds(2f);
            }
        }

        //Corners on y
        else if (random1 == 2)
        {
            for (int i = 0; i < repeat; i++)
            {
                // These are the other two corners: top-left heading (1, -1) and bottom-right
                // heading (-1, 1).
                pix.placePattern(133, new Vector3(
                -DungeonMaster.xBound - 1, DungeonMaster.yBound),
                Vector2.right - Vector2.up,
                1, 1, 104);

                pix.placePattern(133, new Vector3(
                DungeonMaster.xBound + 1, -DungeonMaster.yBound),
                -Vector2.right + Vector2.up,
                1, 1, 104);

                yield return new WaitForSeconds(2f);
            }
        }

        //Close spawns from the side
        else if (random1 == 3)
        {
            for (int i = 0; i < repeat; i++)
            {
                pix.placePattern(133, new Vector3(
                    -DungeonMaster.xBound - 1, -2, 0),
                    Vector2.right,
                    1, 1, 104);

                pix.placePattern(133, new Vector3(
                    DungeonMaster.xBound + 1, 2, 0),
                    -Vector2.right,
                    1, 1, 104);

                yield return new WaitForSeconds(2f);
            }
        }

        //Three from top and bottom
        else if (random1 == 4)
        {
            for (int i = 0; i < repeat; i++)
            {
                // Spawns start one unit above and below the vertical bound at x = -3 and x = 3,
                // moving straight in.
                pix.placePattern(133, new Vector3(
                    -3, DungeonMaster.yBound + 1, 0),
                    -Vector2.up,
                    1, 1, 104);

                pix.placePattern(133, new Vector3(
                    3, -DungeonMaster.yBound - 1, 0),
                    Vector2.up,
                    1, 1, 104);

                yield return new WaitForSeconds(2f);
            }
        }

        //FOUR from top and bottom
        else if (random1 == 5)
        {
            for (int i = 0; i < repeat; i++)
            {
                pix.placePattern(133, new Vector3(
                    3, DungeonMaster.yBound + 1, 0),
                    -Vector2.up,
                    1, 1, 104);

                pix.placePattern(133, new Vector3(
                    -3, -DungeonMaster.yBound - 1, 0),
                    Vector2.up,
                    1, 1, 104);

                yield return new WaitForSeconds(2f);
            }

            
        }
        // Called only after every round's wait has finished.
        wm.nextWave(4f);

        yield break;
    }

    //Short apperances
    static IEnumerator Caltavel_Simplesine ()
    {
        // The integer upper limit is excluded, so Random.Range(3, 4) always returns 3 and there
        // are always three rounds.
        int repeat = Random.Range(3, 4);

        for (int i = 0; i < repeat; i++)
        {
            // Unlike Caltavel_ESimplesine, the layout is redrawn every round, so the three rounds
            // can differ.
            int random1 = Random.Range(0, 6);

            //Three from left and right.
            if (random1 == 0)
            {

                pix.placePattern(100, new Vector3(
                    -DungeonMaster.xBound - 1, 2, 0),
                    Vector2.right,
                    1, 1, 104);

                pix.placePattern(100, new Vector3(
                    DungeonMaster.xBound + 1, -2, 0),
                    -Vector2.right,
                    1, 1, 104);

                yield return new WaitForSeconds(2f);
            }

            //Corners on x 
            else if (random1 == 1)
            {
                // Diagonals here are scaled by 0.8, giving (0.8, 0.8) and its negation rather than
                // (1, 1).
                pix.placePattern(100, new Vector3(
                    -DungeonMaster.xBound - 1, -DungeonMaster.yBound),
                    Vector2.right * 0.8f + Vector2.up * 0.8f,
                    1, 1, 104);

                pix.placePattern(100, new Vector3(
                    DungeonMaster.xBound + 1, DungeonMaster.yBound),
                    -Vector2.right * 0.8f - Vector2.up * 0.8f,
                    1, 1, 104);

                yield return new WaitForSeconds(2f);
            }

            //Corners on y
            else if (random1 == 2)
            {

                // Top-left spawn heading (0.8, -0.8), paired with a bottom-right spawn heading
                // (-0.8, 0.8).
                pix.placePattern(100, new Vector3(
                    -DungeonMaster.xBound - 1, DungeonMaster.yBound),
                    Vector2.right * 0.8f - Vector2.up * 0.8f,
                    1, 1, 104);

                pix.placePattern(100, new Vector3(
                    DungeonMaster.xBound, -DungeonMaster.yBound),
                    -Vector2.right * 0.8f + Vector2.up * 0.8f,
                    1, 1, 104);

                yield return new WaitForSeconds(2f);
            }

            //Close spawns from the side
            else if (random1 == 3)
            {

                pix.placePattern(100, new Vector3(
                    -DungeonMaster.xBound - 1, -2, 0),
                    Vector2.right,
                    1, 1, 104);

                pix.placePattern(100, new Vector3(
                    DungeonMaster.xBound + 1, 2, 0),
                    -Vector2.right,
                    1, 1, 104);

                yield return new WaitForSeconds(2f);
            }

            //Three from top and bottom
            else if (random1 == 4)
            {

                pix.placePattern(100, new Vector3(
                    -3, DungeonMaster.yBound + 1, 0),
                    -Vector2.up,
                    1, 1, 104);

                pix.placePattern(100, new Vector3(
                    3, -DungeonMaster.yBound - 1, 0),
                    Vector2.up,
                    1, 1, 104);

                yield return new WaitForSeconds(2f);
            }

            //FOUR from top and bottom
            else if (random1 == 5)
            {

                pix.placePattern(100, new Vector3(
                    3, DungeonMaster.yBound + 1, 0),
                    -Vector2.up,
                    1, 1, 104);

                pix.placePattern(100, new Vector3(
                    -3, -DungeonMaster.yBound - 1, 0),
                    Vector2.up,
                    1, 1, 104);

                yield return new WaitForSeconds(2f);
            }
        }

        // This is reached after three 2 second rounds, about 6 seconds.
        wm.nextWave(4f);


    }

    //Clutch of "random"
    //Confusion
    static IEnumerator Caltavel_Randomness ()
    {
        // The number of spawns is 3 to 11, one per round.
        int requeries = Random.Range(3, 12);

        for (int i = 0; i < requeries; i++)
        {
            // 0 picks a top or bottom edge and 1 picks a left or right edge.
            int random1 = Random.Range(0, 2);

            if (random1 == 0)
            {
                // The float range includes both ends, so x stays at least 0.5 inside each side
                // bound.
                float x = Random.Range((-DungeonMaster.xBound) + 0.5f, (DungeonMaster.xBound) - 0.5f);

                // Reusing random1 here is harmless because the outer else-if has already been
                // evaluated. This second draw chooses the top edge (0) or the bottom edge (1).
                random1 = Random.Range(0, 2);
                Vector2 dir;

                if (random1 == 0)
                {
                    float y = DungeonMaster.yBound;
                    dir = -Vector2.up;

                    // The spawn sits exactly on the bound, not one unit past it, and its direction
                    // points back across the area.
                    pix.placePattern(309,
                        new Vector3(x, y, 0),
                        dir, 1, 1, 103);
                }

                if (random1 == 1)
                {
                    float y = -DungeonMaster.yBound;
                    dir = Vector2.up;

                    pix.placePattern(309,
                        new Vector3(x, y, 0),
                        dir, 1, 1, 103);
                }
            }

            else if (random1 == 1)
            {
                // This mirrors the x case: y stays at least 0.5 inside the vertical bound, and the
                // redraw below picks the right edge (0) or the left edge (1).
                float y = Random.Range(-DungeonMaster.yBound + 0.5f, DungeonMaster.yBound - 0.5f);

                random1 = Random.Range(0, 2);
                Vector2 dir;

                if (random1 == 0)
                {
                    float x = DungeonMaster.xBound;
                    dir = -Vector2.right;

                    pix.placePattern(309,
                        new Vector3(x, y, 0),
                        dir, 1, 1, 103);
                }

                if (random1 == 1)
                {
                    float x = -DungeonMaster.xBound;
                    dir = Vector2.right;

                    pix.placePattern(309,
                        new Vector3(x, y, 0),
                        dir, 1, 1, 103);
                }
            }

            // At 0.5 seconds per round, 3 to 11 rounds take 1.5 to 5.5 seconds.
            yield return new WaitForSeconds(0.5f);
        }

        wm.nextWave(4f);
    }

    ///////////////////////////////////////////////////////

    static IEnumerator Caltavel_asd ()
    {
        // The positions are mirrored, but both spawns use direction right. These calls pass only
        // two numbers after the direction.
        pix.placePattern(102,
            new Vector3(4, 4, 0),
            Vector2.right,
            1, 2);

        pix.placePattern(102,
            new Vector3(-4, -4, 0),
            Vector2.right,
            1, 2);

        // Everything runs in the first step of iteration. wm.nextWave gets 7, and yield break ends
        // the iterator.
        wm.nextWave(7f);
        yield break;
    }

    static IEnumerator Caltavel_jkl ()
    {
        // Same mirrored positions as Caltavel_asd, with a different pattern number and a trailing
        // 1.2f.
        pix.placePattern(103,
        new Vector3(4, 4, 0),
        Vector2.right,
        1, 2, 1.2f);

        pix.placePattern(103,
            new Vector3(-4, -4, 0),
            Vector2.right,
            1, 2, 1.2f);

        wm.nextWave(6f);
        yield break;
    }

    //Powerup Spawns
    static IEnumerator Caltavel_powerupSpawn ()
    {
        // Integer arguments mean n holds 0, 1, 2 or 3 stored as a float, so the exact == tests are
        // reliable and the final else handles 3.
        float n = Random.Range(0, 4);

        //Forward horizontal spawns
        if (n == 0)
        {
            // Each branch repeats the same pair five times, 0.2 seconds apart. In every branch the
            // first call faces -right and the second faces right, and only the positions change.
            pix.placePattern(104, new Vector3(
            DungeonMaster.xBound, 0),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            -DungeonMaster.xBound, 0),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            DungeonMaster.xBound, 0),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            -DungeonMaster.xBound, 0),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            DungeonMaster.xBound, 0),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            -DungeonMaster.xBound, 0),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            DungeonMaster.xBound, 0),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            -DungeonMaster.xBound, 0),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            DungeonMaster.xBound, 0),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            -DungeonMaster.xBound, 0),
            Vector2.right,
            1, 6);

            // There is no wait after the fifth pair, so each branch spends 0.8 seconds before
            // passing 2 to wm.nextWave.
            wm.nextWave(2f);
        }

        //Forward vertical spawns
        else if (n == 1)
        {
            // The positions are the centres of the top and bottom bounds, while the directions
            // stay horizontal.
            pix.placePattern(104, new Vector3(
            0, DungeonMaster.yBound),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            0, -DungeonMaster.yBound),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            0, DungeonMaster.yBound),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            0, -DungeonMaster.yBound),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            0, DungeonMaster.yBound),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            0, -DungeonMaster.yBound),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            0, DungeonMaster.yBound),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            0, -DungeonMaster.yBound),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            0, DungeonMaster.yBound),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            0, -DungeonMaster.yBound),
            Vector2.right,
            1, 6);

            wm.nextWave(2f);
        }

        //Forward diagonal spawns
        else if (n == 2)
        {
            // The positions are the top-right and bottom-left corners.
            pix.placePattern(104, new Vector3(
            DungeonMaster.xBound, DungeonMaster.yBound),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            -DungeonMaster.xBound, -DungeonMaster.yBound),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            DungeonMaster.xBound, DungeonMaster.yBound),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            -DungeonMaster.xBound, -DungeonMaster.yBound),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            DungeonMaster.xBound, DungeonMaster.yBound),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            -DungeonMaster.xBound, -DungeonMaster.yBound),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            DungeonMaster.xBound, DungeonMaster.yBound),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            -DungeonMaster.xBound, -DungeonMaster.yBound),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            DungeonMaster.xBound, DungeonMaster.yBound),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            -DungeonMaster.xBound, -DungeonMaster.yBound),
            Vector2.right,
            1, 6);

            wm.nextWave(2f);
        }

        //Forward Anti-diagonal spawns
        else
        {
            // The positions are the top-left and bottom-right corners.
            pix.placePattern(104, new Vector3(
            -DungeonMaster.xBound, DungeonMaster.yBound),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            DungeonMaster.xBound, -DungeonMaster.yBound),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            -DungeonMaster.xBound, DungeonMaster.yBound),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            DungeonMaster.xBound, -DungeonMaster.yBound),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            -DungeonMaster.xBound, DungeonMaster.yBound),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            DungeonMaster.xBound, -DungeonMaster.yBound),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            -DungeonMaster.xBound, DungeonMaster.yBound),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            DungeonMaster.xBound, -DungeonMaster.yBound),
            Vector2.right,
            1, 6);

            yield return new WaitForSeconds(0.2f);

            pix.placePattern(104, new Vector3(
            -DungeonMaster.xBound, DungeonMaster.yBound),
            -Vector2.right,
            1, 6);

            pix.placePattern(104, new Vector3(
            DungeonMaster.xBound, -DungeonMaster.yBound),
            Vector2.right,
            1, 6);

            wm.nextWave(2f);
        }
    } 

    static IEnumerator Caltavel_steve ()
    {
        // A single placement at the left bound's centre facing right, with four numbers after the
        // direction.
        pix.placePattern(105,
            new Vector3(-DungeonMaster.xBound, 0),
            Vector2.right,
            1, 1, 1, 1);

        wm.nextWave(8f);
        yield break;
    }

    static IEnumerator Caltavel_sqhard ()
    {
        // Four placements at heights of plus or minus 3.5, inset 1 or 2 units from the side
        // bounds, all facing right and all passing 1.7f.
        pix.placePattern(103,
            new Vector3(-DungeonMaster.xBound + 1, -3.5f),
            Vector2.right,
            1, 1, 1.7f);

        pix.placePattern(103,
            new Vector3(DungeonMaster.xBound - 1, 3.5f),
            Vector2.right,
            1, 1, 1.7f);

        pix.placePattern(103,
            new Vector3(DungeonMaster.xBound - 2, -3.5f),
            Vector2.right,
            1, 1, 1.7f);

        pix.placePattern(103,
            new Vector3(-DungeonMaster.xBound + 1, 3.5f),
            Vector2.right,
            1, 1, 1.7f);

        wm.nextWave(6f);
        yield break;
    }

    static IEnumerator Caltavel_JailSpawn ()
    {
        // This one is placed two units above the top bound, facing right.
        pix.placePattern(106,
            new Vector3(0, DungeonMaster.yBound + 2, 0),
            Vector2.right,
            1, 1, 201);

        wm.nextWave(8f);

        yield break;
    }

    static IEnumerator Caltavel_BossFight ()
    {
        // Placed one unit above the top bound and pointing down. Its delay of 15 is the largest
        // these routines pass to wm.nextWave.
        pix.placePattern(107,
            new Vector3(0, DungeonMaster.yBound + 1, 0),
            -Vector2.up,
            1, 1, 1);

        wm.nextWave(15f);

        yield break;
    }

    static IEnumerator Caltavel_2steves ()
    {
        // The two spawns sit at opposite corners, pulled in one unit vertically, and face each
        // other horizontally. Both end with 2f, unlike the 1 in Caltavel_steve.
        pix.placePattern(105,
            new Vector3(DungeonMaster.xBound, DungeonMaster.yBound - 1, 0),
            -Vector2.right,
            1, 1, 1, 2f);

        pix.placePattern(105,
            new Vector3(-DungeonMaster.xBound, -DungeonMaster.yBound + 1, 0),
            Vector2.right,
            1, 1, 1, 2f);

        // Everything is placed at once, then 11 is passed on.
        wm.nextWave(11f);

        yield break;
    }
}
