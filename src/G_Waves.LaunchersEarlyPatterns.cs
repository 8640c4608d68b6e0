/*
 * Scripted enemy waves, each written as a static coroutine that the G_Waves partial class runs
 * over time. The Selledor_ waves place numbered patterns through pix.placePattern, mostly at x =
 * 9.5 with a random row and heading along -Vector2.right, wait with WaitForSeconds, then finish by
 * calling wm.nextWave with a delay. The boss waves (HardWave9, Framework, TheSun) instead set up
 * DungeonMaster.dm with a boss scale, colour mode and bossWave, and end with showBoss rather than
 * nextWave. TestWave and Wave2 to Wave6 build enemies one at a time with lonePix.spawn, configure
 * their weapons, activate them and then steer them with setLinear on timers or position checks.
 */
using UnityEngine;
using System.Collections;

public partial class G_Waves : MonoBehaviour {

    /// <summary>
    /// The integer overload of Random.Range excludes its maximum, so Random.Range(-4, 4) picks a
    /// whole-number row from -4 to 3. Patterns 816 and 817 always appear. Each of the three coin
    /// flips (Random.Range(0, 2) gives 0 or 1) adds one 818, so a run places anywhere from zero to
    /// three of them, one and a half on average.
    /// </summary>
    static IEnumerator Selledor_HardWave1(){
        pix.placePattern(816, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        pix.placePattern(817, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        if (Random.Range(0, 2) == 0){
            pix.placePattern(818, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        }
        yield return new WaitForSeconds(1);
        if (Random.Range(0, 2) == 0){
            pix.placePattern(818, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        }
        yield return new WaitForSeconds(1);
        if (Random.Range(0, 2) == 0){
            pix.placePattern(818, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        }
        yield return new WaitForSeconds(1);
        wm.nextWave(7f);
    }
    /// <summary>
    /// Seven 819 patterns go out one second apart. The wave therefore runs for about seven seconds
    /// before nextWave(10f) is called.
    /// </summary>
    static IEnumerator Selledor_EnemyShooterWave(){
        pix.placePattern(819, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        yield return new WaitForSeconds(1);
        pix.placePattern(819, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        yield return new WaitForSeconds(1);
        pix.placePattern(819, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        yield return new WaitForSeconds(1);
        pix.placePattern(819, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        yield return new WaitForSeconds(1);
        pix.placePattern(819, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        yield return new WaitForSeconds(1);
        pix.placePattern(819, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        yield return new WaitForSeconds(1);
        pix.placePattern(819, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        yield return new WaitForSeconds(1);
        wm.nextWave(10f);
    }
    /// <summary>
    /// A single 820 pattern, three seconds of waiting, then the next wave.
    /// </summary>
    static IEnumerator Selledor_EnemyShooterWaveDemoer(){
        pix.placePattern(820, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        yield return new WaitForSeconds(3);
        wm.nextWave(10f);
    }
    /// <summary>
    /// Patterns 821 and 901 enter from the right. Patterns 108 and 109 are placed at the origin
    /// with zero direction and the extra arguments 1, 1, 101, alternating at the 0, 2, 3 and 5
    /// second marks. The wave ends after a total of 8 seconds.
    /// </summary>
    static IEnumerator Selledor_BoomerangDemoer(){
        pix.placePattern(821, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        pix.placePattern(901, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        pix.placePattern(108, new Vector2(0, 0), Vector2.zero, 1, 1, 101);
        yield return new WaitForSeconds(2);
        pix.placePattern(109, new Vector2(0, 0), Vector2.zero, 1, 1, 101);
        yield return new WaitForSeconds(1);
        pix.placePattern(108, new Vector2(0, 0), Vector2.zero, 1, 1, 101);
        yield return new WaitForSeconds(2);
        pix.placePattern(109, new Vector2(0, 0), Vector2.zero, 1, 1, 101);
        yield return new WaitForSeconds(3);
        wm.nextWave(10f);
    }

    /// <summary>
    /// Fifteen iterations with half a second between them give about 7.5 seconds of 822 patterns.
    /// </summary>
    static IEnumerator Selledor_HardWave2(){
        for (int i = 0; i < 15; i++){
            pix.placePattern(822, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
            yield return new WaitForSeconds(.5f);
            // There is a one-in-five chance per iteration of adding a burst of 151 patterns. max
            // is 3 or 4, so k runs 1..2 or 1..3, which places two or three patterns, each
            // receiving its own k as the last argument.
            if (Random.Range(0, 5) == 0){
                int max = Random.Range(3, 5);
                for (int k = 1; k < max; k++){
                    // r2 picks which border the pattern starts on. 0 pins x to +xBound and 1 pins
                    // x to -xBound, each with a random y. 2 pins y to +yBound and 3 pins y to
                    // -yBound, each with a random x.
                    int r2 = Random.Range(0, 4);
                    float randomx;
                    float randomy;
                    if (r2 == 0){
                        randomx = DungeonMaster.xBound;
                        // The +1 on the upper limit offsets the exclusive maximum of Random.Range
                        // when the bounds are integers, so the far edge can be chosen too.
                        randomy = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
                    }
                    else if (r2 == 1){
                        randomx = -DungeonMaster.xBound;
                        randomy = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
                    }
                    else if (r2 == 2){
                        randomy = DungeonMaster.yBound;
                        randomx = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
                    }
                    else{
                        randomy = -DungeonMaster.yBound;
                        randomx = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
                    }
                    Vector2 randompos = new Vector2(randomx, randomy);
                    pix.placePattern(151, randompos, Vector2.right, k);
                }
            }
        }
        // The extra yield delays nextWave by one frame after the last spawn.
        yield return null;
        wm.nextWave(4f);
    }
    /// <summary>
    /// Places a single 823 pattern and hands over to the next wave on the following frame.
    /// </summary>
    static IEnumerator Selledor_HardWave3(){
        pix.placePattern(823, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        yield return null;
        wm.nextWave(10f);
    }
    /// <summary>
    /// 824 and 825 start together. Six 827 patterns follow, one second apart, before nextWave.
    /// </summary>
    static IEnumerator Selledor_HardWave4(){
        pix.placePattern(824, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        pix.placePattern(825, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        for (int i = 0; i < 6; i++){
            pix.placePattern(827, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
            yield return new WaitForSeconds(1);
        }
        yield return null;
        wm.nextWave(10f);
    }
    /// <summary>
    /// Fifteen 826 patterns at half-second intervals, about 7.5 seconds in total.
    /// </summary>
    static IEnumerator Selledor_HardWave5(){
        for (int i = 0; i < 15; i++) {
            pix.placePattern(826, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
            yield return new WaitForSeconds(.5f);
        }
        yield return null;
        wm.nextWave(10f);
    }
    /// <summary>
    /// 828 and 829 enter from the right, while 830 is placed fifteen times at the origin rather
    /// than the right edge, every half second.
    /// </summary>
    static IEnumerator Selledor_HardWave6(){
        pix.placePattern(828, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        pix.placePattern(829, new Vector3(9.5f, Random.Range(-4, 4)), -Vector2.right);
        for (int i = 0; i < 15; i++) {
            pix.placePattern(830, new Vector3(0, 0, 0), -Vector2.right);
            yield return new WaitForSeconds(.5f);
        }
        yield return null;
        wm.nextWave(10f);
    }
    /// <summary>
    /// One 831 at the origin, followed by eight 832 patterns one second apart and a shorter
    /// five-second nextWave delay.
    /// </summary>
    static IEnumerator Selledor_HardWave7(){
        pix.placePattern(831, new Vector3(0, 0, 0), -Vector2.right);
        for (int i = 0; i < 8; i++) {
            pix.placePattern(832, new Vector3(0, 0, 0), -Vector2.right);
            yield return new WaitForSeconds(1);
        }
        yield return null;
        wm.nextWave(5f);
    }
    /// <summary>
    /// Fifteen 833 patterns at the origin, half a second apart.
    /// </summary>
    static IEnumerator Selledor_HardWave8(){
        for (int i = 0; i < 15; i++) {
            pix.placePattern(833, new Vector3(0, 0, 0), -Vector2.right);
            yield return new WaitForSeconds(.5f);
        }
        yield return null;
        wm.nextWave(10f);
    }
    /// <summary>
    /// This boss setup does not call nextWave. The sequence is scale 103, bossWave(0), colour mode
    /// 18, a three-second pause, pattern 834, then showBoss(10) one second later.
    /// </summary>
    static IEnumerator Selledor_HardWave9(){
        DungeonMaster.dm.SetBossScale(103);
        DungeonMaster.dm.bossWave(0);
        dm.setColorMode(18);
        yield return new WaitForSeconds(3);
        pix.placePattern(834, new Vector3(0, 0, 0), -Vector2.right);
        yield return new WaitForSeconds(1);
        DungeonMaster.dm.showBoss(10);
    }
    /// <summary>
    /// Scale 100.5 and colour mode 27 are applied with false as the second argument. Pattern 835 is
    /// placed, and showBoss(17) follows half a second later.
    /// </summary>
    static IEnumerator Selledor_Framework(){
        DungeonMaster.dm.SetBossScale(100.5f);
        DungeonMaster.dm.setColorMode(27, false);
        pix.placePattern(835, new Vector3(0, 0, 0), -Vector2.right);
        yield return new WaitForSeconds(.5f);
        DungeonMaster.dm.showBoss(17);
        yield return null;
    }
    /// <summary>
    /// The sequence is timed in seconds. At 0 the scale is set to 500. At 1 the hue fade starts. At
    /// 2 the boss counters are set and pattern 836 is placed. Roughly 1.5 seconds plus a frame
    /// after that, showBoss(18) runs.
    /// </summary>
    static IEnumerator Selledor_TheSun(){
        DungeonMaster.dm.SetBossScale(500f);
        yield return new WaitForSeconds(1);
        // These methods are static, so the hue fade is started through dm.wm, which is an instance
        // that can run a coroutine. It keeps running alongside this one.
        DungeonMaster.dm.wm.StartCoroutine(ColorToSun());
        yield return new WaitForSeconds(1);
        // bossCount, bossNum and curWave are assigned before bossWave(0) is called, so bossWave
        // already sees the new values.
        dm.wm.bossCount = 0;
        dm.wm.bossNum = 829;
        dm.curWave = 829;
        DungeonMaster.dm.bossWave(0);
        pix.placePattern(836, new Vector3(0, 0, 0), -Vector2.right);
        yield return new WaitForSeconds(1.5f);
        yield return null;
        DungeonMaster.dm.showBoss(18);
    }
    /// <summary>
    /// Calls minusHue once per step until hueAngle is no longer positive. WaitForSeconds(.01f)
    /// resumes on a later frame, so at most one step runs per frame and the fade's duration depends
    /// on frame rate. The loop can end only if minusHue lowers hueAngle.
    /// </summary>
    static IEnumerator ColorToSun(){
        DungeonMaster dm = DungeonMaster.dm;
        while (dm.hueAngle > 0){
            dm.minusHue();
            yield return new WaitForSeconds(.01f);
        }
    }





    /// <summary>
    /// Picks one of two layouts with equal chance. Each layout has two type-1 enemies mirrored
    /// through the origin (pos with dir, and -pos with -dir) plus six type-2 enemies. The type-2
    /// enemies sit at x = ±1, ±2 and ±3, rising from y = -5 or falling from y = 5. Every enemy is
    /// spawned and configured before any is activated, and the coroutine completes on its first
    /// step.
    /// </summary>
    static IEnumerator TestWave(Vector2 pos, Vector2 dir) {
        int r = Random.Range(0, 2);
        if (r == 0){
            Enemy e = lonePix.spawn(1, pos, dir, 2, 3);
            e.setMVs(new float[] { 2, 1, 1 });
            Enemy e1 = lonePix.spawn(1, -pos, -dir, 2, 3);
            e1.setMVs(new float[] { 2, 1, 1 });

            Enemy e4 = lonePix.spawn(2, new Vector3(1, -5, 0), Vector2.up);
            Enemy e5 = lonePix.spawn(2, new Vector3(-1, 5, 0), -Vector2.up);
            Enemy e6 = lonePix.spawn(2, new Vector3(2, -5, 0), Vector2.up);
            Enemy e7 = lonePix.spawn(2, new Vector3(-2, 5, 0), -Vector2.up);
            Enemy e8 = lonePix.spawn(2, new Vector3(3, -5, 0), Vector2.up);
            Enemy e9 = lonePix.spawn(2, new Vector3(-3, 5, 0), -Vector2.up);
            e.activate();
            e1.activate();
            e4.activate();
            e5.activate();
            e6.activate();
            e7.activate();
            e8.activate();
            e9.activate();
        }
        else{
            Enemy e2 = lonePix.spawn(1, pos, dir, 2, 3);
            e2.setMVs(new float[] { 3, 4, 1 });
            Enemy e3 = lonePix.spawn(1, -pos, -dir, 2, 3);
            e3.setMVs(new float[] { 3, 4, 1 });

            // This branch passes the extra spawn arguments 1 and 600 to the type-2 enemies and
            // uses setMVs values 3, 4, 1 instead of 2, 1, 1.
            Enemy e4 = lonePix.spawn(2, new Vector3(1, -5, 0), Vector2.up, 1, 600);
            Enemy e5 = lonePix.spawn(2, new Vector3(-1, 5, 0), -Vector2.up, 1, 600);
            Enemy e6 = lonePix.spawn(2, new Vector3(2, -5, 0), Vector2.up, 1, 600);
            Enemy e7 = lonePix.spawn(2, new Vector3(-2, 5, 0), -Vector2.up, 1, 600);
            Enemy e8 = lonePix.spawn(2, new Vector3(3, -5, 0), Vector2.up, 1, 600);
            Enemy e9 = lonePix.spawn(2, new Vector3(-3, 5, 0), -Vector2.up, 1, 600);
            e2.activate();
            e3.activate();
            e4.activate();
            e5.activate();
            e6.activate();
            e7.activate();
            e8.activate();
            e9.activate();
        }
        yield break;
    }
    
    /// <summary>
    /// x and y are a target point. Random.Range(-3, 8) shifts the start upward by a whole number
    /// from -3 to 7.
    /// </summary>
    static IEnumerator Wave2(Vector2 pos, Vector2 dir, int x, int y, float time) {
        Vector2 newPos = pos + new Vector2(0, Random.Range(-3, 8));
        Enemy e = lonePix.spawn(61, newPos, dir, 1, 1);
        
        // The normalised vector from the spawn point to the target scales both setLinear
        // arguments, so the enemy's speed does not depend on how far away the target is. For
        // example, from (9, 0) toward (0, 0) it gives (-1, 0), passed as (-3, 0) and (-0.1, 0).
        Vector2 tPos = (new Vector2(x, y) - newPos).normalized;
        e.setLinear(tPos * 3, tPos * .1f);
        
        e.getWeaponOffset(0, dir).setSpawnerProps(20, .1f, Random.Range(0, 180), .2f, 5, 1, .15f);
        e.getWeaponOffset(0, dir).modelBullet.lifeTime = 20;
        e.setFireRateAll(2f);
        e.setBulSpdAll(1.5f);
        e.activate();
        // For as long as the enemy stays active, the weapon's initialAngle goes up by 15 every
        // half second, which adds up to 30 per second. The coroutine ends on the first check after
        // the enemy is deactivated.
        while(e.gameObject.activeInHierarchy){
            e.getWeaponOffset(0, dir).initialAngle += 15;
            yield return new WaitForSeconds(.5f);
        }
        yield break;
    }

    /// <summary>
    /// Four enemies are placed at pos offset by ±9.5 horizontally and ±4.5 vertically. They move
    /// inward for one second, hold for twenty seconds, then move back outward for one second. The
    /// last two spawn arguments differ only in the tenth (8.1 to 8.4).
    /// </summary>
    static IEnumerator Wave3(Vector2 pos, Vector2 dir, int x, int y, float time) {
        Enemy e1 = lonePix.spawn(3, pos + new Vector2(-9.5f, 4.5f), -dir, 0, 800, 8.1f);
        e1.activate();
        Enemy e2 = lonePix.spawn(3, pos + new Vector2(9.5f, 4.5f), dir, 0, 800, 8.2f);
        e2.activate();
        Enemy e3 = lonePix.spawn(3, pos + new Vector2(-9.5f, -4.5f), -dir, 0, 800, 8.3f);
        e3.activate();
        Enemy e4 = lonePix.spawn(3, pos + new Vector2(9.5f, -4.5f), -dir, 0, 800, 8.4f);
        e4.activate();
        e1.setLinear(Vector2.right, Vector2.zero);
        e2.setLinear(-Vector2.right, Vector2.zero);
        e3.setLinear(Vector2.right, Vector2.zero);
        e4.setLinear(-Vector2.right, Vector2.zero);
        yield return new WaitForSeconds(1);
        e1.setLinear(Vector2.zero, Vector2.zero);
        e2.setLinear(Vector2.zero, Vector2.zero);
        e3.setLinear(Vector2.zero, Vector2.zero);
        e4.setLinear(Vector2.zero, Vector2.zero);
        yield return new WaitForSeconds(20);
        e1.setLinear(-Vector2.right, Vector2.zero);
        e2.setLinear(Vector2.right, Vector2.zero);
        e3.setLinear(-Vector2.right, Vector2.zero);
        e4.setLinear(Vector2.right, Vector2.zero);
        yield return new WaitForSeconds(1);
        yield break;
    }
    /// <summary>
    /// Two enemies enter from x = -9.5 heading right and two from x = 9.5 heading left, on rows -4,
    /// 1, 4 and -1. After four seconds each is sent back the way it came with setLinear.
    /// </summary>
    static IEnumerator Wave4(Vector2 pos, Vector2 dir, int x, int y, float time) {
        Enemy e1 = lonePix.spawn(1, new Vector2(-9.5f, -4), Vector2.right * 4, 1, 104);
        e1.setBulSpdAll(.8f);
        e1.setFireRateAll(.3f);
        e1.activate();
        Enemy e2 = lonePix.spawn(1, new Vector2(-9.5f, 1), Vector2.right * 4, 1, 104);
        e2.setBulSpdAll(.8f);
        e2.setFireRateAll(.3f);
        e2.activate();

        Enemy e3 = lonePix.spawn(1, new Vector2(9.5f, 4), Vector2.right * -4, 1, 104);
        e3.setBulSpdAll(.8f);
        e3.setFireRateAll(.3f);
        e3.activate();
        Enemy e4 = lonePix.spawn(1, new Vector2(9.5f, -1), Vector2.right * -4, 1, 104);
        e4.setBulSpdAll(.8f);
        e4.setFireRateAll(.3f);
        e4.activate();
        yield return new WaitForSeconds(4);
        e1.setLinear(-Vector2.right * 4, Vector2.zero);
        e2.setLinear(-Vector2.right * 4, Vector2.zero);
        e3.setLinear(Vector2.right * 4, Vector2.zero);
        e4.setLinear(Vector2.right * 4, Vector2.zero);
        yield return new WaitForSeconds(1);
    }
    /// <summary>
    /// Eight enemies ride the edges. e1 to e4 move horizontally along y = ±4.8 and e5 to e8 move
    /// vertically along x = ±9. Each has weapon slot 4 configured and aimed inward, at 90 for the
    /// bottom row, 270 for the top and 0 or 180 for the sides.
    /// </summary>
    static IEnumerator Wave5(Vector2 pos, Vector2 dir, int x, int y, float time) {
        Enemy e1 = lonePix.spawn(3, new Vector2(-9.5f, -4.8f), Vector2.right * .7f, 1, 801);
        e1.setFireRateAll(.5f);
        Spawner w1 = e1.weapons[4];
        
        w1.setSpawnerProps(0, 0, 0, .1f, 1, 1, 100);
        w1.setInitialAngle(90);
        e1.activate();
        Enemy e2 = lonePix.spawn(3, new Vector2(9.5f, -4.8f), -Vector2.right * .7f, 1, 801);
        e2.setFireRateAll(.5f);

        Spawner w2 = e2.weapons[4];
        
        w2.setSpawnerProps(0, 0, 0, .1f, 1, 1, 100);
        w2.setInitialAngle(90);
        e2.activate();
        Enemy e3 = lonePix.spawn(3, new Vector2(-9.5f, 4.8f), Vector2.right * .7f, 1, 801);
        e3.setFireRateAll(.5f);

        Spawner w3 = e3.weapons[4];
        
        w3.setSpawnerProps(0, 0, 0, .1f, 1, 1, 100);
        w3.setInitialAngle(270);
        e3.activate();
        Enemy e4 = lonePix.spawn(3, new Vector2(9.5f, 4.8f), -Vector2.right * .7f, 1, 801);
        e4.setFireRateAll(.5f);

        Spawner w4 = e4.weapons[4];
        
        w4.setSpawnerProps(0, 0, 0, .1f, 1, 1, 100);
        w4.setInitialAngle(270);
        e4.activate();
        Enemy e5 = lonePix.spawn(3, new Vector2(-9f, -5.5f), Vector2.up * .4f, 1, 801);
        e5.setFireRateAll(.5f);

        Spawner w5 = e5.weapons[4];
        
        w5.setSpawnerProps(0, 0, 0, .1f, 1, 1, 100);
        w5.setInitialAngle(0);
        e5.activate();
        Enemy e6 = lonePix.spawn(3, new Vector2(-9f, 5.5f), -Vector2.up * .4f, 1, 801);
        e6.setFireRateAll(.5f);

        Spawner w6 = e6.weapons[4];
        
        w6.setSpawnerProps(0, 0, 0, .1f, 1, 1, 100);
        w6.setInitialAngle(0);
        e6.activate();
        Enemy e7 = lonePix.spawn(3, new Vector2(9f, -5.5f), Vector2.up * .4f, 1, 801);
        e7.setFireRateAll(.5f);

        Spawner w7 = e7.weapons[4];
        
        w7.setSpawnerProps(0, 0, 0, .1f, 1, 1, 100);
        w7.setInitialAngle(180);
        e7.activate();
        Enemy e8 = lonePix.spawn(3, new Vector2(9f, 5.5f), -Vector2.up * .4f, 1, 801);
        e8.setFireRateAll(.5f);

        Spawner w8 = e8.weapons[4];
        
        w8.setSpawnerProps(0, 0, 0, .1f, 1, 1, 100);
        w8.setInitialAngle(180);
        e8.activate();
        
        yield return new WaitForSeconds(1.2f);
        // A low fire rate of 0.5 holds for the first 1.2 seconds and is then raised to 50 on every
        // enemy.
        e1.setFireRateAll(50f);
        e2.setFireRateAll(50f);
        e3.setFireRateAll(50f);
        e4.setFireRateAll(50f);
        e5.setFireRateAll(50f);
        e6.setFireRateAll(50f);
        e7.setFireRateAll(50f);
        e8.setFireRateAll(50f);
        // The difficulty value is the distance from centre each enemy may reach before it is
        // turned back. A smaller value lets the walls close in further.
        float difficulty = 2.5f;
        // The loop keeps going while any of e1 to e4 is live, checked every 0.2 seconds. e5 to e8
        // do not keep it running. Once a moving enemy has passed the ±2.5 limit toward the centre,
        // setLinear reverses it, and this is repeated on every check after that.
        while (isLiveEnemy(e1) || isLiveEnemy(e2) || isLiveEnemy(e3) || isLiveEnemy(e4)) {
            yield return new WaitForSeconds(.2f);
            if (e1.box.globalPos.x > -difficulty) {
                e1.setLinear(-Vector2.right, Vector2.zero);
            }
            if(e2.box.globalPos.x < difficulty){
                e2.setLinear(Vector2.right, Vector2.zero);
            }
            if (e3.box.globalPos.x > -difficulty) {
                e3.setLinear(-Vector2.right, Vector2.zero);
            }
            if (e4.box.globalPos.x < difficulty) {
                e4.setLinear(Vector2.right, Vector2.zero);
            }
            if (e5.box.globalPos.y > -difficulty) {
                e5.setLinear(-Vector2.up, Vector2.zero);
            }
            if (e6.box.globalPos.y < difficulty) {
                e6.setLinear(Vector2.up, Vector2.zero);
            }
            if (e7.box.globalPos.y > -difficulty) {

                e7.setLinear(-Vector2.up, Vector2.zero);
            }
            if (e8.box.globalPos.y < difficulty) {

                e8.setLinear(Vector2.up, Vector2.zero);
            }
        }
        yield break;
    }
    /// <summary>
    /// The null test comes first so that gameObject is never read from a null reference. A
    /// reference that is present but inactive in the hierarchy also counts as not live.
    /// </summary>
    private static bool isLiveEnemy(Enemy e) {
        return e != null && e.gameObject.activeInHierarchy;
    }
    /// <summary>
    /// A single enemy enters from the left. Slots 1 to 4 get identical spawner settings aimed at
    /// 270, 0, 180 and 90. Slot 0 is given its own fire rate of 0.5 after setFireRateAll(10).
    /// </summary>
    static IEnumerator Wave6(Vector2 pos, Vector2 dir, int x, int y, float time) {
        Enemy e1 = lonePix.spawn(3, new Vector2(-9.5f, 0), Vector2.right * 1, 1, 802);
        e1.setFireRateAll(10);
        
        Spawner w1 = e1.weapons[4];
        Spawner w2 = e1.weapons[3];
        Spawner w3 = e1.weapons[2];
        Spawner w4 = e1.weapons[1];
        Spawner w5 = e1.weapons[0];
        
        w5.setFireRate(.5f);
        e1.setStats(10, 0);
        w2.setSpawnerProps(20, 0, 0, .1f, 1, 1, 10);
        w3.setSpawnerProps(20, 0, 0, .1f, 1, 1, 10);
        w4.setSpawnerProps(20, 0, 0, .1f, 1, 1, 10);
        w1.setSpawnerProps(20, 0, 0, .1f, 1, 1, 10);
        w1.setInitialAngle(90);
        w2.setInitialAngle(0);
        w3.setInitialAngle(180);
        w4.setInitialAngle(270);

        e1.activate();
        // The position is polled every 0.4 seconds, so the enemy can stop slightly past x = 0. The
        // loop ends only once its x reaches 0 or more.
        while (e1.box.globalPos.x < 0) {
            yield return new WaitForSeconds(.4f);
        }
        e1.setLinear(Vector2.zero, Vector2.zero);
        // A short burst at fire rate 0.2 for 0.3 seconds is followed by eleven seconds at 40,
        // after which the enemy is sent off to the right.
        e1.setFireRateAll(.2f);
        yield return new WaitForSeconds(.3f);
        e1.setFireRateAll(40);
        yield return new WaitForSeconds(11);
        e1.setLinear(Vector2.right, Vector2.zero);
    }

}
