/*
 * Spawns two enemy formations as coroutines on the partial H_Waves class; both build enemies
 * through lonePix.spawn, configure them with setMVs and related setters, and call activate last.
 * Cyvoro_CentralCommand places four mirrored corner squads, waits half a second, then builds a
 * boss with a randomly chosen model enemy on its fifth weapon, eight attached fixed pieces and
 * eight orbiting satellites. Cyvoro_BuzzSaw spawns a core of random type with eight satellites and
 * never waits. Both return from yield break, so nothing runs after the final spawn.
 */
using UnityEngine;
using System.Collections;

public partial class H_Waves : MonoBehaviour
{
    static IEnumerator Cyvoro_CentralCommand(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        #region lines
        // Top-left squad at (-9, 7): one type-6 enemy on fixed weapon 6 at fire rate 2.5, then
        // five type-7 enemies on the caller's weapon. The first two MV values of the five sit
        // within 0.5 of (-8, 4): (-8, 3.5), (-8.5, 3.5), (-7.5, 3.5), (-7.5, 4) and (-7.5, 4.5).
        Enemy lnA = lonePix.spawn(6, new Vector2(-9f, 7f), dir, 5, 6);
        lnA.setMVs(new float[]{-8f, 4f, 2.5f, 14f, 1f});
        lnA.setFireRateAll(2.5f);
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(-9f, 7f), dir, 5, weapon);
        lnA.setMVs(new float[]{-8f, 3.5f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(-9f, 7f), dir, 5, weapon);
        lnA.setMVs(new float[]{-8.5f, 3.5f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(-9f, 7f), dir, 5, weapon);
        lnA.setMVs(new float[]{-7.5f, 3.5f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(-9f, 7f), dir, 5, weapon);
        lnA.setMVs(new float[]{-7.5f, 4f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(-9f, 7f), dir, 5, weapon);
        lnA.setMVs(new float[]{-7.5f, 4.5f, 5f, 15f, 1f});
        lnA.activate();
        

        // Bottom-left squad copies the top-left one with every y value negated, both the spawn
        // point and the second MV value, so changes to one squad must be mirrored here.
        lnA = lonePix.spawn(6, new Vector2(-9f, -7f), dir, 5, 6);
        lnA.setMVs(new float[]{-8f, -4f, 2.5f, 14f, 1f});
        lnA.setFireRateAll(2.5f);
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(-9f, -7f), dir, 5, weapon);
        lnA.setMVs(new float[]{-8f, -3.5f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(-9f, -7f), dir, 5, weapon);
        lnA.setMVs(new float[]{-8.5f, -3.5f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(-9f, -7f), dir, 5, weapon);
        lnA.setMVs(new float[]{-7.5f, -3.5f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(-9f, -7f), dir, 5, weapon);
        lnA.setMVs(new float[]{-7.5f, -4f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(-9f, -7f), dir, 5, weapon);
        lnA.setMVs(new float[]{-7.5f, -4.5f, 5f, 15f, 1f});
        lnA.activate();


        // Right-hand squads copy the left-hand ones with every x value negated; the bottom-right
        // squad below also negates y. All 24 squad enemies use move pattern 5 and ignore the
        // caller's move.
        lnA = lonePix.spawn(6, new Vector2(9f, 7f), dir, 5, 6);
        lnA.setMVs(new float[]{8f, 4f, 2.5f, 14f, 1f});
        lnA.setFireRateAll(2.5f);
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(9f, 7f), dir, 5, weapon);
        lnA.setMVs(new float[]{8f, 3.5f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(9f, 7f), dir, 5, weapon);
        lnA.setMVs(new float[]{8.5f, 3.5f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(9f, 7f), dir, 5, weapon);
        lnA.setMVs(new float[]{7.5f, 3.5f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(9f, 7f), dir, 5, weapon);
        lnA.setMVs(new float[]{7.5f, 4f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(9f, 7f), dir, 5, weapon);
        lnA.setMVs(new float[]{7.5f, 4.5f, 5f, 15f, 1f});
        lnA.activate();

        
        lnA = lonePix.spawn(6, new Vector2(9f, -7f), dir, 5, 6);
        lnA.setMVs(new float[]{8f, -4f, 2.5f, 14f, 1f});
        lnA.setFireRateAll(2.5f);
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(9f, -7f), dir, 5, weapon);
        lnA.setMVs(new float[]{8f, -3.5f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(9f, -7f), dir, 5, weapon);
        lnA.setMVs(new float[]{8.5f, -3.5f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(9f, -7f), dir, 5, weapon);
        lnA.setMVs(new float[]{7.5f, -3.5f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(9f, -7f), dir, 5, weapon);
        lnA.setMVs(new float[]{7.5f, -4f, 5f, 15f, 1f});
        lnA.activate();

        lnA = lonePix.spawn(7, new Vector2(9f, -7f), dir, 5, weapon);
        lnA.setMVs(new float[]{7.5f, -4.5f, 5f, 15f, 1f});
        lnA.activate();
        #endregion



        // Everything before this wait is created in the same frame. The boss section starts 0.5
        // seconds later.
        yield return new WaitForSeconds(0.5f);

        #region boss
        // Unity's integer Random.Range excludes its upper bound, so each x lies in -6..5 and each
        // y in -3..2. For example, x1 can be -6 but never 6.
        int xE = Random.Range(-6, 6);
            int yE = Random.Range(-3, 3);
            int x1 = Random.Range(-6, 6);
            int y1 = Random.Range(-3, 3);
            int x2 = Random.Range(-6, 6);
            int y2 = Random.Range(-3, 3);
            int x3 = Random.Range(-6, 6);
            int y3 = Random.Range(-3, 3);
            int x4 = Random.Range(-6, 6);
            int y4 = Random.Range(-3, 3);
            int x5 = Random.Range(-6, 6);
            int y5 = Random.Range(-3, 3);
        Enemy mn = lonePix.spawn(8, pos, dir, move, weapon);
		// Sixteen values: 6 and 1.75, then the pair (xE, yE), a (0, 0) pair, and five more random
		// pairs. The int coordinates are widened to float in the array initializer.
		mn.setMVs(new float[]{6f, 1.75f, xE, yE, 0f, 0f, x1, y1, x2, y2, x3, y3, x4, y4, x5, y5});
        mn.setFireRateAll(1.5f);

        // The integer range excludes 2, so E is 0 or 1 and exactly one of the two branches below
        // runs.
        int E = Random.Range(0,2);

        if(E == 0)
        {
            // The model enemy spawns 100 units to the right of the boss, facing left, with move 4.
            // Indexing weapons[4] requires the boss to have at least five weapons.
            Enemy m = DungeonMaster.dm.wm.pix.lonePix.spawn(7, pos + Vector2.right*100f, -Vector2.right, 4);
            m.setMVs(new float[]{3.2f});
            mn.weapons[4].setModelEnemy(m);
            // The fire rate is written through modelEnemy after setModelEnemy, so it lands on
            // whatever object the weapon now holds.
            mn.weapons[4].modelEnemy.fireRate = 3.5f;
        }
        if(E == 1)
        {
            // This variant uses weapon 112, fire rate 1.5 and bullet speed 1, with an MV of 2.8
            // instead of 3.2.
            Enemy m = DungeonMaster.dm.wm.pix.lonePix.spawn(6, pos + Vector2.right*100f, -Vector2.right, 4, 112);
            m.setMVs(new float[]{2.8f});
            m.setFireRateAll(1.5f);
            m.setBulSpdAll(1f);
            mn.weapons[4].setModelEnemy(m);
            mn.weapons[4].modelEnemy.fireRate = 3.5f;
        }



        // Activated only after its weapon's model enemy is assigned.
        mn.activate();

        // Eight fixed pieces with move 0 whose boxes are parented to the boss's box. Type-1 pieces
        // sit at the four diagonal offsets of ±0.25 and type-0 pieces at the four axis offsets.
        Enemy sb = lonePix.spawn(1,new Vector2(pos.x+.25f,pos.y+.25f), dir, 0, weapon);
        sb.box.setParent(mn.box);
        sb.activate();
        sb = lonePix.spawn(1,new Vector2(pos.x-.25f,pos.y+.25f), dir, 0, weapon);
        sb.box.setParent(mn.box);
        sb.activate();
        sb = lonePix.spawn(1,new Vector2(pos.x+.25f,pos.y-.25f), dir, 0, weapon);
        sb.box.setParent(mn.box);
        sb.activate();
        sb = lonePix.spawn(1,new Vector2(pos.x-.25f,pos.y-.25f), dir, 0, weapon);
        sb.box.setParent(mn.box);
        sb.activate();

        sb = lonePix.spawn(0,new Vector2(pos.x,pos.y-.25f), dir, 0, weapon);
        sb.box.setParent(mn.box);
        sb.activate();
        sb = lonePix.spawn(0,new Vector2(pos.x,pos.y+.25f), dir, 0, weapon);
        sb.box.setParent(mn.box);
        sb.activate();
        sb = lonePix.spawn(0,new Vector2(pos.x+.25f,pos.y), dir, 0, weapon);
        sb.box.setParent(mn.box);
        sb.activate();
        sb = lonePix.spawn(0,new Vector2(pos.x-.25f,pos.y), dir, 0, weapon);
        sb.box.setParent(mn.box);
        sb.activate();

        #endregion
        #region bullets
        // Eight type-7 satellites on move pattern 7, each with targetEnemy set to the boss. They
        // start one unit from pos: 0.71 on both axes gives about 1.004 for the diagonals. All
        // share MVs {1, 30, 0, 10} and a linear velocity of twice dir.
        Enemy sw = lonePix.spawn(7,new Vector2(pos.x,pos.y+1), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{1f,30f,0f,10f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();

        sw = lonePix.spawn(7,new Vector2(pos.x,pos.y-1), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{1f,30f,0f,10f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();

        sw = lonePix.spawn(7,new Vector2(pos.x+1,pos.y), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{1f,30f,0f,10f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();

        sw = lonePix.spawn(7,new Vector2(pos.x-1,pos.y), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{1f,30f,0f,10f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();

        sw = lonePix.spawn(7,new Vector2(pos.x+.71f,pos.y+.71f), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{1f,30f,0f,10f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();

        sw = lonePix.spawn(7,new Vector2(pos.x-.71f,pos.y+.71f), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{1f,30f,0f,10f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();

        sw = lonePix.spawn(7,new Vector2(pos.x+.71f,pos.y-.71f), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{1f,30f,0f,10f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();

        sw = lonePix.spawn(7,new Vector2(pos.x-.71f,pos.y-.71f), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{1f,30f,0f,10f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();
        #endregion
        // No further waits, so the coroutine ends in the frame after the 0.5 second delay.
        yield break;
    }

        
    static IEnumerator Cyvoro_BuzzSaw(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        // c is 1, 2 or 3 and picks the core's enemy type. d is 0 or 1 and goes into the third MV
        // slot of all eight satellites, so every satellite in one call gets the same value.
        int c = Random.Range(1,4);
        int d = Random.Range(0,2);
        // The core uses the caller's move and weapon with a single MV of 2.8.
        Enemy mn = lonePix.spawn(c, pos, dir, move, weapon);
		mn.setMVs(new float[]{2.8f});
        mn.activate();

        // The four axis satellites use 0.8 as their first MV value. The four diagonal satellites
        // further down use 0.4, so the first value differs between the two rings.
        Enemy sw = lonePix.spawn(7,new Vector2(pos.x,pos.y+1), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{.8f,10f,d,20f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();

        sw = lonePix.spawn(7,new Vector2(pos.x,pos.y-1), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{.8f,10f,d,20f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();

        sw = lonePix.spawn(7,new Vector2(pos.x+1,pos.y), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{.8f,10f,d,20f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();

        sw = lonePix.spawn(7,new Vector2(pos.x-1,pos.y), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{.8f,10f,d,20f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();

        sw = lonePix.spawn(7,new Vector2(pos.x+.71f,pos.y+.71f), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{.4f,10f,d,20f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();

        sw = lonePix.spawn(7,new Vector2(pos.x-.71f,pos.y+.71f), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{.4f,10f,d,20f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();

        sw = lonePix.spawn(7,new Vector2(pos.x+.71f,pos.y-.71f), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{.4f,10f,d,20f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();

        sw = lonePix.spawn(7,new Vector2(pos.x-.71f,pos.y-.71f), dir, 7, weapon);
        sw.targetEnemy = mn;
        sw.setMVs(new float[]{.4f,10f,d,20f});
        sw.setLinear(dir*2f, Vector2.zero);
        sw.activate();
        // With no yield before this line, the whole formation is spawned on the coroutine's first
        // step.
        yield break;
    }
}
