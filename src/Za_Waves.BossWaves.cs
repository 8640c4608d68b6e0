/*
 * Two boss-wave coroutines of the Za_Waves partial class, each a static method returning an
 * IEnumerator that paces itself with WaitForSeconds. Each enemy is created with lonePix.spawn,
 * then configured through setMVs, the fire-rate and bullet-speed setters, per-slot weapon tweaks
 * or a targetEnemy link, and only then activated. Placement uses the DungeonMaster.xBound and
 * yBound edges, with fixed offsets to start units beyond them. Random values are rolled once per
 * wave or once per spawn group and shared by every unit in that group. Both waves end by handing
 * control to wm.nextWave(6) and breaking out of the coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Za_Waves : MonoBehaviour {

    /// <summary>
    ///     Second Boss #1
    /// </summary>
    static IEnumerator Belvodex_Wave36() {
        // Integer Random.Range excludes its upper bound, so numUnits is 8 to 14 groups. The float
        // overload includes both ends, so freq lies in 0.75 to 1.25 and is shared by every group
        // in the wave.
        int numUnits = Random.Range(8, 15);
        // Used only as the delay between groups, not as a weapon setting. For example, 8 groups
        // take about 8 × 0.25 = 2 s to spawn, and 14 groups take 3.5 s.
        float firerate = 0.25f;
        // weap goes to the two outer type-6 units of each group, and weap2 goes to the middle one.
        int weap = 113;
        int weap2 = 100;
        float freq = Random.Range(0.75f, 1.25f);

        Enemy e;
        // Four type-0 units are placed one unit past each corner, each heading diagonally toward
        // the play area, before any group appears.
        e = lonePix.spawn(0, new Vector2(DungeonMaster.xBound + 1, DungeonMaster.yBound + 1), new Vector2(-1, -1), 1);         // Screen Corner x2
        e.activate();
        e = lonePix.spawn(0, new Vector2(-DungeonMaster.xBound - 1, DungeonMaster.yBound + 1), new Vector2(1, -1), 1);         // Screen Corner x2
        e.activate();
        e = lonePix.spawn(0, new Vector2(-DungeonMaster.xBound - 1, -DungeonMaster.yBound - 1), new Vector2(1, 1), 1);         // Screen Corner x2
        e.activate();
        e = lonePix.spawn(0, new Vector2(DungeonMaster.xBound + 1, -DungeonMaster.yBound - 1), new Vector2(-1, 1), 1);         // Screen Corner x2
        e.activate();
        // A one-second gap separates the corner units from the first group.
        yield return new WaitForSeconds(1);

        for (int i = 0; i < numUnits; i++) {
            // rand picks the entry side: 0 top-right, 1 top-left, 2 bottom-left, 3 bottom-right, 4
            // right edge at height ypos, 5 left edge at height ypos. One value is drawn per pass,
            // so exactly one of the six if blocks below runs.
            int rand = Random.Range(0, 6);
            // Both arguments are ints, so the integer overload runs and amp is 1, 2 or 3, even
            // though it is stored as a float.
            float amp = Random.Range(1, 4);                     //Enemy Amplitude
            // ypos is -4 to 4 and only affects the edge entries, rand 4 and 5.
            int ypos = Random.Range(-4, 5);
            // spd is 4 to 6. Every setMVs call passes spd / 2, which is integer division: 4 and 5
            // give 2, and 6 gives 3.
            int spd = Random.Range(4, 7);
            if (rand == 0) {
                // Each group is a chain of five units: type-6 with weap, type-1, type-6 with
                // weap2, type-1, and type-6 with weap. Each unit starts 0.5 further out along the
                // entry direction (+1, +1.5, +2, +2.5, +3 past the corner), so they enter one
                // after another. Amplitude rises by 0.5 per unit (amp, +0.5, +1, +1.5, +2). All
                // five share freq and spd / 2, and all use movement pattern 2.
                e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, DungeonMaster.yBound + 1), new Vector2(-1, -1), 2, weap);         // Corner unit
                // Pattern 2 takes the values in the order amplitude, frequency, speed, as labelled
                // in Belvodex_Wave33 for the same pattern.
                e.setMVs(new float[] { amp, freq, spd / 2 });
                // weapons[4] is indexed directly, so this relies on weapon set 113 having at least
                // five slots. Only slot 4 gets the 0.5 bullet lifetime and the spawner properties.
                e.weapons[4].modelBullet.lifeTime = 0.5f;
                e.weapons[4].setSpawnerProps(0, 0, 90, 0.4f, 1, 1, 0);
                // The outer units fire every 0.02 at bullet speed 1, far more often than the
                // middle unit's 3.35.
                e.setFireRateAll(0.02f);
                e.setBulSpdAll(1f);
                e.activate();
                e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound + 1.5f, DungeonMaster.yBound + 1.5f), new Vector2(-1, -1), 2);        // small Clone
                e.setMVs(new float[] { amp + 0.5f, freq, spd / 2 });
                e.activate();
                // The middle unit of the chain uses weap2. It fires slowly (3.35) with faster
                // bullets (2), and its slot 1 bullets live 0.95.
                e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 2, DungeonMaster.yBound + 2), new Vector2(-1, -1), 2, weap2);       // Boss Unit
                e.setMVs(new float[] { amp + 1, freq, spd / 2 });
                e.setFireRateAll(3.35f);
                e.setBulSpdAll(2f);
                e.weapons[1].modelBullet.lifeTime = 0.95f;
                e.activate();
                e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound + 2.5f, DungeonMaster.yBound + 2.5f), new Vector2(-1, -1), 2);      // small Clone
                e.setMVs(new float[] { amp + 1.5f, freq, spd / 2 });
                e.activate();
                e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 3, DungeonMaster.yBound + 3), new Vector2(-1, -1), 2, weap);        // Corner unit
                e.setMVs(new float[] { amp + 2, freq, spd / 2 });
                e.weapons[4].modelBullet.lifeTime = 0.5f;
                e.weapons[4].setSpawnerProps(0, 0, 90, 0.4f, 1, 1, 0);
                e.setFireRateAll(0.02f);
                e.setBulSpdAll(1f);
                e.activate();
            }
            if (rand == 1) {
                // Mirror of the rand 0 chain with x negated. It starts past the top-left corner
                // and heads along (1, -1).
                e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 1, DungeonMaster.yBound + 1), new Vector2(1, -1), 2, weap);         // Corner unit
                e.setMVs(new float[] { amp, freq, spd / 2 });
                e.weapons[4].modelBullet.lifeTime = 0.5f;
                e.weapons[4].setSpawnerProps(0, 0, 90, 0.4f, 1, 1, 0);
                e.setFireRateAll(0.02f);
                e.setBulSpdAll(1f);
                e.activate();
                e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound - 1.5f, DungeonMaster.yBound + 1.5f), new Vector2(1, -1), 2);        // small Clone
                e.setMVs(new float[] { amp + 0.5f, freq, spd / 2 });
                e.activate();
                e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 2, DungeonMaster.yBound + 2), new Vector2(1, -1), 2, weap2);       // Boss Unit
                e.setMVs(new float[] { amp + 1, freq, spd / 2 });
                e.setFireRateAll(3.35f);
                e.setBulSpdAll(2f);
                e.weapons[1].modelBullet.lifeTime = 0.95f;
                e.activate();
                e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound - 2.5f, DungeonMaster.yBound + 2.5f), new Vector2(1, -1), 2);      // small Clone
                e.setMVs(new float[] { amp + 1.5f, freq, spd / 2 });
                e.activate();
                e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 3, DungeonMaster.yBound + 3), new Vector2(1, -1), 2, weap);        // Corner unit
                e.setMVs(new float[] { amp + 2, freq, spd / 2 });
                e.weapons[4].modelBullet.lifeTime = 0.5f;
                e.weapons[4].setSpawnerProps(0, 0, 90, 0.4f, 1, 1, 0);
                e.setFireRateAll(0.02f);
                e.setBulSpdAll(1f);
                e.activate();
            }
            if (rand == 2) {
                // Both coordinates are negated. The chain starts past the bottom-left corner and
                // heads along (1, 1).
                e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 1, -DungeonMaster.yBound - 1), new Vector2(1, 1), 2, weap);         // Corner unit
                e.setMVs(new float[] { amp, freq, spd / 2 });
                e.weapons[4].modelBullet.lifeTime = 0.5f;
                e.weapons[4].setSpawnerProps(0, 0, 90, 0.4f, 1, 1, 0);
                e.setFireRateAll(0.02f);
                e.setBulSpdAll(1f);
                e.activate();
                e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound - 1.5f, -DungeonMaster.yBound - 1.5f), new Vector2(1, 1), 2);        // small Clone
                e.setMVs(new float[] { amp + 0.5f, freq, spd / 2 });
                e.activate();
                e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 2, -DungeonMaster.yBound - 2), new Vector2(1, 1), 2, weap2);       // Boss Unit
                e.setMVs(new float[] { amp + 1, freq, spd / 2 });
                e.setFireRateAll(3.35f);
                e.setBulSpdAll(2f);
                e.weapons[1].modelBullet.lifeTime = 0.95f;
                e.activate();
                e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound - 2.5f, -DungeonMaster.yBound - 2.5f), new Vector2(1, 1), 2);      // small Clone
                e.setMVs(new float[] { amp + 1.5f, freq, spd / 2 });
                e.activate();
                e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 3, -DungeonMaster.yBound - 3), new Vector2(1, 1), 2, weap);        // Corner unit
                e.setMVs(new float[] { amp + 2, freq, spd / 2 });
                e.weapons[4].modelBullet.lifeTime = 0.5f;
                e.weapons[4].setSpawnerProps(0, 0, 90, 0.4f, 1, 1, 0);
                e.setFireRateAll(0.02f);
                e.setBulSpdAll(1f);
                e.activate();
            }
            if (rand == 3) {
                // Only y is negated. The chain starts past the bottom-right corner and heads along
                // (-1, 1).
                e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, -DungeonMaster.yBound - 1), new Vector2(-1, 1), 2, weap);         // Corner unit
                e.setMVs(new float[] { amp, freq, spd / 2 });
                e.weapons[4].modelBullet.lifeTime = 0.5f;
                e.weapons[4].setSpawnerProps(0, 0, 90, 0.4f, 1, 1, 0);
                e.setFireRateAll(0.02f);
                e.setBulSpdAll(1f);
                e.activate();
                e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound + 1.5f, -DungeonMaster.yBound - 1.5f), new Vector2(-1, 1), 2);        // small Clone
                e.setMVs(new float[] { amp + 0.5f, freq, spd / 2 });
                e.activate();
                e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 2, -DungeonMaster.yBound - 2), new Vector2(-1, 1), 2, weap2);       // Boss Unit
                e.setMVs(new float[] { amp + 1, freq, spd / 2 });
                e.setFireRateAll(3.35f);
                e.setBulSpdAll(2f);
                e.weapons[1].modelBullet.lifeTime = 0.95f;
                e.activate();
                e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound + 2.5f, -DungeonMaster.yBound - 2.5f), new Vector2(-1, 1), 2);      // small Clone
                e.setMVs(new float[] { amp + 1.5f, freq, spd / 2 });
                e.activate();
                e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 3, -DungeonMaster.yBound - 3), new Vector2(-1, 1), 2, weap);        // Corner unit
                e.setMVs(new float[] { amp + 2, freq, spd / 2 });
                e.weapons[4].modelBullet.lifeTime = 0.5f;
                e.weapons[4].setSpawnerProps(0, 0, 90, 0.4f, 1, 1, 0);
                e.setFireRateAll(0.02f);
                e.setBulSpdAll(1f);
                e.activate();
            }
            if (rand == 4) {
                // Horizontal variant. Every unit shares height ypos and the offsets step along x
                // only, so the chain enters from the right edge moving left. For example, ypos =
                // -3 places all five at y = -3.
                e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, ypos), new Vector2(-1, 0), 2, weap);         // Corner unit
                e.setMVs(new float[] { amp, freq, spd / 2 });
                e.weapons[4].modelBullet.lifeTime = 0.5f;
                e.weapons[4].setSpawnerProps(0, 0, 90, 0.4f, 1, 1, 0);
                e.setFireRateAll(0.02f);
                e.setBulSpdAll(1f);
                e.activate();
                e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound + 1.5f, ypos), new Vector2(-1, 0), 2);        // small Clone
                e.setMVs(new float[] { amp + 0.5f, freq, spd / 2 });
                e.activate();
                e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 2, ypos), new Vector2(-1, 0), 2, weap2);       // Boss Unit
                e.setMVs(new float[] { amp + 1, freq, spd / 2 });
                e.setFireRateAll(3.35f);
                e.setBulSpdAll(2f);
                e.weapons[1].modelBullet.lifeTime = 0.95f;
                e.activate();
                e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound + 2.5f, ypos), new Vector2(-1, 0), 2);      // small Clone
                e.setMVs(new float[] { amp + 1.5f, freq, spd / 2 });
                e.activate();
                e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 3, ypos), new Vector2(-1, 0), 2, weap);        // Corner unit
                e.setMVs(new float[] { amp + 2, freq, spd / 2 });
                e.weapons[4].modelBullet.lifeTime = 0.5f;
                e.weapons[4].setSpawnerProps(0, 0, 90, 0.4f, 1, 1, 0);
                e.setFireRateAll(0.02f);
                e.setBulSpdAll(1f);
                e.activate();
            }
            if (rand == 5) {
                // Mirror of rand 4: the chain enters from the left edge at height ypos, moving
                // right.
                e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 1, ypos), new Vector2(1, 0), 2, weap);         // Corner unit
                e.setMVs(new float[] { amp, freq, spd / 2 });
                e.weapons[4].modelBullet.lifeTime = 0.5f;
                e.weapons[4].setSpawnerProps(0, 0, 90, 0.4f, 1, 1, 0);
                e.setFireRateAll(0.02f);
                e.setBulSpdAll(1f);
                e.activate();
                e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound - 1.5f, ypos), new Vector2(1, 0), 2);        // small Clone
                e.setMVs(new float[] { amp + 0.5f, freq, spd / 2 });
                e.activate();
                e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 2, ypos), new Vector2(1, 0), 2, weap2);       // Boss Unit
                e.setMVs(new float[] { amp + 1, freq, spd / 2 });
                e.setFireRateAll(3.35f);
                e.setBulSpdAll(2f);
                e.weapons[1].modelBullet.lifeTime = 0.95f;
                e.activate();
                e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound - 2.5f, ypos), new Vector2(1, 0), 2);      // small Clone
                e.setMVs(new float[] { amp + 1.5f, freq, spd / 2 });
                e.activate();
                e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 3, ypos), new Vector2(1, 0), 2, weap);        // Corner unit
                e.setMVs(new float[] { amp + 2, freq, spd / 2 });
                e.weapons[4].modelBullet.lifeTime = 0.5f;
                e.weapons[4].setSpawnerProps(0, 0, 90, 0.4f, 1, 1, 0);
                e.setFireRateAll(0.02f);
                e.setBulSpdAll(1f);
                e.activate();
            }
            // The delay also runs after the last group, so nextWave starts about firerate seconds
            // after the final spawn.
            yield return new WaitForSeconds(firerate);
        }


        // This coroutine does not itself wait for the spawned enemies, because nothing between the
        // loop and this call checks them.
        wm.nextWave(6);                                             //Wait 6 seconds for clear, then go to next wave
        yield break;                                                // completally end coroutine
    }






    /// <summary>
    ///     Second Nightmare #1 -11-fullCluster-109-centerClone-topLine-(25)-rightLine- -10-fullExWall-108-2HalfEx- -11-fullCluster-109-centerClone-bottomLine-(-25)-leftLine-
    /// </summary>
    static IEnumerator Belvodex_Wave33() {
        // Runs in four stages. First, two rows of twelve units descend and ascend to y = ±2. After
        // one second, two mirrored leader formations appear, one at the top and one at the bottom,
        // each with escorts linked through targetEnemy. Finally, seven sine-moving units enter
        // from the sides, 0.85 s apart, before the next wave is queued.
        int xpos = 0;                                               //X position for all wave fodder.
        float ypos = 2;
        float spd = 0.75f;
        int spd2 = 4;
        int tim = 4;
        int rot = Random.Range(0, 2);             //Rotation of nightmare
        int rot2 = 0;
        // posx1–posx4 are integers from -7 to 7. The top leader uses them directly, and the bottom
        // leader uses their negations, so the two paths mirror each other through the origin.
        int posx1 = Random.Range(-7, 8);                            //Random X position for Line-Bosses
        int posx2 = Random.Range(-7, 8);
        int posx3 = Random.Range(-7, 8);
        int posx4 = Random.Range(-7, 8);
        int posx5 = Random.Range(-7, 8);

        // rot2 always ends as the opposite of rot: 0 gives 1 and 1 gives 0.
        if (rot == 0)
        {
            rot2 = 1;
        } else if (rot == 1)
        {
            rot2 = 0;
        }


        // The top row is twelve units at x = xpos ±1.5, ±2, ±3.5, ±4, ±4.5, ±5, spawned on the
        // yBound line and heading down. Each goalX equals its spawn x, so every unit moves
        // straight down to y = 2. This leaves open lanes at -1.5 < x < 1.5 and between 2 and 3.5
        // on each side.
        Enemy e = lonePix.spawn(6, new Vector2(xpos - 1.5f, DungeonMaster.yBound), -Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos - 1.5f, ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
         e = lonePix.spawn(6, new Vector2(xpos - 2, DungeonMaster.yBound), -Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos - 2, ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos - 3.5f, DungeonMaster.yBound), -Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos - 3.5f, ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos - 4, DungeonMaster.yBound), -Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos - 4, ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos - 4.5f, DungeonMaster.yBound), -Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos - 4.5f, ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos - 5, DungeonMaster.yBound), -Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos - 5, ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos + 1.5f, DungeonMaster.yBound), -Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos + 1.5f, ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos + 2, DungeonMaster.yBound), -Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos + 2, ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos + 3.5f, DungeonMaster.yBound), -Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos + 3.5f, ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos + 4, DungeonMaster.yBound), -Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos + 4, ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos + 4.5f, DungeonMaster.yBound), -Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos + 4.5f, ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos + 5, DungeonMaster.yBound), -Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos + 5, ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
             
        // The bottom row mirrors the top. The same twelve x values spawn on -yBound, head up, and
        // stop at y = -2.
        e = lonePix.spawn(6, new Vector2(xpos - 1.5f, -DungeonMaster.yBound), Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos - 1.5f, -ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos - 2, -DungeonMaster.yBound), Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos - 2, -ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos - 3.5f, -DungeonMaster.yBound), Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos - 3.5f, -ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos - 4, -DungeonMaster.yBound), Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos - 4, -ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos - 4.5f, -DungeonMaster.yBound), Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos - 4.5f, -ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos - 5, -DungeonMaster.yBound), Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos - 5, -ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos + 1.5f, -DungeonMaster.yBound), Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos + 1.5f, -ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos + 2, -DungeonMaster.yBound), Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos + 2, -ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos + 3.5f, -DungeonMaster.yBound), Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos + 3.5f, -ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos + 4, -DungeonMaster.yBound), Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos + 4, -ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos + 4.5f, -DungeonMaster.yBound), Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos + 4.5f, -ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate();
        e = lonePix.spawn(6, new Vector2(xpos + 5, -DungeonMaster.yBound), Vector2.up, 5, 7);
        e.setMVs(new float[] { xpos + 5, -ypos, spd, tim, 1 });                            //MVS: goalX, goalY, Spd, tim, pause
        e.activate(); 

        // Leaders and escorts are created only after this pause.
        yield return new WaitForSeconds(1);                         // Wait for units to enter

        // k starts four units left of -xBound, one unit below the top edge. Its values begin with
        // 4, which matches the number of (posx, yBound - 1) pairs at the end. Next come spd2, then
        // 0 and yBound + 10, then four points on the row yBound - 1. For example, posx1 = -3 gives
        // the first pair (-3, yBound - 1).
        Enemy k = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 4, DungeonMaster.yBound - 1), Vector2.right, 11, 109, 25);
        k.setMVs(new float[] { 4, spd2, 0, DungeonMaster.yBound + 10, posx1, DungeonMaster.yBound - 1, posx2, DungeonMaster.yBound - 1, posx3, DungeonMaster.yBound - 1, posx4, DungeonMaster.yBound - 1 });
        k.setFireRateAll(5);
        k.setBulSpdAll(0.75f);
        k.activate();

        // k is spawned first so each escort can store it in targetEnemy. Two type-6 escorts with
        // weapon set 108 sit at -xBound - 2 and -xBound - 6, straddling k's x on the same row. A
        // type-1 unit sits one unit below k.
        Enemy a = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 2, DungeonMaster.yBound - 1), Vector2.right, 7, 108, 65);
        a.setMVs(new float[] { 2, 25f, 0, 0 });
        a.targetEnemy = k;
        a.setFireRateAll(0.15f);
        a.setBulSpdAll(1f);
        // Only slots 0–3 are checked, and null slots are skipped. Each filled slot among them gets
        // a 0.5 bullet lifetime.
        for (int i = 0; i < 4; i++)
        {
            if (a.weapons[i] != null)
            {
                a.weapons[i].modelBullet.lifeTime = 0.5f;
            }
        }
        a.activate();
        a = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 6, DungeonMaster.yBound - 1), Vector2.right, 7, 108, 65);
        a.setMVs(new float[] { 2, 25f, 0, 0 });
        a.targetEnemy = k;
        a.setFireRateAll(0.15f);
        a.setBulSpdAll(1f);
        for (int i = 0; i < 4; i++)
        {
            if (a.weapons[i] != null)
            {
                a.weapons[i].modelBullet.lifeTime = 0.5f;
            }
        }
        a.activate();
        // The type-1 escort gets no weapon id, and its first movement value is 1 rather than the
        // armed escorts' 2.
        a = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound - 4, DungeonMaster.yBound - 2), Vector2.right, 7);
        a.setMVs(new float[] { 1, 25f, 0, 0 });
        a.targetEnemy = k;
        a.activate();

        // g mirrors k. It starts at xBound + 4, one unit above the bottom edge. Its waypoints are
        // the top ones negated, so (3, yBound - 1) on the top path becomes (-3, -yBound + 1). It
        // is given the same Vector2.right direction as k.
        Enemy g = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 4, -DungeonMaster.yBound + 1), Vector2.right, 11, 109, 25);
        g.setMVs(new float[] { 4, spd2, 0, -DungeonMaster.yBound - 10, -posx1, -DungeonMaster.yBound + 1, -posx2, -DungeonMaster.yBound + 1, -posx3, -DungeonMaster.yBound + 1, -posx4, -DungeonMaster.yBound + 1  });
        g.setBulSpdAll(0.75f);
        g.activate();

        // The bottom escorts fire less often than the top ones (0.25 against 0.15). Their filled
        // slots among 0–3 get a shorter bullet lifetime (0.4 against 0.5).
        Enemy a2 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 2, -DungeonMaster.yBound + 1), Vector2.right, 7, 108, 65);
        a2.setMVs(new float[] { 2, 25f, 0, 0 });
        a2.targetEnemy = g;
        a2.setFireRateAll(0.25f);
        a2.setBulSpdAll(1f);
        for (int j = 0; j < 4; j++)
        {
            if (a2.weapons[j] != null)
            {
                a2.weapons[j].modelBullet.lifeTime = 0.4f;
            }
        }
        a2.activate();
        a2 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 6, -DungeonMaster.yBound + 1), Vector2.right, 7, 108, 65);
        a2.setMVs(new float[] { 2, 25f, 0, 0 });
        a2.targetEnemy = g;
        a2.setFireRateAll(0.25f);
        a2.setBulSpdAll(1f);
        for (int j = 0; j < 4; j++)
        {
            if (a2.weapons[j] != null)
            {
                a2.weapons[j].modelBullet.lifeTime = 0.4f;
            }
        }
        a2.activate();

        // The bottom type-1 escort sits one unit above g, just as the top one sits one unit below
        // k, so both are on the side facing the centre.
        a2 = lonePix.spawn(1, new Vector2(DungeonMaster.xBound + 4, -DungeonMaster.yBound + 2), Vector2.right, 7);
        a2.setMVs(new float[] { 1, 25f, 0, 0 });
        a2.targetEnemy = g;
        a2.activate();

        // Seven units are spawned 0.85 s apart, which takes about 7 × 0.85 = 5.95 s in total.
        for (int i = 0; i < 7; i++)
        {
            int amp = Random.Range(1, 3);                           //Enemy amplitude
            int freq = 1;
            // spd3 is 2 to 4 and posy is -1, 0 or 1. With the amplitude of 1 or 2 above, these
            // units stay near the middle band between the two held rows.
            int spd3 = Random.Range(2, 5);
            int posy = Random.Range(-1, 2);

            // rand 0 spawns one unit past the left edge moving right, and rand 1 spawns one past
            // the right edge moving left. Both use type 6, movement pattern 2 and weapon set 303.
            int rand = Random.Range(0, 2);
            int typ = 6;

            if (rand == 0)
            {
                Enemy h = lonePix.spawn(typ, new Vector2(-DungeonMaster.xBound - 1, posy), Vector2.right, 2, 303);
                h.setMVs(new float[] { amp, freq, spd3 });                            //MVS: amplitude, frequency, speed
                h.activate();
            }
            else if (rand == 1)
            {
                Enemy h = lonePix.spawn(typ, new Vector2(DungeonMaster.xBound + 1, posy), -Vector2.right, 2, 303);
                h.setMVs(new float[] { amp, freq, spd3 });                            //MVS: amplitude, frequency, speed
                h.activate();
            }
            yield return new WaitForSeconds(0.85f);                        //wait for sine wave pacing
        }
        
        // As in Belvodex_Wave36, this is reached as soon as the last sine unit's delay ends,
        // regardless of how many enemies remain.
        wm.nextWave(6);                                             //Wait 6 seconds for clear, then go to next wave
        yield break;                                                // completally end coroutine
    }
}
