/*
 * Drives one timed enemy wave as a Unity coroutine. On each of 35 passes it draws a random pattern
 * number from 0 to 19, spawns a small formation of four or five enemies at a shared random column
 * above the top bound, and gives every member the same move-value array. It then waits a quarter
 * second before the next pass. Nothing is kept between passes except the loop counter, and the
 * wave only hands off to the next wave after the final wait.
 */
using UnityEngine;
using System.Collections;
using System;
using Object = UnityEngine.Object;


public partial class Za_Waves : MonoBehaviour
{
    //WAVE 28
    static IEnumerator Belvodex_Wave28()
    {
        // Base speed, written as the last move value for patterns 0 to 14; patterns 15 to 19 pass
        // spd / 1.5f instead, which is 4 with this value.
        int spd = 6;
        // Reassigned at the top of every pass before any test reads it, so the starting 0 never
        // selects a pattern by itself.
        int typ = 0;
        // Seconds between formations; with 35 formations the wave spends about 35 × 0.25 = 8.75
        // seconds spawning before the hand-off call.
        float firerate = 0.25f;
        // Number of loop passes. Every pass spawns exactly one formation because the tests below
        // cover each value Random.Range(0, 20) can return.
        int numUnits = 35;

        // Each pass spawns one formation and then yields once, so formations arrive one per wait
        // rather than all on the same frame.
        for (int numUnit = 0; numUnit < numUnits; numUnit++)
        {
            // The integer Random.Range excludes its upper bound, so typ is 0 to 19 and each
            // pattern has a 1 in 20 chance per pass. Adding a pattern means widening this bound,
            // or the new branch is never reached.
            typ = UnityEngine.Random.Range(0, 20);
            // The tests are independent ifs rather than else-ifs, but typ holds a single value, so
            // at most one branch runs per pass. Pattern 0 is a vertical line of four with
            // half-unit spacing.
            if (typ == 0)
            {
                // Integer column from -7 to 7 shared by the whole formation. Half-unit and
                // one-unit offsets below can place members from -8 to 8.
                int xpos = UnityEngine.Random.Range(-7, 8);
                // Random.Range(1, 3) yields only 1 or 2. It is passed as the third move value,
                // identical for every member of the formation.
                int dist = UnityEngine.Random.Range(1, 3);
                // Draws 4 to 13, since the upper bound is excluded.
                int turns = UnityEngine.Random.Range(4, 14);
                // Odd draws are bumped up so turns is always even. For example, 13 becomes 14, so
                // this branch ends up with 4, 6, 8, 10, 12 or 14. Here 4 and 14 each come from one
                // draw, and the middle values each come from two.
                if ((turns % 2) != 0)
                    turns++;
                // Spawned above DungeonMaster.yBound, with members stacked at +5, +4.5, +4 and
                // +3.5. The direction -Vector2.up is (0, -1).
                Enemy l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                // The first two move values, 0 and -1, match the components of the spawn
                // direction. Every member gets the same dist, turns and spd, so the formation
                // members differ only in their starting positions.
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                // Each enemy is activated right after its move values are set, so the values are
                // in place before activation.
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.0f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 3.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
            }
            // Pattern 1 is a horizontal row of five at the same height, centred on xpos, with
            // members at -1, -0.5, 0, +0.5 and +1.
            if (typ == 1)
            {

                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                // Random.Range(4, 9) draws 4 to 8, and rounding odd draws up leaves 4, 6 or 8.
                // Here 4 comes only from a draw of 4, while 6 comes from 5 or 6 and 8 from 7 or 8.
                int turns = UnityEngine.Random.Range(4, 9);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                // Members are added outward from the centre in pairs, so the row stays symmetric
                // about xpos.
                l = lonePix.spawn(6, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos + 1, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos - 1, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
            }

            // Pattern 2 is a column of three with a fourth member half a unit to the right at the
            // lowest row. Turns are drawn from 4 to 14 before rounding, so 4 to 14 even.
            if (typ == 2)
            {
                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                int turns = UnityEngine.Random.Range(4, 15);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.0f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                // The right-hand foot shares the bottom row at +4.0. Changing its height would
                // move it out of line with the column.
                l = lonePix.spawn(6, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 4.0f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
            }

            // Pattern 3 mirrors pattern 2, putting the foot half a unit to the left. Turns run
            // from 4 to 10 before rounding, so the results are 4, 6, 8 or 10.
            if (typ == 3)
            {
                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                int turns = UnityEngine.Random.Range(4, 11);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.0f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                // The only difference from pattern 2 is this minus sign, so both patterns share
                // the same column at xpos.
                l = lonePix.spawn(6, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 4.0f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
            }

            // Pattern 4 is a row of three at +5 with one member raised half a unit above the left
            // end. It has one of the widest turn ranges, even values from 4 to 24.
            if (typ == 4)
            {
                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                // Random.Range(4, 25) draws 4 to 24. A draw of 23 rounds to 24, and 24 stays, so
                // 24 is the largest result.
                int turns = UnityEngine.Random.Range(4, 25);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                // This member is placed at +5.5, above the row, over its left end at xpos - 0.5.
                l = lonePix.spawn(6, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();

            }

            // Pattern 5 is a row of three with one member dropped half a unit below the right end.
            // Turns are even values from 4 to 8.
            if (typ == 5)
            {


                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                int turns = UnityEngine.Random.Range(4, 9);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                // The dropped member sits at xpos + 0.5 and +4.5, below the row's right end.
                l = lonePix.spawn(6, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();

            }

            // Pattern 6 is a two-by-two block filling xpos and xpos + 0.5 at heights +5 and +4.5.
            // Turns are even values from 4 to 16.
            if (typ == 6)
            {

                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                int turns = UnityEngine.Random.Range(4, 17);
                if ((turns % 2) != 0)
                    turns++;
                // The block's top-left member is placed first. The order of spawns does not change
                // the layout, since every position is given directly.
                Enemy l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();

            }

            // Pattern 7 is a column of three at xpos from +4.5 to +5.5. Two extra members sit on
            // opposite sides: one to the right of the top cell and one to the left of the bottom
            // cell. Five enemies in all.
            if (typ == 7)
            {

                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                // Random.Range(4, 19) draws 4 to 18, giving even turns from 4 to 18.
                int turns = UnityEngine.Random.Range(4, 19);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                // The column extends upward to +5.5 here, unlike the patterns that grow downward
                // from +5.
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();

            }

            // Pattern 8 mirrors pattern 7: the top extra sits left and the bottom extra sits
            // right. Turns reach up to 22.
            if (typ == 8)
            {

                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                int turns = UnityEngine.Random.Range(4, 23);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                // The top extra is at xpos - 0.5 and +5.5, which is the opposite side from pattern
                // 7.
                l = lonePix.spawn(6, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();

            }

            // Pattern 9 is an offset pair of columns: xpos at +5 and +4.5, and xpos - 0.5 at +5
            // and +5.5. Its dist and turns ranges are the largest in the wave.
            if (typ == 9)
            {

                int xpos = UnityEngine.Random.Range(-7, 8);
                // Random.Range(1, 8) gives a dist from 1 to 7, much wider than the 1 or 2 most
                // patterns use.
                int dist = UnityEngine.Random.Range(1, 8);
                // Random.Range(4, 35) draws 4 to 34, giving even turns from 4 to 34.
                int turns = UnityEngine.Random.Range(4, 35);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                // The left column is shifted half a unit higher than the right one, so the two
                // columns only overlap at +5.
                l = lonePix.spawn(6, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();

            }

            // Pattern 10 mirrors pattern 9, with the raised column on the right at xpos + 0.5.
            // Turns are even values from 4 to 10.
            if (typ == 10)
            {

                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                int turns = UnityEngine.Random.Range(4, 11);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                // This is the topmost member of the mirrored shape, at xpos + 0.5 and +5.5.
                l = lonePix.spawn(6, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();

            }
            // Pattern 11 is a row of three at +5 with one member centred above it at +5.5.
            if (typ == 11)
            {
                int xpos = UnityEngine.Random.Range(-7, 8);
                // Random.Range(1, 6) gives a dist from 1 to 5. Turns in this pattern reach 20.
                int dist = UnityEngine.Random.Range(1, 6);
                int turns = UnityEngine.Random.Range(4, 21);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                // The raised member sits at xpos, directly over the row's centre.
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
            }
            // Pattern 12 is the row of three with the extra member centred below at +4.5 instead.
            // Turns are even values from 4 to 8.
            if (typ == 12)
            {

                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                int turns = UnityEngine.Random.Range(4, 9);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                // This is the lower centre member, half a unit under xpos.
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();

            }

            // Pattern 13 is a column of three from +5 down to +4 with one member to the left of
            // the middle cell. Turns are even values from 4 to 18.
            if (typ == 13)
            {

                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                int turns = UnityEngine.Random.Range(4, 19);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.0f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                // The side member shares the middle height, +4.5, rather than the bottom height
                // used by patterns 2 and 3.
                l = lonePix.spawn(6, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();

            }
            // Pattern 14 mirrors pattern 13, with the side member to the right.
            if (typ == 14)
            {

                int xpos = UnityEngine.Random.Range(-7, 8);
                // Random.Range(1, 5) gives a dist from 1 to 4.
                int dist = UnityEngine.Random.Range(1, 5);
                int turns = UnityEngine.Random.Range(4, 17);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                l = lonePix.spawn(6, new Vector2(xpos, DungeonMaster.yBound + 4.0f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();
                // This is the right-hand side member at xpos + 0.5 and the middle height.
                l = lonePix.spawn(6, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 7);
                l.setMVs(new float[] { 0, -1, dist, turns, spd });
                l.activate();


            }
            // Pattern 15 repeats pattern 0's vertical line of four with even turns from 4 to 14.
            // It changes the spawn's first and last arguments to 1 and 0, and the speed value.
            if (typ == 15)
            {
                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                int turns = UnityEngine.Random.Range(4, 14);
                if ((turns % 2) != 0)
                    turns++;
                // Of all twenty branches, only pattern 15 passes 1 as the first spawn argument.
                // Patterns 16 to 19 pass 3, and patterns 0 to 14 pass 6.
                Enemy l = lonePix.spawn(1, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
                // spd / 1.5f is 6 / 1.5 = 4, so this group gets a lower speed value than the 6
                // used by patterns 0 to 14.
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                l = lonePix.spawn(1, new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                l = lonePix.spawn(1, new Vector2(xpos, DungeonMaster.yBound + 4.0f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                l = lonePix.spawn(1, new Vector2(xpos, DungeonMaster.yBound + 3.5f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
            }
            // Pattern 16 repeats pattern 1's five-wide row, using the spawn arguments 3 and 0 and
            // a speed of 4.
            if (typ == 16)
            {

                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                int turns = UnityEngine.Random.Range(4, 9);
                if ((turns % 2) != 0)
                    turns++;
                // The same first and last spawn arguments, 3 and 0, are used through pattern 19.
                Enemy l = lonePix.spawn(3, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                l = lonePix.spawn(3, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                l = lonePix.spawn(3, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                l = lonePix.spawn(3, new Vector2(xpos + 1, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                l = lonePix.spawn(3, new Vector2(xpos - 1, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
            }

            // Pattern 17 repeats pattern 2's column with a right-hand foot, with turns from 4 to
            // 14.
            if (typ == 17)
            {

                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                int turns = UnityEngine.Random.Range(4, 15);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(3, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                l = lonePix.spawn(3, new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                l = lonePix.spawn(3, new Vector2(xpos, DungeonMaster.yBound + 4f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                // This right foot at +4 matches the layout of pattern 2.
                l = lonePix.spawn(3, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 4f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();

            }

            // Pattern 18 repeats pattern 3's column with a left-hand foot, with turns from 4 to
            // 10.
            if (typ == 18)
            {

                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                int turns = UnityEngine.Random.Range(4, 11);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(3, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                l = lonePix.spawn(3, new Vector2(xpos, DungeonMaster.yBound + 4.5f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                l = lonePix.spawn(3, new Vector2(xpos, DungeonMaster.yBound + 4f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                // This left foot at +4 matches the layout of pattern 3.
                l = lonePix.spawn(3, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 4f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();

            }

            // Pattern 19 repeats pattern 4's row with a raised left end, with turns from 4 to 24.
            if (typ == 19)
            {

                int xpos = UnityEngine.Random.Range(-7, 8);
                int dist = UnityEngine.Random.Range(1, 3);
                int turns = UnityEngine.Random.Range(4, 25);
                if ((turns % 2) != 0)
                    turns++;
                Enemy l = lonePix.spawn(3, new Vector2(xpos, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                l = lonePix.spawn(3, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                l = lonePix.spawn(3, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 5f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();
                // This raised member at xpos - 0.5 and +5.5 matches pattern 4.
                l = lonePix.spawn(3, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 5.5f), -Vector2.up, 13, 0);
                l.setMVs(new float[] { 0, -1, dist, turns, spd / 1.5f });
                l.activate();

            }

            // This wait runs after every pass, including the last one. The call below therefore
            // comes 0.25 seconds after the final formation spawns.
            yield return new WaitForSeconds(firerate);
        }
        // This call is reached only once all 35 formations have been spawned, and always with the
        // argument 3.
        wm.nextWave(3);
        // Ends the coroutine explicitly after the hand-off call, so nothing runs after it.
        yield break;
    }
}
