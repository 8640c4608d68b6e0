/*
 * Spawns enemy formations as static coroutines, using lonePix.spawn for placement, setMVs for
 * movement values and weapon setters for fire rate, bullet speed and spawn angles, then calling
 * activate on each enemy. Most patterns place every enemy on their first step and end at once;
 * only tutCurtain and tunblocker wait between spawns. The tutorial patterns share the static
 * counter numpixCol and the flag collectedallpix through tutgraycheck. tutCurtain depends on
 * CreateShoulderIcons building each icon's child sprite, because FadeLBRB reads it.
 * messedwiththewrongpixlebitch waits for a watched enemy to end, then may call pix.placePattern to
 * start a further pattern at a random edge point.
 */
using UnityEngine;
using System.Collections;

public partial class A_Waves : MonoBehaviour {

    /// <summary>
    /// Builds ten enemies on alternating sides, each facing the opposite side. With i even, dir is
    /// -1, so the enemy starts at -(xBound+0.4) and its first two movement values aim at pos.x +
    /// 0.4 = -xBound, just inside the edge. Rows step down by 1.5 from y = 6, so i = 9 lands at y =
    /// -7.5.
    /// </summary>
    static IEnumerator caltavel_tutBullets() {
        Enemy[] e = new Enemy[10];
        for(int i = 0; i < 10; i++) {
            int dir = (i % 2 == 0) ? -1 : 1;
            Vector2 pos = new Vector2((DungeonMaster.xBound + 0.4f) * dir, 6f - i * 1.5f);
            e[i] = lonePix.spawn(6, pos, -dir * Vector2.right, 5, 1);
            e[i].setMVs(new float[] { pos.x - dir * 0.4f, pos.y, 5f, 4f, 1f});
            e[i].setFireRateAll(0.5f);
            e[i].setBulSpdAll(3f);
            // The side index comes from the same facing vector the enemy was spawned with, so the
            // spawner settings and bullet lifetime go to the weapon that actually fires toward the
            // far side.
            int side = Pixel.getSide(-dir * Vector2.right);
            e[i].weapons[side].setSpawnerProps(0f, 0f, Pixel.getAngle(-dir * Vector2.right), 1.2f, 1f, 4f, 0.25f);
            e[i].weapons[side].modelBullet.lifeTime = 7f;
            e[i].activate();
            e[i].setOnScreen();
            e[i].p.noCollection = true;
        }
        // Everything is spawned on the first step, so the coroutine ends immediately.
        yield break;
    }

    /// <summary>
    /// Places a 5 by 3 grid of 15 enemies just above the top bound, 0.23 apart. The grid's left
    /// column sits at a random x that stays at least 3 units inside each side bound.
    /// </summary>
    static IEnumerator caltavel_tutShields() {
        Vector2 rSpawn = new Vector2(Random.Range(-DungeonMaster.xBound + 3f, DungeonMaster.xBound - 3f), DungeonMaster.yBound + 1f);
        int w = 5;
        int h = 3;
        float d = 0.23f;
        for(int i = 0; i < w; i++) {
            float tX = rSpawn.x + i * d;
            for(int j = 0; j < h; j++) {
                float tY = rSpawn.y + j * d;
                Enemy e = lonePix.spawn(1, new Vector2(tX, tY), Vector2.down, 1);
                e.setLinear(Vector2.down, Vector2.up * 0.05f);
                e.activate();
                // Each grid enemy gets its own watcher with total 15, so collectedallpix is set
                // once 15 watchers have counted into the shared numpixCol.
                wm.StartCoroutine(caltavel_tutgraycheck(e, w * h));
            }
        }
        yield break;
    }

