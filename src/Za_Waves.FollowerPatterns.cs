/*
 * Builds spawn patterns for groups of pixel enemies. Each pattern is a static coroutine that
 * creates every enemy through lonePix.spawn with no earlier yield and then ends with yield break,
 * so one step of the coroutine produces the whole formation. Each enemy gets its setMVs,
 * fire-rate, bullet-speed or weapon changes before its activate call. Where a pattern links
 * enemies through targetEnemy, the target is spawned first. Patterns 17 and 21 pick a random
 * screen edge outside DungeonMaster's bounds, then spawn a second group mirrored through the
 * origin.
 */
using UnityEngine;
using System.Collections;

public partial class Za_Waves : MonoBehaviour {

    /// <summary>
    /// Spawns two trios, each a movement-3 leader with no weapon and two armed movement-7 enemies
    /// whose targetEnemy is that leader. The second trio starts at the negated position and moves
    /// in the negated direction.
    /// </summary>
    static IEnumerator Belvodex_PixelPattern17(Vector2 pos, Vector2 dir, int count, int weap)
    {//Follow
        float bulspd = 3.45f;
        // The int overload of Range excludes its maximum, so angle is 0 to 3. Every value matches
        // one branch below, so the incoming pos and dir are always replaced.
        int angle = UnityEngine.Random.Range(0, 4);
        // randompos (-5 to 5) becomes the y for left and right entries, and trash (-7 to 7)
        // becomes the x for bottom and top entries.
        int randompos = UnityEngine.Random.Range(-5, 6);
        int trash = UnityEngine.Random.Range(-7, 8);
        float lif = 0.75f;
        float rate = 1.45f;
        // Only weapon slot 4 of each child has its bullet lifetime set to lif.
        int mod = 4;

        //select angle of attack
        if (angle == 0)
        {
            // Starting 5 units past the bound puts the group outside the bounded area on the
            // chosen side.
            pos = new Vector2(-DungeonMaster.xBound - 5, randompos);
            dir = Vector2.right;
        }

        else if (angle == 1)
        {
            pos = new Vector2(DungeonMaster.xBound + 5, randompos);
            dir = -Vector2.right;
        }

        else if (angle == 2)
        {
            pos = new Vector2(trash, -DungeonMaster.yBound - 5);
            dir = Vector2.up;
        }

        else if (angle == 3)
        {
            pos = new Vector2(trash, DungeonMaster.yBound + 5);
            dir = -Vector2.up;
        }

        //lone sacrificer
        Enemy f = lonePix.spawn(1, pos, dir, 3, 0);
        // The leader spawns with weapon value 0, while the children below receive the caller's
        // weap.
        f.setMVs(10f, .5f, 1);
        f.activate();

        //+y sacrifice
        Vector2 newpos = new Vector2(pos.x, pos.y + 1);
        // Children sit one unit above and below the leader in y. For top or bottom entries dir is
        // vertical, so they end up ahead of and behind the leader rather than beside it.
        Enemy child = lonePix.spawn(6, newpos, dir, 7, weap);
        child.setMVs(1f, 10f, 0, 1.15f);
        // Each child gets the leader spawned just above as its target, so the leader must exist
        // before this assignment.
        child.targetEnemy = f;
        child.weapons[mod].modelBullet.lifeTime = lif;
        child.setFireRateAll(rate);
        child.setBulSpdAll(bulspd);
        child.activate();

        //-y sacrifice
        newpos = new Vector2(pos.x, pos.y - 1);
        child = lonePix.spawn(6, newpos, dir, 7, weap);
        child.setMVs(1f, 10f, 0, 1.15f);
        child.targetEnemy = f;
        child.weapons[mod].modelBullet.lifeTime = lif;
        child.setFireRateAll(rate);
        child.setBulSpdAll(bulspd);
        child.activate();

        // Negating both mirrors the group through the origin. For example, angle 0 with randompos
        // 3 gives (-xBound-5, 3) moving right, which becomes (xBound+5, -3) moving left. The ±1
        // offsets below are then measured from the mirrored point.
        pos = -pos;
        dir = -dir;

        //lone sacrificer
        f = lonePix.spawn(1, pos, dir, 3, 0);
        f.setMVs(10f, .5f, 1);
        f.activate();

        //+y sacrifice
        newpos = new Vector2(pos.x, pos.y + 1);
        child = lonePix.spawn(6, newpos, dir, 7, weap);
        child.setMVs(1f, 10f, 0, 1.15f);
        child.targetEnemy = f;
        child.weapons[mod].modelBullet.lifeTime = lif;
        child.setFireRateAll(rate);
        child.setBulSpdAll(bulspd);
        child.activate();

        //-y sacrifice
        newpos = new Vector2(pos.x, pos.y - 1);
        child = lonePix.spawn(6, newpos, dir, 7, weap);
        child.setMVs(1f, 10f, 0, 1.15f);
        child.targetEnemy = f;
        child.weapons[mod].modelBullet.lifeTime = lif;
        child.setFireRateAll(rate);
        child.setBulSpdAll(bulspd);
        child.activate();
        yield break;
    }

