/*
 * Scripts a staged boss encounter as one Unity coroutine. It first spawns two mirrored emitter
 * enemies above and below the origin, fires them and hands each to the lasersTheSun coroutine.
 * Then, only if a player exists, it calls setFireRateAll(1.0f) on the player's pixels near the
 * centre, spread over about 100 frames. Next it builds a large boss from a table of per-cell
 * vectors, waits for that build coroutine to finish, and retunes the boss's pixels and three
 * weapon pixels. Finally it loops until the boss's fated flag turns true, keeping two laser
 * weapons off while a third pixel's weapons have a fire rate under 1000 and re-firing them every 5
 * s otherwise. The helper coroutines lasersTheSun, stopStar and spawnHomingShootersInTheSun are
 * started on other MonoBehaviours, so they run alongside this one and are not awaited.
 */
using UnityEngine;
using System.Collections;

public partial class G_Waves : MonoBehaviour
{
    /// <summary>
    /// Runs as a coroutine, so a caller must start it with StartCoroutine; each yield hands control
    /// back to Unity until the next frame or until the awaited wait ends. Of the parameters, only
    /// pos is read in the body: it is the position handed to spawnBigBoss when the boss is built.
    /// Everything from the player tweak onward sits inside the playerExists check, so with no
    /// player the coroutine ends right after the two emitters are set up.
    /// </summary>
    private static IEnumerator TheSun(Vector2 pos, Vector2 dir, int x, int y, float time)
    {
        // First emitter, spawned 5 units below the origin with zero velocity; the arguments 1, 0
        // and 801 are passed to lonePix.spawn exactly as given.
        Enemy lasr = lonePix.spawn(1, new Vector3(0, -5, 0), new Vector2(0, 0), 0, 801);

        // Gives the emitter its stats before any weapon setup, passing 100 and 0 to setStats.
        lasr.setStats(100, 0);

        // Sets up weapon slot 4 with a first argument of 20; the second emitter uses -20 in the
        // same call, so the two emitters are configured as mirror images of each other.
        lasr.weapons[4].setSpawnerProps(20, 0f, 0, 0, 0f, 1, 6f);
        // Set on the emitter's pixel before it is activated, so the flag is already in place for
        // the emitter's first active frame.
        lasr.p.noPlayerCollection = true;
        // Activation comes before fire(); the same activate-then-fire order is repeated for the
        // second emitter.
        lasr.activate();
        lasr.fire();

        // The coroutine is started on wm rather than nested here, so it keeps running on its own
        // while this coroutine goes on; the emitter reference is handed over here because lasr is
        // reassigned a few lines below.
        wm.StartCoroutine(lasersTheSun(lasr));
        // Applied after fire() and after the driving coroutine has been started, so the 0.5 fire
        // rate replaces whatever rate the weapons had when fire() was called.
        lasr.setFireRateAll(0.5f);


        // Reuses lasr for the second emitter, 5 units above the origin; from here on, the first
        // emitter is reached only through the coroutine started for it.
        lasr = lonePix.spawn(1, new Vector3(0, 5, 0), new Vector2(0, 0), 0, 801);

        lasr.setStats(100, 0);

        // Mirror of the first emitter's setup: the first argument is -20 instead of 20, and the
        // other spawner values are the same.
        lasr.weapons[4].setSpawnerProps(-20, 0f, 0, 0, 0f, 1, 6f);
        lasr.p.noPlayerCollection = true;
        lasr.activate();
        lasr.fire();

        // Same pattern as the first emitter: this emitter gets its own lasersTheSun instance on
        // wm, so the two emitters are driven independently.
        wm.StartCoroutine(lasersTheSun(lasr));

        lasr.setFireRateAll(0.5f);

        // The whole boss sequence below is inside this check; if it fails, nothing else in the
        // method runs.
        if (dm.playerExists())
        {

            // Checked again before the loop, since playerExists passing does not by itself stop
            // getPlayer from returning null.
            if (dm.getPlayer() != null)
            {
                // Walks a and b from 0 to 9 and mirrors each pair into all four sign combinations.
                // That covers pixel IDs -9..9 on both axes around the player's centre, which is 19
                // × 19 = 361 distinct IDs.
                for (int a = 0; a < 10; a++)
                    for (int b = 0; b < 10; b++)
                    {
                        // break leaves only the inner b loop. If the player disappears at a = 3,
                        // for example, each later a from 4 to 9 enters the inner loop, hits this
                        // break on its first pass before the yield, and so uses no further frames.
                        if (dm.getPlayer() == null)
                            break;

                        // Each of the four lookups is checked for null before use, since the
                        // player's pixel grid need not fill the whole square. When a or b is 0,
                        // two or all four calls refer to the same ID, for example (0, b) and (-0,
                        // b), so that pixel is set twice with the same value.
                        if (dm.getPlayer().e.p.getPixelAtID(a, b) != null)
                            dm.getPlayer().e.p.getPixelAtID(a, b).me.setFireRateAll(1.0f);
                        if (dm.getPlayer().e.p.getPixelAtID(-a, b) != null)
                            dm.getPlayer().e.p.getPixelAtID(-a, b).me.setFireRateAll(1.0f);
                        if (dm.getPlayer().e.p.getPixelAtID(a, -b) != null)
                            dm.getPlayer().e.p.getPixelAtID(a, -b).me.setFireRateAll(1.0f);
                        if (dm.getPlayer().e.p.getPixelAtID(-a, -b) != null)
                            dm.getPlayer().e.p.getPixelAtID(-a, -b).me.setFireRateAll(1.0f);
                        // Yields once per (a, b) pair. With the player present throughout, the
                        // sweep takes 10 × 10 = 100 frames.
                        yield return null;
                    }

            }



            // The boss's core enemy, spawned at x = 15 with zero velocity. Its pixel sun.p is
            // passed to spawnBigBoss, and later lookups by pixel ID are made relative to it.
            Enemy sun = lonePix.spawn(5, new Vector3(15, 0, 0), new Vector2(0, 0), 0, 0);

            // Per-cell vectors used to fill the table below. Where a cell is not one of these
            // named vectors, it holds an inline vector whose x is chosen at random, either 0 or 6
            // (the same value as p), so the layout changes from one run to the next.
            Vector2 dd = new Vector2(-1, 0);
            Vector2 d = new Vector2(-2, 0);
            Vector2 bh = new Vector2(0, 0);
            // p is used only at a few fixed cells in rows 18 to 22, around the c and s cells,
            // where the random choice is not applied.
            Vector2 p = new Vector2(6, 0);
            // s and c are placed only in the middle rows: c in rows 19 and 21 and s in row 20,
            // each between p cells. The y values 823 and 821 are passed through as they stand.
            Vector2 s = new Vector2(1, 823);
            Vector2 c = new Vector2(1, 821);

            // The table has 41 rows, marked 0 to 40 by the inline labels. Every Random.Range(0,2)
            // call runs once, when the array is built here, so the random choices are fixed before
            // spawnBigBoss reads the table.
            Vector2[][] data =
 {
/*0*/	new Vector2[] { new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd,    dd, dd,    dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd,    dd,    dd,   new Vector2((Random.Range(0,2)==0? 0 : 6),0),    dd,    new Vector2((Random.Range(0,2)==0? 0 : 6),0),   dd, dd, dd, dd, dd, dd,    new Vector2((Random.Range(0,2)==0? 0 : 6),0),    new Vector2((Random.Range(0,2)==0? 0 : 6),0),    dd, dd,    new Vector2((Random.Range(0,2)==0? 0 : 6),0),    new Vector2((Random.Range(0,2)==0? 0 : 6),0),    dd, dd,    new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd,     dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd },
/*1*/	new Vector2[] { new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0) },
/*2*/	new Vector2[] { new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd },
/*3*/	new Vector2[] { dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0) },
/*4*/	new Vector2[] { dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd },
/*5*/	new Vector2[] { dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd },
/*6*/	new Vector2[] { dd, dd, dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd },
/*7*/ new Vector2[] { dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd },
/*8*/ new Vector2[] { dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0) },
/*9*/ new Vector2[] { dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd },
/*10*/new Vector2[] { dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0) },
/*11*/new Vector2[] { dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, dd, dd },
/*12*/new Vector2[] { dd, dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0) },
/*13*/new Vector2[] { dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd },
/*14*/new Vector2[] { dd, dd, dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd },
/*15*/new Vector2[] { dd, dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0) },
/*16*/new Vector2[] { dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd },
/*17*/new Vector2[] { dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd },
/*18*/new Vector2[] { dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, p, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0) },
/*19*/new Vector2[] { dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), p, c, p, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd },
/*20*/new Vector2[] { dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), p, new Vector2((Random.Range(0,2)==0? 0 : 6),0), d, s, p, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd },
/*21*/new Vector2[] { dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), p, c, p, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd },
/*22*/new Vector2[] { dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), p, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd },
/*23*/new Vector2[] { dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0) },
/*24*/new Vector2[] { dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd },
/*25*/new Vector2[] { dd, dd, dd, dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd },
/*26*/new Vector2[] { dd, dd, dd, dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd },
/*27*/new Vector2[] { dd, dd, dd, dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0) },
/*28*/new Vector2[] { dd, dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd },
/*29*/new Vector2[] { dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd },
/*30*/new Vector2[] { dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0) },
/*31*/new Vector2[] { dd, dd, dd, dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd },
/*32*/new Vector2[] { dd, dd, dd, dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0) },
/*33*/new Vector2[] { dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd },
/*34*/new Vector2[] { dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0) },
/*35*/new Vector2[] { dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0) },
/*36*/new Vector2[] { dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0) },
/*37*/new Vector2[] { dd, dd, dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0) },
/*38*/new Vector2[] { new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd },
/*39*/new Vector2[] { new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd },
/*40*/new Vector2[] { new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd, new Vector2((Random.Range(0,2)==0? 0 : 6),0), new Vector2((Random.Range(0,2)==0? 0 : 6),0), dd, dd },
                };

            // Passing the StartCoroutine result to yield return makes this coroutine wait until
            // spawnBigBoss has finished. The only difference between the two branches is the last
            // argument: 10000 normally, 100 when dm.solo is set.
            if (!dm.solo)
                yield return pix.StartCoroutine(pix.spawnBigBoss(pos, new Vector2(0, -1), data, sun.p, 10000));
            else yield return pix.StartCoroutine(pix.spawnBigBoss(pos, new Vector2(0, -1), data, sun.p, 100));

            // Waits 1.5 s after the build finishes before the boss starts moving and is retuned.
            yield return new WaitForSeconds(1.5f);


            // Starts the boss moving along Vector2.left, passing Vector2.zero as the second
            // argument.
            sun.setLinear(Vector2.left, Vector2.zero);
            // stopStar runs on dm.egod alongside this coroutine and is not awaited, so the
            // retuning below starts in the same frame.
            dm.egod.StartCoroutine(stopStar(sun));
            // Caches three pixels by ID relative to the boss core: (1, 0) to its right, and (0, 1)
            // and (0, -1) on either side. These references drive the firing loop at the end.
            Pixel weaponPix = sun.p.getPixelAtID(1, 0);
            Pixel weaponPixLas1 = sun.p.getPixelAtID(0, 1);
            Pixel weaponPixLas2 = sun.p.getPixelAtID(0, -1);

            // Stops all three weapon pixels firing before their individual weapons are deactivated
            // and reconfigured.
            weaponPix.me.stopfire();
            weaponPixLas1.me.stopfire();
            weaponPixLas2.me.stopfire();

            // Only slots 0 and 3 of the (1, 0) pixel are deactivated; the gating loop at the end
            // reads the fire rates of these same two slots.
            weaponPix.me.weapons[0].deactivate();
            weaponPix.me.weapons[3].deactivate();

            // Slot 4 on both side pixels is switched off here and stays off until the explicit
            // fire() calls after the 6 s wait.
            weaponPixLas1.me.weapons[4].deactivate();
            weaponPixLas2.me.weapons[4].deactivate();

            // Looks up the same two pixels as weaponPixLas1 and weaponPixLas2 again by ID, and
            // sets the bullet radius of their slot-4 weapon to 0.4.
            sun.p.getPixelAtID(0, 1).me.weapons[4].modelBullet.radius = 0.4f;
            sun.p.getPixelAtID(0, -1).me.weapons[4].modelBullet.radius = 0.4f;


            // The two angles are symmetric about 180: 200 is 20 degrees above it and 160 is 20
            // degrees below it, one for each side pixel.
            sun.p.getPixelAtID(0, 1).me.weapons[4].initialAngle = 200;
            sun.p.getPixelAtID(0, -1).me.weapons[4].initialAngle = 160;

            // Loops i and j from 1 to 21 and mirrors each pair into four quadrants, so IDs on the
            // axes (where i or j would be 0) are never touched. This leaves the three weapon
            // pixels at (1, 0) and (0, ±1) and the core with their current stats.
            for (int i = 1; i < 22; i++)
            {
                for (int j = 1; j < 22; j++)
                {
                    // Each lookup is checked for null because the randomly built layout need not
                    // have a pixel at every ID; existing pixels all get setStats(20, 0).
                    if (sun.p.getPixelAtID(i, j) != null)
                        sun.p.getPixelAtID(i, j).me.setStats(20, 0);
                    if (sun.p.getPixelAtID(i, -j) != null)
                        sun.p.getPixelAtID(i, -j).me.setStats(20, 0);
                    if (sun.p.getPixelAtID(-i, j) != null)
                        sun.p.getPixelAtID(-i, j).me.setStats(20, 0);
                    if (sun.p.getPixelAtID(-i, -j) != null)
                        sun.p.getPixelAtID(-i, -j).me.setStats(20, 0);
                    // Yields on about one inner step in five. Adding the yield after each row, the
                    // 21 × 21 = 441 inner steps spread over roughly 21 + 441 / 5 ≈ 109 frames
                    // instead of one.
                    if (Random.Range(0, 5) == 0)
                        yield return null;

                }
                // Guarantees at least one frame per row, so the sweep takes at least 21 frames
                // even if the random yields never fire.
                yield return null;
            }

            // A fixed 6 s pause between the stat sweep and the start of the laser phase.
            yield return new WaitForSeconds(6);


            // Starts both side pixels firing after the pause.
            weaponPixLas1.me.fire();
            weaponPixLas2.me.fire();
            // Started on dm.wm and not awaited, so the homing shooters run alongside the gating
            // loop below; the coroutine receives the boss core enemy.
            dm.wm.StartCoroutine(spawnHomingShootersInTheSun(sun));
            // sun.p.fated is checked only here at the top of each pass, so a pass that enters the
            // 5 s wait still fires both lasers once before the loop sees the flag.
            while (!sun.p.fated)
            {
                // Either of the (1, 0) pixel's weapon slots 3 or 0 having a fire rate under 1000
                // keeps both lasers deactivated. This check runs every frame, so any fire the
                // lasers start is cancelled on the next pass while the condition holds.
                if (weaponPix.me.weapons[3].fireRate < 1000)
                {
                    weaponPixLas1.me.weapons[4].deactivate();
                    weaponPixLas2.me.weapons[4].deactivate();
                }
                else if (weaponPix.me.weapons[0].fireRate < 1000)
                {
                    weaponPixLas1.me.weapons[4].deactivate();
                    weaponPixLas2.me.weapons[4].deactivate();
                }
                else
                {
                    // Reached only when both fire rates are 1000 or more. Each pass then waits 5 s
                    // and calls fireOverride() followed by fire() on both lasers, so they re-fire
                    // about every 5 s plus one frame.
                    yield return new WaitForSeconds(5);
                    weaponPixLas1.me.weapons[4].fireOverride();
                    weaponPixLas1.me.weapons[4].fire();
                    weaponPixLas2.me.weapons[4].fireOverride();
                    weaponPixLas2.me.weapons[4].fire();
                }


                // Yields one frame per pass so that the gating branches, which do not wait, do not
                // lock up the frame while the loop spins.
                yield return null;
            }

            // A final 1 s wait after fated turns true before the coroutine ends, so a caller
            // waiting on this coroutine resumes one second after the boss is fated.
            yield return new WaitForSeconds(1.0f);

        }
    }
}
