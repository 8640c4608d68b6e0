/*
 * Sets up boss waves as static coroutines on the partial H_Waves class. Cyvoro_Uroborus spawns a
 * head leader and a body leader at one random spawn point and gives each a 3x3 boss block and
 * rings from helper calls. It then releases trailing enemies in timed bursts. Every setMVs call in
 * it shares movementSpeed, the random value a and waveLifeTime, so all members use the same
 * movement and differ only in radius offsets. Cyvoro_bombTest spawns two enemies at fixed points,
 * and Cyvoro_NovaOPix places enemies evenly around a target enemy and returns them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class H_Waves : MonoBehaviour {


    /// <summary>
    /// Runs as a coroutine: each yield pauses it, so the head, the head-to-body stream, the body,
    /// the body-to-tail stream and the closing cluster appear in that order over roughly two
    /// seconds.
    /// </summary>
    private static IEnumerator Cyvoro_Uroborus(Vector2 pos, Vector2 dir, int count, int move, int weapon) {

        // All trailing enemies spawn from this single point rather than from pos, so they start
        // stacked and spread out only through the radius values given to setMVs.
        Vector2 startPos = (Vector2)E_Waves.RandomSpawnPoint(2f);
        // Integer Random.Range excludes its upper bound, so a is 0 or 1. The same value goes into
        // every setMVs array below, which keeps all members on the same choice.
        int a = Random.Range(0, 2);
        float LifeTime = 100;
        // With LifeTime 100 this gives 90. The boss blocks get 100 through spawnBoss, while the
        // movement arrays get 90.
        float waveLifeTime = LifeTime - 10;
        float timeBetweenBossAndPixels = 0.35f;
        float timeBetweenPixelsAndBoss = 0.35f;
        float timeBetweenPixelsSpawining = 0.06f;
        float minRadius = 3.5f;
        float maxRadius = 10.0f;
        float movementSpeed = 2.3f;
        float headOrbitalSpeed = 200;
        float bodyOrbitalSpeed = 100;
        int numberOfPixsBetweenHeadAndBody = 6;
        int numberOfPixsBetweenBodyAndTail = 20;
        float shrinkTail = 0.017f;

        // Spawner settings passed unchanged to weapons[4] of every type-7 enemy in the stream and
        // the tail.
        float dAng = 20;
        float dRad = 0.009f;
        float iAng = -750;
        float shotLag = 0.002f;
        int bulletNum = 1;
        int shotNum = 36;
        float iRad = 0.021f;

        // Both leaders are created here at startPos, but only the head is activated now. The body
        // is configured and activated after the head-to-body stream.
        Enemy leaderHead = lonePix.spawn(5, (Vector3)startPos, dir, 607, 0);
        Enemy leaderBody = lonePix.spawn(5, (Vector3)startPos, dir, 605, 0);
        // Started on wm before either leader is activated, with the body passed first and the head
        // second.
        wm.StartCoroutine(bossDepend(leaderBody, leaderHead));
        // The head gets the base radii (max 10, min 3.5). The stream enemies below use these same
        // values plus or minus fixed offsets.
        leaderHead.setMVs(new float[] { 0, 0, movementSpeed, maxRadius, minRadius, a, waveLifeTime });
        Vector2[][] data = new Vector2[][]
        {
            new Vector2[]{new Vector2(7, 0),new Vector2(1, 0), new Vector2(7, 0)},
            new Vector2[]{new Vector2(1, 634),new Vector2(-2, 0), new Vector2(1, 634)},
            new Vector2[]{new Vector2(7, 0),new Vector2(1, 0), new Vector2(7, 0)},
        };

        // Builds the head's 3x3 block around leaderHead.p, using the wave's own pos and dir rather
        // than startPos.
        pix.spawnBoss(pos, dir, data, leaderHead.p, LifeTime);
        leaderHead.activate();
        List<Enemy> list1 = Cyvoro_UroborusHeadOPix( 4,1.7f, headOrbitalSpeed, true, 7, 0, leaderHead, 0, true);
        List<Enemy> list2 = Cyvoro_UroborusHeadOPix( 4,1.45f, headOrbitalSpeed, true, 7, 0, leaderHead, -5, true);
        List<Enemy> list3 = Cyvoro_UroborusHeadOPix( 4,1.45f, headOrbitalSpeed, true, 7, 0, leaderHead, 5, true);
        List<Enemy> list4 = Cyvoro_UroborusHeadOPix( 4,1.2f, headOrbitalSpeed, true, 7, 0, leaderHead, 10, true);
        List<Enemy> list5 = Cyvoro_UroborusHeadOPix( 4,1.2f, headOrbitalSpeed, true, 7, 0, leaderHead, -10, true);
        List<Enemy> list6 = Cyvoro_UroborusHeadOPix( 4,1.45f, headOrbitalSpeed, true, 7, 0, leaderHead, 45, true);
        List<Enemy> list7 = Cyvoro_UroborusHeadOPix( 4,1.45f, headOrbitalSpeed, true, 7, 0, leaderHead, 45, true);
        // Negative headOrbitalSpeed gives these last three rings the opposite direction from the
        // first seven.
        List<Enemy> list8 = Cyvoro_UroborusHeadOPix( 4,1.2f, -headOrbitalSpeed, true, 0, 0, leaderHead, 45, true);
        List<Enemy> list9 = Cyvoro_UroborusHeadOPix( 4,0.95f, -headOrbitalSpeed, true, 1, 0, leaderHead, 12.5f, true);
        List<Enemy> list10 = Cyvoro_UroborusHeadOPix( 4,0.95f, -headOrbitalSpeed, true, 1, 0, leaderHead, 47.5f, true);

        DungeonMaster.dm.playBossSound(21);
        // Gives the head a 0.35 s lead before the first stream enemy appears.
        yield return new WaitForSeconds(timeBetweenBossAndPixels);
   
        //spawn pixels
        for (int i = 1; i <= numberOfPixsBetweenHeadAndBody;i++ )
        {
            Enemy e;

            // Each of the six iterations spawns five enemies in mirrored pairs about the base
            // radius (±0.95 type 7, ±0.25 type 6) plus one type 2 at the base radius.
            e = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
            e.weapons[4].setSpawnerProps((float) dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
            // Offsets shift max and min radius together. For example, -0.95 gives max 9.05 and min
            // 2.55.
            e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius - 0.95f, minRadius - 0.95f, a, waveLifeTime });
            e.activate();

            e = pix.lonePix.spawn(6, (Vector3)startPos, Vector2.up, 605, 636);
            e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius - 0.25f, minRadius - 0.25f, a, waveLifeTime });
            e.activate();
            e = pix.lonePix.spawn(6, (Vector3)startPos, Vector2.up, 605, 636);
            e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius + 0.25f, minRadius + 0.25f, a, waveLifeTime });
            e.activate();

            e = pix.lonePix.spawn(2, (Vector3)startPos, Vector2.up, 605, 0);
            e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius, minRadius, a, waveLifeTime });
            e.activate();

            e = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
            e.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
            e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius + 0.95f, minRadius + 0.95f, a, waveLifeTime });
            e.activate();

            // For i from 1 to 6 this matches i = 1 and 5, adding a wide ±2.5 pair.
            if (i % 4 == 1)
            {
                e = pix.lonePix.spawn(1, (Vector3)startPos, Vector2.up, 605, 636);
                e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius - 2.5f, minRadius - 2.5f, a, waveLifeTime });
                e.activate();
                e = pix.lonePix.spawn(1, (Vector3)startPos, Vector2.up, 605, 636);
                e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius + 2.5f, minRadius + 2.5f, a, waveLifeTime });
                e.activate();

            }
            // Matches i = 2 and 6. Only one enemy is added here.
            if (i % 4 == 2)
            {
                e = pix.lonePix.spawn(1, (Vector3)startPos, Vector2.up, 605, 636);
                e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius - 3.5f, minRadius - 2.5f, a, waveLifeTime });
                e.activate();
            }

            // Spacing between successive stream slices is 0.06 s.
            yield return new WaitForSeconds(timeBetweenPixelsSpawining);
        }

        // The loop's last pass already waited 0.06 s, so this waits 0.29 s. The gap between the
        // last stream slice and the body is then 0.35 s in total.
        yield return new WaitForSeconds(timeBetweenPixelsAndBoss-timeBetweenPixelsSpawining);
        // The body's movement array is set only now, after the head-to-body stream, just before
        // its block is built.
        leaderBody.setMVs(new float[] { 0, 0, movementSpeed, maxRadius, minRadius, a, waveLifeTime });
        Vector2[][] data2 = new Vector2[][]
        {
            new Vector2[]{new Vector2(1, 635),new Vector2(7, 0), new Vector2(1, 635)},
            new Vector2[]{new Vector2(1, 635),new Vector2(-2, 0), new Vector2(1, 635)},
            new Vector2[]{new Vector2(1, 635),new Vector2(7, 0), new Vector2(1, 635)},
        };

        // Same pattern as the head block, built around leaderBody.p with data2.
        pix.spawnBoss(pos, dir, data2, leaderBody.p, LifeTime);
        leaderBody.activate();
        // Two body rings turn in opposite directions: 18 enemies at radius 1.65 and 10 at radius
        // 1.4, offset by 45.
        List<Enemy> list20 = Cyvoro_UroborusBodyOPix(18,1.65f, bodyOrbitalSpeed, true, 7, 0, leaderBody, 0, true);
        List<Enemy> list30 = Cyvoro_UroborusBodyOPix( 10,1.4f, -bodyOrbitalSpeed, true, 1, 0, leaderBody, 45, true);
        
        yield return new WaitForSeconds(timeBetweenBossAndPixels);

        // Runs 19 times (i = 1 to 19). The tail cluster below takes the place of a twentieth
        // slice.
        for (int i = 1; i <= numberOfPixsBetweenBodyAndTail-1; i++)
        {
            Enemy e;
            e = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
            e.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
            // shrinkTail * i pulls the ±0.95 pair toward the base radius. At i = 1 the offset is
            // ∓0.933 and at i = 19 it is ∓0.627. The ±0.25 pair moves by the same 0.323, so by i =
            // 19 its offsets are +0.073 and -0.073, past the base.
            e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius - 0.95f + shrinkTail*i, minRadius - 0.95f + shrinkTail * i, a, waveLifeTime });
            e.activate();

            e = pix.lonePix.spawn(6, (Vector3)startPos, Vector2.up, 605, 636);
            e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius - 0.25f + shrinkTail * i, minRadius - 0.25f + shrinkTail * i, a, waveLifeTime });
            e.activate();
            e = pix.lonePix.spawn(6, (Vector3)startPos, Vector2.up, 605, 636);
            e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius + 0.25f - shrinkTail * i, minRadius + 0.25f - shrinkTail * i, a, waveLifeTime });
            e.activate();

            // The type 2 enemy stays on the base radius with no shrink, so the stream keeps a
            // fixed center line.
            e = pix.lonePix.spawn(2, (Vector3)startPos, Vector2.up, 605, 0);
            e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius, minRadius, a, waveLifeTime });
            e.activate();

            e = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
            e.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
            e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius + 0.95f - shrinkTail * i, minRadius + 0.95f - shrinkTail * i, a, waveLifeTime });
            e.activate();

            // For i from 1 to 19, the ±2.5 pair appears at i = 1, 5, 9, 13, 17 and the single
            // enemy at i = 2, 6, 10, 14, 18.
            if (i % 4 == 1)
            {
                e = pix.lonePix.spawn(1, (Vector3)startPos, Vector2.up, 605, 636);
                e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius - 2.5f, minRadius - 2.5f, a, waveLifeTime });
                e.activate();
                e = pix.lonePix.spawn(1, (Vector3)startPos, Vector2.up, 605, 636);
                e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius + 2.5f, minRadius + 2.5f, a, waveLifeTime });
                e.activate();

            }
            if (i % 4 == 2)
            {
                e = pix.lonePix.spawn(1, (Vector3)startPos, Vector2.up, 605, 636);
                e.setMVs(new float[] { 0, 0, movementSpeed, maxRadius - 3.5f, minRadius - 2.5f, a, waveLifeTime });
                e.activate();
            }

            yield return new WaitForSeconds(timeBetweenPixelsSpawining);
        }
        

        // The closing cluster releases all type 7 except one type 3. The bursts hold 3, 4, 5, 2,
        // 2, 1 and 1 enemies, each burst 0.06 s after the last.
        Enemy pix2;
        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius - 0.5f ,minRadius - 0.5f , a, waveLifeTime });
        pix2.activate();
        pix2 = pix.lonePix.spawn(3, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius, minRadius, a, waveLifeTime });
        pix2.activate();
        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius + 0.5f, minRadius + 0.5f, a, waveLifeTime });
        pix2.activate();
        
        // Each wait below keeps the tail bursts on the same 0.06 s spacing as the streams.
        yield return new WaitForSeconds(timeBetweenPixelsSpawining);

        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius - 0.75f, minRadius - 0.75f, a, waveLifeTime });
        pix2.activate();
        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius + 0.75f, minRadius + 0.75f, a, waveLifeTime });
        pix2.activate();
        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius - 1, minRadius - 1, a, waveLifeTime });
        pix2.activate();
        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius + 1, minRadius + 1, a, waveLifeTime });
        pix2.activate();

        yield return new WaitForSeconds(timeBetweenPixelsSpawining);

        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius, minRadius, a, waveLifeTime });
        pix2.activate();
        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius + 0.5f, minRadius + 0.5f, a, waveLifeTime });
        pix2.activate();
        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius - 0.5f, minRadius - 0.5f, a, waveLifeTime });
        pix2.activate();
        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius + 0.75f, minRadius + 0.75f, a, waveLifeTime });
        pix2.activate();
        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius - 0.75f, minRadius - 0.75f, a, waveLifeTime });
        pix2.activate();

        yield return new WaitForSeconds(timeBetweenPixelsSpawining);

        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius-0.35f, minRadius-0.35f, a, waveLifeTime });
        pix2.activate();
        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius + 0.35f, minRadius + 0.35f, a, waveLifeTime });
        pix2.activate();

        yield return new WaitForSeconds(timeBetweenPixelsSpawining);

        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius - 0.15f, minRadius - 0.15f, a, waveLifeTime });
        pix2.activate();
        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius + 0.15f, minRadius + 0.15f, a, waveLifeTime });
        pix2.activate();

        yield return new WaitForSeconds(timeBetweenPixelsSpawining);

        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius, minRadius, a, waveLifeTime });
        pix2.activate();

        yield return new WaitForSeconds(timeBetweenPixelsSpawining);

        pix2 = pix.lonePix.spawn(7, (Vector3)startPos, Vector2.up, 605, 0);
        pix2.weapons[4].setSpawnerProps((float)dAng, (float)dRad, (float)iAng, (float)shotLag, (int)bulletNum, (int)shotNum, (float)iRad);
        pix2.setMVs(new float[] { 0, 0, movementSpeed, maxRadius, minRadius, a, waveLifeTime });
        pix2.activate();
       

        // Ends right after the last tail enemy, with no closing wait. Lifetimes are left to the 90
        // and 100 values given earlier.
        yield break;
    }

    /// <summary>
    /// Spawns a type 7 at the origin with literal spawner settings close to the wave's values (shot
    /// lag 0.02, radius step 0.03), then a type 6 at (-1, 0), with no waits.
    /// </summary>
    private static IEnumerator Cyvoro_bombTest(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        // The 0 passed where the wave passes 605 is the only change in that argument. Weapons are
        // set before activate, as in the wave.
        Enemy e = pix.lonePix.spawn(7, (Vector3)new Vector2(0,0), Vector2.up, 0, 0);
        e.weapons[4].setSpawnerProps(20, 0.005f, -750, 0.02f, 1, 36, 0.03f);
        e.activate();
        e = pix.lonePix.spawn(6, (Vector3)new Vector2(-1,0), Vector2.up, 0, 1);
        e.activate();




        yield break;
    }


    /// <summary>
    /// Returns the spawned enemies in angle order. If count is 0, theta becomes infinity, the loop
    /// does not run and the list is empty.
    /// </summary>
    public static List<Enemy> Cyvoro_NovaOPix(int count, float r, float dAngleSpd, bool cw, int type, int weap, Enemy target, float angleOffset, bool activate)
    {
        // Even angular spacing. For example, count 4 with angleOffset 10 gives angles 10, 100, 190
        // and 280.
        float theta = 360f / count;
        float angle;
        Vector2 off;
        Enemy pix;

        List<Enemy> pean = new List<Enemy>();
        for (int i = 0; i < count; i++)
        {
            angle = angleOffset + theta * i;
            off = Pixel.getDir(angle);

            // Float Random.Range includes both ends, so each enemy gets its own value from 0.5 to
            // 1.2, passed as the last spawn argument.
            float s = Random.Range(0.5f, 1.2f);

            // Spawns at the target's myPos offset by r along angle. The local pix shadows the
            // class-level pix used by the other coroutines.
            pix = lonePix.spawn(type, (Vector3)((Vector2)target.box.myPos + off * r), Vector2.zero, 608, weap, s);
            // The angular speed is divided by 60, so a dAngleSpd of 200 becomes about 3.33. r is
            // passed for both radius slots.
            pix.setMVs(new float[] { 500, dAngleSpd / 60.0f, r, r, 0 });
            pix.setTargetEnemy(target);
            
            // A friend result stops the whole loop: that enemy is not added and no later angles
            // are spawned, so the caller gets a shorter list.
            if (pix.friend) { break; }

            // Enemies left inactive get their bullet speed set to 1.0 here. Activated ones skip
            // this.
            if (!activate)
            {
                pix.setBulSpdAll(1.0f);
            }

            if (activate)
            {
                pix.activate();
            }

            pean.Add(pix);

            // After the enemy is added, globalPos is moved by a further off * r along the same
            // direction, and z is set to 0.
            pix.box.globalPos = new Vector3(pix.box.globalPos.x + off.x * r, pix.box.globalPos.y + off.y * r, 0);
        }
        return pean;
    }

}
