/*
 * Scripts three enemy waves as static Unity coroutines on the D_Waves partial class. Each places
 * enemies through lonePix.spawn or pix.placePattern at positions derived from DungeonMaster.xBound
 * and yBound. Each paces itself with WaitForSeconds yields and calls wm.nextWave with a delay only
 * after its last spawn. SwordsDance2 and SwordsDance3 use the same two-enemy patterns keyed by a
 * random index: each pair is spawned, given setMVs values, activated, and after a 0.1 s wait told
 * to fire. DarthMauled instead places four mirrored patterns in two timed pairs.
 */
using UnityEngine;
using System.Collections;

public partial class D_Waves : MonoBehaviour
{
    /// <summary>
    /// Runs 20 passes that each spawn two different paired patterns, chosen once per call as r and
    /// q, then hands over to the next wave. Each pass runs exactly one r block and one q block
    /// (each with a 0.1 s hold) plus a 0.3 s gap. So a pass takes about 0.5 s, the wave about 10 s,
    /// and 80 enemies are spawned in all.
    /// </summary>
    static IEnumerator SwordsDance2()
    {
        // Scales every velocity below; diagonal patterns add v on both axes, giving a vector of
        // length v·√2 ≈ 3.54 against 2.5 for the straight ones.
        float v = 2.5f;
        // The int overload of Random.Range excludes its upper bound, so r is 0 to 9 and selects
        // one of the r blocks 0 to 9 for the whole wave.
        int r = Random.Range(0, 10);
        int q = r;
        // Redraws q until it differs from r, so the two patterns of a pass are never the same;
        // with ten values each redraw ends the loop with chance 9 in 10.
        while (r == q) { q = Random.Range(0, 10); }
        // Drawn once, so all 80 enemies of the wave get the same middle setMVs value.
        float frequency = Random.Range(.5f, 1f);
        // r, q and frequency stay fixed across passes while the offsets below are re-rolled, so
        // the same shapes repeat at varying positions.
        for (int i = 0; i < 20; i++)
        {
            // Scales the vertical offset of side-entering pairs: 3·ydelta spans 0.6 to 4.2 above
            // or below centre, e.g. ydelta 0.5 puts the pair at y = -1.5 and +1.5.
            float ydelta = Random.Range(.2f, 1.4f);
            // Scales the horizontal offset of top- and bottom-entering pairs: 3.5·xdelta spans 0.7
            // to 6.3 left or right of centre, e.g. 1.0 gives x = -3.5 and +3.5.
            float xdelta = Random.Range(.2f, 1.8f);
            // Pattern 0: both enemies start on the right edge at mirrored heights and travel left;
            // a gets first entry -1 with final spawn argument 2.0, b gets +1 with 1.0.
            if (r == 0)
            {
                // Every spawn in this method passes the same leading arguments 6, 2 and 403; only
                // position, velocity and the final float vary between members and patterns.
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -3f * ydelta), -Vector2.right * v, 2, 403, 2.0f);
                // setMVs is called before activate throughout the file; between blocks only the
                // first array entry changes, its sign depending on pattern and member.
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 3f * ydelta), -Vector2.right * v, 2, 403, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                // Both enemies are already active when this wait starts; fire is called on the
                // pair together 0.1 s later, when the coroutine resumes here.
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            // Pattern 1 mirrors pattern 0: both start on the left edge at the same mirrored
            // heights and travel right.
            if (r == 1)
            {
                Enemy a = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -3f * ydelta), Vector2.right * v, 2, 403, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 3f * ydelta), Vector2.right * v, 2, 403, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            // Pattern 2: a enters from the right below centre moving left, b from the left above
            // centre moving right, so the pair crosses; both get +1 and 1.0.
            if (r == 2)
            {
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -3f * ydelta), -Vector2.right * v, 2, 403, 1.0f);
                a.setMVs(new float[] { 1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 3f * ydelta), Vector2.right * v, 2, 403, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            // Pattern 3 swaps the heights of pattern 2: a enters high on the right and b low on
            // the left, both with -1 and 2.0.
            if (r == 3)
            {
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 3f * ydelta), -Vector2.right * v, 2, 403, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -3f * ydelta), Vector2.right * v, 2, 403, 2.0f);
                b.setMVs(new float[] { -1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            // Pattern 4: both start 0.3 above the top bound at mirrored x positions and move
            // straight down.
            if (r == 4)
            {
                Enemy a = lonePix.spawn(6, new Vector2(-3.5f * xdelta, DungeonMaster.yBound + .3f), -Vector2.up * v, 2, 403, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(3.5f * xdelta, DungeonMaster.yBound + .3f), -Vector2.up * v, 2, 403, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            // Pattern 5: both start 0.3 below the bottom bound and move up; here a gets +1 with
            // 2.0 and b gets -1 with 1.0.
            if (r == 5)
            {
                Enemy a = lonePix.spawn(6, new Vector2(-3.5f * xdelta, -DungeonMaster.yBound - .3f), Vector2.up * v, 2, 403, 2.0f);
                a.setMVs(new float[] { 1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(3.5f * xdelta, -DungeonMaster.yBound - .3f), Vector2.up * v, 2, 403, 1.0f);
                b.setMVs(new float[] { -1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            // Pattern 6: a starts at the top-right corner heading down-left and b at the top-left
            // corner heading down-right, both at the same height.
            if (r == 6)
            {
                // With int arguments Random.Range returns 0 or 1, so the start height is yBound or
                // yBound - 1. The overwrite stays in ydelta for the rest of the pass, so a q
                // pattern using ydelta then sees 0 or 1; with q == 0 and a draw of 0, both its
                // enemies start at (xBound, 0).
                ydelta = Random.Range(0, 2);
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound - ydelta), -Vector2.right * v - Vector2.up * v, 2, 403, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound - ydelta), Vector2.right * v - Vector2.up * v, 2, 403, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            // Pattern 7 is pattern 6 flipped vertically: both start near the bottom corners and
            // head up diagonally toward the centre line.
            if (r == 7)
            {
                // Same 0 or 1 draw as pattern 6, here lifting the start above -yBound, with the
                // same carry-over into the q pattern of this pass.
                ydelta = Random.Range(0, 2);
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound + ydelta), -Vector2.right * v + Vector2.up * v, 2, 403, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound + ydelta), Vector2.right * v + Vector2.up * v, 2, 403, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            // Pattern 8: a rises from below at the left offset while b falls from above at the
            // right offset, so they pass each other.
            if (r == 8)
            {
                Enemy a = lonePix.spawn(6, new Vector2(-3.5f * xdelta, -DungeonMaster.yBound - .3f), Vector2.up * v, 2, 403, 1.0f);
                a.setMVs(new float[] { 1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(3.5f * xdelta, DungeonMaster.yBound + .3f), -Vector2.up * v, 2, 403, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            // Pattern 9 reverses pattern 8's sides: a falls from above on the left and b rises
            // from below on the right, both with -1 and 2.0.
            if (r == 9)
            {
                Enemy a = lonePix.spawn(6, new Vector2(-3.5f * xdelta, DungeonMaster.yBound + .3f), -Vector2.up * v, 2, 403, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(3.5f * xdelta, -DungeonMaster.yBound - .3f), Vector2.up * v, 2, 403, 2.0f);
                b.setMVs(new float[] { -1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (r == 10)
            {
                ydelta = Random.Range(0, 2);
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound - ydelta), -Vector2.right * v - Vector2.up * v, 2, 403, 2.0f);
                a.setMVs(new float[] { -1.5f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound + ydelta), Vector2.right * v + Vector2.up * v, 2, 403, 2.0f);
                b.setMVs(new float[] { -1.5f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (r == 11)
            {
                ydelta = Random.Range(0, 2);
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound + ydelta), -Vector2.right * v + Vector2.up * v, 2, 403, 1.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound - ydelta), Vector2.right * v - Vector2.up * v, 2, 403, 1.0f);
                b.setMVs(new float[] { -1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            // Second pattern of the pass, chosen by q. The q blocks repeat r blocks 0 to 9 with
            // the same positions and values, and run after the r pair has fired, so the two pairs
            // start 0.1 s apart.
            if (q == 0)
            {
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -3f * ydelta), -Vector2.right * v, 2, 403, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 3f * ydelta), -Vector2.right * v, 2, 403, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (q == 1)
            {
                Enemy a = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -3f * ydelta), Vector2.right * v, 2, 403, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 3f * ydelta), Vector2.right * v, 2, 403, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (q == 2)
            {
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -3f * ydelta), -Vector2.right * v, 2, 403, 1.0f);
                a.setMVs(new float[] { 1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 3f * ydelta), Vector2.right * v, 2, 403, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (q == 3)
            {
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 3f * ydelta), -Vector2.right * v, 2, 403, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -3f * ydelta), Vector2.right * v, 2, 403, 2.0f);
                b.setMVs(new float[] { -1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (q == 4)
            {
                Enemy a = lonePix.spawn(6, new Vector2(-3.5f * xdelta, DungeonMaster.yBound + .3f), -Vector2.up * v, 2, 403, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(3.5f * xdelta, DungeonMaster.yBound + .3f), -Vector2.up * v, 2, 403, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (q == 5)
            {
                Enemy a = lonePix.spawn(6, new Vector2(-3.5f * xdelta, -DungeonMaster.yBound - .3f), Vector2.up * v, 2, 403, 2.0f);
                a.setMVs(new float[] { 1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(3.5f * xdelta, -DungeonMaster.yBound - .3f), Vector2.up * v, 2, 403, 1.0f);
                b.setMVs(new float[] { -1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (q == 6)
            {
                // Draws again for the q pair, so a q pattern 6 or 7 starts at an offset of 0 or 1
                // whatever r did earlier in the pass.
                ydelta = Random.Range(0, 2);
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound - ydelta), -Vector2.right * v - Vector2.up * v, 2, 403, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound - ydelta), Vector2.right * v - Vector2.up * v, 2, 403, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (q == 7)
            {
                ydelta = Random.Range(0, 2);
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound + ydelta), -Vector2.right * v + Vector2.up * v, 2, 403, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound + ydelta), Vector2.right * v + Vector2.up * v, 2, 403, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (q == 8)
            {
                Enemy a = lonePix.spawn(6, new Vector2(-3.5f * xdelta, -DungeonMaster.yBound - .3f), Vector2.up * v, 2, 403, 1.0f);
                a.setMVs(new float[] { 1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(3.5f * xdelta, DungeonMaster.yBound + .3f), -Vector2.up * v, 2, 403, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (q == 9)
            {
                Enemy a = lonePix.spawn(6, new Vector2(-3.5f * xdelta, DungeonMaster.yBound + .3f), -Vector2.up * v, 2, 403, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(3.5f * xdelta, -DungeonMaster.yBound - .3f), Vector2.up * v, 2, 403, 2.0f);
                b.setMVs(new float[] { -1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            // Gap between passes; with the two 0.1 s holds it sets the 0.5 s rhythm of the wave.
            yield return new WaitForSeconds(0.3f);
        }
        // Reached only after all 20 passes, so wm.nextWave with its 3.0 argument is called once
        // per run.
        wm.nextWave(3.0f);
    }
    /// <summary>
    /// Spawns four corner enemies up front, then loops 20 passes of a single pair each, using
    /// SwordsDance2's pattern blocks. Each pass is a 0.1 s hold plus a 0.3 s gap, so the loop spans
    /// about 8 s and adds 40 enemies to the first four.
    /// </summary>
    static IEnumerator SwordsDance3()
    {
        float v = 2.5f;
        // Only one index is drawn, 0 to 9, so each pass spawns one pair rather than two.
        int r = Random.Range(0, 10);
        // Shared by every looped pair of this run.
        float frequency = Random.Range(.5f, 1f);
        // The four up-front enemies sit at (±7, ±yBound) and use a different spawn form from the
        // looped pairs: 5 and 806, no final float, and Vector2.up as velocity for each.
        Enemy fiveShooter = lonePix.spawn(6, new Vector3(7f,  DungeonMaster.yBound, 0f), Vector2.up, 5, 806);
        // Five setMVs values; the first matches the spawn x (7 or -7) and the second takes the
        // sign of the spawn y, as the next three placements show.
        fiveShooter.setMVs(new float[] { 7f, 4f, 2f, 10f, 1f });
        fiveShooter.activate();
        // The variable is reused for each corner; each enemy is activated before its reference is
        // replaced, and none is used again in this method.
        fiveShooter = lonePix.spawn(6, new Vector3(-7f, DungeonMaster.yBound, 0f), Vector2.up, 5, 806);
        fiveShooter.setMVs(new float[] { -7f, 4f, 2f, 10f, 1f });
        fiveShooter.activate();
        fiveShooter = lonePix.spawn(6, new Vector3(7f, -DungeonMaster.yBound, 0f), Vector2.up, 5, 806);
        fiveShooter.setMVs(new float[] { 7f, -4f, 2f, 10f, 1f });
        fiveShooter.activate();
        fiveShooter = lonePix.spawn(6, new Vector3(-7f, -DungeonMaster.yBound, 0f), Vector2.up, 5, 806);
        fiveShooter.setMVs(new float[] { -7f, -4f, 2f, 10f, 1f });
        fiveShooter.activate();

        // Same weapon value that SwordsDance2 passes as a literal; holding it in one variable
        // changes it for every looped spawn at once.
        int weapon = 403;
        // Pattern blocks below match SwordsDance2's r blocks one for one, with weapon in place of
        // the literal.
        for (int i = 0; i < 20; i++)
        {
            float ydelta = Random.Range(.2f, 1.4f);
            float xdelta = Random.Range(.2f, 1.8f);
            if (r == 0)
            {
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -3f * ydelta), -Vector2.right * v, 2, weapon, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 3f * ydelta), -Vector2.right * v, 2, weapon, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (r == 1)
            {
                Enemy a = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -3f * ydelta), Vector2.right * v, 2, weapon, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 3f * ydelta), Vector2.right * v, 2, weapon, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (r == 2)
            {
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -3f * ydelta), -Vector2.right * v, 2, weapon, 1.0f);
                a.setMVs(new float[] { 1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 3f * ydelta), Vector2.right * v, 2, weapon, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (r == 3)
            {
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 3f * ydelta), -Vector2.right * v, 2, weapon, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -3f * ydelta), Vector2.right * v, 2, weapon, 2.0f);
                b.setMVs(new float[] { -1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (r == 4)
            {
                Enemy a = lonePix.spawn(6, new Vector2(-3.5f * xdelta, DungeonMaster.yBound + .3f), -Vector2.up * v, 2, weapon, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(3.5f * xdelta, DungeonMaster.yBound + .3f), -Vector2.up * v, 2, weapon, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (r == 5)
            {
                Enemy a = lonePix.spawn(6, new Vector2(-3.5f * xdelta, -DungeonMaster.yBound - .3f), Vector2.up * v, 2, weapon, 2.0f);
                a.setMVs(new float[] { 1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(3.5f * xdelta, -DungeonMaster.yBound - .3f), Vector2.up * v, 2, weapon, 1.0f);
                b.setMVs(new float[] { -1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (r == 6)
            {
                // As in SwordsDance2, this yields 0 or 1; with no q pattern here the overwrite
                // ends with the pass, since the next pass re-rolls ydelta.
                ydelta = Random.Range(0, 2);
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound - ydelta), -Vector2.right * v - Vector2.up * v, 2, weapon, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound - ydelta), Vector2.right * v - Vector2.up * v, 2, weapon, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (r == 7)
            {
                ydelta = Random.Range(0, 2);
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound + ydelta), -Vector2.right * v + Vector2.up * v, 2, weapon, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound + ydelta), Vector2.right * v + Vector2.up * v, 2, weapon, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (r == 8)
            {
                Enemy a = lonePix.spawn(6, new Vector2(-3.5f * xdelta, -DungeonMaster.yBound - .3f), Vector2.up * v, 2, weapon, 1.0f);
                a.setMVs(new float[] { 1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(3.5f * xdelta, DungeonMaster.yBound + .3f), -Vector2.up * v, 2, weapon, 1.0f);
                b.setMVs(new float[] { 1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (r == 9)
            {
                Enemy a = lonePix.spawn(6, new Vector2(-3.5f * xdelta, DungeonMaster.yBound + .3f), -Vector2.up * v, 2, weapon, 2.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(3.5f * xdelta, -DungeonMaster.yBound - .3f), Vector2.up * v, 2, weapon, 2.0f);
                b.setMVs(new float[] { -1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (r == 10)
            {
                ydelta = Random.Range(0, 2);
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound - ydelta), -Vector2.right * v - Vector2.up * v, 2, weapon, 2.0f);
                a.setMVs(new float[] { -1.5f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound + ydelta), Vector2.right * v + Vector2.up * v, 2, weapon, 2.0f);
                b.setMVs(new float[] { -1.5f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            if (r == 11)
            {
                ydelta = Random.Range(0, 2);
                Enemy a = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound + ydelta), -Vector2.right * v + Vector2.up * v, 2, weapon, 1.0f);
                a.setMVs(new float[] { -1.0f, frequency, 1.0f });
                a.activate();
                Enemy b = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound - ydelta), Vector2.right * v - Vector2.up * v, 2, weapon, 1.0f);
                b.setMVs(new float[] { -1.0f, frequency, 1.0f });
                b.activate();
                yield return new WaitForSeconds(0.1f);
                a.fire();
                b.fire();
            }
            // The only wait between passes apart from the 0.1 s hold.
            yield return new WaitForSeconds(0.3f);
        }
        // After all 20 passes, gives wm.nextWave the same 3.0 as SwordsDance2.
        wm.nextWave(3.0f);
    }
    /// <summary>
    /// Places two mirrored pairs of pattern 343 through pix.placePattern: one pair moving
    /// horizontally and, 2.65 s later, one moving vertically. It then calls wm.nextWave with 10.0
    /// right after the second pair.
    /// </summary>
    static IEnumerator DarthMauled()
    {
        // Start position and velocity of the first pair (x, y, vx, vy) and the second pair (x1,
        // y1, vx1, vy1); the other member of each pair is derived by negation at placement.
        float x = 0;
        float y = 0;
        float vx = 0;
        float vy = 0;
        float x1 = 0;
        float y1 = 0;
        float vx1 = 0;
        float vy1 = 0;
        int a = Random.Range(0, 2);
        a = 1;
        if (a == 0)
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
        else if (a == 1)
        {
            // Int overload, so rando is -4 to 3. One value sets both the first pair's y and the
            // second pair's x; with rando = 2 the first pair runs along y = 2 and y = -2, the
            // second along x = 2 and x = -2.
            float rando = Random.Range(-4, 4);
            // One unit past the right bound, so this enemy starts outside the play area and moves
            // in at 1.5 to the left.
            x = DungeonMaster.xBound + 1;
            y = rando;
            vx = -1.5f;
            vy = 0;

            x1 = rando;
            // One unit above the top bound, moving down at 1.5; its mirror starts one unit below
            // the bottom bound moving up.
            y1 = DungeonMaster.yBound + 1;
            vx1 = 0;
            vy1 = -1.5f;
        }

        // Int overload gives 1 or 2; the same value goes to all four placements.
        int rotatedirection = Random.Range(1, 3);

        // Each pair is a point reflection through the origin: the second call negates both
        // position and velocity, so the two enter from opposite sides and travel in opposite
        // directions on mirrored lines.
        pix.placePattern(343, new Vector2(x, y),  Vector2.right * vx + Vector2.up * vy, rotatedirection, 111);
        pix.placePattern(343, new Vector2(-x, -y),  -Vector2.right * vx - Vector2.up * vy,rotatedirection, 111);
        // Separates the horizontal pair from the vertical pair by 2.65 s.
        yield return new WaitForSeconds(2.65f);
        pix.placePattern(343, new Vector2(x1, y1),  Vector2.right * vx1 + Vector2.up * vy1,rotatedirection, 111);
        pix.placePattern(343, new Vector2(-x1, -y1),  -Vector2.right * vx1 - Vector2.up * vy1,rotatedirection, 111);
        // No wait follows the second pair, so wm.nextWave is called on the same resume as those
        // placements, with 10.0 rather than the 3.0 the SwordsDance waves pass.
        wm.nextWave(10.0f);
    }
}