    static IEnumerator caltavel_tutCurtain() {
        GameObject lb = CreateShoulderIcons();
        GameObject rb = CreateShoulderIcons(false);
        wm.StartCoroutine(FadeLBRB(lb, rb));
        // Directions 0 and 1 are the bottom and top edges and 2 and 3 the left and right edges.
        // Three random pair swaps reorder them, and a swap may pick the same index twice.
        int[] dirs = { 0, 1, 2, 3 };
        for(int i = 0; i < 3; i++) {
            int r1 = Random.Range(0, 4);
            int r2 = Random.Range(0, 4);
            int temp = dirs[r1];
            dirs[r1] = dirs[r2];
            dirs[r2] = temp;
        }

        for(int i = 0; i < 4; i++) {
            // At 0.25 spacing, eight enemies per unit cover twice the bound. For example, a yBound
            // of 5 gives 40 enemies with y running from 5 down to -4.75.
            float total = (dirs[i] > 1) ? DungeonMaster.yBound * 8 : DungeonMaster.xBound * 8;
            for (int j = 0; j < total; j++) {
                // An even direction gives dir -1, which puts the line on the negative side, and
                // each enemy shoots toward the opposite edge through -dir.
                int dir = (dirs[i] % 2 == 0) ? -1 : 1;
                Vector2 pos;
                if (dirs[i] > 1) {
                    pos = new Vector2((DungeonMaster.xBound + 0.4f) * dir, DungeonMaster.yBound - j * 0.25f);
                } else {
                    pos = new Vector2(DungeonMaster.xBound - j * 0.25f, (DungeonMaster.yBound + 0.4f) * dir);
                }
                Vector2 shootDir = dirs[i] > 1 ? Vector2.right * -dir : Vector2.up * -dir;
                Enemy e = lonePix.spawn(6, pos, shootDir, 5, 1);
                // Each enemy moves 0.4 inward along the axis at right angles to its line, and
                // keeps its position along the line.
                e.setMVs(new float[] {pos.x - (dirs[i] > 1 ? (dir*0.4f) : 0), pos.y - (dirs[i] > 1 ? 0 : (dir*0.4f)), 5f, 0.5f, 1f});
                e.setFireRateAll(0.5f);
                e.setBulSpdAll(4f);
                e.weapons[Pixel.getSide(shootDir)].modelBullet.lifeTime = 7f;
                e.activate();
                e.p.noCollection = true;
            }
            yield return new WaitForSeconds(dirs[i] > 1 ? 4f : 2.75f);
        }

        wm.StartCoroutine(FadeLBRB(lb, rb, true));
    }

    /// <summary>
    /// Builds an invisible sprite on the UI layer at x = -4 (left) or x = 4 (right). With a
    /// controller it is a single sprite at y = 0. Otherwise it is a sprite at y = 2 with a second,
    /// also transparent, sprite as child 0, placed 4 units below it.
    /// </summary>
    static GameObject CreateShoulderIcons(bool lb = true) {
        if (lb) {
            GameObject lbi = new GameObject("lbIcon", typeof(SpriteRenderer));
            if (DungeonMaster.dm.ControllerConnected()) {
                lbi.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("lb");
            } else {
                lbi.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("kzo");
                GameObject lbi2 = new GameObject("lb2", typeof(SpriteRenderer));
                lbi2.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("kl");
                lbi2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                lbi2.transform.parent = lbi.transform;
                lbi2.transform.localPosition = new Vector2(0, -4);
                lbi2.layer = LayerMask.NameToLayer("UI");
            }
            lbi.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            lbi.transform.position = new Vector2(-4, DungeonMaster.dm.ControllerConnected() ? 0 : 2);
            lbi.layer = LayerMask.NameToLayer("UI");
            return lbi;
        } else {
            GameObject rbi = new GameObject("rbIcon", typeof(SpriteRenderer));
            if (DungeonMaster.dm.ControllerConnected()) {
                rbi.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("rb");
            } else {
                rbi.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("kxo");
                GameObject rbi2 = new GameObject("rb2", typeof(SpriteRenderer));
                rbi2.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("kr");
                rbi2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                rbi2.transform.parent = rbi.transform;
                rbi2.transform.localPosition = new Vector2(0, -4);
                rbi2.layer = LayerMask.NameToLayer("UI");
            }
            rbi.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            rbi.transform.position = new Vector2(4, DungeonMaster.dm.ControllerConnected() ? 0 : 2);
            rbi.layer = LayerMask.NameToLayer("UI");
            return rbi;
        }
    }

