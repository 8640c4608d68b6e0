/*
 * Runs one randomly chosen variant of a scripted enemy wave as a coroutine. It rolls shared random
 * values once and picks one of three layouts. Each layout places a pair of 515 placements and two
 * wedge-shaped formations of 502, 516 and lonePix entries, with WaitForSeconds pauses between the
 * groups, and ends by calling wm.nextWave(7.5f). In every variant the second group of each pair
 * starts at the negated positions of the first and moves with the negated velocity. Because the
 * body is an iterator, calling the method alone runs nothing; its steps advance only when it is
 * driven as a coroutine, such as through StartCoroutine.
 */
using UnityEngine;
using System.Collections;

public partial class Za_Waves : MonoBehaviour {

    /// <summary>
    /// Yields only WaitForSeconds objects, and the total pause before wm.nextWave is reached is 1
    /// second in every branch: 1 in variants 0 and 1, and 0.5 plus 0.5 in variant 2.
    /// </summary>
    static IEnumerator Belvodex_Wave13()
    {

        // Random.Range with int arguments excludes the maximum, so x falls in -7..7 and y in
        // -4..4. Only the 515 placements use them, and the second of each pair gets -x and -y.
        // Example: x = 3, y = -2 gives (3, -2) to the first and (-3, 2) to the second.
        int x = Random.Range(-7, 8);
        int y = Random.Range(-4, 5);
        // Both bounds are ints, so the int overload runs and, with its exclusive maximum, returns
        // 2. spd is therefore 2.0, and every velocity in this method is a unit axis vector scaled
        // to length 2.
        float spd = Random.Range(2, 3);
        
        // Picks the variant uniformly from 0, 1 or 2. Since rand can hold no other value, the
        // final else-if runs whenever the first two tests fail.
        int rand = Random.Range(0, 3);
        Enemy e;
        if (rand == 0) {
            //REGULAR INITIAL
            pix.placePattern(515, new Vector2(-DungeonMaster.xBound-1, 8), Vector2.right * spd, x, y, 0, 1);
            pix.placePattern(515, new Vector2(DungeonMaster.xBound+1, -8), -Vector2.right * spd, -x, -y, 0, 1);
            // The wedges are placed only after this one-second pause, so in this variant the 515
            // pair always enters first.
            yield return new WaitForSeconds(1);

            //SEWER ENTRANCES
            //L
            pix.placePattern(502, new Vector2(-DungeonMaster.xBound + 6, -DungeonMaster.yBound), Vector2.up * spd, 1);
            pix.placePattern(502, new Vector2(-DungeonMaster.xBound + 5.5f, -DungeonMaster.yBound - 0.5f), Vector2.up * spd, 1);
            // 516 placements take three trailing numbers where 502 takes one. These trailing
            // values are the same everywhere in this method.
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 6, -DungeonMaster.yBound - 0.5f), Vector2.up * spd, 1, 1, 1);
            pix.placePattern(502, new Vector2(-DungeonMaster.xBound + 6.5f, -DungeonMaster.yBound - 0.5f), Vector2.up * spd, 1);
            pix.placePattern(502, new Vector2(-DungeonMaster.xBound + 5, -DungeonMaster.yBound - 1), Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 5.5f, -DungeonMaster.yBound - 1), Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 6.5f, -DungeonMaster.yBound - 1), Vector2.up * spd, 1, 1, 1);
            // The lonePix.spawn entries sit at x offsets 4, 4.5, 7, 7.5 and 8 on rows 1 to 2,
            // outermost on their rows beside the 516 entries.
            e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound + 7f, -DungeonMaster.yBound - 1), Vector2.up * spd, 1);
            e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound + 4.5f, -DungeonMaster.yBound - 1.5f), Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 5, -DungeonMaster.yBound - 1.5f), Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 7, -DungeonMaster.yBound - 1.5f), Vector2.up * spd, 1, 1, 1);
            e= lonePix.spawn(2, new Vector2(-DungeonMaster.xBound + 7.5f, -DungeonMaster.yBound -1.5f), Vector2.up * spd, 1);
            e= lonePix.spawn(2, new Vector2(-DungeonMaster.xBound + 4f, -DungeonMaster.yBound -2), Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 4.5f, -DungeonMaster.yBound - 2), Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 7.5f, -DungeonMaster.yBound - 2), Vector2.up * spd, 1, 1, 1);
            e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound + 8f, -DungeonMaster.yBound - 2), Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 4, -DungeonMaster.yBound - 2.5f), Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 8, -DungeonMaster.yBound - 2.5f), Vector2.up * spd, 1, 1, 1);

            //U
            pix.placePattern(502, new Vector2(DungeonMaster.xBound - 6, DungeonMaster.yBound), -Vector2.up * spd, 1);
            pix.placePattern(502, new Vector2(DungeonMaster.xBound - 5.5f, DungeonMaster.yBound + 0.5f), -Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 6, DungeonMaster.yBound + 0.5f), -Vector2.up * spd, 1, 1, 1);
            pix.placePattern(502, new Vector2(DungeonMaster.xBound - 6.5f, DungeonMaster.yBound + 0.5f), -Vector2.up * spd, 1);
            pix.placePattern(502, new Vector2(DungeonMaster.xBound - 5, DungeonMaster.yBound + 1), -Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 5.5f, DungeonMaster.yBound + 1), -Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 6.5f, DungeonMaster.yBound + 1), -Vector2.up * spd, 1, 1, 1);
            e= lonePix.spawn(2, new Vector2(DungeonMaster.xBound - 7, DungeonMaster.yBound + 1), -Vector2.up * spd, 1);
            e= lonePix.spawn(2, new Vector2(DungeonMaster.xBound - 4.5f, DungeonMaster.yBound + 1.5f), -Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 5, DungeonMaster.yBound + 1.5f), -Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 7, DungeonMaster.yBound + 1.5f), -Vector2.up * spd, 1, 1, 1);
            e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound - 7.5f, DungeonMaster.yBound + 1.5f), -Vector2.up * spd, 1);
            e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound - 4, DungeonMaster.yBound + 2), -Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 4.5f, DungeonMaster.yBound + 2), -Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 7.5f, DungeonMaster.yBound + 2), -Vector2.up * spd, 1, 1, 1);
            e= lonePix.spawn(2, new Vector2(DungeonMaster.xBound - 8, DungeonMaster.yBound + 2), -Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 4, DungeonMaster.yBound + 2.5f), -Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 8, DungeonMaster.yBound + 2.5f), -Vector2.up * spd, 1, 1, 1);
            
            // Reached 1 second after the variant starts; all three variants pass the same 7.5f.
            wm.nextWave(7.5f);

        }
        else if (rand == 1) {
            //SEWER ENTRANCES INITIAL
            //L
            pix.placePattern(502, new Vector2(-DungeonMaster.xBound + 6, DungeonMaster.yBound), -Vector2.up * spd, 1);
            pix.placePattern(502, new Vector2(-DungeonMaster.xBound + 5.5f, DungeonMaster.yBound + 0.5f), -Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 6, DungeonMaster.yBound + 0.5f), -Vector2.up * spd, 1, 1, 1);
            pix.placePattern(502, new Vector2(-DungeonMaster.xBound + 6.5f, DungeonMaster.yBound + 0.5f), -Vector2.up * spd, 1);
            pix.placePattern(502, new Vector2(-DungeonMaster.xBound + 5, DungeonMaster.yBound + 1), -Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 5.5f, DungeonMaster.yBound + 1), -Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 6.5f, DungeonMaster.yBound + 1), -Vector2.up * spd, 1, 1, 1);
            e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound + 7f, DungeonMaster.yBound + 1), -Vector2.up * spd, 1);
            e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound + 4.5f, DungeonMaster.yBound + 1.5f), -Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 5, DungeonMaster.yBound + 1.5f), -Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 7, DungeonMaster.yBound + 1.5f), -Vector2.up * spd, 1, 1, 1);
            e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound + 7.5f, DungeonMaster.yBound + 1.5f), -Vector2.up * spd, 1);
            e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound + 4, DungeonMaster.yBound + 2), -Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 4.5f, DungeonMaster.yBound + 2), -Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 7.5f, DungeonMaster.yBound + 2), -Vector2.up * spd, 1, 1, 1);
            e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound + 8f, DungeonMaster.yBound + 2), -Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 4, DungeonMaster.yBound + 2.5f), -Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound + 8, DungeonMaster.yBound + 2.5f), -Vector2.up * spd, 1, 1, 1);

            //U
            pix.placePattern(502, new Vector2(DungeonMaster.xBound - 6, -DungeonMaster.yBound), Vector2.up * spd, 1);
            pix.placePattern(502, new Vector2(DungeonMaster.xBound - 5.5f, -DungeonMaster.yBound - 0.5f), Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 6, -DungeonMaster.yBound - 0.5f), Vector2.up * spd, 1, 1, 1);
            pix.placePattern(502, new Vector2(DungeonMaster.xBound - 6.5f, -DungeonMaster.yBound - 0.5f), Vector2.up * spd, 1);
            pix.placePattern(502, new Vector2(DungeonMaster.xBound - 5, -DungeonMaster.yBound - 1), Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 5.5f, -DungeonMaster.yBound - 1), Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 6.5f, -DungeonMaster.yBound - 1), Vector2.up * spd, 1, 1, 1);
            e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound - 7, -DungeonMaster.yBound - 1), Vector2.up * spd, 1);
            e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound - 4.5f, -DungeonMaster.yBound - 1.5f), Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 5, -DungeonMaster.yBound - 1.5f), Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 7, -DungeonMaster.yBound - 1.5f), Vector2.up * spd, 1, 1, 1);
            e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound - 7.5f, -DungeonMaster.yBound - 1.5f), Vector2.up * spd, 1);
            e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound - 4, -DungeonMaster.yBound - 2), Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 4.5f, -DungeonMaster.yBound - 2), Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 7.5f, -DungeonMaster.yBound - 2), Vector2.up * spd, 1, 1, 1);
            e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound - 8, -DungeonMaster.yBound - 2), Vector2.up * spd, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 4, -DungeonMaster.yBound - 2.5f), Vector2.up * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound - 8, -DungeonMaster.yBound - 2.5f), Vector2.up * spd, 1, 1, 1);
            // Here the wedges come first and the 515 pair follows after one second, the reverse of
            // variant 0's order.
            yield return new WaitForSeconds(1);

            //REGULAR DELAY
            pix.placePattern(515, new Vector2(-DungeonMaster.xBound - 1, 8), Vector2.right * spd, x, y, 0, 0.75f);
            pix.placePattern(515, new Vector2(DungeonMaster.xBound + 1, -8), -Vector2.right * spd, -x, -y, 0, 0.75f);

            wm.nextWave(7.5f);

        }
        else if (rand == 2) {
            //SEWER ENTRANCES INITIAL
            //R
            pix.placePattern(502, new Vector2(-DungeonMaster.xBound, 3), Vector2.right * spd, 1);
            pix.placePattern(502, new Vector2(-DungeonMaster.xBound - 0.5f, 3.5f), Vector2.right * spd, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound - 0.5f, 3f), Vector2.right * spd, 1, 1, 1);
            pix.placePattern(502, new Vector2(-DungeonMaster.xBound - 0.5f, 2.5f), Vector2.right * spd, 1);
            pix.placePattern(502, new Vector2(-DungeonMaster.xBound - 1, 4), Vector2.right * spd, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound - 1, 3.5f), Vector2.right * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound - 1, 2.5f), Vector2.right * spd, 1, 1, 1);
            e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound - 1, 2), Vector2.right * spd, 1);
            e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound - 1.5f, 4.5f), Vector2.right * spd, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound - 1.5f, 4), Vector2.right * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound - 1.5f, 2), Vector2.right * spd, 1, 1, 1);
            e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound - 1.5f, 1.5f), Vector2.right * spd, 1);
            e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound - 2, 5), Vector2.right * spd, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound - 2, 4.5f), Vector2.right * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound - 2, 1.5f), Vector2.right * spd, 1, 1, 1);
            e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound - 2, 1), Vector2.right * spd, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound - 2.5f, 5), Vector2.right * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(-DungeonMaster.xBound - 2.5f, 1), Vector2.right * spd, 1, 1, 1);
            // Two half-second pauses split this variant into three steps: the left wedge, the 515
            // pair, then the right wedge.
            yield return new WaitForSeconds(0.5f);

            //REGULAR DELAY
            pix.placePattern(515, new Vector2(0, DungeonMaster.yBound + 1), -Vector2.up * spd, x, y, 0, 1.25f);
            pix.placePattern(515, new Vector2(0, -DungeonMaster.yBound - 1), Vector2.up * spd, -x, -y, 0, 1.25f);
            yield return new WaitForSeconds(0.5f);

            //L
            pix.placePattern(502, new Vector2(DungeonMaster.xBound, -3), -Vector2.right * spd, 1);
            pix.placePattern(502, new Vector2(DungeonMaster.xBound + 0.5f, -2.5f), -Vector2.right * spd, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound + 0.5f, -3f), -Vector2.right * spd, 1, 1, 1);
            pix.placePattern(502, new Vector2(DungeonMaster.xBound + 0.5f, -3.5f), -Vector2.right * spd, 1);
            pix.placePattern(502, new Vector2(DungeonMaster.xBound + 1, -2), -Vector2.right * spd, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound + 1, -2.5f), -Vector2.right * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound + 1, -3.5f), -Vector2.right * spd, 1, 1, 1);
            e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound + 1, -4), -Vector2.right * spd, 1);
            e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound + 1.5f, -1.5f), -Vector2.right * spd, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound + 1.5f, -2), -Vector2.right * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound + 1.5f, -4), -Vector2.right * spd, 1, 1, 1);
            e= lonePix.spawn(2, new Vector2(DungeonMaster.xBound + 1.5f, -4.5f), -Vector2.right * spd, 1);
            e= lonePix.spawn(2, new Vector2(DungeonMaster.xBound + 2, -1), -Vector2.right * spd, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound + 2, -1.5f), -Vector2.right * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound + 2, -4.5f), -Vector2.right * spd, 1, 1, 1);
            e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound + 2, -5), -Vector2.right * spd, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound + 2.5f, -1), -Vector2.right * spd, 1, 1, 1);
            pix.placePattern(516, new Vector2(DungeonMaster.xBound + 2.5f, -5), -Vector2.right * spd, 1, 1, 1);

            // Called 1 second in, in the same resumed step that places the right wedge, so both
            // happen together after the second pause.
            wm.nextWave(7.5f);
        }
        
    }
}
