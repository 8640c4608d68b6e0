/*
 * These are static wave coroutines for the Caltavel waves and the tutorial. Each one places
 * patterns through pix.placePattern, or spawns single enemies through lonePix.spawn, configures
 * them and then calls activate. Most wave routines end by calling wm.nextWave with a delay and
 * then yield break, so they finish in the frame they start unless they wait first. The tutorial
 * routines instead loop while players remain, or start per-enemy watcher coroutines through
 * wm.StartCoroutine. The watchers update the class's static numpixCol, collectedallpix and
 * canshowtext values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// every Dungeon Master has a set of specific waves designated for their use
public partial class A_Waves : MonoBehaviour
{
    // easy bullet screen
    static IEnumerator Caltavel_easyB()
    {
        // Three placements are made one second apart, so about two seconds pass before the 5f * 1
        // (5) delay is passed to nextWave.
        pix.placePattern(108, new Vector2(0,0), Vector2.zero, 1, 1, 101);
        yield return new WaitForSeconds(1);

        pix.placePattern(109, new Vector2(0, 0), Vector2.zero, 1, 1, 101);
        yield return new WaitForSeconds(1);

        pix.placePattern(108, new Vector2(0, 0), Vector2.zero, 1, 1, 101);

        wm.nextWave(5f * 1);
        yield break;
    }

    static IEnumerator Caltavel_Death()
    {
        // The pattern is placed at the top centre (x 0, y = DungeonMaster.yBound) with a downward
        // direction.
        pix.placePattern(111, 
            new Vector3(0,DungeonMaster.yBound,0), -Vector2.up, 1, 1, 109);
        // The two 2-second waits add up to four seconds before nextWave gets 5f * 1.2f, which is
        // 6.
        yield return new WaitForSeconds(2f);

        yield return new WaitForSeconds(2f);

        wm.nextWave(5f * 1.2f);
        yield break;
    }

    // actual danmaku bullets
    static IEnumerator Caltavel_CallR()
    {
        // No yield comes before nextWave, so the placement and the 5f * 1.6f (8) call happen in
        // the same frame.
        pix.placePattern(112,
            new Vector2(0, 0), Vector2.right, 4, 1, 8);
        wm.nextWave(5f * 1.6f);
        yield break;
    }

    static IEnumerator Caltavel_CallFF()
    {
        // The start point is one unit outside the bottom-left corner (x = -xBound + 1, y = -yBound
        // - 1). The direction (-1, 1) is passed as is, without normalizing.
        pix.placePattern(113,
            new Vector3(-DungeonMaster.xBound + 1, -DungeonMaster.yBound - 1), -Vector2.right + Vector2.up, 1, 0, 0, 1.5f, 2.2f);
        wm.nextWave(5f * 2);
        yield break;
    }

    static IEnumerator Caltavel_Fireworks()
    {
        // The integer overload of Random.Range excludes its upper bound, so between 1 and 7
        // patterns are placed.
        int count = Random.Range(1, 8);
        for (int i = 0; i < count; i++)
        {                
            // x stays 2 units inside each side wall. The float range for y is inclusive, so y can
            // reach either vertical bound.
            float x = Random.Range(-DungeonMaster.xBound + 2, DungeonMaster.xBound - 2);
            float y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);
            pix.placePattern(114,
            new Vector3(x, y), Vector2.right, 1, 105, 10f);
        }
        wm.nextWave(5f * 1.4f);
        yield break;
    }

    static IEnumerator Caltavel_2FF()
    {
        // a is 0, 1 or 2. Case 0 uses the top-left/bottom-right pair, case 1 uses the
        // bottom-left/top-right pair, and case 2 places all four plus the centre pattern with a
        // last argument of 1.
        int a = Random.Range(0, 3);
        if(a == 0)
        {
            pix.placePattern(113,
            new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound + 1), Vector2.right, 1, -4, 4, 1f, 1.5f);
        pix.placePattern(113,
        new Vector3(DungeonMaster.xBound, -DungeonMaster.yBound - 1), Vector2.right, 1, 4, -4, 1f, 1.5f);
        pix.placePattern(110,
        new Vector3(0, 0, 0), Vector2.right, 1, 4, 0);
        }
        else if(a == 1)
        {
            pix.placePattern(113,
            new Vector3(-DungeonMaster.xBound, -DungeonMaster.yBound + 1), Vector2.right, 1, -4, -4, 1f, 1.5f);
        pix.placePattern(113,
        new Vector3(DungeonMaster.xBound, DungeonMaster.yBound - 1), Vector2.right, 1, 4, 4, 1f, 1.5f);
        pix.placePattern(110,
        new Vector3(0, 0, 0), Vector2.right, 1, 4, 0);
        }
        else
        {
            pix.placePattern(113,
            new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound + 1), Vector2.right, 1, -4, 4, 1f, 1.5f);
        pix.placePattern(113,
        new Vector3(DungeonMaster.xBound, -DungeonMaster.yBound - 1), Vector2.right, 1, 4, -4, 1f, 1.5f);
            pix.placePattern(113,
            new Vector3(-DungeonMaster.xBound, -DungeonMaster.yBound + 1), Vector2.right, 1, -4, -4, 1f, 1.5f);
        pix.placePattern(113,
        new Vector3(DungeonMaster.xBound, DungeonMaster.yBound - 1), Vector2.right, 1, 4, 4, 1f, 1.5f);
        pix.placePattern(110,
        new Vector3(0, 0, 0), Vector2.right, 1, 4, 1);
        }

        // The same 10-second delay is used whichever branch ran.
        wm.nextWave(10f);
        yield break;
    }

    static IEnumerator Caltavel_BossWave1()
    {
        // Only position and direction are passed here, at the top centre facing down, so the
        // remaining arguments come from placePattern's own defaults.
        pix.placePattern(115,
            new Vector3(0, DungeonMaster.yBound), -Vector2.up);   
         
        wm.nextWave(15f);
        yield break;
    }

    static IEnumerator Caltavel_CallSnake()
    {
        // The snake starts 3 units in from the left wall and 1 unit above the bottom, heading
        // right.
        pix.placePattern(116,
            new Vector3(-DungeonMaster.xBound + 3, -DungeonMaster.yBound + 1, 0), Vector2.right, 1, 11, 1);
        wm.nextWave(4f);
        yield break;
    }

    static IEnumerator Caltavel_CallStopnshoot()
    {
        // This starts at the left wall at mid-height facing right. The orbit and OrbitPat routines
        // below use the same start and the same 4-second delay.
        pix.placePattern(117,
            new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 1, 10, 109);
        wm.nextWave(4f);
        yield break;
    }

    static IEnumerator Caltavel_Callorbit()
    {
        pix.placePattern(118,
            new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 1, 7, 108);
        wm.nextWave(4f);
        yield break;
    }

    static IEnumerator Caltavel_Callinvorbit()
    {
        pix.placePattern(119,
            new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 1, 7, 108);
        wm.nextWave(4f);
        yield break;
    }

    static IEnumerator Caltavel_OrbitPat()
    {
        pix.placePattern(120,
            new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 4, 7, 1);
        wm.nextWave(4f);
        yield break;
    }

    static IEnumerator Caltavel_boxSnake()
    {
        // The four box-snake routines share the start point and arguments. Only the pattern id
        // differs, except the tri version, which heads diagonally right and down.
        pix.placePattern(121,
            new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 17, 1);
        wm.nextWave(4f);
        yield break;
    }

    static IEnumerator Caltavel_randboxSnake()
    {
        pix.placePattern(122,
            new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 17, 1);
        wm.nextWave(4f);
        yield break;
    }

    static IEnumerator Caltavel_stepboxSnake()
    {
        pix.placePattern(123,
            new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 17, 1);
        wm.nextWave(4f);
        yield break;
    }

    static IEnumerator Caltavel_triboxSnake()
    {
        pix.placePattern(124,
            new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right - Vector2.up, 17, 1);
        wm.nextWave(4f);
        yield break;
    }

    static IEnumerator Caltavel_orbitplayer()
    {
        pix.placePattern(125,
            new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right - Vector2.up, 1, 1);
        wm.nextWave(4f);
        yield break;
    }

    static IEnumerator Caltavel_Curvy()
    {
        pix.placePattern(126,
            new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 25);
        wm.nextWave(4f);
        yield break;
    }

    static IEnumerator Caltavel_Bounce()
    {
        pix.placePattern(127,
            new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right + Vector2.up, 1, 1);
        wm.nextWave(4f);
        yield break;
    }

    static IEnumerator Caltavel_Gray1()
    {
        pix.placePattern(128,
            new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right + Vector2.up, 5);
        wm.nextWave(4f);
        yield break;
    }

    static IEnumerator Caltavel_Firework()
    {
        // a is 0 or 1, so exactly one of the two branches places a pattern before the 8-second
        // delay.
        int a = Random.Range(0, 2); 
        if(a == 0)
        {
            pix.placePattern(129,
            new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 5, 1);
        }
        else if(a == 1)
        {
            pix.placePattern(130,
            new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 5, 1);
        }

        wm.nextWave(8f);
        yield break;
    }

    static IEnumerator Caltavel_sineorb()
    {
        // These defaults are replaced by whichever edge branch matches side.
        Vector2 pos = new Vector2(-DungeonMaster.xBound-1, -DungeonMaster.yBound + 3);
        Vector2 dir = Vector2.right;
        // random lies in [0, 2.5], and doubled it gives an offset of 0 to 5 along the chosen edge.
        // For example, 1.25 on side 0 puts the start at y = -yBound + 2.5.
        float random = Random.Range(0f,2.5f);
        // side picks an edge: 0 is left, 1 right, 2 bottom and 3 top. The direction always points
        // across the field from that edge.
        int side = Random.Range(0, 4);
        if(side == 0)
        {
            pos = new Vector2(-DungeonMaster.xBound-1, -DungeonMaster.yBound + 2 * random);
            dir = Vector2.right;
        }
        else if(side == 1)
        {
            pos = new Vector2(DungeonMaster.xBound+1, -DungeonMaster.yBound + 2 * random);
            dir = -Vector2.right;
        }
        else if(side == 2)
        {
            // The bottom and top spawns sit 2 units outside the field, with x measured inward from
            // the right wall.
            pos = new Vector2(DungeonMaster.xBound - 2 * random, -DungeonMaster.yBound - 2);
            dir = Vector2.up;
        }
        else if(side == 3)
        {
            pos = new Vector2(DungeonMaster.xBound - 2 * random, DungeonMaster.yBound + 2);
            dir = -Vector2.up;
        }
        else if(side == 4)
        {
            pos = new Vector2(DungeonMaster.xBound - 2 * random, DungeonMaster.yBound + 2 * random);
            dir = -Vector2.up;
        }
        pix.placePattern(131,
            pos, dir, 5, 111);
        wm.nextWave(4f);
        yield break;
    }

    /// <summary>
    /// A central enemy is spawned, followed by count - 1 followers that target it. If count is 1 or
    /// less, only the centre is spawned.
    /// </summary>
    static IEnumerator caltavel_trapwithcircle(Vector2 pos, Vector2 dir, int count)
    {
        // The followers face Vector2.right, so the weapon slot facing right is the one that gets
        // reconfigured.
        int forwardSide = Pixel.getSide(Vector2.right);
        Enemy mid = lonePix.spawn(1, pos, dir, 5, 7);
        // Half of pos's unit vector is subtracted, so the centre's first two MVs point half a unit
        // nearer the origin. For pos (4, 0), newpos is (0.5, 0) and the MVs start 3.5, 0.
        Vector2 newpos = pos.normalized * .5f;
        mid.setMVs(new float[] {pos.x - newpos.x,pos.y - newpos.y, 3f, 10f, 1f});
        mid.activate();
        // The followers spawn one unit further out than pos: (4, 0) becomes (5, 0). A zero pos
        // normalizes to zero and gives no offset.
        newpos = pos.normalized;
        for(int i = 1; i < count; i++)
        {
            Enemy e = lonePix.spawn(6, pos + newpos, Vector2.right, 7, 140);
            // The loop index i becomes each follower's first MV, so the followers get 1, 2, …
            // count - 1. The third value is a random 0 or 1 per follower.
            e.setMVs(new float[] {i, 30f, Random.Range(0, 2), 5f});
            e.weapons[forwardSide].setFireRate(0f);
            e.weapons[forwardSide].setBulletSpeed(.75f);
            e.targetEnemy = mid;
            e.activate();
        }
        yield break;
    }
    /// <summary>
    /// A leader and three followers (i = 1 to 3) are spawned, the followers using weapon weap.
    /// After time seconds the leader is made to fire once.
    /// </summary>
    static IEnumerator caltavel_followspawn(Vector2 pos, Vector2 dir, int weap, float time)
    {
        int forwardSide = Pixel.getSide(Vector2.right);
        Enemy e = lonePix.spawn(6, pos, Vector2.right, 400, 452, 3f);
        e.setMVs(new float[]{20f, 1f});
        e.activate();
        Vector2 newpos = pos.normalized;
        for(int i = 1; i < 4; i++)
        {
            Enemy follow = lonePix.spawn(6, pos + newpos, Vector2.right, 7, weap);
            follow.setMVs(new float[] {i, 30f, Random.Range(0, 2), 12f});
            follow.weapons[forwardSide].setFireRate(0f);
            follow.weapons[forwardSide].setBulletSpeed(.5f);
            follow.targetEnemy = e;
            follow.activate();
        }

        // This wait only takes effect when the routine runs through StartCoroutine. Until then the
        // leader does not fire.
        yield return new WaitForSeconds(time);
        e.fire();
        yield break;
    }
    
    /// <summary>
    /// A lead enemy is spawned, then two escorts that target it. The side value only changes the
    /// order and sign of the first four MVs: 9, -6, -9, 6 versus -9, -6, 9, 6.
    /// </summary>
    static IEnumerator caltavel_squareaccwithdiv(Vector2 pos, Vector2 dir, int count, int move, int weap, float side)
    {
        Vector2 perp = new Vector2(-dir.y, dir.x);
        int forwardSide = Pixel.getSide(dir);
        Enemy e;
        if(side == 0)
        {
            e = lonePix.spawn(1, pos, dir, move, weap);
            e.setLinear(dir, dir);
            e.setBulSpdAll(3f);
            e.setMVs(new float[]{9, -6f, -9, 6f, dir.x, dir.y, 3f});
            // The forward weapon is given fire rate .15 and bullet speed 1 after setBulSpdAll(3f),
            // so that slot ends at 1 while the others keep 3.
            e.weapons[forwardSide].fireRate = .15f;
            e.weapons[forwardSide].setBulletSpeed(1f);
            e.activate();
        }
        else
        {
            e = lonePix.spawn(1, pos, dir, move, weap);
            e.setLinear(dir, dir);
            e.setBulSpdAll(3f);
            e.setMVs(new float[]{-9, -6, 9f, 6f, dir.x, dir.y, 3f});
            e.weapons[forwardSide].fireRate = .15f;
            e.weapons[forwardSide].setBulletSpeed(1f);
            e.activate();
        }
        int ran = Random.Range(0, 2);
        // The escorts sit 0.75 to each side of the lead. For pos.x = 2, the first escort is at
        // 1.25, and adding 1.5 puts the second at 2.75.
        pos = new Vector2(pos.x - .75f , pos.y);
        Enemy a = lonePix.spawn(6, pos, dir, 7, 111);
        // Weapon slots 0 and 1 are indexed directly, so weapon 111 must fill both.
        a.weapons[0].setBulletSpeed(2f);
        a.weapons[0].fireRate = .5f;
        a.weapons[1].fireRate = .5f;
        a.weapons[1].setBulletSpeed(2f);
        a.targetEnemy = e;
        // Both escorts share the same random ran value.
        a.setMVs(new float[]{.75f, 25f, ran, 4f});
        a.activate();
        pos = new Vector2(pos.x + 1.5f , pos.y);
        a = lonePix.spawn(6, pos, dir, 7, 111);
        a.weapons[0].setBulletSpeed(2f);
        a.weapons[0].fireRate = .5f;
        a.weapons[1].fireRate = .5f;
        a.weapons[1].setBulletSpeed(2f);
        a.targetEnemy = e;
        a.setMVs(new float[]{.75f, 25f, ran, 4f});
        a.activate();

        yield break;
    }

    static IEnumerator caltavel_divider(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        Enemy e = lonePix.spawn(1, pos, dir, move, weap);
        // Bullet speed is set to zero for all weapons, and the linear motion is set to dir with a
        // zero second vector.
        e.setBulSpdAll(0f);
        e.setLinear(dir, Vector2.zero);
        e.setFireRateAll(.02f);
        // Slots 0 through 4 are checked, five in total, and empty slots are skipped. Because this
        // loop runs after setFireRateAll(.02f), every filled slot ends with fire rate 0 and a
        // bullet lifetime of count.
        for(int i = 0; i <= 4; i++)
        {
            if(e.weapons[i] != null)
            {
                e.weapons[i].modelBullet.lifeTime = count;
                e.weapons[i].fireRate = 0f;
            }
        }
        // Only movement 113 gets MVs.
        if(move == 113)
        {
            e.setMVs(new float[]{3f, 0f, 10f});
        }
        e.activate();
        yield break;
    }

    static IEnumerator caltavel_tuttwoendhelper()
    {
        // The first four entries are the edge midpoints (top, right, bottom, left) and the last
        // four are corners. This loop uses only the midpoints.
        Vector2[] poses = new Vector2[]{
            new Vector2(0, 6), new Vector2(9, 0), new Vector2(0, -6), new Vector2(-9, 0), new Vector2(9, 6), new Vector2(9, -6), new Vector2(-9, -6), new Vector2(-9, 6)
        };
        for(int i = 0; i < 4; i++)
        {
            Enemy e = lonePix.spawn(7, poses[i], Vector2.right, 113);
            e.setMVs(new float[] {4f, .5f, 5});
            e.activate();
        }
        yield break;
    }

    static IEnumerator caltavel_tuttwobossmover()
    {
        
        // Each of the four movers spawns at an edge midpoint and gets twelve MVs: 4, 4, then five
        // x,y points from posses. The first mover visits (0, -4), (0, 4), (7, 4), (7, 0) and (-7,
        // 4).
        Vector2[] posses = new Vector2[]{
            new Vector2(0, 4), new Vector2(7, 4), new Vector2(7, 0), new Vector2(-7, 4), new Vector2(0, -4), new Vector2(-7, -4), new Vector2(-7, 0), new Vector2(7, -4)
        };
        Enemy e = lonePix.spawn(5, new Vector2(0, 6), Vector2.zero, 11);
        e.setMVs(new float[] {4, 4,       posses[4].x, posses[4].y, posses[0].x, posses[0].y, posses[1].x, posses[1].y, posses[2].x, posses[2].y, posses[3].x, posses[3].y});
        e.activate();
        e = lonePix.spawn(5, new Vector2(9, 0), Vector2.zero, 11);
        e.setMVs(new float[] {4f,4f, posses[6].x, posses[6].y, posses[2].x, posses[2].y, posses[3].x, posses[3].y, posses[4].x, posses[4].y, posses[5].x, posses[5].y});
        e.activate();
        e = lonePix.spawn(5, new Vector2(0, -6), Vector2.zero, 11);
        e.setMVs(new float[] {4,4, posses[0].x, posses[0].y, posses[4].x, posses[4].y, posses[5].x, posses[5].y, posses[6].x, posses[6].y, posses[7].x, posses[7].y});
        e.activate();
        e = lonePix.spawn(5, new Vector2(-9, 0), Vector2.zero, 11);
        e.setMVs(new float[] {4, 4,  posses[2].x, posses[2].y, posses[6].x, posses[6].y, posses[7].x, posses[7].y, posses[0].x, posses[0].y, posses[1].x, posses[1].y});
        e.activate();
        yield break;
    }

    /// <summary>
    /// This loops without end, spawning one edge enemy every half second. It stops only when the
    /// player checks below find no player left.
    /// </summary>
    static IEnumerator caltavel_tuttwoend()
    {
        while(true)
        {
            // The checks run before each spawn: no players, one player with slot 0 empty, or two
            // players with both slots empty all end the routine.
            if(DungeonMaster.dm.numOfPlayers()==0)
            {
                yield break;
            }
            if(DungeonMaster.dm.numOfPlayers()==1 && DungeonMaster.dm.players[0] == null)
            {
                yield break;
            }
            if(DungeonMaster.dm.numOfPlayers()==2 && DungeonMaster.dm.players[0] == null && DungeonMaster.dm.players[1] == null)
            {
                yield break;
            }
            // i is reused. The first roll picks top/bottom (random x) or left/right (random y),
            // and the second roll picks which of the two edges. The direction always points
            // inward.
            int i = Random.Range(0, 2);
            if(i == 0)
            {
                float x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);
                i = Random.Range(0, 2);
                if(i == 0)
                {
                    float y = DungeonMaster.yBound;
                    Vector2 dir = -Vector2.up;
                    Enemy e = lonePix.spawn(7, new Vector2(x, y), dir, 400);
                    e.setMVs(new float[]{15f});
                    e.activate();
                }
                if(i == 1)
                {
                    float y = -DungeonMaster.yBound;
                    Vector2 dir = Vector2.up;
                    Enemy e = lonePix.spawn(7, new Vector2(x, y), dir, 400);
                    e.setMVs(new float[]{15f});
                    e.activate();
                }
            }
            else if(i == 1)
            {
                float y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);
                i = Random.Range(0, 2);
                if(i == 0)
                {
                    float x = DungeonMaster.xBound;
                    Vector2 dir = -Vector2.right;
                    Enemy e = lonePix.spawn(7, new Vector2(x, y), dir, 400);
                    e.setMVs(new float[]{15f});
                    e.activate();
                }
                if(i == 1)
                {
                    float x = -DungeonMaster.xBound;
                    Vector2 dir = Vector2.right;
                    Enemy e = lonePix.spawn(7, new Vector2(x, y), dir, 400);
                    e.setMVs(new float[]{15f});
                    e.activate();
                }
            }
            yield return new WaitForSeconds(.5f);
        }

    }
    static IEnumerator caltavel_tuttwospawner(Vector2 pos, Vector2 dir, int num, int pix)
    {
        for(int i = 0; i < num; i++)
        {
            // Each enemy's velocity points from the origin through its spawn point, scaled by an
            // integer from 5 to 7. For spawn (3, 4, 0), normalized is (0.6, 0.8), and a factor of
            // 6 gives (3.6, 4.8). The cast drops z.
            Vector3 spawn = E_Waves.RandomSpawnPoint(2);
            Enemy e = lonePix.spawn(2, spawn, Vector2.zero, 6);
            e.setMVs(new float[] {0, 0 , 2, 8, Random.Range(0, 2)});
            e.setLinear((Vector2)spawn.normalized * Random.Range(5, 8), Vector2.zero);
            e.activate();
        }
        yield break;
    }
    static IEnumerator caltavel_tutend()
    {
        // An enemy is spawned on a random edge once per second for as long as getPlayer returns a
        // player. Each one gets its own toxicmimic steering coroutine.
        while(DungeonMaster.dm.getPlayer() != null)
        {   
            int i = Random.Range(0, 2);
            if(i == 0)
            {
                float x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);
                i = Random.Range(0, 2);
                if(i == 0)
                {
                    float y = DungeonMaster.yBound;
                    Vector2 dir = -Vector2.up;
                    int forwardSide = Pixel.getSide(dir);
                    Enemy e = lonePix.spawn(6, new Vector2(x, y), dir, 1, 109, 5);
                    e.setMVs(new float[] {3f, 2f, 4f});
                    // Weapon slot 4 is indexed directly, so weapon 109 must fill it. The forward
                    // slot, chosen from dir, gets the same speed 2 and fire rate 1.
                    e.weapons[4].setBulletSpeed(2f);
                    e.weapons[4].fireRate = 1f;
                    e.weapons[forwardSide].setBulletSpeed(2f);
                    e.weapons[forwardSide].fireRate = 1f;
                    e.activate();
                    // The steering runs as a separate coroutine through wm.StartCoroutine, so this
                    // loop does not wait on it.
                    wm.StartCoroutine(toxicmimic(e));
                }
                if(i == 1)
                {
                    float y = -DungeonMaster.yBound;
                    Vector2 dir = Vector2.up;
                    int forwardSide = Pixel.getSide(dir);
                    Enemy e = lonePix.spawn(6, new Vector2(x, y), dir, 1, 109, 5);
                    e.setMVs(new float[] {3f, 2f, 4f});
                    e.weapons[4].setBulletSpeed(2f);
                    e.weapons[4].fireRate = 1f;
                    e.weapons[forwardSide].setBulletSpeed(2f);
                    e.weapons[forwardSide].fireRate = 1f;
                    e.activate();
                    wm.StartCoroutine(toxicmimic(e));
                }
            }
            else if(i == 1)
            {
                float y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);
                i = Random.Range(0, 2);
                if(i == 0)
                {
                    float x = DungeonMaster.xBound;
                    Vector2 dir = -Vector2.right;
                    int forwardSide = Pixel.getSide(dir);
                    Enemy e = lonePix.spawn(6, new Vector2(x, y), dir, 1, 109, 5);
                    e.setMVs(new float[] {3f, 2f, 4f});
                    e.weapons[4].setBulletSpeed(2f);
                    e.weapons[4].fireRate = 1f;
                    e.weapons[forwardSide].setBulletSpeed(2f);
                    e.weapons[forwardSide].fireRate = 1f;
                    e.activate();
                    wm.StartCoroutine(toxicmimic(e));
                }
                if(i == 1)
                {
                    float x = -DungeonMaster.xBound;
                    Vector2 dir = Vector2.right;
                    int forwardSide = Pixel.getSide(dir);
                    Enemy e = lonePix.spawn(6, new Vector2(x, y), dir, 1, 109, 5);
                    e.setMVs(new float[] {3f, 2f, 4f});
                    e.weapons[4].setBulletSpeed(2f);
                    e.weapons[4].fireRate = 1f;
                    e.weapons[forwardSide].setBulletSpeed(2f);
                    e.weapons[forwardSide].fireRate = 1f;
                    e.activate();
                    wm.StartCoroutine(toxicmimic(e));
                }
            }
            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// The enemy is steered each frame relative to the player until getPlayer returns null. It
    /// flees inside a squared distance of 20 (about 4.47 units), heads toward the player beyond 55
    /// (about 7.42), and keeps its current velocity with a random second vector in between.
    /// </summary>
    static IEnumerator toxicmimic(Enemy e)
    {
        var cow = e.p;
        while(DungeonMaster.dm.getPlayer() != null)
        {
            var direction = (DungeonMaster.dm.getPlayer().e.box.globalPos - cow.me.box.globalPos).normalized;

            if((DungeonMaster.dm.getPlayer().e.box.globalPos - cow.me.box.globalPos).sqrMagnitude < 20)
            {
                // Fleeing sets a velocity of 5 away from the player. WaitForSeconds(0) adds a
                // yield here, so in this branch the bounds checks run after it and another yield
                // follows at the end.
                cow.me.setLinear(new Vector2(-5 *direction.x, -5 *direction.y), Vector2.zero);
                yield return new WaitForSeconds(0);
            }
            else if((DungeonMaster.dm.getPlayer().e.box.globalPos - cow.me.box.globalPos).sqrMagnitude > 55)
            {
                cow.me.setLinear(new Vector2(direction.x, direction.y), new Vector2( 0, 0));
            }
            else
            {
                cow.me.setLinear(new Vector2(cow.me.getV().x, cow.me.getV().y), new Vector2(Random.Range(0f, 3f), Random.Range(0f, 3f)));
            }

            // Past |x| > 9, x is mirrored and pulled slightly inward. For example, 9.5 becomes
            // -9.215 and y is unchanged.
            if(cow.me.box.globalPos.x > 9 || cow.me.box.globalPos.x < -9)
            {
                cow.me.box.globalPos = Vector3.Scale(cow.me.box.globalPos, new Vector3(-.97f, 1, 1));
            }
            // Past |y| > 5, both x and y are scaled by -.97. For example, (2, 5.5) becomes (-1.94,
            // -5.335).
            if(cow.me.box.globalPos.y > 5 || cow.me.box.globalPos.y < -5)
            {
                cow.me.box.globalPos = Vector3.Scale(cow.me.box.globalPos, new Vector3(-.97f, -.97f, 1));
            }
            yield return null;
        }
        yield break;
    }

    static IEnumerator caltavel_tutshoot()
    {
        // Only indices 4 to 7, the corners (9, 6), (9, -6), (-9, -6) and (-9, 6), get shooters
        // here. Each one also gets a watcher coroutine.
        Vector2[] poses = new Vector2[]{
            new Vector2(0, 6), new Vector2(9, 0), new Vector2(0, -6), new Vector2(-9, 0), new Vector2(9, 6), new Vector2(9, -6), new Vector2(-9, -6), new Vector2(-9, 6)
        };
        // permanently always shooting enemies
        for(int i = 4; i < 8; i++)
        {
            Enemy e = lonePix.spawn(6, poses[i], Vector2.right, 113, 146);
            e.setBulSpdAll(3f);
            e.setMVs(new float[] {2f,2f, 500});
            e.activate();
            wm.StartCoroutine(caltavel_tutshootcheck(e));
        }
        yield break;
    }
    static IEnumerator caltavel_tutshootcheck(Enemy e)
    {
        // The watcher polls once per frame and exits when the enemy becomes a friend or stops
        // being active. Either outcome counts toward numpixCol.
        while(!e.friend && e.isActive)
        {
            yield return null;
        }
        // numpixCol is static and is not reset here, so counts build up across every watcher.
        numpixCol++;
        // The fourth count sets collectedallpix and the first sets canshowtext. Counts 2 and 3
        // change neither flag.
        if(numpixCol >=4)
        {
            collectedallpix = true;
        }
        else if(numpixCol == 1)
        {
            canshowtext = true;
        }
        yield break;
    }
    static IEnumerator caltavel_tutgray()
    {
        Vector2[] poses = new Vector2[]{
            new Vector2(0, 6), new Vector2(9, 0), new Vector2(0, -6), new Vector2(-9, 0), new Vector2(9, 6), new Vector2(9, -6), new Vector2(-9, -6), new Vector2(-9, 6)
        };
        // non-friendly bullets
        for(int i = 0; i < 4; i++)
        {
            // The four edge midpoints get type 0 enemies with a single MV of 4, each watched by
            // caltavel_tutgraycheck with 8.
            Enemy e = lonePix.spawn(0, poses[i], Vector2.right, 4);
            e.setMVs(new float[] {4});
            e.activate();
            wm.StartCoroutine(caltavel_tutgraycheck(e, 8));
        }
        // random nonfriendlies
        for(int i = 4; i < 8; i++)
        {
            // The corners get types from i - 4, except the last, which becomes 6: i = 4, 5, 6, 7
            // gives 0, 1, 2, 6. Only type 6 gets weapon 146, and the others get 0.
            int spawnType = ((i - 4) == (3) ? 6 : (i - 4));
            Enemy e = lonePix.spawn(spawnType, poses[i], Vector2.right, 113, spawnType == 6? 146 : 0);
            e.setBulSpdAll(3f);
            e.setMVs(new float[] {4f,5f, 500});
            e.activate();
            wm.StartCoroutine(caltavel_tutgraycheck(e, 8));
        }
        yield break;
    }
}