    /// <summary>
    /// Fades both icons linearly over one second of unscaled time, so time scale does not slow it,
    /// with alpha running between 0 and 0.25. For example, 0.5 s into a fade in gives alpha 0.125.
    /// Without a controller it also fades child 0, which CreateShoulderIcons must have created.
    /// </summary>
    static IEnumerator FadeLBRB(GameObject lb, GameObject rb, bool fadeOut = false) {
        float fadeTime = 1f;
        float s = Time.unscaledTime;
        Color c = Color.white;
        float maxA = 0.25f;
        c.a = (fadeOut) ? maxA : 0;
        while(Time.unscaledTime - s < fadeTime) {
            if (fadeOut) {
                c.a = maxA - (Time.unscaledTime - s) / fadeTime * maxA;
            } else {
                c.a = (Time.unscaledTime - s) / fadeTime * maxA;
            }
            lb.GetComponent<SpriteRenderer>().color = c;
            rb.GetComponent<SpriteRenderer>().color = c;
            if (!DungeonMaster.dm.ControllerConnected()) {
                lb.transform.GetChild(0).GetComponent<SpriteRenderer>().color = c;
                rb.transform.GetChild(0).GetComponent<SpriteRenderer>().color = c;
            }
            yield return null;
        }
        // A fade out destroys both icons, and Unity removes their child sprites with them. A fade
        // in sets the final alpha to exactly 0.25, because the last frame of the loop can stop
        // short of it.
        if (fadeOut) {
            Destroy(lb); Destroy(rb);
        } else {
            c.a = maxA;
            lb.GetComponent<SpriteRenderer>().color = c;
            rb.GetComponent<SpriteRenderer>().color = c;
            if (!DungeonMaster.dm.ControllerConnected()) {
                lb.transform.GetChild(0).GetComponent<SpriteRenderer>().color = c;
                rb.transform.GetChild(0).GetComponent<SpriteRenderer>().color = c;
            }
        }
    }

    /// <summary>
    /// Polls once per frame until the enemy turns friendly or stops being active. Either outcome
    /// adds one to the shared numpixCol, and collectedallpix is set once the count reaches total.
    /// </summary>
    static IEnumerator caltavel_tutgraycheck(Enemy e, int total = 8) {
        while(!e.friend && e.isActive) {
            yield return null;
        }
        numpixCol++;
        if(numpixCol >= total) {
            collectedallpix = true;
        }
    }

    /// <summary>
    /// Spawns four enemies in a row at right angles to dir, since perp is dir turned 90 degrees,
    /// with offsets -1.5, -0.5, 0.5 and 1.5. The two inner ones (i = 1, 2) use type 6 and the given
    /// weapon. The outer two (i = 0, 3) use type 1 and weapon 7.
    /// </summary>
    static IEnumerator caltavel_escort (Vector2 pos, Vector2 dir, int move, int weap) {
        Vector2 perp = new Vector2(-dir.y, dir.x);
        for(int i = 0; i < 4; i++) {
            Enemy e;
            if(i <= 2 && i != 0) {
                e = lonePix.spawn(6, pos + perp * (i - 1.5f), dir, move, weap);
                e.activate();
            }
            else {
                e = lonePix.spawn(1, pos + perp * (i - 1.5f), dir, move, 7);
                e.activate();
            }
        }
        yield break;
    }

