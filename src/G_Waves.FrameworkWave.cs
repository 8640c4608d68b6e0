/*
 * Coroutines that drive one boss wave and its helpers, using the class's static dm, lonePix and
 * pix. Framework picks one of eight spawn points for the boss, places four stationary enemies near
 * the screen corners and has pix.spawnBoss set up the boss. It then runs other coroutines on dm.wm
 * and starts ZigZagySides every six seconds until the boss's fated flag is set or it goes
 * inactive, and finally kills the corner enemies. movePixelBoss steers a boss around the rectangle
 * with corners (±7, ±3) until fated. timerFix gives an enemy a time limit, then pushes it outward.
 * changeFireRate waits for a weapon to turn friendly before changing its firing.
 * createWeaponsFramework spawns six moving enemies in a place chosen by the boss's quadrant.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class G_Waves : MonoBehaviour {

    /// <summary>
    /// Time limit for an enemy. After an initial 0.1 s wait it polls every frame while e.isActive.
    /// Once the limit passes, it pulses e.p.fated true for 0.1 s and then clears it. From then on,
    /// every frame, it sets a speed-10 motion along whichever axis the enemy is further out on,
    /// pointing away from the origin, until the enemy is inactive. If the enemy goes inactive
    /// before the limit, the coroutine ends without touching fated.
    /// </summary>
    private static IEnumerator timerFix (Enemy e)
    {
        yield return new WaitForSeconds(0.1f);
        // The limit is 60 when dm.solo is set, otherwise 100.
        float t = (dm.solo)? 60 : 100;
        // Time.time is scaled game time, so both the timestamp and the later comparison advance
        // only while the game runs.
        float timestamp = Time.time;
        while (e.isActive) {
            // The limit is scaled by the current timeScale. At timeScale 1 and t = 100 it trips
            // once more than 100 s have passed. At timeScale 0.5 it trips after 50 s. While
            // timeScale is 0 the test is skipped, so a paused game never trips it.
            if (Time.timeScale > 0f  && Time.time - timestamp > t*Time.timeScale) {
                yield return new WaitForSeconds(0.1f);
                // fated stays true for only one 0.1 s window. Code polling it, such as the
                // !p.fated loops in this file, has to sample it within that window to react.
                e.p.fated = true;
                yield return new WaitForSeconds(0.1f);
                e.p.fated = false;
                // Runs every frame until the enemy is inactive, re-evaluating the direction each
                // time because the enemy's position keeps changing.
                while (e.isActive)
                {
                    yield return null;
                    // The axis is chosen by which absolute coordinate is larger. For example, at
                    // (3, -5), |3| < |5| takes the y branch, and y < 0 gives -10·up. A tie such as
                    // (4, 4) also takes the y branch.
                    if (Mathf.Abs(e.box.globalPos.x) > Mathf.Abs(e.box.globalPos.y)) {
                        if (e.box.globalPos.x > 0f)
                            e.setLinear(10f*Vector2.right, Vector2.zero);
                        else
                            e.setLinear(-10f*Vector2.right, Vector2.zero);
                    }
                    else {
                        // At exactly y = 0 this takes the else branch, so the push is downward.
                        // That includes the origin itself.
                        if (e.box.globalPos.y > 0)
                            e.setLinear(10f*Vector2.up, Vector2.zero);
                        else
                            e.setLinear(-10f*Vector2.up, Vector2.zero);
                    }
                }
                // Ends the coroutine after the push loop, so the outer timing loop does not
                // resume.
                yield break;
            }
            yield return null;
        }
        // Reached only when the enemy goes inactive before the time limit.
        yield return null;

    }

    /// <summary>
    /// Polls every 0.1 s until a weapon reports friendly, then gives all of the enemy's weapons
    /// bullet speed 4 and fire rate 0.7. The setters run only once.
    /// </summary>
    private static IEnumerator changeFireRate(Enemy e)
    {
        // Only the first non-null weapon in the order 0, 4, 1, 2, 3 is checked. When e is
        // inactive, weapon 0 is skipped and the chain starts at weapon 4. If every checked slot is
        // null the condition is true, so the coroutine keeps waiting.
        while ((e.isActive && e.weapons[0] != null) ? !e.weapons[0].friendly
            : (e.weapons[4] != null) ? !e.weapons[4].friendly
            : (e.weapons[1] != null) ? !e.weapons[1].friendly
            : (e.weapons[2] != null) ? !e.weapons[2].friendly
            : (e.weapons[3] != null) ? !e.weapons[3].friendly
            : true)
            yield return new WaitForSeconds(0.1f);
        e.setBulSpdAll(4f);
        e.setFireRateAll(0.7f);
        yield return null;
    }

    /// <summary>
    /// Moves boss.me around the four corners (-7,3), (7,3), (7,-3), (-7,-3) in the same direction
    /// for every pos. pos only picks the starting corner: 0 and 5 start at point1, 1 and 4 at
    /// point2, 3 and 6 at point3, 2 and 7 at point4. Any other pos matches only the default case,
    /// so the coroutine ends without moving anything.
    /// </summary>
    public static IEnumerator movePixelBoss(Pixel boss, int pos)
    {
        Vector3 point1 = new Vector3(-7f, 3f, 0);
        Vector3 point2 = new Vector3(7f, 3f, 0);
        Vector3 point3 = new Vector3(7f, -3f, 0);
        Vector3 point4 = new Vector3(-7f, -3f, 0);
        // timestamp is stored here.
        float timestamp = Time.time;

        switch (pos)
        {
            // Each inner loop runs once per frame, steering the boss straight at the target until
            // it is within 0.5 units, then moves on to the next corner. Every inner loop also
            // checks boss.fated, so setting fated breaks out mid-leg rather than at a corner.
            case 0:
                while (!boss.fated)
                {
                    while ((point1 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        // The motion is the unit direction to the corner times 2. For example,
                        // from (0,0) toward (-7,3) the distance is about 7.62, the unit vector is
                        // about (-0.92, 0.39), and the value passed is about (-1.84, 0.79). Only x
                        // and y of the normalized vector are used.
                        boss.me.setLinear(2f * new Vector2((point1 - boss.me.box.globalPos).normalized.x, (point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point2 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point2 - boss.me.box.globalPos).normalized.x, (point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point3 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point3 - boss.me.box.globalPos).normalized.x, (point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point4 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point4 - boss.me.box.globalPos).normalized.x, (point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    // Waits one frame after a full lap before the next lap starts.
                    yield return null;
                }
                // Once fated is set, the motion is zeroed so the boss stops where it is.
                boss.me.setLinear(Vector2.zero, Vector2.zero);
                break;
            
            // Starts at point2 and then continues point3, point4, point1.
            case 1:
                while (!boss.fated)
                {
                    while ((point2 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point2 - boss.me.box.globalPos).normalized.x, (point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point3 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point3 - boss.me.box.globalPos).normalized.x, (point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point4 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point4 - boss.me.box.globalPos).normalized.x, (point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point1 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point1 - boss.me.box.globalPos).normalized.x, (point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    yield return null;
                }
                boss.me.setLinear(Vector2.zero, Vector2.zero);
                break;
            
            // Starts at point4, then point1, point2, point3.
            case 2:
                while (!boss.fated)
                {
                    while ((point4 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point4 - boss.me.box.globalPos).normalized.x, (point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point1 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point1 - boss.me.box.globalPos).normalized.x, (point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point2 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point2 - boss.me.box.globalPos).normalized.x, (point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point3 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point3 - boss.me.box.globalPos).normalized.x, (point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    yield return null;
                }
                boss.me.setLinear(Vector2.zero, Vector2.zero);
                break;

            // Starts at point3, then point4, point1, point2.
            case 3:
                while (!boss.fated)
                {
                    while ((point3 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point3 - boss.me.box.globalPos).normalized.x, (point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point4 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point4 - boss.me.box.globalPos).normalized.x, (point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point1 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point1 - boss.me.box.globalPos).normalized.x, (point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point2 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point2 - boss.me.box.globalPos).normalized.x, (point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    yield return null;
                }
                boss.me.setLinear(Vector2.zero, Vector2.zero);
                break;
            
            // Same corner order as case 1.
            case 4:
                while (!boss.fated)
                {
                    while ((point2 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point2 - boss.me.box.globalPos).normalized.x, (point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point3 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point3 - boss.me.box.globalPos).normalized.x, (point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point4 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point4 - boss.me.box.globalPos).normalized.x, (point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point1 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point1 - boss.me.box.globalPos).normalized.x, (point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    yield return null;
                }
                boss.me.setLinear(Vector2.zero, Vector2.zero);
                break;
            
            // Same corner order as case 0.
            case 5:
                while (!boss.fated)
                {
                    while ((point1 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point1 - boss.me.box.globalPos).normalized.x, (point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point2 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point2 - boss.me.box.globalPos).normalized.x, (point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point3 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point3 - boss.me.box.globalPos).normalized.x, (point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point4 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point4 - boss.me.box.globalPos).normalized.x, (point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    yield return null;
                }
                boss.me.setLinear(Vector2.zero, Vector2.zero);
                break;

            // Same corner order as case 3.
            case 6:
                while (!boss.fated)
                {
                    while ((point3 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point3 - boss.me.box.globalPos).normalized.x, (point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point4 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point4 - boss.me.box.globalPos).normalized.x, (point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point1 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point1 - boss.me.box.globalPos).normalized.x, (point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point2 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point2 - boss.me.box.globalPos).normalized.x, (point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    yield return null;
                }
                boss.me.setLinear(Vector2.zero, Vector2.zero);
                break;

            // Same corner order as case 2.
            case 7:
                while (!boss.fated)
                {
                    while ((point4 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point4 - boss.me.box.globalPos).normalized.x, (point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point1 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point1 - boss.me.box.globalPos).normalized.x, (point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point2 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point2 - boss.me.box.globalPos).normalized.x, (point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    while ((point3 - boss.me.box.globalPos).magnitude > 0.5f && !boss.fated)
                    {
                        boss.me.setLinear(2f * new Vector2((point3 - boss.me.box.globalPos).normalized.x, (point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);
                        yield return null;
                    }
                    yield return null;
                }
                boss.me.setLinear(Vector2.zero, Vector2.zero);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Runs one whole boss encounter and finishes six seconds after the boss stops the attack loop.
    /// Of its parameters, only pos is used, where it is handed to spawnBoss.
    /// </summary>
    private static IEnumerator Framework(Vector2 pos, Vector2 dir, int x, int y, float time)
    {
        // The integer overload of Random.Range excludes the upper bound, so rnd is 0 to 7. That
        // value is passed on to moveFrameworkBoss along with the spawn point chosen here.
        int rnd = UnityEngine.Random.Range(0, 8);
        Enemy frameworkBoss;
        switch(rnd)
        {
            // Cases 0 to 3 spawn to the left or right at x = ±11.5, y = ±3. Cases 4 to 7 spawn
            // above or below at x = ±7, y = ±7.5.
            case 0:
                frameworkBoss = lonePix.spawn(5, new Vector2(-11.5f, 3f), new Vector2(0f, 0f), 0, 0);
                break;
            case 1:
                frameworkBoss = lonePix.spawn(5, new Vector2(11.5f, 3f), new Vector2(0f, 0f), 0, 0);
                break;
            case 2:
                frameworkBoss = lonePix.spawn(5, new Vector2(-11.5f, -3f), new Vector2(0f, 0f), 0, 0);
                break;
            case 3:
                frameworkBoss = lonePix.spawn(5, new Vector2(11.5f, -3f), new Vector2(0f, 0f), 0, 0);
                break;
            case 4:
                frameworkBoss = lonePix.spawn(5, new Vector2(7f, 7.5f), new Vector2(0f, 0f), 0, 0);
                break;
            case 5:
                frameworkBoss = lonePix.spawn(5, new Vector2(-7f, 7.5f), new Vector2(0f, 0f), 0, 0);
                break;
            case 6:
                frameworkBoss = lonePix.spawn(5, new Vector2(7f, -7.5f), new Vector2(0f, 0f), 0, 0);
                break;
            case 7:
                frameworkBoss = lonePix.spawn(5, new Vector2(-7f, -7.5f), new Vector2(0f, 0f), 0, 0);
                break;
            default:
                frameworkBoss = lonePix.spawn(5, new Vector2(-11.5f, 3f), new Vector2(0f, 0f), 0, 0);
                break;
        }
        // A 3×3 table handed unchanged to pix.spawnBoss below.
        Vector2[][] data = {
                new Vector2[] { new Vector2(1f, 820), new Vector2(1, 0f), new Vector2(1, 820)},
                new Vector2[] { new Vector2(1f, 0), new Vector2(-2f, 0f), new Vector2(1, 0f)},
                new Vector2[] { new Vector2(1f, 820), new Vector2(1, 0f), new Vector2(1, 820)},
            };

        // The first of four stationary corner enemies at (±7.5, ±4). They differ only in position
        // and in weapon 4's initialAngle: 180, 270, 90 and 0 here and in the next three blocks.
        Enemy e1 = lonePix.spawn(1, new Vector3(7.5f, 4f, 0), Vector2.zero, 0, 801);
        // Weapon 4 is configured before activate and fire, so the first shot already uses these
        // spawner properties and angle.
        e1.weapons[4].setSpawnerProps(0f, 0f, 0f, 0.1f, 1f, 1f, 3600f);
        e1.weapons[4].initialAngle = 180;
        e1.p.noCollection = true;
        e1.activate();
        // fire comes before setFireRateAll, so the first shot happens before the fire rate is set
        // to 3600.
        e1.fire();
        e1.setFireRateAll(3600f);

        Enemy e2 = lonePix.spawn(1, new Vector3(-7.5f, 4f, 0), Vector2.zero, 0, 801);
        e2.weapons[4].setSpawnerProps(0f, 0f, 0f, 0.1f, 1f, 1f, 3600f);
        e2.weapons[4].initialAngle = 3 * 90;
        e2.p.noCollection = true;
        e2.activate();
        e2.fire();
        e2.setFireRateAll(3600f);

        Enemy e3 = lonePix.spawn(1, new Vector3(7.5f, -4f, 0), Vector2.zero, 0, 801);
        e3.weapons[4].setSpawnerProps(0f, 0f, 0f, 0.1f, 1f, 1f, 3600f);
        e3.weapons[4].initialAngle = 90;
        e3.p.noCollection = true;
        e3.activate();
        e3.fire();
        e3.setFireRateAll(3600f);

        Enemy e4 = lonePix.spawn(1, new Vector3(-7.5f, -4f, 0), Vector2.zero, 0, 801);
        e4.weapons[4].setSpawnerProps(0f, 0f, 0f, 0.1f, 1f, 1f, 3600f);
        e4.weapons[4].initialAngle = 0;
        e4.p.noCollection = true;
        e4.activate();
        e4.fire();
        e4.setFireRateAll(3600f);

        // spawnBoss receives the p of the enemy spawned above, and that enemy is activated only
        // after this call.
        pix.spawnBoss(pos, new Vector2(0f, -1f), data, frameworkBoss.p, 100f);
        frameworkBoss.activate();
        // These methods are static, so the coroutines are hosted on dm.wm. Their lifetime is tied
        // to that object, not to this coroutine.
        dm.wm.StartCoroutine(moveFrameworkBoss(frameworkBoss.p, rnd));
        dm.wm.StartCoroutine(FrameworkCircleCo(frameworkBoss.p));
        // rndm picks the first side for ZigZagySides, from 0 to 3. Each round adds 1 and takes it
        // modulo 4, so the sides cycle. For example, starting at 2 gives 2, 3, 0, 1, 2.
        int rndm = UnityEngine.Random.Range(0, 4);
        // The condition is checked only once every six seconds. After the boss is fated or
        // inactive, up to one more wait passes before the corner enemies are removed, and a
        // ZigZagySides already started keeps running.
        while (!frameworkBoss.p.fated && frameworkBoss.isActive)
        {
            dm.wm.StartCoroutine(ZigZagySides(rndm % 4));
            yield return new WaitForSeconds(6f);
            rndm++;
        }
        // The four corner enemies are removed only after the loop ends, so they last exactly as
        // long as the boss phase.
        e1.die();
        e2.die();
        e3.die();
        e4.die();
        // Two waits totalling 6 s, so anything yielding on Framework sees it finish 6 s after the
        // corner enemies die.
        yield return new WaitForSeconds(4f);
        yield return new WaitForSeconds(2f);
    }

    /// <summary>
    /// Spawns six type-6 enemies in a fixed pattern and sets them moving, with the place, heading
    /// and weapon angles chosen by the quadrant the boss is in. Nothing happens if the boss is
    /// fated. The four quadrant tests use strict inequalities and do not overlap, so at most one
    /// group spawns. A boss exactly on an axis spawns none.
    /// </summary>
    private static IEnumerator createWeaponsFramework(Pixel boss)
    {
        if (!boss.fated)
        {
            // Boss in the lower right. The group spawns on the left around x = -10…-8, y =
            // -1.5…-3.5, with weapon angle 90, moving (2, 1).
            if (boss.me.box.globalPos.x > 0f && boss.me.box.globalPos.y < 0f)
            {
                // Each enemy gets its weapon 0 angle before activate. All six get their motion
                // afterwards, in one batch at the end of the block.
                Enemy up = lonePix.spawn(6, new Vector3(-10f, -1.5f, 0), Vector2.zero, 104, 1);
                up.weapons[0].initialAngle = 90f;
                up.activate();

                Enemy uv = lonePix.spawn(6, new Vector3(-9f, -1.5f, 0), Vector2.zero, 104, 1);
                uv.weapons[0].initialAngle = 90f;
                uv.activate();

                Enemy uaa = lonePix.spawn(6, new Vector3(-8f, -1.5f, 0), Vector2.zero, 104, 1);
                uaa.weapons[0].initialAngle = 90f;
                uaa.activate();

                Enemy uab = lonePix.spawn(6, new Vector3(-10f, -2.5f, 0), Vector2.zero, 104, 1);
                uab.weapons[0].initialAngle = 90f;
                uab.activate();

                Enemy uac = lonePix.spawn(6, new Vector3(-10f, -3.5f, 0), Vector2.zero, 104, 1);
                uac.weapons[0].initialAngle = 90f;
                uac.activate();

                Enemy uad = lonePix.spawn(6, new Vector3(-9f, -2.5f, 0), Vector2.zero, 104, 1);
                uad.weapons[0].initialAngle = 90f;
                uad.activate();

                up.setLinear(2f * Vector2.right + Vector2.up, Vector2.zero);
                uv.setLinear(2f * Vector2.right + Vector2.up, Vector2.zero);
                uaa.setLinear(2f * Vector2.right + Vector2.up, Vector2.zero);
                uab.setLinear(2f * Vector2.right + Vector2.up, Vector2.zero);
                uac.setLinear(2f * Vector2.right + Vector2.up, Vector2.zero);
                uad.setLinear(2f * Vector2.right + Vector2.up, Vector2.zero);
            }

            // Boss in the lower left. The group spawns at the top around x = -1…1, y = 5.5…7.5,
            // with weapon angle 0, moving (1, -1.5).
            if (boss.me.box.globalPos.x < 0f && boss.me.box.globalPos.y < 0f)
            {
                Enemy up = lonePix.spawn(6, new Vector3(1f, 7.5f, 0), Vector2.zero, 104, 1);
                up.weapons[0].initialAngle = 0f;
                up.activate();

                Enemy uv = lonePix.spawn(6, new Vector3(0f, 7.5f, 0), Vector2.zero, 104, 1);
                uv.weapons[0].initialAngle = 0f;
                uv.activate();

                Enemy uaa = lonePix.spawn(6, new Vector3(-1f, 7.5f, 0), Vector2.zero, 104, 1);
                uaa.weapons[0].initialAngle = 0f;
                uaa.activate();

                Enemy uab = lonePix.spawn(6, new Vector3(1f, 6.5f, 0), Vector2.zero, 104, 1);
                uab.weapons[0].initialAngle = 0f;
                uab.activate();

                Enemy uac = lonePix.spawn(6, new Vector3(1f, 5.5f, 0), Vector2.zero, 104, 1);
                uac.weapons[0].initialAngle = 0f;
                uac.activate();

                Enemy uad = lonePix.spawn(6, new Vector3(0f, 6.5f, 0), Vector2.zero, 104, 1);
                uad.weapons[0].initialAngle = 0f;
                uad.activate();

                up.setLinear(-1.5f * Vector2.up + Vector2.right, Vector2.zero);
                uv.setLinear(-1.5f * Vector2.up + Vector2.right, Vector2.zero);
                uaa.setLinear(-1.5f * Vector2.up + Vector2.right, Vector2.zero);
                uab.setLinear(-1.5f * Vector2.up + Vector2.right, Vector2.zero);
                uac.setLinear(-1.5f * Vector2.up + Vector2.right, Vector2.zero);
                uad.setLinear(-1.5f * Vector2.up + Vector2.right, Vector2.zero);
            }

            // Boss in the upper left. The group spawns on the right around x = 8…10, y = 1.5…3.5,
            // moving (-2, -1). Weapon angle is 0 for all but uaa, which gets 270.
            if (boss.me.box.globalPos.x < 0f && boss.me.box.globalPos.y > 0f)
            {
                Enemy up = lonePix.spawn(6, new Vector3(10f, 1.5f, 0), Vector2.zero, 104, 1);
                up.weapons[0].initialAngle = 0f;
                up.activate();

                Enemy uv = lonePix.spawn(6, new Vector3(9f, 1.5f, 0), Vector2.zero, 104, 1);
                uv.weapons[0].initialAngle = 0f;
                uv.activate();

                Enemy uaa = lonePix.spawn(6, new Vector3(8f, 1.5f, 0), Vector2.zero, 104, 1);
                // 3 * 90 is 270, unlike the 0 used by the other five in this group.
                uaa.weapons[0].initialAngle = 3 * 90;
                uaa.activate();

                Enemy uab = lonePix.spawn(6, new Vector3(10f, 2.5f, 0), Vector2.zero, 104, 1);
                uab.weapons[0].initialAngle = 0f;
                uab.activate();

                Enemy uac = lonePix.spawn(6, new Vector3(10f, 3.5f, 0), Vector2.zero, 104, 1);
                uac.weapons[0].initialAngle = 0f;
                uac.activate();

                Enemy uad = lonePix.spawn(6, new Vector3(9f, 2.5f, 0), Vector2.zero, 104, 1);
                uad.weapons[0].initialAngle = 0f;
                uad.activate();

                up.setLinear(-2f * Vector2.right - Vector2.up, Vector2.zero);
                uv.setLinear(-2f * Vector2.right - Vector2.up, Vector2.zero);
                uaa.setLinear(-2f * Vector2.right - Vector2.up, Vector2.zero);
                uab.setLinear(-2f * Vector2.right - Vector2.up, Vector2.zero);
                uac.setLinear(-2f * Vector2.right - Vector2.up, Vector2.zero);
                uad.setLinear(-2f * Vector2.right - Vector2.up, Vector2.zero);
            }

            // Boss in the upper right. The group spawns at the bottom around x = -1…1, y =
            // -7.5…-5.5, moving (-1, 1.5). Weapon angle is 180 for all but uaa, which gets 270.
            if (boss.me.box.globalPos.x > 0f && boss.me.box.globalPos.y > 0f)
            {
                Enemy up = lonePix.spawn(6, new Vector3(-1f, -7.5f, 0), Vector2.zero, 104, 1);
                up.weapons[0].initialAngle = 180;
                up.activate();

                Enemy uv = lonePix.spawn(6, new Vector3(0f, -7.5f, 0), Vector2.zero, 104, 1);
                uv.weapons[0].initialAngle = 180;
                uv.activate();

                Enemy uaa = lonePix.spawn(6, new Vector3(1f, -7.5f, 0), Vector2.zero, 104, 1);
                uaa.weapons[0].initialAngle =  3 * 90;
                uaa.activate();

                Enemy uab = lonePix.spawn(6, new Vector3(-1f, -6.5f, 0), Vector2.zero, 104, 1);
                uab.weapons[0].initialAngle = 180;
                uab.activate();

                Enemy uac = lonePix.spawn(6, new Vector3(-1f, -5.5f, 0), Vector2.zero, 104, 1);
                uac.weapons[0].initialAngle = 180;
                uac.activate();

                Enemy uad = lonePix.spawn(6, new Vector3(0f, -6.5f, 0), Vector2.zero, 104, 1);
                uad.weapons[0].initialAngle = 180;
                uad.activate();

                up.setLinear(1.5f * Vector2.up - Vector2.right, Vector2.zero);
                uv.setLinear(1.5f * Vector2.up - Vector2.right, Vector2.zero);
                uaa.setLinear(1.5f * Vector2.up - Vector2.right, Vector2.zero);
                uab.setLinear(1.5f * Vector2.up - Vector2.right, Vector2.zero);
                uac.setLinear(1.5f * Vector2.up - Vector2.right, Vector2.zero);
                uad.setLinear(1.5f * Vector2.up - Vector2.right, Vector2.zero);
            }
        }
        // This is the only yield, so all spawning happens synchronously on the coroutine's first
        // step. The zero-second wait then lets it finish on a later frame.
        yield return new WaitForSeconds(0f);
    }


}
