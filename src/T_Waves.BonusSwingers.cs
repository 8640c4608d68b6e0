/*
 * Spawns five lonePix enemies one unit apart to the right of pos and activates each; they share
 * the origin, scaled direction, detail1 and opt2, differing only in a fifth value rising by 0.5.
 */
using UnityEngine;
using System.Collections;

public partial class T_Waves : MonoBehaviour
{
    static IEnumerator Tanner_BonusSwingers(Vector2 pos, Vector2 dir, int opt1, int opt2, float detail1) // Bonus (Powerup idea)
    {
        // A unit direction (1,0) becomes (4,0) for every enemy.
        dir *= 4.0f;
        Enemy e;

        e = lonePix.spawn(0, new Vector2(pos.x + 1, pos.y), Vector2.zero, 8);
        // The fifth entry steps 0.5, 1.0 … 2.5 across the row.
        e.setMVs(new float[] { pos.x, pos.y, dir.x, dir.y, 0.5f, detail1, opt2 });
        e.activate();

        e = lonePix.spawn(0, new Vector2(pos.x + 2, pos.y), Vector2.zero, 8);
        e.setMVs(new float[] { pos.x, pos.y, dir.x, dir.y, 1.0f, detail1, opt2 });
        e.activate();

        e = lonePix.spawn(2, new Vector2(pos.x + 3, pos.y), Vector2.zero, 8);
        e.setMVs(new float[] { pos.x, pos.y, dir.x, dir.y, 1.5f, detail1, opt2 });
        e.activate();

        e = lonePix.spawn(2, new Vector2(pos.x + 4, pos.y), Vector2.zero, 8);
        e.setMVs(new float[] { pos.x, pos.y, dir.x, dir.y, 2.0f, detail1, opt2 });
        e.activate();

        e = lonePix.spawn(2, new Vector2(pos.x + 5, pos.y), Vector2.zero, 8);
        e.setMVs(new float[] { pos.x, pos.y, dir.x, dir.y, 2.5f, detail1, opt2 });
        e.activate();

        // Ends at once, so all five spawn when the coroutine first runs.
        yield break;
    }
}