    /// <summary>
    /// Spawns a single enemy that always faces right, whatever dir is.
    /// </summary>
    static IEnumerator caltavel_deathdisks (Vector2 pos, Vector2 dir) {
        Enemy e = lonePix.spawn(6, pos, Vector2.right, 1, 451, 1f);
        e.activate();
        yield break;
    }

    /// <summary>
    /// For weapon 144, the forward weapon's fire rate depends on wm.difficult: 0 to 2 gives 1, 3 to
    /// 4 gives 0.75 and 5 to 6 gives 0.5. Any other value only logs a message and keeps the
    /// weapon's own rate.
    /// </summary>
    static IEnumerator caltavel_gonnagetyou(Vector2 pos, Vector2 dir, int weap) {
        int forwardside = Pixel.getSide(dir);
        Enemy e = lonePix.spawn(6, pos, dir, 113, weap);
        e.setMVs(new float[] {3f, 4f, 3f});
        if(weap == 144) {
            switch (wm.difficult) {
            case 0:
            case 1:
            case 2:
                e.getWeapon(forwardside).fireRate = 1f;
                break;
            case 3:
            case 4:
                e.getWeapon(forwardside).fireRate = 0.75f;
                break;
            case 5:
            case 6:
                e.getWeapon(forwardside).fireRate = 0.5f;
                break;
            default:
                Debug.Log ("no idea");
                break;
            }
        }
        e.activate();

        // Mode 1 makes the watcher place pattern 165 if this enemy turns friendly.
        wm.StartCoroutine(caltavel_messedwiththewrongpixlebitch(e,1));

        yield break;
    }

    /// <summary>
    /// Always uses movement 113, so the move argument has no effect. Mode 0 makes the watcher place
    /// pattern 166 if the enemy turns friendly.
    /// </summary>
    static IEnumerator caltavel_shouldntCollectthis(Vector2 pos, Vector2 dir, int move, int weap) {
        Enemy e = lonePix.spawn(0, pos, dir, 113, weap);
        e.setMVs(new float[] {3f, 4f, 3f});
        e.activate();

        wm.StartCoroutine(caltavel_messedwiththewrongpixlebitch(e,0));

        yield break;
    }

    /// <summary>
    /// Waits until the enemy is inactive or friendly. Nothing follows unless it ended friendly.
    /// </summary>
    static IEnumerator caltavel_messedwiththewrongpixlebitch (Enemy e, int b) {

        while (e.isActive && !e.friend) {
            yield return null;
        }
        if(b == 0) {
            if (e.friend) {
                // The integer Random.Range excludes its upper end. Side 0 gives x = 9 with y from
                // -6 to 6, side 1 gives x = -9, side 2 gives y = 6 with x from -9 to 9, and side 3
                // gives y = -6.
                int randomside = Random.Range (0, 4);
                int randomx;
                int randomy;
                if (randomside == 0) {
                    randomx = 9;
                    randomy = Random.Range (-6, 7);
                } else if (randomside == 1) {
                    randomx = -9;
                    randomy = Random.Range (-6, 7);
                } else if (randomside == 2) {
                    randomy = 6;
                    randomx = Random.Range (-9, 10);
                } else {
                    randomy = -6;
                    randomx = Random.Range (-9, 10);
                }
                Vector2 randompos = new Vector2 (randomx, randomy);
                // Mode 0 places pattern 166 with weapon 144, facing right.
                pix.placePattern (166, randompos, Vector2.right, 144);
            }
        } else {
            if(e.friend) {
                Debug.Log ("send a gray in?");
                int randomside = Random.Range (0, 4);
                int randomx;
                int randomy;
                if (randomside == 0) {
                    randomx = 9;
                    randomy = Random.Range (-6, 7);
                } else if (randomside == 1) {
                    randomx = -9;
                    randomy = Random.Range (-6, 7);
                } else if (randomside == 2) {
                    randomy = 6;
                    randomx = Random.Range (-9, 10);
                } else {
                    randomy = -6;
                    randomx = Random.Range (-9, 10);
                }
                Vector2 randompos = new Vector2 (randomx, randomy);
                // Any nonzero mode places pattern 165 with the same edge choice and weapon.
                pix.placePattern (165, randompos, Vector2.right, 144);
            }
        }
        yield break;
    }


