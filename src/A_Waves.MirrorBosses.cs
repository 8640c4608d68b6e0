using UnityEngine;
using System.Collections;

public partial class A_Waves : MonoBehaviour
{
    /// <summary>
    /// Boss wave 1: comes 3 units in from its edge, holds for 12 seconds and backs out the way it
    /// came, inside the 15 seconds the wave gives it. The body is drawn for a boss coming down
    /// from the top; from below it is mirrored so that it still faces the field.
    /// </summary>
    static IEnumerator caltavel_BossOne(Vector2 pos, Vector2 dir)
    {
        int sign = (int)Mathf.Sign(pos.y);
        Enemy leader = lonePix.spawn(5, pos, dir, 5, 0);
        leader.setMVs(new float[] { pos.x, pos.y - 3f * sign, 2f, 12f, 1 });

        Vector2[][] data = new Vector2[][]
        {
            new Vector2[]{new Vector2(1,0), blank, new Vector2(1,0), blank, new Vector2(1,0) },
            new Vector2[]{new Vector2(1,0), new Vector2(6,110), new Vector2(1,0), new Vector2(6,110), new Vector2(1,0) },
            new Vector2[]{new Vector2(6,5), new Vector2(1,0), new Vector2(-2,0), new Vector2(1,0), new Vector2(6,5) },
            new Vector2[]{blank, new Vector2(6,107), new Vector2(1,0), new Vector2(6,107), blank },
            new Vector2[]{blank, blank, new Vector2(6,104), blank, blank }
        };
        if (sign == -1) data = pix.flipBoss(data, true, false);
        pix.spawnBoss(pos, dir, data, leader.p, 100f);
        leader.activate();
        yield break;
    }

    /// <summary>
    /// The mirror boss and its reflection. The boss runs its square and then mirrors the player
    /// (move 105: leaves the square after 40 s, speed 3, holds the mirror point 6 s); its twin is
    /// the same body turned upside down on the far side of the origin, and sits on the point
    /// opposite the player for 60 s (move 103). Portal pixels at the sides send out pixels left
    /// and right.
    /// </summary>
    static IEnumerator caltavel_mirrorboss1(Vector2 pos, Vector2 dir)
    {
        Vector2[][] data = new Vector2[][]
        {
            new Vector2[]{blank, new Vector2(1,0), new Vector2(6,630), new Vector2(1,0), blank },
            new Vector2[]{new Vector2(1,0), new Vector2(6,629), new Vector2(1,0), new Vector2(6,629), new Vector2(1,0) },
            new Vector2[]{new Vector2(8,623), new Vector2(1,0), new Vector2(-2,0), new Vector2(1,0), new Vector2(8,624) },
            new Vector2[]{new Vector2(1,0), new Vector2(6,0), new Vector2(1,0), new Vector2(6,0), new Vector2(1,0) },
            new Vector2[]{blank, new Vector2(1,0), new Vector2(1,0), new Vector2(1,0), blank }
        };
        // Flipped before spawnBoss takes the grid.
        Vector2[][] mirror = pix.flipBoss(data, true, false);

        Enemy leader = lonePix.spawn(5, pos, dir, 105, 0);
        leader.setMVs(new float[] { 40f, 3f, 6f });
        pix.spawnBoss(pos, dir, data, leader.p, 100f);
        leader.activate();

        Enemy twin = lonePix.spawn(5, -pos, -dir, 103, 0);
        twin.setMVs(new float[] { 60f, 3f });
        pix.spawnBoss(-pos, -dir, mirror, twin.p, 100f);
        twin.activate();
        yield break;
    }

    /// <summary>
    /// caltavel_checkifdead for each of the four corner shooters: as each one falls, a friendly
    /// shot flies from where it fell at the leader.
    /// </summary>
    static IEnumerator checkIfDead(Enemy e1, Enemy e2, Enemy e3, Enemy e4, Enemy leader)
    {
        Enemy[] corners = new Enemy[] { e1, e2, e3, e4 };
        for (int i = 0; i < corners.Length; i++)
        {
            wm.StartCoroutine(caltavel_checkifdead(corners[i], leader));
        }
        yield break;
    }
}
