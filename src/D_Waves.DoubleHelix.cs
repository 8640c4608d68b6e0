/*
 * Schedules timed enemy waves as Unity coroutines that spawn groups from the arena edges, pause
 * with WaitForSeconds, and finally call wm.nextWave with a per-wave number. Each routine picks its
 * entry side or offset with UnityEngine.Random and builds its spawns in mirrored pairs, either
 * reflected through the origin or reflected across the line of travel, so every group is
 * symmetric. Positions are measured from DungeonMaster.xBound and DungeonMaster.yBound, with a
 * margin of one unit where spawns start just outside a bound. Because nextWave is the last call in
 * each routine, it only runs once that routine's own waits have elapsed.
 */
using UnityEngine;
using System.Collections;

public partial class D_Waves : MonoBehaviour
{
    /// <summary>
    /// Places one pair of pattern 353, each reflected through the origin, then 2.65 seconds later a
    /// pattern 352 pair entering along the perpendicular axis.
    /// </summary>
    private static IEnumerator DarthMauledEZ()
    {
        float x = 0;
        float y = 0;
        float vx = 0;
        float vy = 0;
        float x1 = 0;
        float y1 = 0;
        float vx1 = 0;
        float vy1 = 0;
        int xory = Random.Range(0, 2);
        xory = 1;

        if (xory == 0)
        {
            x = DungeonMaster.xBound + 1;
            y = Random.Range(-4, 4);
            vx = -1.5f;
            vy = 0;
            x1 = Random.Range(-4, 4);
            y1 = DungeonMaster.yBound + 1;
            vx1 = 0;
            vy1 = -1.5f;
        }
        else if (xory == 1)
        {
            // The integer overload of Random.Range excludes its upper end, so rando is a whole
            // number from -4 to 3. Sharing it makes the horizontal pair's row equal the vertical
            // pair's column: with rando = 2 the first pair enters at (xBound+1, 2) and the second
            // at (2, yBound+1), so their paths cross at (2, 2) and, for the mirrored ones, at (-2,
            // -2).
            float rando = Random.Range(-4, 4);
            x = DungeonMaster.xBound + 1;
            y = rando;
            vx = -1.5f;
            vy = 0;
            x1 = rando;
            y1 = DungeonMaster.yBound + 1;
            vx1 = 0;
            vy1 = -1.5f;
        }

        // Random.Range(1, 3) yields 1 or 2, and the same rotatedirection goes to all four
        // placements.
        int rotatedirection = Random.Range(1, 3);
        pix.placePattern(353, new Vector2(x, y), Vector2.right * vx + Vector2.up * vy, rotatedirection, 104);
        // Negating both position and velocity reflects the first placement through the origin:
        // (xBound+1, y) moving (-1.5, 0) becomes (-xBound-1, -y) moving (1.5, 0), entering from
        // the opposite edge.
        pix.placePattern(353, new Vector2(-x, -y), -Vector2.right * vx + -Vector2.up * vy, rotatedirection, 104);
        yield return new WaitForSeconds(2.65f);
        pix.placePattern(352, new Vector2(x1, y1), Vector2.right * vx1 + Vector2.up * vy1, rotatedirection, 104);
        pix.placePattern(352, new Vector2(-x1, -y1), -Vector2.right * vx1 + -Vector2.up * vy1, rotatedirection, 104);
        // No wait follows, so this wave hands over as soon as the second pair is placed, 2.65
        // seconds after it started.
        wm.nextWave(10);

    }
    /// <summary>
    /// Runs two rounds; each chooses one of four entry edges, sends two 401 patterns and two type-7
    /// enemies down the middle, then after a pause adds four type-2 enemies in mirrored pairs. A
    /// round lasts 3 seconds for the top and bottom edges and 4 seconds for the sides.
    /// </summary>
    private static IEnumerator DoubleHelix()
    {
        for (int i = 0; i < 2; i++)
        {
            // Integer Random.Range(0, 4) gives 0 to 3: 0 enters from above moving down, 1 from
            // below moving up, 2 from the left moving right, and any other value from the right
            // moving left.
            int rand = Random.Range(0, 4);
            if (rand == 0)
            {
                // The two patterns flank the center line one unit to each side, and their trailing
                // 7, .5f, 1.2f repeat the values the center enemies get through setMVs.
                pix.placePattern(401, new Vector2(-1, DungeonMaster.yBound + 1), -Vector2.up, 0, 7, .5f, 1.2f);
                pix.placePattern(401, new Vector2(1, DungeonMaster.yBound + 1), -Vector2.up, 0, 7, .5f, 1.2f);
                // Both center enemies spawn at the same point with the same velocity; their setMVs
                // arrays differ only in the sign of the second entry, 0.5 against -0.5, which
                // makes them a mirrored pair.
                Enemy famalam = lonePix.spawn(7, new Vector2(0, DungeonMaster.yBound + 1), -Vector2.up, 2);
                famalam.setMVs(new[] { 7, 0.5f, 1.2f });
                famalam.activate();
                famalam = lonePix.spawn(7, new Vector2(0, DungeonMaster.yBound + 1), -Vector2.up, 2);
                famalam.setMVs(new[] { 7, -0.5f, 1.2f });
                famalam.activate();
                // Pause before the second group: the top and bottom entries wait 1 second here,
                // the side entries 2.
                yield return new WaitForSeconds(1);


                // Each following pair mirrors across the line of travel: the x velocity and the
                // second setMVs entry flip sign together, e.g. (1.5, -2) with {1, 1, 0.75} against
                // (-1.5, -2) with {1, -1, 0.75}. The pair starting at x ±1 uses third entry 0.75,
                // the pair at x 0 uses 1.75.
                famalam = lonePix.spawn(2, new Vector2(-1, DungeonMaster.yBound + 1), new Vector2(1.5f, -2), 2);
                famalam.setMVs(new[] { 1, 1, 0.75f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(1, DungeonMaster.yBound + 1), new Vector2(-1.5f, -2), 2);
                famalam.setMVs(new[] { 1, -1, 0.75f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(0, DungeonMaster.yBound + 1), new Vector2(1, -1), 2);
                famalam.setMVs(new[] { 1, 1, 1.75f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(0, DungeonMaster.yBound + 1), new Vector2(-1, -1), 2);
                famalam.setMVs(new[] { 1, -1, 1.75f });
                famalam.activate();
            }
            else if (rand == 1)
            {
                pix.placePattern(401, new Vector2(-1, -DungeonMaster.yBound - 1), Vector2.up, 0, 7, .5f, 1.2f);
                pix.placePattern(401, new Vector2(1, -DungeonMaster.yBound - 1), Vector2.up, 0, 7, .5f, 1.2f);
                Enemy famalam = lonePix.spawn(7, new Vector2(0, -DungeonMaster.yBound - 1), Vector2.up, 2);
                famalam.setMVs(new[] { 7, 0.5f, 1.2f });
                famalam.activate();
                famalam = lonePix.spawn(7, new Vector2(0, -DungeonMaster.yBound - 1), Vector2.up, 2);
                famalam.setMVs(new[] { 7, -0.5f, 1.2f });
                famalam.activate();
                yield return new WaitForSeconds(1);


                // This pair starts at xBound-8 in from each side rather than at x = ±1 as in the
                // top entry, so its spawn columns depend on the arena width.
                famalam = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound+8, -DungeonMaster.yBound - 1), new Vector2(1.5f, 2), 2);
                famalam.setMVs(new[] { 1, 1, 0.75f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(DungeonMaster.xBound-8, -DungeonMaster.yBound - 1), new Vector2(-1.5f, 2), 2);
                famalam.setMVs(new[] { 1, -1, 0.75f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(0, -DungeonMaster.yBound - 1), new Vector2(1, 1), 2);
                famalam.setMVs(new[] { 1, 1, 1.75f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(0, -DungeonMaster.yBound - 1), new Vector2(-1, 1), 2);
                famalam.setMVs(new[] { 1, -1, 1.75f });
                famalam.activate();
            }
            else if (rand == 2)
            {
                // Side entries sit on the bound itself rather than one unit past it, with the
                // patterns 0.8 above and below the center row and a first setMVs value of 5
                // instead of 7.
                pix.placePattern(401, new Vector2(-DungeonMaster.xBound, -.8f), Vector2.right, 0, 5, .5f, 1.2f);
                pix.placePattern(401, new Vector2(-DungeonMaster.xBound, .8f), Vector2.right, 0, 5, .5f, 1.2f);
                Enemy famalam = lonePix.spawn(7, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 2);
                famalam.setMVs(new[] { 5, 0.5f, 1.2f });
                famalam.activate();
                famalam = lonePix.spawn(7, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 2);
                famalam.setMVs(new[] { 5, -0.5f, 1.2f });
                famalam.activate();
                yield return new WaitForSeconds(2);


                // The first pair starts 0.2 above and below center with velocity (4, ±1); the
                // second starts one unit outside the left bound with (2, ±0.8). In each pair the y
                // velocity and the second setMVs entry flip sign together.
                famalam = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound, -.2f), new Vector2(4, 1), 2);
                famalam.setMVs(new[] { 1, 1, 0.5f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound, .2f), new Vector2(4, -1), 2);
                famalam.setMVs(new[] { 1, -1, 0.5f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound - 1, 0), new Vector2(2, .8f), 2);
                famalam.setMVs(new[] { 1, 1, 1.25f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound - 1, 0), new Vector2(2, -.8f), 2);
                famalam.setMVs(new[] { 1, -1, 1.25f });
                famalam.activate();
            }
            else
            {
                // Mirror of the left-edge case: x coordinates and x velocities are negated while
                // the setMVs arrays stay the same.
                pix.placePattern(401, new Vector2(DungeonMaster.xBound, -.8f), -Vector2.right, 0, 5, .5f, 1.2f);
                pix.placePattern(401, new Vector2(DungeonMaster.xBound, .8f), -Vector2.right, 0, 5, .5f, 1.2f);
                Enemy famalam = lonePix.spawn(7, new Vector2(DungeonMaster.xBound, 0), -Vector2.right, 2);
                famalam.setMVs(new[] { 5, 0.5f, 1.2f });
                famalam.activate();
                famalam = lonePix.spawn(7, new Vector2(DungeonMaster.xBound, 0), -Vector2.right, 2);
                famalam.setMVs(new[] { 5, -0.5f, 1.2f });
                famalam.activate();
                yield return new WaitForSeconds(2);


                famalam = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, -.2f), new Vector2(-4, 1), 2);
                famalam.setMVs(new[] { 1, 1, 0.5f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, .2f), new Vector2(-4, -1), 2);
                famalam.setMVs(new[] { 1, -1, 0.5f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, 0), new Vector2(-2, .8f), 2);
                famalam.setMVs(new[] { 1, 1, 1.25f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, 0), new Vector2(-2, -.8f), 2);
                famalam.setMVs(new[] { 1, -1, 1.25f });
                famalam.activate();
            }
                // Gap after each round, applied whichever edge was chosen.
                yield return new WaitForSeconds(2);
            
        }
        // Reached only after both rounds and their waits, 6 to 8 seconds after start depending on
        // the edges drawn.
        wm.nextWave(2);

        

    }
    /// <summary>
    /// Same four edge layouts and timings as DoubleHelix but without the two type-7 center enemies,
    /// so each round is the two 401 patterns followed by four type-2 enemies.
    /// </summary>
    private static IEnumerator DoubleHelixEasy()
    {
        for (int i = 0; i < 2; i++)
        {
            int rand = Random.Range(0, 4);
            if (rand == 0)
            {
                pix.placePattern(401, new Vector2(-1, DungeonMaster.yBound+1), -Vector2.up, 0, 7, .5f, 1.2f);
                pix.placePattern(401, new Vector2(1, DungeonMaster.yBound+1), -Vector2.up, 0, 7, .5f, 1.2f);
                // The wait comes straight after the patterns, so the type-2 enemies still appear 1
                // second (top and bottom) or 2 seconds (sides) behind them, as in DoubleHelix.
                yield return new WaitForSeconds(1);
                Enemy famalam = lonePix.spawn(2, new Vector2(-1, DungeonMaster.yBound + 1), new Vector2(1.5f, -2), 2);
                famalam.setMVs(new[] { 1, 1, 0.75f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(1, DungeonMaster.yBound + 1), new Vector2(-1.5f, -2), 2);
                famalam.setMVs(new[] { 1, -1, 0.75f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(0, DungeonMaster.yBound + 1), new Vector2(1, -1), 2);
                famalam.setMVs(new[] { 1, 1, 1.75f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(0, DungeonMaster.yBound + 1), new Vector2(-1, -1), 2);
                famalam.setMVs(new[] { 1, -1, 1.75f });
                famalam.activate();
            }
            else if (rand == 1)
            {
                pix.placePattern(401, new Vector2(-1, -DungeonMaster.yBound - 1), Vector2.up, 0, 7, .5f, 1.2f);
                pix.placePattern(401, new Vector2(1, -DungeonMaster.yBound - 1), Vector2.up, 0, 7, .5f, 1.2f);
                yield return new WaitForSeconds(1);
                // Uses the same xBound-8 offsets as the bottom entry in DoubleHelix.
                Enemy famalam = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound+8, -DungeonMaster.yBound - 1), new Vector2(1.5f, 2), 2);
                famalam.setMVs(new[] { 1, 1, 0.75f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(DungeonMaster.xBound-8, -DungeonMaster.yBound - 1), new Vector2(-1.5f, 2), 2);
                famalam.setMVs(new[] { 1, -1, 0.75f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(0, -DungeonMaster.yBound - 1), new Vector2(1, 1), 2);
                famalam.setMVs(new[] { 1, 1, 1.75f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(0, -DungeonMaster.yBound - 1), new Vector2(-1, 1), 2);
                famalam.setMVs(new[] { 1, -1, 1.75f });
                famalam.activate();
            }
            else if (rand == 2)
            {
                pix.placePattern(401, new Vector2(-DungeonMaster.xBound, -.8f), Vector2.right, 0, 5, .5f, 1.2f);
                pix.placePattern(401, new Vector2(-DungeonMaster.xBound, .8f), Vector2.right, 0, 5, .5f, 1.2f);
                yield return new WaitForSeconds(2);
                Enemy famalam = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound, -.2f), new Vector2(4, 1), 2);
                famalam.setMVs(new[] { 1, 1, 0.5f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound, .2f), new Vector2(4, -1), 2);
                famalam.setMVs(new[] { 1, -1, 0.5f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound - 1, 0), new Vector2(2, .8f), 2);
                famalam.setMVs(new[] { 1, 1, 1.25f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound - 1, 0), new Vector2(2, -.8f), 2);
                famalam.setMVs(new[] { 1, -1, 1.25f });
                famalam.activate();
            }
            else
            {
                pix.placePattern(401, new Vector2(DungeonMaster.xBound, -.8f), -Vector2.right, 0, 5, .5f, 1.2f);
                pix.placePattern(401, new Vector2(DungeonMaster.xBound, .8f), -Vector2.right, 0, 5, .5f, 1.2f);
                yield return new WaitForSeconds(2);
                Enemy famalam = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, -.2f), new Vector2(-4, 1), 2);
                famalam.setMVs(new[] { 1, 1, 0.5f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, .2f), new Vector2(-4, -1), 2);
                famalam.setMVs(new[] { 1, -1, 0.5f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, 0), new Vector2(-2, .8f), 2);
                famalam.setMVs(new[] { 1, 1, 1.25f });
                famalam.activate();

                famalam = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, 0), new Vector2(-2, -.8f), 2);
                famalam.setMVs(new[] { 1, -1, 1.25f });
                famalam.activate();
            }
            // Per-round gap; the total before nextWave matches DoubleHelix at 6 to 8 seconds.
            yield return new WaitForSeconds(2);
               
        }
        wm.nextWave(2);



    }

    /// <summary>
    /// Two rounds of four edge enemies that are activated, given 0.2 seconds, then fired, followed
    /// on the first round only by four more enemies placed at x = ±9.
    /// </summary>
    private static IEnumerator FirestickEasy()
    {
        for (int i = 0; i < 2; i++)
        {

            // rand picks one of two layouts (0 or 1); yrand is a whole number from -2 to 1 that
            // shifts every edge enemy's lane, e.g. yrand = 1 puts the right-edge enemy at y 3.5
            // and its opposite at y -3.5.
            int rand = Random.Range(0, 2);
            float yrand = Random.Range(-2, 2);
            Enemy e; Enemy a; Enemy b; Enemy c;
            if (rand == 0)
            {
                // e and a are reflections of each other through the origin: position and velocity
                // are both negated, so they travel in opposite directions on lanes mirrored about
                // the center.
                e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 2.5f + yrand), -Vector2.right * 2, 1, 403, 1);
                a = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -2.5f - yrand), Vector2.right * 2, 1, 403, 1);
                e.activate(); a.activate();
                // activate runs before the 0.2 second wait and fire after it, so fire is always
                // called 0.2 seconds after its enemy was activated.
                yield return new WaitForSeconds(.2f);
                e.fire(); a.fire();

                // In layout 0 the vertical pair follows 0.2 seconds after the horizontal pair
                // fires, on columns matching the horizontal lanes: (2.5+yrand, yBound) against the
                // right-edge row 2.5+yrand.
                b = lonePix.spawn(6, new Vector2(2.5f + yrand, DungeonMaster.yBound), -Vector2.up * 2, 1, 403, 2);
                c = lonePix.spawn(6, new Vector2(-2.5f - yrand, -DungeonMaster.yBound), Vector2.up * 2, 1, 403, 2);
                b.activate(); c.activate();
                yield return new WaitForSeconds(.2f);
                b.fire(); c.fire();
            }
            else if (rand == 1)
            {
                e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -2.5f - yrand), -Vector2.right * 2, 1, 403, 1);
                a = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 2.5f + yrand), Vector2.right * 2, 1, 403, 1);
                e.activate(); a.activate();
                yield return new WaitForSeconds(.2f);
                e.fire(); a.fire();
                // Layout 1 inserts an extra 1.8 second pause before the vertical pair and swaps
                // which side of center each pair uses compared with layout 0.
                yield return new WaitForSeconds(1.8f);
                b = lonePix.spawn(6, new Vector2(-2.5f - yrand, DungeonMaster.yBound), -Vector2.up * 2, 1, 403, 2);
                c = lonePix.spawn(6, new Vector2(2.5f + yrand, -DungeonMaster.yBound), Vector2.up * 2, 1, 403, 2);
                b.activate(); c.activate();
                yield return new WaitForSeconds(.2f);
                b.fire(); c.fire();
            }
            // i only takes 0 and 1 here, so this block runs on the first round alone.
            if (i % 2 == 0)
            {
                float bulletspeed = 1.5f;
                // Random.Range(-1, 1) with integers gives -1 or 0, so the rows sit at ±2 or ±3.
                float yrandprime = Random.Range(-1, 1);
                // Four enemies at fixed x = ±9, the left two moving right and the right two moving
                // left, each pair reflected across the x axis; all share setMVs {1.8, 1.2} and
                // bullet speed 1.5. Reusing b is possible because the earlier b has already been
                // fired.
                b = lonePix.spawn(6, new Vector2(-9, 3 + yrandprime), Vector2.right, 903, 102);
                b.setMVs(new[] { 1.8f, 1.2f });
                b.setFireRateAll(.6f);
                b.setBulSpdAll(bulletspeed);
                b.activate();
                b = lonePix.spawn(6, new Vector2(-9, -3 - yrandprime), Vector2.right, 903, 102);
                b.setMVs(new[] { 1.8f, 1.2f });
                b.setBulSpdAll(bulletspeed);
                b.activate();
                b = lonePix.spawn(6, new Vector2(9, 3 + yrandprime), -Vector2.right, 903, 102);
                b.setMVs(new[] { 1.8f, 1.2f });
                b.setBulSpdAll(bulletspeed);
                b.activate();
                b = lonePix.spawn(6, new Vector2(9, -3 - yrandprime), -Vector2.right, 903, 102);
                b.setMVs(new[] { 1.8f, 1.2f });
                b.setBulSpdAll(bulletspeed);
                b.activate();
                // This wait belongs to the block, so it delays the start of the second round; the
                // second round, which skips the block, has no closing wait.
                yield return new WaitForSeconds(2f);
            }

           
        }
        // No wait follows the second round's fire, so this is called 0.4 seconds (layout 0) or 2.2
        // seconds (layout 1) after that round begins.
        wm.nextWave(3);
    }
}