    /// <summary>
    /// Spawns a chain of three at the same point: a movement-3 head, a movement-7 enemy targeting
    /// the head, and a second movement-7 enemy targeting that middle one.
    /// </summary>
    static IEnumerator Belvodex_PixelPattern18(Vector2 pos, Vector2 dir, int count, int weap)
    {
        Enemy f = lonePix.spawn(2, new Vector2(pos.x, pos.y), dir, 3, 0);
        f.setMVs(3f, 1f, 1);
        f.activate();
        Enemy child = lonePix.spawn(0, new Vector2(pos.x, pos.y), dir, 7, 0);
        child.setMVs(1, 15, 0, 6);
        child.targetEnemy = f;
        child.activate();
        Enemy child2 = lonePix.spawn(2, new Vector2(pos.x, pos.y), dir, 7, 0);
        child2.setMVs(1, 15, 1, 6);
        // child2 targets child, not f, so the chain is head, middle, tail. child must be activated
        // and assigned before this line.
        child2.targetEnemy = child;
        child2.activate();
        yield break;
    }

    /// <summary>
    /// Same three-link chain as pattern 18 at one point, differing only in spawn type numbers and
    /// the head's second setMVs value.
    /// </summary>
    static IEnumerator Belvodex_PixelPattern19(Vector2 pos, Vector2 dir, int count, int weap)
    {
        Enemy f = lonePix.spawn(0, new Vector2(pos.x, pos.y), dir, 3, 0);
        f.setMVs(3f, .5f, 1);
        f.activate();
        Enemy child = lonePix.spawn(7, new Vector2(pos.x, pos.y), dir, 7, 0);
        child.setMVs(1, 15, 0, 6);
        child.targetEnemy = f;
        child.activate();
        Enemy child2 = lonePix.spawn(0, new Vector2(pos.x, pos.y), dir, 7, 0);
        child2.setMVs(1, 15, 1, 6);
        child2.targetEnemy = child;
        child2.activate();
        yield break;
    }

    static IEnumerator Belvodex_PixelPattern20(Vector2 pos, Vector2 dir, int count, int weap)
    {
        // Same chain shape again, but the head and tail are type-6 enemies sharing the weapon
        // value 25 * 17 and a fire rate of 2. The middle link spawns with weapon 0.
        Enemy f = lonePix.spawn(6, new Vector2(pos.x, pos.y), dir, 3, 25 * 17);
        f.setMVs(3f, .5f, 1);
        f.setFireRateAll(2);
        f.activate();
        Enemy child = lonePix.spawn(3, new Vector2(pos.x, pos.y), dir, 7, 0);
        child.setMVs(1, 15, 0, 6);
        child.targetEnemy = f;
        child.activate();
        Enemy child2 = lonePix.spawn(6, new Vector2(pos.x, pos.y), dir, 7, 25 * 17);
        child2.setMVs(1, 15, 1, 6);
        child2.setFireRateAll(2);
        child2.targetEnemy = child;
        child2.activate();
        yield break;
    }

