/*
 * Turns a numeric spawner code into a configured Spawner. CreateSpawner takes an instance from
 * getSpawner and makes sure it has a history list. A switch on the code then passes a behaviour to
 * setBehavior and sets whatever that case needs: spawner arguments, angular values, heavy or
 * custom flags, a template bullet from bgod.CreateBullet, or a template enemy from lonePix.spawn.
 * Only some codes read opt1 and opt2, and only codes 401 and 637 read pos, which they use to aim a
 * bullet at the nearest player. Afterwards every spawner, even one whose code has no case, is
 * named "Spawner_" plus the code, and that name is appended to its history.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using System.Linq;

//Spawning Scripts are stored as functions here
public partial class SpawnGod : MonoBehaviour
{
    /* Common parameters used in creating spawners:
     * position
     * movement, normal or custom
     * heavy or light
     * permanent or temp
     * count (total number of iterations)
     * bullet layers or player layers
     * radius of hitbox
     * is AI referenced
     * fireRate
     * speed 1
     * speed 2
     * angular velocity (extra)
     * angular acceleration (extra for bullet circles to get AI to work)
     */

    //Create Spawner based on type
    public Spawner CreateSpawner(int type, Vector3 pos, float opt1, float opt2)
    {
        // Returns a Spawner for the given code. pos is read only by codes 401 and 637, and opt2
        // only by 400 to 403 and 637. opt1 is read by those codes plus 5, 108, 111, 122, 124, 129,
        // 133, 134, 920 and 921; every other code ignores all three. Whatever a case does not set
        // keeps the value the instance had when getSpawner returned it.
        Spawner newMove = getSpawner();
        // The list is created only when it is missing, because the Add after the switch needs it.
        // An existing list is kept, so the new name goes after any entries it already holds.
        if (newMove.history == null)
        {
            newMove.history = new List<string>();
        }
        // Codes come in blocks starting at 0, 100, 200, 300, 400, 600, 700, 800 and 900, and not
        // every number inside a block has a case. A code with no case skips all setup here but
        // still reaches the naming step after the switch.
        switch (type)
        {
            //Normal Bullet Circle
            case 0:
                // Random.value lies between 0 and 1, so the third spawner argument is a random
                // value from 0 to 90 that is drawn again on every call. Case 822 repeats this same
                // setup with BombWeaponGeorge.
                newMove.setBehavior(BombWeapon);//BombWeapon
                newMove.setSpawnerProps(36, 0f, Random.value * 90, 0.4f, 10, 3, 0.2f);
                // Bullet kind -1 is also used by 631, 632, 810, 815, 817, 820, 821, 822 and 825.
                // Here it gets equal limits of 4 and a lifeTime of 1.
                Bullet nonTargetedBullet0 = bgod.CreateBullet(-1);
                nonTargetedBullet0.setMaxMin(4, 4);
                nonTargetedBullet0.lifeTime = 1f;

                newMove.setBulletProps(nonTargetedBullet0);
                break;
            //Spiral in + Out
            case 1:
                // The bullet from CreateBullet(0) goes straight to setBulletProps with no changes;
                // kind 0 is used only in this case.
                newMove.setBehavior(outInCircular);//outInCircular
                newMove.setSpawnerProps(72, 0.1f, 90, 0.05f, 5, 25, 0.1f);
                newMove.setBulletProps(bgod.CreateBullet(0));
                break;
            //double layer spiral but 1 ang faster
            case 2:
                // The arguments (0, 0, 90, 0.3, 1, 1, 0.2) with a kind-1 bullet limited to 6 and 6
                // recur in 103, 105, 106, 136, 816, 824 and others. Those cases differ from this
                // one only in behaviour, or in flags and bullet tweaks added afterwards.
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(0, 0f, 90, 0.3f, 1, 1, 0.2f);

                Bullet ubullet2 = bgod.CreateBullet(1);
                ubullet2.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet2);
                break;
            case 3:
                // Unlike case 2, no setMaxMin call is made, so the bullet keeps the limits
                // CreateBullet(1) gave it. Cases 301 and 909 use similar arguments.
                newMove.setBehavior(growingCircle);//growingCircle
                newMove.setSpawnerProps(10, 0f, 90, 1f, 9, 1, 0.5f);
                newMove.setBulletProps(bgod.CreateBullet(1));
                break;
            case 4:
                // Instead of a template bullet, this case gives the spawner a model enemy from
                // lonePix.spawn and then sets that enemy's own fireRate. No setFireRate call is
                // made on the spawner itself.
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0.6f);
                newMove.angularA = 7f;//7
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(7, (Vector2.right * 100f), -Vector2.right));
                newMove.modelEnemy.fireRate = 3.5f;
                break;
            case 5:
                newMove.setBehavior(laser);//laser
                newMove.setSpawnerProps(0, 0, 90, 5, 1, 1, 0.3f);
                // opt1 packs two values. The full value is passed to setFireRate, and its first
                // decimal picks fireStartLag: .1 gives 0, .2 gives 2, .3 gives 4 and .4 gives 6.2.
                // For example, opt1 = 2.3 leaves a fraction of about 0.3, which prints as "0.3",
                // so fireStartLag becomes 4 and setFireRate receives 2.3. An opt1 of 0 skips all
                // four checks and takes the default below.
                if (opt1 != 0)
                {
                    // The (int) cast truncates toward zero, so the fraction keeps opt1's sign:
                    // -2.3 gives -0.3, which prints as "-0.3" and matches no branch. F1 rounds to
                    // one decimal, so a fraction of 0.14 still prints "0.1". InvariantCulture
                    // keeps the decimal separator a dot on any machine locale, which these string
                    // comparisons depend on.
                    if ((opt1 - (int)opt1).ToString("F1", CultureInfo.InvariantCulture) == "0.1")
                    {
                        // The break here leaves the whole switch, so once a branch matches, the
                        // later checks and the default fire rate of 3 are skipped.
                        newMove.fireStartLag = 0;
                        newMove.setFireRate(opt1);
                        break;
                    }
                }
                if (opt1 != 0)
                {
                    if ((opt1 - (int)opt1).ToString("F1", CultureInfo.InvariantCulture) == "0.2")
                    {
                        // Same shape as the branch above, only with a lag of 2 for a first decimal
                        // of .2.
                        newMove.fireStartLag = 2;
                        newMove.setFireRate(opt1);
                        break;
                    }
                }
                if (opt1 != 0)
                {
                    if ((opt1 - (int)opt1).ToString("F1", CultureInfo.InvariantCulture) == "0.3")
                    {
                        newMove.fireStartLag = 4;
                        newMove.setFireRate(opt1);
                        break;
                    }
                }
                if (opt1 != 0)
                {
                    if ((opt1 - (int)opt1).ToString("F1", CultureInfo.InvariantCulture) == "0.4")
                    {
                        newMove.fireStartLag = 6.2f;
                        newMove.setFireRate(opt1);
                        break;
                    }
                }

                // Reached when opt1 is 0 or its rounded first decimal is not .1 to .4, for example
                // 3.0, 3.5 or 3.96. fireStartLag is then left untouched and the fire rate is 3.
                newMove.setFireRate(3);
                break;
            case 6:
                // Same as case 104 except that the sixth argument is 5 rather than 1, and 104 also
                // narrows the bullet limits to 6 and 4.7.
                newMove.custom = true;
                newMove.setBehavior(fireAtPlayer);//fireAtPlayer
                newMove.setSpawnerProps(5, 0f, 90f, 0.1f, 1, 5, 0.1f);
                newMove.setFireRate(1);
                newMove.setBulletProps(bgod.CreateBullet(1));
                break;
            case 7:
                // There is no setSpawnerProps or setBulletProps call. Only the behaviour, a fire
                // rate of 0.1 and a shotLag of 500 are set, so everything else keeps its value
                // from getSpawner. Case 623 is identical.
                newMove.setBehavior(bulletShield);//bulletShield
                newMove.setFireRate(0.1f);
                newMove.shotLag = 500;
                break;
            case 8:
                // Like case 4, this uses a model enemy rather than a bullet. The enemy is spawned
                // with the two extra arguments 1 and 8 and has its own fire rate of 3, while the
                // spawner's is 2.
                newMove.setBehavior(randomAngleGreenPixSpawn);//randomAngleGreenPixSpawn
                newMove.setSpawnerProps(90, 0f, 45, 0.3f, 1, 1, 0.6f);
                newMove.setFireRate(2);
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), -Vector2.right, 1, 8));
                newMove.modelEnemy.fireRate = 3;
                break;
            case 9:
                // Only the behaviour, the argument set shared with the laser cases (0, 0, 90, 5,
                // 1, 1, 0.3) and a fire rate of 7 are set. No bullet or enemy template is given.
                newMove.setBehavior(Cyvoro_antiTargetLaser);//Cyvoro_antiTargetLaser
                newMove.setSpawnerProps(0, 0, 90, 5, 1, 1, 0.3f);
                newMove.setFireRate(7f);
                break;
            case 10:
                newMove.setBehavior(dirLaser);//DirLaser
                // The arguments (0, 90, 90, 3, 1, 1, 0) with a fire rate of 3 are shared by 20,
                // 112, 700 and 823, which differ only in behaviour. Case 137 keeps dirLaser but
                // changes the arguments to (0, 0, 270, 3, 1, 1, 1).
                newMove.setSpawnerProps(0, 90, 90, 3, 1, 1, 0);
                newMove.setFireRate(3f);
                break;
            case 11:
                // A heavy variant whose bullet has both limits at 1 and a lifeTime of 8.
                newMove.setBehavior(growingCircleBlockless);//growingCircle
                newMove.setSpawnerProps(0, 0f, 90, 0.3f, 1, 1, 0.2f);
                newMove.heavy = true;
                Bullet bullet11 = bgod.CreateBullet(1);
                bullet11.setMaxMin(1, 1);
                bullet11.lifeTime = 8;
                newMove.setBulletProps(bullet11);
                break;
            case 12:
                newMove.setBehavior(friendlyAway);//friendly away
                newMove.setSpawnerProps(0, 0f, 90, 0.3f, 1, 1, 0.2f);
                Bullet bullet12 = bgod.CreateBullet(1);
                bullet12.setMaxMin(6, 6);
                bullet12.lifeTime = 6f;
                newMove.setBulletProps(bullet12);
                newMove.setFireRate(0.8f);
                break;
            case 13:
                // Uses the same spawner arguments as 16 and 808, (90, 0, 45, 0.3, 1, 1, 2), with a
                // spawner fire rate of 2.
                newMove.setBehavior(dirPix);//dirPix
                newMove.setSpawnerProps(90, 0, 45, 0.3f, 1, 1, 2f);
                newMove.setFireRate(2);
                // setModelEnemy is called twice here. Each following setMVs call goes to whichever
                // enemy newMove.modelEnemy holds at that moment, so {1, 0} is applied after the
                // first call and {0, 1} after the second. The fireRate of 7 is assigned only after
                // the second call.
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(62, (Vector2.right * 100f), -Vector2.right, 1, 8));
                newMove.modelEnemy.setMVs(new float[] { 1, 0 });
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(62, (Vector2.right * 100f), -Vector2.right, 1, 13));
                newMove.modelEnemy.setMVs(new float[] { 0, 1 });
                newMove.modelEnemy.fireRate = 7;
                break;
            case 14:
                // Bullet kind 7 is also used by 402, 403 and 802. This spawner additionally has
                // its angular values assigned directly, 420 and 0.5, after setSpawnerProps, so
                // these later values win if that call sets them too.
                newMove.setBehavior(bulletBees);//bulletBees
                newMove.setSpawnerProps(20, 0, 0, 0.5f, 18, 1, 0.25f);
                newMove.setFireRate(1.5f);
                newMove.angularV = 420f;
                newMove.angularA = 0.5f;
                Bullet bee = bgod.CreateBullet(7);
                // maxSpd2 is set directly on the bullet rather than through setMaxMin, together
                // with a lifeTime of 10.
                bee.maxSpd2 = 3f;
                bee.lifeTime = 10;
                newMove.setBulletProps(bee);
                break;
            case 15:
                newMove.setBehavior(basicAccel);//basicAccel
                newMove.setSpawnerProps(0, 0f, 90, 0.3f, 1, 1, 0.2f);
                Bullet accBul1 = bgod.CreateBullet(1);
                // setMaxMin receives 100 and 0, a wide gap compared with the equal pairs such as
                // (6, 6) used in most growing-circle cases.
                accBul1.setMaxMin(100, 0);
                newMove.setBulletProps(accBul1);
                break;
            case 16:
                // Repeats the second half of case 13: the same spawn arguments (62, ..., 1, 13),
                // movement values {0, 1} and enemy fire rate 7, but with a single setModelEnemy
                // call.
                newMove.setBehavior(dirPixEquator);//dirPixEquator
                newMove.setSpawnerProps(90, 0, 45, 0.3f, 1, 1, 2f);
                newMove.setFireRate(2);
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(62, (Vector2.right * 100f), -Vector2.right, 1, 13));
                newMove.modelEnemy.setMVs(new float[] { 0, 1 });
                newMove.modelEnemy.fireRate = 7;
                break;
            case 17:
                // A heavy spawner with keepFireStartLag set. Its bullet is kind 8, which is used
                // only here, with radius 0.25, lifeTime 8 and equal limits of 3.
                newMove.setBehavior(growingCircleBlocklessVel);
                newMove.setSpawnerProps(90, 0f, 90, 0.35f, 4, 3, 0.2f);
                newMove.heavy = true;
                newMove.keepFireStartLag = true;
                Bullet bullet17 = bgod.CreateBullet(8);
                bullet17.setRadius(0.25f);
                bullet17.lifeTime = 8;
                bullet17.setMaxMin(3, 3);
                newMove.setBulletProps(bullet17);
                break;
            case 18:
                // The only case that calls stopMoving. It sets the angular pair through
                // setAngular(4, 0) and, like 17 and 19, marks the spawner heavy with
                // keepFireStartLag.
                newMove.setBehavior(shootSquare);
                newMove.setSpawnerProps(18, 2, 45, 0.2f, 20, 20, 0.2f);
                newMove.setAngular(4, 0);
                newMove.stopMoving();
                newMove.heavy = true;
                newMove.keepFireStartLag = true;
                Bullet bullet18 = bgod.CreateBullet(9);
                // The kind-9 bullet waits 0.5 before starting, has limits 3 and 5, and has a small
                // radius of 0.08.
                bullet18.startDelay = 0.5f;
                bullet18.setMaxMin(3, 5);
                bullet18.setRadius(0.08f);
                newMove.setBulletProps(bullet18);
                break;
            case 19:
                // angle is set directly to 0.25 and angularA to 4, both after setSpawnerProps. The
                // kind-10 bullet lives for 1 and has radius 0.15.
                newMove.setBehavior(shotgunR);
                newMove.setSpawnerProps(40, 0, 0, 3, 3, 2, 0.2f);
                newMove.angle = 0.25f;
                newMove.angularA = 4;
                newMove.heavy = true;
                newMove.keepFireStartLag = true;
                Bullet bullet19 = bgod.CreateBullet(10);
                bullet19.setMaxMin(3.5f, 4);
                bullet19.lifeTime = 1;
                bullet19.setRadius(0.15f);
                newMove.setBulletProps(bullet19);
                break;
            case 20:
                // Shares the dirLaser argument set and fire rate of case 10, with a different
                // behaviour.
                newMove.setBehavior(dirLaserRadience);//DirLaserRadiance
                newMove.setSpawnerProps(0, 90, 90, 3, 1, 1, 0);
                newMove.setFireRate(3f);
                break;
            case 21:
                // Only the behaviour, the arguments (0, 90, 90, 3, 1, 1, 0.2) and a fire rate of 1
                // are set; there is no template bullet.
                newMove.setBehavior(galaxyCharity);
                newMove.setSpawnerProps(0, 90, 90, 3, 1, 1, 0.2f);
                newMove.setFireRate(1f);
                break;
            case 22:
                // The angular pair is set through setAngular(120, 0). The kind-11 bullet has the
                // longest lifeTime in this method, 50, with radius 0.04.
                newMove.setBehavior(galacticSpiral);
                newMove.setSpawnerProps(12, 0.6f, 90, 0.08f, 2, 160, 0.1f);
                newMove.setAngular(120, 0);
                newMove.heavy = true;
                Bullet bullet22 = bgod.CreateBullet(11);
                bullet22.lifeTime = 50;
                bullet22.setRadius(0.04f);
                newMove.setBulletProps(bullet22);
                break;
            case 23:
                // angle, angularV and angularA are assigned directly (90, 1.5 and 5) after
                // setSpawnerProps, so if that call also sets any of them, these later values win.
                // The kind-12 bullet lives for 20 with radius 0.075.
                newMove.setBehavior(circlerang);
                newMove.setSpawnerProps(3, 1f, 180, 0.02f, 5, 20, 0.1f);
                newMove.angle = 90f;
                newMove.angularV = 1.5f;
                newMove.angularA = 5;
                newMove.heavy = true;
                Bullet bullet23 = bgod.CreateBullet(12);
                bullet23.lifeTime = 20;
                bullet23.setRadius(0.075f);
                newMove.setBulletProps(bullet23);
                break;
            //Extra Speed
            case 100:
                // A growing circle with first argument 18 and fifth argument 20 where case 2 uses
                // 0 and 1, plus a fire rate of 2.
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(18, 0f, 90, 0.3f, 20, 1, 0.5f);
                newMove.setFireRate(2);
                Bullet ubullet = bgod.CreateBullet(1);
                ubullet.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet);
                break;
            case 101:
                // Uses the same arguments as case 6 except the sixth, which is 1 instead of 5, and
                // custom is not set.
                newMove.setBehavior(fireoffPlayer);
                newMove.setSpawnerProps(5, 0f, 90f, 0.1f, 1, 1, 0.1f);
                newMove.setFireRate(1);
                newMove.setBulletProps(bgod.CreateBullet(1));
                break;
            case 102:
                // Case 903 repeats this setup with heavy set and equal bullet limits of 6, instead
                // of 6 and 4.7.
                newMove.setBehavior(homingCircle);//homingCircle
                newMove.setSpawnerProps(5, 0f, 90, 0.3f, 4, 3, 0.2f);
                newMove.setFireRate(5f);
                Bullet homingBullet = bgod.CreateBullet(1);
                homingBullet.setMaxMin(6, 4.7f);
                newMove.setBulletProps(homingBullet);
                break;
            case 103:
                newMove.setBehavior(accCircle);//accCircle
                newMove.setSpawnerProps(0, 0f, 90, 0.3f, 1, 1, 0.2f);
                Bullet accBullet = bgod.CreateBullet(1);
                accBullet.setMaxMin(6, 6);
                newMove.setBulletProps(accBullet);
                break;
            case 104:
                newMove.custom = true;
                newMove.setBehavior(fireAtPlayer);//fireAtPlayer
                newMove.setSpawnerProps(5, 0f, 90f, 0.1f, 1, 1, 0.1f);
                newMove.setFireRate(1);
                newMove.setBulletProps(bgod.CreateBullet(1));
                newMove.modelBullet.setMaxMin(6, 4.7f);
                break;
            case 105:
                // Matches case 2's arguments and bullet; only the behaviour differs.
                newMove.setBehavior(nonanimatCircle);//nonanimatCircle
                newMove.setSpawnerProps(0, 0f, 90, 0.3f, 1, 1, 0.2f);
                Bullet badbullmode = bgod.CreateBullet(1);
                badbullmode.setMaxMin(6, 6);
                newMove.setBulletProps(badbullmode);
                break;
            //Heavy Spawners
            case 106:
                // Identical to case 2 apart from the heavy flag, which is set here before
                // setSpawnerProps.
                newMove.setBehavior(growingCircle);
                newMove.heavy = true;
                newMove.setSpawnerProps(0, 0f, 90, 0.3f, 1, 1, 0.2f);
                Bullet ubullet2H = bgod.CreateBullet(1);
                ubullet2H.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet2H);
                break;
            case 107:
                // Heavy and custom with HfireAtPlayer. Case 624 uses the same behaviour and
                // arguments but is not custom, fires at 1.5 and leaves the bullet limits alone.
                newMove.custom = true;
                newMove.setBehavior(HfireAtPlayer);//fireAtPlayer
                newMove.heavy = true;
                newMove.setSpawnerProps(5, 0f, 90f, 0.1f, 1, 5f, 0.1f);
                newMove.setFireRate(1);
                newMove.setBulletProps(bgod.CreateBullet(1));
                newMove.modelBullet.setMaxMin(6, 4.7f);
                break;
            case 108:
                // angularA comes from opt1, so the caller chooses it. The model enemy is spawned
                // with kind 0 and Vector2.zero as its direction argument, and its fireRate is 5.
                newMove.setBehavior(HgrowingCirclePix);
                newMove.setSpawnerProps(0, 0, 180, 2.5f, 1, 2, 1.25f);
                newMove.angularA = opt1;
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(0, (Vector2.right * 100f), Vector2.zero));
                newMove.modelEnemy.fireRate = 5;
                break;
            case 109:
                // Bullet kind 5 is used only here, with a first argument of 1.
                newMove.setBehavior(fireAtPlayerDelay);
                newMove.setSpawnerProps(1, 0f, 90f, 0.1f, 1, 1, 0.1f);
                newMove.setFireRate(1);
                newMove.setBulletProps(bgod.CreateBullet(5));
                break;
            case 110:
                // The same bullet as case 2, with first argument 10, fourth 3 and fifth 36; case
                // 120 also uses 36 as its fifth argument.
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(10, 0f, 90, 3, 36, 1, 0.2f);
                Bullet ubullet110 = bgod.CreateBullet(1);
                ubullet110.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet110);
                break;
            case 111:
                // angularA is taken from opt1, the same pattern used by 108, 122, 129, 133 and
                // 134.
                newMove.setBehavior(growingCircleBlife);
                newMove.setSpawnerProps(0, 0f, 90, 0.3f, 1, 1, 0.2f);
                newMove.angularA = opt1;
                Bullet ubullet111 = bgod.CreateBullet(1);
                ubullet111.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet111);
                break;
            case 112:
                // Shares case 10's dirLaser argument set, with griddirLaser as the behaviour.
                newMove.setBehavior(griddirLaser);
                newMove.setSpawnerProps(0, 90, 90, 3, 1, 1, 0);
                newMove.setFireRate(3f);
                break;
            case 113:
                // Cases 113 and 114 share baronGrowingCircle. Where 113 has 0, 270 and 1 as its
                // first, third and fifth arguments, 114 has 20, 250 and 3. 114 also uses a
                // fireRate of 1.25 against 113's 1.5, and bullet limits of 2.5 against 1.5.
                newMove.setBehavior(baronGrowingCircle);
                newMove.setSpawnerProps(0, 0, 270, 0.3f, 1, 1, 0.2f);
                // fireRate is assigned as a field here rather than through setFireRate. Cases 114,
                // 118, 120, 123 to 128, 130, 132, 613, 614 and others do the same.
                newMove.fireRate = 1.5f;
                Bullet ubullet113 = bgod.CreateBullet(1);
                ubullet113.setMaxMin(1.5f, 1.5f);
                newMove.setBulletProps(ubullet113);
                break;
            case 114:
                newMove.setBehavior(baronGrowingCircle);
                newMove.setSpawnerProps(20, 0, 250, 0.3f, 3, 1, 0.2f);
                newMove.fireRate = 1.25f;
                Bullet ubullet114 = bgod.CreateBullet(1);
                ubullet114.setMaxMin(2.5f, 2.5f);
                newMove.setBulletProps(ubullet114);
                break;
            case 115:
                // A model enemy replaces the bullet. It is spawned with -Vector2.up * 100,
                // Vector2.up and a last argument of 149, moves with {0, -1} and gets a bullet
                // speed of 1.5. Case 625 follows the same pattern with 107, a bullet speed of 3
                // and fire rates of 1.9.
                newMove.setBehavior(theGriddirPix);
                newMove.setSpawnerProps(0, 0, 270, 0.3f, 1, 1, 2f);
                newMove.setFireRate(2);
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (-Vector2.up * 100f), Vector2.up, 1, 149));
                newMove.modelEnemy.setMVs(new float[] { 0, -1 });
                newMove.modelEnemy.setBulSpdAll(1.5f);
                newMove.modelEnemy.fireRate = 2;
                break;
            case 116:
                // Same arguments and fire rate as the default path of case 5, but with
                // Rainbowlaser and no opt1 decoding.
                newMove.setBehavior(Rainbowlaser);//laser
                newMove.setSpawnerProps(0, 0, 90, 5, 1, 1, 0.3f);
                newMove.setFireRate(3);
                break;
            case 117:
                // Heavy and custom, with both a model enemy and a bullet. Case 636 uses the same
                // setup without heavy, with a third argument of -75 instead of 100 and a fire rate
                // of 7 instead of 5.
                newMove.setBehavior(rainbowSpiral);
                newMove.heavy = true;
                newMove.setSpawnerProps(5, 0f, 100, 0.175f, 1, 5, 0.3f);
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), -Vector2.up, 10, 1));
                newMove.setBulletProps(bgod.CreateBullet(1));
                newMove.custom = true;
                newMove.setBulletSpeed(1.5f);
                newMove.modelBullet.lifeTime = 10;
                newMove.setFireRate(5);
                break;
            case 118:
                // A plain growingCircle with third argument 180, a fireRate field of 1.25 and
                // bullet limits of 2.5, the same bullet limits as 114.
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(0, 0, 180, 0.3f, 1, 1, 0.2f);
                newMove.fireRate = 1.25f;
                Bullet ubullet118 = bgod.CreateBullet(1);
                ubullet118.setMaxMin(2.5f, 2.5f);
                newMove.setBulletProps(ubullet118);
                break;
            case 119:
                // The model enemy is spawned with Vector2.right rather than -Vector2.right and
                // moves with {1, 0}. Case 121 follows the same pattern with WeaverdirPix and
                // different spawn arguments.
                newMove.setBehavior(RainbowdirPix);
                newMove.setSpawnerProps(0, 0, 0, 0.3f, 1, 1, 1.5f);
                newMove.setFireRate(3);
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), Vector2.right, 1, 107));
                newMove.modelEnemy.setMVs(new float[] { 1, 0 });
                newMove.modelEnemy.fireRate = 2;
                break;
            //Dragon Breath Colors
            case 120:
                newMove.setBehavior(DragongrowingCircle);
                newMove.setSpawnerProps(10, 1, 0, 2.5f, 36, 1, 0.2f);
                // fireRate is 0 and the bullet limits are 0 and 0, with a lifeTime of 2.5.
                newMove.fireRate = 0;
                Bullet ubullet120 = bgod.CreateBullet(1);
                ubullet120.setMaxMin(0, 0);
                ubullet120.lifeTime = 2.5f;
                newMove.setBulletProps(ubullet120);
                break;
            //Home Boss Weapons
            case 121:
                // No enemy fireRate is set here, unlike 119, so the model enemy keeps whatever
                // rate its spawn gave it.
                newMove.setBehavior(WeaverdirPix);
                newMove.setSpawnerProps(0, 0, 0, 0.3f, 1, 1, 1.5f);
                newMove.setFireRate(3);
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(1, (Vector2.right * 100f), Vector2.right, 111, 134));
                newMove.modelEnemy.setMVs(new float[] { 1, 0 });
                break;
            case 122:
                // angularA comes from opt1. The model enemy is spawned with -Vector2.up * 100 and
                // Vector2.up and gets no movement values.
                newMove.setBehavior(weavergreendirPix);
                newMove.setSpawnerProps(0, 0, 0, 0.3f, 1, 1, 2f);
                newMove.setFireRate(2);
                newMove.angularA = opt1;
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (-Vector2.up * 100f), Vector2.up, 1, 1));
                newMove.modelEnemy.fireRate = 2;
                break;
            case 123:
                // Fourth argument 0 and fifth 10, with equal bullet limits of 4 and a fireRate
                // field of 1.25.
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(10, 0f, 45, 0, 10, 1, 0.2f);
                newMove.fireRate = 1.25f;
                Bullet ubullet123 = bgod.CreateBullet(1);
                ubullet123.setMaxMin(4, 4);
                newMove.setBulletProps(ubullet123);
                break;
            case 124:
                // This is an exact float comparison. Only an opt1 equal to 1 takes this branch;
                // any other value, 0 included, takes the else branch. The two branches differ only
                // in the third spawner argument: 215 here and 325 below.
                if (opt1 == 1)
                {
                    newMove.setBehavior(growingCircle);
                    newMove.setSpawnerProps(0, 0, 215, 0, 1, 1, 0.2f);
                    newMove.fireRate = 0.1f;
                    Bullet ubullet124 = bgod.CreateBullet(1);
                    ubullet124.setMaxMin(2.5f, 2.5f);
                    newMove.setBulletProps(ubullet124);
                    ubullet124.lifeTime = 1f;
                }
                else
                {
                    newMove.setBehavior(growingCircle);
                    newMove.setSpawnerProps(0, 0, 325, 0, 1, 1, 0.2f);
                    newMove.fireRate = 0.1f;
                    Bullet ubullet124 = bgod.CreateBullet(1);
                    ubullet124.setMaxMin(2.5f, 2.5f);
                    newMove.setBulletProps(ubullet124);
                    ubullet124.lifeTime = 1f;
                }
                break;
            case 125:
                // Cases 125 to 128 set fireRate and angularA to the same value (7.75, 6.75, 3.75
                // and 2.75) and turn off destroyOnHit on their bullet.
                newMove.setBehavior(gotoZero);//grown radial bullets to 2.4 radius
                newMove.setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0.2f);
                newMove.fireRate = 7.75f;
                newMove.angularA = 7.75f;
                newMove.heavy = true;
                Bullet ubullet125 = bgod.CreateBullet(1);
                ubullet125.setMaxMin(2.4f, 2.4f);
                newMove.setBulletProps(ubullet125);
                ubullet125.setRadius(0.05f);
                ubullet125.destroyOnHit = false;
                break;
            case 126:
                // Not heavy, unlike 125 and 127. Its fourth argument is 0.6 and its fifth is 6.
                newMove.setBehavior(threeLargeBul);
                newMove.setSpawnerProps(0, 0, 90, 0.6f, 6, 1, 0.2f);
                newMove.fireRate = 6.75f;
                newMove.angularA = 6.75f;
                Bullet ubullet126 = bgod.CreateBullet(1);
                ubullet126.setMaxMin(4, 4);
                newMove.setBulletProps(ubullet126);
                ubullet126.setRadius(0.05f);
                ubullet126.destroyOnHit = false;
                break;
            case 127:
                // Like 125 but with bullet limits of 2.8 and a shared rate of 3.75.
                newMove.setBehavior(growingbulRad);//get bullet radius growing
                newMove.setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0.2f);
                newMove.fireRate = 3.75f;
                newMove.angularA = 3.75f;
                newMove.heavy = true;
                Bullet ubullet127 = bgod.CreateBullet(1);
                ubullet127.setMaxMin(2.8f, 2.8f);
                newMove.setBulletProps(ubullet127);
                ubullet127.setRadius(0.05f);
                ubullet127.destroyOnHit = false;
                break;
            case 128:
                // Uses bullet kind 4, shared with case 400, and makes no radius change.
                newMove.setBehavior(nuke_acctoe);//nuke acc to e 
                newMove.setSpawnerProps(0, 0, 0, 0.8f, 1, 6, 0.2f);
                newMove.fireRate = 2.75f;
                newMove.angularA = 2.75f;
                Bullet bullet128 = bgod.CreateBullet(4);
                bullet128.setMaxMin(3, 3);
                newMove.setBulletProps(bullet128);
                bullet128.destroyOnHit = false;
                break;
            case 129:
                // Cases 129, 134, 920 and 921 all take angularA from opt1. 134 swaps in
                // caltavel_alwaysfortut, 920 keeps these arguments and adds radius 0.35 and
                // lifeTime 4, and 921 changes the first argument to 45 and the fifth to 2.
                newMove.setBehavior(caltavel_alwaysfor);
                newMove.setSpawnerProps(0, 0, 0, 0.3f, 1, 1, 0.2f);
                Bullet ubullet129 = bgod.CreateBullet(1);
                ubullet129.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet129);
                newMove.angularA = opt1;
                break;
            case 130:
                // Bullet speed 2 is set through setBulletSpeed after setBulletProps, and a
                // fireRate of 0.5 is set as a field.
                newMove.setBehavior(a_growingCircleRange);
                newMove.setSpawnerProps(0, 0, 0, 0.3f, 1, 1, 0.2f);
                newMove.fireRate = 0.5f;
                Bullet ubullet130 = bgod.CreateBullet(1);
                ubullet130.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet130);
                newMove.setBulletSpeed(2f);
                break;
            case 131:
                // Cases 131 and 135 differ only in behaviour: fireAtPlayerstill here and
                // fireAtPlayertut in 135.
                newMove.setBehavior(fireAtPlayerstill);
                newMove.setSpawnerProps(0, 0f, 90, 0.1f, 1, 1, 0.1f);
                newMove.setFireRate(1);
                newMove.setBulletProps(bgod.CreateBullet(1));
                break;
            case 132:
                // Fourth argument 0 with fifth 18. The bullet lifeTime and the spawner fireRate
                // are both 0.75.
                newMove.setBehavior(growingCirclestill);
                newMove.setSpawnerProps(20, 0f, 0, 0, 18, 1, 0.2f);
                Bullet ubullet132 = bgod.CreateBullet(1);
                ubullet132.setMaxMin(6, 6);
                ubullet132.lifeTime = 0.75f;
                newMove.fireRate = 0.75f;
                newMove.setBulletProps(ubullet132);
                newMove.setBulletSpeed(2f);
                break;
            case 133:
                // The laser argument set with angularA taken from opt1.
                newMove.setBehavior(laserChangeWidth);//laser
                newMove.setSpawnerProps(0, 0, 90, 5, 1, 1, 0.3f);
                newMove.setFireRate(3);
                newMove.angularA = opt1;
                break;
            case 134:
                newMove.setBehavior(caltavel_alwaysfortut);
                newMove.setSpawnerProps(0, 0, 0, 0.3f, 1, 1, 0.2f);
                Bullet ubullet129b = bgod.CreateBullet(1);
                ubullet129b.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet129b);
                newMove.angularA = opt1;
                break;
            case 135:
                newMove.setBehavior(fireAtPlayertut);
                newMove.setSpawnerProps(0, 0f, 90, 0.1f, 1, 1, 0.1f);
                newMove.setFireRate(1);
                newMove.setBulletProps(bgod.CreateBullet(1));
                break;
            case 136:
                // Case 632 uses the variant growingCircleUntillPlayerCol2 with a kind -1 bullet of
                // radius 0.05.
                newMove.setBehavior(growingCircleUntillPlayerCol);
                newMove.setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0.2f);
                Bullet cbullet1 = bgod.CreateBullet(1);
                cbullet1.setMaxMin(6, 6);
                newMove.setBulletProps(cbullet1);
                break;
            case 137:
                newMove.setBehavior(dirLaser);//DirLaser
                newMove.setSpawnerProps(0, 0, 270, 3, 1, 1, 1f);
                newMove.setFireRate(3f);
                break;
            case 138:
                // A heavy spawner. Bullet kind 915, also used by 915 and 916, waits 1 before
                // starting and lives for 3.
                newMove.setBehavior(nontargetedGrowingCircle);
                newMove.setSpawnerProps(30, 0f, 0, 0.1f, 1, 8, 0.25f);
                Bullet nonTarget = bgod.CreateBullet(915);
                nonTarget.startDelay = 1f;
                nonTarget.lifeTime = 3f;
                newMove.setFireRate(2);
                newMove.setBulletProps(nonTarget);
                newMove.heavy = true;
                break;
            case 200:
                // Bullet limits of 3 and 0.01, a wide gap like case 15's 100 and 0.
                newMove.setBehavior(Dradetix_bulletAccel);//Dradetix_bulletAccel
                newMove.setSpawnerProps(0, 0f, 0, 1f, 1, 1, 0.2f);
                Bullet bullet200 = bgod.CreateBullet(1);
                bullet200.setMaxMin(3, 0.01f);
                newMove.setBulletProps(bullet200);
                break;
            case 201:
                // Cases 201 and 202 share their arguments except the last one, 0.2 against 0.5.
                // 201 also gives its bullet a lifeTime of 8.
                newMove.setBehavior(Dradetix_homingBullet);//Dradetix_homingBullet
                newMove.setSpawnerProps(0, 0f, 90, 0.3f, 1, 1, 0.2f);
                Bullet bullet201 = bgod.CreateBullet(1);
                bullet201.setMaxMin(6, 6);
                bullet201.lifeTime = 8f;
                newMove.setBulletProps(bullet201);
                break;
            case 202:
                newMove.setBehavior(Dradetix_followBullet);
                newMove.setSpawnerProps(0, 0f, 90, 0.3f, 1, 1, 0.5f);
                Bullet bullet202 = bgod.CreateBullet(1);
                bullet202.setMaxMin(6, 6);
                newMove.setBulletProps(bullet202);
                break;
            //Hell Weaponz
            case 300:
                // Cases 300 and 301 differ only in the fourth argument, 0.8 against 1. Both pass
                // an unmodified kind-1 bullet to setBulletProps.
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(3, 0f, 90, 0.8f, 9, 1, 0.2f);
                newMove.setBulletProps(bgod.CreateBullet(1));
                Bullet fatHellBullet = bgod.CreateBullet(1);
                fatHellBullet.lifeTime = 15;
                break;
            case 301:
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(3, 0f, 90, 1, 9, 1, 0.2f);
                newMove.setBulletProps(bgod.CreateBullet(1));
                break;
            //stationary bullets
            case 400:
                // Cases 400 to 403 call no setSpawnerProps. They take angularA and angularV
                // straight from opt1 and opt2, so those fields hold whatever the caller passed,
                // including 0.
                newMove.setBehavior(stationaryBullets);
                newMove.setBulletProps(bgod.CreateBullet(4));
                newMove.angularA = opt1;
                newMove.angularV = opt2;
                break;
            case 401:
                // Like 400, but the kind-401 bullet is given a target: the player closest to pos.
                newMove.setBehavior(homingStationaryBullets);
                Bullet bullet = bgod.CreateBullet(401);
                // close starts at 100, so a player becomes the target only when nearer than 100
                // units to pos. If no player is, or the player list is empty, bullet.target keeps
                // whatever CreateBullet(401) gave it.
                float close = 100;
                for (int i = 0; i < egod.dm.players.Count; i++)
                {
                    float dist = Vector2.Distance(egod.dm.players[i].e.box.globalPos, pos);
                    // The strict comparison keeps the first of two equally close players. With
                    // players at distances 30 and 20, the first sets close to 30, and the second
                    // beats it and becomes the target.
                    if (dist < close)
                    {
                        close = dist;
                        bullet.target = egod.dm.players[i].e.box;
                    }
                }

                newMove.setBulletProps(bullet);
                newMove.angularA = opt1;
                newMove.angularV = opt2;
                break;
            case 402:
                // Cases 402 and 403 are identical apart from the behaviour; both use kind-7
                // bullets.
                newMove.setBehavior(patternBullets);
                newMove.setBulletProps(bgod.CreateBullet(7));
                newMove.angularA = opt1;
                newMove.angularV = opt2;
                break;
            //pattern bullets but with spawners offset
            case 403:
                newMove.setBehavior(offCenterPatternBullets);
                newMove.setBulletProps(bgod.CreateBullet(7));
                newMove.angularA = opt1;
                newMove.angularV = opt2;
                break;
            //Growing Circle Combinations - Pix
            //V Combinations
            case 600:
                // Cases 600 to 611 share growingCirclePix, angularA 7, radiusShot 2, a spawner
                // fireRate of 2.5, an enemy fireRate of 0.5, and arguments whose third value is
                // -180 for 600 to 605 and 0 for 606 to 611. They differ mainly in the enemy kind
                // and its setMVs list.
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, -180, 0.45f, 1, 5, 0.6f);
                newMove.angularA = 7f;

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), -Vector2.right, 11, 1));
                // Only 600 and 606 also call setFireRateAll(0.5) and setBulSpdAll(3), and spawn
                // their enemy with the extra argument 1.
                newMove.modelEnemy.setMVs(new float[] { 6, 5.5f, -3, -4, 3, 4, 3, -4, 0, 4, 0, -4, -3, 4, -3, -4 });
                newMove.modelEnemy.setFireRateAll(0.5f);
                newMove.modelEnemy.setBulSpdAll(3);
                newMove.radiusShot = 2;
                newMove.fireRate = 2.5f;

                //Ignore default fire AT
                newMove.modelEnemy.fireRate = 0.5f;
                break;
            case 601:
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, -180, 0.45f, 1, 5, 0.6f);
                newMove.angularA = 7f;

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(0, (Vector2.right * 100f), -Vector2.right, 11));
                // The list matches 600's, except that the second value of each pair after the
                // first pair is 0.25 higher (-3.75 for -4, 4.25 for 4). Case 602 lowers the same
                // values by 0.25 instead.
                newMove.modelEnemy.setMVs(new float[] { 6, 5.5f, -3, -3.75f, 3, 4.25f, 3, -3.75f, 0, 4.25f, 0, -3.75f, -3, 4.25f, -3, -3.75f });
                newMove.radiusShot = 2;
                newMove.fireRate = 2.5f;

                //Ignore default fire AT
                newMove.modelEnemy.fireRate = 0.5f;
                break;
            case 602:
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, -180, 0.45f, 1, 5, 0.6f);
                newMove.angularA = 7f;

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(0, (Vector2.right * 100f), -Vector2.right, 11));
                newMove.modelEnemy.setMVs(new float[] { 6, 5.5f, -3, -4.25f, 3, 3.75f, 3, -4.25f, 0, 3.75f, 0, -4.25f, -3, 3.75f, -3, -4.25f });
                newMove.radiusShot = 2;
                newMove.fireRate = 2.5f;

                //Ignore default fire AT
                newMove.modelEnemy.fireRate = 0.5f;
                break;
            case 603:
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, -180, 0.45f, 1, 5, 0.6f);
                newMove.angularA = 7f;

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(7, (Vector2.right * 100f), -Vector2.right, 11));
                // Cases 603 and 604 also lower the first value of each pair after the first pair
                // by 0.25 (-3.25, 2.75 and -0.25). The second values are raised in 603 and lowered
                // in 604.
                newMove.modelEnemy.setMVs(new float[] { 6, 5.5f, -3.25f, -3.75f, 2.75f, 4.25f, 2.75f, -3.75f, -0.25f, 4.25f, -0.25f, -3.75f, -3.25f, 4.25f, -3.25f, -3.75f });
                newMove.radiusShot = 2;
                newMove.fireRate = 2.5f;

                //Ignore default fire AT
                newMove.modelEnemy.fireRate = 0.5f;
                break;
            case 604:
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, -180, 0.45f, 1, 5, 0.6f);
                newMove.angularA = 7f;

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(7, (Vector2.right * 100f), -Vector2.right, 11));
                newMove.modelEnemy.setMVs(new float[] { 6, 5.5f, -3.25f, -4.25f, 2.75f, 3.75f, 2.75f, -4.25f, -0.25f, 3.75f, -0.25f, -4.25f, -3.25f, 3.75f, -3.25f, -4.25f });
                newMove.radiusShot = 2;
                newMove.fireRate = 2.5f;

                //Ignore default fire AT
                newMove.modelEnemy.fireRate = 0.5f;
                break;
            //Random V
            case 605:
                // Random.Range with integer bounds excludes the upper bound, so the enemy kind is
                // 2 or 3, picked anew each time this code is created.
                int random = Random.Range(2, 4);
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, -180, 0.45f, 1, 5, 0.6f);
                newMove.angularA = 7f;

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(random, (Vector2.right * 100f), -Vector2.right, 11));
                // Here the first value of each pair after the first pair is raised by 0.25, and
                // the second values are unchanged from 600's list.
                newMove.modelEnemy.setMVs(new float[] { 6, 5.5f, -2.75f, -4, 3.25f, 4, 3.25f, -4, 0.25f, 4, 0.25f, -4, -2.75f, 4, -2.75f, -4 });
                newMove.radiusShot = 2;
                newMove.fireRate = 2.5f;

                //Ignore default fire AT
                newMove.modelEnemy.fireRate = 0.5f;
                break;
            //^ Combinations
            case 606:
                // Cases 606 to 611 mirror 600 to 605 in order. Their third argument is 0 instead
                // of -180, and the first value of each pair after the first pair is negated. Only
                // 606 spawns its enemy with Vector2.right.
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, 0, 0.45f, 1, 5, 0.6f);
                newMove.angularA = 7f;

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), Vector2.right, 11, 1));
                newMove.modelEnemy.setMVs(new float[] { 6, 5.5f, 3, -4, -3, 4, -3, -4, 0, 4, 0, -4, 3, 4, 3, -4 });
                newMove.modelEnemy.setFireRateAll(0.5f);
                newMove.modelEnemy.setBulSpdAll(3);
                newMove.radiusShot = 2;
                newMove.fireRate = 2.5f;

                //Ignore default fire AT
                newMove.modelEnemy.fireRate = 0.5f;
                break;
            case 607:
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, 0, 0.45f, 1, 5, 0.6f);
                newMove.angularA = 7f;

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(0, (Vector2.right * 100f), -Vector2.right, 11));
                newMove.modelEnemy.setMVs(new float[] { 6, 5.5f, 3, -3.75f, -3, 4.25f, -3, -3.75f, 0, 4.25f, 0, -3.75f, 3, 4.25f, 3, -3.75f });
                newMove.radiusShot = 2;
                newMove.fireRate = 2.5f;

                //Ignore default fire AT
                newMove.modelEnemy.fireRate = 0.5f;
                break;
            case 608:
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, 0, 0.45f, 1, 5, 0.6f);
                newMove.angularA = 7f;

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(0, (Vector2.right * 100f), -Vector2.right, 11));
                newMove.modelEnemy.setMVs(new float[] { 6, 5.5f, 3, -4.25f, -3, 3.75f, -3, -4.25f, 0, 3.75f, 0, -4.25f, 3, 3.75f, 3, -4.25f });
                newMove.radiusShot = 2;
                newMove.fireRate = 2.5f;

                //Ignore default fire AT
                newMove.modelEnemy.fireRate = 0.5f;
                break;
            case 609:
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, 0, 0.45f, 1, 5, 0.6f);
                newMove.angularA = 7f;

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(7, (Vector2.right * 100f), -Vector2.right, 11));
                newMove.modelEnemy.setMVs(new float[] { 6, 5.5f, 3.25f, -3.75f, -2.75f, 4.25f, -2.75f, -3.75f, 0.25f, 4.25f, 0.25f, -3.75f, 3.25f, 4.25f, 3.25f, -3.75f });
                newMove.radiusShot = 2;
                newMove.fireRate = 2.5f;

                //Ignore default fire AT
                newMove.modelEnemy.fireRate = 0.5f;
                break;
            case 610:
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, 0, 0.45f, 1, 5, 0.6f);
                newMove.angularA = 7f;

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(7, (Vector2.right * 100f), -Vector2.right, 11));
                newMove.modelEnemy.setMVs(new float[] { 6, 5.5f, 3.25f, -4.25f, -2.75f, 3.75f, -2.75f, -4.25f, 0.25f, 3.75f, 0.25f, -4.25f, 3.25f, 3.75f, 3.25f, -4.25f });
                newMove.radiusShot = 2;
                newMove.fireRate = 2.5f;

                //Ignore default fire AT
                newMove.modelEnemy.fireRate = 0.5f;
                break;
            //Random ^
            case 611:
                // The same draw as case 605: the enemy kind is 2 or 3.
                int random2 = Random.Range(2, 4);
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, 0, 0.45f, 1, 5, 0.6f);
                newMove.angularA = 7f;

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(random2, (Vector2.right * 100f), -Vector2.right, 11));
                newMove.modelEnemy.setMVs(new float[] { 6, 5.5f, 2.75f, -4, -3.25f, 4, -3.25f, -4, -0.25f, 4, -0.25f, -4, 2.75f, 4, 2.75f, -4 });
                newMove.radiusShot = 2;
                newMove.fireRate = 2.5f;

                //Ignore default fire AT
                newMove.modelEnemy.fireRate = 0.5f;
                break;

            //Growing Circle Combinations - Old
            //V Combinations - Pix
            case 613:
                // Cases 613 and 614 differ only in the fireRate field, 0.5 against 1. Both set the
                // bullet speed to 4.
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(0, 0, 90, 0.1f, 1, 1, 0.2f);
                Bullet ubullet613 = bgod.CreateBullet(1);
                ubullet613.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet613);
                newMove.setBulletSpeed(4);
                newMove.fireRate = 0.5f;
                break;
            case 614:
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(0, 0, 90, 0.1f, 1, 1, 0.2f);
                Bullet ubullet614 = bgod.CreateBullet(1);
                ubullet614.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet614);
                newMove.setBulletSpeed(4);
                newMove.fireRate = 1;
                break;
            //Radar Circle
            case 615:
                // Hlaser with first argument 35 and sixth 3, and a fire rate of 2.5.
                newMove.setBehavior(Hlaser);//laser
                newMove.setSpawnerProps(35, 0, 0, 5, 1, 3, 0.5f);
                newMove.setFireRate(2.5f);
                break;
            //Radar Circle but at 100% of player
            case 616:
                // A very small fire rate of 0.01 and a bullet speed of 0.1, with the bullet
                // lifeTime of 0.1 set through modelBullet.
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(15, 0f, 45, 0, 7, 1, 0.2f);
                Bullet ubullet616 = bgod.CreateBullet(1);
                ubullet616.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet616);
                newMove.setFireRate(0.01f);
                newMove.setBulletSpeed(0.1f);
                newMove.modelBullet.lifeTime = 0.1f;
                break;

            //Mirror Portal Boss
            case 617:
                // Cases 617 and 618 differ only in the third argument, 180 against 0. Cases 626
                // and 627 use the same two third arguments, 0 and 180, but spawn the enemy with
                // Vector2.up and use 5 as the sixth argument.
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, 180, 1.75f, 1, 1, 1f);
                newMove.angularA = 7f;//7

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), -Vector2.up, 1, 636));
                newMove.custom = true;
                newMove.fireRate = 1f;

                newMove.modelEnemy.setFireRateAll(1f);
                newMove.modelEnemy.setBulSpdAll(5);
                newMove.radiusShot = 2;
                break;
            case 618:
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, 0, 1.75f, 1, 1, 1f);
                newMove.angularA = 7f;
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), -Vector2.up, 1, 636));
                newMove.custom = true;
                newMove.fireRate = 1f;
                newMove.modelEnemy.setFireRateAll(1f);
                newMove.modelEnemy.setBulSpdAll(5);
                newMove.radiusShot = 2;
                break;
            case 619:
                // fireAtPlayer2 with a fire rate of 0.8 and a bullet speed of 2.5. Its fourth
                // argument is 0 where case 6 uses 0.1.
                newMove.setBehavior(fireAtPlayer2);//fireAtPlayer
                newMove.setSpawnerProps(5, 0f, 90f, 0f, 1, 1, 0.1f);
                newMove.setFireRate(0.8f);
                newMove.custom = true;
                newMove.setBulletProps(bgod.CreateBullet(1));
                newMove.setBulletSpeed(2.5f);
                break;
            case 620:
                // Cases 620 and 621 mirror each other: the second movement value is -30 here and
                // 30 in 621, and the enemy is spawned with Vector2.up here and -Vector2.up there.
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, 0, 1f, 1, 1, 0.6f);
                newMove.angularA = 7f;

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), Vector2.up, 10, 1));
                // The first movement value is computed from DungeonMaster.xBound when this code is
                // created, so it follows whatever bound is set at that moment.
                newMove.modelEnemy.setMVs(new float[] { -DungeonMaster.xBound + 2, -30, 3, 0, 0 });
                newMove.modelEnemy.setFireRateAll(0.5f);
                newMove.modelEnemy.setBulSpdAll(5);
                newMove.modelEnemy.setWeaponIAng(0);
                newMove.radiusShot = 2;
                //Ignore default fire AT
                newMove.fireRate = 3f;
                newMove.modelEnemy.fireRate = 0.5f;
                break;
            case 621:
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, 0, 1f, 1, 1, 0.6f);
                newMove.angularA = 7f;

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), -Vector2.up, 10, 1));
                newMove.modelEnemy.setMVs(new float[] { -DungeonMaster.xBound + 2, 30, 3, 0, 0 });
                newMove.modelEnemy.setFireRateAll(0.5f);
                newMove.modelEnemy.setBulSpdAll(5);
                newMove.modelEnemy.setWeaponIAng(0);
                newMove.radiusShot = 2;
                //Ignore default fire AT
                newMove.fireRate = 3f;
                newMove.modelEnemy.fireRate = 0.5f;
                break;
            case 622:
                // Cases 622 and 628 share their arguments. 628 uses SpecialgrowingCircle2, spawns
                // with 1 instead of 10 as the fourth spawn argument, fires at 1.35 instead of 1.66
                // and is heavy.
                newMove.setBehavior(SpecialgrowingCircle);
                newMove.setSpawnerProps(0, 0, 0, 0.1f, 1, 1, 0.2f);
                newMove.angularA = 7f;
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), -Vector2.up, 10, 1));
                newMove.setBulletProps(bgod.CreateBullet(1));
                newMove.custom = true;
                newMove.setBulletSpeed(0.95f);
                newMove.setFireRate(1.66f);
                break;
            case 623:
                newMove.setBehavior(bulletShield);//bulletShield
                newMove.setFireRate(0.1f);
                newMove.shotLag = 500;
                break;
            case 624:
                // Matches 107's behaviour and arguments, without custom and without narrowing the
                // bullet limits.
                newMove.setBehavior(HfireAtPlayer);//fireAtPlayer
                newMove.heavy = true;
                newMove.setSpawnerProps(5, 0f, 90f, 0.1f, 1, 5f, 0.1f);
                newMove.setFireRate(1.5f);
                newMove.setBulletProps(bgod.CreateBullet(1));
                break;
            //Home Boss Weapons - Old
            case 625:
                newMove.setBehavior(theGriddirPix);
                newMove.setSpawnerProps(0, 0, 270, 0.3f, 1, 1, 2f);
                newMove.setFireRate(1.9f);
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (-Vector2.up * 100f), Vector2.up, 1, 107));
                newMove.modelEnemy.setMVs(new float[] { 0, -1 });
                newMove.modelEnemy.fireRate = 1.9f;
                newMove.modelEnemy.setBulSpdAll(3);
                break;

            //Mirror Portal Boss Teleport
            case 626:
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, 0, 1.75f, 1, 5, 1f);
                newMove.angularA = 7f;//7

                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), Vector2.up, 1, 636));
                newMove.custom = true;
                newMove.fireRate = 1f;

                newMove.modelEnemy.setFireRateAll(1f);
                newMove.modelEnemy.setBulSpdAll(5);
                newMove.radiusShot = 2;
                break;
            case 627:
                newMove.setBehavior(growingCirclePix);
                newMove.setSpawnerProps(0, 0, 180, 1.75f, 1, 5, 1f);
                newMove.angularA = 7f;
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), Vector2.up, 1, 636));
                newMove.custom = true;
                newMove.fireRate = 1f;
                newMove.modelEnemy.setFireRateAll(1f);
                newMove.modelEnemy.setBulSpdAll(5);
                newMove.radiusShot = 2;
                break;
            case 628:
                // Heavy counterpart of 622; the bullet speed of 0.95 is the same in both.
                newMove.setBehavior(SpecialgrowingCircle2);
                newMove.setSpawnerProps(0, 0, 0, 0.1f, 1, 1, 0.2f);
                newMove.angularA = 7f;
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), -Vector2.up, 1, 1));
                newMove.setBulletProps(bgod.CreateBullet(1));
                newMove.custom = true;
                newMove.setBulletSpeed(0.95f);
                newMove.setFireRate(1.35f);
                newMove.heavy = true;
                break;
            //Dragon breath
            case 630:
                // Dragon breath ends by setting a chargeTime of 1.5. Case 638 sets 0.25, and these
                // are the only two cases that set chargeTime.
                newMove.custom = true;
                newMove.setBehavior(dragonBreath);
                newMove.heavy = true;
                newMove.setSpawnerProps(10, 0f, 90, 0.03f, 1, 20, 0.3f);
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), -Vector2.up, 1, 1));
                newMove.setBulletProps(bgod.CreateBullet(1));
                newMove.custom = true;
                newMove.setBulletSpeed(2.1f);
                newMove.modelBullet.lifeTime = 7;
                newMove.setFireRate(3.5f);
                newMove.chargeTime = 1.5f;
                break;
            //Dragon wing of fury
            case 631:
                // Bullet kind -1 with speed 3, lifeTime 7 and a fire rate of 0.05; the seventh
                // argument is 0.
                newMove.setBehavior(DragonWing2);
                newMove.setSpawnerProps(5, 0, 90, 0.16f, 1, 10, 0);
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), -Vector2.up, 1, 1));
                newMove.setBulletProps(bgod.CreateBullet(-1));
                newMove.custom = true;
                newMove.setBulletSpeed(3f); //muzzle flash
                newMove.modelBullet.lifeTime = 7;
                newMove.setFireRate(0.05f);
                break;
            //Growing Circle until collide with player
            case 632:
                newMove.setBehavior(growingCircleUntillPlayerCol2);
                newMove.setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0.2f);
                Bullet bullet632 = bgod.CreateBullet(-1);
                bullet632.setMaxMin(6, 6);
                bullet632.setRadius(.05f);
                newMove.setBulletProps(bullet632);
                break;
            case 633:
                // Sets only a behaviour, like 800, 801, 803 to 807 and 813, so all other spawner
                // properties keep their getSpawner values.
                newMove.setBehavior(Cyvoro_EnemyShooter);
                break;
            //Category Highlight: Heavenly Rainbow
            //fireAngle off-center
            case 634:
                // Third argument -90, fifth 4 and sixth 3, with bullet limits of 5 and 4.7.
                newMove.setBehavior(RainbowhomingCircle);//homingCircle
                newMove.setSpawnerProps(10, 0f, -90, 0.3f, 4, 3, 0.2f);
                newMove.setFireRate(2.75f);
                Bullet bullet634 = bgod.CreateBullet(1);
                bullet634.setMaxMin(5, 4.7f);
                newMove.setBulletProps(bullet634);
                break;
            //Growing circle radial bullets shotgun
            case 635:
                // Cases 635 and 639 differ only in heavy, which is set only here, and in fire
                // rate, 3.1 against 3.35.
                newMove.setBehavior(Cyvoro_homingBullet);
                newMove.setSpawnerProps(0, 0f, 90, 0.01f, 1, 1, 0.2f);
                newMove.heavy = true;
                newMove.setFireRate(3.1f);
                Bullet bullet635 = bgod.CreateBullet(1);
                bullet635.setMaxMin(3.75f, 3.75f);
                bullet635.lifeTime = 10;
                newMove.setBulletProps(bullet635);
                break;
            //Rainbow spiral with high f off center
            case 636:
                newMove.setBehavior(rainbowSpiral);
                newMove.setSpawnerProps(5, 0f, -75, 0.175f, 1, 5, 0.3f);
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), -Vector2.up, 10, 1));
                newMove.setBulletProps(bgod.CreateBullet(1));
                newMove.custom = true;
                newMove.setBulletSpeed(1.5f);
                newMove.modelBullet.lifeTime = 10;
                newMove.setFireRate(7);
                break;
            //stationary bullets  new for last phase of boss
            case 637:
                // The same nearest-player targeting as 401, with homingStationaryBullets2 as the
                // behaviour.
                newMove.setBehavior(homingStationaryBullets2);
                Bullet bullet2 = bgod.CreateBullet(401);
                float close637 = 100;
                for (int i = 0; i < egod.dm.players.Count; i++)
                {
                    float dist = Vector2.Distance(egod.dm.players[i].e.box.globalPos, pos);
                    if (dist < close637)
                    {
                        close637 = dist;
                        bullet2.target = egod.dm.players[i].e.box;
                    }
                }

                newMove.setBulletProps(bullet2);
                newMove.angularA = opt1;
                newMove.angularV = opt2;
                break;
            case 638:
                // A heavy spawner with first argument 120 and a chargeTime of 0.25.
                newMove.setBehavior(growingCircleGrow);//growingCircle
                newMove.setSpawnerProps(120, 0f, 90, 0.3f, 1, 3, 0.2f);
                Bullet bullet638 = bgod.CreateBullet(1);
                newMove.heavy = true;
                bullet638.setMaxMin(6, 6);
                newMove.setBulletProps(bullet638);
                newMove.chargeTime = 0.25f;
                break;
            case 639:
                newMove.setBehavior(Cyvoro_homingBullet);
                newMove.setSpawnerProps(0, 0f, 90, 0.01f, 1, 1, 0.2f);
                newMove.setFireRate(3.35f);
                Bullet bullet639 = bgod.CreateBullet(1);
                bullet639.setMaxMin(3.75f, 3.75f);
                bullet639.lifeTime = 10;
                newMove.setBulletProps(bullet639);
                break;
            //Border Laser
            case 700:
                // Shares the dirLaser argument set and fire rate of case 10.
                newMove.setBehavior(borderLaser);//DirLaser
                newMove.setSpawnerProps(0, 90, 90, 3, 1, 1, 0);
                newMove.setFireRate(3f);
                break;
            case 800:
                newMove.setBehavior(Selledor_EnemyShooter);
                break;
            case 801:
                newMove.setBehavior(Selledor_SquarePattern);
                break;
            case 802:
                newMove.setBehavior(Selledor_Cross);
                // 802 is the only case in the 800 block with a kind-7 bullet.
                newMove.setBulletProps(bgod.CreateBullet(7));
                break;
            case 803:
                newMove.setBehavior(Selledor_HomingSeries);
                break;
            case 804:
                newMove.setBehavior(Selledor_Charging);
                break;
            case 805:
                newMove.setBehavior(Selledor_Charging8);
                break;
            case 806:
                newMove.setBehavior(Selledor_CircleShield);
                break;
            case 807:
                newMove.setBehavior(Selledor_Boomerang);
                break;
            case 808:
                // dirPix-style arguments with a fire rate of 4. The enemy is spawned with
                // Vector2.zero as its direction argument, small movement values {0.25, 0.25}, a
                // fireRate of 0.3 and a bullet speed of 3.5.
                newMove.setBehavior(dirPixSickness);
                newMove.setSpawnerProps(90, 0, 45, 0.3f, 1, 1, 2f);
                newMove.setFireRate(4);
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), Vector2.zero, 1, 8));
                newMove.modelEnemy.setMVs(new float[] { 0.25f, 0.25f });
                newMove.modelEnemy.fireRate = 0.3f;
                newMove.modelEnemy.setBulSpdAll(3.5f);
                break;
            case 809:
                newMove.setBehavior(Selledor_SpermMove);
                // Cases 809 and 810 set initialAngle to 0. 810 also gets a kind -1 bullet with
                // limits of 6 and 6.
                newMove.initialAngle = 0;
                break;
            case 810:
                newMove.setBehavior(Selledor_ZigZagMove);
                Bullet zigzagBullet = bgod.CreateBullet(-1);
                zigzagBullet.setMaxMin(6, 6);
                newMove.setBulletProps(zigzagBullet);
                newMove.initialAngle = 0;
                break;
            case 811:
                newMove.setBehavior(HfireAtPlayerPixelBoss);//fireAtPlayer
                newMove.heavy = true;
                // A heavy spawner with fireStartLag 3 and fire rate 4, but no arguments or bullet
                // template.
                newMove.fireStartLag = 3f;
                newMove.setFireRate(4);
                break;
            case 812:
                // Case 812 sets no behaviour. It gives the spawner a fire rate and a model enemy,
                // then hands the spawner to RadarSpawner as a coroutine.
                newMove.setFireRate(2);
                newMove.setModelEnemy(DungeonMaster.dm.wm.pix.lonePix.spawn(6, (Vector2.right * 100f), Vector2.zero, 1, 2));
                newMove.modelEnemy.fireRate = 2;
                newMove.modelEnemy.setBulSpdAll(1);
                // StartCoroutine runs RadarSpawner up to its first yield before returning, so that
                // part sees the spawner before its name is assigned and added to history below.
                // The coroutine is owned by this component and stops if this component is
                // destroyed or its GameObject deactivated.
                StartCoroutine(RadarSpawner(newMove));//radar bullets to player
                break;
            case 813:
                newMove.setBehavior(Selledor_ShootFramework);
                break;
            case 814:
                newMove.setBehavior(laserWithShiftAndMovement);//laser
                newMove.setSpawnerProps(0, 0, 90, 5, 1, 1, 0.3f);
                // A fireRate field of 10000 and a deltaAngle of 8.
                newMove.fireRate = 10000f;
                newMove.deltaAngle = 8f;
                break;
            //laser target with shooting behavior
            case 815:
                // The bullet handed to setBulletProps is the kind -1 one. Its radius is later set
                // directly on modelBullet to 0.45, with third argument 180 and deltaAngle 0.
                newMove.setBehavior(laserWithShootBullets);
                Bullet grznzBullet = bgod.CreateBullet(1);
                grznzBullet = bgod.CreateBullet(-1);
                grznzBullet.setMaxMin(6, 6);
                newMove.setBulletProps(grznzBullet);
                newMove.setSpawnerProps(0, 0, 180, 5, 1, 1, 0.3f);
                newMove.fireRate = 3;
                newMove.deltaAngle = 0;
                newMove.modelBullet.radius = 0.45f;
                break;
            case 816:
                //green radial bullets aggressive and fast shooting
                newMove.setBehavior(growingCircleGeorgeSick);
                // Case 2's arguments and bullet with growingCircleGeorgeSick as the behaviour.
                newMove.setSpawnerProps(0, 0f, 90, 0.3f, 1, 1, 0.2f);
                Bullet ubullet816 = bgod.CreateBullet(1);
                ubullet816.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet816);
                break;
            case 818:
                // First argument 20, sixth 10 and seventh 10.2, with no fire rate or bullet
                // template set.
                newMove.setBehavior(laserTouHou);//laserTouHou 
                newMove.setSpawnerProps(20, 1, 0, 1.3f, 1, 10, 10.2f);
                break;
            case 817:
                // Case 817 is listed after 818; the order of cases in a switch does not affect
                // which one runs.
                newMove.setBehavior(starWeapon);//starWeapon
                Bullet starBullet = bgod.CreateBullet(-1);
                starBullet.setMaxMin(6, 6);
                newMove.setBulletProps(starBullet);
                break;
            case 819:
                newMove.setBehavior(goToBlackHole); //goToBlackHole
                break;
            case 820:
                // Bullet kind -1 with limits of 18 and 9.
                newMove.setBehavior(growingCircleStar);
                newMove.setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0.2f);
                Bullet ubullet820 = bgod.CreateBullet(-1);
                ubullet820.setMaxMin(18, 9);
                newMove.setBulletProps(ubullet820);
                break;
            case 821:
                newMove.setBehavior(growingCircleStar1); //all bullets come from the center
                newMove.setSpawnerProps(0, 0f, 90f, 0.3f, 1, 1, 0.2f);
                Bullet bullet821 = bgod.CreateBullet(-1);
                bullet821.setMaxMin(6, 6);
                newMove.setBulletProps(bullet821);
                break;
            case 822:
                // A copy of case 0 with BombWeaponGeorge; the random third argument is drawn again
                // here.
                newMove.setBehavior(BombWeaponGeorge);//BombWeaponGeorge
                newMove.setSpawnerProps(36, 0f, Random.value * 90, 0.4f, 10, 3, 0.2f);
                Bullet nonTargetedBullet822 = bgod.CreateBullet(-1);
                nonTargetedBullet822.setMaxMin(4, 4);
                nonTargetedBullet822.lifeTime = 1f;
                newMove.setBulletProps(nonTargetedBullet822);
                break;
            //TeleportBuffSpawn150%
            case 823:
                // Shares the dirLaser argument set and fire rate of case 10.
                newMove.setBehavior(dirLaserRadar);//DirLaser
                newMove.setSpawnerProps(0, 90, 90, 3, 1, 1, 0);
                newMove.setFireRate(3f);
                break;
            //TeleportBuffSpawn1302v1 //other path normal circle is worse
            case 824:
                newMove.setBehavior(growingCircle831);
                newMove.setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0.2f);
                Bullet ubullet824 = bgod.CreateBullet(1);
                ubullet824.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet824);
                break;
            //TeleportBuffSpawn1302v2
            case 825:
                // Only a behaviour and a kind -1 bullet with limits of 8 and 2; no spawner
                // arguments are set.
                newMove.setBehavior(baronGrowingCircle2);
                Bullet bullet825 = bgod.CreateBullet(-1);
                bullet825.setMaxMin(8, 2);
                newMove.setBulletProps(bullet825);
                break;

            //Test Spawners
            case 900:
                // A heavy spawner using bullet kind 900, which appears only here.
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(10, 0f, 90, 1, 9, 1, 0.5f);
                newMove.setBulletProps(bgod.CreateBullet(900));
                newMove.heavy = true;
                break;
            case 902:
                // testSpawner with arguments (0, 0, 0, 1, 1, 1, 0) and a fire rate of 2.
                newMove.setBehavior(testSpawner);
                newMove.setSpawnerProps(0, 0, 0, 1, 1, 1, 0);
                newMove.setFireRate(2f);
                break;
            case 903:
                newMove.setBehavior(homingCircle);//homingCircle
                newMove.setSpawnerProps(5, 0f, 90, 0.3f, 4, 3, 0.2f);
                newMove.setFireRate(5f);
                Bullet homingBullet903 = bgod.CreateBullet(1);
                homingBullet903.setMaxMin(6, 6);
                newMove.setBulletProps(homingBullet903);
                newMove.heavy = true;
                break;
            case 904:
                // A heavy growingCircle whose bullet has a lifeTime of 10.
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(0, 0f, 90, 0.3f, 1, 1, 0.2f);
                Bullet ubullet904 = bgod.CreateBullet(1);
                ubullet904.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet904);
                newMove.heavy = true;
                ubullet904.setRadius(0.5f);
                ubullet904.setRadius(0.4f);
                ubullet904.lifeTime = 10;
                break;
            case 909:
                // The same arguments as case 3, but heavy and with a bullet radius of 0.5.
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(10, 0f, 90, 1f, 9, 1, 0.5f);
                Bullet fatHellBul909 = bgod.CreateBullet(1);
                newMove.setBulletProps(fatHellBul909);
                newMove.heavy = true;
                fatHellBul909.setRadius(0.5f);
                break;
            //Ventus Anticipation Spammer
            case 910:
                // The laser argument set with VWlaser and a fire rate of 3.
                newMove.setBehavior(VWlaser);//laser
                newMove.setSpawnerProps(0, 0, 90, 5, 1, 1, 0.3f);
                newMove.setFireRate(3);
                break;
            case 911:
                // Cases 911 and 912 both use bullet_decel. 911 sets a lifeTime of 8, while 912
                // uses the arguments (45, 0, 225, 0, 1, 3, 0.2) and leaves lifeTime alone.
                newMove.setBehavior(bullet_decel);
                newMove.setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0.2f);
                Bullet bullet911 = bgod.CreateBullet(1);
                bullet911.lifeTime = 8f;
                bullet911.setMaxMin(6, 6);
                newMove.setBulletProps(bullet911);
                break;
            case 912:
                newMove.setBehavior(bullet_decel);
                newMove.setSpawnerProps(45, 0f, 225, 0f, 1, 3, 0.2f);
                Bullet decelbullet1 = bgod.CreateBullet(1);
                decelbullet1.setMaxMin(6, 6);
                newMove.setBulletProps(decelbullet1);
                break;
            case 913:
                // A variant behaviour with first argument 45, fifth 5 and a bullet lifeTime of 3.
                newMove.setBehavior(bullet_decel_Two);
                newMove.setSpawnerProps(45, 0f, 90, 0.3f, 5, 1, 0.2f);
                Bullet filthyBullet1 = bgod.CreateBullet(1);
                filthyBullet1.lifeTime = 3f;
                filthyBullet1.setMaxMin(6, 6);
                newMove.setBulletProps(filthyBullet1);
                break;
            case 914:
                // A heavy growingCircle with bullet radius 0.175. Cases 917 to 919 follow with
                // radii of 0.6, 0.3 and 0.075, each with a bullet speed of 1.
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(0, 0f, 90, 0.3f, 1, 1, 0.2f);
                Bullet ubullet914 = bgod.CreateBullet(1);
                ubullet914.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet914);
                newMove.heavy = true;
                ubullet914.setRadius(0.175f);
                break;
            case 915:
                // Cases 915 and 916 differ in their first, sixth and last arguments: 10, 10 and 0
                // here against 30, 7 and 0.2.
                newMove.setBehavior(targetedGrowingCircle);
                newMove.setSpawnerProps(10, 0f, 0, 0.2f, 1, 10, 0f);
                Bullet targetedBullet = bgod.CreateBullet(915);
                targetedBullet.startDelay = 2f; //to spawn outside wall after delay
                targetedBullet.lifeTime = 1.5f;
                newMove.setBulletProps(targetedBullet);
                newMove.heavy = true;
                break;
            case 916:
                newMove.setBehavior(targetedGrowingCircle);
                newMove.setSpawnerProps(30, 0f, 0, 0.2f, 1, 7, 0.2f);
                Bullet targetedBullet916 = bgod.CreateBullet(915);
                targetedBullet916.startDelay = 2f; //to spawn outside wall after delay
                targetedBullet916.lifeTime = 1.5f;
                newMove.setBulletProps(targetedBullet916);
                newMove.heavy = true;
                break;
            // Cases 917, 918 and 919 differ only in bullet radius.
            case 917:
                //grown radial bullets (smaller)
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0.2f);
                Bullet bullet917 = bgod.CreateBullet(1);
                bullet917.setMaxMin(6, 6);
                newMove.setBulletProps(bullet917);
                newMove.heavy = true;
                newMove.setBulletSpeed(1f);
                bullet917.setRadius(0.6f);
                break;
            case 918:
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0.2f);
                Bullet bullet918 = bgod.CreateBullet(1);
                bullet918.setMaxMin(6, 6);
                newMove.setBulletProps(bullet918);
                newMove.heavy = true;
                newMove.setBulletSpeed(1f);
                bullet918.setRadius(0.3f);
                break;
            case 919:
                newMove.setBehavior(growingCircle);
                newMove.setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0.2f);
                Bullet bullet919 = bgod.CreateBullet(1);
                bullet919.setMaxMin(6, 6);
                newMove.setBulletProps(bullet919);
                newMove.heavy = true;
                newMove.setBulletSpeed(1f);
                bullet919.setRadius(0.075f);
                break;
            case 920:
                // The radius is set as a field (0.35) rather than through setRadius.
                newMove.setBehavior(caltavel_alwaysfor);
                newMove.setSpawnerProps(0, 0, 0, 0.3f, 1, 1, 0.2f);
                Bullet bullet920 = bgod.CreateBullet(1);
                bullet920.setMaxMin(6, 6);
                bullet920.radius = 0.35f;
                newMove.setBulletProps(bullet920);
                newMove.angularA = opt1;
                bullet920.lifeTime = 4;
                break;
            case 921:
                newMove.setBehavior(caltavel_alwaysfor);
                // First argument 45 and fifth 2, otherwise matching 920.
                newMove.setSpawnerProps(45, 0, 0, 0.3f, 2, 1, 0.2f);
                Bullet bullet921 = bgod.CreateBullet(1);
                bullet921.setMaxMin(6, 6);
                newMove.setBulletProps(bullet921);
                newMove.angularA = opt1;
                bullet921.lifeTime = 4;
                break;
            //Moving growing circle
            case 998:
                // Cases 998 and 999 differ only in the sign of the first argument, 10 against -10.
                // Both give the bullet a start delay of 1.
                newMove.setBehavior(movingGrowingCircle);
                newMove.setSpawnerProps(10, 0.025f, 0, 0.05f, 1, 36, 0.1f);
                Bullet ubullet998 = bgod.CreateBullet(1);
                ubullet998.startDelay = 1f;
                ubullet998.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet998);
                newMove.heavy = true;
                break;
            //Moving growing circle - reverse
            case 999:
                newMove.setBehavior(movingGrowingCircle);
                newMove.setSpawnerProps(-10, 0.025f, 0, 0.05f, 1, 36, 0.1f);
                Bullet ubullet999 = bgod.CreateBullet(1);
                ubullet999.startDelay = 1f;
                ubullet999.setMaxMin(6, 6);
                newMove.setBulletProps(ubullet999);
                newMove.heavy = true;
                break;
        }
        // Runs for every code, matched or not. Type 138 gives "Spawner_138", and an unknown code
        // such as 5000 gives "Spawner_5000" on a spawner that no case configured.
        newMove.name = "Spawner_" + type;
        // Appends the name to the history list that the check at the top made sure exists.
        newMove.history.Add(newMove.name);
        return newMove;
    }
}
