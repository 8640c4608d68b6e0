/*
 * Static coroutines on A_Waves that each build one formation of enemies. Every enemy comes from
 * lonePix.spawn, gets its settings through setMVs, setLinear, setFireRateAll, setBulSpdAll or
 * weapon setSpawnerProps, and only then has activate called. The methods share no fields; they
 * read only their arguments, Unity's Random and the DungeonMaster bounds. Most end with yield
 * break, so one step of the iterator places the whole formation at once. caltavel_EhomingShip,
 * caltavel_Ewhip, caltavel_E3, patforb and Fireworkline yield WaitForSeconds between spawns, so
 * their formations appear over time and only while the coroutine keeps running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class A_Waves : MonoBehaviour {

    /// <summary>
    /// Places a six-enemy L shape and a 2x2 block around pos. Each enemy's first two setMVs values
    /// sit at the same offset from sp as its spawn point sits from pos, so the shape repeats around
    /// sp = (-4.5, -3). For example, the spawn at (pos.x - 1, pos.y + 0.5) gets (-5.5, -2.5).
    /// </summary>
    static IEnumerator caltavel_curtaincall(Vector2 pos, Vector2 dir, int wat)
    {
        Vector2 sp = Vector2.zero;

        // Unity's integer Random.Range excludes its upper bound, so the block's shared type is 1,
        // 2, 3 or 4.
        int i = Random.Range(1, 5);
        sp = new Vector2(-4.5f, -3);
        // Top row: three enemies step left from pos by 0.5 at height pos.y + 0.5, and all share
        // the same weapon slot 0 settings.
        Enemy e = lonePix.spawn(6, new Vector2(pos.x, pos.y+0.5f), dir, 10, 107);
        e.weapons[0].setSpawnerProps(-0.5f, 0, 90, 0.05f, 1, 120, 0.2f);
        e.setMVs(new float[] { sp.x, sp.y+0.5f, 3, 8, 9 });
        e.activate();

        e = lonePix.spawn(6, new Vector2(pos.x - 0.5f, pos.y+0.5f), dir, 10, 107);
        e.weapons[0].setSpawnerProps(-0.5f, 0, 90, 0.05f, 1, 120, 0.2f);
        e.setMVs(new float[] { sp.x-0.5f, sp.y + 0.5f, 3, 8, 9 });
        e.activate();

        e = lonePix.spawn(6, new Vector2(pos.x - 1, pos.y + 0.5f), dir, 10, 107);
        e.weapons[0].setSpawnerProps(-0.5f, 0, 90, 0.05f, 1, 120, 0.2f);
        e.setMVs(new float[] { sp.x-1, sp.y + 0.5f, 3, 8, 9 });
        e.activate();

        // Right column: three enemies step down from pos.y at x = pos.x + 0.5. Their first
        // setSpawnerProps value is 0.5 instead of -0.5 and their third is 0 instead of 90.
        e = lonePix.spawn(6, new Vector2(pos.x+0.5f, pos.y), dir, 10, 107);
        e.weapons[0].setSpawnerProps(0.5f, 0, 0, 0.05f, 1, 120, 0.2f);
        e.setMVs(new float[] { sp.x+0.5f, sp.y, 3, 8, 9 });
        e.activate();

        e = lonePix.spawn(6, new Vector2(pos.x + 0.5f, pos.y-0.5f), dir, 10, 107);
        e.weapons[0].setSpawnerProps(0.5f, 0, 0, 0.05f, 1, 120, 0.2f);
        e.setMVs(new float[] { sp.x+0.5f, sp.y - 0.5f, 3, 8, 9 });
        e.activate();

        e = lonePix.spawn(6, new Vector2(pos.x + 0.5f, pos.y-1), dir, 10, 107);
        e.weapons[0].setSpawnerProps(0.5f, 0, 0, 0.05f, 1, 120, 0.2f);
        e.setMVs(new float[] { sp.x + 0.5f, sp.y - 1, 3, 8, 9 });
        e.activate();

        // The block's corner is offset by (-0.5, -0.5) both from pos and from sp, so othersp works
        // out to (-5, -3.5).
        Vector2 otherpos = new Vector2(pos.x - 0.5f, pos.y-0.5f);
        Vector2 othersp = new Vector2(sp.x - 0.5f, sp.y - 0.5f);

        Debug.Log(othersp);
        e = lonePix.spawn(i, otherpos, dir, 5);
        e.setMVs(new float[] { othersp.x, othersp.y, 3, 8, 1 });
        e.activate();

        e = lonePix.spawn(i, new Vector2(otherpos.x-0.5f, otherpos.y), dir, 5);
        e.setMVs(new float[] { othersp.x-0.5f, othersp.y, 3, 8, 1 });
        e.activate();

        e = lonePix.spawn(i, new Vector2(otherpos.x, otherpos.y-0.5f), dir, 5);
        e.setMVs(new float[] { othersp.x, othersp.y-0.5f, 3, 8, 1 });
        e.activate();

        e = lonePix.spawn(i, new Vector2(otherpos.x-0.5f, otherpos.y - 0.5f), dir, 5);
        e.setMVs(new float[] { othersp.x-0.5f, othersp.y-0.5f, 3, 8, 1 });
        e.activate();

        yield break;
    }

    /// <summary>
    /// Spawns one enemy of random type 1..4 whose first setMVs value is half of count.
    /// </summary>
    static IEnumerator caltavel_EPoweruppix(Vector2 pos, Vector2 dir, int count)
    {
        int i = Random.Range(1, 5);
        // Converts to float before halving so odd counts keep the half; count 3 gives 1.5, not 1.
        float conv = count;
        conv /= 2;
        Enemy e = lonePix.spawn(i, pos, dir, 16);
        // Random.Range(0, 2) on ints yields 0 or 1 only.
        e.setMVs(new float[] { conv, 5, Random.Range(0, 2), 3 });
        e.activate();
        yield break;
    }

    /// <summary>
    /// One type-7 enemy using the caller's move and weapon, whose single setMVs value is drawn
    /// uniformly from 1.8 to 2.8. count is not read.
    /// </summary>
    static IEnumerator caltavel_EIxmelixGonnaBombYou(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        Enemy e = lonePix.spawn(7, pos, dir, move, weapon);
        float v = Random.Range(1.8f,2.8f);
        e.setMVs(new float[] {v });
        e.activate();
        yield break;
    }

    /// <summary>
    /// Same as caltavel_EIxmelixGonnaBombYou but with type 6 and a 1.5..2.8 value. It also sets
    /// shotLag on weapon slot 4.
    /// </summary>
    static IEnumerator caltavel_EIxmelixGonnaGetYou(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        Enemy e = lonePix.spawn(6, pos, dir, move, weapon);
        float v = Random.Range(1.5f, 2.8f);
        e.setMVs(new float[] { v });
        // Requires the chosen weapon to fill slot 4 of weapons; otherwise this access throws
        // before activate runs.
        e.weapons[4].shotLag = 5;
        e.activate();
        yield break;
    }

    /// <summary>
    /// Places count enemies one unit from pos, all with the same fire rate, bullet speed and random
    /// 0-or-1 last setMVs value.
    /// </summary>
    static IEnumerator caltavel_EDwheel(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        float firerate = 2.5f;
        float bullspd = 2;
        // Drawn once, outside the loop, so every enemy in this wave gets the same value.
        int mv6 = Random.Range(0, 2);
        for (int i = 1; i < count + 1; i++)
        {
            // The angle 270*i degrees steps by 270 each time. i=1..4 gives 270, 540, 810, 1080,
            // which land at (0,-1), (-1,0), (0,1) and (1,0) around pos. From i=5 the same four
            // points repeat, so a count above 4 stacks enemies, and a count of 0 or less spawns
            // none.
            Enemy e = lonePix.spawn(2, new Vector2(pos.x + Mathf.Cos(((270 * i) * Mathf.Deg2Rad)), (pos.y + Mathf.Sin(((270 * i) * Mathf.Deg2Rad)))), dir, 8, weap);
            e.setMVs(new float[] { pos.x, pos.y, dir.x, dir.y, 1, 3, mv6 });
            e.setBulSpdAll(bullspd);
            e.setFireRateAll(firerate);
            e.activate();
        }
        yield break;

    }

    /// <summary>
    /// Releases a lead ship, then two pairs of escorts at ±0.75 and ±1.5 along x, then a type-3
    /// enemy back at pos. Each step is 0.5 s apart, so the whole wave takes 1.5 s.
    /// </summary>
    static IEnumerator caltavel_EhomingShip(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        float acc = 0.5f;
        float spd = 2;
        // The lead always uses weapon 201 and ignores weap.
        Enemy e = lonePix.spawn(6, pos, dir, move, 201);
        e.setFireRateAll(2);
        e.setBulSpdAll(2);
        // Every ship here gets dir scaled by spd and the opposite of dir scaled by acc. With dir
        // (0,-1) that is (0,-2) and (0,0.5).
        e.setLinear(dir * spd, -dir * acc);
        e.activate();
        yield return new WaitForSeconds(0.5f);
        // Escorts face -dir at spawn but get the same setLinear pair as the lead.
        e = lonePix.spawn(6, new Vector2(pos.x + 0.75f, pos.y), -dir, move, weap);
        // Slots 0..3 are checked for null because the weapon chosen by weap may leave some empty.
        // Each filled slot gets its own integer draws from 0..179, so no two escorts share a
        // spread.
        for(int k=0; k<4;k++)
        {
            if (e.weapons[k] != null)
                e.weapons[k].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 1, 1, 10, 0.25f);
        }
        e.setFireRateAll(1.5f);
        e.setBulSpdAll(2.5f);
        e.setLinear(dir * spd, -dir * acc);
        e.activate();
        e = lonePix.spawn(6, new Vector2(pos.x - 0.75f, pos.y), -dir, move, weap);
        for (int k=0;k<4;k++)
        {
            if (e.weapons[k] != null)
                e.weapons[k].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 1, 1, 10, 0.25f);
        }
        e.setFireRateAll(1.5f);
        e.setBulSpdAll(2.5f);
        e.setLinear(dir * spd, -dir * acc);
        e.activate();
        yield return new WaitForSeconds(0.5f);
        e = lonePix.spawn(6, new Vector2(pos.x + 1.5f, pos.y), -dir, move, weap);
        for (int k=0;k<4;k++)
        {
            if (e.weapons[k] != null)
                e.weapons[k].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 1, 1, 10, 0.25f);
        }
        e.setFireRateAll(1.5f);
        e.setBulSpdAll(2.5f);
        e.setLinear(dir * spd, -dir * acc);
        e.activate();
        e = lonePix.spawn(6, new Vector2(pos.x - 1.5f, pos.y), -dir, move, weap);
        for (int k=0;k<4;k++)
        {
            if (e.weapons[k] != null)
                e.weapons[k].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 1, 1, 10, 0.25f);
        }
        e.setFireRateAll(1.5f);
        e.setBulSpdAll(2.5f);
        e.setLinear(dir * spd, -dir * acc);
        e.activate();
        yield return new WaitForSeconds(0.5f);
        // The closing type-3 enemy gets a fire rate but keeps its default bullet speed.
        e = lonePix.spawn(3, pos, dir, 1);
        e.setFireRateAll(1.5f);
        e.setLinear(dir * spd, -dir * acc);
        e.activate();
        yield break;
    }

    /// <summary>
    /// Places ten enemies on a star outline scaled by radius. Five type-0 enemies sit on the outer
    /// points and five type-6 enemies with weap sit on the inner points. All share setMVs {2, 1,
    /// opt1}, fire rate 1.7 and bullet speed 3. opt2 is not read.
    /// </summary>
    static IEnumerator caltavel_EBeeStar(Vector2 pos, Vector2 dir, int weap, int opt1, int opt2, float radius)
    {
        // The loop runs exactly once.
        for (int i = 0; i < 1; i++)
        {
            int A = 2;
            int F = 1;
            int V = opt1;
            float z = 1.7f;
            float bulletspeed = 3;
            // Outer points: (-r, 0.25r), (0, r), (r, 0.25r), (-0.625r, -0.9r) and (0.625r, -0.9r).
            // With radius 2 the top point is pos + (0, 2).
            Vector3 truepos = (Vector3)pos + new Vector3(-1 * radius, (0.25f * radius), 0);
            Enemy e = lonePix.spawn(0, truepos, dir, 3);
            e.setMVs(new float[] { A, F, V });
            e.setFireRateAll(z);
            e.setBulSpdAll(bulletspeed);
            e.activate();

            truepos = (Vector3)pos + new Vector3(0, 1 * radius, 0);
            e = lonePix.spawn(0, truepos, dir, 3);
            e.setMVs(new float[] { A, F, V });
            e.setFireRateAll(z);
            e.setBulSpdAll(bulletspeed);
            e.activate();

            truepos = (Vector3)pos + new Vector3(1 * radius, (0.25f * radius), 0);
            e = lonePix.spawn(0, truepos, dir, 3);
            e.setMVs(new float[] { A, F, V });
            e.setFireRateAll(z);
            e.setBulSpdAll(bulletspeed);
            e.activate();

            truepos = (Vector3)pos + new Vector3(-(0.625f * radius), -(0.9f * radius), 0);
            e = lonePix.spawn(0, truepos, dir, 3);
            e.setMVs(new float[] { A, F, V });
            e.setFireRateAll(z);
            e.setBulSpdAll(bulletspeed);
            e.activate();

            truepos = (Vector3)pos + new Vector3((0.625f * radius), -(0.9f * radius), 0);
            e = lonePix.spawn(0, truepos, dir, 3);
            e.setMVs(new float[] { A, F, V });
            e.setFireRateAll(z);
            e.setBulSpdAll(bulletspeed);
            e.activate();

            // Inner points: (±0.25r, 0.25r), (±0.375r, -0.15r) and (0, -0.5r), all inside the
            // outer five.
            truepos = (Vector3)pos + new Vector3(-(0.25f * radius), (0.25f * radius), 0);
            e = lonePix.spawn(6, truepos, dir, 3, weap);
            e.setMVs(new float[] { A, F, V });
            e.setFireRateAll(z);
            e.setBulSpdAll(bulletspeed);
            e.activate();

            truepos = (Vector3)pos + new Vector3((0.25f * radius), (0.25f * radius), 0);
            e = lonePix.spawn(6, truepos, dir, 3, weap);
            e.setMVs(new float[] { A, F, V });
            e.setFireRateAll(z);
            e.setBulSpdAll(bulletspeed);
            e.activate();

            truepos = (Vector3)pos + new Vector3((0.375f * radius), -(0.15f * radius), 0);
            e = lonePix.spawn(6, truepos, dir, 3, weap);
            e.setFireRateAll(z);
            e.setMVs(new float[] { A, F, V });
            e.setBulSpdAll(bulletspeed);
            e.activate();

            truepos = (Vector3)pos + new Vector3(-(0.375f * radius), -(0.15f * radius), 0);
            e = lonePix.spawn(6, truepos, dir, 3, weap);
            e.setFireRateAll(z);
            e.setMVs(new float[] { A, F, V });
            e.setBulSpdAll(bulletspeed);
            e.activate();

            truepos = (Vector3)pos + new Vector3(0, -(0.5f * radius), 0);
            e = lonePix.spawn(6, truepos, dir, 3, weap);
            e.setFireRateAll(z);
            e.setMVs(new float[] { A, F, V });
            e.setBulSpdAll(bulletspeed);
            e.activate();
        }
        yield break;
    }

    /// <summary>
    /// Spawns count type-6 enemies, one every 0.5 s, each just outside a randomly chosen screen
    /// edge. Each gets setMVs {X, Y, i, 5, orbitdir}, where the 1-based index i makes every enemy's
    /// values differ.
    /// </summary>
    static IEnumerator caltavel_Ewhip(Vector2 pos, Vector2 dir, int count, int weap, int orbitdir, float X, float Y)
    {
        int move = 6;
        for (int i = 1; i < count + 1; i++)
        {
            // 0 = right edge, 1 = left, 2 = top, 3 = bottom. The fixed coordinate sits one unit
            // past the bound, and the other coordinate is random along that edge.
            int a = Random.Range(0, 4);
            float x, y;
            if (a == 0)
            {
                x = DungeonMaster.xBound + 1f;
                // When the bounds are integers, Unity's int overload excludes the upper value, so
                // adding 1 makes +yBound reachable and the range runs from -yBound to yBound.
                y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
            }
            else if (a == 1)
            {
                x = -DungeonMaster.xBound - 1;
                y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
            }
            else if (a == 2)
            {
                y = DungeonMaster.yBound + 1;
                x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
            }
            else
            {
                y = -DungeonMaster.yBound - 1;
                x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
            }
            Vector2 randompos = new Vector2(x, y);
            Enemy e;
            // Even indices face dir and odd ones face -dir, so consecutive enemies alternate.
            if (i % 2 == 0)
            {
                e = lonePix.spawn(6, randompos, dir, move, weap);
            }
            else
            {
                e = lonePix.spawn(6, randompos, -dir, move, weap);
            }
            e.setMVs(new float[] { X, Y, i, 5, orbitdir });
            // Every enemy gets the same setLinear pair regardless of edge: -up*3.5 first and
            // dir*0.5 second.
            e.setLinear(-Vector2.up * 3.5f, dir * 0.5f);
            e.setBulSpdAll(2.5f);
            e.setFireRateAll(1.5f);
            e.activate();
            yield return new WaitForSeconds(0.5f);
        }
        yield break;
    }

    /// <summary>
    /// Each pass spawns a three-ship triangle. The lead at pos uses weapon 201 and two wingmen use
    /// weap. There is no wait between passes, so all count triangles appear in the same frame at
    /// the same positions.
    /// </summary>
    static IEnumerator caltavel_EThreeTriangle(Vector2 pos, Vector2 dir, int count, int weap, float detail1)
    {
        for (int i = 0; i < count; i++)
        {
            Enemy p = lonePix.spawn(6, pos, dir, 1, 201);
            // The second setLinear argument is -dir scaled by detail1 and matches across all three
            // ships, so they move as one group.
            p.setLinear(dir, -dir * detail1);
            p.setBulSpdAll(1f);
            p.setFireRateAll(1.5f);
            p.activate();
            float angle = Pixel.getAngle(dir);
            // Wingmen sit 0.75 away from pos at 135° and 225° added to the angle of dir, mirrored
            // about it. If that angle is 0 they land at about (-0.53, 0.53) and (-0.53, -0.53),
            // behind pos.
            Vector3 truepos = (Vector3)pos + (new Vector3(Mathf.Cos(((angle + 135) * Mathf.Deg2Rad)), (Mathf.Sin(((angle + 135) * Mathf.Deg2Rad))), 0)) * 0.75f;
            p = lonePix.spawn(6, truepos, dir, 1, weap);
            p.setLinear(dir, -dir * detail1);
            p.setBulSpdAll(1.5f);
            p.activate();
            truepos = (Vector3)pos + (new Vector3(Mathf.Cos(((angle + 225) * Mathf.Deg2Rad)), (Mathf.Sin(((angle + 225) * Mathf.Deg2Rad))), 0)) * 0.75f;
            p = lonePix.spawn(6, truepos, dir, 1, weap);
            p.setLinear(dir, -dir * detail1);
            p.setBulSpdAll(1.5f);
            p.activate();
        }
        yield break;
    }

    /// <summary>
    /// Picks one of four layouts at random and spawns two type-6 enemies. move, weap, pos, dir and
    /// count are not read.
    /// </summary>
    static IEnumerator caltavel_Ediamond(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // Range(1, 5) gives 1..4, so exactly one branch always runs.
        int side = UnityEngine.Random.Range(1, 5);
        Enemy e;
        if (side == 1)
        {
            // Side 1: both top corners, x just beyond ±xBound at y = yBound - 2, each facing down
            // and inward. Side 3 mirrors this at the bottom. Sides 2 and 4 use the top and bottom
            // of the left or right edge. The diagonal vectors are not normalized and have length
            // √2.
            e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, DungeonMaster.yBound - 2), -Vector2.up - Vector2.right, 1, 1);
            e.setFireRateAll(0.5f);
            e.activate();
            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 1, DungeonMaster.yBound - 2), -Vector2.up + Vector2.right, 1, 1);
            e.setFireRateAll(0.5f);
            e.activate();
        }
        else if (side == 2)
        {
            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound - 1), -Vector2.up + Vector2.right, 1, 1);
            e.setFireRateAll(0.5f);
            e.activate();
            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound + 1), Vector2.up + Vector2.right, 1, 1);
            e.setFireRateAll(0.5f);
            e.activate();
        }
        else if (side == 3)
        {
            e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, -DungeonMaster.yBound + 2), Vector2.up - Vector2.right, 1, 1);
            // The bottom and right layouts fire at 0.3 instead of 0.5.
            e.setFireRateAll(0.3f);
            e.activate();
            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 1, -DungeonMaster.yBound + 2), Vector2.up + Vector2.right, 1, 1);
            e.setFireRateAll(0.3f);
            e.activate();
        }
        else if (side == 4)
        {
            e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound - 1), -Vector2.up - Vector2.right, 1, 1);
            e.setFireRateAll(0.3f);
            e.activate();
            e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound + 1), Vector2.up - Vector2.right, 1, 1);
            e.setFireRateAll(0.3f);
            e.activate();
        }

        yield break;
    }

    /// <summary>
    /// One type-6 enemy with weapon 103, fixed setMVs, fire rate 1 and bullet speed 3; weap and
    /// count are not read.
    /// </summary>
    static IEnumerator caltavel_Ebuzz(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        Enemy e = lonePix.spawn(6, pos, dir, move, 103);
        e.setMVs(new float[] { 3, 1, 0.8f });
        e.setFireRateAll(1);
        e.setBulSpdAll(3);
        e.activate();

        yield break;
    }

    /// <summary>
    /// A random type 1..4 leader at pos, with four type-6 enemies at the diagonal corners pos ±
    /// (0.5, 0.5). All five share setMVs {0.75, 2, 1}.
    /// </summary>
    static IEnumerator caltavel_EspecialEx(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        Enemy e = lonePix.spawn(Random.Range(1, 5), pos, dir, move, weap);
        e.setMVs(new float[] { 0.75f, 2, 1 });
        e.activate();
        e = lonePix.spawn(6, new Vector2(pos.x + 0.5f, pos.y + 0.5f), dir, move, weap);
        e.setMVs(new float[] { 0.75f, 2, 1 });
        e.setFireRateAll(1.075f);
        e.setBulSpdAll(2f);
        // Only the four corner enemies get the fire rate, bullet speed and per-slot randomized
        // spawner settings. The leader keeps its defaults.
        for (int k = 0; k < 4; k++)
        {
            if (e.weapons[k] != null)
                e.weapons[k].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 2, 2, 10, 0.25f);
        }
        e.activate();
        e = lonePix.spawn(6, new Vector2(pos.x - 0.5f, pos.y - 0.5f), dir, move, weap);
        e.setMVs(new float[] { 0.75f, 2, 1 });
        e.setFireRateAll(1.075f);
        e.setBulSpdAll(2f);
        for (int k = 0; k < 4; k++)
        {
            if (e.weapons[k] != null)
                e.weapons[k].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 2, 2, 10, 0.25f);
        }
        e.activate();
        e = lonePix.spawn(6, new Vector2(pos.x + 0.5f, pos.y - 0.5f), dir, move, weap);
        e.setMVs(new float[] { 0.75f, 2, 1 });
        e.setFireRateAll(1.075f);
        e.setBulSpdAll(2f);
        for (int k = 0; k < 4; k++)
        {
            if (e.weapons[k] != null)
                e.weapons[k].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 2, 2, 10, 0.25f);
        }
        e.activate();
        e = lonePix.spawn(6, new Vector2(pos.x - 0.5f, pos.y + 0.5f), dir, move, weap);
        e.setMVs(new float[] { 0.75f, 2, 1 });
        e.setFireRateAll(1.075f);
        e.setBulSpdAll(2f);
        for (int k = 0; k < 4; k++)
        {
            if (e.weapons[k] != null)
                e.weapons[k].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 2, 2, 10, 0.25f);

        }
        e.activate();

        yield break;
    }

    /// <summary>
    /// Three enemies leave pos 0.35 s apart. The first faces dir*2, the second carries weapon 114,
    /// and the third faces -dir. The second and third get setLinear(dir*2, zero).
    /// </summary>
    static IEnumerator caltavel_E3(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        Enemy e = lonePix.spawn(6, pos, dir*2, move, weap);
        e.activate();
        yield return new WaitForSeconds(0.35f);
        // Spawned facing Vector2.zero; its setLinear call and weapon slot 0 settings come after
        // the spawn and before activate.
        e = lonePix.spawn(6, pos, Vector2.zero, move, 114);
        e.setLinear(dir*2, Vector2.zero);
        e.weapons[0].setSpawnerProps(15, 0, 180, 0.05f, 1, 25, 0.2f);
        e.setFireRateAll(2);
        e.setBulSpdAll(2.25f);
        e.activate();
        yield return new WaitForSeconds(0.35f);
        e = lonePix.spawn(6, pos, -dir, move, weap);
        e.setLinear(dir * 2, Vector2.zero);
        e.activate();

        yield break;
    }

    /// <summary>
    /// Sends two enemies around the corners of a 9x9 square centred on the origin, one starting
    /// from pos and one from -pos. Optionally two type-7 enemies follow 0.8 s later on the same
    /// corner lists. bombs, diagonal and reverse act only when exactly 1.
    /// </summary>
    static IEnumerator patforb(Vector2 pos, Vector2 dir, int bombs = 1, int diagonal = 0, int reverse = 0)
    {
        // Corners in order: top-right, bottom-right, bottom-left, top-left.
        Vector2[] points = new[] { new Vector2(4.5f, 4.5f), new Vector2(4.5f, -4.5f), new Vector2(-4.5f, -4.5f), new Vector2(-4.5f, 4.5f)};
        if (diagonal == 1)
        {
            for (int i = 0; i < points.Length; i++)
            {
                // Each corner becomes its unit direction plus Pixel.getDir of -90, -180, -270 and
                // -360 degrees in turn, then scaled back by the corner's length 4.5√2 ≈ 6.36.
                points[i] = (points[i].normalized + Pixel.getDir((i + 1) * -90)) * points[i].magnitude;
            }
        }
        if(reverse==1)
        {
            // Swaps i with Length-1-i for the first half, turning order 0,1,2,3 into 3,2,1,0.
            for(int i=0; i<points.Length/2;i++)
            {
                Vector2 tP = points[i];
                points[i] = points[points.Length - i - 1];
                points[points.Length - i - 1] = tP;
            }
        }
        Enemy e = lonePix.spawn(6, pos, dir, 11, 113);
        // Slot 4's bullet lifetime of 0.8 equals the wait before the bombs below.
        e.weapons[4].modelBullet.lifeTime = 0.8f;
        e.weapons[4].setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0);
        e.setFireRateAll(0.02f);
        e.setBulSpdAll(0);
        // The corner list starts at points[3] for the enemy from pos and at points[1] for the one
        // from -pos. The two lists are two corners apart, so the two enemies stay on opposite
        // corners. The trailing ten zeros pad the array to 18 entries.
        e.setMVs(new float[] { 3, 3.8f, points[3].x, points[3].y, points[0].x, points[0].y, points[1].x, points[1].y, points[2].x, points[2].y, 0, 0, 0, 0, 0, 0, 0, 0 });
        e.activate();
        e = lonePix.spawn(6, -pos, dir, 11, 113);
        e.weapons[4].modelBullet.lifeTime = 0.8f;
        e.weapons[4].setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0);
        e.setFireRateAll(0.02f);
        e.setBulSpdAll(0);
        e.setMVs(new float[] { 3, 3.8f, points[1].x, points[1].y, points[2].x, points[2].y, points[3].x, points[3].y, points[0].x, points[0].y, 0, 0, 0, 0, 0, 0, 0, 0 });
        e.activate();
        yield return new WaitForSeconds(0.8f);
        if (bombs == 1)
        {
            // Bombs reuse exactly the same start positions and corner lists as the first pair.
            e = lonePix.spawn(7, pos, dir, 11, 0);
            e.setMVs(new float[] { 3, 3.8f, points[3].x, points[3].y, points[0].x, points[0].y, points[1].x, points[1].y, points[2].x, points[2].y, 0, 0, 0, 0, 0, 0, 0, 0 });
            e.activate();
            e = lonePix.spawn(7, -pos, dir, 11, 0);
            e.setMVs(new float[] { 3, 3.8f, points[1].x, points[1].y, points[2].x, points[2].y, points[3].x, points[3].y, points[0].x, points[0].y, 0, 0, 0, 0, 0, 0, 0, 0 });
            e.activate();
        }
        yield break;
    }

    /// <summary>
    /// Builds two mirrored groups. In each, a type-1 enemy p is flanked one unit above and below by
    /// two type-6 enemies whose targetEnemy is p. The second group is the first reflected through
    /// the origin. count is not read.
    /// </summary>
    static IEnumerator sineorb(Vector2 pos, Vector2 dir, int count, int weap)
    {
        Enemy p = lonePix.spawn(1, pos, dir, 2);
        p.setMVs(new float[] { 1, 1, 2 });
        p.activate();
        Vector2 newpos = new Vector2(pos.x, pos.y+1);
        Enemy e = lonePix.spawn(6, newpos, dir, 7, weap);
        e.setMVs(new float[] { 1, 14, 0, 6});
        // p must be spawned before this assignment, so the leader always comes first in each
        // group.
        e.targetEnemy = p;
        e.setBulSpdAll(2.5f);
        e.activate();
        newpos = new Vector2(pos.x, pos.y - 1);
        e = lonePix.spawn(6, newpos, dir, 7, weap);
        e.setMVs(new float[] { 1, 14, 0, 6 });
        e.targetEnemy = p;
        e.setBulSpdAll(2.5f);
        e.activate();

        // Negating the parameters changes only local copies.
        pos = -pos;
        dir = -dir;
        p = lonePix.spawn(1, pos, dir, 2);
        p.setMVs(new float[] { 1, 1, 2 });
        p.activate();
        newpos = new Vector2(pos.x, pos.y + 1);
        e = lonePix.spawn(6, newpos, dir, 7, weap);
        e.setMVs(new float[] { 1, 14, 0, 6 });
        e.targetEnemy = p;
        e.setBulSpdAll(2.5f);
        e.activate();
        newpos = new Vector2(pos.x, pos.y - 1);
        e = lonePix.spawn(6, newpos, dir, 7, weap);
        e.setMVs(new float[] { 1, 14, 0, 6 });
        e.targetEnemy = p;
        e.setBulSpdAll(2.5f);
        e.activate();

        yield break;
    }

    /// <summary>
    /// Picks one of eight launch points at random, four edge midpoints and four corners, which
    /// replaces the passed pos and dir. It then releases count pairs of enemies there, one pair per
    /// second.
    /// </summary>
    static IEnumerator Fireworkline(Vector2 pos, Vector2 dir, int count, int weap)
    {
        // Range(0, 8) gives 0..7, and every value has a branch, so pos and dir are always
        // replaced.
        int i = Random.Range(0,8);
        if(i==0)
        {
            pos = new Vector2(-9, 0);
            dir = Vector2.right;
        }
        else if(i==1)
        {
            pos = new Vector2(9, 0);
            dir = -Vector2.right;
        }
        else if(i==2)
        {
            pos = new Vector2(0, -5);
            dir = Vector2.up;
        }
        else if(i==3)
        {
            pos = new Vector2(0, 5);
            dir = -Vector2.up;
        }
        else if(i==4)
        {
            pos = new Vector2(-8, -5);
            // Diagonal directions are sums of two unit vectors, with length √2, and are not
            // normalized.
            dir = Vector2.right + Vector2.up;
        }
        else if (i == 5)
        {
            pos = new Vector2(8, -5);
            dir = -Vector2.right + Vector2.up;
        }
        else if (i == 6)
        {
            pos = new Vector2(8, 5);
            dir = -Vector2.right + -Vector2.up;
        }
        else if (i == 7)
        {
            pos = new Vector2(-8, 5);
            dir = Vector2.right + -Vector2.up;
        }
        // The pair members get setLinear with opposite signs of perp, so they split to both sides
        // of the launch line. The whole line takes count seconds to spawn.
        Vector2 perp = Pixel.perpen(dir);
        for(int k=1; k < count+1;k++)
        {
            Enemy e = lonePix.spawn(6, pos, dir, 1, weap);
            e.setLinear(dir, perp);
            e.setBulSpdAll(2.5f);
            e.activate();
            e = lonePix.spawn(6, pos, dir, 1, weap);
            e.setLinear(dir, -perp);
            e.setBulSpdAll(2.5f);
            e.activate();
            yield return new WaitForSeconds(1.0f);
        }

        yield break;
    }
}
