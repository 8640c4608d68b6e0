/*
 * Static wave coroutines for the partial A_Waves class. Each one scripts a single wave by calling
 * pix.placePattern at points on or just beyond the play-area edges given by DungeonMaster.xBound
 * and DungeonMaster.yBound. Many pick the edge with two coin flips: the first chooses between the
 * top/bottom pair and the right/left pair, and the second chooses the side. Boss waves first drive
 * DungeonMaster.dm through bossWave, setColorMode, SetBossScale or showBoss, then place a single
 * pattern. Most normal waves end by calling wm.nextWave with a delay, and some read wm.difficult;
 * their WaitForSeconds pauses only take effect when Unity runs them as coroutines.
 */
using UnityEngine;
using System.Collections;

public partial class A_Waves : MonoBehaviour {

    /// <summary>
    /// Spawns ten pattern-168 groups with weapon 140. The loop never yields, so all ten appear in
    /// the same frame, and this coroutine never calls wm.nextWave itself.
    /// </summary>
    static IEnumerator Caltavel_Callescort() {
        int weap = 140;
        int b = 0;

        while (b < 10) {
            // The integer Random.Range excludes its upper bound, so i is 0 or 1: 0 spawns on the
            // top or bottom edge at a random x, and 1 spawns on the right or left edge at a random
            // y.
            int i = Random.Range(0, 2);
            float x; float y; Vector2 dir;
            if (i == 0) {
                x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);

                // i is reused for the side, so exactly one of the two following ifs runs.
                i = Random.Range(0, 2);
                if (i == 0) {
                    y = DungeonMaster.yBound;

                    // The aim points back across the field: on the right half of the top edge both
                    // components are drawn from [-1, .1], so the heading is mostly down-left. For
                    // example, raw (-0.3, -0.4) normalizes to (-0.6, -0.8).
                    if (x > 0) {
                        dir = new Vector2(Random.Range(-1f, .1f), Random.Range(-1f, .1f)).normalized;
                    }
                    else {
                        dir = new Vector2(Random.Range(-0f, 1.1f), Random.Range(-1f, .1f)).normalized;
                    }

                    pix.placePattern(168, new Vector2(x, y),
                        dir, 1, weap);

                }
                if (i == 1) {
                    y = -DungeonMaster.yBound;

                    if (x > 0) {
                        // On the bottom edge the y component is drawn from [0, 1.1], so the
                        // heading is upward; x still turns toward the centre.
                        dir = new Vector2(Random.Range(-1f, .1f), Random.Range(0, 1.1f)).normalized;
                    }
                    else {
                        dir = new Vector2(Random.Range(-0f, 1.1f), Random.Range(0, 1.1f)).normalized;
                    }
                    pix.placePattern(168, new Vector2(x, y),
                        dir, 1, weap);
                }
            }
            else if (i == 1) {
                y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);

                i = Random.Range(0, 2);
                if (i == 0) {
                    x = DungeonMaster.xBound;
                    // On the right edge x is always drawn from [-1, .1], so the heading is
                    // leftward; y turns toward the centre depending on which half the spawn is in.
                    if (y > 0) {
                        dir = new Vector2(Random.Range(-1f, .1f), Random.Range(-1f, .1f)).normalized;
                    }
                    else {
                        dir = new Vector2(Random.Range(-1f, .1f), Random.Range(-0f, 1.1f)).normalized;
                    }
                    pix.placePattern(168, new Vector2(x, y),
                        dir, 1, weap);
                }
                if (i == 1) {
                    x = -DungeonMaster.xBound;

                    if (y > 0) {
                        // On the left edge x is drawn from [0, 1.1], so the heading is rightward.
                        dir = new Vector2(Random.Range(-0f, 1.1f), Random.Range(-1f, .1f)).normalized;
                    }
                    else {
                        dir = new Vector2(Random.Range(-0f, 1.1f), Random.Range(-0f, 1.1f)).normalized;
                    }
                    pix.placePattern(168, new Vector2(x, y),
                        dir, 1, weap);
                }
            }
            b++;
        }
        yield break;
    }

    static IEnumerator Caltavel_Sloth() {
        // The boss wave starts first; pattern 167 follows 3 s later at (0, -7) heading up. This
        // coroutine never calls nextWave.
        DungeonMaster.dm.bossWave(4);
        yield return new WaitForSeconds(3f);
        pix.placePattern(167, new Vector2(0, -7), Vector2.up);
        yield break;
    }

    /// <summary>
    /// Spawns 15 pattern-165 groups 0.5 s apart, then queues the next wave. That gives about 7.5 s
    /// of spawning plus the 1 s nextWave delay.
    /// </summary>
    static IEnumerator Caltavel_DontcollectthisPix() {
        // The heading is (1, 0) on every edge, so this pattern does not turn its groups toward the
        // centre.
        Vector2 dir = new Vector2(1f, 0f);
        int d = 0;
        while (d < 15) {
            int i = Random.Range(0, 2);
            float x; float y;
            if (i == 0) {
                x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);

                i = Random.Range(0, 2);
                if (i == 0) {
                    y = DungeonMaster.yBound;

                    pix.placePattern(165, new Vector2(x, y),
                        dir, 1, 0);
                }
                if (i == 1) {
                    y = -DungeonMaster.yBound;

                    pix.placePattern(165, new Vector2(x, y),
                        dir, 1, 0);
                }
            }
            else if (i == 1) {
                y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);

                i = Random.Range(0, 2);
                if (i == 0) {
                    x = DungeonMaster.xBound;
                    pix.placePattern(165, new Vector2(x, y),
                        dir, 1, 0);
                }
                if (i == 1) {
                    x = -DungeonMaster.xBound;
                    pix.placePattern(165, new Vector2(x, y),
                        dir, 1, 0);
                }
            }
            // The wait comes after each spawn, so the first group appears at once and the last one
            // appears 7 s in.
            yield return new WaitForSeconds(.5f);
            d++;
        }
        wm.nextWave(1f);

        yield break;
    }

    /// <summary>
    /// Six pattern-164 spawns 1.5 s apart, about 9 s in total. It uses the shorter placePattern
    /// call that passes only the heading and 144 after the position.
    /// </summary>
    static IEnumerator Caltavel_Dontshootwhenstill() {
        Vector2 dir = new Vector2(1f, 0f);

        int d = 0;
        while (d < 6) {
            int i = Random.Range(0, 2);
            float x; float y;
            if (i == 0) {
                x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);

                i = Random.Range(0, 2);
                if (i == 0) {
                    y = DungeonMaster.yBound;

                    pix.placePattern(164, new Vector2(x, y),
                        dir, 144);
                }
                if (i == 1) {
                    y = -DungeonMaster.yBound;

                    pix.placePattern(164, new Vector2(x, y),
                        dir, 144);
                }
            }
            else if (i == 1) {
                y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);

                i = Random.Range(0, 2);
                if (i == 0) {
                    x = DungeonMaster.xBound;
                    pix.placePattern(164, new Vector2(x, y),
                        dir, 144);
                }
                if (i == 1) {
                    x = -DungeonMaster.xBound;
                    pix.placePattern(164, new Vector2(x, y),
                        dir, 144);
                }
            }
            yield return new WaitForSeconds(1.5F);
            d++;
        }
        wm.nextWave(1f);

        yield break;
    }

    /// <summary>
    /// Ten pattern-163 groups with weapon 143, all in one frame because the loop does not yield.
    /// </summary>
    static IEnumerator Caltavel_Areyouclose() {
        Vector2 dir = new Vector2(1f, 0f);
        int weap = 143;
        int d = 0;
        while (d < 10) {
            int i = Random.Range(0, 2);
            float x; float y;
            if (i == 0) {
                x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);

                i = Random.Range(0, 2);
                if (i == 0) {
                    // The spawn point is pushed 2 units past the edge, so these groups start
                    // off-screen.
                    y = DungeonMaster.yBound + 2f;

                    pix.placePattern(163, new Vector2(x, y),
                        dir, 1, 1, weap);
                }
                if (i == 1) {
                    y = -DungeonMaster.yBound - 2f;

                    pix.placePattern(163, new Vector2(x, y),
                        dir, 1, 1, weap);
                }
            }
            else if (i == 1) {
                y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);

                i = Random.Range(0, 2);
                if (i == 0) {
                    x = DungeonMaster.xBound + 2f;
                    pix.placePattern(163, new Vector2(x, y),
                        dir, 1, 1, weap);
                }
                if (i == 1) {
                    x = -DungeonMaster.xBound - 2f;
                    pix.placePattern(163, new Vector2(x, y),
                        dir, 1, 1, weap);
                }
            }
            d++;
        }
        // nextWave is called straight after spawning, so the 10 s delay is the whole time this
        // wave gets.
        wm.nextWave(10f);
        yield break;
    }

    /// <summary>
    /// Same spawn and aim layout as Caltavel_Callescort, but with pattern 162, a weapon that
    /// depends on difficulty, and nextWave(10f).
    /// </summary>
    static IEnumerator Caltavel_TotheBeat() {
        int weap = 140;

        // Difficulties 1 and 2 use weapon 140. Every other value, including 0 or anything above 4,
        // falls through to 141, so the initial 140 is always overwritten.
        if (wm.difficult == 1 || wm.difficult == 2) {
            weap = 140;
        }
        else if (wm.difficult == 3 || wm.difficult == 4) {
            weap = 141;
        }
        else {
            weap = 141;
        }

        int b = 0;
        // The loop has no yield, so all ten pattern-162 groups appear in the same frame.
        while (b < 10) {
            int i = Random.Range(0, 2);
            float x; float y; Vector2 dir;
            if (i == 0) {
                x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);

                i = Random.Range(0, 2);
                if (i == 0) {
                    y = DungeonMaster.yBound;

                    if (x > 0) {
                        dir = new Vector2(Random.Range(-1f, .1f), Random.Range(-1f, .1f)).normalized;
                    }
                    else {
                        dir = new Vector2(Random.Range(-0f, 1.1f), Random.Range(-1f, .1f)).normalized;
                    }

                    pix.placePattern(162, new Vector2(x, y),
                        dir, 1, 1, weap);

                }
                if (i == 1) {
                    y = -DungeonMaster.yBound;

                    if (x > 0) {
                        dir = new Vector2(Random.Range(-1f, .1f), Random.Range(0, 1.1f)).normalized;
                    }
                    else {
                        dir = new Vector2(Random.Range(-0f, 1.1f), Random.Range(0, 1.1f)).normalized;
                    }
                    pix.placePattern(162, new Vector2(x, y),
                        dir, 1, 1, weap);
                }
            }
            else if (i == 1) {
                y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);

                i = Random.Range(0, 2);
                if (i == 0) {
                    x = DungeonMaster.xBound;
                    if (y > 0) {
                        dir = new Vector2(Random.Range(-1f, .1f), Random.Range(-1f, .1f)).normalized;
                    }
                    else {
                        dir = new Vector2(Random.Range(-1f, .1f), Random.Range(-0f, 1.1f)).normalized;
                    }
                    pix.placePattern(162, new Vector2(x, y),
                        dir, 1, 1, weap);
                }
                if (i == 1) {
                    x = -DungeonMaster.xBound;

                    if (y > 0) {
                        dir = new Vector2(Random.Range(-0f, 1.1f), Random.Range(-1f, .1f)).normalized;
                    }
                    else {
                        dir = new Vector2(Random.Range(-0f, 1.1f), Random.Range(-0f, 1.1f)).normalized;
                    }
                    pix.placePattern(162, new Vector2(x, y),
                        dir, 1, 1, weap);
                }
            }
            b++;
        }
        wm.nextWave(10f);
        yield break;
    }

    static IEnumerator Caltavel_Leavebehind() {
        // Multiplies the unit heading, so each group starts with speed 3.5 along a random inward
        // direction.
        float spd = 3.5f;
        int b = 0;

        while (b < 10) {
            // Chosen again for each group. Random.Range(0, wm.difficult) is 0 with odds
            // 1/difficult, giving weapon 424, and otherwise gives 139. At difficulty 1 it is
            // always 424; at difficulty 3 it is 424 one time in three.
            int weap = Random.Range(0, wm.difficult);
            if (weap == 0) {
                weap = 424;
            }
            else {
                weap = 139;
            }
            int i = Random.Range(0, 2);
            float x; float y; Vector2 dir;
            if (i == 0) {
                x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);

                i = Random.Range(0, 2);
                if (i == 0) {
                    y = DungeonMaster.yBound;

                    if (x > 0) {
                        dir = new Vector2(Random.Range(-1f, .1f), Random.Range(-1f, .1f)).normalized;
                    }
                    else {
                        dir = new Vector2(Random.Range(-0f, 1.1f), Random.Range(-1f, .1f)).normalized;
                    }

                    // dir is normalized, so dir * spd has length 3.5; e.g. (-0.6, -0.8) becomes
                    // (-2.1, -2.8).
                    pix.placePattern(160, new Vector2(x, y),
                        dir * spd, 1, 1, weap);

                }
                if (i == 1) {
                    y = -DungeonMaster.yBound;

                    if (x > 0) {
                        dir = new Vector2(Random.Range(-1f, .1f), Random.Range(0, 1.1f)).normalized;
                    }
                    else {
                        dir = new Vector2(Random.Range(-0f, 1.1f), Random.Range(0, 1.1f)).normalized;
                    }
                    pix.placePattern(160, new Vector2(x, y),
                        dir * spd, 1, 1, weap);
                }
            }
            else if (i == 1) {
                y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);

                i = Random.Range(0, 2);
                if (i == 0) {
                    x = DungeonMaster.xBound;
                    if (y > 0) {
                        dir = new Vector2(Random.Range(-1f, .1f), Random.Range(-1f, .1f)).normalized;
                    }
                    else {
                        dir = new Vector2(Random.Range(-1f, .1f), Random.Range(-0f, 1.1f)).normalized;
                    }
                    pix.placePattern(160, new Vector2(x, y),
                        dir * spd, 1, 1, weap);
                }
                if (i == 1) {
                    x = -DungeonMaster.xBound;

                    if (y > 0) {
                        dir = new Vector2(Random.Range(-0f, 1.1f), Random.Range(-1f, .1f)).normalized;
                    }
                    else {
                        dir = new Vector2(Random.Range(-0f, 1.1f), Random.Range(-0f, 1.1f)).normalized;
                    }
                    pix.placePattern(160, new Vector2(x, y),
                        dir * spd, 1, 1, weap);
                }
            }
            // Ten spawns 1.5 s apart: the last appears 13.5 s in, the loop ends at 15 s, and the
            // next wave follows 0.5 s later.
            yield return new WaitForSeconds(1.5f);
            b++;
        }
        wm.nextWave(.5f);
        yield break;
    }

    static IEnumerator Caltavel_TheNuke() {
        // The colour mode is set before the boss wave starts, and pattern 159 is placed 3 s later.
        DungeonMaster.dm.setColorMode(26, false);
        DungeonMaster.dm.bossWave(0);
        yield return new WaitForSeconds(3f);
        // Vector2.up is used as the position (0, 1), and Vector2.zero as the heading, so the
        // pattern starts stationary there.
        pix.placePattern(159, Vector2.up, Vector2.zero);
        yield break;
    }

    static IEnumerator Caltavel_TheRainbow() {
        // Timeline: boss wave 2 starts at once; at 3 s colour mode 24 is set and pattern 158
        // appears at (0, 1); at 5 s boss 7 is shown.
        DungeonMaster.dm.bossWave(2);

        yield return new WaitForSeconds(3f);

        DungeonMaster.dm.setColorMode(24, false);

        pix.placePattern(158, Vector2.up, Vector2.zero);

        yield return new WaitForSeconds(2f);

        DungeonMaster.dm.showBoss(7);

        yield break;
    }

    static IEnumerator Caltavel_TheGrid() {
        // Scale and colour mode are set before bossWave(0). Pattern 157 appears at 1.5 s and boss
        // 6 is shown at 3.5 s.
        DungeonMaster.dm.SetBossScale(103f);

        DungeonMaster.dm.setColorMode(17, false);

        DungeonMaster.dm.bossWave(0);
        yield return new WaitForSeconds(1.5f);


        pix.placePattern(157, Vector2.up, Vector2.zero);

        yield return new WaitForSeconds(2f);

        DungeonMaster.dm.showBoss(6);

        yield break;
    }

    static IEnumerator Caltavel_MirrorBoss2() {
        // Places pattern 156 at (0, -6) heading up, and ends in the same frame.
        pix.placePattern(156, new Vector2(0, -6), Vector2.up);
        yield break;
    }

    static IEnumerator Caltavel_MirrorBoss1() {


        // Pattern 154 is placed at (0, -6) heading up before the timed loop starts.
        pix.placePattern(154, new Vector2(0, -6), Vector2.up);
        int f = 0;
        // Twenty pattern-155 spawns with weapon 103, one every 2.5 s, so the coroutine runs about
        // 50 s and never calls nextWave.
        while (f < 20) {
            int i = Random.Range(0, 2);
            float x; float y; Vector2 dir;
            if (i == 0) {
                x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);

                i = Random.Range(0, 2);
                if (i == 0) {
                    y = DungeonMaster.yBound;

                    // Each group heads straight in, perpendicular to its edge: down from the top,
                    // up from the bottom, left from the right and right from the left.
                    dir = -Vector2.up;

                    pix.placePattern(155, new Vector3(x, y), dir, 1, 1, 103);
                }
                if (i == 1) {
                    y = -DungeonMaster.yBound;

                    dir = Vector2.up;

                    pix.placePattern(155, new Vector3(x, y), dir, 1, 1, 103);
                }
            }
            else if (i == 1) {
                y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);

                i = Random.Range(0, 2);
                if (i == 0) {
                    x = DungeonMaster.xBound;

                    dir = -Vector2.right;

                    pix.placePattern(155, new Vector3(x, y), dir, 1, 1, 103);
                }
                if (i == 1) {
                    x = -DungeonMaster.xBound;

                    dir = Vector2.right;

                    pix.placePattern(155, new Vector3(x, y), dir, 1, 1, 103);
                }
            }
            yield return new WaitForSeconds(2.5f);
            f++;
        }

        yield break;

    }

    static IEnumerator CaltavelTester() {
        // Places one pattern-153 group at (-7, 0) heading right, then queues the next wave after 5
        // s.
        pix.placePattern(153, new Vector2(-7, 0), Vector2.right, 1, 400);
        wm.nextWave(5f);
        yield break;
    }

    static IEnumerator Caltavel_HrandomExs() {
        // The opening pair is point-mirrored through the origin, with both the position and the
        // heading negated. If i is 0 it comes from bottom-right and top-left; if i is 1 it comes
        // from top-right and bottom-left.
        int i = Random.Range(0, 2);
        // Headings are not normalized, so each diagonal speed is sqrt(vx² + vy²), between about
        // 1.13 and 2.12.
        float vx = Random.Range(0.8f, 1.5f);
        float vy = Random.Range(0.8f, 1.5f);

        if (i == 0) {
            // rand scales the x coordinate by 0.8 to 1.2, so a start point can sit up to 20%
            // inside or outside the side edges. y is always 1 unit past the top or bottom edge.
            float rand = Random.Range(0.8f, 1.2f);
            pix.placePattern(152, new Vector2(DungeonMaster.xBound * rand, -DungeonMaster.yBound - 1),
                Vector2.up * vy - Vector2.right * vx, 1, 3, 1);
            pix.placePattern(152, new Vector2(-DungeonMaster.xBound * rand, DungeonMaster.yBound + 1),
                -Vector2.up * vy + Vector2.right * vx, 1, 3, 1);
        }
        if (i == 1) {
            float rand = Random.Range(0.8f, 1.2f);
            pix.placePattern(152, new Vector2(DungeonMaster.xBound * rand, DungeonMaster.yBound + 1),
                -Vector2.up * vy - Vector2.right * vx, 1, 3, 1);
            pix.placePattern(152, new Vector2(-DungeonMaster.xBound * rand, -DungeonMaster.yBound - 1),
                Vector2.up * vy + Vector2.right * vx, 1, 3, 1);
        }

        // The 2 s pause separates the opening pair from the two random rounds.
        yield return new WaitForSeconds(2f);

        int a = 0;
        // Two rounds, each picking one of eight mirrored pairs. Each wait runs after its round, so
        // the wave lasts 2 + 2 × 2 = 6 s before nextWave(4).
        while (a < 2) {
            int b = Random.Range(0, 8);
            // y in [0.5, 4.1] and x in [0.5, 6.1] set offsets from the centre lines. The fixed
            // coordinates ±10, ±9 and ±8 are used instead of the bounds.
            float y = Random.Range(0.5f, 4.1f);
            float x = Random.Range(0.5f, 6.1f);

            // Cases 0 and 1 send horizontal pairs at speed 2 along rows y and -y from opposite
            // sides. As in every case, the second group is the first with position and heading
            // negated.
            if (b == 0) {
                pix.placePattern(152, new Vector2(-10, y),
                    Vector2.right * 2, 1, 3, 1);
                pix.placePattern(152, new Vector2(10, -y),
                    -Vector2.right * 2, 1, 3, 1);
            }
            if (b == 1) {
                pix.placePattern(152, new Vector2(10, y),
                    -Vector2.right * 2, 1, 3, 1);
                pix.placePattern(152, new Vector2(-10, -y),
                    Vector2.right * 2, 1, 3, 1);
            }
            if (b == 2) {
                // Cases 2 and 3 drop vertical pairs at speed 1.5 from y = ±8.
                pix.placePattern(152, new Vector2(-x, 8),
                    -Vector2.up * 1.5f, 1, 3, 1);
                pix.placePattern(152, new Vector2(x, -8),
                    Vector2.up * 1.5f, 1, 3, 1);
            }
            if (b == 3) {
                pix.placePattern(152, new Vector2(x, 8),
                    -Vector2.up * 1.5f, 1, 3, 1);
                pix.placePattern(152, new Vector2(-x, -8),
                    Vector2.up * 1.5f, 1, 3, 1);
            }
            if (b == 4) {
                // Cases 4 and 5 start at y = ±9 and head steeply: the heading (-1, 2) moves two
                // units up for each unit left.
                pix.placePattern(152, new Vector2(x, -9),
                    -Vector2.right + Vector2.up * 2, 1, 3, 1);
                pix.placePattern(152, new Vector2(-x, 9),
                    Vector2.right - Vector2.up * 2, 1, 3, 1);
            }
            if (b == 5) {
                pix.placePattern(152, new Vector2(-x, -9),
                    Vector2.right + Vector2.up * 2, 1, 3, 1);
                pix.placePattern(152, new Vector2(x, 9),
                    -Vector2.right - Vector2.up * 2, 1, 3, 1);
            }
            if (b == 6) {
                // Cases 6 and 7 enter from x = ±10 on shallow diagonals, e.g. (2, -1).
                pix.placePattern(152, new Vector2(-10, y),
                    Vector2.right * 2 - Vector2.up, 1, 3, 1);
                pix.placePattern(152, new Vector2(10, -y),
                    -Vector2.right * 2 + Vector2.up, 1, 3, 1);
            }
            if (b == 7) {
                pix.placePattern(152, new Vector2(10, y),
                    -Vector2.right * 2 - Vector2.up, 1, 3, 1);
                pix.placePattern(152, new Vector2(-10, -y),
                    Vector2.right * 2 + Vector2.up, 1, 3, 1);
            }
            yield return new WaitForSeconds(2f);
            a++;
        }

        wm.nextWave(4);
        yield break;
    }

    static IEnumerator Ezmodegrey() {
        // The integer range gives 6, 7 or 8, and the loop runs a from 1 to randomizer - 1, so 5 to
        // 7 groups spawn, all in the same frame.
        int randomizer = Random.Range(6, 9);
        for (int a = 1; a < randomizer; a++) {
            // i in 0..3 picks the right, left, top or bottom edge; the other coordinate is drawn
            // across that edge.
            int i = Random.Range(0, 4);

            Vector2 randompos;
            float x; float y;
            if (i == 0) {
                x = DungeonMaster.xBound;
                y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
            }
            else if (i == 1) {
                x = -DungeonMaster.xBound;
                y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
            }
            else if (i == 2) {
                y = DungeonMaster.yBound;
                x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
            }
            else {
                y = -DungeonMaster.yBound;
                x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
            }
            randompos = new Vector2(x, y);
         
            // The loop counter a is passed as the fourth argument, so the spawns get 1, 2, 3 and
            // so on in order, all heading right.
            pix.placePattern(151, randompos, Vector2.right, a);
        }
        // Queues the next wave 1 s after the batch.
        wm.nextWave(1f);
        yield break;
    }

    static IEnumerator test() {
        // lonePix.spawn returns an Enemy that is configured with setMVs before activate is called
        // on it.
        Enemy e = lonePix.spawn(5, new Vector2(-8, 0), Vector2.right, 103, 0);
        e.setMVs(10, 4f);
        e.activate();
        // The second enemy reuses e and is placed 0.25 units right of the first, at (-7.75, 0),
        // with zero heading.
        e = lonePix.spawn(6, new Vector2(-8+.25f, 0), Vector2.zero, 0, 117, 2f);
        e.activate();
        yield break;
    }
}