    /// <summary>
    /// Same two mirrored trios as pattern 17, with a faster leader (15 instead of 10) and children
    /// set through setBulSpdAll and setFireRateAll only. No per-slot lifetime is set here.
    /// </summary>
    static IEnumerator Belvodex_PixelPattern21(Vector2 pos, Vector2 dir, int count, int weap)
    {//Follow
        float bulspd = 2.8f;    //for + type
        float firerate = 1.2f;
        // Range(0, 4) yields 0 to 3, so exactly one branch below runs.
        int angle = UnityEngine.Random.Range(0, 4);     //0 -> right, 1 -> left, 2 -> up, 3 -> down
        int randompos = UnityEngine.Random.Range(-5, 6);
        // trash ranges from -8 to 8 here, one wider on each side than in pattern 17.
        int trash = UnityEngine.Random.Range(-8, 9);
        float lif = .015f;  //bullet lifetime
        int mod = 4;

        //select angle of attack
        if (angle == 0)
        {
            pos = new Vector2(-DungeonMaster.xBound - 5, randompos);
            dir = Vector2.right;
        } 
        else if (angle == 1)
        {
            pos = new Vector2(DungeonMaster.xBound + 5, randompos);
            dir = -Vector2.right;
        }
        else if (angle == 2)
        {
            pos = new Vector2(trash, -DungeonMaster.yBound - 5);
            dir = Vector2.up;
        }
        else if (angle == 3)
        {
            pos = new Vector2(trash, DungeonMaster.yBound + 5);
            dir = -Vector2.up;
        }

        //lone sacrificer
        Enemy f = lonePix.spawn(1, pos, dir, 3, 0);
        f.setMVs(15f, .5f, 1);
        f.activate();

        //+y sacrifice
        Vector2 newpos = new Vector2(pos.x, pos.y + 1);
        Enemy child = lonePix.spawn(6, newpos, dir, 7, weap);
        // The two children of the first trio take 1 and 0 as the third setMVs value. In the
        // mirrored trio this order flips: the +y child takes 0 and the -y child takes 1.
        child.setMVs(2f, 10f, 1, 5);
        child.targetEnemy = f;
        child.setBulSpdAll(bulspd);
        child.setFireRateAll(firerate);
        child.activate();

        //-y sacrifice
        newpos = new Vector2(pos.x, pos.y - 1);
        child = lonePix.spawn(6, newpos, dir, 7, weap);
        child.setMVs(2f, 10f, 0, 5);
        child.targetEnemy = f;
        child.setBulSpdAll(bulspd);
        child.setFireRateAll(firerate);
        child.activate();

        // Mirrors the spawn point and direction through the origin, as in pattern 17.
        pos = -pos;
        dir = -dir;

        //lone sacrificer
        f = lonePix.spawn(1, pos, dir, 3, 0);
        f.setMVs(15f, .5f, 1);
        f.activate();

        //+y sacrifice
        newpos = new Vector2(pos.x, pos.y + 1);
        child = lonePix.spawn(6, newpos, dir, 7, weap);
        // Children of the mirrored trio start their setMVs with 1f, where the first trio used 2f.
        child.setMVs(1f, 10f, 0, 5);
        child.targetEnemy = f;
        child.setBulSpdAll(bulspd);
        child.setFireRateAll(firerate);
        child.activate();

        //-y sacrifice
        newpos = new Vector2(pos.x, pos.y - 1);
        child = lonePix.spawn(6, newpos, dir, 7, weap);
        child.setMVs(1f, 10f, 1, 5);
        child.targetEnemy = f;
        child.setBulSpdAll(bulspd);
        child.setFireRateAll(firerate);
        child.activate();
        yield break;
    }