    /// <summary>
    /// Uses the same difficulty-scaled setup as gonnagetyou but starts no watcher, so nothing
    /// follows the enemy.
    /// </summary>
    static IEnumerator caltavel_differentWeap (Vector2 pos, Vector2 dir, int weap) {
        int forwardside = Pixel.getSide(dir);
        Enemy e = lonePix.spawn(6, pos, dir, 113, weap);
        e.setMVs(new float[] {3f, 4f, 3f});
        if(weap == 144) {
            switch (wm.difficult) {
            case 0:
            case 1:
            case 2:
                e.getWeapon(forwardside).fireRate = 1f;
                break;
            case 3:
            case 4:
                e.getWeapon(forwardside).fireRate = 0.75f;
                break;
            case 5:
            case 6:
                e.getWeapon(forwardside).fireRate = 0.5f;
                break;
            default:
                Debug.Log ("no idea");
                break;
            }
        }
        e.activate();


        yield break;
    }

    /// <summary>
    /// Sends a group to a shared random end point, roughly within ±6.5 by ±5.5. The centre enemy
    /// rot uses type 1 or 2, since the integer range excludes 3. The move argument is not used.
    /// </summary>
    static IEnumerator caltavel_areclose(Vector2 pos, Vector2 dir, int move, int weap) {
        Vector2 endpos = new Vector2(Random.Range(-6.5f,6.6f), Random.Range(-5.5f,5.6f));
        Enemy rot = lonePix.spawn(Random.Range(1,3), pos, dir, 5);
        rot.setMVs(new float[] {endpos.x,endpos.y , 3f, 6f, 0f});
        rot.activate();
        Vector2 newpos = new Vector2(pos.x + 0.5f, pos.y); // from right
        // Four armed enemies sit 0.5 units from the centre in a cross. Each end point carries the
        // same offset, so the cross keeps its shape on arrival.
        Enemy e = lonePix.spawn(6, newpos, dir, 5, weap);
        e.setMVs(new float[] {endpos.x + 0.5f, endpos.y , 3f, 6f, 0f});
        e.activate();

        newpos = new Vector2(pos.x - 0.5f, pos.y); // from left
        e = lonePix.spawn(6, newpos, dir, 5, weap);
        e.setMVs(new float[] {endpos.x - 0.5f, endpos.y , 3f, 6f, 0f});
        e.activate();

        newpos = new Vector2(pos.x, pos.y + 0.5f); // from up
        e = lonePix.spawn(6, newpos, dir, 5, weap);
        e.setMVs(new float[] {endpos.x, endpos.y + 0.5f , 3f, 6f, 0f});
        e.activate();

        newpos = new Vector2(pos.x, pos.y - 0.5f); // from down
        e = lonePix.spawn(6, newpos, dir, 5, weap);
        e.setMVs(new float[] {endpos.x, endpos.y - 0.5f , 3f, 6f, 0f});
        e.activate();

        newpos = new Vector2(pos.x + 1f, pos.y); // from right
        // Four more enemies, one unit out, use movement 7 with rot as their target enemy.
        e = lonePix.spawn(0, newpos, dir, 7);
        e.setMVs(new float[] {2f, 25f, 0f, 3f});
        e.targetEnemy = rot;
        e.activate();

        newpos = new Vector2(pos.x - 1f, pos.y); // from left
        e = lonePix.spawn(0, newpos, dir, 7);
        e.setMVs(new float[] {2f, 25f, 0f, 3f});
        e.targetEnemy = rot;
        e.activate();

        newpos = new Vector2(pos.x, pos.y + 1f); // from up
        e = lonePix.spawn(0, newpos, dir, 7);
        e.setMVs(new float[] {2f, 25f, 0f, 3f});
        e.targetEnemy = rot;
        e.activate();

        newpos = new Vector2(pos.x, pos.y - 1f); // from down
        e = lonePix.spawn(0, newpos, dir, 7);
        e.setMVs(new float[] {2f, 25f, 0f, 3f});
        e.targetEnemy = rot;
        e.activate();
        yield break;

    }

