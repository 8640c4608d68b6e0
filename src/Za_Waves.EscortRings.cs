/*
 * Spawns one randomized wave. A leader enemy, enclosed by two overlapping rings of sixteen
 * escorts, enters from one of four screen edges. Then, depending on a second roll, up to four
 * extra enemies follow one second apart, and the next wave is requested. The random values drawn
 * at the top feed every spawn: posy places the formation along its edge, spd is shared by the
 * leader and every escort, rand picks the edge and rand2 picks the follow-up pattern. All leader
 * and ring spawns happen in one frame, before the first yield.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public partial class Za_Waves : MonoBehaviour
{

    /// <summary>
    /// Coroutine iterator: nothing in the body runs until it is iterated, for example by
    /// StartCoroutine. Each enemy is built in the same order: spawn, set movement values,
    /// optionally link a target, then activate. The leader is always spawned before its escorts
    /// because every escort stores it in targetEnemy. The method always finishes by calling
    /// wm.nextWave.
    /// </summary>
    static IEnumerator Belvodex_Wave22()
    {
        // Unity's integer Random.Range excludes its upper bound, so posy is -5..5. It is the
        // formation's lateral offset. In the left/right branches it is a y coordinate. In the
        // up/down branches (rand 2 and 3) it is reused as an x coordinate, and the rand2 == 0
        // pattern also uses it and its negation as y.
        int posy = Random.Range(-5, 6);
        // posx (-7..7) is read only by the rand2 == 0 follow-up, which places one enemy at posx
        // and another at -posx.
        int posx = Random.Range(-7, 8);
        // spd (3..5) is applied both to the leader's spawn velocity and setMVs and to every
        // escort's, so the whole formation starts with one speed along its travel axis.
        int spd = Random.Range(3, 6);
        // spd2 (4 or 5) is used only for the straight-line follow-up enemies in the rand2 == 0
        // pattern.
        int spd2 = Random.Range(4, 6);
        // mov and wep go to every escort in both rings. wep1 replaces wep for the second ring
        // only.
        int mov = 7;
        int wep = 7;
        int wep1 = 427;
        // radi is 2 or 3. The second ring receives radi/2, which is integer division, so it is 1
        // for either value. The follow-up enemies use radi scaled by float factors, e.g. radi 2 ×
        // 1.75f = 3.5.
        int radi = Random.Range(2, 4);
        int tim = 3;
        // rot goes to the first ring and to every follow-up enemy. rot1 goes to the second ring,
        // so the two rings differ in weapon, radius value and this value while sharing positions.
        int rot = 1;
        int rot1 = 0;
        // dist and turns are passed only to the leader's five-argument setMVs. The escorts use the
        // four-argument form instead.
        int dist = 3;
        // turns is 15..50.
        int turns = Random.Range(15, 51);
        // rand (0..3) chooses the entry edge: 0 left moving right, 1 right moving left, 2 bottom
        // moving up, 3 top moving down. Exactly one branch runs.
        int rand = Random.Range(0, 4);
        // rand2 (0..3) chooses the follow-up pattern. Only 0, 1 and 3 have branches; with 2 no
        // follow-up enemies spawn, nothing yields, and nextWave is called in the same frame as the
        // rings.
        int rand2 = Random.Range(0, 4);
        // spread (15..45) is passed only to the leader's spawn call, in the position the escorts
        // fill with 1f.
        int spread = Random.Range(15, 46);
        if (rand == 0) 
        {
            Enemy lbf;
            // The leader spawns 1.5 units beyond the left bound at height posy. That is the exact
            // centre of the escort rings below, whose x runs from -xBound to -xBound-3 and whose y
            // runs from posy-1.5 to posy+1.5.
            lbf = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound - 1.5f, posy, 0), Vector2.right * spd, 15, 108, spread);
            // The first two arguments match the spawn direction, (1, 0) for rightward travel. The
            // other branches pass (-1, 0), (0, 1) and (0, -1) to match their own velocities.
            lbf.setMVs(1f, 0, dist, turns, spd);
            // Every one of the leader's guns gets fire rate 0.15 and bullet speed 4, and the same
            // values are used in all four branches.
            lbf.setFireRateAll(0.15f);
            lbf.setBulSpdAll(4);
            lbf.activate();

            // First ring, sixteen escorts in columns stepping 0.5 units back from the bound: 3 at
            // depth 0 (posy+0.5, posy, posy-0.5), then pairs at ±1, ±1.5, ±1.5, ±1.5, ±1, and 3
            // again at depth 3. Example with posy 2: the front column is y 2.5, 2, 1.5 and the
            // widest pairs are y 3.5 and 0.5.
            Enemy tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound, posy+0.5f, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            // Every escort in both rings points at the same leader instance, so all 32 share one
            // target.
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound, posy, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound, posy-0.5f, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            // Second column, 0.5 behind the front, widens to ±1 around posy.
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-0.5f, posy+1, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-0.5f, posy-1, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            // From depth 1 to depth 2 the pairs sit at the full ±1.5 width, forming the ring's
            // flat sides.
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-1, posy+1.5f, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-1, posy-1.5f, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-1.5f, posy+1.5f, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-1.5f, posy-1.5f, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-2, posy+1.5f, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-2, posy-1.5f, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            // Depth 2.5 narrows back to ±1 before the closing three-escort column at depth 3.
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-2.5f, posy+1, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-2.5f, posy-1, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-3, posy+0.5f, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-3, posy, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-3, posy-0.5f, 0), Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();


            // Second ring: the same sixteen offsets as the first, so each position holds two
            // escorts. These use wep1, radi/2 and rot1 instead of wep, radi and rot.
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound, posy+0.5f, 0), Vector2.right * spd, mov, wep1, 1f);
            // radi/2 is integer division: radi 2 or 3 both give 1.
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound, posy, 0), Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound, posy-0.5f, 0), Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-0.5f, posy+1, 0), Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-0.5f, posy-1, 0), Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-1, posy+1.5f, 0), Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-1, posy-1.5f, 0), Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-1.5f, posy+1.5f, 0), Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-1.5f, posy-1.5f, 0), Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-2, posy+1.5f, 0), Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-2, posy-1.5f, 0), Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-2.5f, posy+1, 0), Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-2.5f, posy-1, 0), Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-3, posy+0.5f, 0), Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-3, posy, 0), Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(-DungeonMaster.xBound-3, posy-0.5f, 0), Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

        } else if (rand == 1) 
        {
            // Assigns the same values rot and rot1 already hold, so escorts here get the same
            // settings as in the other branches.
            rot = 1;
            rot1 = 0;
            Enemy lbf;
            // Mirror of the left-edge case: the leader starts 1.5 units past +xBound and moves
            // left at spd, again centred in the rings.
            lbf = lonePix.spawn(6, new Vector3(DungeonMaster.xBound + 1.5f, posy, 0), -Vector2.right * spd, 15, 108, spread);
            // Direction pair (-1, 0) matches the leftward spawn velocity.
            lbf.setMVs(-1, 0, dist, turns, spd);
            lbf.setFireRateAll(0.15f);
            lbf.setBulSpdAll(4);
            lbf.activate();

            // First ring mirrored on x: depths are added to xBound (xBound to xBound+3), while the
            // lateral offsets around posy are unchanged.
            Enemy tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound, posy+0.5f, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound, posy, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound, posy-0.5f, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+0.5f, posy+1, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+0.5f, posy-1, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+1, posy+1.5f, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+1, posy-1.5f, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+1.5f, posy+1.5f, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+1.5f, posy-1.5f, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+2, posy+1.5f, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+2, posy-1.5f, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+2.5f, posy+1, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+2.5f, posy-1, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+3, posy+0.5f, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+3, posy, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+3, posy-0.5f, 0), -Vector2.right * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();



            // Second ring at the same mirrored offsets, with wep1, radi/2 and rot1.
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound, posy+0.5f, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound, posy, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound, posy-0.5f, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+0.5f, posy+1, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+0.5f, posy-1, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+1, posy+1.5f, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+1, posy-1.5f, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+1.5f, posy+1.5f, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+1.5f, posy-1.5f, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+2, posy+1.5f, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+2, posy-1.5f, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+2.5f, posy+1, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+2.5f, posy-1, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+3, posy+0.5f, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+3, posy, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(DungeonMaster.xBound+3, posy-0.5f, 0), -Vector2.right * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

        } else if (rand == 2) 
        {
            // Vertical entry: posy now serves as the x coordinate, so the formation's column is
            // chosen from -5..5 across the screen.
            Enemy lbf;
            // The leader starts 1.5 below -yBound and moves up. It sits at the centre of rings
            // whose y runs from -yBound to -yBound-3.
            lbf = lonePix.spawn(6, new Vector3(posy, -DungeonMaster.yBound - 1.5f, 0), Vector2.up * spd, 15, 108, spread);
            // Direction pair (0, 1) matches the upward velocity.
            lbf.setMVs(0, 1f, dist, turns, spd);
            lbf.setFireRateAll(0.15f);
            lbf.setBulSpdAll(4);
            lbf.activate();

            // The ring is rotated: depth offsets now go on y below the bottom bound, and the
            // ±0.5/±1/±1.5 lateral offsets go on x around posy.
            Enemy tmp = lonePix.spawn(6, new Vector3(posy+0.5f, -DungeonMaster.yBound, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy, -DungeonMaster.yBound, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-0.5f, -DungeonMaster.yBound, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(posy+1, -DungeonMaster.yBound-0.5f, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1, -DungeonMaster.yBound-0.5f, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy+1.5f, -DungeonMaster.yBound-1, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1.5f, -DungeonMaster.yBound-1, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(posy+1.5f, -DungeonMaster.yBound-1.5f, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1.5f, -DungeonMaster.yBound-1.5f, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy+1.5f, -DungeonMaster.yBound-2, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1.5f, -DungeonMaster.yBound-2, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy+1, -DungeonMaster.yBound-2.5f, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1, -DungeonMaster.yBound-2.5f, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy+0.5f, -DungeonMaster.yBound-3, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy, -DungeonMaster.yBound-3, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-0.5f, -DungeonMaster.yBound-3, 0), Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            // Second upward ring, same offsets, with wep1, radi/2 and rot1.
            tmp = lonePix.spawn(6, new Vector3(posy+0.5f, -DungeonMaster.yBound, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy, -DungeonMaster.yBound, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-0.5f, -DungeonMaster.yBound, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(posy+1, -DungeonMaster.yBound-0.5f, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1, -DungeonMaster.yBound-0.5f, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy+1.5f, -DungeonMaster.yBound-1, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1.5f, -DungeonMaster.yBound-1, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(posy+1.5f, -DungeonMaster.yBound-1.5f, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1.5f, -DungeonMaster.yBound-1.5f, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy+1.5f, -DungeonMaster.yBound-2, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1.5f, -DungeonMaster.yBound-2, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(posy+1, -DungeonMaster.yBound-2.5f, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1, -DungeonMaster.yBound-2.5f, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy+0.5f, -DungeonMaster.yBound-3, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy, -DungeonMaster.yBound-3, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-0.5f, -DungeonMaster.yBound-3, 0), Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

        } else if (rand == 3) 
        {
            // Top edge: the same layout as the bottom case with y signs flipped, entering
            // downward.
            Enemy lbf;
            // The leader starts 1.5 above yBound, centred in rings spanning yBound to yBound+3.
            lbf = lonePix.spawn(6, new Vector3(posy, DungeonMaster.yBound + 1.5f, 0), -Vector2.up * spd, 15, 108, spread);
            // Direction pair (0, -1) matches the downward velocity.
            lbf.setMVs(0, -1, dist, turns, spd);
            lbf.setFireRateAll(0.15f);
            lbf.setBulSpdAll(4);
            lbf.activate();

            // First ring above the top bound: depths are added to yBound, lateral offsets sit on x
            // around posy.
            Enemy tmp = lonePix.spawn(6, new Vector3(posy+0.5f, DungeonMaster.yBound, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy, DungeonMaster.yBound, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-0.5f, DungeonMaster.yBound, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(posy+1, DungeonMaster.yBound+0.5f, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1, DungeonMaster.yBound+0.5f, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy+1.5f, DungeonMaster.yBound+1, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1.5f, DungeonMaster.yBound+1, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(posy+1.5f, DungeonMaster.yBound+1.5f, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1.5f, DungeonMaster.yBound+1.5f, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy+1.5f, DungeonMaster.yBound+2, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1.5f, DungeonMaster.yBound+2, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy+1, DungeonMaster.yBound+2.5f, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1, DungeonMaster.yBound+2.5f, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy+0.5f, DungeonMaster.yBound+3, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy, DungeonMaster.yBound+3, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-0.5f, DungeonMaster.yBound+3, 0), -Vector2.up * spd, mov, wep, 1f);
            tmp.setMVs(radi, tim, rot, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            // Second downward ring at the same offsets, with wep1, radi/2 and rot1.
            tmp = lonePix.spawn(6, new Vector3(posy+0.5f, DungeonMaster.yBound, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy, DungeonMaster.yBound, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-0.5f, DungeonMaster.yBound, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(posy+1, DungeonMaster.yBound+0.5f, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1, DungeonMaster.yBound+0.5f, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy+1.5f, DungeonMaster.yBound+1, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1.5f, DungeonMaster.yBound+1, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(posy+1.5f, DungeonMaster.yBound+1.5f, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1.5f, DungeonMaster.yBound+1.5f, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy+1.5f, DungeonMaster.yBound+2, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1.5f, DungeonMaster.yBound+2, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();

            tmp = lonePix.spawn(6, new Vector3(posy+1, DungeonMaster.yBound+2.5f, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-1, DungeonMaster.yBound+2.5f, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy+0.5f, DungeonMaster.yBound+3, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy, DungeonMaster.yBound+3, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
            tmp = lonePix.spawn(6, new Vector3(posy-0.5f, DungeonMaster.yBound+3, 0), -Vector2.up * spd, mov, wep1, 1f);
            tmp.setMVs(radi/2, tim, rot1, spd);
            tmp.targetEnemy = lbf;
            tmp.activate();
        }

        // Follow-up pattern 0: four enemies, one from each edge, alternating spawn types 3 and 1,
        // each moving in a straight axis direction at spd2. They are spaced one second apart, for
        // three seconds of waiting in total.
        if (rand2 == 0)
        {
            // Starts at x posx, 3 units above -yBound, moving up. Mov 9 and wep 0 are shared by
            // all follow-up enemies in every pattern.
            Enemy squiggly = lonePix.spawn(3, new Vector3(posx, -DungeonMaster.yBound + 3f, 0), Vector2.up * spd2, 9, 0, 1f);
            // Two-argument setMVs: radi times a per-enemy factor (1.5, 1.25, 1.75, 2 in this
            // pattern), plus rot. With radi 3 the values are 4.5, 3.75, 5.25 and 6.
            squiggly.setMVs(radi*1.5f, rot);
            squiggly.activate();
            // This first yield is where the coroutine hands control back; the leader and both
            // rings are already active by now.
            yield return new WaitForSeconds(1f);

            // Mirrors the first enemy: x is negated (-posx), it starts 3 above yBound and moves
            // down.
            squiggly = lonePix.spawn(1, new Vector3(-posx, DungeonMaster.yBound + 3f, 0), -Vector2.up * spd2, 9, 0, 1f);
            squiggly.setMVs(radi*1.25f, rot);
            squiggly.activate();
            yield return new WaitForSeconds(1f);

            // Enters from 3 units left of -xBound at height posy, the same height used by a left
            // or right formation.
            squiggly = lonePix.spawn(3, new Vector3(-DungeonMaster.xBound - 3f, posy, 0), Vector2.right * spd2, 9, 0, 1f);
            squiggly.setMVs(radi*1.75f, rot);
            squiggly.activate();
            yield return new WaitForSeconds(1f);

            // Enters from the right at -posy, mirroring the previous enemy's height, moving left.
            squiggly = lonePix.spawn(1, new Vector3( DungeonMaster.xBound + 3f, -posy, 0), -Vector2.right * spd2, 9, 0, 1f);
            squiggly.setMVs(radi*2f, rot);
            squiggly.activate();
        }
        else if (rand2 == 1)
        {
            // Follow-up pattern 1: four enemies from the corners, each with a fixed diagonal
            // velocity of magnitude 5 per axis. The factors run in reverse order (2, 1.75, 1.5,
            // 1.25).
            Enemy squiggly = lonePix.spawn(3, new Vector3(-DungeonMaster.xBound - 3f, -DungeonMaster.yBound + 3f, 0), new Vector2(5, 5), 9, 0, 1f);
            squiggly.setMVs(radi*2f, rot);
            squiggly.activate();
            yield return new WaitForSeconds(1f);

            // Starts left of the screen and above it, heading down-right with (5, -5).
            squiggly = lonePix.spawn(1, new Vector3(-DungeonMaster.xBound - 3f, DungeonMaster.yBound + 3f, 0), new Vector2(5, -5), 9, 0, 1f);
            squiggly.setMVs(radi*1.75f, rot);
            squiggly.activate();
            yield return new WaitForSeconds(1f);

            // Starts right and above, heading down-left with (-5, -5).
            squiggly = lonePix.spawn(3, new Vector3(DungeonMaster.xBound + 3f, DungeonMaster.yBound + 3f, 0), new Vector2(-5, -5), 9, 0, 1f);
            squiggly.setMVs(radi*1.5f, rot);
            squiggly.activate();
            yield return new WaitForSeconds(1f);

            // Starts right of the screen at -yBound-3, heading up-left with (-5, 5).
            squiggly = lonePix.spawn(1, new Vector3(DungeonMaster.xBound + 3f, -DungeonMaster.yBound - 3f, 0), new Vector2(-5, 5), 9, 0, 1f);
            squiggly.setMVs(radi*1.25f, rot);
            squiggly.activate();
        }
        else if (rand2 == 3)
        {
            // Follow-up pattern 3 uses the first three start points of pattern 1. Inside this
            // branch rand2 is always 3, so the vertical speed rand2*2 is 6, e.g. velocity (5, 6)
            // here.
            Enemy squiggly = lonePix.spawn(3, new Vector3(-DungeonMaster.xBound - 3f, -DungeonMaster.yBound + 3f, 0), new Vector2(5, rand2 * 2), 9, 0, 1f);
            squiggly.setMVs(radi*2f, rot);
            squiggly.activate();
            yield return new WaitForSeconds(1f);

            // Vertical component -6, heading down-right from the upper-left start.
            squiggly = lonePix.spawn(1, new Vector3(-DungeonMaster.xBound - 3f, DungeonMaster.yBound + 3f, 0), new Vector2(5, -rand2 * 2), 9, 0, 1f);
            squiggly.setMVs(radi*1.75f, rot);
            squiggly.activate();
            yield return new WaitForSeconds(1f);

            // (-5, -6): heads down-left from the upper-right start.
            squiggly = lonePix.spawn(3, new Vector3(DungeonMaster.xBound + 3f, DungeonMaster.yBound + 3f, 0), new Vector2(-5, -rand2 * 2), 9, 0, 1f);
            squiggly.setMVs(radi*1.5f, rot);
            squiggly.activate();
            yield return new WaitForSeconds(1f);

            // Same bottom-right start as pattern 1, with velocity (-5, 6).
            squiggly = lonePix.spawn(1, new Vector3(DungeonMaster.xBound + 3f, -DungeonMaster.yBound - 3f, 0), new Vector2(-5, rand2 * 2), 9, 0, 1f);
            squiggly.setMVs(radi*1.25f, rot);
            squiggly.activate();
        }
    
    
    
        // Reached after every rand and rand2 combination. For rand2 0, 1 or 3 this runs about
        // three seconds after the rings spawned; for rand2 2 it runs in the same frame.
        wm.nextWave(7.5f);
        // Ends the iterator explicitly. Nothing remains after nextWave, so this only marks the end
        // of the coroutine.
        yield break;
    }
    
}
