/*
 * Runs one timed wave as a Unity coroutine. It rolls its random settings once at the start, then
 * alternates two steps. First it lays a horizontal row of pattern 502 placements across x from -9
 * to 9, moving vertically at a speed of 2 or 3. Then it spawns four lonePix entrants from beyond
 * DungeonMaster's bounds, with WaitForSeconds pauses between spawns. Each of the two branches
 * chosen by th lays five rows and four groups of entrants, and each row leaves different x ranges
 * without placements. After the last row the method calls wm.nextWave(6f) at once and ends.
 * Because the method is static, pix, lonePix, wm and DungeonMaster must be usable without an
 * instance.
 */
using UnityEngine;
using System.Collections;

public partial class Za_Waves : MonoBehaviour {
    /// <summary>
    /// Nothing in this iterator runs until it is passed to StartCoroutine. Each WaitForSeconds
    /// suspends it for that many scaled seconds, so Time.timeScale stretches or shrinks the whole
    /// wave. In either branch the total run time is 4 × (0.75 + breakTime) + 0.25 seconds. With
    /// breakTime 1.35 that is 8.65 s, and with breakTime 3 it is 15.25 s.
    /// </summary>
    private static IEnumerator Belvodex_Wave8()
    {
        // Integer Random.Range excludes its upper bound, so liner is 2 or 3. Every row in the run
        // moves at (0, ±2) or (0, ±3); it is never a mix of the two.
        int liner = Random.Range(2, 4);
        // liner1 is passed unchanged as the third setMVs argument to every entrant in both
        // branches.
        float liner1 = 1.15f;
        // liner2 is the value every setBulSpdAll call in this method receives, so all entrants
        // given a bullet speed share it.
        float liner2 = .5f;
        // th selects the branch below: 0 lays rows at y = shift - 6 moving along +y, and 1 lays
        // them at y = shift + 6 moving along -y.
        int th = Random.Range(0, 1);

        // Float Random.Range includes both ends, so breakTime lies between 1.35 and 3 seconds. It
        // is rolled once and reused for the pause after every group of four entrants, so all four
        // pauses in one run are equal.
        float breakTime = Random.Range(1.35f, 3f);
        // scramble stays 1 and fills the last three placePattern arguments of every call.
        int scramble = 1;

        float die = Random.Range(-DungeonMaster.yBound + 1f, DungeonMaster.yBound - 1f);
        float die1 = Random.Range(-DungeonMaster.yBound + 1f, DungeonMaster.yBound - 1f);
        float die2 = Random.Range(-DungeonMaster.yBound + 1f, DungeonMaster.yBound - 1f);
        float die3 = Random.Range(-DungeonMaster.yBound + 1f, DungeonMaster.yBound - 1f);
        // shift stays 0, so rows sit at y = -6 or y = 6. Changing it moves every row in both
        // branches by the same amount.
        float shift = 0f;

        // one to four are integers from -6 to 6 (7 is excluded). They give the x position of
        // entrants that come from above or below. Each is rolled once, so a variable used in two
        // groups spawns both entrants at the same x.
        int one = Random.Range(-6, 7);
        int two = Random.Range(-6, 7);
        int three = Random.Range(-6, 7);
        int four = Random.Range(-6, 7);

        // one1 to four1 range from -4 to 4. They give the y position of entrants that come from
        // the right or left, and they are reused across groups in the same way.
        int one1 = Random.Range(-4, 5);
        int two1 = Random.Range(-4, 5);
        int three1 = Random.Range(-4, 5);
        int four1 = Random.Range(-4, 5);

        // hertz is 1 or 2 and goes to every setMVs call as the second argument.
        int hertz = Random.Range(1, 3);

        // count is 1 or 2, and count1 is set just below to the other value. This lets the spawn
        // calls give two sets of entrants different sixth arguments.
        int count = Random.Range(1, 3);
        // The 0 here is always overwritten, because count can only be 1 or 2 and both cases assign
        // count1.
        int count1 = 0;

        // pee is passed unchanged as the fifth spawn argument of every entrant in both branches.
        int pee = 433;

        // Example: count = 1 gives count1 = 2, and count = 2 gives count1 = 1.
        if (count == 1)
        {
            count1 = 2;
        }
        else if (count == 2)
        {
            count1 = 1;
        }

        // First branch: five rows start at y = shift - 6 with velocity Vector2.up * liner, and a
        // group of four entrants follows each of the first four rows.
        if (th == 0)
        {
            // Row 1: all calls run in the same frame with x stepping by 0.5. It covers -9 to -7.5
            // and -3.5 to 9, leaving x from -7 to -4 without a placement.
            pix.placePattern(502, new Vector2(-9f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-7.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);

            pix.placePattern(502, new Vector2(-3.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-1.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-1f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(0f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(1f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(1.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);

            pix.placePattern(502, new Vector2(3.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(4f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(4.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(5.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(6f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(6.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(7f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(7.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(9f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);

            // Group 1, right entrant: it is spawned 3 units past xBound at height three1 and
            // pointed along -x. In this branch horizontal entrants get count. activate comes after
            // the setters here and in every later block.
            var e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 3f, three1), -Vector2.right, 3, pee, count);
            // Within each group the first setMVs argument steps down 3, 2.75, 2.5, 2.25, tied to
            // spawn order rather than to side.
            e.setMVs(3f, hertz, liner1);
            // Most entrants get fire rate 0.45. The few blocks that pass another value or skip a
            // setter differ only in that call.
            e.setFireRateAll(.45f);
            // liner2 (0.5) is applied after the fire rate and before activate.
            e.setBulSpdAll(liner2);
            e.activate();
            // 0.25 s separates consecutive entrants, so a group of four appears over 0.75 s before
            // its breakTime pause.
            yield return new WaitForSeconds(0.25f);

            // Left entrant: mirrored at -xBound - 3, height four1, pointed along +x, also with
            // count.
            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 3f, four1), Vector2.right, 3, pee, count);
            e.setMVs(2.75f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Top entrant: spawned at yBound + 3 at x = three and pointed along -y. Vertical
            // entrants in this branch get count1, so they always differ from the horizontal ones.
            e = lonePix.spawn(6, new Vector2(three, DungeonMaster.yBound + 3f), -Vector2.up, 3, pee, count1);
            e.setMVs(2.5f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Bottom entrant: spawned at -yBound - 3 at x = four and pointed along +y.
            e = lonePix.spawn(6, new Vector2(four, -DungeonMaster.yBound - 3f), Vector2.up, 3, pee, count1);
            e.setMVs(2.25f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            // The breakTime pause ends group 1, and row 2 is placed as soon as it resumes.
            // Example: with breakTime 2, row 2 appears 0.25 × 3 + 2 = 2.75 s after row 1.
            yield return new WaitForSeconds(breakTime);

            // Row 2 covers -9 to 3.5 and 7.5 to 9, leaving x from 4 to 7 without a placement.
            pix.placePattern(502, new Vector2(-9f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-7.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-7f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-6.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-6f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-5.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-4.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-4f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);

            pix.placePattern(502, new Vector2(-3.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-1.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-1f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(0f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(1f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(1.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);

            pix.placePattern(502, new Vector2(7.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(9f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);

            // Group 2 runs top, bottom, right, left and uses one, two, one1, two1 instead of the
            // group 1 positions. It follows row 2 with no extra wait.
            e = lonePix.spawn(6, new Vector2(one, DungeonMaster.yBound + 3f), -Vector2.up, 3, pee, count1);
            e.setMVs(3f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Bottom entrant at x = two. This same position is spawned again in group 3.
            e = lonePix.spawn(6, new Vector2(two, -DungeonMaster.yBound - 3f), Vector2.up, 3, pee, count1);
            e.setMVs(2.75f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Right entrant at height one1. This height is reused by group 4's first entrant.
            e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 3f, one1), -Vector2.right, 3, pee, count);
            e.setMVs(2.5f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Left entrant at height two1 with count, as for every horizontal entrant in this
            // branch.
            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 3f, two1), Vector2.right, 3, pee, count);
            e.setMVs(2.25f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            // Second breakTime pause, of the same length as the first.
            yield return new WaitForSeconds(breakTime);

            // Row 3 covers -9 to -2.5 and 2.5 to 9, leaving x from -2 to 2 without a placement.
            pix.placePattern(502, new Vector2(-9f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-7.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-7f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-6.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-6f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-5.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-4.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-4f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);

            pix.placePattern(502, new Vector2(2.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(4f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(4.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(5.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(6f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(6.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(7f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(7.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(9f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);

            // Only here in this branch, an extra 0.25 s passes between a row and its group's first
            // entrant. This wait is the + 0.25 in the total run time.
            yield return new WaitForSeconds(0.25f);

            // Group 3 is vertical only, alternating top and bottom. It repeats x = one and two
            // from group 2, then three and four from group 1, all with count1.
            e = lonePix.spawn(6, new Vector2(one, DungeonMaster.yBound + 3f), -Vector2.up, 3, pee, count1);
            e.setMVs(3f, hertz, liner1);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Bottom entrant at x = two, the same spot as the second entrant of group 2.
            e = lonePix.spawn(6, new Vector2(two, -DungeonMaster.yBound - 3f), Vector2.up, 3, pee, count1);
            e.setMVs(2.75f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Top entrant at x = three, repeating group 1's third entrant.
            e = lonePix.spawn(6, new Vector2(three, DungeonMaster.yBound + 3f), -Vector2.up, 3, pee, count1);
            e.setMVs(2.5f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Bottom entrant at x = four, repeating group 1's fourth entrant.
            e = lonePix.spawn(6, new Vector2(four, -DungeonMaster.yBound - 3f), Vector2.up, 3, pee, count1);
            e.setMVs(2.25f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            // Example with breakTime 2: row 1 appears at 0 s, row 2 at 2.75 s, and row 3 at 5.5 s.
            // Group 3 spawns at 5.75, 6, 6.25 and 6.5 s, and row 4 appears at 8.5 s.
            yield return new WaitForSeconds(breakTime);

            // Row 4 spans only -6 to 6. The outer ends from ±6.5 to ±9 have no placements.
            pix.placePattern(502, new Vector2(-6f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-5.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-4.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-4f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-1.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-1f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(0f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(1f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(1.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(4f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(4.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(5.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(6f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);

            // Group 4 is horizontal only, alternating right and left at heights one1 to four1, all
            // with count.
            e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 3f, one1), -Vector2.right, 3, pee, count);
            e.setMVs(3f, hertz, liner1);
            e.setFireRateAll(.25f);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Left entrant at height two1, repeating group 2's fourth entrant.
            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 3f, two1), Vector2.right, 3, pee, count);
            e.setMVs(2.75f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Right entrant at height three1, repeating group 1's first entrant.
            e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 3f, three1), -Vector2.right, 3, pee, count);
            e.setMVs(2.5f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Left entrant at height four1, repeating group 1's second entrant.
            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 3f, four1), Vector2.right, 3, pee, count);
            e.setMVs(2.25f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            // Last pause of this branch. Continuing the breakTime 2 example, row 5 appears at
            // 11.25 s.
            yield return new WaitForSeconds(breakTime);

            // Row 5 is laid in four runs: -9 to -7, -4 to -1.5, 1.5 to 4 and 7 to 9. This leaves
            // three x ranges without placements, and no entrants follow it.
            pix.placePattern(502, new Vector2(-9f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-7.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-7f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);


            pix.placePattern(502, new Vector2(-4f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-1.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);

            pix.placePattern(502, new Vector2(1.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(4f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);


            pix.placePattern(502, new Vector2(7f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(7.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8.5f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(9f, (shift - 6f)), Vector2.up * liner, scramble, scramble, scramble);
        }
        else if (th == 1)
        {
            // Second branch: rows start at y = shift + 6 with velocity -Vector2.up * liner. Row 1
            // uses the same x runs as in the first branch, leaving -7 to -4 open.
            pix.placePattern(502, new Vector2(-9f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-7.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);

            pix.placePattern(502, new Vector2(-3.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-1.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-1f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(0f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(1f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(1.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);

            pix.placePattern(502, new Vector2(3.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(4f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(4.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(5.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(6f, (shift - 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(6.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(7f, (shift - 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(7.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(9f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);

            // Group 1 here is horizontal only. In this branch right and bottom entrants get count,
            // while left and top entrants get count1.
            var e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 3f, one1), -Vector2.right, 3, pee, count);
            e.setMVs(3f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Left entrant at height two1 with count1.
            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 3f, two1), Vector2.right, 3, pee, count1);
            e.setMVs(2.75f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Right entrant at height three1 with count.
            e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 3f, three1), -Vector2.right, 3, pee, count);
            e.setMVs(2.5f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Left entrant at height four1 with count1.
            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 3f, four1), Vector2.right, 3, pee, count1);
            e.setMVs(2.25f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            // breakTime pause, after which row 2 is placed at once.
            yield return new WaitForSeconds(breakTime);

            // Row 2 covers -9 to 3.5 and 7.5 to 9, the same gap from 4 to 7 as in the first
            // branch.
            pix.placePattern(502, new Vector2(-9f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-7.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-7f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-6.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-6f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-5.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-4.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-4f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-1.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-1f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(0f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(1f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(1.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);

            pix.placePattern(502, new Vector2(7.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(9f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);


            // In this branch the extra 0.25 s sits before group 2, not group 3. The total run time
            // comes out the same.
            yield return new WaitForSeconds(0.25f);

            // Group 2 is vertical only, alternating top (count1) and bottom (count), at x = one,
            // two, three and four in order.
            e = lonePix.spawn(6, new Vector2(one, DungeonMaster.yBound + 3f), -Vector2.up, 3, pee, count1);
            e.setMVs(3f, hertz, liner1);
            e.setFireRateAll(.25f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Bottom entrant at x = two with count.
            e = lonePix.spawn(6, new Vector2(two, -DungeonMaster.yBound - 3f), Vector2.up, 3, pee, count);
            e.setMVs(2.75f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Top entrant at x = three with count1.
            e = lonePix.spawn(6, new Vector2(three, DungeonMaster.yBound + 3f), -Vector2.up, 3, pee, count1);
            e.setMVs(2.5f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Bottom entrant at x = four with count.
            e = lonePix.spawn(6, new Vector2(four, -DungeonMaster.yBound - 3f), Vector2.up, 3, pee, count);
            e.setMVs(2.25f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            // Example with breakTime 1.5: row 2 appears at 2.25 s, group 2 spawns from 2.5 to 3.25
            // s, and row 3 appears at 4.75 s.
            yield return new WaitForSeconds(breakTime);

            // Row 3 covers -9 to -2.5 and 2.5 to 9, leaving -2 to 2 open.
            pix.placePattern(502, new Vector2(-9f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-7.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-7f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-6.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-6f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-5.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-4.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-4f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);

            pix.placePattern(502, new Vector2(-3.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);

            pix.placePattern(502, new Vector2(2.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(4f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(4.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(5.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(6f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(6.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(7f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(7.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(9f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);

            // Group 3 runs right, left, top, bottom, reusing three1 and four1 for height and three
            // and four for x. The count or count1 choice still follows the side.
            e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 3f, three1), -Vector2.right, 3, pee, count);
            e.setMVs(3f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Left entrant at height four1 with count1.
            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 3f, four1), Vector2.right, 3, pee, count1);
            e.setMVs(2.75f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Top entrant at x = three with count1.
            e = lonePix.spawn(6, new Vector2(three, DungeonMaster.yBound + 3f), -Vector2.up, 3, pee, count1);
            e.setMVs(2.5f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Bottom entrant at x = four with count.
            e = lonePix.spawn(6, new Vector2(four, -DungeonMaster.yBound - 3f), Vector2.up, 3, pee, count);
            e.setMVs(2.25f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(breakTime);

            // Row 4 spans only -6 to 6, leaving both outer ends open.
            pix.placePattern(502, new Vector2(-6f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-5.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-4.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-4f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-1.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-1f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(0f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(1f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(1.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(4f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(4.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(5.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(6f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);



            // Group 4 runs top, bottom, right, left at x = one and two, then at heights one1 and
            // two1, and follows row 4 with no extra wait.
            e = lonePix.spawn(6, new Vector2(one, DungeonMaster.yBound + 3f), -Vector2.up, 3, pee, count1);
            e.setMVs(3f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Bottom entrant at x = two with count.
            e = lonePix.spawn(6, new Vector2(two, -DungeonMaster.yBound - 3f), Vector2.up, 3, pee, count);
            e.setMVs(2.75f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Right entrant at height one1 with count.
            e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 3f, one1), -Vector2.right, 3, pee, count);
            e.setMVs(2.5f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            yield return new WaitForSeconds(0.25f);

            // Left entrant at height two1 with count1.
            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 3f, two1), Vector2.right, 3, pee, count1);
            e.setMVs(2.25f, hertz, liner1);
            e.setFireRateAll(.45f);
            e.setBulSpdAll(liner2);
            e.activate();
            // Final pause. In the breakTime 1.5 example, row 5 appears at 9.25 s.
            yield return new WaitForSeconds(breakTime);

            // Row 5 uses the same four runs as the first branch's last row, and no entrants follow
            // it.
            pix.placePattern(502, new Vector2(-9f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-8f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-7.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-7f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);

            pix.placePattern(502, new Vector2(-4f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-3f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-2f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(-1.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);

            pix.placePattern(502, new Vector2(1.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(2.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(3.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(4f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);


            pix.placePattern(502, new Vector2(7f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(7.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(8.5f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);
            pix.placePattern(502, new Vector2(9f, (shift + 6f)), -Vector2.up * liner, scramble, scramble, scramble);

        }

        // This runs in the same frame as the final row, with no wait after it. The 6f is passed
        // straight to wm.nextWave.
        wm.nextWave(6f);
        // Ends the iterator, so Unity does not resume this coroutine again.
        yield break;
    }

}