    /// <summary>
    /// Passes dir's own components as the first two movement values for movement 18.
    /// </summary>
    static IEnumerator caltavel_bouncered(Vector2 pos, Vector2 dir, int move, int weap) {
        Enemy e = lonePix.spawn(6, pos, dir, 18, weap);
        e.setMVs(new float[] { dir.x, dir.y, 4f, 6f });
        e.activate();
        yield break;
 
    }

    static IEnumerator caltavel_beatpat(Vector2 pos, Vector2 dir, int move, int weap) {
        Enemy e = lonePix.spawn(6, pos, dir, move, weap);
        for (int i = 0; i < 5; i++) {
            if (e.getWeapon (i) != null) {
                // Ties fire rate to the tempo. At 120 bpm the rate is 1, and at 150 bpm it is
                // 1.25. Weapon slots 0 to 4 are checked for null before use.
                e.getWeapon (i).fireRate = DungeonMaster.dm.bpm / 120f;
                Debug.Log (e.getWeapon (i).fireRate);
            }
        }
        e.activate();

        yield break;
    }

    static IEnumerator caltavel_layem(Vector2 pos, Vector2 dir, int move, int weap) {

        int forwardside = Pixel.getSide (dir);
        Enemy rot = lonePix.spawn(6, pos, dir, 1, weap, 1);
        // Weapon 139 gets rate 1.5 and bullet speed 4 on slot 4 and on the forward slot. When the
        // forward side is slot 4, the same weapon is set twice.
        if(weap == 139) {
            rot.weapons [4].setFireRate (1.5f);
            rot.weapons [forwardside].setFireRate (1.5f);
            rot.weapons [4].setBulletSpeed (4f);
            rot.weapons [forwardside].setBulletSpeed (4f);
        }
        rot.activate();

        Vector2 newpos = new Vector2(pos.x + 0.3f, pos.y); // from right
        // Four unarmed enemies start 0.3 units from rot, use movement 7 and have rot as their
        // target.
        Enemy e = lonePix.spawn(0, newpos, dir, 7);
        e.setMVs(new float[] { 0.5f, 25f, 0f, 1f});
        e.targetEnemy = rot;
        e.activate();

        newpos = new Vector2(pos.x - 0.3f, pos.y); // from left
        e = lonePix.spawn(0, newpos, dir, 7);
        e.setMVs(new float[] { 0.5f, 25f, 0f, 1f});
        e.targetEnemy = rot;
        e.activate();

        newpos = new Vector2(pos.x, pos.y + 0.3f); // from up
        e = lonePix.spawn(0, newpos, dir, 7);
        e.setMVs(new float[] { 0.5f, 25f, 0f, 1f});
        e.targetEnemy = rot;
        e.activate();

        newpos = new Vector2(pos.x, pos.y - 0.3f); // from down
        e = lonePix.spawn(0, newpos, dir, 7);
        e.setMVs(new float[] { 0.5f, 25f, 0f, 1f});
        e.targetEnemy = rot;
        e.activate();
        yield break;

    }

