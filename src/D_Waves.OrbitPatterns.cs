/*
 * Spawns enemy formations for waves. Each static coroutine builds one pattern by calling
 * lonePix.spawn, tuning the returned Enemy with setters such as setMVs, setLinear, setBulSpdAll
 * and setFireRateAll, and calling activate once that setup is done. Orbit patterns spawn a center
 * enemy first and then place satellites around it, linking each satellite to the center through
 * targetEnemy. Edge shotgun patterns scatter enemies along a border rectangle and aim them inward.
 * These are iterator methods, so none of their code runs until the returned IEnumerator is
 * advanced, for example by a coroutine runner. Every method except the last does all its spawning
 * on the first step and ends with yield break; the last waits a given time before acting on its
 * enemies again.
 */
using UnityEngine;
using System.Collections;

public partial class D_Waves : MonoBehaviour
{

    /// <summary>
    /// Spawns a center that moves along dir*2, plus six type-0 satellites at 60-degree steps around
    /// pos. The caller's move and weap arm the center, while the satellites use movement code 7
    /// with the same weap. The integer count becomes the orbit radius r in each satellite's MVs, so
    /// count = 3 hands 3f to all six.
    /// </summary>
    static IEnumerator DgreyStarOrbit(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        var p = lonePix.spawn(6, pos, dir, move, weap, 5f);
		p.setLinear(dir*2f, Vector2.zero);
		p.activate();

        Vector2 newpos = Vector2.zero;
		float r = count;
        // The spawn point is always exactly one unit from pos, whatever r is; the radius reaches
        // the satellite only through setMVs. The k-th satellite sits at k*60 degrees, so k = 1
        // lands at pos + (0.5, 0.866).
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 0f), pos.y + Mathf.Sin(Mathf.PI * 0f));
        var e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 10f, 0f, 3f });
        // targetEnemy ties the satellite to the center p, so p has to be spawned before any
        // satellite is linked.
        e.targetEnemy = p;
        e.activate();
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 2f / 6f));
        e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] {r, 10f, 0f, 3f });
        e.targetEnemy = p;
        e.activate();
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 2f * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 2f * 2f / 6f));
        e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 10f, 0f, 3f });
        e.targetEnemy = p;
        e.activate();
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 3f * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 3f * 2f / 6f));
        e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 10f, 0f, 3f });
        e.targetEnemy = p;
        e.activate();
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 4f * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 4f * 2f / 6f));
        e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 10f, 0f, 3f });
        e.targetEnemy = p;
        e.activate();
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 5f * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 5f * 2f / 6f));
        e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 10f, 0f, 3f });
        e.targetEnemy = p;
        e.activate();
        yield break;

    }

    /// <summary>
    /// Builds a center on movement code 2 and six type-6 satellites armed with the fixed weapon
    /// 103, each with bullet speed 0.2, a fire rate of 2 and two-second bullets. The first
    /// satellite's second MV is 15 and the other five get 16.
    /// </summary>
    static IEnumerator DStarOrbitMines(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
		var p = lonePix.spawn(6, pos, dir, 2, weap, 5f);
        p.setLinear(dir*2f, Vector2.zero);
        // The third MV is the length of dir, so dir = (3, 4) passes 5.
        p.setMVs(new float[] {1f, 1f, dir.magnitude});
		p.activate();
        float firerate = 2f;
        int weap1 = 103;

        Vector2 newpos = Vector2.zero;
        float r = 1.5f;
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 0f), pos.y + Mathf.Sin(Mathf.PI * 0f));
        var e = lonePix.spawn(6, newpos, dir, 7, weap1);
        e.setMVs(new float[] { r, 15f, 0f, 5f });
        e.setBulSpdAll(0.2f);
        e.setFireRateAll(firerate);
        e.targetEnemy = p;
        // Only weapon slots 0 to 3 are visited and null ones are skipped; indexing them assumes
        // the weapons array has at least four entries.
        for (int i = 0; i < 4; i++)
        {
            if (e.weapons[i] != null)
            {
                e.weapons[i].modelBullet.lifeTime = 2f;
            }
        }
        e.activate();
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 2f / 6f));
        e = lonePix.spawn(6, newpos, dir, 7, weap1);
        e.setMVs(new float[] {r, 16f, 0f, 5f });
        e.setBulSpdAll(0.2f);
        e.setFireRateAll(firerate);
        e.targetEnemy = p;
        for (int i = 0; i < 4; i++)
        {
            if (e.weapons[i] != null)
            {
                e.weapons[i].modelBullet.lifeTime = 2f;
            }
        }
        e.activate();
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 2f * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 2f * 2f / 6f));
        e = lonePix.spawn(6, newpos, dir, 7, weap1);
        e.setMVs(new float[] { r, 16f, 0f, 5f });
        e.setBulSpdAll(0.2f);
        e.setFireRateAll(firerate);
        e.targetEnemy = p;
        for (int i = 0; i < 4; i++)
        {
            if (e.weapons[i] != null)
            {
                e.weapons[i].modelBullet.lifeTime = 2f;
            }
        }
        e.activate();
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 3f * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 3f * 2f / 6f));
        e = lonePix.spawn(6, newpos, dir, 7, weap1);
        e.setMVs(new float[] { r, 16f, 0f, 5f });
        e.setBulSpdAll(0.2f);
        e.setFireRateAll(firerate);
        e.targetEnemy = p;
        for (int i = 0; i < 4; i++)
        {
            if (e.weapons[i] != null)
            {
                e.weapons[i].modelBullet.lifeTime = 2f;
            }
        }
        e.activate();
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 4f * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 4f * 2f / 6f));
        e = lonePix.spawn(6, newpos, dir, 7, weap1);
        e.setMVs(new float[] { r, 16f, 0f, 5f });
        e.setBulSpdAll(0.2f);
        e.setFireRateAll(firerate);
        e.targetEnemy = p;
        for (int i = 0; i < 4; i++)
        {
            if (e.weapons[i] != null)
            {
                e.weapons[i].modelBullet.lifeTime = 2f;
            }
        }
        e.activate();
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 5f * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 5f * 2f / 6f));
        e = lonePix.spawn(6, newpos, dir, 7, weap1);
        e.setMVs(new float[] { r, 16f, 0f, 5f });
        e.setBulSpdAll(0.2f);
        e.setFireRateAll(firerate);
        e.targetEnemy = p;
        for (int i = 0; i < 4; i++)
        {
            if (e.weapons[i] != null)
            {
                e.weapons[i].modelBullet.lifeTime = 2f;
            }
        }
        e.activate();
        yield break;

    }

    /// <summary>
    /// Forms the same six-point ring, with type-0 satellites, the caller's radius R, a second MV of
    /// 7 and a random third MV. The center uses movement code 1 and bullet speed 3.
    /// </summary>
    static IEnumerator DstarOrbit(Vector2 pos, Vector2 dir, int count, int move, int weap, float R)
    {
		var p = lonePix.spawn(6, pos, dir, 1, weap, 5f);
		p.setLinear(dir*2f, Vector2.zero);
        p.setBulSpdAll(3);
		p.activate();

        Vector2 newpos = Vector2.zero;
        float r = R;
        // Random.Range over ints excludes its upper bound, so only 0 or 1 comes out. It is drawn
        // once, so all six satellites receive the same value.
        int clockwise = Random.Range(0, 2); //0 for one direction, 1 for rotating the other side
		newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 0f), pos.y + Mathf.Sin(Mathf.PI * 0f));
		var e = lonePix.spawn(0, newpos, dir, 7, weap);
		e.setMVs(new float[] {r, 7f, clockwise, 3f});
		e.targetEnemy = p;
		e.activate();
		newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 2f / 6f));
		e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 7f, clockwise, 3f });
        e.targetEnemy = p;
		e.activate();
		newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 2f * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 2f * 2f / 6f));
		e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 7f, clockwise, 3f });
        e.targetEnemy = p;
		e.activate();
		newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 3f * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 3f * 2f / 6f));
		e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 7f, clockwise, 3f });
        e.targetEnemy = p;
		e.activate();
		newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 4f * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 4f * 2f / 6f));
		e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 7f, clockwise, 3f });
        e.targetEnemy = p;
		e.activate();
		newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 5f * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 5f * 2f / 6f));
		e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 7f, clockwise, 3f });
        e.targetEnemy = p;
		e.activate();
        yield break;

    }


    /// <summary>
    /// Spawns a type-6 center on movement code 1 with the fixed weapon 111, then picks satellites
    /// by count. Count 1 places two at radius 1, straight above and below pos; counts 2 and 3 place
    /// one at radius 1 and one at radius 2 above pos; count 4 places three at radius 1. Any other
    /// count leaves the center alone. The weap argument arms only the satellites.
    /// </summary>
    static IEnumerator orbitPat(Vector2 pos, Vector2 dir, int count, int move, int weap)
	{
        Vector2 newpos = Vector2.zero;
        Enemy p = lonePix.spawn(6, pos, dir, 1, 111);
        p.activate();

        float r;
        Enemy e;
        switch (count)
        {
            case 1:
                r = 1;
                newpos = new Vector2(pos.x, pos.y+1f);
                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { 1f, 7f, 0f, 3f });
                e.targetEnemy = p;
                e.activate();
                newpos = new Vector2(pos.x, pos.y-1f);
                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { 1f, 7f, 0f, 3f });
                e.targetEnemy = p;
                e.activate();
                break;
            case 2:
                r = 1;
                newpos = new Vector2(pos.x, pos.y + 1f);
                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { r, 7f, 0f, 3f });
                e.targetEnemy = p;
                e.activate();
                r = 2;
                newpos = new Vector2(pos.x, pos.y + 2f);
                e = lonePix.spawn(6, newpos, dir, 7, weap);
                // This is the only difference between cases 2 and 3: here the outer satellite's
                // third MV is 1 rather than 0.
                e.setMVs(new float[] { r, 7f, 1f, 3f });
                e.targetEnemy = p;
                e.activate();
                break;
			case 3:
                r = 1;
                newpos = new Vector2(pos.x, pos.y + 1f);
                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { r, 7f, 0f, 3f });
                e.targetEnemy = p;
                e.activate();
                r = 2;
                newpos = new Vector2(pos.x, pos.y + 2f);
                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { r, 7f, 0f, 3f });
                e.targetEnemy = p;
                e.activate();
                break;
            case 4:
                r = 1;
                // Angles of 120, 240 and 360 degrees space the three satellites evenly. The last
                // equals 0 degrees, so it lands at about pos + (1, 0).
                newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 2f / 3f), pos.y + Mathf.Sin(Mathf.PI * 2f / 3f));
                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { r, 7f, 0f, 3f });
                e.targetEnemy = p;
                e.activate();
                newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 4f / 3f), pos.y + Mathf.Sin(Mathf.PI * 4f / 3f));
                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { r, 7f, 0f, 3f });
                e.targetEnemy = p;
                e.activate();
                newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 2f), pos.y + Mathf.Sin(Mathf.PI * 2f));
                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { r, 7f, 0f, 3f });
                e.targetEnemy = p;
                e.activate();
                break;
        }

        yield break;
    }
    /// <summary>
    /// Spawns count identical type-2 enemies at the same pos. Each uses movement code 1, weapon 301
    /// and setLinear(dir, dir), with bullet speed 0.1, a fire rate of 0.5 and ten-second bullets. A
    /// count of zero or less spawns nothing.
    /// </summary>
    static IEnumerator DdividerBars(Vector2 pos, Vector2 dir, int count, int weap)
    {
        for (int i = 0; i < count; i++)
        {
            var e = lonePix.spawn(2, pos, dir, 1, 301);
            e.setBulSpdAll(0.1f);
            e.setLinear(dir, dir);
            e.setFireRateAll(0.5f);
            for (int j = 0; j < 4; j++)
            {
                if (e.weapons[j] != null)
                {
                    e.weapons[j].modelBullet.lifeTime = 10f;
                }
            }
            e.activate();
        }
        yield break;

    }
    /// <summary>
    /// Spawns exactly one type-2 enemy with weapon 300, zero bullet speed and a fire rate of 0.025.
    /// Here count is not a number of enemies but the bullet lifetime in seconds, so count = 6 gives
    /// 6f.
    /// </summary>
    static IEnumerator DdividerVertical(Vector2 pos, Vector2 dir, int count, int weap)
    {
        for (int i = 0; i < 1; i++)
        {
            var e = lonePix.spawn(2, pos, dir, 1, 300);
            e.setBulSpdAll(0.0f);
            e.setLinear(dir, dir);
            e.setFireRateAll(0.025f);
            for (int j = 0; j < 4; j++)
            {
                if (e.weapons[j] != null)
                {
                    e.weapons[j].modelBullet.lifeTime = count;
                }
            }
            e.activate();
        }
        yield break;

    }
    /// <summary>
    /// Places spokes on the unit circle around pos, all on movement code 8, with MVs that carry pos
    /// and dir. Only counts 2, 4 and 8 spawn anything; any other count returns with no enemies.
    /// </summary>
    static IEnumerator Dwheel(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        float firerate = 2.5f;
        float bulspd = 4.5f;
        switch (count)
        {
            case 2:
                int c = Random.Range(0, 2);
                // Angles are 180*i degrees: i = 1 gives pos + (-1, 0) and i = 2 (360 degrees)
                // gives pos + (1, 0), so the two spokes face each other across pos. c is drawn
                // once, as 0 or 1, and is shared by both.
                for (int i = 1; i < count + 1; i++)
                {
                    var e = lonePix.spawn(2, new Vector2(pos.x + Mathf.Cos(180*i*(Mathf.PI / 180)), pos.y + Mathf.Sin(180 * i*(Mathf.PI / 180))), dir, 8, weap, 0);
                    e.setMVs(new float[] { pos.x, pos.y, dir.x, dir.y, 1f, 3f, c });
                    e.setFireRateAll(firerate);
                    e.setBulSpdAll(bulspd);
                    e.activate();
                }
                break;
            case 4:
                int c2 = Random.Range(0, 2);
                // 270*i degrees for i = 1 to 4 gives 270, 540, 810 and 1080, which reduce to 270,
                // 180, 90 and 0 and so cover all four compass points.
                for (int i = 1; i < count + 1; i++)
                {
                    var e = lonePix.spawn(2, new Vector2(pos.x + Mathf.Cos(270 * i * (Mathf.PI / 180)), pos.y + Mathf.Sin(270 * i * (Mathf.PI / 180))), dir, 8, weap, 0);
                    e.setMVs(new float[] { pos.x, pos.y, dir.x, dir.y, 1f, 3f, c2 });
                    e.setFireRateAll(firerate);
                    e.setBulSpdAll(bulspd);
                    e.activate();
                }
                break;
            case 8:
                // i runs from 1 to 4, since count / 2 + 1 = 5 is exclusive. Base spokes land at
                // 270, 180, 90 and 0 degrees, and the offset ones at 315, 225, 135 and 45.
                for (int i = 1; i < count / 2 + 1; i++)
                {
                    // Each of the four iterations spawns two spokes, the second offset by 45
                    // degrees, which makes 8 enemies in total. Only the offset spoke gets the
                    // custom fire rate and bullet speed.
                    var e = lonePix.spawn(2, new Vector2(pos.x + Mathf.Cos(270 * i * (Mathf.PI / 180)), pos.y + Mathf.Sin(270 * i * (Mathf.PI / 180))), dir, 8, weap, 0);
                    // The base spoke passes (3, 0) in place of dir. Both spokes pass a fixed last
                    // MV of 1 where cases 2 and 4 use a random 0 or 1.
                    e.setMVs(new float[] { pos.x, pos.y, 3f, 0f, 2f, 3f, 1 });
                    e.activate();
                    e = lonePix.spawn(2, new Vector2(pos.x + Mathf.Cos((270 * i + 45) * (Mathf.PI / 180)), pos.y + Mathf.Sin((270 * i + 45) * (Mathf.PI / 180))), dir, 8, weap, 0);
                    e.setMVs(new float[] { pos.x, pos.y, dir.x, dir.y, 2f, 3f, 1 });
                    e.setFireRateAll(firerate);
                    e.setBulSpdAll(bulspd);
                    e.activate();
                }
                break;
        }

        yield break;
    }
    /// <summary>
    /// Forms the same six-satellite ring as the grey star orbit, except that the center is spawn
    /// type 0 on movement code 1 and the radius is fixed at 1.5 rather than taken from count.
    /// </summary>
    static IEnumerator DallGreyOrbit(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        var p = lonePix.spawn(0, pos, dir, 1, weap, 5f);
        p.setLinear(dir*2f, Vector2.zero);
        p.activate();

        Vector2 newpos = Vector2.zero;
        float r = 1.5f;
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 0f), pos.y + Mathf.Sin(Mathf.PI * 0f));
        var e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 10f, 0f, 3f });
        e.targetEnemy = p;
        e.activate();
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 2f / 6f));
        e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] {r, 10f, 0f, 3f });
        e.targetEnemy = p;
        e.activate();
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 2f*2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 2f*2f / 6f));
        e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 10f, 0f, 3f });
        e.targetEnemy = p;
        e.activate();
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 3f*2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 3f*2f / 6f));
        e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 10f, 0f, 3f });
        e.targetEnemy = p;
        e.activate();
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 4f * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 4f * 2f / 6f));
        e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 10f, 0f, 3f });
        e.targetEnemy = p;
        e.activate();
        newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 5f * 2f / 6f), pos.y + Mathf.Sin(Mathf.PI * 5f * 2f / 6f));
        e = lonePix.spawn(0, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 10f, 0f, 3f });
        e.targetEnemy = p;
        e.activate();

        yield break;

    }
    /// <summary>
    /// Spawns count grey enemies (type 0, movement code 1, no weapon argument) at random points on
    /// the border of the rectangle x -9..9, y -6..6, each aimed back toward the origin.
    /// </summary>
    static IEnumerator DgreyShotgun(Vector2 pos, Vector2 dir, int count, int move)
    {
        for (int i = 0; i<count; i++)
        {
            //grey pix are 0
            int n = Random.Range(0, 4);
            // n picks a side: 0 right, 1 left, 2 top, 3 bottom. Integer Random.Range excludes its
            // upper bound, so y spans -6..6 and x spans -9..9. One coordinate is always plus or
            // minus 9 or 6, so the point is never the origin and Normalize never gets a zero
            // vector.
            int x;
            int y;
            if (n == 0)
            {
                x = 9;
                y = Random.Range(-6, 7);
            }
            else if (n == 1)
            {
                x = -9;
                y = Random.Range(-6, 7);
            }
            else if (n == 2)
            {
                y =6;
                x = Random.Range(-9, 10);
            }
            else
            {
                y = -6;
                x = Random.Range(-9, 10);
            }
            Vector3 randompos = new Vector3(x, y, 0);
            Enemy e;
            if (i % 2 == 0)
            {
                // Velocity is the unit vector toward the origin scaled by 4, then skewed by (i/2,
                // i/2) using integer division. Even i subtract the skew and odd i add it. For
                // randompos (9, 0) and i = 4 this gives (-4, 0) - (2, 2) = (-6, -2); i = 0 and i =
                // 1 get no skew.
                e = lonePix.spawn(0, randompos, -Vector3.Normalize(randompos) * 4 - new Vector3(i / 2, i / 2, 0), 1);
                e.activate();
            }
            else
            {
                e = lonePix.spawn(0, randompos, -Vector3.Normalize(randompos) * 4 + new Vector3(i / 2, i / 2, 0), 1);
                e.activate();
            }
        }

        yield break;
    }
    /// <summary>
    /// Spawns a center armed with the third argument weap1, with bullet speed 0.2 and fire rate
    /// 0.3. It then adds two type-6 satellites armed with weap, at radius 1 and radius 2 above pos,
    /// each with bullet speed 2.5 and fire rate 1.
    /// </summary>
    static IEnumerator DdoubleShootOrbitMines(Vector2 pos, Vector2 dir, int weap1, int move, int weap)
    {
        Vector2 newpos = Vector2.zero;
        var p = lonePix.spawn(6, pos, dir, 1, weap1);
        p.setBulSpdAll(0.2f);
        p.setFireRateAll(0.3f);
        p.activate();

        int r1 = 0;
        int r2 = 1;
        // r1 and r2 always end up opposite (0 and 1, or 1 and 0), so the inner and outer
        // satellites get opposite third MVs whichever way the draw falls.
        int rotatedir = Random.Range(0, 2); //0 for one direction, 1 for rotating the other side
        if (rotatedir == 0)
        {
            r1 = 0;
            r2 = 1;
        }
        if (rotatedir == 1)
        {
            r1 = 1;
            r2 = 0;
        }
        float r = 1f;
        newpos = new Vector2(pos.x , pos.y+ 1f);
        var e = lonePix.spawn(6, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 15f, r1, 5f });
        e.targetEnemy = p;
        e.setBulSpdAll(2.5f);
        e.setFireRateAll(1f);
        e.activate();
        r = 2f;
        
        newpos = new Vector2(pos.x , pos.y + 2f);
        e = lonePix.spawn(6, newpos, dir, 7, weap);
        e.setMVs(new float[] { r, 15f, r2, 5f });
        e.setBulSpdAll(2.5f);
        e.setFireRateAll(1f);
        e.targetEnemy = p;
        e.activate();
        yield break;

    }
    /// <summary>
    /// Spawns one type-6 enemy with the caller's movement and weapon and passes a single random MV.
    /// Float Random.Range includes both ends, so the value lies between 2.1 and 3.4.
    /// </summary>
    static IEnumerator DavidGonnaGetYou(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
            Enemy e = lonePix.spawn(6, pos, dir, move, weapon);
            float s = Random.Range(2.1f, 3.4f);
            e.setMVs(new float[] { s });
            // Weapon slot 4 is indexed directly, so the spawned enemy needs at least five weapon
            // slots with slot 4 filled; otherwise this line throws before activate runs.
            e.weapons[4].shotLag = 10;
            e.activate();
        yield break;

    }
    /// <summary>
    /// Uses the same border sampling and skewed inward velocities as the grey shotgun, but the
    /// spawn type comes from pix instead of 0.
    /// </summary>
    static IEnumerator DpowerupShotgun(Vector2 pos, Vector2 dir, int count, int move, int pix)
    {
        for (int i = 0; i < count; i++)
        {
            int n = Random.Range(0, 4);
            int x;
            int y;
            if (n == 0)
            {
                x = 9;
                y = Random.Range(-6, 7);
            }
            else if (n == 1)
            {
                x = -9;
                y = Random.Range(-6, 7);
            }
            else if (n == 2)
            {
                y = 6;
                x = Random.Range(-9, 10);
            }
            else
            {
                y = -6;
                x = Random.Range(-9, 10);
            }
            Vector3 randompos = new Vector3(x, y, 0);
            Enemy e;
            if (i % 2 == 0)
            {
                e = lonePix.spawn(pix, randompos, -Vector3.Normalize(randompos) * 4 - new Vector3(i / 2, i / 2, 0), 1);
                e.activate();
            }
            else
            {
                e = lonePix.spawn(pix, randompos, -Vector3.Normalize(randompos) * 4 + new Vector3(i / 2, i / 2, 0), 1);
                e.activate();
            }
        }

        yield break;
    }
    /// <summary>
    /// Spawns one type-7 enemy with the caller's movement and weapon and the same random 2.1 to 3.4
    /// MV, without touching any weapon slot.
    /// </summary>
    static IEnumerator DavidGonnaBombYou(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        Enemy e = lonePix.spawn(7, pos, dir, move, weapon);
        float s = Random.Range(2.1f, 3.4f);
        e.setMVs(new float[] { s });
        e.activate();

        yield break;

    }
    /// <summary>
    /// Spawns one enemy of the caller's type on movement code 18. Its MVs are dir, a fixed 8, and
    /// count converted to float.
    /// </summary>
    static IEnumerator DBounce(Vector2 pos, Vector2 dir, int count, int weap, int type)
    {
        Enemy e = lonePix.spawn(type, pos, dir, 18, weap);
        e.setMVs(new float[] { dir.x, dir.y, 8f, count });
        e.activate();
        yield break;
    }
    /// <summary>
    /// Spawns one type-6 enemy on movement code 16, with zero bullet speed and a fire rate of 0.5;
    /// radius goes in as the first MV. Unlike the ring patterns, no targetEnemy is assigned.
    /// </summary>
    static IEnumerator Minesorbitplayer(Vector2 pos, Vector2 dir, int count, int weap, float radius)
    {
        Enemy e = lonePix.spawn(6, pos, dir, 16, weap);
        e.setBulSpdAll(0.0f);
        e.setFireRateAll(0.5f);
        e.setMVs(new float[] { radius, 10f, 0, 3.8f });
        e.activate();
        yield break;
    }

    /// <summary>
    /// Spawns up to four type-6 enemies with weapon 304 at random points on the side edges, each
    /// with its own speed MV. It then waits time seconds and calls drift on every slot that is not
    /// null.
    /// </summary>
    static IEnumerator David_Pokers(Vector2 pos, Vector2 dir, int count, int type, float speed, float time)
    {
        // The clamp keeps count within the four entries of pos1 and spd. A negative count still
        // reaches the array allocation below, which throws for a negative size.
        if (count > 4)
        {
            count = 4;
        }
        Vector2[] pos1 = new Vector2[4]{new Vector2(DungeonMaster.xBound,-2), new Vector2(-DungeonMaster.xBound, -2),
            new Vector2(DungeonMaster.xBound, 2), new Vector2(-DungeonMaster.xBound, 2)};
        // Each slot gets a different speed: speed = 2 gives 2, 3, 1.5 and 3.5.
        float[] spd = new float[4] {speed, speed+1f, speed-0.5f, speed+1.5f };
        Enemy[] e = new Enemy[count];
        for (int i = 0; i < count; i++)
        {

            // With a nonzero xBound every start point takes this branch. It keeps x at plus or
            // minus the bound and replaces the preset y of plus or minus 2 with a value from -5 to
            // 5.1.
            if (pos1[i].x !=0 )
            {
                float c = Random.Range(-5, 5.1f);
                pos1[i] = new Vector2(pos1[i].x, c);
            }
            else
            {
                float c = Random.Range(-9, 9.1f);
                pos1[i] = new Vector2(c, pos1[i].y);
            }
            if (type == 0)
            {
                e[i] = lonePix.spawn(6, pos1[i], Vector2.right, 1, 304);
            }
            else
            {
                e[i] = lonePix.spawn(6, pos1[i], Vector2.right, 1, 304);
            }
            e[i].setMVs(new float[] { spd[i] });
            e[i].activate();
        }
        // The first step of the coroutine ends here. The drift loop runs only when the runner
        // resumes it after time seconds.
        yield return new WaitForSeconds(time);
        for (int i = 0; i < count; i++)
        {

            // Slots that are null at this point are skipped, so drift is called only on non-null
            // entries.
            if (e[i] != null)
            {
                e[i].drift();
            }
        }
        yield break;
    }

}