    /// <summary>
    /// Spawns one movement-14 leader with a stationary-bullet weapon and six movement-7 enemies
    /// around it that all target it.
    /// </summary>
    static IEnumerator Belvodex_PixelPattern22(Vector2 pos, Vector2 dir, int count, int weap)
    {//Follow
        float bulspd = 8f;    //for + type
        // The int Range excludes 5, so dist is 1 to 4.
        int dist = UnityEngine.Random.Range(1, 5);      //the tether... exclusive
        // tms starts at 15 to 34, and the step below forces it even.
        int tms = UnityEngine.Random.Range(15, 35);     //the size... exclusive
        float lif = UnityEngine.Random.Range(.8f, 2);     //lifetime
        // Both bounds are ints, so the int overload runs and spd is 3, 4 or 5, stored as a float.
        float spd = UnityEngine.Random.Range(3, 6);

        // An odd tms is raised by one, so 17 becomes 18 and 33 becomes 34. The result is always
        // even, from 16 to 34.
        if (tms % 2 != 0)
            tms++;

        int move = 14;

        // The leader spawns with weapon value 113, and the lines below change only its slot 4.
        Enemy f = lonePix.spawn(6, pos, dir, move, 113);
        f.weapons[4].modelBullet.lifeTime = lif;
        f.weapons[4].setSpawnerProps(0, 0, 90, .30f, 1, 1, 0);      //small circle
        // A fire rate of .02 with bullet speed 0 leaves shots where they spawn. Each one lasts lif
        // seconds, with lif randomised between .8 and 2.
        f.setFireRateAll(.02f);
        f.setBulSpdAll(0);
        // This five-argument setMVs passes dir's components together with dist, tms and spd.
        f.setMVs(dir.x, dir.y, dist, tms, spd);
        f.activate();

        Vector2 newpos = new Vector2(pos.x, pos.y + 1);
        Enemy child = lonePix.spawn(6, newpos, dir, 7, weap);   //+y
        child.setMVs(1f, 25f, 0, 35);
        child.targetEnemy = f;
        child.setFireRateAll(2);
        child.setBulSpdAll(bulspd);
        child.activate();

        newpos = new Vector2(pos.x, pos.y - 1);
        child = lonePix.spawn(6, newpos, dir, 7, weap);   //-y
        child.setMVs(1f, 25f, 0, 35);
        child.targetEnemy = f;
        // The -y child alone fires at rate 4. The other five children use 2.
        child.setFireRateAll(4);
        child.setBulSpdAll(bulspd);
        child.activate();

        newpos = new Vector2(pos.x + 1, pos.y);
        child = lonePix.spawn(6, newpos, dir, 7, weap);   //+x
        child.setMVs(1f, 25f, 0, 35);
        child.targetEnemy = f;
        child.setFireRateAll(2);
        child.setBulSpdAll(bulspd);
        child.activate();

        newpos = new Vector2(pos.x - 1, pos.y);
        child = lonePix.spawn(6, newpos, dir, 7, weap);   //-x
        child.setMVs(1f, 25f, 0, 35);
        child.targetEnemy = f;
        child.setFireRateAll(2);
        child.setBulSpdAll(bulspd);
        child.activate();

        // Only this diagonal pair, +x-y and -x+y, is filled. The other two diagonal offsets stay
        // empty.
        newpos = new Vector2(pos.x + 1, pos.y - 1);
        child = lonePix.spawn(6, newpos, dir, 7, weap);   //+x -y
        child.setMVs(1f, 25f, 0, 35);
        child.targetEnemy = f;
        child.setFireRateAll(2);
        child.setBulSpdAll(bulspd);
        child.activate();

        newpos = new Vector2(pos.x - 1, pos.y +1);
        child = lonePix.spawn(6, newpos, dir, 7, weap);   //-x +y
        child.setMVs(1f, 25f, 0, 35);
        child.targetEnemy = f;
        child.setFireRateAll(2);
        child.setBulSpdAll(bulspd);
        child.activate();

        pos = -pos;
        dir = -dir;
        yield break;
    }

