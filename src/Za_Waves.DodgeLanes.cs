/*
 * Builds one scripted wave as a Unity coroutine that picks one of two mirrored layouts at random
 * and spawns everything through pix.placePattern. In each layout a 506 pattern opens, a pair of
 * 505 patterns follows from opposite sides, then two volleys of single 502 objects arrive as
 * columns of rows with deliberate gaps. A final pair of patterns closes the wave before
 * wm.nextWave is called. The waits add up to 11 seconds in both layouts, so the hand-off happens
 * at the same time whichever is chosen. It shares no state of its own and relies only on the
 * static pix and wm members.
 */
using UnityEngine;
using System.Collections;

public partial class Za_Waves : MonoBehaviour {
    /// <summary>
    /// Because this is an iterator, none of its body runs until something starts iterating it,
    /// which includes the random rolls below.
    /// </summary>
    private static IEnumerator Belvodex_Wave7()
    {
        // Unity's integer Random.Range excludes its upper bound, so speed is 2, 3, 4 or 5, and
        // every 502 vector in both volleys has that same length.
        int speed = Random.Range(2, 6);
        // The integer form also makes fix either 0 or 1, so exactly one of the two branches always
        // runs.
        int fix = Random.Range(0, 2);
        if (fix == 0)
        {
            // The 506 pattern starts below centre with an upward vector, while the other layout
            // starts it above with a downward one.
            pix.placePattern(506, new Vector2(0, -8), Vector2.up * 4f, 2, 4);
            yield return new WaitForSeconds(5);
            pix.placePattern(505, new Vector2(10, -4.5f), -Vector2.right * 4, 1, 6, 2);
            pix.placePattern(505, new Vector2(-10, 4.5f), Vector2.right * 4, 1, 6, 2);
            yield return new WaitForSeconds(2.5f);
            // The rows leave y 3 to 2 and -2 to -3 empty, in 0.5 steps, as the gaps to hide in.
            pix.placePattern(502, new Vector2(10, 4), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, 3.5f), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, 1.5f), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, 1), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, .5f), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, 0), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, -.5f), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, -1), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, -1.5f), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, -3.5f), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, -4), -Vector2.right * speed, 1, 1, 1);
            yield return new WaitForSeconds(1.5f);
            // The second volley comes from the opposite side and leaves y 1.5 to 0.5 and -0.5 to
            // -1.5 empty, keeping only a row at 0.
            pix.placePattern(502, new Vector2(-10, 4), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, 3.5f), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, 3), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, 2.5f), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, 2), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, 0), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, -2), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, -2.5f), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, -3), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, -3.5f), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, -4), Vector2.right * speed, 1, 1, 1);
            yield return new WaitForSeconds(2);
            pix.placePattern(506, new Vector2(0, 8), -Vector2.up * 4f, 2, 4);
            pix.placePattern(503, new Vector2(0, -8), Vector2.up * 4f, 1, 4);
        }
        else if (fix == 1)
        {
            pix.placePattern(506, new Vector2(0, 8), -Vector2.up * 4f, 2, 4);
            yield return new WaitForSeconds(5);
            pix.placePattern(505, new Vector2(10, -4.5f), -Vector2.right * 4, 1, 6, 2);
            pix.placePattern(505, new Vector2(-10, 4.5f), Vector2.right * 4, 1, 6, 2);

            yield return new WaitForSeconds(2.5f);


            // The left volley leaves the whole band from 1.5 to -1.5 open, and the right volley
            // that follows fills exactly that band.
            pix.placePattern(502, new Vector2(-10, 4), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, 3.5f), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, 3), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, 2.5f), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, 2), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, -2), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, -2.5f), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, -3), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, -3.5f), Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(-10, -4), Vector2.right * speed, 1, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(502, new Vector2(10, 1.5f), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, 1), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, .5f), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, 0), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, -.5f), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, -1), -Vector2.right * speed, 1, 1, 1);
            pix.placePattern(502, new Vector2(10, -1.5f), -Vector2.right * speed, 1, 1, 1);
            yield return new WaitForSeconds(2);
            // DungeonMaster.xBound is negated so this pattern starts at the left edge with a
            // rightward vector.
            pix.placePattern(506, new Vector2(-DungeonMaster.xBound, 0), Vector2.right * 4f, 2, 4);
            pix.placePattern(506, new Vector2(0, 8), -Vector2.up * 4f, 2, 4);
        }
		// This runs after either branch, 11 seconds after the wave started.
		wm.nextWave(8f);
        yield break;
    }
}
