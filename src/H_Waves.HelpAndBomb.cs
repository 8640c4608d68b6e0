/*
 * Two static coroutines of H_Waves spawn formations of lonePix enemies and end with yield break,
 * so every spawn happens on the first step. Cyvoro_backgroundHelp places sixteen enemies in four
 * tiers of four around pos, each on a straight path. Cyvoro_bomb picks a random angle, sets four
 * spawn points ten units out, and at each one spawns a telegraph, a main shooter and four escorts.
 * Every enemy is spawned, configured, then activated, in that order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class H_Waves : MonoBehaviour
{
    static IEnumerator Cyvoro_backgroundHelp(Vector2 pos, Vector2 dir)
    {
        // Tier one starts on the four diagonal corners 5 units from pos, each moving 3.5 per axis
        // back toward pos. For example, top at (+5,+5) moves (-3.5,-3.5), so its path runs through
        // pos.
        Vector2 top = new Vector2(pos.x + 5f, pos.y + 5f);
        Vector2 bottom = new Vector2(pos.x - 5f, pos.y - 5f);
        Vector2 right = new Vector2(pos.x + 5f, pos.y - 5f);
        Vector2 left = new Vector2(pos.x - 5f, pos.y + 5f);

        //First tier
        Enemy e = lonePix.spawn(1, top, dir);
        e.setLinear(-Vector2.up * 3.5f + -Vector2.right * 3.5f, Vector2.zero);
        e.activate();

        e = lonePix.spawn(1, bottom, dir);
        e.setLinear(Vector2.up * 3.5f + Vector2.right * 3.5f, Vector2.zero);
        e.activate();

        e = lonePix.spawn(1, right, dir);
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e.activate();

        e = lonePix.spawn(1, left, dir);
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        e.activate();

        //Second tier
        top = new Vector2(pos.x + 2.5f, pos.y + 9);
        // Tier two starts 9 units out along one axis and moves straight inward. The 2.5 sideways
        // shift means top, at (+2.5,+9) moving down, passes 2.5 to the right of pos rather than
        // through it.
        bottom = new Vector2(pos.x - 2.5f, pos.y - 9);
        right = new Vector2(pos.x + 9, pos.y - 2.5f);
        left = new Vector2(pos.x - 9, pos.y + 2.5f);

        e = lonePix.spawn(0, top, dir);
        e.setLinear(-Vector2.up * 3.5f, Vector2.zero);
        e.activate();

        e = lonePix.spawn(0, bottom, dir);
        e.setLinear(Vector2.up * 3.5f, Vector2.zero);
        e.activate();

        e = lonePix.spawn(0, right, dir);
        e.setLinear(-Vector2.right * 3.5f, Vector2.zero);
        e.activate();

        e = lonePix.spawn(0, left, dir);
        e.setLinear(Vector2.right * 3.5f, Vector2.zero);
        e.activate();

        //Third tier
        top = new Vector2(pos.x - 1.5f, pos.y - 9f);
        // Here top sits below pos at y-9 and moves up, so tier three crosses opposite to tier two.
        // It is offset 1.5, moves faster at 4.5, and gets dir scaled by 1.5.
        bottom = new Vector2(pos.x + 1.5f, pos.y + 9f);
        right = new Vector2(pos.x - 9f, pos.y + 1.5f);
        left = new Vector2(pos.x + 9f, pos.y - 1.5f);

        e = lonePix.spawn(3, top, dir * 1.5f);
        e.setLinear(Vector2.up * 4.5f, Vector2.zero);
        e.activate();

        e = lonePix.spawn(3, bottom, dir * 1.5f);
        e.setLinear(-Vector2.up * 4.5f, Vector2.zero);
        e.activate();

        e = lonePix.spawn(3, right, dir * 1.5f);
        e.setLinear(Vector2.right * 4.5f, Vector2.zero);
        e.activate();

        e = lonePix.spawn(3, left, dir * 1.5f);
        e.setLinear(-Vector2.right * 4.5f, Vector2.zero);
        e.activate();

        //Fourth tier
        top = new Vector2(pos.x - 0.5f, pos.y - 9f);
        // Tier four repeats tier three's layout with a 0.5 offset, speed 5.5 and unscaled dir.
        bottom = new Vector2(pos.x + 0.5f, pos.y + 9f);
        right = new Vector2(pos.x - 9f, pos.y + 0.5f);
        left = new Vector2(pos.x + 9f, pos.y - 0.5f);

        e = lonePix.spawn(3, top, dir);
        e.setLinear(Vector2.up * 5.5f, Vector2.zero);
        e.activate();

        e = lonePix.spawn(3, bottom, dir);
        e.setLinear(-Vector2.up * 5.5f, Vector2.zero);
        e.activate();

        e = lonePix.spawn(3, right, dir);
        e.setLinear(Vector2.right * 5.5f, Vector2.zero);
        e.activate();

        e = lonePix.spawn(3, left, dir);
        e.setLinear(-Vector2.right * 5.5f, Vector2.zero);
        // The last spawned enemy is activated here, like each of the other fifteen above.
        e.activate();

        // Ending here finishes the coroutine in one step, after all sixteen enemies exist.
        yield break;
    }

    static IEnumerator Cyvoro_bomb(Vector2 pos, Vector2 dir, int count, int move, int weapon)
    {
        //Parameters
        float bulletspeed = 1f;
        float bulletlife = 2f;

        // The random start angle turns the whole four-point pattern, so each call arrives from a
        // different orientation.
        float startAngle = Random.Range(0f, 360f);

        // The four points are getDir at the start angle and at offsets of 180, 90 and -90, each
        // scaled by 10.
        Vector2 top = Pixel.getDir(startAngle) * 10;
        Vector2 bottom = Pixel.getDir(startAngle - 180) * 10;
        Vector2 right = Pixel.getDir(startAngle - 90) * 10;
        Vector2 left = Pixel.getDir(startAngle + 90) * 10;

        Vector2[] spawnDir = new Vector2[] { top, bottom, right, left };
        // Each escort sits 0.25 from its spawn point along one of these axes.
        Vector2[] orbitalDir = new Vector2[] { Vector2.up, Vector2.down, Vector2.right, Vector2.left };

        for (int i = 0; i < spawnDir.Length; i++)
        {
            //Telegraph pixel
            Enemy e = lonePix.spawn(6, spawnDir[i], spawnDir[i], 1, 1);
            // The telegraph moves inward at 6, faster than the 4 of the shooter and escorts, so it
            // leads them along the same line.
            e.setLinear(-spawnDir[i].normalized * 6f, Vector2.zero);
            e.setBulSpdAll(0.25f);
            e.activate();

            //actual pixel
            e = lonePix.spawn(6, spawnDir[i], dir, move, weapon);
            e.setLinear(spawnDir[i].normalized * -4f, Vector2.zero);
            e.setMVs(new float[] { 2f, 2f, 0.5f });
            e.setFireRateAll(0.01f);
            e.setBulSpdAll(0f);
            //Each weapon has its lifespan set to 0.9
            for (int j = 0; j < 4; j++)
            {
                // Null weapon slots are skipped, so only weapons that exist get the 0.9 lifetime.
                if (e.weapons[j] != null)
                {
                    e.weapons[j].modelBullet.lifeTime = 0.9f;
                }
            }
            e.activate();

            //orbiting ones
            for (int j = 0; j < orbitalDir.Length; j++)
            {
                e = lonePix.spawn(4, spawnDir[i] + orbitalDir[j] * 0.25f, dir, move, weapon);
                // Escorts share the main pixel's velocity, so their 0.25 offset stays fixed while
                // moving.
                e.setLinear(spawnDir[i].normalized * -4f, Vector2.zero);
                e.setMVs(new float[] { 2f, 2f, 0.5f });
                e.setBulSpdAll(bulletspeed);
                // There is no null check here, so the weapon argument must fill slots 0 and 1.
                e.weapons[0].modelBullet.lifeTime = bulletlife;
                e.weapons[1].modelBullet.lifeTime = bulletlife;
                e.activate();
            }
        }
        // By this point each of the four points has six enemies, 24 in all.
        yield break;
    }
}
