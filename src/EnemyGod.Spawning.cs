/*
 * Builds a ready enemy from numeric codes. It takes a pooled body from getEnemy, places and
 * colours it, gives it base stats, and then runs two independent switches. The first switch, on
 * the movement code, binds an EnemyBehavior delegate and usually a starting linear velocity taken
 * from dir. Between the switches, the side index p and the facing angle ang are worked out once
 * from dir. The second switch, on the fire code, fills weapon slots with spawners from sgod and
 * tunes their angles, properties, lifetimes, rates and speeds. Fire code 823 adds no weapon
 * itself; it starts GeorgeChangeWeapons and its check coroutine on this component, so those
 * weapons arrive after the enemy has been returned.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class EnemyGod : MonoBehaviour
{
    /// <summary>
    /// Builds one enemy from numeric codes: moveType picks its movement, fireType picks its weapon
    /// layout, and color and friend pick its colour and side. An unknown moveType skips both
    /// setBehavior and setLinear. An unknown fireType adds no weapons. What opt means depends on
    /// the fireType case that reads it.
    /// </summary>
    public Enemy spawnEnemy(int moveType, int fireType, int color, bool friend, Vector3 pos, Vector2 dir, float opt)
    {
        // The pooled enemy is taken first because every later step writes onto it. getEnemy also
        // reactivates its GameObject and records its id in activeEnemies, so the enemy already
        // counts as live before its position is set.
        Enemy newEnem = getEnemy();
        // The position goes on the enemy's box. Each spawner created in the fire switch receives
        // the same pos separately, so every weapon starts at the enemy's spawn point.
        newEnem.box.globalPos = pos;
        // Colour and side are passed together here. Movement code -1 makes a second call,
        // setFriendly, after this one.
        newEnem.setColor(color, friend);
        // These base stats apply to every enemy. Fire types 2, 900 and 909 replace them with
        // setStats(1, 1) further down.
        newEnem.setStats(1.0f, 0.1f);
        // The move and weapon codes and the direction are stored before the switches so the enemy
        // keeps the codes it was built from.
        newEnem.moveT = moveType;
        newEnem.weapT = fireType;
        // dirPixel keeps dir exactly as passed. The velocity cases below use dir itself, scaled by
        // 1.0 or by moveVars[0], not this stored copy.
        newEnem.dirPixel = dir;

        // Every behaviour is bound with new EnemyBehavior(method), so each bound method must take
        // an Enemy. The methods bound from the other part of this class, such as turnOnALine or
        // ShurikenMain, return IEnumerator.
        switch (moveType)
        {
            case -1:
                {
                    // Code -1 makes a player-controlled body. It is marked friendly, has augment
                    // turned off, and gets a PlayerMovement component instead of a behaviour
                    // delegate.
                    newEnem.setFriendly();
                    // augment is turned off only for the player-controlled body. No other movement
                    // code in this method changes it.
                    newEnem.box.augment = false;
                    // The component is added to the GameObject that getEnemy has just activated,
                    // and pm keeps the reference to it.
                    newEnem.pm = newEnem.gameObject.AddComponent<PlayerMovement>();
                    break;
                }
            case 0: //none
                {
                    // Code 0 sets a zero linear velocity, so the enemy stays where it spawned.
                    newEnem.setLinear(Vector2.zero, Vector2.zero);
                    break;
                }
            case 1: //linear
                {
                    // Most movement codes keep dir as the starting linear velocity and then layer
                    // a behaviour delegate over it.
                    newEnem.setLinear(dir*1.0f, Vector2.zero);
                    break;
                }
            case 2: //sine
                {
                    // Codes 2 to 18 all bind one behaviour and then give the enemy dir as its
                    // velocity. Within that range, the delegate is the only thing that changes
                    // from one code to the next.
                    newEnem.setBehavior(new EnemyBehavior(sineWave));
                    newEnem.setLinear(dir*1.0f, Vector2.zero);
                    break;
                }
            case 3: //loops
                {
                    newEnem.setBehavior(new EnemyBehavior(loops));
                    newEnem.setLinear(dir*1.0f, Vector2.zero);
                    break;
                }
            case 4: //home
                {
                    // Homing, like the other behaviour codes, starts from the dir velocity. Any
                    // steering comes from the bound method after spawning.
                    newEnem.setBehavior(new EnemyBehavior(home));
                    newEnem.setLinear(dir*1.0f, Vector2.zero);
                    break;
                }
            case 5: //stayAWhile
                {
                    newEnem.setBehavior(new EnemyBehavior(stayAWhile));
                    newEnem.setLinear(dir*1.0f, Vector2.zero);
                    break;
                }
            case 6: //orbitAWhile
                {
                    newEnem.setBehavior(new EnemyBehavior(orbitAWhile));
                    newEnem.setLinear(dir*1.0f, Vector2.zero);
                    break;
                }
            case 7: //orbitPix
                {
                    newEnem.setBehavior(new EnemyBehavior(orbitPix));
                    // dir * 1.0f is equal to dir. Codes 103 to 110 and most of the 600 series pass
                    // dir without the factor and get the same starting velocity.
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 8: //invOrbit
                {
                    newEnem.setBehavior(new EnemyBehavior(invOrbit));
                    newEnem.setLinear(dir*1.0f, Vector2.zero);
                    break;
                }
            case 9: //swirls
                {
                    newEnem.setBehavior(new EnemyBehavior(swirls));
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 10: //stopandshoot
                {
                    newEnem.setBehavior(new EnemyBehavior(stopandshoot));
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 11: //snake
                {
                    newEnem.setBehavior(new EnemyBehavior(Snake));
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 12: //shootWhenColliding
                {
                    newEnem.setBehavior(new EnemyBehavior(stopandshootCol));
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 13: //spiralOnCollide
                {
                    newEnem.setBehavior(new EnemyBehavior(boxSnake));
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 14: //spiralRandocollide
                {
                    newEnem.setBehavior(new EnemyBehavior(randboxSnake));
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 15: //spiralStepper
                {
                    newEnem.setBehavior(new EnemyBehavior(StepboxSnake));
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 16: //RandomOrbit
                {
                    newEnem.setBehavior(new EnemyBehavior(OrbitPlayer));
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 17: //randomCurv
                {
                    newEnem.setBehavior(new EnemyBehavior(randCurv));
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 18: // Bounce
                {
                    newEnem.setBehavior(new EnemyBehavior(Bounce));
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 19: //forking home
                {
                    newEnem.setBehavior(new EnemyBehavior(fork));
                    // Code 19 never calls setLinear. Its motion depends on the three move values
                    // 40, 3 and 5 that the fork behaviour reads.
                    newEnem.setMVs(new float[3] { 40.0f, 3.0f, 5.0f });
                    break;
                }
            case 20: //spiral home
                {
                    // This delegate is bound to a method on an object reached through dm.wm.pix,
                    // not on this class. That object must exist when code 20 is spawned.
                    newEnem.setBehavior(new EnemyBehavior(dm.wm.pix.spiralNemesis));
                    // Like code 19, this case sets no starting velocity, so spawnEnemy gives the
                    // enemy none.
                    break;
                }
            case 100: // forking Home without wait
                {
                    // Codes 100 to 110 return to the behaviour-plus-velocity pair used by codes 2
                    // to 18.
                    newEnem.setBehavior(new EnemyBehavior(forkish));
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 101: //spirals away
                {
                    newEnem.setBehavior(new EnemyBehavior(spiralAWhile));
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 102: //dies instantaneously
                {
                    // Code 102 is built the same way as the other behaviour codes. What the enemy
                    // does comes entirely from DIE.
                    newEnem.setBehavior(new EnemyBehavior(DIE));
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 103:
                {
                    newEnem.setBehavior(new EnemyBehavior(Mirror));
                    // From this code on, most cases pass dir without the 1.0 factor. The starting
                    // velocity is the same either way.
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 104: //emitter
                {
                    newEnem.setBehavior(new EnemyBehavior(shootWhenCol));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 105:
                {
                    newEnem.setBehavior(new EnemyBehavior(squareThenmirror));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }              
            case 106:
                {
                    // collectBoss is bound with the dir velocity like the neighbouring codes.
                    // Nothing in this case sets a boss flag.
                    newEnem.setBehavior(new EnemyBehavior(collectBoss));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 107:
                {
                    newEnem.setBehavior(new EnemyBehavior(theGridMovement));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 108:
                {
                    newEnem.setBehavior(new EnemyBehavior(theGridstayAWhile));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 109:
                {
                    newEnem.setBehavior(new EnemyBehavior(theRainbowsidpix));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 110:
                {
                    newEnem.setBehavior(new EnemyBehavior(theRainbowMovement));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 111: //weaver, soft-enrage
                {
                    newEnem.setBehavior(new EnemyBehavior(alsavioEnrage));
                    // Codes 111 to 114, 117, 118, 600, 700, 400, 401, 910 and 920 set no linear
                    // velocity here, so movement comes only from the behaviour.
                    break;
                }
            case 112:
                {
                    newEnem.setBehavior(new EnemyBehavior(Nuke_invOrbit));
                    break;
                }
            case 113: //stayAWhile go random
                {
                    newEnem.setBehavior(new EnemyBehavior(stayAWhileRando));
                    break;
                }
            case 114: //stayAwhile go random no fire
                {
                    newEnem.setBehavior(new EnemyBehavior(stayAWhileRandoSloth));
                    break;
                }
            case 115: //home until collision
                {
                    newEnem.setBehavior(new EnemyBehavior(homeuntillcol));
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 116: // on-a-line
                {
                    // The first step of turnOnALine calls setLinear with moveVars[4] and
                    // moveVars[5] scaled by moveVars[6]. The dir velocity set here therefore lasts
                    // only until that behaviour first runs.
                    newEnem.setBehavior(new EnemyBehavior(turnOnALine));
                    newEnem.setLinear(dir * 1.0f, Vector2.zero);
                    break;
                }
            case 117: //arcade s-and-s
                {
                    newEnem.setBehavior(new EnemyBehavior(stopandshootforarcade));
                    break;
                }
            case 118:
                {
                    newEnem.setBehavior(new EnemyBehavior(bouncebetweenpoints));
                    break;
                }
            case 600:
                {
                    newEnem.setBehavior(new EnemyBehavior(ducks));
                    break;
                }
            case 601: //flower motion for bosses
                {
                    // The two flower codes, 601 and 602, bind their behaviour and keep dir as the
                    // starting velocity, like the rest of the 600 series.
                    newEnem.setBehavior(new EnemyBehavior(theFlowerMotion));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 602: //flower petal motion for bosses
                {
                    newEnem.setBehavior(new EnemyBehavior(theFlowerPetalMotion));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 603: //omega1
                {
                    // ellipticalSpiral ends at once with yield break, so an enemy with code 603
                    // simply keeps the dir velocity set on the next line.
                    newEnem.setBehavior(new EnemyBehavior(ellipticalSpiral));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 604: //demo 1 stage 3
                {
                    // ShurikenMain starts by setting a downward velocity of moveVars[1], which
                    // replaces dir. It then flips that velocity near the vertical bounds until
                    // moveVars[0] seconds have passed.
                    newEnem.setBehavior(new EnemyBehavior(ShurikenMain));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 605:
                {
                    // theUroborusMotion reads moveVars[0] to moveVars[6], and this case writes
                    // none of them. The behaviour clears behaviorActive when it finishes.
                    newEnem.setBehavior(new EnemyBehavior(theUroborusMotion));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 606:
                {
                    // theUroborusBodyOrbitals reads e.targetEnemy in its first step and parents
                    // the box to it. The enemy needs a target before that behaviour runs.
                    newEnem.setBehavior(new EnemyBehavior(theUroborusBodyOrbitals));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 607:
                {
                    // Code 607 differs from 605 only in its behaviour. theUroborusMotionSub clears
                    // the boss flag, lowers dm.wm.bossCount, and stops early if targetEnemy is
                    // null.
                    newEnem.setBehavior(new EnemyBehavior(theUroborusMotionSub));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 608:
                {
                    // theNovaOrbitals also reads e.targetEnemy at once and parents to it, so it
                    // needs a target just as code 606 does.
                    newEnem.setBehavior(new EnemyBehavior(theNovaOrbitals));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 609:
                {
                    // doubleRainbowMainBodies first slides horizontally with its own setLinear
                    // calls, so dir matters only until it starts. It reads moveVars[0] to
                    // moveVars[3].
                    newEnem.setBehavior(new EnemyBehavior(doubleRainbowMainBodies));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 610:
                {
                    // theRainbowArc positions the enemy through myPos. It ends by driving the
                    // enemy away from the screen centre at speed 4, whatever dir was.
                    newEnem.setBehavior(new EnemyBehavior(theRainbowArc));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 611:
                {
                    // Codes 611 to 614 follow the same behaviour-plus-dir pattern as codes 609 and
                    // 610.
                    newEnem.setBehavior(new EnemyBehavior(theRainbowBodyOrbit));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 612:
                {
                    newEnem.setBehavior(new EnemyBehavior(theRainbowBodyOrbit2));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 613:
                {
                    newEnem.setBehavior(new EnemyBehavior(theRainbowBombOrbit));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 614:
                {
                    newEnem.setBehavior(new EnemyBehavior(OrbitPlayerWithBoss2));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 700: //gravity
                {
                    newEnem.setBehavior(new EnemyBehavior(gravityBounce));
                    break;
                }
            case 400:
                {
                    newEnem.setBehavior(new EnemyBehavior(accelerateHoming));
                    break;
                }
            case 401:
                {
                    newEnem.setBehavior(new EnemyBehavior(decelerateHoming));
                    break;
                }
            case 402:
                {
                    // Code 402 pairs BounceTwo with an unscaled dir, while code 18 pairs Bounce
                    // with dir * 1.0f. Both give the same starting velocity.
                    newEnem.setBehavior(new EnemyBehavior(BounceTwo));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 900:
                {
                    newEnem.setBehavior(new EnemyBehavior(SearchAndDestroy));
                    // The starting speed is dir scaled by moveVars[0] as it stands at spawn time.
                    // With dir (1, 0) and moveVars[0] = 2, the velocity is (2, 0).
                    newEnem.setLinear(dir * newEnem.moveVars[0], Vector2.zero);
                    break;
                }
            case 903:
                {
                    // SpeedVariable starts with dir unscaled, unlike code 900 just above, which
                    // scales dir by moveVars[0].
                    newEnem.setBehavior(new EnemyBehavior(SpeedVariable));
                    newEnem.setLinear(dir, Vector2.zero);
                    break;
                }
            case 910:
                {
                    newEnem.setBehavior(new EnemyBehavior(VoidWeaver));
                    break;
                }
            case 920:
                {
                    newEnem.setBehavior(new EnemyBehavior(Rotissimo));
                    break;
                }
        }
        // Both p and ang are worked out once from dir and shared by every fire case. p is the side
        // index that many cases use as a weapon slot, and ang is the facing angle used to aim.
        int p = 0;
        p = Pixel.getSide(dir);
        // forwardside stores p on the enemy, so the forward side is still available on it after
        // spawning.
        newEnem.forwardside = p;
        float ang = 0;
        // ang is combined with degree offsets such as ±45, ±90 and +180 in the cases below. With
        // ang = 90, ang + 90 * i gives 90, 180, 270 and 360.
        ang = Pixel.getAngle(dir);
        // Slots 0 to 3 hold side-indexed weapons and slot 4 holds the single extra weapon. Cases
        // that use p, p + 2 or (p + 2) % 4 tie a weapon's slot to the direction of travel, while
        // cases with fixed slot numbers ignore it.
        switch (fireType)
        {
            case 0: //none
                {
                    break;
                }
            case 1: //front
                {
                    // Slot p is the forward side, so the weapon is aimed along the direction of
                    // travel.
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), p);
                    // setWeaponIAng takes the angle first and the slot second. Both calls here use
                    // slot p, so the forward weapon faces ang.
                    newEnem.setWeaponIAng(ang, p);
                    break;
                }
            case 2: //4 dirs
                {
                    // The 4-direction layout raises both stats to 1 before its weapons are added.
                    newEnem.setStats(1, 1);
                    // Slots 0 to 3 hold the four diagonals at 45, 315, 225 and 135 degrees, one
                    // apart by 90 degrees each.
                    newEnem.addWeapon(sgod.CreateSpawner(3, pos), 0);
                    newEnem.weapons[0].initialAngle = 45;
                    newEnem.addWeapon(sgod.CreateSpawner(3, pos), 1);
                    newEnem.weapons[1].initialAngle = 315;
                    newEnem.addWeapon(sgod.CreateSpawner(3, pos), 2);
                    newEnem.weapons[2].initialAngle = 225;
                    newEnem.addWeapon(sgod.CreateSpawner(3, pos), 3);
                    newEnem.weapons[3].initialAngle = 135;
                    break;
                }
            case 3: //aimed
                {
                    // Single-weapon cases mostly use slot 4, leaving slots 0 to 3 for the side
                    // weapons.
                    newEnem.addWeapon(sgod.CreateSpawner(0, pos), 4);
                    // Fire codes and spawner types are separate numbers. Code 3 creates type 0,
                    // code 8 creates type 2 and code 9 creates type 8, so the type cannot be read
                    // off the code.
                    break;
                }
            case 4: //Randfire
                {
                    newEnem.addWeapon(sgod.CreateSpawner(4, pos), 4);
                    break;
                }
            case 5: //spiralbullets
                {
                    // opt is forwarded to CreateSpawner as its single extra argument. Codes 107,
                    // 116, 117, 628 and 800 forward it in the same way, and the spawner type
                    // decides what it means.
                    newEnem.addWeapon(sgod.CreateSpawner(5, pos, opt), 4);
                    break;
                }
            case 6: //rapidcircl
                {
                    newEnem.addWeapon(sgod.CreateSpawner(6, pos), 4);
                    break;
                }
            case 7: //wide
                {
                    newEnem.addWeapon(sgod.CreateSpawner(7, pos), 4);
                    break;
                }
            case 8: //basic aimed
                {
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 4);
                    // Spawner type 2 in slot 4 gets its starting angle from the facing, so shots
                    // leave along dir.
                    newEnem.weapons[4].initialAngle = ang;
                    break;
                }
            case 9: //spiralthendirected
                {
                    newEnem.addWeapon(sgod.CreateSpawner(8, pos), 4);
                    break;
                }
            case 10: //laser
                {
                    newEnem.addWeapon(sgod.CreateSpawner(9, pos), 4);
                    break;
                }
            case 11: ///RainbowSsouls
                {
                    newEnem.addWeapon(sgod.CreateSpawner(10, pos), 4);
                    break;
                }
            case 12: //Rainbow
                {
                    newEnem.addWeapon(sgod.CreateSpawner(11, pos), 4);
                    // The bullet radius is shrunk on the model bullet, so every bullet this weapon
                    // fires is smaller.
                    newEnem.weapons[4].modelBullet.setRadius(0.07f);

                    break;
                }
            case 13: //oppositeBurst
                {
                    newEnem.addWeapon(sgod.CreateSpawner(12, pos), 4);
                    break;
                }
            case 14: //square lazer
                {
                    newEnem.addWeapon(sgod.CreateSpawner(16, pos), 4);
                    break;
                }
            case 15: //aim with offset
                {
                    // Code 15 aims slot 4 through setWeaponIAng. Code 8 writes
                    // weapons[4].initialAngle directly with the same ang.
                    newEnem.addWeapon(sgod.CreateSpawner(14, pos), 4);
                    newEnem.setWeaponIAng(ang, 4);
                    break;
                }
            case 16: //spiral stream; on cd
                {
                    // Code 16 has the shape of code 1 with type 15: one weapon in the forward slot
                    // p, aimed at ang.
                    newEnem.addWeapon(sgod.CreateSpawner(15, pos), p);
                    newEnem.setWeaponIAng(ang, p);
                    break;
                }
            case 17: //p shot
                {
                    // The two trailing factory values, 1 and 5, appear again in code 304. Codes
                    // 425 and 426 use 0 and 1 with the same 5.
                    newEnem.addWeapon(sgod.CreateSpawner(401, pos, 1, 5), 4);
                    // setSpawnerProps is applied after addWeapon because it needs the spawner
                    // already sitting in slot 4.
                    newEnem.getWeapon(4).setSpawnerProps(0, 0.1f, ang, 0.05f, 20, 0f, -0.15f);
                    // lifeTime is set on the model bullet, so each bullet this spawner fires
                    // starts with 4.5.
                    newEnem.getWeapon(4).modelBullet.lifeTime = 4.5f;
                    // The rate and bullet speed are applied after the only addWeapon in this case,
                    // so slot 4 already exists when they run.
                    newEnem.setFireRateAll(5);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 18: //9 shot steady
                {
                    newEnem.addWeapon(sgod.CreateSpawner(400,pos,0,0), 4);
                    newEnem.getWeapon(4).setSpawnerProps(-7, 0, ang, 0.1f, 20, 1f, 1f);
                    // Lifetime and fire rate are both 2.65, the same pairing as codes 403 to 405.
                    // The radius 0.08 is set on the model, so every bullet has that size.
                    newEnem.getWeapon(4).modelBullet.lifeTime = 2.65f;
                    newEnem.getWeapon(4).modelBullet.setRadius(0.08f);

                    newEnem.setFireRateAll(2.65f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 19: //8-shot bloom
                {
                    // The four bloom weapons start at lags 0, 2.5, 5 and 7.5, so they fire one
                    // after another 2.5 apart instead of all at once.
                    newEnem.addWeapon(sgod.CreateSpawner(17, pos), 0);
                    newEnem.weapons[0].setStartLag(0);
                    // Only slots 0 and 2 change their bullet's move values. Slot 0 gets five
                    // values and slot 2 gets three, so the bloom alternates between two bullet
                    // motions.
                    newEnem.weapons[0].modelBullet.setMVs(new float[5] { 0f, 1f, -1f, -1f, 1f });
                    newEnem.addWeapon(sgod.CreateSpawner(17, pos), 1);
                    // Slots 1 and 3 keep the default move values of type 17. They differ from each
                    // other only in their lag.
                    newEnem.weapons[1].setStartLag(2.5f);
                    newEnem.addWeapon(sgod.CreateSpawner(17, pos), 2);
                    newEnem.weapons[2].setStartLag(5);
                    newEnem.weapons[2].modelBullet.setMVs(new float[3] { 0f, 1, -1});
                    newEnem.addWeapon(sgod.CreateSpawner(17, pos), 3);
                    newEnem.weapons[3].setStartLag(7.5f);

                    // The shared fire rate of 90 is set after all four weapons exist, so the
                    // staggered lags above stay the only difference in timing between them.
                    newEnem.setFireRateAll(90f);
                    break;
                }
            case 20: //6-shot bloom quad
                {
                    // Slot 0 keeps the defaults of type 18. Only slot 1 is changed below.
                    newEnem.addWeapon(sgod.CreateSpawner(18, pos), 0);

                    newEnem.addWeapon(sgod.CreateSpawner(18, pos), 1);
                    // The second weapon gets angular acceleration 1 and a lag of 5, so it trails
                    // the first and turns as it fires.
                    newEnem.weapons[1].angularA = 1;
                    newEnem.weapons[1].setStartLag(5f);

                    // Codes 19, 20, 21 and 24 all end with the same shared rate of 90.
                    newEnem.setFireRateAll(90f);
                    break;
                }
            case 21: //16-shot double nova
                {
                    newEnem.addWeapon(sgod.CreateSpawner(19, pos), 0);
                    // s refers to slot 0, so the changes below apply only to the first nova. The
                    // second one, added next, keeps the defaults for type 19 apart from its 4.5
                    // lag.
                    Spawner s = newEnem.weapons[0];
                    s.modelBullet.modMV(0, 4f);
                    s.setSpawnerProps(40, 0, 0, 4.5f, 5f, 1f, 0.2f);
                    // Only the first nova gets an angular acceleration, 3 here, compared with 1
                    // for the second weapon of code 20.
                    s.angularA = 3f;

                    newEnem.addWeapon(sgod.CreateSpawner(19, pos), 1);
                    // The second nova's lag of 4.5 equals the fourth property, 4.5, given to the
                    // first nova above.
                    newEnem.weapons[1].setStartLag(4.5f);
                    
                    newEnem.setFireRateAll(90f);
                    break;
                }
            case 22: //chanter spike
                {
                    newEnem.addWeapon(sgod.CreateSpawner(20, pos), 4);
                    // Only some fire codes set chargeSound: 4 here and in code 137, 1 in codes 121
                    // and 818, 2 in code 124, and 5 in codes 633 and 812. Every other case leaves
                    // it as the enemy already had it.
                    newEnem.chargeSound = 4;
                    break;
                }
            case 23: //perfect circle
                {
                    newEnem.addWeapon(sgod.CreateSpawner(21, pos), 4);
                    break;
                }
            case 24: //neonslide 8
                {
                    newEnem.addWeapon(sgod.CreateSpawner(22,pos), 0);
                    newEnem.addWeapon(sgod.CreateSpawner(22,pos), 2);
                    // Slot 2 is turned to -90 degrees. Slot 0 keeps its default angle.
                    newEnem.weapons[2].initialAngle = -90;
                    newEnem.setFireRateAll(90);
                    break;
                }
            case 25: //wave05
                {
                    newEnem.addWeapon(sgod.CreateSpawner(23, pos), 4);
                    // Code 25 gives its single slot-4 weapon a rate of 20 and leaves the bullet
                    // speed at the spawner's own value.
                    newEnem.setFireRateAll(20);
                    break;
                }
            case 200: //multiwide
                {
                    // Code 200 uses the same four diagonals as code 2, but with type 200 and
                    // without the setStats(1, 1) call, so the base stats set at the top remain.
                    newEnem.addWeapon(sgod.CreateSpawner(200, pos), 0);
                    newEnem.weapons[0].initialAngle = 45;
                    newEnem.addWeapon(sgod.CreateSpawner(200, pos), 1);
                    newEnem.weapons[1].initialAngle = 315;
                    newEnem.addWeapon(sgod.CreateSpawner(200, pos), 2);
                    newEnem.weapons[2].initialAngle = 225;
                    newEnem.addWeapon(sgod.CreateSpawner(200, pos), 3);
                    newEnem.weapons[3].initialAngle = 135;
                    break;
                }
            case 201: //diag surf
                {
                    // This is a single diagonal weapon at 45 in slot 4. Code 642 builds the same
                    // layout with type 639.
                    newEnem.addWeapon(sgod.CreateSpawner(201, pos), 4);
                    newEnem.weapons[4].initialAngle = 45;
                    break;
                }
            case 202: //multiwide surf
                {
                    // Code 202 repeats code 200's diagonal layout with type 202.
                    newEnem.addWeapon(sgod.CreateSpawner(202, pos), 0);
                    newEnem.weapons[0].initialAngle = 45;
                    newEnem.addWeapon(sgod.CreateSpawner(202, pos), 1);
                    newEnem.weapons[1].initialAngle = 315;
                    newEnem.addWeapon(sgod.CreateSpawner(202, pos), 2);
                    newEnem.weapons[2].initialAngle = 225;
                    newEnem.addWeapon(sgod.CreateSpawner(202, pos), 3);
                    newEnem.weapons[3].initialAngle = 135;
                    break;
                }
            case 300: //2 dir aimed
                {
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 4);
                    // The two spawners fire at ang - 45 and ang + 45, a 90-degree V centred on the
                    // facing. With ang = 90, they fire at 45 and 135.
                    newEnem.weapons[4].initialAngle = ang - 45;
                    // The second weapon sits in the forward slot p, so the V is split between slot
                    // 4 and slot p.
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), p);
                    newEnem.weapons[p].initialAngle = ang + 45;
                    break;
                }
            case 301: //larry
                {
                    newEnem.addWeapon(sgod.CreateSpawner(300, pos), 0);
                    // With ang = 90, the single type-300 weapon fires at 77.5, just off the
                    // facing.
                    newEnem.weapons[0].initialAngle = ang - 12.5f;
                    break;
                }
            case 302: //cross
                {
                    newEnem.addWeapon(sgod.CreateSpawner(105, pos), 0);
                    // Slots 0, 1 and 3 get 90, 0 and 180. Slot 2 is left empty, so no arm faces
                    // 270.
                    newEnem.weapons[0].initialAngle = 90;
                    newEnem.addWeapon(sgod.CreateSpawner(105, pos), 1);
                    newEnem.weapons[1].initialAngle = 0;
                    newEnem.addWeapon(sgod.CreateSpawner(105, pos), 3);
                    newEnem.weapons[3].initialAngle = 180;
                    break;
                }
            case 303: //2 way
                {
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 0);
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 1);
                    // The "- 180" turns the pair to face backward. With ang = 0, the shots go to
                    // -135 and -225, which is the same direction as 135.
                    newEnem.setWeaponIAng(ang - 180 + 45,0);
                    newEnem.setWeaponIAng(ang - 180 - 45,1);
                    break;
                }
            case 304://p shot at player
                {
                    newEnem.addWeapon(sgod.CreateSpawner(401, pos, 1, 5), p);
                    // Code 304 copies code 17's setup into slot p. It uses a fifth property of 25,
                    // a last property of 0, a lifetime of 0.25 and a rate of 0.01 in place of 20,
                    // -0.15, 4.5 and 5.
                    newEnem.getWeapon(p).setSpawnerProps(0, 0.1f, ang, 0.05f, 25, 0f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = .25f;
                    newEnem.setFireRateAll(.01f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 100: //cardSwallow
                {
                    // The third argument of addWeapon is 1 here and in cases 914, 917, 918, 919
                    // and 999. Other cases leave it at its default.
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 0, 1);
                    // The diagonals match code 2, but this case uses type 2, passes the extra
                    // addWeapon argument 1 and makes no setStats call.
                    newEnem.weapons[0].initialAngle = 45;
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 1, 1);
                    newEnem.weapons[1].initialAngle = 315;
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 2, 1);
                    newEnem.weapons[2].initialAngle = 225;
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 3, 1);
                    newEnem.weapons[3].initialAngle = 135;
                    break;
                }
            case 101: //opposite
                {
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 0);
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 1);
                    newEnem.setWeaponIAng(ang, 0);
                    // The second weapon fires exactly opposite the first, at ang - 180.
                    newEnem.setWeaponIAng(ang - 180, 1);
                    break;
                }
            case 102: //perpendicular
                {
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 0);
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 2);
                    // Code 102 ignores ang. Slot 0 always fires at 90 and slot 2 at -90, whatever
                    // the direction of travel.
                    newEnem.setWeaponIAng(90, 0);
                    newEnem.setWeaponIAng(-90, 2);
                    break;
                }
            case 103: //away
                {
                    // No slot is given, so addWeapon uses its default slot. The following
                    // setWeaponIAng assumes that slot is 0.
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos));
                    newEnem.setWeaponIAng(ang -180, 0);
                    break;
                }
            case 104: //stepped 2 dir aimed
                {
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 0);
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 1);
                    // Code 104 produces the same slots and angles as code 303: ang - 135 and ang -
                    // 225.
                    newEnem.setWeaponIAng(ang - 180 + 45, 0);
                    newEnem.setWeaponIAng(ang - 180 - 45, 1);
                    break;
                }
            case 105: //2-wide
                {
                    newEnem.addWeapon(sgod.CreateSpawner(3, pos), 0);
                    // No angles are set, so both type-3 weapons keep whatever initial angle the
                    // spawner gives them. Code 2 sets diagonals on the same type.
                    newEnem.addWeapon(sgod.CreateSpawner(3, pos), 1);
                    break;
                }
            case 106: //opposite Randfire
                {
                    newEnem.addWeapon(sgod.CreateSpawner(6, pos), 4);
                    // Slot 4 and the forward slot p each get a type-6 spawner with its default
                    // angle.
                    newEnem.addWeapon(sgod.CreateSpawner(6, pos), p);
                    break;
                }
            case 107: //v wide
                {
                    // opt is passed to the spawner factory, so here its meaning is decided by
                    // spawner type 111.
                    newEnem.addWeapon(sgod.CreateSpawner(111, pos, opt), 0);
                    break;
                }
            case 108: //splayed aimed Randfire
                {
                    newEnem.addWeapon(sgod.CreateSpawner(101, pos), 4);
                    // opt is the splay half-angle. Slot 4 gets +opt and slot p gets -opt, so opt =
                    // 15 gives a 30-degree spread.
                    newEnem.weapons[4].initialAngle = opt;
                    newEnem.addWeapon(sgod.CreateSpawner(101, pos), p);
                    newEnem.weapons[p].initialAngle = -opt;

                    break;
                }
            case 109: //splayed Randfire
                {
                    newEnem.addWeapon(sgod.CreateSpawner(102, pos), 4);
                    // Code 109 repeats code 108's ±opt splay with type 102. With opt = 20, slot 4
                    // is set to 20 and slot p to -20.
                    newEnem.weapons[4].initialAngle = opt;
                    newEnem.addWeapon(sgod.CreateSpawner(102, pos), p);
                    newEnem.weapons[p].initialAngle = -opt;

                    break;
                }
            case 110: //basic aimed offset
                {
                    newEnem.addWeapon(sgod.CreateSpawner(103, pos), p);
                    // ang is not used here. The initial angle of slot p is exactly opt.
                    newEnem.weapons[p].initialAngle = opt;
                    break;
                }
            case 111: //cross 2
                {
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 0);
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 1);
                    // The pair fires at right angles to the facing. With ang = 0 the angles are
                    // -90 and 90. Code 901 sets the same angles in slots 1 and 2.
                    newEnem.setWeaponIAng(ang - 90, 0);
                    newEnem.setWeaponIAng(ang + 90, 1);
                    break;
                }
            case 112: //sc179da
                {
                    newEnem.addWeapon(sgod.CreateSpawner(104, pos), 4);
                    break;
                }
            case 113: //randomwide
                {
                    newEnem.addWeapon(sgod.CreateSpawner(105, pos), 4);
                    break;
                }
            case 114: //v aim
                {
                    newEnem.addWeapon(sgod.CreateSpawner(106, pos), 0);
                    // Code 114 puts its single type-106 weapon in slot 0 rather than slot p, and
                    // aims it at ang.
                    newEnem.setWeaponIAng(ang, 0);
                    break;
                }
            case 115: // silly stream, on cd
                {
                    newEnem.addWeapon(sgod.CreateSpawner(107, pos), 4);
                    break;
                }
            case 116: //xspiny
                {
                    // Codes 116 and 117 forward opt to types 108 and 109.
                    newEnem.addWeapon(sgod.CreateSpawner(108, pos, opt), 4);
                    break;
                }
            case 117: // wipey
                {
                    newEnem.addWeapon(sgod.CreateSpawner(109, pos, opt), 4);
                    break;
                }
            case 118: //nova burst yellow on cd
                {
                    newEnem.addWeapon(sgod.CreateSpawner(110, pos), 4);
                    break;
                }
            case 119: //beatwide on cd
                {
                    newEnem.addWeapon(sgod.CreateSpawner(112, pos), 4);
                    break;
                }
            case 120: //offsetwide on cd
                {
                    newEnem.addWeapon(sgod.CreateSpawner(113, pos), 4);
                    break;
                }
            case 121: //basic lazer
                {
                    newEnem.addWeapon(sgod.CreateSpawner(114, pos), 4);
                    // chargeSound 1 is also used by code 818.
                    newEnem.chargeSound = 1;
                    break;
                }
            case 122: //aimed Randfire
                {
                    newEnem.addWeapon(sgod.CreateSpawner(115, pos), 4);
                    break;
                }
            case 123: //nova five on cd
                {
                    newEnem.addWeapon(sgod.CreateSpawner(116,pos), 4);
                    break;
                }
            case 124: //chanter's doom
                {
                    newEnem.addWeapon(sgod.CreateSpawner(117, pos), 4);
                    // The pair uses the fixed angles 20 and -20 in slots 4 and 0, 40 degrees
                    // apart. ang does not enter into them.
                    newEnem.weapons[4].initialAngle = 20;
                    newEnem.addWeapon(sgod.CreateSpawner(117, pos), 0);
                    newEnem.weapons[0].initialAngle = -20;
                    newEnem.chargeSound = 2;
                    break;
                }
            case 125: //oppositebeatwide on cd
                {
                    newEnem.addWeapon(sgod.CreateSpawner(118, pos), 4);
                    break;
                }
            case 126: //oppositepercusswide on cd
                {
                    newEnem.addWeapon(sgod.CreateSpawner(119, pos), 4);
                    break;
                }
            case 127: //oppositeparawide on cd
                {
                    newEnem.addWeapon(sgod.CreateSpawner(120, pos), 4);
                    break;
                }
            case 128: //birdwide on cd
                {
                    newEnem.addWeapon(sgod.CreateSpawner(121, pos), 4);
                    break;
                }
            case 129: //minor hose
                {
                    // Codes 129 and 130 both use type 122 and differ only in the third factory
                    // value, 0 or 1. Codes 131 to 133 vary the same value on types 123 and 124.
                    newEnem.addWeapon(sgod.CreateSpawner(122, pos, 0), 4);
                    break;
                }
            case 130: //minor Randfire
                {
                    newEnem.addWeapon(sgod.CreateSpawner(122, pos, 1), 4);
                    break;
                }
            case 131: //opp minor Randfire
                {
                    newEnem.addWeapon(sgod.CreateSpawner(123, pos, 1), 4);
                    break;
                }
            case 132: //perp minor Randfire
                {
                    newEnem.addWeapon(sgod.CreateSpawner(124, pos, 1), 4);
                    break;
                }
            case 133: //perp minor hose
                {
                    newEnem.addWeapon(sgod.CreateSpawner(124, pos, 0), 4);
                    break;
                }
            case 134: // minor p shot circle
                {
                    // There is one p-shot per side slot 0 to 3, turned by 90 degrees each. With
                    // ang = 0, they fire at 0, 90, 180 and 270.
                    for (int i = 0; i < 4; i++)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(400, pos, 1, 5), i);
                        newEnem.getWeapon(i).setSpawnerProps(0, 0.1f, ang + 90 * i, 0.1f, 15, 1f, 0f);
                        // Each side gets a lifetime of 2. The rate and speed below are applied
                        // once, after all four weapons exist.
                        newEnem.getWeapon(i).modelBullet.lifeTime = 2f;
                    }
                    // A fire rate of 0.01 is set after the loop so it covers all four weapons.
                    newEnem.setFireRateAll(0.01f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 135: //minor Randfire spread
                {
                    newEnem.addWeapon(sgod.CreateSpawner(125, pos), 4);
                    break;
                }
            case 136: //minor Randfire loose
                {
                    newEnem.addWeapon(sgod.CreateSpawner(126, pos), 4);
                    break;
                }
            case 137: //chanters cannon
                {
                    // chargeSound 4 is the same value code 22 uses.
                    newEnem.addWeapon(sgod.CreateSpawner(127, pos), 4);
                    newEnem.chargeSound = 4;
                    break;
                }
            case 138: //few
                {
                    newEnem.addWeapon(sgod.CreateSpawner(128, pos), 4);
                    break;
                }
            case 139: //minor spread burst
                {
                    newEnem.addWeapon(sgod.CreateSpawner(102, pos), 4);
                    // Code 139 is code 109's splay with a fixed ±10 in place of opt.
                    newEnem.weapons[4].initialAngle = 10;
                    newEnem.addWeapon(sgod.CreateSpawner(102, pos), p);
                    newEnem.weapons[p].initialAngle = -10;
                    break;
                }
            case 140: //8-snake
                {
                    // Codes 140, 141, 142 and 148 all use type 129. Its third factory value is 0,
                    // 180, 90 or -90, depending on the case and slot.
                    newEnem.addWeapon(sgod.CreateSpawner(129, pos, 0), p);
                    break;
                }
            case 141: //8-snake
                {
                    newEnem.addWeapon(sgod.CreateSpawner(129, pos, 0), p);
                    // The second 8-snake gets 180 as its extra value, while the first gets 0.
                    newEnem.addWeapon(sgod.CreateSpawner(129, pos, 180), 4);
                    break;
                }
            case 142: // 3-way opp 8-snake
                {
                    newEnem.addWeapon(sgod.CreateSpawner(129, pos, 0), p);
                    // (p + 2) % 4 is the side opposite p, wrapped back into 0 to 3. For p = 3 it
                    // gives 1.
                    newEnem.addWeapon(sgod.CreateSpawner(129, pos, 180), (p+2)%4);
                    newEnem.addWeapon(sgod.CreateSpawner(129, pos, 0), 4);
                    break;
                }
            case 143:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(130, pos), 4);
                    break;
                }
            case 144:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(132, pos), 4);
                    // This case uses two different types: 132 in slot 4 and 131 in the forward
                    // slot p.
                    newEnem.addWeapon(sgod.CreateSpawner(131, pos), p);

                    break;
                }
            case 145:
                {
                    // The third factory value is fixed at 0.015 here rather than taken from opt.
                    newEnem.addWeapon(sgod.CreateSpawner(133, pos, .015f), 4);
                    break;
                }
            case 146:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(134, pos), 4);
                    break;
                }
            case 147:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(135, pos), 4);
                    break;
                }
            case 148:
                {
                    // The two type-129 weapons take the third values 90 and -90, in slot p and
                    // slot 4.
                    newEnem.addWeapon(sgod.CreateSpawner(129, pos, 90), p);
                    newEnem.addWeapon(sgod.CreateSpawner(129, pos, -90), 4);
                    break;
                }
            case 149:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(136, pos), 4);
                    break;
                }
            case 150:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(137, pos), 4);
                    break;
                }
            case 151:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(138, pos), 4);
                    // 7 is the highest constant bullet speed set anywhere in this switch. Most
                    // cases use 3.
                    newEnem.setBulSpdAll(7);
                    break;
                }
            case 400: //kurokage wide
                {
                    // Codes 400 and 401 both pair type 1 in slot 2 with type 7 in slot 4. They
                    // differ only in slot 2's properties, a rate of 5 or 4, and a lifetime of 9 or
                    // 15.
                    newEnem.addWeapon(sgod.CreateSpawner(1, pos), 2);
                    newEnem.addWeapon(sgod.CreateSpawner(7, pos), 4);
                    // Only slot 2 gets custom spawner properties and a fire rate of 5.
                    // setBulSpdAll(0) then sets the bullet speed to 0 for both weapons.
                    newEnem.getWeapon(2).setSpawnerProps(4, .1f, 0f, 0.1f, 1, 15f, 0.15f);
                    newEnem.getWeapon(2).setFireRate(5f);
                    newEnem.getWeapon(2).modelBullet.lifeTime = 9f;
                    newEnem.setBulSpdAll(0);
                    break;
                }

            case 401: //kurokage aimed
                {
                    newEnem.addWeapon(sgod.CreateSpawner(1, pos), 2);
                    newEnem.addWeapon(sgod.CreateSpawner(7, pos), 4);
                    newEnem.getWeapon(2).setSpawnerProps(8, .04f, 45f, 0.1f, 1, 25f, 0.15f);
                    newEnem.getWeapon(2).setFireRate(4f);
                    newEnem.getWeapon(2).modelBullet.lifeTime = 15f;
                    newEnem.setBulSpdAll(0);
                    break;
                }
            case 402: //kurokage center stretch
                {
                    // Code 402 builds one weapon in slot 0, whatever p is.
                    newEnem.addWeapon(sgod.CreateSpawner(400,pos), 0);
                    // opt is the initial angle here, not ang, so a caller can aim the stretch at
                    // any fixed angle.
                    newEnem.getWeapon(0).setSpawnerProps(-5,.1f,opt,1,15,1f,0f);
                    newEnem.getWeapon(0).modelBullet.lifeTime = 4;
                    newEnem.setFireRateAll(2);
                    break;
                }
            case 403: //kurokage wide middle
                {
                    // opt goes into the spawner factory. The last value, 0 or 5, changes between
                    // plain and homing-variant cases (the "hom" comments).
                    newEnem.addWeapon(sgod.CreateSpawner(400,pos,opt,0), p);
                    // The facing ang fills the third property, so slot p aims along dir. Codes 403
                    // to 409 all do this.
                    newEnem.getWeapon(p).setSpawnerProps(0,.1f,ang,0.1f,15,1f,0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2.65f;
                    newEnem.setFireRateAll(2.65f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 404: //kurokage middle RandomSlowCol
                {
                    // From 403 to 408, only the fifth property (15, 6 or 24) and the rate (2.65 or
                    // 5.3) change. The factory values, the lifetime of 2.65 and the speed of 3
                    // stay the same.
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.1f, 6, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2.65f;
                    newEnem.setFireRateAll(2.65f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 405: //kurokage middle tiny
                {
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.1f, 24f, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2.65f;
                    newEnem.setFireRateAll(2.65f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 406: //kurokage middle double-fire
                {
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.1f, 15, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2.65f;
                    // The double-fire variants use a fire rate of 5.3, twice the 2.65 of the
                    // single ones, with the same bullet lifetime.
                    newEnem.setFireRateAll(5.3f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 407: //kurokage middle slow double-fire
                {
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.1f, 6, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2.65f;
                    newEnem.setFireRateAll(5.3f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 408: //kurokage middle tiny double-fire
                {
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.1f, 24f, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2.65f;
                    newEnem.setFireRateAll(5.3f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 409: //kurokage middle hom
                {
                    // Code 409 sets the last factory value to 5 and uses a lifetime of 2 with a
                    // rate of 5.
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5f), p);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.1f, 15, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2f;
                    newEnem.setFireRateAll(5f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 410: //2-way middle center stretch
                {
                    newEnem.addWeapon(sgod.CreateSpawner(400,pos,opt,0), p);
                    // The second weapon goes in slot p + 2 and is aimed at ang + 180, so the pair
                    // fires forward and backward.
                    newEnem.addWeapon(sgod.CreateSpawner(400,pos,opt,0), p + 2);
                    newEnem.getWeapon(p).setSpawnerProps(0,.1f,ang,0.1f,15,1f,0f);
                    newEnem.getWeapon(p + 2).setSpawnerProps(0,.1f,ang + 180,0.1f,15,1f,0f);
                    // Lifetime and rate are both 2.75 for codes 410 to 412.
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2.75f;
                    newEnem.getWeapon(p + 2).modelBullet.lifeTime = 2.75f;
                    newEnem.setFireRateAll(2.75f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 411: //2-way middle RandomSlowCol
                {
                    // Codes 411 to 415 are the two-way forms of codes 404 to 408. They use the
                    // same fifth properties, 6, 24, 15, 6 and 24, on both slot p and slot p + 2.
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p);
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p + 2);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.1f, 6, 1f, 0f);
                    newEnem.getWeapon(p + 2).setSpawnerProps(0, .1f, ang + 180, 0.1f, 6, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2.75f;
                    newEnem.getWeapon(p + 2).modelBullet.lifeTime = 2.75f;
                    newEnem.setFireRateAll(2.75f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 412: //2-way middle tiny
                {
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p);
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p + 2);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.1f, 24, 1f, 0f);
                    newEnem.getWeapon(p + 2).setSpawnerProps(0, .1f, ang + 180, 0.1f, 24, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2.75f;
                    newEnem.getWeapon(p + 2).modelBullet.lifeTime = 2.75f;
                    newEnem.setFireRateAll(2.75f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 413: //2-way middle double-fire
                {
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p);
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p + 2);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.1f, 15, 1f, 0f);
                    newEnem.getWeapon(p + 2).setSpawnerProps(0, .1f, ang + 180, 0.1f, 15, 1f, 0f);
                    // The double-fire two-way codes return the lifetime to 2.65 while doubling the
                    // rate to 5.3.
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2.65f;
                    newEnem.getWeapon(p + 2).modelBullet.lifeTime = 2.65f;
                    newEnem.setFireRateAll(5.3f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 414: //2-way middle slow double-fire
                {
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p);
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p + 2);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.1f, 6, 1f, 0f);
                    newEnem.getWeapon(p + 2).setSpawnerProps(0, .1f, ang + 180, 0.1f, 6, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2.65f;
                    newEnem.getWeapon(p + 2).modelBullet.lifeTime = 2.65f;
                    newEnem.setFireRateAll(5.3f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 415: //2-way middle tiny double-fire
                {
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p);
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p + 2);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.1f, 24, 1f, 0f);
                    newEnem.getWeapon(p + 2).setSpawnerProps(0, .1f, ang + 180, 0.1f, 24, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2.65f;
                    newEnem.getWeapon(p + 2).modelBullet.lifeTime = 2.65f;
                    newEnem.setFireRateAll(5.3f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 416: //2-way middle hom
                {
                    // Codes 416 to 418 share a rate of 5.75 but use lifetimes of 2.5, 4.25 and
                    // 0.75, with fifth properties of 15, 6 and 24.
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), p);
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), p + 2);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.1f, 15, 1f, 0f);
                    newEnem.getWeapon(p + 2).setSpawnerProps(0, .1f, ang + 180, 0.1f, 15, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2.5f;
                    newEnem.getWeapon(p + 2).modelBullet.lifeTime = 2.5f;
                    newEnem.setFireRateAll(5.75f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 417: //2-way middle RandomSlow hom
                {
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), p);
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), p + 2);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.1f, 6, 1f, 0f);
                    newEnem.getWeapon(p + 2).setSpawnerProps(0, .1f, ang + 180, 0.1f, 6, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 4.25f;
                    newEnem.getWeapon(p + 2).modelBullet.lifeTime = 4.25f;
                    newEnem.setFireRateAll(5.75f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 418: //2-way middle tiny hom
                {
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), p);
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), p + 2);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.1f, 24, 1f, 0f);
                    newEnem.getWeapon(p + 2).setSpawnerProps(0, .1f, ang + 180, 0.1f, 24, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 0.75f;
                    newEnem.getWeapon(p + 2).modelBullet.lifeTime = 0.75f;
                    newEnem.setFireRateAll(5.75f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 419: //8-way middle center stretch
                {
                    // The four side slots each get one weapon, aimed ang + 90 * i. Stretch cases
                    // use a positive first property and shrink cases use a negative one.
                    for (int i = 0; i < 4; i++)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), i);
                        newEnem.getWeapon(i).setSpawnerProps(8, .1f, ang + 90 * i, 0.1f, 15, 1f, 0f);
                        newEnem.getWeapon(i).modelBullet.lifeTime = 3f;
                    }
                    // The rate of 2.7 and the lifetime of 3 apply to both the stretch form, 419,
                    // and the shrink form, 420.
                    newEnem.setFireRateAll(2.7f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 420: //8-way middle center shrink
                {
                    for (int i = 0; i < 4; i++)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), i);
                        // Code 420 differs from 419 only in the sign of the first property: -8
                        // instead of 8.
                        newEnem.getWeapon(i).setSpawnerProps(-8, .1f, ang + 90 * i, 0.1f, 15, 1f, 0f);
                        newEnem.getWeapon(i).modelBullet.lifeTime = 3f;
                    }
                    newEnem.setFireRateAll(2.7f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 421: //8-way middle center stretch hom
                {
                    for (int i = 0; i < 4; i++)
                    {
                        // Code 421 also lowers the fourth property to 0.05, the lifetime to 0.6
                        // and the rate to 2.
                        newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), i);
                        newEnem.getWeapon(i).setSpawnerProps(8, .1f, ang + 90 * i, 0.05f, 15, 1f, 0f);
                        newEnem.getWeapon(i).modelBullet.lifeTime = 0.6f;
                    }
                    newEnem.setFireRateAll(2f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 422: //4way middle tiny fast stretch hom
                {
                    // Code 422 is a single forward weapon with a first property of 20. Code 460 is
                    // its -20 counterpart.
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), p);
                    newEnem.getWeapon(p).setSpawnerProps(20, .1f, ang, 0.1f, 15, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2f;
                    newEnem.setFireRateAll(3);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 423: //4way middle tiny fast double stage stretch hom
                {
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), p);
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), p + 2);
                    newEnem.getWeapon(p).setSpawnerProps(20, .1f, ang, 0.1f, 15, 1f, 0f);
                    newEnem.getWeapon(p + 2).setSpawnerProps(20, .1f, ang + 180, 0.1f, 15, 1f, 0f);
                    // These second setSpawnerProps calls run after the ones above, so the first
                    // value each weapon ends with is 10, not 20.
                    newEnem.getWeapon(p).setSpawnerProps(10, .1f, ang, 0.1f, 15, 1f, 0f);
                    newEnem.getWeapon(p + 2).setSpawnerProps(10, .1f, ang + 180, 0.1f, 15, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2f;
                    newEnem.getWeapon(p + 2).modelBullet.lifeTime = 2f;
                    newEnem.setFireRateAll(2.5f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 424: //8way middle 1-stage length exa
                {
                    for (int i = 0; i < 4; i++)
                    {
                        // Code 424 places code 422's settings on all four sides. Code 462 is its
                        // -20 counterpart.
                        newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), i);
                        newEnem.getWeapon(i).setSpawnerProps(20, .1f, ang + 90 * i, 0.1f, 15, 1f, 0f);
                        newEnem.getWeapon(i).modelBullet.lifeTime = 2f;
                    }
                    newEnem.setFireRateAll(3);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 425: //4way middle center expand hom
                {
                    // Codes 425 and 426 use type 401 with third factory values of 0 and 1. Code
                    // 426 also lowers the fifth property from 15 to 10.
                    newEnem.addWeapon(sgod.CreateSpawner(401, pos, 0, 5), p);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.05f, 15, 0f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 0.25f;
                    newEnem.setFireRateAll(1);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 426: //4way middle center expand fast hom
                {
                    newEnem.addWeapon(sgod.CreateSpawner(401, pos, 1, 5), p);
                    newEnem.getWeapon(p).setSpawnerProps(0, .1f, ang, 0.05f, 10, 0f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 0.25f;
                    newEnem.setFireRateAll(1);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 427: //2way middle center ex castr hom
                {
                    newEnem.addWeapon(sgod.CreateSpawner(401, pos, 2, 5), p);
                    newEnem.addWeapon(sgod.CreateSpawner(401, pos, 2, 5), p+2);
                    // The first properties mirror each other: -4 with 30 on one weapon and 4 with
                    // -30 on the other, both aimed at ang.
                    newEnem.getWeapon(p).setSpawnerProps(-4, .1f, ang, 0.05f, 15, 30f, 0f);
                    newEnem.getWeapon(p+2).setSpawnerProps(4, .1f, ang, 0.05f, 15, -30f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 0.25f;
                    newEnem.getWeapon(p+2).modelBullet.lifeTime = 0.25f;
                    newEnem.setFireRateAll(1);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 428: //2way middle center ex castr hom wide
                {
                    newEnem.addWeapon(sgod.CreateSpawner(401, pos, 2, 5), p);
                    newEnem.addWeapon(sgod.CreateSpawner(401, pos, 2, 5), p + 2);
                    // The wide form uses ±12 with ∓45, a fifth property of 8 and a last property
                    // of 0.1. Both weapons still aim at ang.
                    newEnem.getWeapon(p).setSpawnerProps(-12, .1f, ang, 0.05f, 8, 45f, 0.1f);
                    newEnem.getWeapon(p+2).setSpawnerProps(12, .1f, ang, 0.05f, 8, -45f, 0.1f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 0.25f;
                    newEnem.getWeapon(p + 2).modelBullet.lifeTime = 0.25f;
                    newEnem.setFireRateAll(1);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 429: //2way alternate tiny middle expand p
                {
                    // Code 429 uses the fixed slots 0 and 2 rather than p, and a bullet speed of 2
                    // instead of 3.
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), 0);
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), 2);
                    // Slots 0 and 2 fire at right angles to the facing, ang + 90 and ang - 90, in
                    // opposite directions.
                    newEnem.getWeapon(0).setSpawnerProps(0, .1f, ang + 90, 0.1f, 50, 1f, 0f);
                    newEnem.getWeapon(2).setSpawnerProps(0, .1f, ang - 90, 0.1f, 50, 1f, 0f);
                    newEnem.getWeapon(0).modelBullet.lifeTime = 3f;
                    newEnem.getWeapon(2).modelBullet.lifeTime = 3f;
                    newEnem.setFireRateAll(3);
                    newEnem.setBulSpdAll(2);
                    break;
                }
            case 430: //retainth1 middle exp
                {
                    // Codes 430 to 432 share every setting except the rate, which is 2, 1.5 and 1.
                    newEnem.addWeapon(sgod.CreateSpawner(403, pos, opt, 0), p);
                    newEnem.getWeapon(p).setSpawnerProps(0, 1f, ang, 0.05f, 2, 0f, 0.1f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 20;
                    // The model bullet's velocity is set to dir, so the fired bullets start with
                    // the enemy's own motion.
                    newEnem.getWeapon(p).modelBullet.velocity = dir;
                    newEnem.setFireRateAll(2);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 431: //retainth1 middle exp slow
                {
                    newEnem.addWeapon(sgod.CreateSpawner(403, pos, opt, 0), p);
                    newEnem.getWeapon(p).setSpawnerProps(0, 1f, ang, 0.05f, 2, 0f, 0.1f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(p).modelBullet.velocity = dir;
                    newEnem.setFireRateAll(1.5f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 432: //retainth1 middle exp ptiny
                {
                    newEnem.addWeapon(sgod.CreateSpawner(403, pos, opt, 0), p);
                    newEnem.getWeapon(p).setSpawnerProps(0, 1f, ang, 0.05f, 2, 0f, 0.1f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(p).modelBullet.velocity = dir;
                    newEnem.setFireRateAll(1);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 433: //retainth1 middle exp retain
                {
                    // Codes 433 to 435 use type 402 with a first property of 180 and a rate of 5.
                    // Only the last property changes: 0.3, 0.5 or 0.1.
                    newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 0), p);
                    newEnem.getWeapon(p).setSpawnerProps(180, 0, ang, 0.1f, 2, 0f, 0.3f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(p).modelBullet.velocity = dir;
                    newEnem.setFireRateAll(5);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 434: //retainth1 middle exp retain mid
                {
                    newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 0), p);
                    newEnem.getWeapon(p).setSpawnerProps(180, 0, ang, 0.1f, 2, 0f, 0.5f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(p).modelBullet.velocity = dir;
                    newEnem.setFireRateAll(5);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 435: //retainth1 middle exp retain slow
                {
                    newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 0), p);
                    newEnem.getWeapon(p).setSpawnerProps(180, 0, ang, 0.1f, 2, 0f, 0.1f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(p).modelBullet.velocity = dir;
                    newEnem.setFireRateAll(5);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 436: //minor untargeted four way shot
                {
                    // Slot 0 aims at ang and slot 2 at ang + 180, so the pair fires forward and
                    // back. The fourth factory value of 4 is shared with codes 437, 439, 448 and
                    // 450.
                    newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 4), 0);
                    newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 4), 2);
                    newEnem.getWeapon(0).setSpawnerProps(0, .1f, ang, 0.05f, 8, 0, 0);
                    newEnem.getWeapon(2).setSpawnerProps(0, .1f, ang + 180, 0.05f, 8, 0, 0);
                    newEnem.getWeapon(0).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(2).modelBullet.lifeTime = 20;
                    // Both model bullets start with a velocity of dir × 1.1. With dir (1, 0), that
                    // is (1.1, 0).
                    newEnem.getWeapon(0).modelBullet.velocity = dir*1.1f;
                    newEnem.getWeapon(2).modelBullet.velocity = dir*1.1f;
                    newEnem.setFireRateAll(3);
                    // Bullet speed is twice the enemy's speed. A dir of (3, 4) has length 5, which
                    // gives a bullet speed of 10.
                    newEnem.setBulSpdAll(dir.magnitude*2);
                    break;
                }
            case 437: //minor untargeted four way ptiny shot
                {
                    newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 4), 0);
                    newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 4), 2);
                    // Code 437 is code 436 with the fifth property halved from 8 to 4.
                    newEnem.getWeapon(0).setSpawnerProps(0, .1f, ang, 0.05f, 4, 0, 0);
                    newEnem.getWeapon(2).setSpawnerProps(0, .1f, ang + 180, 0.05f, 4, 0, 0);
                    newEnem.getWeapon(0).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(2).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(0).modelBullet.velocity = dir*1.1f;
                    newEnem.getWeapon(2).modelBullet.velocity = dir*1.1f;
                    newEnem.setFireRateAll(3);
                    newEnem.setBulSpdAll(dir.magnitude*2);
                    break;
                }
            case 438: //minor untargeted eight way shot
                {
                    for (int i = 0; i < 4; i++)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 0), i);
                        newEnem.getWeapon(i).modelBullet.lifeTime = 20;
                        // Here the bullets take dir exactly as their velocity, where codes 436 and
                        // 437 use dir × 1.1.
                        newEnem.getWeapon(i).modelBullet.velocity = dir;
                    }
                    // The four angles are set after the loop because each slot needs a different
                    // offset: 0, 90, 180 or 270 added to ang.
                    newEnem.getWeapon(0).setSpawnerProps(0, .1f, ang, 0.05f, 8, 0, 0);
                    newEnem.getWeapon(1).setSpawnerProps(0, .1f, ang + 90, 0.05f, 8, 0, 0);
                    newEnem.getWeapon(2).setSpawnerProps(0, .1f, ang + 180, 0.05f, 8, 0, 0);
                    newEnem.getWeapon(3).setSpawnerProps(0, .1f, ang + 270, 0.05f, 8, 0, 0);
                    newEnem.setFireRateAll(3);
                    newEnem.setBulSpdAll(dir.magnitude * 2);
                    break;
                }
            case 439: //minor untargeted eight way ptiny shot
                {
                    for (int i = 0; i < 4; i++)
                    {
                        // Code 439 differs from 438 in its fourth factory value, 4 instead of 0,
                        // and in a fifth property of 4.
                        newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 4), i);
                        newEnem.getWeapon(i).modelBullet.lifeTime = 20;
                        newEnem.getWeapon(i).modelBullet.velocity = dir;
                    }
                    newEnem.getWeapon(0).setSpawnerProps(0, .1f, ang, 0.05f, 4, 0, 0);
                    newEnem.getWeapon(1).setSpawnerProps(0, .1f, ang + 90, 0.05f, 4, 0, 0);
                    newEnem.getWeapon(2).setSpawnerProps(0, .1f, ang + 180, 0.05f, 4, 0, 0);
                    newEnem.getWeapon(3).setSpawnerProps(0, .1f, ang + 270, 0.05f, 4, 0, 0);
                    newEnem.setFireRateAll(3);
                    newEnem.setBulSpdAll(dir.magnitude*2);
                    break;
                }
            case 440://fashionably late 4-way expansive
                {
                    // Codes 440 to 442 use type 403 with a last factory value of 5. Their first
                    // properties are 10, 20 and 25.
                    newEnem.addWeapon(sgod.CreateSpawner(403, pos, opt, 5), p);
                    newEnem.getWeapon(p).setSpawnerProps(10, 0, ang, 0.1f, 10, 0, 0.5f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(p).modelBullet.velocity = dir*1.1f;
                    newEnem.setFireRateAll(2);
                    newEnem.setBulSpdAll(dir.magnitude*2);
                    break;
                }
            case 441://fashionably late 4-way 2-staged
                {
                    newEnem.addWeapon(sgod.CreateSpawner(403, pos, opt, 5), p);
                    newEnem.getWeapon(p).setSpawnerProps(20, .1f, ang, 0.1f, 15, 0, 0.1f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(p).modelBullet.velocity = dir * 1.1f;
                    newEnem.setFireRateAll(2);
                    newEnem.setBulSpdAll(dir.magnitude*2);
                    break;
                }
            case 442://fashionably late 4-way 2-staged middle
                {
                    newEnem.addWeapon(sgod.CreateSpawner(403, pos, opt, 5), p);
                    newEnem.getWeapon(p).setSpawnerProps(25, .05f, ang, 0.1f, 25, 0, 0.1f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(p).modelBullet.velocity = dir * 1.1f;
                    newEnem.setFireRateAll(2);
                    newEnem.setBulSpdAll(dir.magnitude*2);
                    break;
                }
            case 443: //retainth4 shotgun retainth pattern expant
                {
                    newEnem.addWeapon(sgod.CreateSpawner(403, pos, opt, 0), p);
                    newEnem.getWeapon(p).setSpawnerProps(25, 0, ang, 0.05f, 15, 0, 0.2f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 20;
                    // This bullet velocity is dir reversed and doubled, so the bullets start
                    // moving backward at twice the enemy's speed.
                    newEnem.getWeapon(p).modelBullet.velocity = -dir*2;
                    newEnem.setFireRateAll(3);
                    newEnem.setBulSpdAll(5);
                    break;
                }
            case 444: //retainth4 shotgun retainth pattern
                {
                    // Code 444 keeps code 443's properties, but it switches to type 402 and sends
                    // the bullets forward with dir instead of -dir × 2.
                    newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 0), p);
                    newEnem.getWeapon(p).setSpawnerProps(25, 0, ang, 0.05f, 15, 0, 0.2f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(p).modelBullet.velocity = dir;
                    newEnem.setFireRateAll(3);
                    newEnem.setBulSpdAll(5);
                    break;
                }
            case 445: //minor shotgun retainth pattern
                {
                    newEnem.addWeapon(sgod.CreateSpawner(402, pos, 0, 0), p);
                    // opt is the fifth spawner property here, and the fire rate is opt / 2. With
                    // opt = 10, the rate is 5.
                    newEnem.getWeapon(p).setSpawnerProps(0f, .1f, ang, 0.05f, opt, 0f, 0.1f);
                    newEnem.getWeapon(p).modelBullet.velocity = dir;
                    // With opt = 0, the fifth property and the rate both become 0.
                    newEnem.setFireRateAll(opt/2.0f);
                    break;
                }
            case 446: //retainth4 slowshotgun and stream A
                {
                    // Slot 0 forwards opt to its factory and slot 1 forwards 0. Slot 1's
                    // properties are zero apart from 0.05 and 1, and its angle is 0 rather than
                    // ang.
                    newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 0), 0);
                    newEnem.addWeapon(sgod.CreateSpawner(402, pos, 0, 0), 1);
                    newEnem.getWeapon(0).setSpawnerProps(90, 0, ang, 0.05f, 4, 0, 0.5f);
                    newEnem.getWeapon(1).setSpawnerProps(0, 0, 0, 0.05f, 1, 0, 0);
                    newEnem.getWeapon(0).modelBullet.velocity = dir;
                    newEnem.getWeapon(1).modelBullet.velocity = dir;
                    newEnem.getWeapon(0).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(1).modelBullet.lifeTime = 20;
                    newEnem.setFireRateAll(3);
                    // Bullet speed equals the enemy's own speed for both weapons.
                    newEnem.setBulSpdAll(dir.magnitude);
                    break;
                }
            case 447: //minor 8way Randfire pattern
                {
                    for (int i = 0; i < 4; i++)
                    {
                        // Codes 447 to 450 differ in four values: a first property of 10, 15, -10
                        // or -15; a fourth factory value of 5 or 4; a fifth property of 8 or 4;
                        // and a lifetime of 10 or 20.
                        newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 5), i);
                        newEnem.getWeapon(i).modelBullet.lifeTime = 10;
                        newEnem.getWeapon(i).modelBullet.velocity = dir;
                    }
                    newEnem.getWeapon(0).setSpawnerProps(10, .1f, ang, 0.05f, 8, 0, 0f);
                    newEnem.getWeapon(1).setSpawnerProps(10, .1f, ang + 90, 0.05f, 8, 0, 0);
                    newEnem.getWeapon(2).setSpawnerProps(10, .1f, ang + 180, 0.05f, 8, 0, 0);
                    newEnem.getWeapon(3).setSpawnerProps(10, .1f, ang + 270, 0.05f, 8, 0, 0);
                    newEnem.setFireRateAll(3);
                    newEnem.setBulSpdAll(dir.magnitude*2);
                    break;
                }
            case 448: //minor 8way Randfire, tiny pattern
                {
                    for (int i = 0; i < 4; i++)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 4), i);
                        newEnem.getWeapon(i).modelBullet.lifeTime = 20;
                        newEnem.getWeapon(i).modelBullet.velocity = dir;
                    }
                    newEnem.getWeapon(0).setSpawnerProps(15, .1f, ang, 0.05f, 4, 0, 0);
                    newEnem.getWeapon(1).setSpawnerProps(15, .1f, ang + 90, 0.05f, 4, 0, 0);
                    newEnem.getWeapon(2).setSpawnerProps(15, .1f, ang + 180, 0.05f, 4, 0, 0);
                    newEnem.getWeapon(3).setSpawnerProps(15, .1f, ang + 270, 0.05f, 4, 0, 0);
                    newEnem.setFireRateAll(3);
                    newEnem.setBulSpdAll(dir.magnitude*2);
                    break;
                }
            case 449: //minor 8way Randfire, tiny pattern
                {
                    for (int i = 0; i < 4; i++)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 5), i);
                        newEnem.getWeapon(i).modelBullet.lifeTime = 10;
                        newEnem.getWeapon(i).modelBullet.velocity = dir;
                    }
                    newEnem.getWeapon(0).setSpawnerProps(-10, .1f, ang, 0.05f, 8, 0, 0);
                    newEnem.getWeapon(1).setSpawnerProps(-10, .1f, ang + 90, 0.05f, 8, 0, 0);
                    newEnem.getWeapon(2).setSpawnerProps(-10, .1f, ang + 180, 0.05f, 8, 0, 0);
                    newEnem.getWeapon(3).setSpawnerProps(-10, .1f, ang + 270, 0.05f, 8, 0, 0);
                    newEnem.setFireRateAll(3);
                    newEnem.setBulSpdAll(dir.magnitude*2);
                    break;
                }
            case 450: //minor 8way Randfire, tiny pattern, center stretch
                {
                    for (int i = 0; i < 4; i++)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 4), i);
                        newEnem.getWeapon(i).modelBullet.lifeTime = 20;
                        newEnem.getWeapon(i).modelBullet.velocity = dir;
                    }
                    newEnem.getWeapon(0).setSpawnerProps(-15, .1f, ang, 0.05f, 4, 0, 0);
                    newEnem.getWeapon(1).setSpawnerProps(-15, .1f, ang + 90, 0.05f, 4, 0, 0);
                    newEnem.getWeapon(2).setSpawnerProps(-15, .1f, ang + 180, 0.05f, 4, 0, 0);
                    newEnem.getWeapon(3).setSpawnerProps(-15, .1f, ang + 270, 0.05f, 4, 0, 0);
                    newEnem.setFireRateAll(3);
                    newEnem.setBulSpdAll(dir.magnitude*2);
                    break;
                }
            case 451: // wide2 retainthfour
                {
                    // opt picks how many rings are added, from 1 to 4, and values above 4 are
                    // clamped down to 4. A negative opt becomes 1. With opt = 3, slots 0, 1 and 2
                    // are filled.
                    if (opt < 0) { opt = 1; }
                    if (opt > 4) { opt = 4; }
                    // The ring spawners alternate the third factory value between 1 and 2. Each
                    // ring has a larger fifth property (6, 10, 14, 20), a larger last property
                    // (0.2 to 0.8) and a lower speed (3 down to 1.5).
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, 1, 0), 0);
                    newEnem.getWeapon(0).setSpawnerProps(60, 0, ang, 0.05f, 6, 0, 0.2f);
                    newEnem.getWeapon(0).modelBullet.lifeTime = 2;
                    newEnem.getWeapon(0).setBulletSpeed(3);
                    // Slot 0 is added unconditionally, so an opt of 0 or 0.5 still gives one ring.
                    // A fractional opt such as 2.5 passes the >= 2 test but not the >= 3 test,
                    // giving two rings.
                    if (opt >= 2)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(400, pos, 2, 0), 1);
                        newEnem.getWeapon(1).setSpawnerProps(-36, 0, ang, 0.05f, 10, 0, 0.4f);
                        newEnem.getWeapon(1).modelBullet.lifeTime = 2;
                        newEnem.getWeapon(1).setBulletSpeed(2.5f);
                    }
                    if (opt >= 3)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(400, pos, 1, 0), 2);
                        newEnem.getWeapon(2).setSpawnerProps(26, 0, ang, 0.05f, 14, 0, 0.6f);
                        newEnem.getWeapon(2).modelBullet.lifeTime = 2;
                        newEnem.getWeapon(2).setBulletSpeed(2);
                    }
                    if (opt >= 4)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(400, pos, 2, 0), 3);
                        newEnem.getWeapon(3).setSpawnerProps(-20, 0, ang, 0.05f, 20, 0, 0.8f);
                        newEnem.getWeapon(3).modelBullet.lifeTime = 2;
                        newEnem.getWeapon(3).setBulletSpeed(1.5f);
                    }
                    // The fire rate of 4 is set after the conditional rings, so it reaches however
                    // many rings opt added.
                    newEnem.setFireRateAll(4);
                    break;
                }
            case 452: // wide2 retainthfour opposite
                {
                    // Each of 451 to 454 clamps opt for itself, since only one case runs per call.
                    if (opt < 0) { opt = 1; }
                    if (opt > 4) { opt = 4; }
                    // The opposite variant swaps the 1 and 2 factory values of the rings in case
                    // 451.
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, 2, 0), 0);
                    newEnem.getWeapon(0).setSpawnerProps(60, 0, ang, 0.05f, 6, 0, 0.2f);
                    newEnem.getWeapon(0).modelBullet.lifeTime = 2;
                    newEnem.getWeapon(0).setBulletSpeed(3);
                    if (opt >= 2)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(400, pos, 1, 0), 1);
                        newEnem.getWeapon(1).setSpawnerProps(-36, 0, ang, 0.05f, 10, 0, 0.4f);
                        newEnem.getWeapon(1).modelBullet.lifeTime = 2;
                        newEnem.getWeapon(1).setBulletSpeed(2.5f);
                    }
                    if (opt >= 3)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(400, pos, 2, 0), 2);
                        newEnem.getWeapon(2).setSpawnerProps(26, 0, ang, 0.05f, 14, 0, 0.6f);
                        newEnem.getWeapon(2).modelBullet.lifeTime = 2;
                        newEnem.getWeapon(2).setBulletSpeed(2);
                    }
                    if (opt >= 4)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(400, pos, 1, 0), 3);
                        newEnem.getWeapon(3).setSpawnerProps(-20, 0, ang, 0.05f, 20, 0, 0.8f);
                        newEnem.getWeapon(3).modelBullet.lifeTime = 2;
                        newEnem.getWeapon(3).setBulletSpeed(1.5f);
                    }
                    newEnem.setFireRateAll(4);
                    break;
                }
            case 453: // wide2 retainth four untargeted
                {
                    if (opt < 0) { opt = 1; }
                    if (opt > 4) { opt = 4; }
                    // Code 453 uses type 402 where 451 uses type 400. The ring order of factory
                    // values, 1, 2, 1, 2, is the same.
                    newEnem.addWeapon(sgod.CreateSpawner(402, pos, 1, 0), 0);
                    newEnem.getWeapon(0).setSpawnerProps(60, 0, ang, 0.05f, 6, 0, 0.2f);
                    newEnem.getWeapon(0).modelBullet.lifeTime = 20;
                    // The untargeted variants give every ring's bullets the enemy's velocity and a
                    // lifetime of 20 instead of 2.
                    newEnem.getWeapon(0).modelBullet.velocity = dir;
                    newEnem.getWeapon(0).setBulletSpeed(3);
                    if (opt >= 2)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(402, pos, 2, 0), 1);
                        newEnem.getWeapon(1).setSpawnerProps(-36, 0, ang, 0.05f, 10, 0, 0.4f);
                        newEnem.getWeapon(1).modelBullet.lifeTime = 20;
                        newEnem.getWeapon(1).modelBullet.velocity = dir;
                        newEnem.getWeapon(1).setBulletSpeed(2.5f);
                    }
                    if (opt >= 3)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(402, pos, 1, 0), 2);
                        newEnem.getWeapon(2).setSpawnerProps(26, 0, ang, 0.05f, 14, 0, 0.6f);
                        newEnem.getWeapon(2).modelBullet.lifeTime = 20;
                        newEnem.getWeapon(2).modelBullet.velocity = dir;
                        newEnem.getWeapon(2).setBulletSpeed(2);
                    }
                    if (opt >= 4)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(402, pos, 2, 0), 3);
                        newEnem.getWeapon(3).setSpawnerProps(-20, 0, ang, 0.05f, 20, 0, 0.8f);
                        newEnem.getWeapon(3).modelBullet.lifeTime = 20;
                        newEnem.getWeapon(3).modelBullet.velocity = dir;
                        newEnem.getWeapon(3).setBulletSpeed(1.5f);
                    }
                    newEnem.setFireRateAll(4);
                    break;
                }
            case 454: // wide2 retainth opposite untargeted
                {
                    if (opt < 0) { opt = 1; }
                    if (opt > 4) { opt = 4; }
                    // Code 454 combines code 452's factory order, 2, 1, 2, 1, with code 453's type
                    // 402, lifetime of 20 and dir velocity.
                    newEnem.addWeapon(sgod.CreateSpawner(402, pos, 2, 0), 0);
                    newEnem.getWeapon(0).setSpawnerProps(60, 0, ang, 0.05f, 6, 0, 0.2f);
                    newEnem.getWeapon(0).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(0).modelBullet.velocity = dir;
                    newEnem.getWeapon(0).setBulletSpeed(3);
                    if (opt >= 2)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(402, pos, 1, 0), 1);
                        newEnem.getWeapon(1).setSpawnerProps(-36, 0, ang, 0.05f, 10, 0, 0.4f);
                        newEnem.getWeapon(1).modelBullet.lifeTime = 20;
                        newEnem.getWeapon(1).modelBullet.velocity = dir;
                        newEnem.getWeapon(1).setBulletSpeed(2.5f);
                    }
                    if (opt >= 3)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(402, pos, 2, 0), 2);
                        newEnem.getWeapon(2).setSpawnerProps(26, 0, ang, 0.05f, 14, 0, 0.6f);
                        newEnem.getWeapon(2).modelBullet.lifeTime = 20;
                        newEnem.getWeapon(2).modelBullet.velocity = dir;
                        newEnem.getWeapon(2).setBulletSpeed(2);
                    }
                    if (opt >= 4)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(402, pos, 1, 0), 3);
                        newEnem.getWeapon(3).setSpawnerProps(-20, 0, ang, 0.05f, 20, 0, 0.8f);
                        newEnem.getWeapon(3).modelBullet.lifeTime = 20;
                        newEnem.getWeapon(3).modelBullet.velocity = dir;
                        newEnem.getWeapon(3).setBulletSpeed(1.5f);
                    }
                    newEnem.setFireRateAll(4);
                    break;
                }
            case 455: //retainth4 shotgun untargeted retain click
                {
                    // Codes 455 and 456 share a first property of 120, a fifth of 3, a last of 1
                    // and a rate of 4.5. Code 455 uses type 400 with a lifetime of 4.5, and code
                    // 456 uses type 402 with a lifetime of 20 and the dir velocity.
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 0), p);
                    newEnem.getWeapon(p).setSpawnerProps(120, 0, ang, 0.05f, 3, 0, 1f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 4.5f;
                    newEnem.setBulSpdAll(3);
                    newEnem.setFireRateAll(4.5f);
                    break;
                }
            case 456: //retainth4 shotgun untargeted retain back
                {
                    newEnem.addWeapon(sgod.CreateSpawner(402, pos, opt, 0), p);
                    newEnem.getWeapon(p).setSpawnerProps(120, 0, ang, 0.05f, 3, 0, 1f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(p).modelBullet.velocity = dir;
                    newEnem.setBulSpdAll(3);
                    newEnem.setFireRateAll(4.5f);
                    break;
                }
            case 457: //retainth4 buster untargeted
                {
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 0);
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 2);
                    // The two busters fire sideways, at ang + 90 and ang - 90.
                    newEnem.getWeapon(0).setSpawnerProps(0, 0, ang + 90, 0.1f, 1, 1, 0.1f);
                    newEnem.getWeapon(2).setSpawnerProps(0, 0, ang - 90, 0.1f, 1, 1, 0.1f);
                    // Both busters keep their bullets for 20, with a fixed speed of 1.25 and a
                    // rate of 0.75 that do not depend on the length of dir.
                    newEnem.getWeapon(0).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(2).modelBullet.lifeTime = 20;
                    newEnem.setBulSpdAll(1.25f);
                    newEnem.setFireRateAll(0.75f);
                    break;
                }
            case 458: //retainth4 cross buster untargeted
                {
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 0);
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 2);
                    // Code 458 narrows the pair to ang + 45 and ang - 45, a 90-degree cross
                    // centred on the facing.
                    newEnem.getWeapon(0).setSpawnerProps(0, 0, ang + 45, 0.1f, 1, 1, 0.1f);
                    newEnem.getWeapon(2).setSpawnerProps(0, 0, ang - 45, 0.1f, 1, 1, 0.1f);
                    newEnem.getWeapon(0).modelBullet.lifeTime = 20;
                    newEnem.getWeapon(2).modelBullet.lifeTime = 20;
                    // The speed works out to the enemy's speed times the square root of 2. With a
                    // dir of length 1, it is about 1.414.
                    newEnem.setBulSpdAll(Mathf.Sqrt(2 * dir.sqrMagnitude));
                    newEnem.setFireRateAll(2);
                    break;
                }
            case 459: //minor p shot circle exp
                {
                    // Code 459 equals code 421 apart from its first property, -8 instead of 8.
                    for (int i = 0; i < 4; i++)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), i);
                        newEnem.getWeapon(i).setSpawnerProps(-8, .1f, ang + 90 * i, 0.05f, 15, 1f, 0f);
                        newEnem.getWeapon(i).modelBullet.lifeTime = 0.6f;
                    }
                    newEnem.setFireRateAll(2);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 460: //4way middle center shrink, hom
                {
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), p);
                    newEnem.getWeapon(p).setSpawnerProps(-20, .1f, ang, 0.1f, 15, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2f;
                    newEnem.setFireRateAll(3);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 461: //4way middle center shrink, double-stage hom
                {
                    // Code 461 is the two-way form of code 460, with a rate of 2.5, just as code
                    // 423 is for code 422.
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), p);
                    newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), p + 2);
                    newEnem.getWeapon(p).setSpawnerProps(-20, .1f, ang, 0.1f, 15, 1f, 0f);
                    newEnem.getWeapon(p + 2).setSpawnerProps(-20, .1f, ang + 180, 0.1f, 15, 1f, 0f);
                    newEnem.getWeapon(p).modelBullet.lifeTime = 2f;
                    newEnem.getWeapon(p + 2).modelBullet.lifeTime = 2f;
                    newEnem.setFireRateAll(2.5f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 462: //8way middle center shrink, hom
                {
                    for (int i = 0; i < 4; i++)
                    {
                        newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), i);
                        newEnem.getWeapon(i).setSpawnerProps(-20, .1f, ang + 90 * i, 0.1f, 15, 1f, 0f);
                        newEnem.getWeapon(i).modelBullet.lifeTime = 2f;
                    }
                    newEnem.setFireRateAll(3);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 463: //8way middle center stretch, hom
                {
                    for (int i = 0; i < 4; i++)
                    {
                        // Code 463 uses a first property of 0 and a rate of 0.01 with a lifetime
                        // of 0.6, where code 462 uses -20, a rate of 3 and a lifetime of 2.
                        newEnem.addWeapon(sgod.CreateSpawner(400, pos, opt, 5), i);
                        newEnem.getWeapon(i).setSpawnerProps(0, .1f, ang + 90 * i, 0.05f, 15, 1f, 0f);
                        newEnem.getWeapon(i).modelBullet.lifeTime = 0.6f;
                    }
                    newEnem.setFireRateAll(0.01f);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 600:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 0);
                    // Codes 600 and 601 each put one type-2 weapon in slot 0, at ang + 90 or ang -
                    // 90.
                    newEnem.setWeaponIAng(ang + 90, 0);
                    break;
                }
            case 601:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 0);
                    newEnem.setWeaponIAng(ang - 90, 0);
                    break;
                }
            case 602:
                {
                    // From 602 to 614, the spawner type is the code minus 2. For example, 602 uses
                    // type 600 and 614 uses type 612.
                    newEnem.addWeapon(sgod.CreateSpawner(600, pos), 4);
                    break;
                }
            case 603:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(601, pos), 4);
                    break;
                }
            case 604:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(602, pos), 4);
                    break;
                }
            case 605:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(603, pos), 4);
                    break;
                }
            case 606:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(604, pos), 4);
                    break;
                }
            case 607:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(605, pos), 4);
                    break;
                }
            case 608:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(606, pos), 4);
                    break;
                }
            case 609:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(607, pos), 4);
                    break;
                }
            case 610:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(608, pos), 4);
                    break;
                }
            case 611:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(609, pos), 4);
                    break;
                }
            case 612:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(610, pos), 4);
                    break;
                }
            case 613:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(611, pos), 4);
                    break;
                }
            case 614:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(612, pos), 4);
                    break;
                }
            case 615:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(613, pos), 0);
                    // Codes 615 to 618 give type 613 one of four diagonals to the facing: ang +
                    // 45, ang - 45, ang + 135 or ang - 135.
                    newEnem.setWeaponIAng (ang + 45, 0);
                    break;
                }
            case 616:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(613, pos), 0);
                    newEnem.setWeaponIAng(ang - 45, 0);
                    break;
                }
            case 617:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(613, pos), 0);
                    newEnem.setWeaponIAng(ang + 135, 0);
                    break;
                }
            case 618:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(613, pos), 0);
                    newEnem.setWeaponIAng(ang - 135, 0);
                    break;
                }
            case 619:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(614, pos), 4);
                    // Codes 619 and 620 aim type 614 along ang, or directly behind at ang + 180.
                    newEnem.weapons[4].initialAngle = ang;
                    break;
                }
            case 620:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(614, pos), 4);
                    newEnem.weapons[4].initialAngle = ang + 180f;
                    break;
                }
            case 621:
                {
                    // From 621 on, the type is no longer the code minus 2. Code 621 uses type 615,
                    // and codes 631 and 634 pass over types 625 and 629.
                    newEnem.addWeapon(sgod.CreateSpawner(615, pos), 4);
                    break;
                }
            case 622:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(616, pos), 4);
                    break;
                }
            case 623:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(617, pos), 4);
                    break;
                }
            case 624:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(618, pos), 4);
                    break;
                }
            case 625:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(619, pos), 4);
                    break;
                }
            case 626:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(620, pos), 4);
                    break;
                }
            case 627:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(621, pos), 4);
                    break;
                }
            case 628:
                {
                    // Code 628 is the only 600-series fire code that forwards opt.
                    newEnem.addWeapon(sgod.CreateSpawner(622, pos, opt), 4);
                    break;
                }
            case 629:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(623, pos), 4);
                    break;
                }
            case 630:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(624, pos), 4);
                    break;
                }
            case 631:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(626, pos), 4);
                    break;
                }
            case 632:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(627, pos), 4);
                    break;
                }
            case 633:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(628, pos), 4);
                    // chargeSound 5 is the same value code 812 uses.
                    newEnem.chargeSound = 5;
                    break;
                }
            case 634:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(630, pos), 4);
                    break;
                }
            case 635:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(631, pos), 4);
                    break;
                }
            case 636:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(632, pos), 4);
                    break;
                }
            case 637:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(633, pos), 4);
                    break;
                }
            case 638:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(636, pos), 4);
                    // -200 points the same way as 160, so the two type-636 weapons fire at 200 and
                    // 160, 40 degrees apart, ignoring ang.
                    newEnem.weapons[4].initialAngle = 200;
                    newEnem.addWeapon(sgod.CreateSpawner(636, pos), 0);
                    newEnem.weapons[0].initialAngle = -200;
                    break;
                }
            case 639:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(635, pos), 4);
                    newEnem.weapons[4].initialAngle = 45;
                    break;
                }
            case 640://wavy wide
                {
                    newEnem.addWeapon(sgod.CreateSpawner(637, pos, 1, 5), 4);
                    // Code 640 follows the pattern of code 17 with type 637, a second property of
                    // 0.25, a fifth of 5 and a lifetime of 10.
                    newEnem.getWeapon(4).setSpawnerProps(0, .25f, ang, 0.05f, 5, 0, -0.15f);
                    newEnem.getWeapon(4).modelBullet.lifeTime = 10f;
                    newEnem.setFireRateAll(5);
                    newEnem.setBulSpdAll(3);
                    break;
                }
            case 641: //frostedAimed
                {
                    newEnem.addWeapon(sgod.CreateSpawner(638, pos), p);
                    // Code 641 uses the forward-slot pattern of code 1 with type 638.
                    newEnem.setWeaponIAng(ang, p);
                    break;
                }
            case 642: //markedWide
                {
                    newEnem.addWeapon(sgod.CreateSpawner(639, pos), 4);
                    // This is the same single diagonal at 45 in slot 4 as code 201.
                    newEnem.weapons[4].initialAngle = 45;
                    break;
                }
            case 700:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 0);
                    // The first spawner property grows with opt in steps of 13.75. With opt = 2,
                    // it is 27.5.
                    newEnem.weapons[0].setSpawnerProps(13.75f*opt, 0, 0, 0.05f, 1, 32, 0.5f);
                    // A rate of 0.05 and a speed of 1.2 apply to the single slot-0 weapon.
                    newEnem.setFireRateAll(0.05f);
                    newEnem.setBulSpdAll(1.2f);
                    break;
                }
            case 701:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(700, pos), 3);
                    newEnem.addWeapon(sgod.CreateSpawner(700,pos), 4);
                    // Only slot 3 is turned, to 330 degrees. Slot 4 keeps its default angle.
                    newEnem.weapons[3].initialAngle = 330;
                    break;
                }
            case 800: //vamp
                {
                    // Type 7 goes in slot 3 in codes 800, 801, 811, 812, 813 and 816. Code 817
                    // puts it in slot 2, and code 802 in slot 0.
                    newEnem.addWeapon(sgod.CreateSpawner(5, pos, opt), 4);
                    newEnem.addWeapon(sgod.CreateSpawner(7, pos), 3);
                    break;
                }
            case 801: //aimed vamp
                {
                    newEnem.addWeapon(sgod.CreateSpawner(10, pos), 4);
                    newEnem.addWeapon(sgod.CreateSpawner(7, pos), 3);
                    break;
                }
            case 802: //aimed wide vamp
                {
                    // Slots 1 to 4 each get type 10 with its default angle, and slot 0 gets the
                    // type-7 weapon.
                    newEnem.addWeapon(sgod.CreateSpawner(10, pos), 4);
                    newEnem.addWeapon(sgod.CreateSpawner(10, pos), 3);
                    newEnem.addWeapon(sgod.CreateSpawner(10, pos), 2);
                    newEnem.addWeapon(sgod.CreateSpawner(10, pos), 1);
                    newEnem.addWeapon(sgod.CreateSpawner(7, pos), 0);
                    break;
                }
            case 803: //pausing spiral vamp
                {
                    newEnem.addWeapon(sgod.CreateSpawner(800, pos), 4);
                    break;
                }
            case 804: //pausing stream vamp
                {
                    newEnem.addWeapon(sgod.CreateSpawner(801, pos), 4);
                    newEnem.addWeapon(sgod.CreateSpawner(801, pos), 3);
                    newEnem.addWeapon(sgod.CreateSpawner(801, pos), 1);
                    newEnem.addWeapon(sgod.CreateSpawner(801, pos), 2);
                    // The four stream slots are set 90 degrees apart: slot 1 at 0, slot 2 at 90,
                    // slot 3 at 180 and slot 4 at 270.
                    newEnem.weapons[1].initialAngle = 0;
                    newEnem.weapons[2].initialAngle = 90;
                    newEnem.weapons[3].initialAngle = 180;
                    newEnem.weapons[4].initialAngle = 270;

                    break;
                }
            case 805:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(802, pos), 4);
                    break;
                }
            case 806:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(803, pos), 4);
                    break;
                }
            case 807:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(804, pos), 4);
                    break;
                }
            case 808:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(805, pos), 4);
                    break;
                }
            case 809:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(806, pos), 4);
                    break;
                }
            case 810://funtime
                {
                    newEnem.addWeapon(sgod.CreateSpawner(807, pos), 4);
                    break;
                }
            case 811:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(808, pos), 4);
                    newEnem.addWeapon(sgod.CreateSpawner(7, pos), 3);
                    break;
                }
            case 812:
                {
                    // Code 812 fills all five slots: type 823 in slots 0 and 1, type 825 in slot
                    // 2, type 7 in slot 3 and type 812 in slot 4.
                    newEnem.addWeapon(sgod.CreateSpawner(823, pos), 0);
                    newEnem.addWeapon(sgod.CreateSpawner(823, pos), 1);
                    newEnem.addWeapon(sgod.CreateSpawner(812, pos), 4);
                    newEnem.addWeapon(sgod.CreateSpawner(7, pos), 3);
                    newEnem.addWeapon(sgod.CreateSpawner(825, pos), 2);
                    // The starting angle is random in the range 0 to 90, so each spawn of this
                    // code starts its pattern at a different angle.
                    newEnem.weapons[2].setSpawnerProps(36f, 0, UnityEngine.Random.value * 90f, 0.4f, 10, 3f, 0.2f);
                    newEnem.chargeSound = 5;

                    break;
                }
            case 813:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(805, pos), 4);
                    newEnem.addWeapon(sgod.CreateSpawner(7, pos), 3);
                    break;
                }
            case 814:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(809, pos), 4);
                    // The slot 4 bullet model is replaced with bullet type 1 from the spawner's
                    // own bgod before the speed and angle are set.
                    newEnem.weapons[4].setBulletProps(newEnem.weapons[4].bgod.CreateBullet(1));
                    newEnem.weapons[4].setBulletSpeed(2);
                    newEnem.weapons[4].initialAngle = 90;
                    break;
                }
            case 815:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(810, pos), 4);
                    break;
                }
            case 816:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(7, pos), 3);
                    newEnem.addWeapon(sgod.CreateSpawner(810, pos), 4);
                    break;
                }
            case 817:
                {
                    // Code 817 places two type-810 weapons in slots 3 and 4. Codes 815 and 816 use
                    // that type in slot 4 only.
                    newEnem.addWeapon(sgod.CreateSpawner(810, pos), 3);

                    newEnem.addWeapon(sgod.CreateSpawner(810, pos), 4);
                    newEnem.addWeapon(sgod.CreateSpawner(7, pos), 2);
                    break;
                }
            case 818:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(811, pos), 4);
                    // chargeSound 1 is the same value code 121 uses.
                    newEnem.chargeSound = 1;
                    break;
                }
            case 819:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(813, pos), 4);
                    break;
                }
            case 820:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(814, pos), 4);
                    break;
                }
            case 821:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(815, pos), 4);
                    break;
                }
            case 822://aimed Randfire
                {
                    newEnem.addWeapon(sgod.CreateSpawner(816, pos), p);
                    newEnem.setWeaponIAng(ang, p);
                    break;
                }
            case 823: //chaning weapon: spiral, spotin, spotout
                {
                    // No weapon is added here. A coroutine on this component adds them over time,
                    // so the enemy is returned with no weapons and gets them later. Its watchdog starts
                    // once the script has added them, before the script's first wait ends.
                    Coroutine george = StartCoroutine(GeorgeChangeWeapons(newEnem,pos));
                    // Both coroutines are started on this EnemyGod, so they belong to this
                    // component rather than to the enemy's own GameObject.
                    StartCoroutine(GeorgeChangeWeapons_Check(newEnem, george));
                    break;
                }
            case 824: //plays with your heart
                {
                    // Type 818 here, and type 820 in code 826, are the same two spawner types that
                    // GeorgeChangeWeapons installs for code 823.
                    newEnem.addWeapon(sgod.CreateSpawner(818, pos), 4);
                    break;
                }
            case 825: //plays with your heart
                {
                    newEnem.addWeapon(sgod.CreateSpawner(819, pos), 4);
                    break;
                }
            case 826: //booms in your face
                {
                    newEnem.addWeapon(sgod.CreateSpawner(820, pos), 0);
                    break;
                }
            case 827: //4-way chilled
                {
                    newEnem.addWeapon(sgod.CreateSpawner(821, pos), 0);
                    break;
                }
            case 828: //multiwide chilled
                {
                    newEnem.addWeapon(sgod.CreateSpawner(822, pos), 0);
                    break;
                }
            case 829: //multiwide chilled
                {
                    newEnem.addWeapon(sgod.CreateSpawner(824, pos), 0);
                    newEnem.setWeaponIAng(ang, 0);
                    break;
                }
            case 900:
                {
                    // Code 900 raises both stats to 1 and sets code 2's diagonal layout with type
                    // 900. Code 909 does the same with type 909.
                    newEnem.setStats(1, 1);
                    newEnem.addWeapon(sgod.CreateSpawner(900, pos), 0);
                    newEnem.weapons[0].initialAngle = 45;
                    newEnem.addWeapon(sgod.CreateSpawner(900, pos), 1);
                    newEnem.weapons[1].initialAngle = 315;
                    newEnem.addWeapon(sgod.CreateSpawner(900, pos), 2);
                    newEnem.weapons[2].initialAngle = 225;
                    newEnem.addWeapon(sgod.CreateSpawner(900, pos), 3);
                    newEnem.weapons[3].initialAngle = 135;
                    break;
                }
            case 901:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 1);
                    newEnem.addWeapon(sgod.CreateSpawner(2, pos), 2);
                    // These are the same angles as code 111, ang + 90 and ang - 90, but in slots 1
                    // and 2.
                    newEnem.setWeaponIAng(ang + 90, 1);
                    newEnem.setWeaponIAng(ang - 90, 2);
                    break;
                }
            case 902:
                {
                    // Codes 902, 910 and 913 each put a single weapon in slot 1.
                    newEnem.addWeapon(sgod.CreateSpawner(902, pos), 1);
                    break;
                }
            case 903: //basic double aimed
                {
                    newEnem.addWeapon(sgod.CreateSpawner(903, pos), 4);
                    // As in code 110, opt is the weapon's angle, here on slot 4.
                    newEnem.weapons[4].initialAngle = opt;
                    break;
                }
            case 904: //aimed Randfire
                {
                    // Codes 904 to 908 all use type 904. Code 904 aims forward in slot p, and 905
                    // to 908 turn the weapon backward or sideways.
                    newEnem.addWeapon(sgod.CreateSpawner(904, pos), p);
                    newEnem.setWeaponIAng(ang, p);
                    break;
                }
            case 905:
                {
                    // p % 4 + 2 gives the slot. For p = 0 it is slot 2, and for p = 1 it is slot
                    // 3.
                    newEnem.addWeapon(sgod.CreateSpawner(904, pos), p % 4 + 2);
                    // For p = 2, the slot is 2 % 4 + 2 = 4, and the angle call passes that number
                    // through Pixel.inRange5.
                    newEnem.setWeaponIAng(ang + 180, Pixel.inRange5(p % 4 + 2));
                    break;
                }
            case 906:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(904, pos), 0);
                    newEnem.setWeaponIAng(ang + 90, 0);
                    break;
                }
            case 907:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(904, pos), 0);
                    newEnem.setWeaponIAng(ang - 90, 0);
                    break;
                }
            case 908:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(904, pos), 0);
                    newEnem.addWeapon(sgod.CreateSpawner(904, pos), 1);
                    newEnem.setWeaponIAng(ang + 90, 0);
                    // Code 908 combines 906 and 907: slot 0 at ang + 90 and slot 1 at ang - 90.
                    newEnem.setWeaponIAng(ang - 90, 1);
                    break;
                }
            case 909:
                {
                    newEnem.setStats(1, 1);
                    newEnem.addWeapon(sgod.CreateSpawner(909, pos), 0);
                    newEnem.weapons[0].initialAngle = 45;
                    newEnem.addWeapon(sgod.CreateSpawner(909, pos), 1);
                    newEnem.weapons[1].initialAngle = 315;
                    newEnem.addWeapon(sgod.CreateSpawner(909, pos), 2);
                    newEnem.weapons[2].initialAngle = 225;
                    newEnem.addWeapon(sgod.CreateSpawner(909, pos), 3);
                    newEnem.weapons[3].initialAngle = 135;
                    break;
                }
            case 910:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(910, pos), 1);
                    break;
                }
            case 911: // backgroundv
                {
                    // Codes 911 and 912 build the same single type-912 weapon in slot 4.
                    newEnem.addWeapon(sgod.CreateSpawner(912, pos), 4);
                    break;
                }
            case 912: //background2v1
                {
                    newEnem.addWeapon(sgod.CreateSpawner(912, pos), 4);
                    break;
                }
            case 913:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(913, pos),1);
                    break;
                }
            case 914: //surround all
                {
                    // Codes 914 and 917 reuse code 100's diagonals with the extra addWeapon
                    // argument 1. Codes 918 and 919 use 0, 90, 180 and 270 instead.
                    newEnem.addWeapon(sgod.CreateSpawner(914, pos), 0, 1);
                    newEnem.weapons[0].initialAngle = 45;
                    newEnem.addWeapon(sgod.CreateSpawner(914, pos), 1, 1);
                    newEnem.weapons[1].initialAngle = 315;
                    newEnem.addWeapon(sgod.CreateSpawner(914, pos), 2, 1);
                    newEnem.weapons[2].initialAngle = 225;
                    newEnem.addWeapon(sgod.CreateSpawner(914, pos), 3, 1);
                    newEnem.weapons[3].initialAngle = 135;
                    break;
                }
            case 915:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(915, pos), 4);
                    break;
                }
            case 916:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(916, pos), 4);
                    break;
                }
            case 917: //surround all explode
                {
                    newEnem.addWeapon(sgod.CreateSpawner(917, pos), 0, 1);
                    newEnem.weapons[0].initialAngle = 45;
                    newEnem.addWeapon(sgod.CreateSpawner(917, pos), 1, 1);
                    newEnem.weapons[1].initialAngle = 315;
                    newEnem.addWeapon(sgod.CreateSpawner(917, pos), 2, 1);
                    newEnem.weapons[2].initialAngle = 225;
                    newEnem.addWeapon(sgod.CreateSpawner(917, pos), 3, 1);
                    newEnem.weapons[3].initialAngle = 135;
                    break;
                }
            case 918: //blitzA
                {
                    newEnem.addWeapon(sgod.CreateSpawner(918, pos), 0, 1);
                    newEnem.weapons[0].initialAngle = 0;
                    newEnem.addWeapon(sgod.CreateSpawner(918, pos), 1, 1);
                    newEnem.weapons[1].initialAngle = 90;
                    newEnem.addWeapon(sgod.CreateSpawner(918, pos), 2, 1);
                    newEnem.weapons[2].initialAngle = 180;
                    newEnem.addWeapon(sgod.CreateSpawner(918, pos), 3, 1);
                    newEnem.weapons[3].initialAngle = 270;

                    break;
                }
            case 919: //blitzB
                {
                    newEnem.addWeapon(sgod.CreateSpawner(919, pos), 0, 1);
                    newEnem.weapons[0].initialAngle = 0;
                    newEnem.addWeapon(sgod.CreateSpawner(919, pos), 1, 1);
                    newEnem.weapons[1].initialAngle = 90;
                    newEnem.addWeapon(sgod.CreateSpawner(919, pos), 2, 1);
                    newEnem.weapons[2].initialAngle = 180;
                    newEnem.addWeapon(sgod.CreateSpawner(919, pos), 3, 1);
                    newEnem.weapons[3].initialAngle = 270;
                    break;
                }
            case 920:
                {
                    // The type-920 spawner takes a factory value of 0 and goes in the forward slot
                    // p.
                    newEnem.addWeapon(sgod.CreateSpawner(920, pos,0), p);
                    break;
                }
            case 921:
                {
                    newEnem.addWeapon(sgod.CreateSpawner(921, pos, 0), p);
                    newEnem.addWeapon(sgod.CreateSpawner(921, pos, 0), p);
                    break;
                }
            case 999:
                {
                    // Code 999 adds two different types, 999 in slot 0 and 998 in slot 1, both
                    // with the extra addWeapon argument 1.
                    newEnem.addWeapon(sgod.CreateSpawner(999, pos), 0, 1);
                    newEnem.addWeapon(sgod.CreateSpawner(998, pos), 1, 1);
                    break;
                }
        }
        // The caller receives the enemy after its stats, movement and any weapons added up to this
        // point are in place.
        return newEnem;
    }
}
