/*
 * Builds a boss wave from three leader enemies that each carry a pixel grid, and provides two
 * helpers that spawn enemies in a ring around a target enemy. For each of a centre, left and right
 * group, Cyvoro_Smiley spawns a leader with lonePix.spawn, gives it a movement array through
 * setMVs, passes a jagged grid of Vector2 cells and the leader's p to pix.spawnBoss, and then
 * activates the leader. The ring helpers place count enemies at even angles around
 * target.box.myPos and configure each one. They either activate the enemies at once or return them
 * inactive in a list for the caller.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class H_Waves : MonoBehaviour
{
    /// <summary>
    /// All spawning happens before the single yield break, so the first step of the coroutine
    /// builds the whole wave and the iterator then finishes.
    /// </summary>
    static IEnumerator Cyvoro_Smiley(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        // The shared static blank marks an empty grid cell. It must be set before the array
        // initializers below run, because each grid copies its value when it is built.
        blank = new Vector2(-1, 0);
        Enemy leaderMain = lonePix.spawn(5, pos, dir, 11, 0);
        leaderMain.setMVs(new float[] { 6, 2.5f, 0, 0, 0, 0, 0, 2.5f, 0, -2.5f, 0, 2.5f, 0, -2.5f, 0, 2.5f });

        // This is a jagged grid of 14 rows with rows of different lengths. Leading blank cells
        // push a row's filled cells to higher column indices. This grid and each side grid contain
        // exactly one (-2, 0) cell.
        Vector2[][] data = new[]{

            new[] {blank, new Vector2(7f, 0), blank, blank, blank, blank, blank, new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0)},
            new[] {blank, blank, blank, blank, blank, new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(0f,  0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0)},
            new[] {blank, blank, blank, blank, new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f,  0), new Vector2(0f,  0), new Vector2(7f, 0), new Vector2(7f, 0)},
            new[] {blank, blank, blank, new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f,  0), new Vector2(0f,  0), new Vector2(0f,  0), new Vector2(0f,  0), new Vector2(7f, 0), new Vector2(7f, 0)},
            new[] {blank, blank, new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(61f, 5f), new Vector2(0f, 0), new Vector2(0f,  0), new Vector2(0f,  0), new Vector2(61f, 5f), new Vector2(0f,  0), new Vector2(0f,  0), new Vector2(7f, 0), new Vector2(7f, 0)},
            new[] {blank, blank, new Vector2(1f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(-2f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f,  0), new Vector2(0f, 0), new Vector2(1f, 0)},
            new[] {blank, blank, new Vector2(1f, 0), new Vector2(0f, 0), new Vector2(6f, 112f), new Vector2( 6f, 112), new Vector2( 6f, 112), new Vector2( 6f, 112), new Vector2( 6f, 112), new Vector2( 6f, 112), new Vector2( 6f, 112), new Vector2( 6f, 112), new Vector2( 6f, 112), new Vector2(0f, 0), new Vector2(1f, 0)},
            new[] {new Vector2(7f, 0), blank, new Vector2(1f, 0), new Vector2(0f, 0), new Vector2(6f, 112f), blank, blank, blank, blank, blank, blank, blank, new Vector2( 6f, 112), new Vector2(0f, 0), new Vector2(1f, 0), blank, new Vector2(7f, 0)},
            new[] {blank, blank, new Vector2(1f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2( 6f, 112), blank, blank, blank, blank, blank, new Vector2( 6f, 112), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(1f, 0)},
            new[] {blank, blank, new Vector2(1f, 0), new Vector2(1f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2( 6f, 112), new Vector2( 6f, 112), new Vector2( 6f, 112), new Vector2( 6f, 112), new Vector2( 6f, 112), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(1f, 0), new Vector2(1f, 0)},
            new[] {blank, blank, blank, new Vector2(1f, 0), new Vector2(1f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f,  0), new Vector2(0f,  0), new Vector2(0f,  0), new Vector2(1f, 0), new Vector2(1f, 0)},
            new[] {blank, blank, blank, blank, new Vector2(1f, 0), new Vector2(1f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f,  0), new Vector2(0f,  0), new Vector2(1f, 0), new Vector2(1f, 0)},
            new[] {blank, blank, blank, blank, blank, new Vector2(1f, 0), new Vector2(1f, 0), new Vector2(1f, 0), new Vector2(0f, 0), new Vector2(1f,  0), new Vector2(1f,  0), new Vector2(1f,  0)},
            new[] {blank, new Vector2(7f, 0), blank, blank, blank, blank, blank, new Vector2(1f, 0), new Vector2(1f, 0), new Vector2(1f, 0), blank, blank, blank, blank, new Vector2(7f, 0)},
        };

        // The grid is handed to spawnBoss with leaderMain.p before leaderMain.activate runs. All
        // three groups keep this spawn, attach, activate order.
        pix.spawnBoss(pos, dir, data, leaderMain.p, 100);
        leaderMain.activate();
        // The left group sits 7.75 units left of pos, so pos (0, 5) gives Lpos (-7.75, 5). The
        // same -7.75 is the first entry of its movement array.
        Vector2 Lpos = new Vector2(pos.x - 7.75f, pos.y);
        Enemy leaderLeft = lonePix.spawn(5, Lpos, dir, 100, 0);
        leaderLeft.setMVs(new float[] { -7.75f, 4, 5, 3, 6, 20, 0 });
        // This is a 9-row grid whose first and last rows hold (6, 7) cells, with (7, 0) and (0, 0)
        // cells between them.
        Vector2[][] data2 = new[]{
            new[] {blank, new Vector2(6f, 7f), new Vector2(6f, 7f), new Vector2(6f, 7f), new Vector2(6f, 7f), new Vector2(6f, 7f), new Vector2(6f, 7f)},
            new[] {new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(7f, 0), new Vector2(7f, 0)},
            new[] {new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(7f, 0)},
            new[] {new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(7f, 0)},
            new[] {new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(-2f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0)},
            new[] {new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(7f, 0)},
            new[] {new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0)},
            new[] {new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(7f, 0)},
            new[] {blank, new Vector2(6f, 7f), new Vector2(6f, 7f), new Vector2(6f, 7f), new Vector2(6f, 7f), new Vector2(6f, 7f)},
        };
        pix.spawnBoss(Lpos, dir, data2, leaderLeft.p, 100);
        leaderLeft.activate();

        // The right group sits 2.75 units right of pos, so pos (0, 5) gives Rpos (2.75, 5). This
        // offset matches the first entry of its movement array.
        Vector2 Rpos = new Vector2(pos.x + 2.75f, pos.y);
        Enemy leaderRight = lonePix.spawn(5, Rpos, dir, 100, 0);
        leaderRight.setMVs(new float[] { 2.75f, 4, 5, 3, 6, 20, 0 });
        // This grid also has 9 rows, but leading blank cells on several rows shift its shape to
        // the right compared with the left group's grid.
        Vector2[][] data3 = new[]{
            new[] {blank, blank, new Vector2(6f, 7f), new Vector2(6f, 7f), new Vector2(6f, 7f), new Vector2(6f, 7f), new Vector2(6f, 7f), new Vector2(6f, 7f)},
            new[] {blank, new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(7f, 0)},
            new[] {new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(7f, 0)},
            new[] {new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(7f, 0)},
            new[] {blank, new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(-2f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(7f, 0)},
            new[] {blank, blank, new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(7f, 0)},
            new[] {blank, blank, new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(7f, 0)},
            new[] {blank, blank, new Vector2(7f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(0f, 0), new Vector2(7f, 0)},
            new[] {blank, blank, blank, new Vector2(6f, 7f), new Vector2(6f, 7f), new Vector2(6f, 7f), new Vector2(6f, 7f), new Vector2(6f, 7f)},
        };

        pix.spawnBoss(Rpos, dir, data3, leaderRight.p, 100);
        leaderRight.activate();       

        yield break;
    }

    /// <summary>
    /// Spawns count enemies evenly around target and gives each a random speed. The list keeps them
    /// in spawn order, starting at angleOffset.
    /// </summary>
    public static List<Enemy> Cyvoro_wheelOPix(int count, float r, float dAngleSpd, bool cw, int type, int weap, Enemy target, float angleOffset, bool activate)
    {
        float angle;
        Vector2 dir;
        // This is the angle step between neighbours: count 6 gives 60 degrees. With count 0 the
        // float division yields infinity, but the loop is skipped and an empty list is returned.
        float angle_offset = 360f / count;
        Enemy inst;
        List<Enemy> instances = new List<Enemy>();


        for (int i = 0; i < count; i++)
        {
            // With angleOffset 15, count 6 and i 2, the angle is 15 + 60 * 2 = 135 degrees.
            angle = angleOffset + angle_offset * i;
            dir = Pixel.getDir(angle);
            // The float overload of Random.Range returns a value between 0.5 and 1.2, inclusive of
            // both ends.
            float spd = UnityEngine.Random.Range(0.5f, 1.2f);
            // Each enemy starts r units from the target's position along its own direction.
            inst = lonePix.spawn(type, ((Vector2)target.box.myPos + (dir * r)), dir, 602, weap, spd);
                // The second entry is dAngleSpd divided by 60, so dAngleSpd 90 gives 1.5. The
                // third and fourth entries are r + 2 and r.
                inst.setMVs(new float[] { 100, dAngleSpd / 60, r + 2, r, 0 });
                inst.setTargetEnemy(target);
            // Inactive enemies get bullet speed 1 and are left for the caller to activate from the
            // returned list.
            if (!activate) inst.setBulSpdAll(1f);
            if (activate) inst.activate();
            instances.Add(inst);
            // After spawning, the enemy's global position is moved a further r along dir in x and
            // y, with z set to 0.
            inst.box.globalPos = new Vector3(inst.box.globalPos.x + (dir.x * r), inst.box.globalPos.y + (dir.y * r), 0);
        }
        return instances;
    }

    /// <summary>
    /// Spawns count enemies evenly around target in the same way as the wheel helper. Unlike that
    /// helper, it uses a fixed speed argument-free spawn and puts the direction flag into the
    /// movement array.
    /// </summary>
    public static List<Enemy> Cyvoro_ShurikenOPix(int count, float r, float dAngleSpd, bool cw, int type, int weap, Enemy target, float angleOffset, bool activate)
    {
        float angle;
        Vector2 dir;
        // The step is 360 / count degrees, so count 4 gives enemies at angleOffset, +90, +180 and
        // +270.
        float angle_offset = 360f / count;
        Enemy inst;
        List<Enemy> instances = new List<Enemy>();


        for (int i = 0; i < count; i++)
        {
            angle = angleOffset + angle_offset * i;
            dir = Pixel.getDir(angle);
            inst = lonePix.spawn(type, ((Vector2)target.box.myPos + (dir * r)), dir, 7, weap);
            // The third entry is 0 when cw is true and 1 otherwise. The fourth entry is dAngleSpd
            // divided by 15, so dAngleSpd 45 gives 3.
            inst.setMVs(new float[] { r, 100, cw ? 0 : 1, dAngleSpd / 15});
            // The target is assigned to the field directly here rather than through
            // setTargetEnemy.
            inst.targetEnemy = target;
            // As in the wheel helper, inactive enemies get bullet speed 1 and are returned
            // unactivated.
            if (!activate) inst.setBulSpdAll(1f);
            if (activate) inst.activate();
            instances.Add(inst);
        }
        return instances;
    }
}
