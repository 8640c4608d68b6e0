/*
 * Scripts two timed enemy waves as static coroutines on the partial Za_Waves class. Each wave
 * first rolls its random layout values. It then alternates WaitForSeconds pauses with bursts of
 * lonePix.spawn calls. Each spawned Enemy gets a setMVs array and optional fire-rate and
 * bullet-speed settings, and followers also get a targetEnemy link to a leader spawned just before
 * them. Only then is the enemy activated. Each wave hands off by calling wm.nextWave as its last
 * step, after all of its pauses have elapsed; the pauses only take effect when Unity's coroutine
 * scheduler drives the enumerator.
 */
using UnityEngine;
using System.Collections;

public partial class Za_Waves : MonoBehaviour
{

	/// <summary>
	/// Spawns four mirrored leader-and-follower groups from the side edges, then a top and bottom
	/// pair, then two leaders with four followers each. The pauses add up to 3 seconds before the
	/// last spawns and the call to nextWave(4).
	/// </summary>
	static IEnumerator Belvodex_Wave26()
	{
        // damp halves the velocity of the first twelve spawns: (3, 2.5) * 0.5 gives (1.5, 1.25).
        float damp = 0.5f;
        // Unity's integer Random.Range excludes its upper bound, so size is 1 or 2 and size2 is 2
        // or 3. Likewise ypos is -3..3, ypos2 2..4, Run 1..3, Rise -2..2, turns 5..24, dist 1..4
        // and spd 1 or 2.
        int size = Random.Range(1,3);
        int size2 = Random.Range(2,4);
        int rot = Random.Range(0,1);
        int rot2 = 0;
        int ypos = Random.Range(-3, 4);
        int ypos2 = Random.Range(2, 5);
        int Run = Random.Range(1, 4);
        int Rise = Random.Range(-2, 3);
        int turns = Random.Range(5, 25);
        int dist = Random.Range(1, 5);
        int spd = Random.Range(1, 3);
        // rot2 takes the other of the two values 0 and 1. Each leader and its followers therefore
        // get opposite values in the third setMVs slot, and the upper and lower groups on one side
        // alternate between them.
        if (rot == 0) { rot2 = 1;}else if (rot == 1) {rot2 = 0; }

        ////side lranch left
        yield return new WaitForSeconds(0.25f);
        // Leader of the upper-left group, spawned one unit past the left bound at y = 1 and moving
        // right and up. Its two followers below spawn at y = 0 and y = 2, on either side of it.
        Enemy e1 = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 1, 1), new Vector2(3, 2.5f) * damp,9,3);
        e1.setMVs(new float[]{ size,rot});
        e1.activate();

        // left jaw
        Enemy f1 = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 1, 0), new Vector2(3, 2.5f) * damp,7,7);
        // Followers scale size by 1.25, giving 1.25 or 2.5. targetEnemy ties each follower to the
        // leader spawned just above it.
        f1.setMVs(new float[] { size*1.25f,10,rot2,8});
        f1.targetEnemy = e1;
        f1.activate();
        // f1 is reassigned for the second follower. The first one was fully configured and
        // activated above, so nothing later reads it through this variable.
        f1 = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 1, 2), new Vector2(3, 2.5f) * damp, 7, 7);
        f1.setMVs(new float[] { size*1.25f, 10, rot2, 8 });
        f1.targetEnemy = e1;
        f1.activate();

        // Each 0.25 s pause staggers the next group, so the four groups appear at 0.25, 0.5, 0.75
        // and 1.0 s after the coroutine starts.
        yield return new WaitForSeconds(0.25f);
        // The lower-left group mirrors the upper one across y = 0: its leader sits at y = -1 and
        // moves right and down, its followers sit at 0 and -2, and rot and rot2 are swapped.
        Enemy e2 = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 1, -1), new Vector2(3,-2.5f) * damp,9,3);
        e2.setMVs(new float[]{size,rot2});
        e2.activate();
        Enemy f2 = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 1, 0), new Vector2(3, -2.5f) * damp,7,7);
        f2.setMVs(new float[] { size*1.25f, 25, rot, 8 });
        f2.targetEnemy = e2;
        f2.activate();
        f2 = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 1, -2), new Vector2(3, -2.5f) * damp, 7, 7);
        f2.setMVs(new float[] { size*1.25f, 25, rot, 8 });
        f2.targetEnemy = e2;
        f2.activate();

        yield return new WaitForSeconds(0.25f);
        // The right-side groups repeat the left-side layout with x and the horizontal velocity
        // negated, entering one unit past the right bound.
        Enemy e3 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, 1), new Vector2(-3, 2.5f) * damp,9,3);
        e3.setMVs(new float[] { size,rot});
        e3.activate();
        Enemy f3 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, 0), new Vector2(-3, 2.5f) * damp, 7,7);
        f3.setMVs(new float[] { size*1.25f, 25, rot2, 8 });
        f3.targetEnemy = e3;
        f3.activate();
        f3 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, 2), new Vector2(-3, 2.5f) * damp, 7, 7);
        f3.setMVs(new float[] { size*1.25f, 25, rot2, 8 });
        f3.targetEnemy = e3;
        f3.activate();

        yield return new WaitForSeconds(0.25f);
        Enemy e4 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, -1), new Vector2(-3, -2.5f) * damp, 9,3);
        e4.setMVs(new float[] { size,rot2});
        e4.activate();
        Enemy f4 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, 0), new Vector2(-3, -2.5f) * damp,7,7);
        f4.setMVs(new float[] { size*1.25f, 25, rot, 8 });
        f4.targetEnemy = e4;
        f4.activate();
        f4 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, -2), new Vector2(-3, -2.5f) * damp, 7,7);
        f4.setMVs(new float[] { size*1.25f, 25, rot, 8 });
        f4.targetEnemy = e4;
        f4.activate();

        //mid lranch
        yield return new WaitForSeconds(1.0f);
        // Two enemies enter from just beyond the top and bottom bounds at x = 0 and move toward
        // each other at speed 4. Their setMVs arrays differ only in the sign of ypos2, so with
        // ypos2 = 3 the top one gets 3 and the bottom one gets -3.
        Enemy g = lonePix.spawn(6, new Vector2(0,DungeonMaster.yBound+1), -Vector2.up * 4,5,108,70);
        g.setMVs(new float[] { 0, ypos2, 4, 0.5f,1 });
        // Both get fire rate 0.15 and bullet speed 2, set before activate like every other setting
        // in this method.
        g.setFireRateAll(0.15f);
        g.setBulSpdAll(2);
        g.activate();
        g = lonePix.spawn(6, new Vector2(0, -DungeonMaster.yBound - 1), Vector2.up * 4, 5, 108, 70);
        g.setMVs(new float[] { 0, -ypos2, 4, 0.5f, 1});
        g.setFireRateAll(0.15f);
        g.setBulSpdAll(2);
        g.activate();

        // By this point 3 seconds have passed since the coroutine started: four 0.25 s pauses and
        // two 1.0 s pauses.
        yield return new WaitForSeconds(1.0f);
        // middle creature
        Enemy h1 = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound-2, - ypos), new Vector2(Run, Rise), 13);
        h1.setMVs(new float[] { Run,Rise,dist,turns,spd});
        h1.setFireRateAll(0.32f);
        h1.activate();

        // Four followers surround h1's spawn point within one unit: to its right, to its left,
        // above it, and diagonally right and below. All share its velocity and its fire rate of
        // 0.32, and all target h1.
        Enemy i1 = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound-1, - ypos), new Vector2(Run, Rise), 7,102);
        i1.setMVs(new float[] { size2,10,rot, 4 });
        i1.targetEnemy = h1;
        i1.setFireRateAll(0.32f);
        i1.activate();
        i1 = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound-3, - ypos), new Vector2(Run, Rise), 7, 102);
        i1.setMVs(new float[] { size2,10,rot, 4 });
        i1.targetEnemy = h1;
        i1.setFireRateAll(0.32f);
        i1.activate();
        i1 = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 2, - ypos + 1), new Vector2(Run, Rise), 7, 102);
        i1.setMVs(new float[] { size2,10,rot, 4 });
        i1.targetEnemy = h1;
        i1.setFireRateAll(0.32f);
        i1.activate();
        i1 = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 1, - ypos - 1), new Vector2(Run, Rise), 7, 102);
        i1.setMVs(new float[] { size2,10,rot, 4 });
        i1.targetEnemy = h1;
        i1.setFireRateAll(0.32f);
        i1.activate();

        // h2 mirrors h1's position through the origin at (xBound + 2, ypos) but keeps the same
        // Rise. With the example above it starts at (xBound + 2, 2) moving (-2, 1), so both
        // leaders climb together.
        Enemy h2 = lonePix.spawn(1, new Vector2(DungeonMaster.xBound + 2, ypos), new Vector2(-Run, Rise), 13);
        h2.setMVs(new float[] { -Run, Rise,dist,turns,spd });
        h2.setFireRateAll(0.32f);
        h2.activate();
        // These followers repeat the h1 pattern reflected in x and use rot2, so the two groups get
        // opposite third setMVs values.
        Enemy i2 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, ypos), new Vector2(-Run, Rise), 7,102);
        i2.setMVs(new float[] { size2,10,rot2, 4 });
        i2.targetEnemy = h2;
        i2.setFireRateAll(0.32f);
        i2.activate();
        i2 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 3, ypos), new Vector2(-Run, Rise), 7, 102);
        i2.setMVs(new float[] { size2,10,rot2, 4 });
        i2.targetEnemy = h2;
        i2.setFireRateAll(0.32f);
        i2.activate();
        i2 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 2, ypos + 1), new Vector2(-Run, Rise), 7, 102);
        i2.setMVs(new float[] { size2,10,rot2, 4 });
        i2.targetEnemy = h2;
        i2.setFireRateAll(0.32f);
        i2.activate();
        i2 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, ypos - 1), new Vector2(-Run, Rise), 7, 102);
        i2.setMVs(new float[] { size2,10,rot2, 4 });
        i2.targetEnemy = h2;
        i2.setFireRateAll(0.32f);
        i2.activate();
		
		// nextWave receives 4 only after the last spawns, 3 seconds in, and the coroutine then
		// ends with no further yield.
		wm.nextWave(4);
	}
		
	/// <summary>
	/// After 2 s, spawns a corner leader with four followers, followed at once by an anchored squad
	/// entering from one of four random sides. One second later it spawns four enemies at the
	/// corners, then calls nextWave(5).
	/// </summary>
	static IEnumerator Belvodex_Wave27()
	{
        // With the exclusive upper bound, xpos is -4..4, ypos -3..3, rot 0 or 1, rand 0..3, dist 1
        // or 2, turns 5..14 and spd2 1..4.
        int xpos = Random.Range(-4, 5);
        int ypos = Random.Range(-3, 4);
        // leave is fixed at 5 and feeds several setMVs slots: 5 for the anchor, 10 for its
        // followers and 4.5 for the corner enemies.
        int leave = 5;
        int rot = Random.Range(0, 2);
        int rot2 = 0;
        int radius = Random.Range(3,6);
        int spd = Random.Range(2, 5);
        int rand = Random.Range(0,4);
        int dist = Random.Range(1, 3);
        int turns = Random.Range(5, 15);
        int spd2 = Random.Range(1, 5);
        float rate = 0.5f;

        // rot can only be 0 or 1, so one of these branches always runs and its 2 s wait always
        // happens. The side squad below therefore also appears 2 s in. rot2 is set here to 2 or 1
        // and read later by the escort spawns, so it must be assigned before that block.
        if (rot == 0) 
        {
            rot2 = 2;
            yield return new WaitForSeconds(2f);
            ////left
            Enemy a = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound-1, DungeonMaster.yBound + 1), new Vector2(1, -1), 15);
            a.setMVs(new float[] { 1, -1,dist,turns,spd2 });
            a.activate();
            Enemy b = lonePix.spawn(0, new Vector2(-DungeonMaster.xBound -1, DungeonMaster.yBound + 1.5f), new Vector2(1, -1), 7);
            b.setMVs(new float[] { .75f, 6, rot2, 5 });
            b.targetEnemy = a;
            b.activate();
            b = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound -1, DungeonMaster.yBound + 0.5f), new Vector2(1, -1), 7);
            b.setMVs(new float[] { .75f, 6, rot2, 5 });
            b.targetEnemy = a;
            b.activate();
            b = lonePix.spawn(0, new Vector2(-DungeonMaster.xBound -1.5f, DungeonMaster.yBound + 1.5f), new Vector2(1, -1), 7);
            b.setMVs(new float[] { .75f, 6, rot2, 5 });
            b.targetEnemy = a;
            b.activate();
            b = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound -0.5f, DungeonMaster.yBound + 1.5f), new Vector2(1, -1), 7);
            b.setMVs(new float[] { .75f, 6, rot2, 5 });
            b.targetEnemy = a;
            b.activate();
        }
        else if (rot == 1)
        {
            rot2 = 1;
            yield return new WaitForSeconds(2f);
            ////right
            Enemy a = lonePix.spawn(1, new Vector2(DungeonMaster.xBound + 1, -DungeonMaster.yBound-1), new Vector2(-1, 1), 15);
            a.setMVs(new float[] { -1, 1,dist,turns,spd2 });
            a.activate();
            Enemy b = lonePix.spawn(2, new Vector2(DungeonMaster.xBound + 1, -DungeonMaster.yBound-1.5f), new Vector2(-1, 1), 7);
            b.setMVs(new float[] { .75f, 6, rot2, 5 });
            b.targetEnemy = a;
            b.activate();
            b = lonePix.spawn(0, new Vector2(DungeonMaster.xBound + 1, -DungeonMaster.yBound-0.5f), new Vector2(-1, 1), 7);
            b.setMVs(new float[] { .75f, 6, rot2, 5 });
            b.targetEnemy = a;
            b.activate();
            b = lonePix.spawn(0, new Vector2(DungeonMaster.xBound + 0.5f, -DungeonMaster.yBound-1), new Vector2(-1, 1), 7);
            b.setMVs(new float[] { .75f, 6, rot2, 5 });
            b.targetEnemy = a;
            b.activate();
            b = lonePix.spawn(2, new Vector2(DungeonMaster.xBound + 1.5f, -DungeonMaster.yBound-1), new Vector2(-1, 1), 7);
            b.setMVs(new float[] { .75f, 6, rot2, 5 });
            b.targetEnemy = a;
            b.activate();           
        }

        // rand picks the side the squad enters from: 0 is bottom, 1 top, 2 right and 3 left. Each
        // case spawns the same seven enemies, turned to face that side.
        if (rand == 0)
        {
            ////bottom
            Enemy g = lonePix.spawn(6, new Vector2(xpos, - DungeonMaster.yBound - 4), Vector2.up, 103, 101);
            g.setMVs(new float[] { leave, 6 });
            g.setFireRateAll(rate);
            g.activate();
            // Four followers share the anchor's start line, offset sideways by ±0.5 and ±1 with
            // different second spawn arguments. Each gets leave + 5 = 10 and rot in its setMVs
            // array.
            Enemy h = lonePix.spawn(6, new Vector2(xpos + 0.5f, - DungeonMaster.yBound - 4), Vector2.up, 7, 300);
            h.setMVs(new float[] { .5f,leave + 5,rot,0 });
            h.setFireRateAll(rate);
            h.targetEnemy = g;
            h.activate();
            h = lonePix.spawn(6, new Vector2(xpos - 0.5f, - DungeonMaster.yBound - 4), Vector2.up, 7,303);
            h.setMVs(new float[] { .5f,leave + 5,rot, 0 });
            h.targetEnemy = g;
            h.setFireRateAll(rate);
            h.activate();
            h = lonePix.spawn(6, new Vector2(xpos+1, - DungeonMaster.yBound - 4), Vector2.up, 7, 102);
            h.setMVs(new float[] { 1,leave + 5, rot, 0 });
            h.targetEnemy = g;
            h.setFireRateAll(rate);
            h.activate();
            h = lonePix.spawn(6, new Vector2(xpos - 1, - DungeonMaster.yBound - 4), Vector2.up, 7, 102);
            h.setMVs(new float[] { 1,leave + 5, rot, 0 });
            h.targetEnemy = g;
            h.setFireRateAll(rate);
            h.activate();

            // Two escorts sit one unit to the left, one four units ahead of the anchor and one
            // four units behind it. With the anchor at y = -yBound - 4, they start at -yBound and
            // -yBound - 8. They take rot2 as an extra spawn argument and a fire rate of 3.
            Enemy e = lonePix.spawn(6, new Vector2(xpos - 1, - DungeonMaster.yBound), Vector2.up, 7,406, rot2);
            e.setMVs(new float[] { 4, leave + 5, rot, 4});
            e.setFireRateAll(3);
            e.targetEnemy = g;
            e.activate();
            e = lonePix.spawn(6, new Vector2(xpos - 1, - DungeonMaster.yBound - 8), Vector2.up, 7, 406, rot2);
            e.setMVs(new float[] { 4, leave + 5, rot, 4});
            e.targetEnemy = g;
            e.setFireRateAll(3);
            e.activate();
        }
        else if (rand == 1)
        {
            ////top
            Enemy g = lonePix.spawn(6, new Vector2(xpos , DungeonMaster.yBound + 4), -Vector2.up, 103, 101);
            g.setMVs(new float[] { leave, 6 });
            g.setFireRateAll(rate);
            g.activate();
            Enemy h = lonePix.spawn(6, new Vector2(xpos + 0.5f, DungeonMaster.yBound + 4), -Vector2.up, 7, 300);
            h.setMVs(new float[] { .5f,leave + 5,rot, 0 });
            h.targetEnemy = g;
            h.setFireRateAll(rate);
            h.activate();
            h = lonePix.spawn(6, new Vector2(xpos - 0.5f, DungeonMaster.yBound + 4), -Vector2.up, 7,303);
            h.setMVs(new float[] { .5f,leave + 5,rot, 0 });
            h.targetEnemy = g;
            h.setFireRateAll(rate);
            h.activate();
            h = lonePix.spawn(6, new Vector2(xpos+1, DungeonMaster.yBound + 4), -Vector2.up, 7, 102);
            h.setMVs(new float[] { 1,leave + 5, rot, 0 });
            h.targetEnemy = g;
            h.setFireRateAll(rate);
            h.activate();
            h = lonePix.spawn(6, new Vector2(xpos - 1, DungeonMaster.yBound + 4), -Vector2.up, 7, 102);
            h.setMVs(new float[] { 1,leave + 5, rot, 0 });
            h.targetEnemy = g;
            h.setFireRateAll(rate);
            h.activate();

            Enemy e = lonePix.spawn(6, new Vector2(xpos - 1, DungeonMaster.yBound), -Vector2.up, 7,406, rot2);
            e.setMVs(new float[] { 4, leave + 5, rot, 4});
            e.targetEnemy = g;
            e.setFireRateAll(3);
            e.activate();
            e = lonePix.spawn(6, new Vector2(xpos - 1, DungeonMaster.yBound + 8), -Vector2.up, 7, 406, rot2);
            e.setMVs(new float[] { 4, leave + 5, rot, 4});
            e.targetEnemy = g;
            e.setFireRateAll(3);
            e.activate();
        }
        else if (rand == 2)
        {
            ////right
            Enemy g = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 4, ypos), -Vector2.right, 103, 101);
            g.setMVs(new float[] { leave, 6 });
            g.setFireRateAll(rate);
            g.activate();
            Enemy h = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 4, ypos + 0.5f), -Vector2.right, 7, 300);
            h.setMVs(new float[] { .5f,leave + 5,rot, 0 });
            h.targetEnemy = g;
            h.setFireRateAll(rate);
            h.activate();
            h = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 4, ypos - 0.5f), -Vector2.right, 7,303);
            h.setMVs(new float[] { .5f,leave + 5,rot, 0 });
            h.targetEnemy = g;
            h.setFireRateAll(rate);
            h.activate();
            h = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 4, ypos+1), -Vector2.right, 7,102);
            h.setMVs(new float[] { 1,leave + 5, rot, 0 });
            h.targetEnemy = g;
            h.setFireRateAll(rate);
            h.activate();
            h = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 4, ypos - 1), -Vector2.right, 7,102);
            h.setMVs(new float[] { 1,leave + 5, rot, 0 });
            h.targetEnemy = g;
            h.setFireRateAll(rate);
            h.activate();

            Enemy e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, ypos - 1), -Vector2.right, 7,406, rot2);
            e.setMVs(new float[] { 4, leave + 5, rot, 4});
            e.targetEnemy = g;
            e.setFireRateAll(3);
            e.activate();
            e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 8, ypos - 1), -Vector2.right, 7,406, rot2);
            e.setMVs(new float[] { 4, leave + 5, rot, 4});
            e.targetEnemy = g;
            e.setFireRateAll(3);
            e.activate();
        }
        else if (rand == 3)
        {
            ////left
            Enemy g = lonePix.spawn(6, new Vector2( - DungeonMaster.xBound - 4, ypos), Vector2.right, 103, 101);
            g.setMVs(new float[] { leave, 6 });
            g.setFireRateAll(rate);
            g.activate();
            Enemy h = lonePix.spawn(6, new Vector2(- DungeonMaster.xBound - 4, ypos + 0.5f), Vector2.right, 7, 300);
            h.setMVs(new float[] { .5f,leave + 5,rot, 0 });
            h.targetEnemy = g;
            h.setFireRateAll(rate);
            h.activate();
            h = lonePix.spawn(6, new Vector2(- DungeonMaster.xBound - 4, ypos - 0.5f), Vector2.right, 7,303);
            h.setMVs(new float[] { .5f,leave + 5,rot, 0 });
            h.targetEnemy = g;
            h.setFireRateAll(rate);
            h.activate();
            h = lonePix.spawn(6, new Vector2(- DungeonMaster.xBound - 4, ypos+1), Vector2.right, 7,102);
            h.setMVs(new float[] { 1,leave + 5, rot, 0 });
            h.targetEnemy = g;
            h.setFireRateAll(rate);
            h.activate();
            h = lonePix.spawn(6, new Vector2(- DungeonMaster.xBound - 4, ypos - 1), Vector2.right, 7,102);
            h.setMVs(new float[] { 1,leave + 5, rot, 0 });
            h.targetEnemy = g;
            h.setFireRateAll(rate);
            h.activate();

            Enemy e = lonePix.spawn(6, new Vector2(- DungeonMaster.xBound, ypos - 1), Vector2.right, 7,406, rot2);
            e.setMVs(new float[] { 4, leave + 5, rot, 4});
            e.targetEnemy = g;
            e.setFireRateAll(3);
            e.activate();
            e = lonePix.spawn(6, new Vector2(- DungeonMaster.xBound - 8, ypos - 1), Vector2.right, 7,406, rot2);
            e.setMVs(new float[] { 4, leave + 5, rot, 4});
            e.targetEnemy = g;
            e.setFireRateAll(3);
            e.activate();
        }

        // One second after the side squad, about 3 s into the wave, four enemies spawn around the
        // corners.
        yield return new WaitForSeconds(1.0f);
		
		// All four corner enemies share velocity (1, 1) and spawn arguments 12, 108 and 35. Their
		// first two setMVs values are a point one unit inside the matching corner, here (-xBound +
		// 1, -yBound + 1). These are followed by 5, leave - 0.5 = 4.5, and a last value that
		// differs per enemy (8, 7, 5 and 6).
		Enemy h0 = lonePix.spawn(6, new Vector2(- DungeonMaster.xBound - 1,- DungeonMaster.yBound -1), new Vector2(1f,1f), 12,108,35);
		h0.setMVs(new float[] {-DungeonMaster.xBound+1,-DungeonMaster.yBound+1,5,leave-0.5f,8});
		h0.setFireRateAll(0.2f);
		h0.setBulSpdAll(5.25f);
		// The loop reads weapons at indices 0 to 3, so weapons must have at least four entries.
		// Null slots are skipped, and every non-null weapon's modelBullet gets a lifeTime of 1.5
		// before activation.
		for(int i=0;i<4;i++){if(h0.weapons[i] != null)h0.weapons[i].modelBullet.lifeTime = 1.5f;}
		h0.activate();

		// h1 starts at (xBound - 1, -yBound - 1), and its setMVs point is (xBound - 1, -yBound +
		// 1).
		Enemy h1 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound - 1,- DungeonMaster.yBound -1), new Vector2(1f,1f),12,108,35);
		h1.setMVs(new float[] {DungeonMaster.xBound-1,-DungeonMaster.yBound+1,5,leave-0.5f,7});
		h1.setFireRateAll(0.2f);
		h1.setBulSpdAll(5.25f);
		for(int i=0;i<4;i++){if(h1.weapons[i] != null)h1.weapons[i].modelBullet.lifeTime = 1.5f;}
	
		h1.activate();
	
		Enemy h2 = lonePix.spawn(6, new Vector2(- DungeonMaster.xBound -1,DungeonMaster.yBound + 1), new Vector2(1,1),12,108,35);
		h2.setMVs(new float[] {-DungeonMaster.xBound+1,DungeonMaster.yBound-1,5,leave-0.5f,5});
		h2.setFireRateAll(0.2f);
		h2.setBulSpdAll(5.25f);
		for(int i=0;i<4;i++){if(h2.weapons[i] != null)h2.weapons[i].modelBullet.lifeTime = 1.5f;}
		h2.activate();

		Enemy h3 = lonePix.spawn(6, new Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1), new Vector2(1,1),12,108,35);
		h3.setMVs(new float[] {DungeonMaster.xBound-1,DungeonMaster.yBound-1,5,leave-0.5f,6});
		h3.setFireRateAll(0.2f);
		h3.setBulSpdAll(5.25f);
		for(int i=0;i<4;i++){if(h3.weapons[i] != null)h3.weapons[i].modelBullet.lifeTime = 1.5f;}
		h3.activate();
		// nextWave receives 5 only after all four corner enemies are active, about 3 s after the
		// wave starts.
		wm.nextWave(5);
	}
}
