/*
 * Coroutines for several boss encounters in the partial A_Waves class. One loop spawns a shooter
 * from a random screen edge every four seconds until collectedallpix is true. Two others spawn a
 * leader enemy, build a boss around it from a grid of Vector2 cells through pix.spawnBoss,
 * activate the leader and start helper coroutines on wm. Those helpers loop while bossCount is
 * above zero, spawning enemies, slowing players or counting destroyed boss pixels into
 * DungeonMaster.dm.sgod.nukeOnWeap, and restore player or weapon state once the count reaches
 * zero. One more coroutine waits for an enemy to go inactive and fires a bullet from its last
 * position toward a leader.
 */
using UnityEngine;
using System.Collections;

public partial class A_Waves : MonoBehaviour
{

    /// <summary>
    /// Spawns one shooter per pass: first an axis, then a side, so each of the four edges has a
    /// one-in-four chance. The flag is only checked after each four-second wait, so the loop ends
    /// at the first check after collectedallpix turns true.
    /// </summary>
    static IEnumerator caltavel_tutbossshooters()
    {
        while (!collectedallpix)
        {
            // The int overload of Random.Range excludes its upper bound, so rand is 0 or 1 and the
            // two branches below cover every outcome.
            int rand = Random.Range(0, 2);
            float x, y;
            Vector2 dir;
            Enemy e;
            //horizontal
            if (rand == 0)
            {
                // The float overload includes both ends, so the spawn point can lie anywhere along
                // the edge, corners included.
                x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);
                // rand is reused for the side choice; the outer if/else has already been decided,
                // so overwriting it changes nothing there.
                rand = Random.Range(0, 2);
                if (rand == 0)
                {
                    y = DungeonMaster.yBound;
                    // The enemy starts on the top edge and faces down, toward the play area; the
                    // other three branches mirror this for their own edge.
                    dir = -Vector2.up;
                    e = lonePix.spawn(6, new Vector2(x, y), dir, 113, 147);
                    // Every branch makes the same calls in the same order (bullet speed, then
                    // movement values, then activate), so a change to one branch must be copied to
                    // all four.
                    e.setBulSpdAll(3);
                    e.setMVs(new float[] {3f, 2f, 4f});
                    e.activate();
                }
                if (rand == 1)
                {
                    y = -DungeonMaster.yBound;
                    dir = Vector2.up;
                    e = lonePix.spawn(6, new Vector2(x, y), dir, 113, 147);
                    e.setBulSpdAll(3);
                    e.setMVs(new float[] { 3f, 2f, 4f });
                    e.activate();
                }
            }
            //vertical
            else if (rand == 1)
            {
                y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);
                rand = Random.Range(0, 2);
                if (rand == 0)
                {
                    x = DungeonMaster.xBound;
                    dir = -Vector2.right;
                    e = lonePix.spawn(6, new Vector2(x, y), dir, 113, 147);
                    e.setBulSpdAll(3);
                    e.setMVs(new float[] { 3f, 2f, 4f });
                    e.activate();
                }
                if (rand == 1)
                {
                    x = -DungeonMaster.xBound;
                    dir = Vector2.right;
                    e = lonePix.spawn(6, new Vector2(x, y), dir, 113, 147);
                    e.setBulSpdAll(3);
                    e.setMVs(new float[] { 3f, 2f, 4f });
                    e.activate();
                }
                
            }
            // The wait comes after the spawn, so the first shooter appears as soon as the
            // coroutine starts.
            yield return new WaitForSeconds(4);
        }
    }

    /// <summary>
    /// Builds the boss and hands the ongoing work to spawnthosegrays, then ends on its first step
    /// with yield break.
    /// </summary>
    static IEnumerator caltavel_sloththing(Vector2 pos, Vector2 dir)
    {
        Enemy leader = lonePix.spawn(5, pos, dir, 114);
        leader.setMVs(new float[] { 2.5f, 5f });

        // A 5x5 grid whose rows mirror top to bottom and left to right; the centre cell holds
        // (-2,0), the same value as the centre of the nuke grid.
        Vector2[][] data = new Vector2[][]
        {
            new Vector2[]{new Vector2(6,0), new Vector2(6,0), new Vector2(6,0), new Vector2(6,0), new Vector2(6,0) },
            new Vector2[]{new Vector2(6,0), new Vector2(1,0), new Vector2(1,145), new Vector2(1,0), new Vector2(6,0) },
            new Vector2[]{new Vector2(6,0), new Vector2(1,0), new Vector2(-2,0), new Vector2(1,0), new Vector2(6,0) },
            new Vector2[]{new Vector2(6,0), new Vector2(1,0), new Vector2(1,145), new Vector2(1,0), new Vector2(6,0) },
            new Vector2[]{new Vector2(6,0), new Vector2(6,0), new Vector2(6,0), new Vector2(6,0), new Vector2(6,0) }
        };

        pix.spawnBoss(pos, dir, data, leader.p, 100);
        leader.activate();
        // Started on wm because this method is static; as with any Unity coroutine, it stops if
        // that MonoBehaviour is disabled or destroyed.
        wm.StartCoroutine(spawnthosegrays(leader));

        yield break;
    }

    static IEnumerator spawnthosegrays(Enemy leader)
    {
        float x = 0f;
        float y = 0f;
        // dir never changes, so every spawn below gets Vector2.right whichever edge it comes from.
        Vector2 dir = Vector2.right;
        // An index is drawn uniformly, so each value's weight is its count: of the 63 entries, 8
        // appears 10 times (about 16%), 6 appears 6 times and 118 appears 3 times (about 5%).
        int[] list = new int[] { 118, 118, 118, 6, 6, 6, 8, 8, 8, 8, 8, 13, 13, 100, 100, 101, 101, 102, 
            102, 103, 103, 104, 104, 111, 111, 117, 117, 6, 6, 6, 8, 8, 8, 8, 8, 13, 13, 100, 100, 101, 101, 102, 102,
            103, 103, 104, 104, 111, 111, 117, 117, 139, 139, 140, 140, 141, 141, 142, 142, 143, 143, 144, 144 };
        // Rechecked every half second; once the count reaches zero no more enemies spawn and the
        // reset loop below runs.
        while (DungeonMaster.dm.wm.bossCount > 0)
        {
            int rand = Random.Range(0, list.Length);
            Debug.Log(list[rand]);
            int side = Random.Range(0, 2);
            Enemy e;
            if(side == 0)
            {
                x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);
                side = Random.Range(0, 2);
                if(side == 0)
                {
                    y = DungeonMaster.yBound;
                    e = lonePix.spawn(6, new Vector2(x, y), dir, 115, list[rand]);
                    e.setMVs(new float[] { 4f});
                    // Only the value 118 gets the changed fire rate; every other spawn keeps its
                    // defaults.
                    if(list[rand] == 118)
                        e.setFireRateAll(2f);
                    e.activate();
                }
                if(side == 1)
                {
                    y = -DungeonMaster.yBound;
                    e = lonePix.spawn(6, new Vector2(x, y), dir, 115, list[rand]);
                    e.setMVs(new float[] { 4f });
                    if (list[rand] == 118)
                        e.setFireRateAll(2f);
                    e.activate();
                }
            }
            else if(side == 1)
            {
                y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);
                side = Random.Range(0, 2);
                if(side == 0)
                {
                    x = DungeonMaster.xBound;
                    e = lonePix.spawn(6, new Vector2(x, y), dir, 115, list[rand]);
                    e.setMVs(new float[] { 4f });
                    if (list[rand] == 118)
                        e.setFireRateAll(2f);
                    e.activate();
                }
                if(side == 1)
                {
                    x = -DungeonMaster.xBound;
                    e = lonePix.spawn(6, new Vector2(x, y), dir, 115, list[rand]);
                    e.setMVs(new float[] { 4f });
                    if (list[rand] == 118)
                        e.setFireRateAll(2f);
                    e.activate();
                }
            }
            // The slow is applied to every player on every pass, i.e. every half second while the
            // boss lives, not once.
            for (int i = 0; i < DungeonMaster.dm.numOfPlayers(); i++)
            {
                DungeonMaster.dm.players[i].caltavel_slowshipforsloth();
            }
            yield return new WaitForSeconds(.5f);
        }
        Debug.Log("out?");

        // Runs once after the loop, undoing the repeated slow; it is reached only if the coroutine
        // runs to completion rather than being stopped on wm.
        for(int i = 0; i < DungeonMaster.dm.numOfPlayers(); i++)
        {
            Debug.Log("resetting ms for player " + i);
            DungeonMaster.dm.players[i].caltavel_resetaftersloth();
        }
        yield break;
    }

    /// <summary>
    /// Polls once per frame, so lastpos ends as e's position on the last frame it was active. If e
    /// is already inactive on the first call, lastpos stays Vector2.zero and the bullet starts at
    /// the origin.
    /// </summary>
    static IEnumerator caltavel_checkifdead(Enemy e, Enemy leader)
    {
        Vector2 lastpos = Vector2.zero;
        while (e.isActive)
        {
            lastpos = e.box.globalPos;
            yield return null;
        }
        float timer = Time.time;
        Bullet b = DungeonMaster.dm.bgod.shoot(true);
        b.globalPos = lastpos;
        b.setRadius(.125f);
        // Aims at the leader at speed 3: with lastpos (0,0) and the leader at (3,4), the velocity
        // is (0.6,0.8)*3 = (1.8,2.4). If both points coincide, normalized gives a zero vector and
        // the bullet does not move.
        b.setLinear(((Vector2)leader.box.globalPos - lastpos).normalized * 3, Vector2.zero);
        b.activate();
        yield break;
    }

    /// <summary>
    /// The pos argument is not used; the leader and the boss both start at (0,10) and the leader
    /// faces down, while dir goes only to spawnBoss.
    /// </summary>
    static IEnumerator caltavel_theNuke(Vector2 pos, Vector2 dir)
    {
        
        Enemy leader = lonePix.spawn(5, new Vector2(0,10), -Vector2.up, 112);
        
        leader.setMVs(new float[] { 0, 12f, 0, -3, 3, 1f, 0 });

        // Nineteen rows of differing lengths that mirror top to bottom; the middle row holds
        // (-2,0) at index 9, with (2,138) and (2,136) on either side and (2,135) and (2,137) in
        // the rows above and below.
        Vector2[][] data = new Vector2[][]
        {
            new Vector2[]{blank, blank, blank, blank, blank, blank, blank, new Vector2(1,0), new Vector2(1,0), new Vector2(1,0), new Vector2(1,0), new Vector2(1,0)},
        new Vector2[]{blank, blank, blank, blank, blank, new Vector2(1,0), new Vector2(1,0), new Vector2(6,0), new Vector2(1,0), new Vector2(1,0), new Vector2(1,0), new Vector2(6,0), new Vector2(1,0), new Vector2(1,0)},
         new Vector2[]{blank, blank, blank, blank, new Vector2(1,0), new Vector2(1,0), new Vector2(6,0), blank, blank, new Vector2(1,0), blank, blank, new Vector2(6,0), new Vector2(1,0), new Vector2(1,0)},
         new Vector2[]{blank, blank, blank, blank, blank, new Vector2(6,0), new Vector2(1,0), new Vector2(6,0), new Vector2(1,0), new Vector2(2,135), new Vector2(1,0), new Vector2(6,0), new Vector2(1,0), new Vector2(6,0)},
        new Vector2[]{blank, blank, new Vector2(1,0), blank, blank, blank, new Vector2(6,0), new Vector2(1,0), blank, new Vector2(1,0), blank, new Vector2(1,0), new Vector2(6,0), blank, blank, blank, new Vector2(1,0)},
         new Vector2[]{blank, new Vector2(1,0), new Vector2(1,0), new Vector2(6,0), blank, blank, blank, new Vector2(6,0), new Vector2(1,0), new Vector2(6,0), new Vector2(1,0), new Vector2(6,0), blank, blank, blank, new Vector2(6,0), new Vector2(1,0), new Vector2(1,0)},
        new Vector2[]{blank, new Vector2(1,0), new Vector2(6,0), new Vector2(1,0), new Vector2(6,0), blank, blank, blank, new Vector2(6,0), new Vector2(1,0), new Vector2(6,0), blank, blank, blank, new Vector2(6,0), new Vector2(1,0), new Vector2(6,0), new Vector2(1,0)},
        new Vector2[]{new Vector2(1,0), new Vector2(6,0), blank, new Vector2(6,0), new Vector2(7,0), new Vector2(6,0), blank, new Vector2(6,0), new Vector2(7,0), new Vector2(6,0), new Vector2(7,0), new Vector2(6,0), blank, new Vector2(6,0), new Vector2(7,0), new Vector2(6,0), blank, new Vector2(6,0), new Vector2(1,0)},
         new Vector2[]{new Vector2(1,0), new Vector2(7,0), blank, new Vector2(1,0), blank, new Vector2(7,0), new Vector2(6,0), new Vector2(7,0), blank, new Vector2(1,0), blank, new Vector2(7,0), new Vector2(6,0), new Vector2(7,0), blank, new Vector2(1,0), blank, new Vector2(7,0), new Vector2(1,0)},
         new Vector2[]{new Vector2(1,0), new Vector2(7,0), new Vector2(1,0), new Vector2(2,138), new Vector2(1,0), new Vector2(6,0), new Vector2(7,0), new Vector2(6,0), new Vector2(1,0), new Vector2(-2,0), new Vector2(1,0), new Vector2(6,0), new Vector2(7,0), new Vector2(6,0), new Vector2(1,0), new Vector2(2,136), new Vector2(1,0), new Vector2(7,0), new Vector2(1,0)},
         new Vector2[]{new Vector2(1,0), new Vector2(7,0), blank, new Vector2(1,0), blank, new Vector2(7,0), new Vector2(6,0), new Vector2(7,0), blank, new Vector2(1,0), blank, new Vector2(7,0), new Vector2(6,0), new Vector2(7,0), blank, new Vector2(1,0), blank, new Vector2(7,0), new Vector2(1,0)},
         new Vector2[]{new Vector2(1,0), new Vector2(6,0), blank, new Vector2(6,0), new Vector2(7,0), new Vector2(6,0), blank, new Vector2(6,0), new Vector2(7,0), new Vector2(6,0), new Vector2(7,0), new Vector2(6,0), blank, new Vector2(6,0), new Vector2(7,0), new Vector2(6,0), blank, new Vector2(6,0), new Vector2(1,0)},
        new Vector2[]{blank, new Vector2(1,0), new Vector2(6,0), new Vector2(1,0), new Vector2(6,0), blank, blank, blank, new Vector2(6,0), new Vector2(1,0), new Vector2(6,0), blank, blank, blank, new Vector2(6,0), new Vector2(1,0), new Vector2(6,0), new Vector2(1,0)},
         new Vector2[]{blank, new Vector2(1,0), new Vector2(1,0), new Vector2(6,0), blank, blank, blank, new Vector2(6,0), new Vector2(1,0), new Vector2(6,0), new Vector2(1,0), new Vector2(6,0), blank, blank, blank, new Vector2(6,0), new Vector2(1,0), new Vector2(1,0)},
        new Vector2[]{blank, blank, new Vector2(1,0), blank, blank, blank, new Vector2(6,0), new Vector2(1,0), blank, new Vector2(1,0), blank, new Vector2(1,0), new Vector2(6,0), blank, blank, blank, new Vector2(1,0)},
         new Vector2[]{blank, blank, blank, blank, blank, new Vector2(6,0), new Vector2(1,0), new Vector2(6,0), new Vector2(1,0), new Vector2(2,137), new Vector2(1,0), new Vector2(6,0), new Vector2(1,0), new Vector2(6,0)},
        new Vector2[]{blank, blank, blank, blank, new Vector2(1,0), new Vector2(1,0), new Vector2(6,0), blank, blank, new Vector2(1,0), blank, blank, new Vector2(6,0), new Vector2(1,0), new Vector2(1,0)},
         new Vector2[]{blank, blank, blank, blank, blank, new Vector2(1,0), new Vector2(1,0), new Vector2(6,0), new Vector2(1,0), new Vector2(1,0), new Vector2(1,0), new Vector2(6,0), new Vector2(1,0), new Vector2(1,0)},
         new Vector2[]{blank, blank, blank, blank, blank, blank, blank, new Vector2(1,0), new Vector2(1,0), new Vector2(1,0), new Vector2(1,0), new Vector2(1,0)}

        };

        pix.spawnBoss(new Vector2(0,10), dir, data, leader.p, 100);
        leader.activate();

        // Both helpers loop on wm.bossCount, so both end once the boss count reaches zero.
        wm.StartCoroutine(phaserUp(leader));
        wm.StartCoroutine(spawnBlues());
        yield break;
    }

    /// <summary>
    /// While the boss lives, spawns four enemies every fifteen seconds; the count is checked before
    /// spawning, so the first group appears immediately.
    /// </summary>
    static IEnumerator spawnBlues()
    {
        while(wm.bossCount > 0)
        {
            // The four spawns sit at the corners (±9,±6) and all face left. The signs of their
            // first two movement values match the signs of their position, and only their last
            // movement value (5, 6, 7, 8) differs.
            Enemy e = lonePix.spawn(1, new Vector2(9, 6), -Vector2.right, 104, 803);
            e.setMVs(new float[] { 5.5f, 4.5f, 3, 5f, 5f});

            // Indexing weapons[4] needs each spawned enemy to have at least five weapons.
            e.weapons[4].setBulletSpeed(4);

            e.activate();
            e = lonePix.spawn(1, new Vector2(-9, 6), -Vector2.right, 104, 803);
            e.setMVs(new float[] { -5.5f, 4.5f, 3, 5f, 6f });
            e.weapons[4].setBulletSpeed(4);
                e.activate();
            e = lonePix.spawn(1, new Vector2(9, -6), -Vector2.right, 104, 803);
            e.setMVs(new float[] { 5.5f, -4.5f, 3, 5f, 7f });
            e.weapons[4].setBulletSpeed(4);

            e.activate();
            e = lonePix.spawn(1, new Vector2(-9, -6), -Vector2.right, 104, 803);
            e.setMVs(new float[] { -5.5f, -4.5f, 3, 5f, 8f });
            e.weapons[4].setBulletSpeed(4);
            e.activate();
            yield return new WaitForSeconds(15);
        }
    }

    /// <summary>
    /// Watches four boss pixels six cells from the centre on each axis and raises nukeOnWeap once
    /// for each one that goes inactive, so it grows by at most four during the fight.
    /// </summary>
    static IEnumerator phaserUp(Enemy e)
    {
        Pixel p1 = e.p.getPixelAtID(0, 6);
        Pixel p2 = e.p.getPixelAtID(6, 0);
        Pixel p3 = e.p.getPixelAtID(0, -6);
        Pixel p4 = e.p.getPixelAtID(-6, 0);
        bool p1called = false;
        bool p2called = false;
        bool p3called = false;
        bool p4called = false;
        while (wm.bossCount > 0)
        {
            // The matching flag stops a second increment even if the pixel is later reactivated
            // and deactivated again. With nukeOnWeap at 1 and two pixels gone, it becomes 3.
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
        // Set back to 1 when the boss count reaches zero, whatever it had grown to.
        DungeonMaster.dm.sgod.nukeOnWeap = 1;

        yield break;
    }
}
