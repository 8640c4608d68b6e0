using UnityEngine;
using System.Collections;

public partial class G_Waves : MonoBehaviour
{
    // BLACK HOLE
    /// <summary>
    /// The hole comes in from pos to the middle of the field, holds there for 40 seconds and then
    /// moves on; its pixels are hardened to the player's size and its laser pixel (824) fans beams
    /// at the player, while the players are drawn toward it. Every second or two a loose shooter
    /// breaks away from an edge and is pulled in; its gun only works for whoever catches it.
    /// </summary>
    static IEnumerator BlackHole(Vector2 pos, Vector2 dir, int x, int y, float time)
    {
        Vector2 b = new Vector2(-1, 0);
        Vector2 t = new Vector2(1, 0);
        Vector2 s = new Vector2(6, 0);
        Enemy hole = lonePix.spawn(5, pos, dir, 5, 0);
        // The stream (goToBlackHole) pours in on the origin, so that is where the hole stops.
        hole.setMVs(new float[] { 0, 0, 2f, 40f, 0 });
        Vector2[][] body = new Vector2[][] { new Vector2[] { b, t, new Vector2(63, 824), t, b },
                                             new Vector2[] { t, s, t, s, t },
                                             new Vector2[] { t, t, new Vector2(-2, 0), t, t },
                                             new Vector2[] { t, s, t, s, t },
                                             new Vector2[] { b, t, t, t, b } };
        pix.spawnBoss(pos, dir, body, hole.p, 100f);
        hole.activate();
        dm.wm.StartCoroutine(adjustBlackholeDifficulty(hole));
        dm.wm.StartCoroutine(moveToHolePlayer(hole));
        dm.wm.StartCoroutine(holeStream(hole));

        while (!hole.p.fated && hole.isActive)
        {
            Enemy loose = lonePix.spawn(6, E_Waves.RandomSpawnPoint(), Vector2.zero, 0, 8);
            loose.activate();
            dm.wm.StartCoroutine(weaponsHole(loose));
            dm.wm.StartCoroutine(moveToHole(loose, hole));
            yield return new WaitForSeconds(Random.Range(1f, 2f));
        }
        yield break;
    }

    /// <summary>
    /// Once the hole has come to rest, an emitter in its middle streams bullets in from the edges
    /// (weapon 825) until the hole moves off again.
    /// </summary>
    static IEnumerator holeStream(Enemy hole)
    {
        while (hole.isActive && hole.getV().magnitude >= 0.1f)
        {
            yield return null;
        }
        if (!hole.isActive)
        {
            yield break;
        }
        Enemy stream = lonePix.spawn(1, hole.box.globalPos, Vector2.zero, 0, 825);
        stream.p.noCollection = true;
        stream.activate();
        dm.wm.StartCoroutine(disableHoleWeapon(stream, hole));
        // disableHoleWeapon only sees the hole move off; a hole destroyed where it stands takes its
        // stream with it.
        while (stream.isActive && hole.isActive)
        {
            yield return null;
        }
        if (stream.isActive)
        {
            stream.die();
        }
    }
}