    static IEnumerator caltavel_randomeplace (Vector2 pos, Vector2 dir) {
        // Repeated entries weight the weapon roll. There are 52 entries, so weapon 8 (ten copies)
        // comes up with probability 10/52 and weapon 118 with 3/52.
        int[] list = new int[] {118,118,118,5,6,6,6,8,8,8,8,8,13,13,100,100,101,101,102,102,103,103,104,104,111,111,117,117,6,6,6,8,8,8,8,8,13,13,100,100,101,101,102,102,103,103,104,104,111,111,117,117};
        int rand = Random.Range(0,list.Length);
        float x = Random.Range(-6f, 6f);
        float y = Random.Range(-5f, 5f);
        Enemy e = lonePix.spawn(6, pos, dir, 104, list[rand]);
        e.setMVs(new float[] { x, y, 3.5f, 5f, 1f});
        if (list[rand] == 118) {
            e.setFireRateAll (2f);
        }
        e.activate();
        rand = Random.Range (0, list.Length);
        // The second enemy mirrors the first through the origin, in both start and target, and
        // rolls its weapon on its own.
        e = lonePix.spawn (6, -pos, dir, 104, list [rand]);
        e.setMVs (new float[] { -x, -y, 3.5f, 5f, 1f });
        if (list [rand] == 118) {
            e.setFireRateAll (2f);
        }
        e.activate ();
        yield break;
    }

    static IEnumerator caltavel_Tester(Vector2 pos, Vector2 dir, int count, int move, int weap) {
        // Passes count as an extra argument to the six-argument spawn overload.
        Enemy e = lonePix.spawn(6, pos, dir, count, move, weap);
        e.activate();
        yield break;
    }

    /// <summary>
    /// A centre enemy of type 1 to 4 plus four armed enemies at the diagonal corners ±0.5. The
    /// count argument is not used.
    /// </summary>
    static IEnumerator caltavel_hspecialEx(Vector2 pos, Vector2 dir, int count, int move, int weap) {
        Enemy e = lonePix.spawn(Random.Range(1,5), pos, dir, move, weap);
        e.setMVs(new float[] { 0.75f, 2f, 1f});
        e.activate();

        e = lonePix.spawn(6, new Vector2(pos.x + 0.5f, pos.y + 0.5f), dir, move, weap);
        e.setMVs(new float[] { 0.75f, 2f, 1f});
        e.setFireRateAll(1.075f);
        e.setBulSpdAll(4.5f);
        for(int i = 0; i < 4; i++) {
            if(e.weapons[i] != null) {
                // Each existing weapon in slots 0 to 3 gets its own random whole-number angles
                // from 0 to 179 in the spawner settings, so the corners fire differently from one
                // another.
                e.weapons[i].setSpawnerProps(Random.Range(0,180), 0f, Random.Range(0,180) , 2f, 2f, 10f, 0.25f);
            }
        }
        e.activate();
        e = lonePix.spawn(6, new Vector2(pos.x - 0.5f, pos.y - 0.5f), dir, move, weap);
        e.setMVs(new float[] { 0.75f, 2f, 1f});
        e.setFireRateAll(1.075f);
        e.setBulSpdAll(4.5f);
        for(int i = 0; i < 4; i++) {
            if(e.weapons[i] != null) {
                e.weapons[i].setSpawnerProps(Random.Range(0,180), 0f, Random.Range(0,180) , 2f, 2f, 10f, 0.25f);
            }
        }
        e.activate();
        e = lonePix.spawn(6, new Vector2(pos.x + 0.5f, pos.y - 0.5f), dir, move, weap);
        e.setMVs(new float[] { 0.75f, 2f, 1f});
        e.setFireRateAll(1.075f);
        e.setBulSpdAll(4.5f);
        for(int i = 0; i < 4; i++) {
            if(e.weapons[i] != null) {
                e.weapons[i].setSpawnerProps(Random.Range(0,180), 0f, Random.Range(0,180) , 2f, 2f, 10f, 0.25f);
            }
        }
        e.activate();
        e = lonePix.spawn(6, new Vector2(pos.x - 0.5f, pos.y + 0.5f), dir, move, weap);
        e.setMVs(new float[] { 0.75f, 2f, 1f});
        e.setFireRateAll(1.075f);
        e.setBulSpdAll(4.5f);
        for(int i = 0; i < 4; i++) {
            if(e.weapons[i] != null) {
                e.weapons[i].setSpawnerProps(Random.Range(0,180), 0f, Random.Range(0,180) , 2f, 2f, 10f, 0.25f);
            }
        }
        e.activate();
        yield break;
    }