    /// <summary>
    /// Spawns a 21-enemy formation that is symmetric about both axes through pos, all on movement 3
    /// with the same radius, freq and spd. Two movement-7 outriders then target the centre enemy.
    /// Shooters sit on the top row, the midline and the bottom row. The rest spawn with weapon 0.
    /// </summary>
    static IEnumerator Belvodex_PixelPattern23(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // radius is 2 to 6, drawn once so every formation member shares it.
        int radius = UnityEngine.Random.Range(2, 7);
        float freq = .45f;
        float spd = .75f;

        float lif = 1.75f;
        // rot is 0 or 1, and both outriders get the same value.
        int rot = UnityEngine.Random.Range(0, 2);

        //first row
        Vector2 newpos = new Vector2(pos.x, pos.y + 1.5f);
        Enemy child = lonePix.spawn(6, newpos, dir, 3, 300);
        child.setMVs(radius, freq, spd);
        child.setFireRateAll(1.5f);
        child.setBulSpdAll(4);
        // Only slots 0 to 3 are checked, and empty slots are skipped, so the lifetime is applied
        // only to weapons that exist.
        for (int i = 0; i < 4; i++)
            if (child.weapons[i] != null)
                child.weapons[i].modelBullet.lifeTime = lif;
        child.activate();

        // The side shooters of the top row fire at bullet speed 3, where the top-centre one uses
        // 4.
        newpos = new Vector2(pos.x - 1, pos.y + 1.5f);
        child = lonePix.spawn(6, newpos, dir, 3, 300);
        child.setMVs(radius, freq, spd);
        child.setFireRateAll(1.5f);
        child.setBulSpdAll(3);
        for (int i = 0; i < 4; i++)
            if (child.weapons[i] != null)
                child.weapons[i].modelBullet.lifeTime = lif;
        child.activate();

        newpos = new Vector2(pos.x + 1, pos.y + 1.5f);
        child = lonePix.spawn(6, newpos, dir, 3, 300);
        child.setMVs(radius, freq, spd);
        child.setFireRateAll(1.5f);
        child.setBulSpdAll(3);
        for (int i = 0; i < 4; i++)
            if (child.weapons[i] != null)
                child.weapons[i].modelBullet.lifeTime = lif;
        child.activate();

        //second inner row
        newpos = new Vector2(pos.x + .5f, pos.y + 1);
        child = lonePix.spawn(0, newpos, dir, 3, 0);
        child.setMVs(radius, freq, spd);
        child.activate();

        newpos = new Vector2(pos.x - .5f, pos.y + 1);
        child = lonePix.spawn(0, newpos, dir, 3, 0);
        child.setMVs(radius, freq, spd);
        child.activate();

        newpos = new Vector2(pos.x + 1.5f, pos.y + 1);
        child = lonePix.spawn(3, newpos, dir, 3, 0);
        child.setMVs(radius, freq, spd);
        child.activate();

        newpos = new Vector2(pos.x - 1.5f, pos.y + 1);
        child = lonePix.spawn(3, newpos, dir, 3, 0);
        child.setMVs(radius, freq, spd);
        child.activate();

        newpos = new Vector2(pos.x + 1, pos.y + .5f);
        child = lonePix.spawn(0, newpos, dir, 3, 0);
        child.setMVs(radius, freq, spd);
        child.activate();

        newpos = new Vector2(pos.x - 1, pos.y + .5f);
        child = lonePix.spawn(0, newpos, dir, 3, 0);
        child.setMVs(radius, freq, spd);
        child.activate();

        //midline
        newpos = new Vector2(pos.x + 1.5f, pos.y);
        // The midline side shooters keep their bullets for lif + 3 = 4.75 seconds, firing slower
        // (2.75) at speed 2.
        child = lonePix.spawn(6, newpos, dir, 3, 4 * 25);
        child.setMVs(radius, freq, spd);
        child.setFireRateAll(2.75f);
        child.setBulSpdAll(2);
        for (int i = 0; i < 4; i++)
            if (child.weapons[i] != null)
                child.weapons[i].modelBullet.lifeTime = lif + 3;
        child.activate();

        newpos = new Vector2(pos.x, pos.y);
        // The centre enemy is kept in its own variable because both outriders later use it as
        // their target. It is also the only member given setLinear.
        Enemy center = lonePix.spawn(6, newpos, dir, 3, 114);
        center.setMVs(radius, freq, spd);
        center.setLinear(dir, Vector2.zero);
        center.setFireRateAll(1);
        center.setBulSpdAll(1);
        for (int i = 0; i < 4; i++)
            if (center.weapons[i] != null)
            {
                // setSpawnerProps is applied to each existing slot from 0 to 3. Those bullets last
                // lif / 2 = 0.875 seconds.
                center.weapons[i].setSpawnerProps(15, 0, 180, .05f, 1, 25, .2f);
                center.weapons[i].modelBullet.lifeTime =lif/2;
            }
        center.activate();

        newpos = new Vector2(pos.x - 1.5f, pos.y);
        child = lonePix.spawn(6, newpos, dir, 3, 4 * 25);
        child.setMVs(radius, freq, spd);
        child.setFireRateAll(2.75f);
        child.setBulSpdAll(2);
        for (int i = 0; i < 4; i++)
            if (child.weapons[i] != null)
                child.weapons[i].modelBullet.lifeTime = lif + 3;
        child.activate();

        newpos = new Vector2(pos.x + 1, pos.y - .5f);
        child = lonePix.spawn(0, newpos, dir, 3, 0);
        child.setMVs(radius, freq, spd);
        child.activate();

        newpos = new Vector2(pos.x - 1, pos.y - .5f);
        child = lonePix.spawn(0, newpos, dir, 3, 0);
        child.setMVs(radius, freq, spd);
        child.activate();

        newpos = new Vector2(pos.x + .5f, pos.y - 1);
        child = lonePix.spawn(0, newpos, dir, 3, 0);
        child.setMVs(radius, freq, spd);
        child.activate();

        newpos = new Vector2(pos.x - .5f, pos.y - 1);
        child = lonePix.spawn(0, newpos, dir, 3, 0);
        child.setMVs(radius, freq, spd);
        child.activate();

        //last row
        newpos = new Vector2(pos.x + 1.5f, pos.y - 1);
        child = lonePix.spawn(3, newpos, dir, 3, 0);
        child.setMVs(radius, freq, spd);
        child.activate();

        newpos = new Vector2(pos.x - 1.5f, pos.y - 1);
        child = lonePix.spawn(3, newpos, dir, 3, 0);
        child.setMVs(radius, freq, spd);
        child.activate();

        newpos = new Vector2(pos.x, pos.y - 1.5f);
        // The bottom row spawns with weapon value 3 * 101, while the top row uses 300.
        child = lonePix.spawn(6, newpos, dir, 3, 3 * 101);
        child.setMVs(radius, freq, spd);
        child.setFireRateAll(1.5f);
        child.setBulSpdAll(2);
        for (int i = 0; i < 4; i++)
            if (child.weapons[i] != null)
                child.weapons[i].modelBullet.lifeTime = lif;
        child.activate();

        newpos = new Vector2(pos.x - 1, pos.y - 1.5f);
        child = lonePix.spawn(6, newpos, dir, 3, 3 * 101);
        child.setMVs(radius, freq, spd);
        child.setFireRateAll(1.5f);
        child.setBulSpdAll(3);
        for (int i = 0; i < 4; i++)
            if (child.weapons[i] != null)
                child.weapons[i].modelBullet.lifeTime = lif;
        child.activate();

        newpos = new Vector2(pos.x + 1, pos.y - 1.5f);
        child = lonePix.spawn(6, newpos, dir, 3, 3 * 101);
        child.setMVs(radius, freq, spd);
        // This corner shooter fires at .5, where its bottom-row neighbours use 1.5.
        child.setFireRateAll(.5f);
        child.setBulSpdAll(3);
        for (int i = 0; i < 4; i++)
            if (child.weapons[i] != null)
                child.weapons[i].modelBullet.lifeTime = lif;
        child.activate();

        //last row off
        newpos = new Vector2(pos.x + 3, pos.y);
        // The outriders start 3 units left and right of pos on movement 7, with speed spd * 2 =
        // 1.5 and center as their target.
        Enemy child2 = lonePix.spawn(1, newpos, dir, 7, 0);
        child2.setMVs(3, 4, rot, spd*2);
        child2.targetEnemy = center;
        child2.activate();

        newpos = new Vector2(pos.x - 3, pos.y);
        child2 = lonePix.spawn(1, newpos, dir, 7, 0);
        child2.setMVs(3, 4, rot, spd*2);
        child2.targetEnemy = center;
        child2.activate();
        yield break;
    }

}
