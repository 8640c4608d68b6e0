/*
 * Defines coroutines of D_Waves that each pick a random layout, place patterns through
 * pix.placePattern or spawn Enemy objects through pix.lonePix.spawn, and end by calling
 * wm.nextWave with a delay. Variants are chosen with Unity's Random.Range, whose int overload
 * excludes the upper bound, so Random.Range(0, 8) gives 0 to 7 and exactly one branch of an
 * eight-way if chain runs. Most placements come in pairs reflected through the origin, where the
 * second position and vector are the negation of the first. Pauses come from yielding
 * WaitForSeconds, so calls after a yield run only that many seconds later, once Unity is advancing
 * the iterator as a coroutine. The methods keep no local state between calls; every effect goes
 * through pix and wm.
 */
using UnityEngine;
using System.Collections;

public partial class D_Waves : MonoBehaviour {

    /// <summary>
    /// Runs two independent random choices in sequence: an immediate mirrored pair of pattern 327,
    /// then one of eight timed sequences of pattern 321. It calls wm.nextWave(6f) only after all
    /// its waits have passed, which is 2 seconds for rand2 0 to 3 and 3 seconds for rand2 4 to 7.
    /// </summary>
    private static IEnumerator DRolling() {
        // Example: rand 0 places (10,-2.5) with vector (-1.5,0) and (-10,2.5) with (1.5,0), which
        // is the same placement negated. Cases 4 and 5 add a unit vertical part to the 1.5
        // horizontal one, so their vectors are steeper than 45 degrees only on the y side when the
        // x part is smaller, here (1.5,1).
        int rand = Random.Range(0, 8);
        if (rand == 0) {
            pix.placePattern(327, new Vector3(10, -2.5f), -Vector2.right * 1.5f, 1,7,111, 2f);
            pix.placePattern(327, new Vector3(-10, 2.5f), Vector2.right * 1.5f, 1,7,111, 2f);
        }
        if (rand == 1) {
            pix.placePattern(327, new Vector3(10, 2.5f), -Vector2.right * 1.5f, 1,7,111, 2f);
            pix.placePattern(327, new Vector3(-10, -2.5f), Vector2.right * 1.5f, 1,7,111, 2f);
        }
        if (rand == 2) {
            pix.placePattern(327, new Vector3(-2, 7), -Vector2.up, 1,7,111, 2f);
            pix.placePattern(327, new Vector3(2, -7), Vector2.up, 1,7,111, 2f);
        }
        if (rand == 3) {
            pix.placePattern(327, new Vector3(2, 7), -Vector2.up, 1,7,111, 2f);
            pix.placePattern(327, new Vector3(-2, -7), Vector2.up, 1,7,111, 2f);
        }
        if (rand == 4) {
            pix.placePattern(327, new Vector3(-10, -5), Vector2.right * 1.5f + Vector2.up, 1,7,111, 2f);
            pix.placePattern(327, new Vector3(10, 5), -Vector2.right * 1.5f - Vector2.up, 1,7,111, 2f);
        }
        if (rand == 5) {
            pix.placePattern(327, new Vector3(10, -5), -Vector2.right * 1.5f + Vector2.up, 1,7,111, 2f);
            pix.placePattern(327, new Vector3(-10, 5), Vector2.right * 1.5f - Vector2.up, 1,7,111, 2f);
        }
        if (rand == 6) {
            pix.placePattern(327, new Vector3(8, 7), -Vector2.right - Vector2.up, 1,7,111, 2f);
            pix.placePattern(327, new Vector3(-8, -7), Vector2.right + Vector2.up, 1,7,111, 2f);
        }
        if (rand == 7) {
            pix.placePattern(327, new Vector3(8, -7), -Vector2.right + Vector2.up, 1,7,111, 2f);
            pix.placePattern(327, new Vector3(-8, 7), Vector2.right - Vector2.up, 1,7,111, 2f);
        }

        // Chosen independently of rand, so any of the 64 combinations can occur. Each case places
        // two volleys 2 seconds apart, and the second volley passes 108 instead of 111 as the last
        // argument.
        int rand2 = Random.Range(0, 8);
        if (rand2 == 0) {
            pix.placePattern(321, new Vector3(5, -9), Vector2.up, 1, 7, 111);
            pix.placePattern(321, new Vector3(-5, 9), -Vector2.up, 1, 7, 111);
            yield return new WaitForSeconds(2f);
            pix.placePattern(321, new Vector3(10, -4), -Vector2.right, 1, 7, 108);
            pix.placePattern(321, new Vector3(-10, 4), Vector2.right, 1, 7, 108);
        }
        if (rand2 == 1) {
            pix.placePattern(321, new Vector3(-5, -9), Vector2.up, 1, 7, 111);
            pix.placePattern(321, new Vector3(5, 9), -Vector2.up, 1, 7, 111);
            yield return new WaitForSeconds(2f);
            pix.placePattern(321, new Vector3(10, 4), -Vector2.right, 1, 7, 108);
            pix.placePattern(321, new Vector3(-10, -4), Vector2.right, 1, 7, 108);
        }
        if (rand2 == 2) {
            pix.placePattern(321, new Vector3(10, -4), -Vector2.right, 1, 7, 111);
            pix.placePattern(321, new Vector3(-10, 4), Vector2.right, 1, 7, 111);
            yield return new WaitForSeconds(2f);
            pix.placePattern(321, new Vector3(-5, -9), Vector2.up, 1, 7, 108);
            pix.placePattern(321, new Vector3(5, 9), -Vector2.up, 1, 7, 108);
        }
        if (rand2 == 3) {
            pix.placePattern(321, new Vector3(10, 4), -Vector2.right, 1, 7, 111);
            pix.placePattern(321, new Vector3(-10, -4), Vector2.right, 1, 7, 111);
            yield return new WaitForSeconds(2f);
            pix.placePattern(321, new Vector3(5, -9), Vector2.up, 1, 7, 108);
            pix.placePattern(321, new Vector3(-5, 9), -Vector2.up, 1, 7, 108);
        }
        if (rand2 == 4) {
            // Cases 4 to 7 start with an extra 1-second pause before their first volley.
            yield return new WaitForSeconds(1f);
            pix.placePattern(321, new Vector3(9, 7), -Vector2.right - Vector2.up, 1, 7, 111);
            pix.placePattern(321, new Vector3(-9, -7), Vector2.right + Vector2.up, 1, 7, 111);
            yield return new WaitForSeconds(2f);
            pix.placePattern(321, new Vector3(5, -9), Vector2.up, 1, 7, 108);
            pix.placePattern(321, new Vector3(-5, 9), -Vector2.up, 1, 7, 108);
        }
        if (rand2 == 5) {
            yield return new WaitForSeconds(1f);
            pix.placePattern(321, new Vector3(-9, 7), Vector2.right - Vector2.up, 1, 7, 111);
            pix.placePattern(321, new Vector3(9, -7), -Vector2.right + Vector2.up, 1, 7, 111);
            yield return new WaitForSeconds(2f);
            pix.placePattern(321, new Vector3(5, -9), Vector2.up, 1, 7, 108);
            pix.placePattern(321, new Vector3(-5, 9), -Vector2.up, 1, 7, 108);
        }
        // Unlike cases 0 to 5, cases 6 and 7 are not point-mirrored: case 6 places both diagonals
        // from the top corners (y = 7) and then both verticals from the bottom (y = -9), and case
        // 7 does the reverse.
        if (rand2 == 6) {
            yield return new WaitForSeconds(1f);
            pix.placePattern(321, new Vector3(9, 7), -Vector2.right - Vector2.up, 1, 7, 111);
            pix.placePattern(321, new Vector3(-9, 7), Vector2.right - Vector2.up, 1, 7, 111);
            yield return new WaitForSeconds(2f);
            pix.placePattern(321, new Vector3(5, -9), Vector2.up, 1, 7, 108);
            pix.placePattern(321, new Vector3(-5, -9), Vector2.up, 1, 7, 108);
        }
        if (rand2 == 7) {
            yield return new WaitForSeconds(1f);
            pix.placePattern(321, new Vector3(-9, -7), Vector2.right + Vector2.up, 1, 7, 111);
            pix.placePattern(321, new Vector3(9, -7), -Vector2.right + Vector2.up, 1, 7, 111);
            yield return new WaitForSeconds(2f);
            pix.placePattern(321, new Vector3(5, 9), -Vector2.up, 1, 7, 108);
            pix.placePattern(321, new Vector3(-5, 9), -Vector2.up, 1, 7, 108);
        }

        // Reached only after the waits of the chosen rand2 case, so the delay given here counts
        // from the end of the last volley.
        wm.nextWave(6f);
    }
    /// <summary>
    /// Same eight mirrored layouts as the first block of DRolling but with pattern 330, horizontal
    /// speed 1.3 instead of 1.5, a plain unit diagonal in cases 4 and 5, and the diagonal scaled by
    /// 0.8 in cases 6 and 7. Nothing is yielded before wm.nextWave(5f), so all placement happens in
    /// the first step of the coroutine.
    /// </summary>
    private static IEnumerator DStarMines() {
        int rand = Random.Range(0, 8);
        if (rand == 0) {
            pix.placePattern(330, new Vector3(10, -2.5f), -Vector2.right * 1.3f, 1, 7, 111, 2f);
            pix.placePattern(330, new Vector3(-10, 2.5f), Vector2.right * 1.3f, 1, 7, 111, 2f);
        }
        if (rand == 1) {
            pix.placePattern(330, new Vector3(10, 2.5f), -Vector2.right * 1.3f, 1, 7, 111, 2f);
            pix.placePattern(330, new Vector3(-10, -2.5f), Vector2.right * 1.3f, 1, 7, 111, 2f);
        }
        if (rand == 2) {
            pix.placePattern(330, new Vector3(-2, 7), -Vector2.up, 1, 7, 111, 2f);
            pix.placePattern(330, new Vector3(2, -7), Vector2.up, 1, 7, 111, 2f);
        }
        if (rand == 3) {
            pix.placePattern(330, new Vector3(2, 7), -Vector2.up, 1, 7, 111, 2f);
            pix.placePattern(330, new Vector3(-2, -7), Vector2.up, 1, 7, 111, 2f);
        }
        if (rand == 4) {
            pix.placePattern(330, new Vector3(-10, -5), Vector2.right + Vector2.up, 1, 7, 111, 2f);
            pix.placePattern(330, new Vector3(10, 5), -Vector2.right - Vector2.up, 1, 7, 111, 2f);
        }
        if (rand == 5) {
            pix.placePattern(330, new Vector3(10, -5), -Vector2.right + Vector2.up, 1, 7, 111, 2f);
            pix.placePattern(330, new Vector3(-10, 5), Vector2.right - Vector2.up, 1, 7, 111, 2f);
        }
        if (rand == 6) {
            // Vector (-0.8,-0.8) has length about 1.13, against about 1.41 for the unscaled
            // diagonal in cases 4 and 5.
            pix.placePattern(330, new Vector3(8, 7), -Vector2.right * 0.8f - Vector2.up * 0.8f, 1,7,111, 2f);
            pix.placePattern(330, new Vector3(-8, -7), Vector2.right * 0.8f + Vector2.up * 0.8f, 1,7,111, 2f);
        }
        if (rand == 7) {
            pix.placePattern(330, new Vector3(8, -7), -Vector2.right * 0.8f + Vector2.up * 0.8f, 1,7,111, 2f);
            pix.placePattern(330, new Vector3(-8, 7), Vector2.right * 0.8f - Vector2.up * 0.8f, 1,7,111, 2f);
        }
        wm.nextWave(5f);
        yield break;
    }
    /// <summary>
    /// Places four rounds of four pattern 218 placements, 0.5 seconds apart (2 seconds in all),
    /// then one pattern 331 placement from a random edge or corner, then calls wm.nextWave(7f).
    /// </summary>
    private static IEnumerator DbuzzWheel() {
        for (int n = 0; n < 4; n++) {
            int rand = Random.Range(0, 4);
            // The zero initializers are needed because C# cannot prove that the separate if blocks
            // assign these variables; since rand is always 0 to 3, one block always overwrites
            // them.
            float x1=0, x2=0, y1=0, y2=0;
            if (rand == 0) {
                // Int overload: y1 is 0, 1 or 2, and x2 copies it. Example: y1 = 2 gives (9.5,2)
                // with (-1.2,0), (-9.5,-2) with (1.2,0), (2,7) with (0,-1) and (-2,-7) with (0,1).
                y1 = Random.Range(0, 3);
                x1 = 9.5f;
                y2 = 7;
                x2 = y1;
            }
            if (rand == 1) {
                y1 = -Random.Range(0, 3);
                x1 = 9.5f;
                y2 = 8;
                x2 = y1;
            }
            if (rand == 2) {
                // Float overload, so both ends are inclusive: y1 lies in [2, 4.5] and x2 in [4,
                // 6.1].
                y1 = Random.Range(2f, 4.5f);
                x1 = 9.5f;
                y2 = 8;
                x2 = Random.Range(4f, 6.1f);
            }
            if (rand == 3) {
                y1 = -Random.Range(3f, 7.1f);
                x1 = 9.5f;
                y2 = 8;
                x2 = -Random.Range(5f, 7.1f);
            }
            // The four placements form two origin-mirrored pairs, one starting from the left and
            // right edges and one from the top and bottom.
            pix.placePattern(218, new Vector2(x1, y1), -Vector2.right * 1.2f, 1, 3, 1);
            pix.placePattern(218, new Vector2(-x1, -y1), Vector2.right * 1.2f, 1, 3, 1);
            pix.placePattern(218, new Vector2(x2, y2), -Vector2.up, 1, 3, 1);
            pix.placePattern(218, new Vector2(-x2, -y2), Vector2.up, 1, 3, 1);
            yield return new WaitForSeconds(0.5f);
        }

        // Each case starts pattern 331 at an edge midpoint or corner, with a vector pointing back
        // across the origin. Horizontal vectors have length 3 and vertical ones 2, while the
        // diagonals (1,1) times 1.6 have length about 2.26.
        int rand2 = Random.Range(0, 8);
        if (rand2 == 0) {
            pix.placePattern(331, new Vector3(-9,0), Vector2.right * 3, 4, 8, 6);
        }
        if (rand2 == 1) {
            pix.placePattern(331, new Vector3(9, 0), -Vector2.right * 3, 4, 8, 6);
        }
        if (rand2 == 2) {
            pix.placePattern(331, new Vector3(0, -8), Vector2.up * 2, 4, 8, 6);
        }
            if (rand2 == 3) {
            pix.placePattern(331, new Vector3(0, 8), -Vector2.up * 2, 4, 8, 6);
        }
        if (rand2 == 4) {
            pix.placePattern(331, new Vector3(-9, -8), (Vector2.right + Vector2.up) * 1.6f, 4, 8, 6);
        }
        if (rand2 == 5) {
            pix.placePattern(331, new Vector3(9, 8), (-Vector2.right - Vector2.up) * 1.6f, 4, 8, 6);
        }
        if (rand2 == 6) {
            pix.placePattern(331, new Vector3(-9, 8), (Vector2.right - Vector2.up) * 1.6f, 4, 8, 6);
        }
        if (rand2 == 7) {
            pix.placePattern(331, new Vector3(9, -8), (-Vector2.right + Vector2.up) * 1.6f, 4, 8, 6);
        }

        wm.nextWave(7f);
    }
    /// <summary>
    /// Same building blocks as DbuzzWheel in the opposite order: the single pattern 331 placement
    /// comes first, with shorter vectors (2, 1.5 and an unscaled diagonal of length about 1.41),
    /// then six rounds of pattern 218 are placed over 3 seconds before wm.nextWave(6f).
    /// </summary>
    private static IEnumerator DbuzzWheelsides() {
        int rand2 = Random.Range(0, 8);
        if (rand2 == 0) {
            pix.placePattern(331, new Vector3(-9, 0), Vector2.right * 2, 4, 8, 6);
        }
        if (rand2 == 1) {
            pix.placePattern(331, new Vector3(9, 0), -Vector2.right * 2, 4, 8, 6);
        }
        if (rand2 == 2) {
            pix.placePattern(331, new Vector3(0, -8), Vector2.up * 1.5f, 4, 8, 6);
        }
        if (rand2 == 3) {
            pix.placePattern(331, new Vector3(0, 8), -Vector2.up * 1.5f, 4, 8, 6);
        }
        if (rand2 == 4) {
            pix.placePattern(331, new Vector3(-9, -8), (Vector2.right + Vector2.up), 4, 8, 6);
        }
        if (rand2 == 5) {
            pix.placePattern(331, new Vector3(9, 8), (-Vector2.right - Vector2.up), 4, 8, 6);
        }
        if (rand2 == 6) {
            pix.placePattern(331, new Vector3(-9, 8), (Vector2.right - Vector2.up), 4, 8, 6);
        }
        if (rand2 == 7) {
            pix.placePattern(331, new Vector3(9, -8), (-Vector2.right + Vector2.up), 4, 8, 6);
        }

        for (int n = 0; n < 6; n++) {
            // Gives only 2 or 3, so every round uses one of the two off-centre layouts. In case 3
            // both offsets are negated, and the mirrored pair then puts the horizontal placements
            // below and above centre the other way round.
            int rand = Random.Range(2, 4);
            float x1 = 0, x2 = 0, y1 = 0, y2 = 0;
            if (rand == 2) {
                y1 = Random.Range(2.5f, 4.8f);
                x1 = 9.5f;
                y2 = 8;
                x2 = Random.Range(4f, 7.5f);
            }
            if (rand == 3) {
                y1 = -Random.Range(2.5f, 4.8f);
                x1 = 9.5f;
                y2 = 8;
                x2 = -Random.Range(4f, 7.5f);
            }
            pix.placePattern(218, new Vector2(x1, y1), -Vector2.right * 1.2f, 1, 3, 1);
            pix.placePattern(218, new Vector2(-x1, -y1), Vector2.right * 1.2f, 1, 3, 1);
            pix.placePattern(218, new Vector2(x2, y2), -Vector2.up, 1, 3, 1);
            pix.placePattern(218, new Vector2(-x2, -y2), Vector2.up, 1, 3, 1);
            yield return new WaitForSeconds(0.5f);
        }

        wm.nextWave(6f);
    }
    /// <summary>
    /// Places one mirrored pair of pattern 332, using the same eight layouts as DRolling with
    /// vertical speed 1.2, and at once spawns two Enemy objects at opposite corners (7.5,5) and
    /// (-7.5,-5). Nothing is yielded, so wm.nextWave(3f) is called in the same step.
    /// </summary>
    private static IEnumerator DgreyWave1() {
        int rand = Random.Range(0, 8);
        if (rand == 0) { 
            pix.placePattern(332, new Vector3(10, -2.5f), -Vector2.right * 1.7f, 1, 7, 111, 2f);
            pix.placePattern(332, new Vector3(-10, 2.5f), Vector2.right * 1.7f, 1, 7, 111, 2f);
        }
        if (rand == 1) {
            pix.placePattern(332, new Vector3(10, 2.5f), -Vector2.right * 1.7f, 1, 7, 111, 2f);
            pix.placePattern(332, new Vector3(-10, -2.5f), Vector2.right * 1.7f, 1, 7, 111, 2f);
        }
        if (rand == 2) {
            pix.placePattern(332, new Vector3(-2, 7), -Vector2.up * 1.2f, 1, 7, 111, 2f);
            pix.placePattern(332, new Vector3(2, -7), Vector2.up * 1.2f, 1, 7, 111, 2f);
        }
        if (rand == 3) {
            pix.placePattern(332, new Vector3(2, 7), -Vector2.up * 1.2f, 1, 7, 111, 2f);
            pix.placePattern(332, new Vector3(-2, -7), Vector2.up * 1.2f, 1, 7, 111, 2f);
        }
        if (rand == 4) {
            pix.placePattern(332, new Vector3(-10, -5), Vector2.right * 1.5f + Vector2.up, 1, 7, 111, 2f);
            pix.placePattern(332, new Vector3(10, 5), -Vector2.right * 1.5f - Vector2.up, 1, 7, 111, 2f);
        }
        if (rand == 5) {
            pix.placePattern(332, new Vector3(10, -5), -Vector2.right * 1.5f + Vector2.up, 1, 7, 111, 2f);
            pix.placePattern(332, new Vector3(-10, 5), Vector2.right * 1.5f - Vector2.up, 1, 7, 111, 2f);
        }
        if (rand == 6) {
            pix.placePattern(332, new Vector3(8, 7), -Vector2.right - Vector2.up, 1, 7, 111, 2f);
            pix.placePattern(332, new Vector3(-8, -7), Vector2.right + Vector2.up, 1, 7, 111, 2f);
        }
        if (rand == 7) {
            pix.placePattern(332, new Vector3(8, -7), -Vector2.right + Vector2.up, 1, 7, 111, 2f);
            pix.placePattern(332, new Vector3(-8, 7), Vector2.right - Vector2.up, 1, 7, 111, 2f);
        }
        // Each spawn receives a zero vector, has setMVs called with the single value 5, and is
        // then activated; the same three steps repeat for the second spawn through the reused
        // ptEnemy variable.
        Enemy ptEnemy = pix.lonePix.spawn(0, new Vector3(7.5f, 5, 0), Vector2.zero, 4);
        ptEnemy.setMVs(new float[] { 5 });
        ptEnemy.activate();

        ptEnemy = pix.lonePix.spawn(0, new Vector3(-7.5f, -5, 0), Vector2.zero, 4);
        ptEnemy.setMVs(new float[] { 5 });
        ptEnemy.activate();

        wm.nextWave(3f);
        yield break;
    }
    /// <summary>
    /// Places count copies of pattern 333 from each side, then spawns two Enemy objects on a random
    /// edge point, and calls wm.nextWave(3f) without yielding.
    /// </summary>
    private static IEnumerator DgreyWave2() {
        // count is 4, 5 or 6, passed in the fourth argument where the other waves pass 1.
        int count = Random.Range(4, 7);
        pix.placePattern(333, new Vector3(10, -2.5f), -Vector2.right * 1.7f, count, 7, 111, 2f);
        pix.placePattern(333, new Vector3(-10, 2.5f), Vector2.right * 1.7f, count, 7, 111, 2f);

        // Both arguments are int literals, so the int overload runs and rand holds 0, 1, 2 or 3 as
        // a float; the range checks then match exactly one whole value each.
        float rand = Random.Range(0, 4);
        float x, y;
        if (rand >= 0 && rand < 1) {
            x = 9;
            // Int overload: y is -6 to 6, and on the top and bottom edges x is -9 to 9.
            y = Random.Range(-6, 7);
        }
        else if (rand >= 1 && rand < 2) {
            x = -9;
            y = Random.Range(-6, 7);
        }
        else if (rand >= 2 && rand < 3) {
            y = 6;
            x = Random.Range(-9, 10);
        }
        else {
            y = -6;
            x = Random.Range(-9, 10);
        }

        Vector2 randompos = new Vector2(x, y);
        Enemy ptEnemy = pix.lonePix.spawn(0, randompos, Vector2.zero, 4);
        ptEnemy.setMVs(new float[] { 5 });
        ptEnemy.activate();

        // Both spawns use the same randompos, so the two Enemy objects start at one identical
        // point.
        ptEnemy = pix.lonePix.spawn(0, randompos, Vector2.zero, 4);
        ptEnemy.setMVs(new float[] { 5 });
        ptEnemy.activate();

        wm.nextWave(3f);
        yield break;
    }
    /// <summary>
    /// Runs four rounds one second apart. Each round places a mirrored pair of pattern 335 at a
    /// random edge point, plus one pattern 122 placement whose side alternates between rounds, then
    /// wm.nextWave(5f) follows the last wait.
    /// </summary>
    private static IEnumerator ChaseSnake() {
        // Drawn once before the loop, so all four rounds share the same axis for pattern 122: 0
        // horizontal, 1 vertical, 2 the corner diagonal.
        int rand = Random.Range(0, 3);
        for (int i = 0; i < 4; i++) {
            int rand2 = Random.Range(0, 4);
            // x and y need no initializer because the final else makes the if chain assign both on
            // every path.
            int x, y;
            if (rand2 == 0) {
                x = 9;
                y = Random.Range(-6, 7);
            }
            else if (rand2 == 1) {
                x = -9;
                y = Random.Range(-6, 7);
            }
            else if (rand2 == 2) {
                y = 6;
                x = Random.Range(-9, 10);
            }
            else {
                y = -6;
                x = Random.Range(-9, 10);
            }
            // Example: rand2 = 2 with x = -3 gives (-3,6), and the mirrored call uses (3,-6). Both
            // placements pass the same Vector2.right rather than opposite vectors.
            Vector2 randompos = new Vector2(x, y);
            pix.placePattern(335, randompos, Vector2.right, 1, 4, 7);
            pix.placePattern(335, -randompos, Vector2.right, 1, 4, 7);

            // Even rounds (i = 0 and 2) place from the negative side and odd rounds (i = 1 and 3)
            // from the positive side, so each rand setting gives two placements from each end.
            if (i % 2 == 0 && rand == 0) {
                int y2 = Random.Range(-3, 4);
                // This call passes four arguments, while the pattern 335 calls pass six.
                pix.placePattern(122, new Vector3(-9, y2), Vector2.right, 17, 113);
            }
            if (i % 2 == 1 && rand == 0) {
                int y2 = Random.Range(-3, 4);
                pix.placePattern(122, new Vector3(9, y2), -Vector2.right, 17, 113);
            }


            if (i % 2 == 0 && rand == 1) {
                int x2 = Random.Range(-4, 5);
                pix.placePattern(122, new Vector3(x2, -8), Vector2.up, 17, 113);
            }
            if (i % 2 == 1 && rand == 1) {
                int x2 = Random.Range(-4, 5);
                pix.placePattern(122, new Vector3(x2, 8), -Vector2.up, 17, 113);
            }

            if (i % 2 == 0 && rand == 2) {
                pix.placePattern(122, new Vector3(-9, -7), Vector2.right + Vector2.up, 17, 113);
            }
            if (i % 2 == 1 && rand == 2) {
                pix.placePattern(122, new Vector3(9, 7), -Vector2.right - Vector2.up, 17, 113);
            }

            yield return new WaitForSeconds(1f);
        }
        wm.nextWave(5f);
    }
    /// <summary>
    /// Places one random pattern, 335 or 337, at four points reflected across both axes from a
    /// random edge point, waits 0.5 seconds, then calls wm.nextWave(0.5f).
    /// </summary>
    private static IEnumerator Chase() {
        int rand = Random.Range(0, 2);
        // rand is only 0 or 1, so pattern is always reassigned; the initializer satisfies definite
        // assignment across the separate if blocks.
        int pattern = 0;
        if (rand == 0) {
            pattern = 335;
        }
        if (rand == 1) {
            pattern = 337;
        }
        // The bound of 1 makes the body run exactly once.
        for (int i = 0; i < 1; i++) {
            int rand2 = Random.Range(0, 4);
            int x, y;
            if (rand2 == 0) {
                x = 9;
                y = Random.Range(-6, 7);
            }
            else if (rand2 == 1) {
                x = -9;
                y = Random.Range(-6, 7);
            }
            else if (rand2 == 2) {
                y = 6;
                x = Random.Range(-9, 10);
            }
            else {
                y = -6;
                x = Random.Range(-9, 10);
            }
            // Example: (9,-2) also gives (-9,2), (-9,-2) and (9,2). When y or x is 0, which
            // Random.Range(-6, 7) and Random.Range(-9, 10) can return, the four points collapse
            // into two coinciding pairs, such as (9,0) twice and (-9,0) twice.
            Vector2 randompos = new Vector2(x, y);
            pix.placePattern(pattern, randompos, Vector2.right, 1, 4, 7);
            pix.placePattern(pattern, -randompos, Vector2.right, 1, 4, 7);
            pix.placePattern(pattern, new Vector2(-randompos.x, randompos.y), Vector2.right, 1, 4, 7);
            pix.placePattern(pattern, new Vector2(randompos.x, -randompos.y), Vector2.right, 1, 4, 7);


            yield return new WaitForSeconds(0.5f);
        }
        // Called after the single 0.5-second wait, so about 0.5 seconds after the placements plus
        // the delay given here.
        wm.nextWave(0.5f);
    }
}