    /// <summary>
    /// One enemy of type 0 with movement 4 and a single movement value of 3.
    /// </summary>
    static IEnumerator caltavel_ezmode(Vector2 pos, Vector2 dir) {
        Enemy p = lonePix.spawn(0, pos, dir, 4);
        p.setMVs(new float[] { 3f });
        p.activate();
        yield break;
    }

    static IEnumerator caltavel_tunblocker (Vector2 pos, Vector2 dir, float lr) {
        // End points start one unit inside the left bound (or the right bound when lr is 1) and
        // half a unit below the bottom.
        Vector2 endpos = new Vector2(-DungeonMaster.xBound + 1f, -DungeonMaster.yBound - 0.5f);
        if(lr == 1f) { // right case
            endpos = new Vector2(DungeonMaster.xBound - 1f, -DungeonMaster.yBound - 0.5f);
        }
        // Spawns 37 enemies 0.05 s apart, about 1.85 s in all. Start and end points both rise 0.3
        // per step, so the column climbs 10.8 units.
        for(int i = 0; i < 37; i++) {
            Enemy e = lonePix.spawn(7, pos, dir, 5);
            e.setMVs(new float[] {endpos.x, endpos.y, 3f, 16f, 1f});
            e.activate();
            endpos = new Vector2(endpos.x, endpos.y + 0.3f);
            pos = new Vector2(pos.x, pos.y + 0.3f);
            yield return new WaitForSeconds(0.05f);
        }
        yield break;
    }

    /// <summary>
    /// Two enemies with weapon 107 mirror each other across the x axis. The second starts at
    /// (pos.x, -pos.y) and negates every y offset. side sets weapon 0's spawn angle to 0, or to 180
    /// when lr is 1.
    /// </summary>
    static IEnumerator caltavel_tunmaker(Vector2 pos, Vector2 dir, float lr) {
        Vector2 negy = new Vector2(pos.x, -pos.y);
        Vector2 op = new Vector2(pos.x, 1.5f); // offset pixel start
        float[] sp = new float[5];
        float side = 0f; // side variable
        if(lr == 1f) { // right side wave
            side = 180f;
        }

        for(int i = 0; i < 5; i++) {
            // Random y values stay at least one unit inside the vertical bounds.
            sp[i] = Random.Range(-DungeonMaster.yBound + 1f, DungeonMaster.yBound - 1f);
        }
        Enemy e = lonePix.spawn(6, pos, dir, 11, 107);
        e.weapons[0].setSpawnerProps(0f,0f, side, 0.05f, 1f, 1f, 0.2f);
        e.setFireRateAll(0.05f);
        e.setBulSpdAll(6f);

        // After two leading values and the start point, the waypoints run down the column x =
        // pos.x, at 1.5 and then at sp[1] to sp[4], each plus 1.5.
        e.setMVs(new float[] {5f, 1.5f,pos.x, pos.y, op.x , 0f + op.y, op.x, sp[1] + op.y, op.x, sp[2] + op.y, op.x, sp[3] + op.y, op.x, sp[4] + op.y} );
        e.activate();
        e = lonePix.spawn(6, negy, dir, 11, 107);
        e.weapons[0].setSpawnerProps(0f,0f, side, 0.05f, 1f, 1f, 0.2f);
        e.setFireRateAll(0.05f);
        e.setBulSpdAll(6f);

        e.setMVs(new float[] {5f, 1.5f,negy.x, negy.y, op.x , 0f - op.y, op.x, sp[1] - op.y, op.x, sp[2] - op.y, op.x, sp[3] - op.y, op.x, sp[4] - op.y} );
        e.activate();

        yield break;
    }
}
