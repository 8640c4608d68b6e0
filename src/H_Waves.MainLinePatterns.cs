/*
 * Spawns scripted groups of enemies as Unity coroutines. Each routine gets an Enemy from
 * lonePix.spawn and tunes its movement values, linear motion, fire rate, bullet speed and
 * per-weapon bullet settings. It calls activate only after that, and every routine here keeps that
 * order. Pacing comes from yielding WaitForSeconds, which only waits when Unity drives the routine
 * as a coroutine; routines ending in yield break spawn everything on their first step. Several
 * routines roll a random case per enemy, so repeated waves differ.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class H_Waves : MonoBehaviour
{
    /// <summary>
    /// Builds a two-stage trap around pos: twelve enemies at once on the corners of an 18 by 14
    /// box, then a thirteenth at the top centre two seconds later.
    /// </summary>
    private static IEnumerator Cyvoro_trap(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        // Corners sit 9 units left or right and 7 up or down from pos; with pos (0,0) they are
        // (9,7), (-9,7), (9,-7) and (-9,-7).
        Vector2 one = new Vector2(pos.x + 9, pos.y + 7);
        Vector2 two = new Vector2(pos.x - 9, pos.y + 7);
        Vector2 three = new Vector2(pos.x + 9, pos.y - 7);
        Vector2 four = new Vector2(pos.x - 9, pos.y - 7);
        // The delayed shooter uses the top edge midpoint, which is (0,7) for pos (0,0).
        Vector2 rotate = new Vector2(pos.x, pos.y + 7);
        // Each corner gets the same three enemy types (6, then 1, then 0); the first two setMVs
        // values carry the corner's x and y signs, so the four copies mirror each other about pos.
        Enemy e = lonePix.spawn(6, one, dir * 1.5f, move, weapon);
        e.setMVs(new[] { 4.5f, 2.5f, 2f, 7f, 1f });
        e.setLinear(dir * 0.5f, Vector2.zero);
        // Only the type-6 corner shooters get fire rate 3.2, bullet speed 1 and bullet life 3; the
        // type 1 and type 0 enemies below change only their movement.
        e.setFireRateAll(3.2f);
        e.setBulSpdAll(1.0f);
        // Only weapon slots 0 to 3 are touched and null slots are skipped, so types with fewer
        // weapons pass through this loop.
        for (int j = 0; j < 4; j++)
        {
            if (e.weapons[j] != null)
            {
                e.weapons[j].modelBullet.lifeTime = 3.0f;
            }
        }
        e.activate();
        e = lonePix.spawn(6, two, dir * 1.5f, move, weapon);
        e.setMVs(new[] { -4.5f, 2.5f, 2f, 7f, 1f });
        e.setLinear(dir * 0.5f, Vector2.zero);
        e.setFireRateAll(3.2f);
        e.setBulSpdAll(1.0f);
        for (int j = 0; j < 4; j++)
        {
            if (e.weapons[j] != null)
            {
                e.weapons[j].modelBullet.lifeTime = 3.0f;
            }
        }
        e.activate();
        e = lonePix.spawn(6, three, dir * 1.5f, move, weapon);
        e.setMVs(new[] { 4.5f, -2.5f, 2f, 7f, 1f });
        e.setLinear(dir * 0.5f, Vector2.zero);
        e.setFireRateAll(3.2f);
        e.setBulSpdAll(1.0f);
        for (int j = 0; j < 4; j++)
        {
            if (e.weapons[j] != null)
            {
                e.weapons[j].modelBullet.lifeTime = 3.0f;
            }
        }
        e.activate();
        e = lonePix.spawn(6, four, dir * 1.5f, move, weapon);
        e.setMVs(new[] { -4.5f, -2.5f, 2f, 7f, 1f });
        e.setLinear(dir * 0.5f, Vector2.zero);
        e.setFireRateAll(3.2f);
        e.setBulSpdAll(1.0f);
        for (int j = 0; j < 4; j++)
        {
            if (e.weapons[j] != null)
            {
                e.weapons[j].modelBullet.lifeTime = 3.0f;
            }
        }
        e.activate();
        // Type 1 copies use smaller first values (±2.5, ±0.5) than the type-6 ones (±4.5, ±2.5),
        // and a fourth value of 6 instead of 7.
        e = lonePix.spawn(1, one, dir * 1.5f, move, weapon);
        e.setMVs(new[] { 2.5f, 0.5f, 2f, 6f, 1f });
        e.setLinear(dir * 0.5f, Vector2.zero);
        e.activate();
        e = lonePix.spawn(1, two, dir * 1.5f, move, weapon);
        e.setMVs(new[] { -2.5f, 0.5f, 2f, 6f, 1f });
        e.setLinear(dir * 0.5f, Vector2.zero);
        e.activate();
        e = lonePix.spawn(1, three, dir * 1.5f, move, weapon);
        e.setMVs(new[] { 2.5f, -0.5f, 2f, 6f, 1f });
        e.setLinear(dir * 0.5f, Vector2.zero);
        e.activate();
        e = lonePix.spawn(1, four, dir * 1.5f, move, weapon);
        e.setMVs(new[] { -2.5f, -0.5f, 2f, 6f, 1f });
        e.setLinear(dir * 0.5f, Vector2.zero);
        e.activate();
        // Type 0 copies use ±3 and ±1 for the first two values.
        e = lonePix.spawn(0, one, dir * 1.5f, move, weapon);
        e.setMVs(new[] { 3.0f, 1.0f, 2f, 6f, 1f });
        e.setLinear(dir * 0.5f, Vector2.zero);
        e.activate();
        e = lonePix.spawn(0, two, dir * 1.5f, move, weapon);
        e.setMVs(new[] { -3.0f, 1.0f, 2f, 6f, 1f });
        e.setLinear(dir * 0.5f, Vector2.zero);
        e.activate();
        e = lonePix.spawn(0, three, dir * 1.5f, move, weapon);
        e.setMVs(new[] { 3.0f, -1.0f, 2f, 6f, 1f });
        e.setLinear(dir * 0.5f, Vector2.zero);
        e.activate();
        e = lonePix.spawn(0, four, dir * 1.5f, move, weapon);
        e.setMVs(new[] { -3.0f, -1.0f, 2f, 6f, 1f });
        e.setLinear(dir * 0.5f, Vector2.zero);
        e.activate();

        // The wait delays only the last spawn; the twelve above are already active when it starts.
        yield return new WaitForSeconds(2f);

        e = lonePix.spawn(6, rotate, dir * 1.5f, move, weapon);
        // Zero first and last values, unlike the corner shooters; fire rate 2.5 and bullet life 2
        // make its bullets shorter-lived than the corners' 3.
        e.setMVs(new[] { 0f, 0f, 3f, 5f, 0f });
        e.setLinear(dir * 0.5f, Vector2.zero);
        e.setFireRateAll(2.5f);
        e.setBulSpdAll(1.0f);
        for (int j = 0; j < 4; j++)
        {
            if (e.weapons[j] != null)
            {
                e.weapons[j].modelBullet.lifeTime = 2.0f;
            }
        }
        e.activate();
    }

    /// <summary>
    /// Spawns four type-6 shooters around pos in a single step, each given a linear motion toward
    /// one of pos's axes and a weapon rotation through oldRotateWeapons.
    /// </summary>
    private static IEnumerator Cyvoro_pinch(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        // one and two mirror each other at (±4, ±7); three and four at (±10, ±4). For pos (0,0)
        // that is (4,7), (-4,-7), (10,4) and (-10,-4).
        Vector2 one = new Vector2(pos.x + 4, pos.y + 7);
        Vector2 two = new Vector2(pos.x - 4, pos.y - 7);
        Vector2 three = new Vector2(pos.x + 10, pos.y + 4);
        Vector2 four = new Vector2(pos.x - 10, pos.y - 4);
        Enemy e = lonePix.spawn(6, one, dir * 1.5f, move, weapon);
        // The shooter above pos drifts down at 2 and the one below drifts up at 2; the side pair
        // moves left or right at 3.
        e.setLinear(-Vector2.up * 2f, Vector2.zero);
        // All four share fire rate 0.2, bullet speed 3 and bullet life 2.5; only position, motion
        // and rotation differ.
        e.setFireRateAll(0.2f);
        e.setBulSpdAll(3.0f);
        // Rotation angles pair with motion: down with 180, up with 0, left with -90, right with
        // 90.
        e.oldRotateWeapons(180f, 1);
        for (int j = 0; j < 4; j++)
        {
            if (e.weapons[j] != null)
            {
                e.weapons[j].modelBullet.lifeTime = 2.5f;
            }
        }
        e.activate();
        e = lonePix.spawn(6, two, dir * 1.5f, move, weapon);
        e.setLinear(Vector2.up * 2f, Vector2.zero);
        e.setFireRateAll(0.2f);
        e.setBulSpdAll(3.0f);
        e.oldRotateWeapons(0, 1);
        for (int j = 0; j < 4; j++)
        {
            if (e.weapons[j] != null)
            {
                e.weapons[j].modelBullet.lifeTime = 2.5f;
            }
        }
        e.activate();
        // The side pair passes dir unscaled to spawn, while the top and bottom pair pass dir *
        // 1.5.
        e = lonePix.spawn(6, three, dir, move, weapon);
        e.setLinear(-Vector2.right * 3f, Vector2.zero);
        e.setFireRateAll(0.2f);
        e.setBulSpdAll(3.0f);
        e.oldRotateWeapons(-90, 1);
        for (int j = 0; j < 4; j++)
        {
            if (e.weapons[j] != null)
            {
                e.weapons[j].modelBullet.lifeTime = 2.5f;
            }
        }
        e.activate();
        e = lonePix.spawn(6, four, dir, move, weapon);
        e.setLinear(Vector2.right * 3f, Vector2.zero);
        e.setFireRateAll(0.2f);
        e.setBulSpdAll(3.0f);
        e.oldRotateWeapons(90, 1);
        for (int j = 0; j < 4; j++)
        {
            if (e.weapons[j] != null)
            {
                e.weapons[j].modelBullet.lifeTime = 2.5f;
            }
        }
        e.activate();
        // Ends at once, so all four appear in the coroutine's first step.
        yield break;
    }

    /// <summary>
    /// Spawns count type-6 shooters one second apart, spaced one unit apart across dir and centred
    /// on pos.
    /// </summary>
    private static IEnumerator Cyvoro_UpHome(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        // dir rotated 90 degrees counterclockwise; for dir (0,1), perp is (-1,0).
        Vector2 perp = new Vector2(-dir.y, dir.x);
        for (int i = 0; i < count; i++)
        {
            // The offset i - (count-1)/2 centres the row: count 3 gives -1, 0, 1 and count 4 gives
            // -1.5, -0.5, 0.5, 1.5. With dir (0,1) and pos (0,0), count 3 places enemies at (1,0),
            // (0,0), (-1,0). A count of 0 or less spawns nothing.
            Enemy e = lonePix.spawn(6, pos + perp * (i - (count - 1) * 0.5f), dir, move, weapon);
            // The second setLinear argument is dir * 3, where the random routines below pass a
            // world-axis vector instead.
            e.setLinear(dir, dir * 3);
            e.setFireRateAll(1f);
            e.setBulSpdAll(6f);
            for (int j = 0; j < 4; j++)
            {
                if (e.weapons[j] != null)
                {
                    e.weapons[j].modelBullet.lifeTime = 2.5f;
                }
            }
            e.activate();
            // The wait follows activate, so the first enemy appears at once and the last one
            // count-1 seconds later.
            yield return new WaitForSeconds(1);
        }
    }

    /// <summary>
    /// Like Cyvoro_UpHome but every enemy spawns at the same pos, one per second.
    /// </summary>
    private static IEnumerator Cyvoro_Shome(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {

        for (int i = 0; i < count; i++)
        {
            // Uses the same settings as Cyvoro_UpHome: fire rate 1, bullet speed 6 and bullet life
            // 2.5.
            Enemy e = lonePix.spawn(6, pos, dir, move, weapon);
            e.setLinear(dir, dir * 3);
            e.setFireRateAll(1f);
            e.setBulSpdAll(6f);
            for (int j = 0; j < 4; j++)
            {
                if (e.weapons[j] != null)
                {
                    e.weapons[j].modelBullet.lifeTime = 2.5f;
                }
            }
            e.activate();
            yield return new WaitForSeconds(1);
        }
    }

    /// <summary>
    /// For each of count enemies, rolls one of four motion cases, applies weapon spawner
    /// properties, then waits one second before the next.
    /// </summary>
    private static IEnumerator Cyvoro_Vhome(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        for (int i = 0; i < count; i++)
        {
            Enemy e = lonePix.spawn(6, pos, dir, move, weapon);
            // These settings equal those set again inside every case below, so they hold whichever
            // case is rolled.
            e.setFireRateAll(0.5f);
            e.setBulSpdAll(2.0f);

            Vector2 perp = new Vector2(-dir.y, dir.x);

            // Integer Random.Range excludes its upper bound, so D is 1, 2, 3 or 4 with equal
            // chance, and exactly one case below runs.
            int D = UnityEngine.Random.Range(1, 5);
            Debug.Log(D);
            if (D == 1)
            {
                // Cases 1 and 2 pass dir * 5 with a world up or down vector; cases 3 and 4 pass
                // plain dir with a right or left vector. Each length is drawn from [0.5, 2], and
                // float Range includes both ends.
                e.setLinear(dir * 5, Vector2.up * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.5f);
                e.setBulSpdAll(2.0f);
                for (int j = 0; j <= 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        // The same setSpawnerProps values are applied in all four cases; only the
                        // setLinear arguments depend on D.
                        e.weapons[j].setSpawnerProps(30f, 0f, 0f, 0.20f, 1, 1, 0.3f);
                    }
                }
                
            }
            if (D == 2)
            {
                e.setLinear(dir * 5, -Vector2.up * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.5f);
                e.setBulSpdAll(2.0f);
                for (int j = 0; j <= 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        e.weapons[j].setSpawnerProps(30f, 0f, 0f, 0.20f, 1, 1, 0.3f);
                    }
                }
            }
            if (D == 3)
            {
                e.setLinear(dir, Vector2.right * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.5f);
                e.setBulSpdAll(2.0f);
                for (int j = 0; j <= 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        e.weapons[j].setSpawnerProps(30f, 0f, 0f, 0.20f, 1, 1, 0.3f);
                    }
                }
            }
            if (D == 4)
            {
                e.setLinear(dir, -Vector2.right * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.5f);
                e.setBulSpdAll(2.0f);
                for (int j = 0; j <= 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        e.weapons[j].setSpawnerProps(30f, 0f, 0f, 0.20f, 1, 1, 0.3f);
                    }
                }
            }
            e.activate();
            yield return new WaitForSeconds(1);
        }
    }
    
    /// <summary>
    /// Uses the same four random motion cases as Cyvoro_Vhome, one enemy per second. Every case
    /// sets fire rate 0.2 and bullet speed 0, and no bullet life or spawner settings are changed.
    /// </summary>
    private static IEnumerator Cyvoro_Vmines(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        for (int i = 0; i < count; i++)
        {
            Enemy e = lonePix.spawn(6, pos, dir, move, weapon);
            // D is drawn anew for each enemy, independently of the previous roll.
            int D = UnityEngine.Random.Range(1, 5);
            Debug.Log(D);
            if (D == 1)
            {
                e.setLinear(dir * 5, Vector2.up * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(0f);
            }
            if (D == 2)
            {
                e.setLinear(dir * 5, -Vector2.up * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(0f);
            }
            if (D == 3)
            {
                e.setLinear(dir, Vector2.right * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(0f);
            }
            if (D == 4)
            {
                e.setLinear(dir, -Vector2.right * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(0f);
            }
            e.activate();
            yield return new WaitForSeconds(1);
        }
    }
    
    
    /// <summary>
    /// Same four drift choices as Cyvoro_Vhome, three seconds apart, with slow 0.3 bullets lasting
    /// 2.5.
    /// </summary>
    private static IEnumerator Cyvoro_Bloops(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        for (int i = 0; i < count; i++)
        {
            // A fresh roll per enemy, so consecutive enemies can repeat a case or switch it.
            Enemy e = lonePix.spawn(6, pos, dir, move, weapon);
            int D = UnityEngine.Random.Range(1, 5);
            if(D == 1)
            {
                e.setLinear(dir * 5, Vector2.up * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.8f);
                e.setBulSpdAll(0.3f);
                for (int j = 0; j < 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        e.weapons[j].modelBullet.lifeTime = 2.5f;
                    }
                }
            }
            if (D == 2)
            {
                e.setLinear(dir * 5, -Vector2.up * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.8f);
                e.setBulSpdAll(0.3f);
                for (int j = 0; j < 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        e.weapons[j].modelBullet.lifeTime = 2.5f;
                    }
                }
            }
            if (D == 3)
            {
                e.setLinear(dir, Vector2.right * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.8f);
                e.setBulSpdAll(0.3f);
                for (int j = 0; j < 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        e.weapons[j].modelBullet.lifeTime = 2.5f;
                    }
                }
            }
            if (D == 4)
            {
                e.setLinear(dir, -Vector2.right * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.8f);
                e.setBulSpdAll(0.3f);
                for (int j = 0; j < 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        e.weapons[j].modelBullet.lifeTime = 2.5f;
                    }
                }
            }
            e.activate();
            // Three seconds between enemies, versus one in Cyvoro_Vhome and Cyvoro_Vmines.
            yield return new WaitForSeconds(3);
        }
    }
    
    /// <summary>
    /// Same pattern as Cyvoro_Bloops with fire rate 0.2 and bullet speed 0.5.
    /// </summary>
    private static IEnumerator Cyvoro_Vtrail(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        for (int i = 0; i < count; i++)
        {
            // Motion and bullet life match Cyvoro_Bloops case for case; only fire rate and bullet
            // speed differ.
            Enemy e = lonePix.spawn(6, pos, dir, move, weapon);
            int D = UnityEngine.Random.Range(1, 5);
            if (D == 1)
            {
                e.setLinear(dir * 5, Vector2.up * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(0.5f);
                for (int j = 0; j < 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        e.weapons[j].modelBullet.lifeTime = 2.5f;
                    }
                }
            }
            if (D == 2)
            {
                e.setLinear(dir * 5, -Vector2.up * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(0.5f);
                for (int j = 0; j < 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        e.weapons[j].modelBullet.lifeTime = 2.5f;
                    }
                }
            }
            if (D == 3)
            {
                e.setLinear(dir, Vector2.right * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(0.5f);
                for (int j = 0; j < 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        e.weapons[j].modelBullet.lifeTime = 2.5f;
                    }
                }
            }
            if (D == 4)
            {
                e.setLinear(dir, -Vector2.right * (UnityEngine.Random.Range(0.5f, 2)));
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(0.5f);
                for (int j = 0; j < 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        e.weapons[j].modelBullet.lifeTime = 2.5f;
                    }
                }
            }
            e.activate();
            // With the three-second gap, count 4 runs about twelve seconds, counting the wait
            // after the last enemy.
            yield return new WaitForSeconds(3);
        }
    }

    /// <summary>
    /// Spawns count type-2 enemies at pos, randomising motion case, fire rate and spacing, so the
    /// timing differs between runs.
    /// </summary>
    private static IEnumerator Cyvoro_xCubed(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        for (int i = 0; i < count; i++)
        {
            // Spawns type 2 where most routines here use type 6, and every case passes dir * 2
            // rather than dir * 5 or dir.
            Enemy e = lonePix.spawn(2, pos, dir, move, weapon);
            int D = UnityEngine.Random.Range(1, 5);
            if(D == 1)
            { 
                e.setLinear(dir * 2, Vector2.up * (UnityEngine.Random.Range(0.5f, 2)));
                // Only the third movement value depends on the case: 2, 2.5, 3 or 3.5 for D from 1
                // to 4.
                e.setMVs(new[] { 0.7f, 1, 2 });
                // Float Range includes both ends, so each enemy gets its own fire rate between
                // 0.45 and 0.65.
                e.setFireRateAll(UnityEngine.Random.Range(0.45f, 0.65f));
                e.setBulSpdAll(0.5f);
                for (int j = 0; j < 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        // Bullets last 3.5, longer than the 2.5 used in the other random routines.
                        e.weapons[j].modelBullet.lifeTime = 3.5f;
                    }
                }
            }
            if (D == 2)
            {
                e.setLinear(dir * 2, -Vector2.up * (UnityEngine.Random.Range(0.5f, 2)));
                e.setMVs(new[] { 0.7f, 1, 2.5f });
                e.setFireRateAll(UnityEngine.Random.Range(0.45f, 0.65f));
                e.setBulSpdAll(0.5f);
                for (int j = 0; j < 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        e.weapons[j].modelBullet.lifeTime = 3.5f;
                    }
                }
            }
            if (D == 3)
            {
                e.setLinear(dir * 2, Vector2.right * (UnityEngine.Random.Range(0.5f, 2)));
                e.setMVs(new[] { 0.7f, 1, 3 });
                e.setFireRateAll(UnityEngine.Random.Range(0.45f, 0.65f));
                e.setBulSpdAll(0.5f);
                for (int j = 0; j < 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        e.weapons[j].modelBullet.lifeTime = 3.5f;
                    }
                }
            }
            if (D == 4)
            {
                e.setLinear(dir * 2, -Vector2.right * (UnityEngine.Random.Range(0.5f, 2)));
                e.setMVs(new[] { 0.7f, 1, 3.5f });
                e.setFireRateAll(UnityEngine.Random.Range(0.45f, 0.65f));
                e.setBulSpdAll(0.5f);
                for (int j = 0; j < 4; j++)
                {
                    if (e.weapons[j] != null)
                    {
                        e.weapons[j].modelBullet.lifeTime = 3.5f;
                    }
                }
            }
            e.activate();
            // The gap is drawn again after each spawn, between 0.5 and 1.5 seconds, so count 4
            // averages about four seconds in all.
            yield return new WaitForSeconds(UnityEngine.Random.Range(0.5f, 1.5f));
        }
    }

    /// <summary>
    /// Chooses direction and weapon id (600 or 601) from the quadrant and band that pos falls in,
    /// and spawns type-6 shooters moving that way. It takes no weapon parameter.
    /// </summary>
    private static IEnumerator Cyvoro_QuadControl(Vector2 pos, Vector2 dir, int count, int move)
    {
        for (int i = 0; i < count; i++)
        {
            Enemy e;
            // The eight tests are separate ifs, not else-ifs, so one pos can match two. (-3, 2)
            // passes this test (heading right, 601) and the x-band test below (heading down, 600),
            // giving two enemies per pass. (-12, 3) matches only this one. Any pos with x or y
            // equal to 0 matches none.
            if(pos.x < 0 && pos.y > 0 && pos.y <= 6) 
            {
                // dir is overwritten before each spawn, so the caller's dir is ignored, and an
                // earlier match in the same pass does not change the direction a later one uses.
                dir = Vector2.right;
                e = lonePix.spawn(6, pos, dir, move, 601);
                // dir * 0 makes the first vector zero; the only nonzero motion argument is dir *
                // 3.5.
                e.setLinear(dir * 0, dir * 3.5f);
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(2f);
                e.activate();
            }
            // Weapon ids mirror diagonally. In the horizontal tests, upper-left and lower-right
            // use 601 and the other two use 600; the vertical tests swap them, so the two enemies
            // from an overlapping pos carry different ids.
            if (pos.x < 0 && pos.y < 0 && pos.y >= -6)
            {
                dir = Vector2.right;
                e = lonePix.spawn(6, pos, dir, move, 600);
                e.setLinear(dir * 0, dir * 3.5f);
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(2f);
                e.activate();
            }
            if (pos.x > 0 && pos.y > 0 && pos.y <= 6)
            {
                dir = -Vector2.right;
                e = lonePix.spawn(6, pos, dir, move, 600);
                e.setLinear(dir * 0, dir * 3.5f);
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(2f);
                e.activate();
            }
            if (pos.x > 0 && pos.y < 0 && pos.y >= -6)
            {
                dir = -Vector2.right;
                e = lonePix.spawn(6, pos, dir, move, 601);
                e.setLinear(dir * 0, dir * 3.5f);
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(2f);
                e.activate();
            }
            // The lower four tests use an x band (|x| up to 9) and send enemies vertically toward
            // y = 0. The upper four use a y band (|y| up to 6) and send them horizontally toward x
            // = 0.
            if (pos.x < 0 && pos.x >= -9 && pos.y > 0)
            {
                dir = -Vector2.up;
                e = lonePix.spawn(6, pos, dir, move, 600);
                e.setLinear(dir * 0, dir * 3.5f);
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(2f);
                e.activate();
            }
            if (pos.x > 0 && pos.x <= 9 && pos.y > 0)
            {
                dir = -Vector2.up;
                e = lonePix.spawn(6, pos, dir, move, 601);
                e.setLinear(dir * 0, dir * 3.5f);
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(2f);
                e.activate();
            }
            if (pos.x < 0 && pos.x >= -9 && pos.y < 0)
            {
                dir = Vector2.up;
                e = lonePix.spawn(6, pos, dir, move, 601);
                e.setLinear(dir * 0, dir * 3.5f);
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(2f);
                e.activate();
            }
            if (pos.x > 0 && pos.x <= 9 && pos.y < 0)
            {
                dir = Vector2.up;
                e = lonePix.spawn(6, pos, dir, move, 600);
                e.setLinear(dir * 0, dir * 3.5f);
                e.setFireRateAll(0.2f);
                e.setBulSpdAll(2f);
                e.activate();
            }
        }
        // Nothing is yielded inside the loop, so all count passes spawn in the same step and stack
        // count copies at the same pos.
        yield break;
    }

    /// <summary>
    /// Spawns a single type-6 enemy at pos with one movement value of 3.4, leaving fire and bullet
    /// settings as spawn made them, and ends in the same step.
    /// </summary>
    private static IEnumerator Cyvoro_GonnaGetYou(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        Enemy e = lonePix.spawn(6, pos, dir, move, weapon);
        e.setMVs(new[] { 3.4f });
        e.activate();
        yield break;
    }
}
