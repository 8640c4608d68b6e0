/*
 * A coroutine that spawns a timed ring of 56 enemies around a point. It builds four 14-point paths
 * from pos: down the left edge, down the right edge, up the right edge and up the left edge. Each
 * path then turns inward along the bottom or top row. It walks the four paths in step, spawning
 * one enemy per path at the current index and waiting 2 seconds between indices. Every enemy goes
 * through lonePix.spawn, then setLinear, setFireRateAll and setBulSpdAll, and is activated last.
 * The method is static and returns an IEnumerator, so a MonoBehaviour has to start it as a
 * coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class H_Waves: MonoBehaviour {

    /// <summary>
    /// Runs for 26 seconds: 14 waves separated by 13 two-second waits. pos anchors every spawn
    /// point, and dir is scaled by 1.5 before it is handed to each spawn. move and weapon are
    /// passed through unchanged. count is accepted but not read by this method.
    /// </summary>
    static IEnumerator Hadi_backgroundHazrad(Vector2 pos, Vector2 dir, int count, int move, int weapon) 
    {
        // Left descending column at x = pos.x - 11, stepping y down by 2 from pos.y + 2 to pos.y -
        // 18. With pos = (0, 0) this gives one = (-11, 2), two = (-11, 0), and so on to eleven =
        // (-11, -18).
        Vector2 one = new Vector2(pos.x - 11f, pos.y+2f);
        Vector2 two = new Vector2(pos.x - 11f, pos.y);
        Vector2 three = new Vector2(pos.x - 11f, pos.y-2f);
        Vector2 four = new Vector2(pos.x - 11f, pos.y-4f);
        Vector2 five = new Vector2(pos.x - 11f, pos.y-6f);
        Vector2 six = new Vector2(pos.x - 11f, pos.y-8f);
        Vector2 seven = new Vector2(pos.x - 11f, pos.y-10f);
        Vector2 eight = new Vector2(pos.x - 11f, pos.y-12f);
        Vector2 nine = new Vector2(pos.x - 11f, pos.y-14f);
        Vector2 ten = new Vector2(pos.x - 11f, pos.y-16f);
        Vector2 eleven = new Vector2(pos.x - 11f, pos.y-18f);
        // After the column ends at the bottom-left corner, the path turns right along y = pos.y -
        // 18, moving 2 units inward each step. With pos = (0, 0) it ends at fourteen = (-5, -18).
        Vector2 twelve = new Vector2(pos.x - 9f, pos.y-18f);
        Vector2 thirteen = new Vector2(pos.x - 7f, pos.y-18f);
        Vector2 fourteen = new Vector2(pos.x - 5f, pos.y-18f);
        
        // Mirror of the first path across x = pos.x: same y values, but at x = pos.x + 11. With
        // pos = (0, 0), onex = (11, 2) and elevenx = (11, -18).
        Vector2 onex = new Vector2(pos.x + 11f, pos.y+2f);
        Vector2 twox = new Vector2(pos.x + 11f, pos.y);
        Vector2 threex = new Vector2(pos.x + 11f, pos.y-2f);
        Vector2 fourx = new Vector2(pos.x + 11f, pos.y-4f);
        Vector2 fivex = new Vector2(pos.x + 11f, pos.y-6f);
        Vector2 sixx = new Vector2(pos.x + 11f, pos.y-8f);
        Vector2 sevenx = new Vector2(pos.x + 11f, pos.y-10f);
        Vector2 eightx = new Vector2(pos.x + 11f, pos.y-12f);
        Vector2 ninex = new Vector2(pos.x + 11f, pos.y-14f);
        Vector2 tenx = new Vector2(pos.x + 11f, pos.y-16f);
        Vector2 elevenx = new Vector2(pos.x + 11f, pos.y-18f);
        // Bottom row on the right side, stepping left toward the centre. It ends at fourteenx =
        // (pos.x + 5, pos.y - 18), 10 units from its mirror fourteen.
        Vector2 twelvex = new Vector2(pos.x + 9f, pos.y-18f);
        Vector2 thirteenx = new Vector2(pos.x + 7f, pos.y-18f);
        Vector2 fourteenx = new Vector2(pos.x + 5f, pos.y-18f);

        // Right ascending column: y starts at pos.y - 2 and rises by 2 to pos.y + 18. twoy equals
        // twox, so in the second wave two enemies appear at the same right-hand point. oney sits
        // where threex will later appear.
        Vector2 oney = new Vector2(pos.x + 11f, pos.y-2f);
        Vector2 twoy = new Vector2(pos.x + 11f, pos.y);
        Vector2 threey = new Vector2(pos.x + 11f, pos.y+2f);
        Vector2 foury = new Vector2(pos.x + 11f, pos.y+4f);
        Vector2 fivey = new Vector2(pos.x + 11f, pos.y+6f);
        Vector2 sixy = new Vector2(pos.x + 11f, pos.y+8f);
        Vector2 seveny = new Vector2(pos.x + 11f, pos.y+10f);
        Vector2 eighty = new Vector2(pos.x + 11f, pos.y+12f);
        Vector2 niney = new Vector2(pos.x + 11f, pos.y+14f);
        Vector2 teny = new Vector2(pos.x + 11f, pos.y+16f);
        Vector2 eleveny = new Vector2(pos.x + 11f, pos.y+18f);
        // Top row on the right, moving inward from x = pos.x + 9 to pos.x + 5 along y = pos.y +
        // 18. It is the vertical mirror of the x path's bottom row.
        Vector2 twelvey = new Vector2(pos.x + 9f, pos.y+18f);
        Vector2 thirteeny = new Vector2(pos.x + 7f, pos.y+18f);
        Vector2 fourteeny = new Vector2(pos.x + 5f, pos.y+18f);

        // Left ascending column, the mirror of the y path across x = pos.x. twoz equals two, so
        // the left side also gets a doubled spawn in wave two.
        Vector2 onez = new Vector2(pos.x - 11f, pos.y-2f);
        Vector2 twoz = new Vector2(pos.x - 11f, pos.y);
        Vector2 threez = new Vector2(pos.x - 11f, pos.y+2f);
        Vector2 fourz = new Vector2(pos.x - 11f, pos.y+4f);
        Vector2 fivez = new Vector2(pos.x - 11f, pos.y+6f);
        Vector2 sixz = new Vector2(pos.x - 11f, pos.y+8f);
        Vector2 sevenz = new Vector2(pos.x - 11f, pos.y+10f);
        Vector2 eightz = new Vector2(pos.x - 11f, pos.y+12f);
        Vector2 ninez = new Vector2(pos.x - 11f, pos.y+14f);
        Vector2 tenz = new Vector2(pos.x - 11f, pos.y+16f);
        Vector2 elevenz = new Vector2(pos.x - 11f, pos.y+18f);
        // Top row on the left, ending at fourteenz = (pos.x - 5, pos.y + 18). Together the four
        // paths trace the sides and corners of a 22-by-36 rectangle centred on pos, with gaps at
        // the middle of the top and bottom edges.
        Vector2 twelvez = new Vector2(pos.x - 9f, pos.y+18f);
        Vector2 thirteenz = new Vector2(pos.x - 7f, pos.y+18f);
        Vector2 fourteenz = new Vector2(pos.x - 5f, pos.y+18f);

        // e is reused for every spawn. Each enemy is configured and activated through it before
        // the variable is overwritten, so no earlier enemy is touched again.
        Enemy e;
        // Each spawn passes 6 as the first argument, the path point as the position and dir *
        // 1.5f. With dir = (0, -1) the third argument is (0, -1.5).
        e = lonePix.spawn(6, one, dir * 1.5f, move, weapon);
        // The first argument to setLinear is always a diagonal with components of 3.5, length
        // about 4.95. Its signs depend on the path: the left descending path gets +x and +y.
        e.setLinear(Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        // The same two values go to every enemy: 0.1 to setFireRateAll and 0 to setBulSpdAll.
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        // activate comes after all setters for every enemy, so each is fully configured before it
        // is activated.
        e.activate();
        e = lonePix.spawn(6, onex, dir * 1.5f, move, weapon);
        // The right descending path gets -x and +y, the horizontal mirror of the left path's
        // vector, so both sides point toward x = pos.x.
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, oney, dir * 1.5f, move, weapon);
        // The right ascending path gets -x and -y, mirroring the right descending path vertically,
        // just as its positions mirror that path.
        e.setLinear(-Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, onez, dir * 1.5f, move, weapon);
        // The left ascending path gets +x and -y. Across the four paths this covers each
        // combination of diagonal signs exactly once.
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        // WaitForSeconds uses scaled time, so pausing or slowing the game stretches these gaps.
        // The first wave of four fires immediately when the coroutine starts.
        yield return new WaitForSeconds(2f);
        // Wave two, at t = 2 s. two and twoz share a point, as do twox and twoy, so two pairs of
        // enemies spawn stacked on each other.
        e = lonePix.spawn(6, two, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, twox, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, twoy, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, twoz, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        // Wave three starts at t = 4 s. From here on, each wave's points lie 2 units farther along
        // their paths than the last.
        yield return new WaitForSeconds(2f);
        e = lonePix.spawn(6, three, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, threex, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, threey, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, threez, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        // Wave four, at t = 6 s: the descending paths are at pos.y - 4 and the ascending ones at
        // pos.y + 4.
        yield return new WaitForSeconds(2f);
        e = lonePix.spawn(6, four, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, fourx, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, foury, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, fourz, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        yield return new WaitForSeconds(2f);
        // Wave five, at t = 8 s. The row offsets keep growing by 2 per wave, so the descending and
        // ascending spawns on each side are now 12 units apart vertically.
        e = lonePix.spawn(6,five, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6,fivex, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6,fivey, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, fivez, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        // Wave six at t = 10 s.
        yield return new WaitForSeconds(2f);
        e = lonePix.spawn(6, six, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, sixx, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, sixy, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, sixz, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        yield return new WaitForSeconds(2f);
        e = lonePix.spawn(6, seven, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, sevenx, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, seveny, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, sevenz, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        // Wave eight at t = 14 s.
        yield return new WaitForSeconds(2f);
        e = lonePix.spawn(6, eight, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, eightx, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, eighty, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, eightz, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        yield return new WaitForSeconds(2f);
        e = lonePix.spawn(6, nine, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, ninex, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, niney, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, ninez, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        // Wave ten at t = 18 s. The columns are now 2 units from their corners.
        yield return new WaitForSeconds(2f);
        e = lonePix.spawn(6, ten, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, tenx, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, teny, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, tenz, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        yield return new WaitForSeconds(2f);
        // Wave eleven, at t = 20 s, spawns at the four corners of the rectangle: (±11, ±18)
        // relative to pos.
        e = lonePix.spawn(6, eleven, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, elevenx, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, eleveny, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, elevenz, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        yield return new WaitForSeconds(2f);
        // Wave twelve, at t = 22 s, leaves the side columns and steps along the top and bottom
        // rows. The setLinear vectors keep the same signs as before the turn.
        e = lonePix.spawn(6, twelve, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, twelvex, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, twelvey, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, twelvez, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        // Wave thirteen follows at t = 24 s, at x = pos.x ± 7.
        yield return new WaitForSeconds(2f);
        e = lonePix.spawn(6, thirteen, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, thirteenx, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, thirteeny, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, thirteenz, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        // Last pause. The final wave therefore spawns at t = 26 s.
        yield return new WaitForSeconds(2f);
        // Final wave, at x = pos.x ± 5 on the top and bottom rows, the innermost points of all
        // four paths.
        e = lonePix.spawn(6, fourteen, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, fourteenx, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, fourteeny, dir * 1.5f, move, weapon);
        e.setLinear(-Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        e = lonePix.spawn(6, fourteenz, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.setFireRateAll(0.1f);
        e.setBulSpdAll(0f);
        e.activate();
        // The coroutine ends in the same frame as the final wave, with no trailing wait. Anything
        // waiting on its completion resumes right after the last four enemies are activated.
        yield break;
    }
}
