/*
 * Coroutines for two boss encounters: a boss that draws players and enemies toward itself, and a
 * radar boss with two patrolling laser enemies and a stream of shooters. Each method is a static
 * IEnumerator, so a MonoBehaviour must start it with StartCoroutine, and it stops with that host.
 * The loops poll the shared static managers dm and wm and enemy state, each frame or after fixed
 * waits. Most loops end when the enemy gains a parent box, stops being active, the boss runs out
 * of pals, or a boss pixel is marked fated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

public partial class G_Waves : MonoBehaviour {
    /// <summary>
    /// Every 0.1 s, while e is active and its box has no parent, weapons[4] is switched off again.
    /// Once the box is parented, it fires once, but only if e is still active and friendly. e must
    /// have at least five weapons.
    /// </summary>
    static IEnumerator weaponsHole(Enemy e) {
        while (e.isActive && e.box.parent == null) {
            e.weapons[4].deactivate();
            yield return new WaitForSeconds(0.1f);
        }
        if (e.isActive && e.friend)
            e.weapons[4].fire();
        yield return new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// Three tiers by the player's maxShipSize: above 25 sets stats 3, above 50 sets 4, above 150
    /// sets 6. A player of size 200 passes all three tiers in turn, so the pixels end at 6. Each
    /// tier takes 81 frames.
    /// </summary>
    static IEnumerator adjustBlackholeDifficulty(Enemy hole) {
        //T1-1
        if (dm.getPlayer() != null && dm.getPlayer().maxShipSize > 25) {
            // a and b both run from 1 to 9 and are mirrored into all four quadrants, so pixels
            // with an ID of 0 on either axis are never changed.
            int a = 1;
            while (a < 10) {
                int b = 1;
                while (b < 10) {
                    yield return null;
                    // The lookup can return null where the hole's shape has no pixel at that ID,
                    // so each corner is checked before use.
                    if (hole.p.getPixelAtID(a, b) != null)
                        hole.p.getPixelAtID(a, b).me.setStats(3);
                    if (hole.p.getPixelAtID(a,-b) != null)
                        hole.p.getPixelAtID(a, -b).me.setStats(3);
                    if (hole.p.getPixelAtID(-a, b) != null)
                        hole.p.getPixelAtID(-a,b).me.setStats(3);
                    if (hole.p.getPixelAtID(-a,-b) != null)
                        hole.p.getPixelAtID(-a,-b).me.setStats(3);
                    b++;
                }
                a++;
            }
        }
        //T2-1
        if (dm.getPlayer() != null && dm.getPlayer().maxShipSize > 50) {
            int a = 1;
            while (a < 10) {
                int b = 1;
                while (b < 10) {
                    yield return null;
                    if (hole.p.getPixelAtID(a, b) != null)
                        hole.p.getPixelAtID(a, b).me.setStats(4);
                    if (hole.p.getPixelAtID(a, -b) != null)
                        hole.p.getPixelAtID(a, -b).me.setStats(4);
                    if (hole.p.getPixelAtID(-a, b) != null)
                        hole.p.getPixelAtID(-a, b).me.setStats(4);
                    if (hole.p.getPixelAtID(-a, -b) != null)
                        hole.p.getPixelAtID(-a, -b).me.setStats(4);
                    b++;
                }
                a++;
            }
        }

        //T3-1 
        if (dm.getPlayer() != null && dm.getPlayer().maxShipSize > 150) {
            int a = 1;
            while (a < 10) {
                int b = 1;
                while (b < 10) {
                    yield return null;
                    if (hole.p.getPixelAtID(a, b) != null)
                        hole.p.getPixelAtID(a, b).me.setStats(6);
                    if (hole.p.getPixelAtID(a, -b) != null)
                        hole.p.getPixelAtID(a, -b).me.setStats(6);
                    if (hole.p.getPixelAtID(-a, b) != null)
                        hole.p.getPixelAtID(-a, b).me.setStats(6);
                    if (hole.p.getPixelAtID(-a, -b) != null)
                        hole.p.getPixelAtID(-a, -b).me.setStats(6);
                    b++;
                }
                a++;
            }
        }
        yield return null;
    }
    /// <summary>
    /// If the boss is already moving at 0.1 or faster, no frame is waited and e dies during
    /// StartCoroutine itself.
    /// </summary>
    static IEnumerator disableHoleWeapon(Enemy e, Enemy boss) {
        while (boss.getV().magnitude < 0.1f)
            yield return null;
        e.die();
    }

    /// <summary>
    /// Every 0.2 s, while e is unparented and the boss still has pals, e is handed a third of its
    /// current velocity plus a vector of length 5 toward the boss.
    /// </summary>
    static IEnumerator moveToHole(Enemy e,Enemy boss) {
        while (e.box.parent == null && boss.p.getmyPals() > 0) {
            yield return new WaitForSeconds(0.2f);
            // Only x and y of the normalized direction are kept, so any z offset is dropped.
            e.setLinear(e.getV() / 3f, 5 * new Vector2((boss.box.globalPos - e.box.globalPos).normalized.x, (boss.box.globalPos - e.box.globalPos).normalized.y));
        }
        yield return new WaitForSeconds(0.2f);
    }
    
    /// <summary>
    /// Each frame, every player gets a force of 2.85 toward the boss, until no bosses remain or the
    /// boss has no pals left.
    /// </summary>
    static IEnumerator moveToHolePlayer(Enemy boss) {
        while (wm.bossCount > 0 && boss.p.getmyPals() > 0) {
           for(int i = 0; i < dm.numOfPlayers(); i++) {
              dm.players[i].addForce((boss.box.globalPos - dm.players[i].e.box.globalPos).normalized * 2.85f);
           }
            yield return null;

        }
        
        
    }

    static IEnumerator Radar(Vector2 pos, Vector2 dir, int x, int y, float time) {
        Enemy radar;
        // Random.Range with int bounds excludes the upper bound, so temp is 0 or 1 and the core
        // spawns at x = +10 or x = -10.
        int temp = Random.Range(0, 2);
        if (temp == 0)
            radar = lonePix.spawn(5, new Vector2(10, 0),new Vector2(0,0), 0, 0);
        else
            radar = lonePix.spawn(5, new Vector2(-10, 0), new Vector2(0, 0), 0, 0); ;
        // A 7 by 7 layout, passed with the radar's pixel to spawnBoss to build the boss body
        // around the core.
        Vector2[][] offset = new Vector2[][]{ new Vector2[]{new Vector2(-1, 0), new Vector2(-1, 0), new Vector2(1, 7), new Vector2(1, 0), new Vector2(1, 7), new Vector2(-1, 0), new Vector2(-1, 0)},
            new Vector2[]{new Vector2(-1, 0), new Vector2(-1, 0), new Vector2(-1, 0), new Vector2(6, 0), new Vector2(-1, 0), new Vector2(-1, 0), new Vector2(-1, 0)},
            new Vector2[]{new Vector2(1, 7), new Vector2(-1, 0), new Vector2(-1, 0), new Vector2(1, 0), new Vector2(-1, 0), new Vector2(-1, 0), new Vector2(1, 7)},
            new Vector2[]{new Vector2(1, 0), new Vector2(6, 0), new Vector2(1, 0), new Vector2(-2, 7), new Vector2(1, 0), new Vector2(6, 0), new Vector2(1, 0)},
            new Vector2[]{new Vector2(1, 7), new Vector2(-1, 0), new Vector2(-1, 0), new Vector2(1, 0), new Vector2(-1, 0), new Vector2(-1, 0), new Vector2(1, 7)},
            new Vector2[]{new Vector2(-1, 0), new Vector2(-1, 0), new Vector2(-1, 0), new Vector2(6, 0), new Vector2(-1, 0), new Vector2(-1, 0), new Vector2(-1, 0)},
            new Vector2[]{new Vector2(-1, 0), new Vector2(-1, 0), new Vector2(1, 7), new Vector2(1, 0), new Vector2(1, 7), new Vector2(-1, 0), new Vector2(-1, 0)}
         };
        pix.spawnBoss(pos, new Vector2(0, 0), offset, radar.p, 100);
        radar.activate();
        // The first laser starts at (9.5, 0), with side weapons at 0 and 180 degrees.
        // laserMoveTohlr makes it patrol horizontally.
        Enemy en = lonePix.spawn(1, new Vector2(9.5f, 0), new Vector2(0, 0), 0, 812);
        en.setTargetEnemy(radar);
        en.setMVs(new float[] { 2.5f, 100, 0, 1});
        en.p.noCollection = true;
        Spawner w2 = en.weapons[2];
        Spawner w3 = en.weapons[1];
        Spawner w4 = en.weapons[0];
        w3.setSpawnerProps(10, 0, 0, 0, 0, 1, 3600);
        w4.setSpawnerProps(10, 0, 0, 0, 0, 1, 3600);
        w3.setInitialAngle(0);
        w4.setInitialAngle(180);
        en.setMVs(new float[] { 2, 500, 1, 1.32f });
        w2.numShots = 1;
        w2.modelBullet.lifeTime = 10;
        w2.modelBullet.setMaxMin(2, 2);
        w2.setBulletSpeed(2);
        w2.bulletsPerShot = 12;
        w2.deltaAngle = 30;
        w2.fireRate = 2;
        en.fire();
        en.stopfire();
        en.setStats(200);
        w3.fire();
        w3.setFireRate(3600);
        w4.fire();
        w4.setFireRate(3600);
        en.activate();
        radar.StartCoroutine(laserMoveTohlr(en, radar.p));
        // The second laser starts at (0, 7.5), with side weapons at 90 and 270 degrees, and
        // patrols vertically. en and w2 now refer to this laser, and the loop below watches it.
        en = lonePix.spawn(1, new Vector2(0, 7.5f), new Vector2(0, 0), 0, 812);
        en.setTargetEnemy(radar);
        en.setMVs(new float[] { 2.5f, 100, 0, 1 });
        en.p.noCollection = true;
        w2 = en.weapons[2];
        w3 = en.weapons[1];
        w4 = en.weapons[0];
        w3.setSpawnerProps(10, 0, 0, 0, 0, 1, 3600);
        w4.setSpawnerProps(10, 0, 0, 0, 0, 1, 3600);
        w3.setInitialAngle(90);
        w4.setInitialAngle(270);
        en.setMVs(new float[] { 2, 500, 1, 1.32f});
        w2.numShots = 1;
        w2.modelBullet.lifeTime = 10;
        w2.modelBullet.setMaxMin(3, 2);
        w2.setBulletSpeed(3);
        w2.bulletsPerShot = 12;
        w2.deltaAngle = 30;
        w2.fireRate = 2;
        en.fire();
        en.stopfire();
        en.setStats(200);
        w3.fire();
        w3.setFireRate(3600);
        w4.fire();
        w4.setFireRate(3600);
        en.activate();
        // This patrol runs on dm.wm, while the first one and the radar's movement run on the radar
        // itself.
        dm.wm.StartCoroutine(laserMoveTohtd(en, radar.p));
        radar.StartCoroutine(moveCoro(radar));
        // While the second laser stays parented, the owner of its weapons[2] is moved onto the
        // radar core's position each frame.
        while (en.box.parent != null) {
            yield return null;
            w2.e.box.globalPos = radar.p. me.box.globalPos;
        }
        yield return new WaitForSeconds(0.1f);
        yield return null;
    }
    /// <summary>
    /// Once a second, until the boss is fated, a type-6 enemy spawns 2 units from the boss and
    /// keeps moving outward at speed 2.
    /// </summary>
    static IEnumerator spawnForRadar(Pixel boss) {
        while (boss.fated == false) {
            // The offset is an integer from -50 to 49. It is added to the angle from the boss to
            // the player, so if the player is at angle 90 and dir is -20, the enemy spawns and
            // moves at angle 70.
            int dir = Random.Range(-50, 50);
            Enemy ex = lonePix.spawn(6, boss.me.box.globalPos + (Vector3)Pixel.getDir(dir + Pixel.getAngle(dm.getPlayer().e.box.globalPos - boss.me.box.globalPos)) * 2,Vector2.zero,0,1);
            ex.weapons[0].setSpawnerProps(8, 5, 5, 0, 6, 2, 0.1f);
            ex.setFireRateAll(2);
            ex.setBulSpdAll(1); 
            ex.setLinear(2 * Pixel.getDir(dir + Pixel.getAngle(dm.getPlayer().e.box.globalPos - boss.me.box.globalPos)), Vector2.zero);
            ex.activate();
            yield return new WaitForSeconds(1);
        }
    }
    /// <summary>
    /// The laser moves at unit speed and turns back when it passes x = 3 or x = -3, waiting one
    /// frame before each turn.
    /// </summary>
    static IEnumerator laserMoveTohlr(Enemy e,Pixel boss) {
        while (e.isActive) {
            if (e.box.globalPos.x > 3) {
                yield return null;
                e.setLinear(-Vector2.right);
            }
            if (e.box.globalPos.x < -3) {
                yield return null;
                e.setLinear(Vector2.right);
            }

            // When the boss is fated, the laser's own coroutines, invokes and firing are stopped
            // before it dies.
            if(boss.fated) {
                e.StopAllCoroutines();
                e.CancelInvoke();
                e.stopfire();
                e.die();
            }
            yield return null;
            
        }
        yield return null;
    }
    /// <summary>
    /// This is the vertical twin of laserMoveTohlr, with bounds at y = 3 and y = -3. At the upper
    /// bound the velocity is set before the frame wait, not after.
    /// </summary>
    static IEnumerator laserMoveTohtd(Enemy e, Pixel boss) {
        while (e.isActive) {
            if (e.box.globalPos.y > 3) {
                e.setLinear(-Vector2.up);
                yield return null;
            }
            if (e.box.globalPos.y < -3) {
                yield return null;
                e.setLinear(Vector2.up);
            }
            if (boss.fated) {
                e.StopAllCoroutines();
                e.CancelInvoke();
                e.stopfire();
                e.die();
            }
            yield return null;
        }
        yield return null;
    }
    /// <summary>
    /// Spawns a single type-6 enemy at the origin heading up, then waits one second.
    /// </summary>
    static IEnumerator WeaponsWave(Vector2 pos,Vector2 dir, int x, int y, float time) {
        Enemy enemyShooter = lonePix.spawn(6, new Vector3(0, 0, 0), Vector2.up, 0, 823);
        enemyShooter.activate();
        yield return new WaitForSeconds(1);
    }

    /// <summary>
    /// The bomb steers at speed 5 toward the player's position mirrored through the origin: a
    /// player at (2, 1) makes it aim for (-2, -1).
    /// </summary>
    public static IEnumerator bombsMimic(Vector3 target,Enemy bomb) {
        Enemy pl = dm.getPlayer().e;
        // The players are gone after a game over, and the bomb is no longer driven.
        while (bomb.isActive && dm.players.Count > 0) {
            // With more than one player, pl is read once at the start. With one player, the
            // position is fetched again each frame.
            if (dm.players.Count > 1) {
                bomb.setLinear((-pl.box.globalPos - bomb.box.globalPos).normalized * 5);
                // bomb + player is near zero when the bomb sits at the mirrored point. A squared
                // length under 0.03 means within about 0.17 units, and then forwardside is set to
                // 10.
                if ((bomb.box.globalPos + pl.box.globalPos).sqrMagnitude < 0.03f) {
                    bomb.forwardside = 10;
                }
            } else {
                bomb.setLinear((-dm.getPlayer().e.box.globalPos - bomb.box.globalPos).normalized * 5);
                if ((bomb.box.globalPos + dm.getPlayer().e.box.globalPos).sqrMagnitude < 0.03f) {
                    bomb.forwardside = 10;
                }
            }
            yield return null;
        }
    }
}
