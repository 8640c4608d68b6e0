/*
 * Coroutines and spawn helpers for two boss encounters. The first routine spawns a leader with a
 * boss grid and surrounds it with rings of orbiting pixels. It then starts coroutines that raise a
 * charge counter as the boss's outer pixels die and that spawn reinforcements. The second routine
 * fills the field with rings centred on the origin, brings in two boss grids from both sides and
 * adds more rings. It then runs hue cycling and repeating reinforcement waves until either leader
 * goes inactive. The last three coroutines keep a pixel uncollectable until it joins a root, and
 * make an enemy wander between random points while pushing it back toward the origin near the
 * edges.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class H_Waves : MonoBehaviour
{
    /// <summary>
    /// Counts the boss's four outer pixels toward the nuke charge. Each pixel sits 1 grid cell
    /// from the centre along one axis, and these four lookups must find pixels, since each is
    /// dereferenced every frame.
    /// </summary>
    static IEnumerator phaserUp (Enemy e)
    {
        
        Pixel p1 = e.p.getPixelAtID(0,1);
        Pixel p2 = e.p.getPixelAtID(1,0);
        Pixel p3 = e.p.getPixelAtID(0,-1);
        Pixel p4 = e.p.getPixelAtID(-1,0);
        // One flag per pixel so that each deactivation adds to the counter only once, even though
        // the pixel stays inactive on every later frame.
        bool p1called = false;
        bool p2called = false;
        bool p3called = false;
        bool p4called = false;

        // Polls once per frame while any boss is alive. If all four pixels die first, the counter
        // has gained exactly 4 before the loop ends.
        while (wm.bossCount > 0)
        {
            if (!p1.gameObject.activeSelf && !p1called)
            {
                p1called = true;
                DungeonMaster.dm.sgod.nukeOnWeap++;
            }
            if (!p2.gameObject.activeSelf && !p2called)
            {
                p2called = true;
                DungeonMaster.dm.sgod.nukeOnWeap++;
            }
            if (!p3.gameObject.activeSelf && !p3called)
            {
                p3called = true;
                DungeonMaster.dm.sgod.nukeOnWeap++;
            }
            if (!p4.gameObject.activeSelf && !p4called)
            {
                p4called = true;
                DungeonMaster.dm.sgod.nukeOnWeap++;
            }

            yield return null;
        }
        // When the boss count reaches zero, the counter is reset to 1 rather than reduced by what
        // this loop added.
        DungeonMaster.dm.sgod.nukeOnWeap = 1;
        yield break;
    }
	static IEnumerator Cyvoro_theNova (Vector2 pos, Vector2 dir, int count, int move, int weapon){

        Vector2 Blank = new Vector2(-1, 0);
        // The spawn point is shared by the leader and by the boss grid built around it, so both
        // start at the same place.
        Vector2 startPos = E_Waves.RandomSpawnPoint(2f);
		float LifeTime = 100;
		float orbitalSpeed = 100f;
        float RadiusAddition = -0.125f;
        
        // The integer overload of Random.Range excludes the maximum, so this is 0 or 1, passed to
        // the leader as its last movement value.
        int CwCww = Random.Range(0,2);

        Enemy leaderMain = lonePix.spawn (5, startPos, -Vector2.up, 112);
        leaderMain.setMVs(new float[]{0, 12, 0, -3, 3, 1.65f, CwCww});

        // Three rows of three cells form the boss grid around the leader. The middle cell of the
        // middle row holds (-2, 0), and the other cells pair a count or flag with a type code.
        Vector2[][] data = new Vector2[][]{new Vector2[]{ new Vector2 (7, 0), new Vector2 (1, 135), new Vector2 (7, 0)},
            new Vector2[]{ new Vector2 (1, 138), new Vector2 (-2, 0), new Vector2 (1, 136)},
            new Vector2[]{ new Vector2 (7, 0), new Vector2 (1, 137), new Vector2 (7, 0)}};

        // The boss lifetime is 20 seconds longer than the leader's LifeTime value, so 120 here.
        pix.spawnBoss(startPos, dir, data, leaderMain.p, LifeTime + 20f);
        leaderMain.activate();

        // Every ring below shares the same speed, type and leader; only the radius and start angle
        // change. RadiusAddition moves every radius inward, so 0.75 becomes 0.625 and 2.52 becomes
        // 2.395.
        List<Enemy> q0 = Cyvoro_NovaOPix(3, 0.75f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (0) + (90), true);
        List<Enemy> q2 = Cyvoro_NovaOPix(3, 1.1f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (56), true);
        List<Enemy> q2a = Cyvoro_NovaOPix(3, 1.1f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, 50, true);
        List<Enemy> q2b = Cyvoro_NovaOPix(3, 1.1f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, 44, true);
        List<Enemy> q2c = Cyvoro_NovaOPix(3, 1.1f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, 38, true);
        List<Enemy> q2d = Cyvoro_NovaOPix(3, 1.1f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, 62, true);
        List<Enemy> q2e = Cyvoro_NovaOPix(3, 1.1f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, 68, true);
        List<Enemy> q2f = Cyvoro_NovaOPix(3, 1.1f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, 74, true);
        List<Enemy> q3 = Cyvoro_NovaOPix(3, 1.66f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (57), true);
        List<Enemy> q3a = Cyvoro_NovaOPix(3, 1.66f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, 52, true);
        List<Enemy> q3b = Cyvoro_NovaOPix(3, 1.66f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, 62, true);
        List<Enemy> q3c = Cyvoro_NovaOPix(3, 1.66f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, 67, true);
        List<Enemy> q3d = Cyvoro_NovaOPix(3, 1.66f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, 47, true);
        List<Enemy> q4 = Cyvoro_NovaOPix(3, 2.2f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (65), true);
        List<Enemy> q4a = Cyvoro_NovaOPix(3, 2.2f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, 61, true);
        List<Enemy> q4b = Cyvoro_NovaOPix(3, 2.2f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, 69, true);
        List<Enemy> q5 = Cyvoro_NovaOPix(3, 2.52f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (75), true);
        // These rings mirror the ones above across the vertical axis. An angle of 56 becomes 180 -
        // 56 = 124, so the pattern is symmetric left to right.
        List<Enemy> q7 = Cyvoro_NovaOPix(3, 1.1f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (56), true);
        List<Enemy> q7a = Cyvoro_NovaOPix(3, 1.1f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (62), true);
        List<Enemy> q7b = Cyvoro_NovaOPix(3, 1.1f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (68), true);
        List<Enemy> q7c = Cyvoro_NovaOPix(3, 1.1f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (74), true);
        List<Enemy> q7d = Cyvoro_NovaOPix(3, 1.1f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (50), true);
        List<Enemy> q7e = Cyvoro_NovaOPix(3, 1.1f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (44), true);
        List<Enemy> q7f = Cyvoro_NovaOPix(3, 1.1f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (38), true);
        List<Enemy> q8 = Cyvoro_NovaOPix(3, 1.66f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (57), true);
        List<Enemy> q8a = Cyvoro_NovaOPix(3, 1.66f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (62), true);
        List<Enemy> q8b = Cyvoro_NovaOPix(3, 1.66f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (67), true);
        List<Enemy> q8c = Cyvoro_NovaOPix(3, 1.66f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (52), true);
        List<Enemy> q8d = Cyvoro_NovaOPix(3, 1.66f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (47), true);
        List<Enemy> q9 = Cyvoro_NovaOPix(3, 2.2f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (65), true);
        List<Enemy> q9a = Cyvoro_NovaOPix(3, 2.2f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (61), true);
        List<Enemy> q9b = Cyvoro_NovaOPix(3, 2.2f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (69), true);
        List<Enemy> q10 = Cyvoro_NovaOPix(3, 2.52f + RadiusAddition, orbitalSpeed, true, 7, 0, leaderMain, (180) - (75), true);
        // The short pause separates the fixed rings from the bullet rings spawned next.
        yield return new WaitForSeconds(.26f);
		//Bullets
		List<Enemy> p = Cyvoro_NovaOPix(18, 1, orbitalSpeed, true, 0,0, leaderMain, 0, true);
        // The 9-pixel rings orbit at the negated speed and start 10 degrees either side of zero.
        // The 18-pixel rings turn the other way at radii 1 and 1.5.
        List<Enemy> p1 = Cyvoro_NovaOPix(9, 1.25f, -orbitalSpeed, true, 7, 0, leaderMain, (0) - (10), true);
        List<Enemy> p2 = Cyvoro_NovaOPix(18, 1.5f, orbitalSpeed, true, 0, 0, leaderMain, 0, true);
        List<Enemy> p3 = Cyvoro_NovaOPix(9, 1.25f, -orbitalSpeed, true, 1, 0, leaderMain, (0) + (10), true);

        // Both follow-up coroutines run on wm, so they keep running after this routine exits at
        // the next line.
        wm.StartCoroutine(phaserUp(leaderMain));
        wm.StartCoroutine(spawnBlues ());

        yield break;
	}
	static IEnumerator hueChangerplus (Enemy Boss1, Enemy Boss2){
		// Shifts the hue by one step per frame and stops as soon as either enemy becomes inactive.
		while(Boss1.isActive && Boss2.isActive){
            DungeonMaster.dm.plusHue(1); yield return null;
        }
        yield break;
	}
    static IEnumerator hueChangerplus2()
    {
        float timer = Time.time;
        // Runs for roughly ten seconds from the first frame, at one hue step per frame, so the
        // total shift depends on frame rate.
        while(Time.time - timer <= 10)
        {
            DungeonMaster.dm.plusHue(1);yield return null;
        }
        yield break;
    }
	static IEnumerator spawnBlues2 (Enemy Boss1, Enemy Boss2){
        // FIRE is applied to the six side spawns and FIRE2 to the six centre and diagonal spawns
        // of each cycle.
        float FIRE = .75f;
        float FIRE2 = .9f;
        int pixType = 0;
		float x = DungeonMaster.xBound;
		float y = DungeonMaster.yBound;
		while (Boss1.isActive && Boss2.isActive) {

            if (!Boss1.isActive || !Boss2.isActive) { break; }
            // With integer arguments this yields 0 to 5. Only 0 selects type 1 for the four
            // diagonal spawns below, so they are type 6 five times in six.
            float pixGen = Random.Range (0, 2*3);
            Enemy eM1 = lonePix.spawn (1, new Vector2 (9, 6), -Vector2.right, 104, 637);
			eM1.setMVs (new float[]{ x - (2), y - (2), 3f, 2, 5 });
            eM1.weapons[4].setFireRate(FIRE);
            eM1.activate ();
            Enemy eM2 = lonePix.spawn (1, new Vector2 (-9, 6), Vector2.right, 104, 637);
			eM2.setMVs (new float[]{ -x + (2), y - 2, 3f, 2, 6});
            eM2.weapons[4].setFireRate(FIRE);
            eM2.activate ();
			Enemy eM3 = lonePix.spawn (2, new Vector2 (-9, 0), Vector2.right, 104, 637);
			eM3.setMVs (new float[]{ -x + 2, 0, 2.5f, 2, 2 });
            eM3.weapons[4].setFireRate(FIRE);
            eM3.activate ();
            Enemy eM4 = lonePix.spawn (2, new Vector2 (9, 0), -Vector2.right, 104, 637);
			eM4.setMVs (new float[]{ x - 2, 0, 2.5f, 2, 1});
            eM4.weapons[4].setFireRate(FIRE);
            eM4.activate ();
            Enemy eM5 = lonePix.spawn (1, new Vector2 (9, -6), -Vector2.right, 104, 637);
			eM5.setMVs (new float[]{ x - 2, -y + 2, 3f, 2, 7 });
            eM5.weapons[4].setFireRate(FIRE);
            eM5.activate ();
            Enemy eM6 = lonePix.spawn (1, new Vector2 (-9, -6), Vector2.right, 104, 637);
			eM6.setMVs (new float[]{ -x + 2, -y + 2, 3f, 2, (8)});
            eM6.weapons[4].setFireRate(FIRE);
            eM6.activate ();

            if (!Boss1.isActive || !Boss2.isActive) { break; }
            // One cycle is this 0.75 s pause plus the 7.5 s pause below, about 8.25 s between
            // batches of six side spawns.
            yield return new WaitForSeconds(.75f);

            // The type is chosen here, after the first pause, and is used only by the second batch
            // of the same cycle.
            if (pixGen == 0) { pixType = 1; }
            else { pixType = 6; }

            if (!Boss1.isActive || !Boss2.isActive) { break; }
            Enemy eM13 = lonePix.spawn (1, new Vector2 (0, 6), -Vector2.right, 104, 637);
			eM13.setMVs (new float[]{ 0, 2.75f, 4.5f, 4, 3 });
            eM13.weapons[4].setFireRate(FIRE2);
            eM13.activate ();
            Enemy eM14 = lonePix.spawn (1, new Vector2 (0, -6), -Vector2.right, 104, 637);
			eM14.setMVs (new float[]{ 0, -2.75f, 4.5f, 4, (4) });
            eM14.weapons[4].setFireRate(FIRE2);
            eM14.activate ();
            Enemy eM7 = lonePix.spawn (pixType, new Vector2 (9, 6), -Vector2.right, 104, 637);
			eM7.setMVs (new float[]{ 2.5f, 1.5f, 5, 4, 5 });
            eM7.weapons[4].setFireRate(FIRE2);
            eM7.activate ();
            Enemy eM8 = lonePix.spawn (pixType, new Vector2 (-9, 6), -Vector2.right, 104, 637);
			eM8.setMVs (new float[]{ -2.5f, 1.5f, 5, 4, 6 });
            eM8.weapons[4].setFireRate(FIRE2);
            eM8.activate ();
            Enemy eM9 = lonePix.spawn (pixType, new Vector2 (9, -6), -Vector2.right, 104, 637);
			eM9.setMVs (new float[]{ 2.5f, -1.5f, 5, 4, 7 });
            eM9.weapons[4].setFireRate(FIRE2);
            eM9.activate ();
            Enemy eM10 = lonePix.spawn (pixType, new Vector2 (-9, -6), -Vector2.right, 104, 637);
			eM10.setMVs (new float[]{ -2.5f, -1.5f, 5, 4, (8) });
            eM10.weapons[4].setFireRate(FIRE2);
            eM10.activate ();
            if (!Boss1.isActive || !Boss2.isActive) { break; }
            // Each wait is bracketed by boss checks, so no new batch spawns after either leader
            // has gone inactive.
            yield return new WaitForSeconds(7.5f);

            if (!Boss1.isActive || !Boss2.isActive) { break; }
        }
        yield break;
	}
    public static List<Enemy> Cyvoro_RainbowOPix(int count, float r, float rMAX, float dAngleSpd, bool cw, int type, int weap, Vector2 target, float angleOffset, bool activate)
    {
        float angle;
        Vector2 dir;
        // The spacing spreads count pixels over about 190 degrees rather than a full circle. With
        // 25 pixels each step is 7.6 degrees, covering 0 to 182.4 past angleOffset.
        float anglePer = 190f / count;

        Enemy e;
        List<Enemy> p = new List<Enemy>();

        // The target is reset here, so every ring is centred on the world origin.
        target = new Vector2(0, 0);

        float fireSize = 10;
        float fireSpeed = .005f;
        // Integer overload, so the spawner's bullet angle is a whole number from 0 to 360, rolled
        // once and shared by every pixel in this ring.
        float bulAng = Random.Range(0, 361);
        float radialSpeed = .0001f;
        int pixNum = 2;
        int firePIX = 19;
        float bulDistForPix = .12f;

        for (int i = 0; i < count; i++)
        {
            angle = angleOffset + anglePer * i;
            dir = Pixel.getDir(angle);
            float pixSPD = Random.Range (.5f, 1.2f);
            e = lonePix.spawn(type, (target + dir * r), Vector2.zero, 610, weap, pixSPD);
            // Only type 7 pixels get their weapon slot 4 set up as a spawner with short-lived
            // model bullets.
            if (type == 7)
            {
                e.weapons[4].setSpawnerProps(fireSize, fireSpeed, bulAng, radialSpeed, pixNum, firePIX, bulDistForPix);
                e.weapons[4].modelBullet.lifeTime = .75f;
            }
            // The angular speed is divided by 60. For example, 1500 * 1.75 = 2625 becomes 43.75
            // per step, and a negative speed turns the ring the other way. The radius starts at r
            // with rMAX as its second limit.
            e.setMVs(new float[] { 90, dAngleSpd / 60f, r, rMAX, 0 });
            // A pixel that is already a friend stops the loop, and it is not added to the list, so
            // the ring can hold fewer than count pixels.
            if (e.friend) { break; }
            if (!activate) { e.setBulSpdAll(1f); }
            if (activate) { e.activate(); }
            p.Add(e);
            e.box.globalPos = new Vector3(e.box.globalPos.x + dir.x * r, e.box.globalPos.y + dir.y * r, 0);
        }
        return p;
    }
    public static List<Enemy> Cyvoro_RainbowBombOPix(int count, float r, float dAngleSpd, bool cw, int weap, Vector2 target, float angleOffset, bool activate)
    {
        float angle;
        Vector2 dir;
        // With the 19 pixels used by the caller, the step is 10 degrees, giving a half ring from 0
        // to 180.
        float anglePer = 190f / count;

        Enemy e;
        List<Enemy> p = new List<Enemy>();

        target = new Vector2(0, 0);
        float fireSize = 45f;
        float fireSpeed = 0;
        float bulAng = 0f;
        float radialSpeed = .001f;
        int pixNum = 1;
        int firePIX = 5;
        float bulDistForPix = .05f;
        for (int i = 0; i < count; i++)
        {
            angle = angleOffset + anglePer * i;
            dir = Pixel.getDir(angle);
            float pixSPD = Random.Range(.5f, 1.2f);
            e = lonePix.spawn(7, (target + dir * r), Vector2.zero, 613, weap, pixSPD);
            e.weapons[4].setSpawnerProps(fireSize, fireSpeed, bulAng, radialSpeed, pixNum, firePIX, bulDistForPix);
            // Both radius values are r, so unlike the rainbow rings these keep a fixed radius.
            e.setMVs(new float[] { 100, dAngleSpd / 60f, r, r, 0, 2 });
            if (e.friend) { break; }
            if (!activate) { e.setBulSpdAll(1f); }
            if (activate) { e.activate(); }
            p.Add(e);
            e.box.globalPos = new Vector3(e.box.globalPos.x + dir.x * r, e.box.globalPos.y + dir.y * r, 0);
        }
        return p;
    }
    static IEnumerator Cyvoro_theRainbow (Vector2 pos, Vector2 dir, int count, int move, int weapon){

        Vector2 Blank = new Vector2(-1, 0);
        Vector2 Center = new Vector2(0, 0);
        int pixType = 0;
        float LifeTime = 100f;
        // The leaders start one unit beyond the horizontal bound on each side and enter moving
        // inward.
        float Point = DungeonMaster.xBound + 1f;
        Vector2 leftPoint = new Vector2(-Point, 0);
        Vector2 rightPoint = new Vector2(Point, 0);
        float speed = 5.4f;
        float stoppingPoint = 8.5f;
        float spread = 3f;
        float spread2 = 1f;
        int pixNum = 7;
        int pixNumBomb = 6;
        float initialAng1 = 0f;
        int angleGen = Random.Range(0, 3);
        float range = 7f;
        float range3 = 4f;
        float orbitSpeed = 1500f;

        // The hue cycling covers the opening bomb rings and ends before the looping hue change
        // started at the end.
        wm.StartCoroutine(hueChangerplus2());

        // i takes 0, 2, 4 and 6, so four bomb rings are spawned at radii 1, 1.5, 2 and 2.5.
        for (int i = 0; i <= pixNumBomb; i += 2)
        {
            List<Enemy> plist1 = Cyvoro_RainbowBombOPix(19, spread2 + i / range3, orbitSpeed, true, 0, new Vector2(0, 0), 0f, true);
        }
        // Both leaders appear only after this delay, once the bomb rings are on the field.
        yield return new WaitForSeconds(4.5f);
        // Each leader gets LifeTime, speed and a stopping point as its movement values.
        Enemy leaderLeft = lonePix.spawn(5, leftPoint, Vector2.right, 609);
        Enemy leaderRight = lonePix.spawn(5, rightPoint, -Vector2.right, 609);
        leaderLeft.setMVs(new float[] { LifeTime, speed, stoppingPoint, 0 });
        leaderRight.setMVs(new float[] { LifeTime, speed, stoppingPoint, 0 });

        // Five rows form each boss grid. The (-2, 0) cell sits at the centre, and the outer cells
        // pair counts with type codes.
        Vector2[][] dataLeft = new Vector2[][]{new Vector2[] { blank, new Vector2(1, 7), new Vector2(1,639), new Vector2(1, 7) },
        new Vector2[] { new Vector2(1, 7), new Vector2(1, 0), new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 7) },
        new Vector2[] { new Vector2(1, 124), new Vector2(0, 0), new Vector2(-2, 0), new Vector2(0, 0), new Vector2(1, 638) },
        new Vector2[] { new Vector2(1, 7), new Vector2(1, 0), new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 7) },
        new Vector2[] { blank, new Vector2(1, 7), new Vector2(1,639), new Vector2(1, 7) } };

        Vector2[][] dataRight = new Vector2[][]{new Vector2[] { blank, new Vector2(1, 7), new Vector2(1,639), new Vector2(1, 7) },
        new Vector2[] { new Vector2(1, 7), new Vector2(1, 0), new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 7) },
        new Vector2[] { new Vector2(1, 124), new Vector2(0, 0), new Vector2(-2, 0), new Vector2(0, 0), new Vector2(1, 638) },
        new Vector2[] { new Vector2(1, 7), new Vector2(1, 0), new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 7) },
        new Vector2[] { blank, new Vector2(1, 7), new Vector2(1,639), new Vector2(1, 7) } };

        pix.spawnBoss(leftPoint, dir, dataLeft, leaderLeft.p, LifeTime);
        pix.spawnBoss(rightPoint, dir, dataRight, leaderRight.p, LifeTime);
        leaderLeft.activate();
        leaderRight.activate();

        // The grids have this time to move in before the rainbow rings are added.
        yield return new WaitForSeconds(2f);

        // The bound is inclusive, so this runs 8 times. The types cycle 7, 0, 2, so only
        // iterations 0, 3 and 6 give rings with spawner weapons.
        for (int i = 0; i <= pixNum; i ++)
        {

            if (i % 3 == 0) { pixType = 7; }
            else if (i % 3 == 1)
            {
                pixType = 0;
            }
            else if (i % 3 == 2)
            {
                pixType = 2;
            }
            // The radius grows by i/7 each iteration, from 3 to 4. The second limit is three times
            // the spread plus the same step, 9 to 10.
            List<Enemy> plist1 = Cyvoro_RainbowOPix(25, spread + i/range, 3*spread + i / range, orbitSpeed * 1.75f, true,pixType,0, Center, initialAng1, true);
            // The inner ring starts 0.55 closer, at 2.45 for i = 0, turns opposite the outer ring
            // at 2.75 times the base speed, and is offset by 5 degrees.
            List<Enemy> plist2 = Cyvoro_RainbowOPix(25, spread - 0.55f + i / range, 2.3f * spread + i / range, -orbitSpeed*2.75f, true,pixType, 0, Center, initialAng1-5f, true);
        }
        yield return new WaitForSeconds(5f);
        // Both loops stop once either leader is inactive; the argument order does not matter to
        // either.
        wm.StartCoroutine(hueChangerplus(leaderRight, leaderLeft));
        wm.StartCoroutine(spawnBlues2(leaderRight, leaderLeft));
        yield break;

    }

	static IEnumerator cantCollect(Enemy e)
	{
		// The flags are set again on every frame while the enemy is not a friend.
		while (!e.friend) {
			e.p.invincible = true;
			e.p.noPlayerCollection = true;
			// The loop ends as soon as any root exists, but both flags are cleared only when that
			// root is a boss. Otherwise they stay set.
			if (e.p.root) {if(e.p.root.boss){
                    e.p.invincible = false;
                    e.p.noPlayerCollection = false;} break;}
			yield return null;
		}
		yield break;
	}
	static IEnumerator goToRandomPos (Enemy e)
	{
		// The edge watcher runs alongside this loop; each can overwrite the other's velocity.
		wm.StartCoroutine(bounceBack(e));
        while (e.enabled)
        {
            // The target is at least 2 units inside each bound, so it is never chosen right at an
            // edge.
            float randomXPos = Random.Range(-DungeonMaster.xBound + (2f), DungeonMaster.xBound - (2f));
            float randomYPos = Random.Range(-DungeonMaster.yBound + (2f), DungeonMaster.yBound - (2f));
            Vector2 randomPos = new Vector2 (randomXPos, randomYPos);
			Vector2 oriLocation = new Vector2(0,0);
            // This only sets a heading, so the enemy may stop short of the point or pass it. At
            // 3.5 units/s for 3.5 s it travels 12.25 units.
            Vector2 dir =  (randomPos - (Vector2)e.box.globalPos).normalized; 
            float randomSPEED = Random.Range(1.5f, 3.5f);
            e.setLinear (dir * randomSPEED, Vector2.zero);
            // A new target replaces this one after the random wait, whether or not the point was
            // reached.
            float randomMaxTime = Random.Range(.75f, 3.5f);
            yield return new WaitForSeconds(randomMaxTime);
        }
        yield break;
	}

	static IEnumerator bounceBack (Enemy e)
	{		
        // Runs about once a frame for as long as the component is enabled.
        while (e.enabled)
        {
            Vector2 oriLocation = new Vector2(0,0);
            float randomSPEED = Random.Range(1.5f, 3.5f);
            // The margins differ by axis: 1 unit from the vertical bounds and 3 from the
            // horizontal ones.
            if ((e.box.myPos.y < -DungeonMaster.yBound + (1f) || e.box.myPos.y > DungeonMaster.yBound - (1f) || e.box.myPos.x < -DungeonMaster.xBound + (3f) || e.box.myPos.x > DungeonMaster.xBound - (3f)))
			{
                e.setLinear(Vector2.zero, Vector2.zero);
                // The enemy is sent toward the origin, faster than normal wandering, until the
                // next random target from goToRandomPos replaces this heading.
                Vector2 dir = (oriLocation - (Vector2)e.box.globalPos).normalized;
                randomSPEED = Random.Range(2.5f, 5.5f);
                e.setLinear(dir * randomSPEED, Vector2.zero);
            }
            // A zero-second wait still suspends the coroutine for a frame, so the edge check runs
            // once per frame rather than spinning.
            yield return new WaitForSeconds(0f);
        }
        yield break;
	}
}
