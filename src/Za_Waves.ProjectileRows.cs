/*
 * Spawns one wave of enemies as a static Unity coroutine. First, 48 row enemies are placed along
 * all four screen edges in a single burst. Then eight more enemies are released half a second
 * apart. Each enemy comes from lonePix.spawn, gets its per-enemy values as a float array through
 * setMVs, and only then has activate called. The row enemies share one speed, one duration and one
 * weap value. The later group draws its column, row, radius multiplier, duration and rotation
 * flags from Unity's Random once per call, and a coin flip picks one of two spawn orders.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Za_Waves : MonoBehaviour
{
    /// <summary>
    /// Static, so it reads no Za_Waves instance state and must be driven through a MonoBehaviour's
    /// StartCoroutine. Nothing yields until after the first enemy of the later group, so all 48 row
    /// enemies and that enemy are created in the same frame.
    /// </summary>
    static IEnumerator

    Belvodex_Wave14()
    {
        // Used as the x of every row enemy's spawn velocity and as their third setMVs element. The
        // later group scales its velocities by it and derives its fourth setMVs element from it,
        // mostly by integer division.
        int spd = 6; //base speed
        // Passed to every row enemy as spawn's last argument. The later group uses weap2 instead.
        int weap = 425; //base bullet
        int weap2 = 100;
        // Fourth setMVs element for every row enemy. The later group uses the random tim2 instead.
        int tim = 5; //for how long
        //for dir
        int dirR = 1; //right
        // These codes go in as the fifth setMVs element: the top row gets 3, the bottom row 4, the
        // right column 1 and the left column 2.
        int dirL = 2; //left
        int dirU = 3; //up
        int dirD = 4; //down

        //pos bounds
        int topposy = 4;
        // With topposy at 4, this is -4, rightposy is 8 and leftposy is -8. Each edge's rows carry
        // one of these as a fixed setMVs element.
        int bottomposy = -topposy;
        int rightposy = topposy * 2;
        int leftposy = -rightposy;
        // The int overload of Random.Range excludes its upper bound, so posx falls in -7..7,
        // matching the span of the top and bottom rows. posy falls in -5..5.
        int posx = Random.Range(-7, 8);
        int posy = Random.Range(-5, 6);
        //for radscir
        int radi = Random.Range(1, 4);
        // Both radii fall in 1..3 because the upper bound is excluded.
        int radi2 = Random.Range(1, 4);
        //for sine
        float freq1 = Random.Range(0.25f, 2.5f);
        float freq2 = Random.Range(0.25f, 2.5f);
        //for rotation
        int rot = Random.Range(0, 2);
        // Each rotation flag is 0 or 1.
        int rot1 = Random.Range(0, 2);
        int rot2 = Random.Range(0, 2);
        int rot3 = Random.Range(0, 2);
        // The float overload includes both bounds, so tim2 lies anywhere in 2.0..6.0 and scales
        // the durations of the later group.
        float tim2 = Random.Range(2.0f, 6.0f);
        //rand
        int rand = Random.Range(0, 2);

        //projectiles
        Enemy e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        // Every top-row enemy spawns at x 0 just above yBound with velocity (6, 0). Only the first
        // setMVs element changes, stepping from -7 to 7 by one across the 15 spawns. The other
        // four elements stay fixed: 4, spd, tim and the up code 3.
        e.setMVs(new float[]{ -7.0f, topposy, spd, tim, dirU });
        // Every enemy in this method gets setMVs before activate. Keep that order when adding or
        // editing spawns.
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ -6.0f, topposy, spd, tim, dirU });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ -5.0f, topposy, spd, tim, dirU });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ -4.0f, topposy, spd, tim, dirU });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ -3.0f, topposy, spd, tim, dirU });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ -2.0f, topposy, spd, tim, dirU });
        e.activate();


        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ -1.0f, topposy, spd, tim, dirU });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ 0.0f, topposy, spd, tim, dirU });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ 1.0f, topposy, spd, tim, dirU });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ 2.0f, topposy, spd, tim, dirU });
        e.activate();


        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ 3.0f, topposy, spd, tim, dirU });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ 4.0f, topposy, spd, tim, dirU });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ 5.0f, topposy, spd, tim, dirU });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ 6.0f, topposy, spd, tim, dirU });
        e.activate();


        // This is the fifteenth and last top-row enemy, so the row covers x -7 through 7
        // inclusive.
        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ 7.0f, topposy, spd, tim, dirU });
        e.activate();

        //bottom
        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, -DungeonMaster.yBound - 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        // The bottom row mirrors the top: 15 enemies spawn below -yBound - 3, use the same -7..7
        // first elements, and carry -4 and the down code 4. The spawn velocity is still (6, 0).
        e.setMVs(new float[]{ -7.0f, bottomposy, spd, tim, dirD });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, -DungeonMaster.yBound - 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ -6.0f, bottomposy, spd, tim, dirD });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, -DungeonMaster.yBound - 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ -5.0f, bottomposy, spd, tim, dirD });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, -DungeonMaster.yBound - 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ -4.0f, bottomposy, spd, tim, dirD });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, -DungeonMaster.yBound - 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ -3.0f, bottomposy, spd, tim, dirD });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, -DungeonMaster.yBound - 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ -2.0f, bottomposy, spd, tim, dirD });
        e.activate();


        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, -DungeonMaster.yBound - 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ -1.0f, bottomposy, spd, tim, dirD });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, -DungeonMaster.yBound - 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ 0.0f, bottomposy, spd, tim, dirD });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, -DungeonMaster.yBound - 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ 1.0f, bottomposy, spd, tim, dirD });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, -DungeonMaster.yBound - 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ 2.0f, bottomposy, spd, tim, dirD });
        e.activate();


        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, -DungeonMaster.yBound - 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ 3.0f, bottomposy, spd, tim, dirD });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, -DungeonMaster.yBound - 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ 4.0f, bottomposy, spd, tim, dirD });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, -DungeonMaster.yBound - 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ 5.0f, bottomposy, spd, tim, dirD });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, -DungeonMaster.yBound - 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ 6.0f, bottomposy, spd, tim, dirD });
        e.activate();


        e = lonePix.spawn(6, (Vector2)new Vector2(0.0f, -DungeonMaster.yBound - 3.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        // This is the last of the 15 bottom-row enemies, so the top and bottom rows together hold
        // 30.
        e.setMVs(new float[]{ 7.0f, bottomposy, spd, tim, dirD });
        e.activate();

        //right
        e = lonePix.spawn(6, (Vector2)new Vector2(DungeonMaster.xBound + 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        // Nine right-column enemies spawn at xBound + 3, y 0. Each takes a fixed first element of
        // 8, a second element from 4 down to -4, and the right code 1.
        e.setMVs(new float[]{ rightposy, 4.0f, spd, tim, dirR });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(DungeonMaster.xBound + 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ rightposy, 3.0f, spd, tim, dirR });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(DungeonMaster.xBound + 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ rightposy, 2.0f, spd, tim, dirR });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(DungeonMaster.xBound + 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ rightposy, 1.0f, spd, tim, dirR });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(DungeonMaster.xBound + 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ rightposy, 0.0f, spd, tim, dirR });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(DungeonMaster.xBound + 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ rightposy, -1.0f, spd, tim, dirR });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(DungeonMaster.xBound + 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ rightposy, -2.0f, spd, tim, dirR });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(DungeonMaster.xBound + 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ rightposy, -3.0f, spd, tim, dirR });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(DungeonMaster.xBound + 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ rightposy, -4.0f, spd, tim, dirR });
        e.activate();

        //left
        e = lonePix.spawn(6, (Vector2)new Vector2(-DungeonMaster.xBound - 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        // The left column mirrors the right: nine enemies at -xBound - 3 with first element -8,
        // the same 4..-4 second elements, and the left code 2.
        e.setMVs(new float[]{ leftposy, 4.0f, spd, tim, dirL });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(-DungeonMaster.xBound - 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ leftposy, 3.0f, spd, tim, dirL });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(-DungeonMaster.xBound - 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ leftposy, 2.0f, spd, tim, dirL });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(-DungeonMaster.xBound - 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ leftposy, 1.0f, spd, tim, dirL });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(-DungeonMaster.xBound - 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ leftposy, 0.0f, spd, tim, dirL });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(-DungeonMaster.xBound - 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ leftposy, -1.0f, spd, tim, dirL });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(-DungeonMaster.xBound - 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ leftposy, -2.0f, spd, tim, dirL });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(-DungeonMaster.xBound - 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ leftposy, -3.0f, spd, tim, dirL });
        e.activate();

        e = lonePix.spawn(6, (Vector2)new Vector2(-DungeonMaster.xBound - 3.0f, 0.0f), (Vector2)new Vector2((float)spd, 0.0f), 10, weap);
        e.setMVs(new float[]{ leftposy, -4.0f, spd, tim, dirL });
        // With this spawn the rows total 15 + 15 + 9 + 9 = 48 enemies, and still no yield has run.
        e.activate();

        //circle & sine
        if (rand == 0)
        {
            // rand is 0 or 1, so exactly one branch runs. Both branches use spawn's fourth
            // argument 16 and weap2, and a four-element setMVs array. Here the enemy starts above
            // the top bound at column posx with velocity (0, -6). Its elements are radi, tim2 / 2,
            // rot and spd / 2, which is 3 by integer division.
            Enemy e2 = lonePix.spawn(6, (Vector2)new Vector2((float)posx, DungeonMaster.yBound + 3.0f), (Vector2)(-Vector2.up * (float)spd), 16, weap2);
            e2.setMVs(new float[]{ radi, tim2 / 2.0f, rot, spd / 2 });
            e2.activate();
            // Each branch waits 0.5 s seven times, so its eighth enemy appears about 3.5 s after
            // the first. No wait follows the eighth, so the coroutine ends right after it.
            yield return new WaitForSeconds(0.5f);

            // The negated column mirrors the first enemy: posx 3 puts this one at x -3 below the
            // bottom bound, moving up at 6. radi * 1.5f is float: radi 3 gives 4.5. spd / 3 is 2.
            e2 = lonePix.spawn(6, (Vector2)new Vector2((float)-posx, -DungeonMaster.yBound - 3.0f), (Vector2)Vector2.up * (float)spd, 16, weap2);
            e2.setMVs(new float[]{ radi * 1.5f, tim2, rot1, spd / 3 });
            e2.activate();
            yield return new WaitForSeconds(0.5f);

            // This enemy starts exactly on -xBound, not three units beyond it like the rows. It
            // shares posy with the next spawn, so both sit at the same height. spd / 4 truncates
            // 1.5 to 1.
            e2 = lonePix.spawn(6, (Vector2)new Vector2(-DungeonMaster.xBound, (float)posy), (Vector2)Vector2.right * (float)spd, 16, weap2);
            e2.setMVs(new float[]{ radi * 2, tim2 / 1.5f, rot2, spd / 4 });
            e2.activate();
            yield return new WaitForSeconds(0.5f);

            // spd / 5 is also 1, since integer division truncates 1.2.
            e2 = lonePix.spawn(6, (Vector2)new Vector2(DungeonMaster.xBound, (float)posy), (Vector2)(-Vector2.right * (float)spd), 16, weap2);
            e2.setMVs(new float[]{ radi * 2.5f, tim2, rot3, spd / 5 });
            e2.activate();
            yield return new WaitForSeconds(0.5f);

            // The diagonal velocities (±1, ±1) are not multiplied by spd, so these four enemies
            // start at a speed of about 1.41 rather than 6. tim2 * 1.25f turns a tim2 of 4 into 5.
            e2 = lonePix.spawn(6, (Vector2)new Vector2(-DungeonMaster.xBound - 3.0f, DungeonMaster.yBound - 3.0f), (Vector2)new Vector2(1.0f, 1.0f), 16, weap2);
            e2.setMVs(new float[]{ radi * 2.5f, tim2 * 1.25f, rot3, spd / 4 });
            e2.activate();
            yield return new WaitForSeconds(0.5f);

            e2 = lonePix.spawn(6, (Vector2)new Vector2(DungeonMaster.xBound + 3.0f, DungeonMaster.yBound - 3.0f), (Vector2)new Vector2(-1.0f, 1.0f), 16, weap2);
            // Dividing by 1.5f makes this float division, giving 4.0, unlike the integer quotients
            // around it.
            e2.setMVs(new float[]{ radi * 2.5f, tim2, rot3, spd / 1.5f });
            e2.activate();
            yield return new WaitForSeconds(0.5f);

            e2 = lonePix.spawn(6, (Vector2)new Vector2(-DungeonMaster.xBound - 3.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2(1.0f, -1.0f), 16, weap2);
            // tim2 / 3.0f ranges from about 0.67 to 2, the shortest duration in this branch.
            e2.setMVs(new float[]{ radi * 2.5f, tim2 / 3.0f, rot3, spd / 3 });
            e2.activate();
            yield return new WaitForSeconds(0.5f);

            e2 = lonePix.spawn(6, (Vector2)new Vector2(DungeonMaster.xBound + 3.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2(-1.0f, -1.0f), 16, weap2);
            e2.setMVs(new float[]{ radi * 2.5f, tim2, rot3, spd / 5 });
            // After this eighth enemy the branch falls through and the coroutine completes.
            e2.activate();
        }
        else if (rand == 1)
        {
            // This branch spawns from roughly the same eight positions and velocities in mostly
            // reversed order, with different duration factors and speeds. Its first enemy uses the
            // same values as the other branch's last.
            Enemy e2 = lonePix.spawn(6, (Vector2)new Vector2(DungeonMaster.xBound + 3.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2(-1.0f, -1.0f), 16, weap2);
            e2.setMVs(new float[]{ radi * 2.5f, tim2, rot3, spd / 5 });
            e2.activate();
            yield return new WaitForSeconds(0.5f);

            e2 = lonePix.spawn(6, (Vector2)new Vector2(-DungeonMaster.xBound - 3.0f, DungeonMaster.yBound + 3.0f), (Vector2)new Vector2(1.0f, -1.0f), 16, weap2);
            // tim2 is float, so tim2 / 2 stays fractional: 5 gives 2.5.
            e2.setMVs(new float[]{ radi * 2.5f, tim2 / 2, rot3, spd / 3 });
            e2.activate();
            yield return new WaitForSeconds(0.5f);

            e2 = lonePix.spawn(6, (Vector2)new Vector2(-DungeonMaster.xBound - 3.0f, DungeonMaster.yBound - 3.0f), (Vector2)new Vector2(1.0f, 1.0f), 16, weap2);
            e2.setMVs(new float[]{ radi * 2.5f, tim2 / 1.5f, rot3, spd / 4 });
            e2.activate();
            yield return new WaitForSeconds(0.5f);

            e2 = lonePix.spawn(6, (Vector2)new Vector2(-DungeonMaster.xBound, (float)posy), (Vector2)Vector2.right * (float)spd, 16, weap2);
            // tim2 * 1.15f ranges from 2.3 to 6.9, the longest duration in this branch.
            e2.setMVs(new float[]{ radi * 2, tim2 * 1.15f, rot2, spd / 5 });
            e2.activate();
            yield return new WaitForSeconds(0.5f);

            e2 = lonePix.spawn(6, (Vector2)new Vector2(DungeonMaster.xBound, (float)posy), (Vector2)(-Vector2.right * (float)spd), 16, weap2);
            e2.setMVs(new float[]{ radi * 2.5f, tim2, rot3, spd / 2 });
            e2.activate();
            yield return new WaitForSeconds(0.5f);

            e2 = lonePix.spawn(6, (Vector2)new Vector2(DungeonMaster.xBound + 3.0f, DungeonMaster.yBound - 3.0f), (Vector2)new Vector2(-1.0f, 1.0f), 16, weap2);
            // The fourth element here is spd itself, 6, the largest in either branch.
            e2.setMVs(new float[]{ radi * 2.5f, tim2 / 3.0f, rot3, spd });
            e2.activate();
            yield return new WaitForSeconds(0.5f);

            e2 = lonePix.spawn(6, (Vector2)new Vector2((float)-posx, -DungeonMaster.yBound - 3.0f), (Vector2)Vector2.up * (float)spd, 16, weap2);
            // tim2 / 2.25f turns a tim2 of 4.5 into 2.
            e2.setMVs(new float[]{ radi * 1.5f, tim2 / 2.25f, rot1, spd / 5 });
            e2.activate();
            yield return new WaitForSeconds(0.5f);

            e2 = lonePix.spawn(6, (Vector2)new Vector2((float)posx, DungeonMaster.yBound + 3.0f), (Vector2)(-Vector2.up * (float)spd), 16, weap2);
            // This eighth enemy ends the branch with no wait after it, mirroring the top-edge
            // spawn that opens the other branch.
            e2.setMVs(new float[]{ radi, tim2, rot, spd / 5 });
            e2.activate();
        }
    }



}
