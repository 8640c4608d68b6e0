/*
 * Runs one pooled enemy piece: its motion, health, friend or foe state and up to five weapon
 * spawners, with slots 0 to 3 tied to sides and slot 4 at the center. fixedUp advances rotation
 * and position each step, and a behavior coroutine may also move the box. The hit methods subtract
 * bullet damage. On a kill they record the hit angle and shooter and call p.detach(true). die
 * later plays the explosion and hands the enemy back to egod's pool. Recycling happens in two
 * steps: threadReset clears plain fields, and mainThreadReset returns the spawners, resets the
 * pixel and installs the default behavior. activate then starts the behavior and fires. powerUp
 * and powerDown apply and undo a stat change chosen by the pixel type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Enemy : MonoBehaviour
{
    public EnemyGod egod;
    public SpawnGod sgod;
    public int id;
    public int forwardside;
    public Pixel p;
    public PlayerMovement pm;
    public SpriteRenderer gridVis;
    public int pID;
    public int shotBy;
    public GameObject go;
    public DHBox box;
    /// <summary>
    /// Holds the death angle. threadReset sets it to 400, and any value above 369 means no angle
    /// was recorded, so die and fakeDie fall back to the current velocity's direction.
    /// </summary>
    private float hitDir;
    public Vector2 dirPixel;

    public int moveT;
    public int weapT;
    public int wave;

    /// <summary>
    /// fire checks slots 0 to 3 against p.blocked(i), and the slot number doubles as a side number
    /// for those four.
    /// </summary>
    public Spawner[] weapons; //center = last index
    public bool fireWeaps;

    private EnemyBehavior behavior;

    /// <summary>
    /// This is compared with the squared speed, so 0.01 means braking ends once speed drops below
    /// 0.1.
    /// </summary>
    public float sqMinSpeed = 0.01f;

    public bool isActive;
    public bool behaviorActive;
    public bool model;
    public bool friend;
    public bool move;
    public bool powered;
    public bool onScreen;
    public float health;
    public float fireRate;
    public float[] moveVars;
    public int chargeSound;
    public Enemy targetEnemy;

    private Vector2 velocity;
    private Vector2 acceleration;
    /// <summary>
    /// While set, fixedUp zeroes the acceleration as soon as speed falls under the threshold, so a
    /// braking acceleration stops the enemy instead of pushing it backward.
    /// </summary>
    public bool deccel;

    private float angularV;
    private float angularA;
    private float angle;

    /// <summary>
    /// This is an explicit Euler step: position and angle use the old velocities before those are
    /// updated. Example: velocity (1,0), acceleration (-2,0) and dt 0.1 give a move of 0.1 and a
    /// new velocity of (0.8,0).
    /// </summary>
    public void fixedUp(float dt)
    {
        angle = BulletGod.fixAngle(angle + angularV * dt);
        angularV += angularA * dt;
        if (move)
        {
            box.myPos += (Vector3)velocity * dt;
            velocity += acceleration * dt;
            if (deccel && velocity.sqrMagnitude < sqMinSpeed)
            {
                acceleration = Vector2.zero;
                deccel = false;
            }
            box.calcPoints();
        }
        else //move gets set on cyanHome when it reaches the target zero
        {
            // A non-moving enemy's position is not integrated, but its box still refreshes its
            // global position and points.
            box.refreshGlobal();
            box.calcPoints();
        }
        // A trail effect is emitted every step, colored by alliance.
        egod.dm.ePool.trail(box.globalPos, 0.5f, friend);
    }

    public void setColor(int col, bool fr)
    {
        box.setTex(Pixel.pixelColor(col, fr));
    }

    /// <summary>
    /// Clears only plain fields and box state. Weapons and coroutines are handled by
    /// mainThreadReset. moveVars gets a one-element array, so reading index 0 stays valid.
    /// </summary>
    public void threadReset() //called when this pixel is recycled back into the virtual pool
    {
        if (model) Debug.Log("model En getting reset!");
        moveT = 0;
        weapT = 0;
        wave = -1;
        deccel = false;
        friend = false;
        move = true;
        model = false;
        powered = false;
        fireWeaps = true;
        velocity = Vector2.zero;
        acceleration = Vector2.zero;
        angle = 0f;
        angularV = 0f;
        angularA = 0f;

        chargeSound = 0;
        onScreen = false;
        health = 0f;
        fireRate = 0f;
        moveVars = new float[1];
        targetEnemy = null;
        box.setInvis();
        box.remParent();
        hitDir = 400f;
        box.augment = false;
        box.setSize(0.1f);

        pm = null;
        pID = -1;
        behaviorActive = false;
        isActive = false;
    }

    //For stuff that has to be taken care of on main thread
    public void mainThreadReset(bool fullReset)
    {
        // The slot array is created lazily with five entries, which matches the fixed 0 to 4 loops
        // used everywhere else.
        if (weapons == null)
        {
            weapons = new Spawner[5];
        }
        model = false;
        for (int i = 0; i < weapons.Length; i++)
        {
            if (weapons[i] == null) continue;
            // Each spawner goes back to the pool and its slot is nulled, so a recycled enemy never
            // shares a spawner with a new owner.
            sgod.poolSpawner(weapons[i]);
            weapons[i] = null;
        }
        p.despawnDetach();
        p.fated = true;

        // With fullReset false, health, velocity and flags keep their values, and only the
        // weapons, pixel, position and behavior are reset.
        if (fullReset) threadReset();
        // Parks the box far outside the play area before recomputing its points.
        box.globalPos = new Vector3(-9999f, -9999f, 0);
        box.calcPoints();

        p.reset();

        StopAllCoroutines();
        // setBehavior also clears behaviorActive, which the guard in activate requires before it
        // will start the coroutine again.
        setBehavior(new EnemyBehavior(defaultBehavior));
        CancelInvoke();
    }


    public void activate()
    {
        // This guard stops a second call from starting the behavior coroutine twice.
        if (behaviorActive) return;
        if (behavior == null)
            behavior = new EnemyBehavior(defaultBehavior);
        // Charge settings are chosen before the first fire so a heavy weapon already has its
        // chargeTime.
        SetDefaultCharge();

        behaviorActive = true;
        isActive = true;
        StartCoroutine(behavior(this));
        fire();
    }

    /// <summary>
    /// Marks at most one weapon as heavy and gives it a charge time. It does nothing if any weapon
    /// is already heavy.
    /// </summary>
    public void SetDefaultCharge(int pos = -1)
    {
        float minTime = 1f;
        float targChrg = 5f;
        float maxShotLag = 0.15f;
        float maxChargeTime = 1f;


        float totalShots = 0f;
        float totalBullets = 0f;
        float fastestOrder = 20f;
        float slowestSeries = 0f;

        // A second call after one weapon became heavy returns here and changes nothing.
        for (int i = 0; i < weapons.Length; i++) if (weapons[i] && weapons[i].heavy) return;

        // Slots are scanned in order with running totals. The gun test looks only at the current
        // weapon. The missile test uses the totals so far, so a later weapon can qualify because
        // of the earlier ones.
        for (int i = 0; i < weapons.Length; i++)
        {
            if (!weapons[i]) continue;
            float shotTotal = weapons[i].numShots * weapons[i].bulletsPerShot;
            totalShots += shotTotal;
            totalBullets += weapons[i].bulletsPerShot;

            if (weapons[i].fireRate < fastestOrder) fastestOrder = weapons[i].fireRate;
            if (weapons[i].shotLag > slowestSeries) slowestSeries = weapons[i].shotLag;


            bool gun = (shotTotal >= targChrg && weapons[i].shotLag <= maxShotLag) || weapons[i].bulletsPerShot >= targChrg;
            bool missile = (totalShots > targChrg && slowestSeries <= maxShotLag) || totalBullets >= targChrg;

            if (((gun && weapons[i].fireRate > minTime) || (missile && fastestOrder > minTime)))
            {
                weapons[i].heavy = true;
                // Example: 3 shots of 2 bullets, shotLag 0.1 and fireRate 1.5 give shotTotal 6,
                // which passes the gun test. chargeTime is then Clamp(1, 0.5, min(1.25, 1)), which
                // is 1.
                weapons[i].chargeTime = Mathf.Clamp(shotTotal - targChrg, 0.5f, Mathf.Min(weapons[i].fireRate - 0.25f, maxChargeTime));
                return;
            }
        }
    }


    //Called by Pixel on collision
    public void getHit(List<Bullet> bs)
    {
        // Bullets are handled in list order. An own bullet or an inactive bullet ends the loop for
        // the whole list, not only for that bullet.
        if (bs == null || bs.Count <= 0) return;
        for (int i = 0; i < bs.Count; i++)
        {
            Bullet b = bs[i];
            if (b.spawn != null && b.spawn.e == this) return;
            if (!b.activated || !b.gameObject.activeInHierarchy) return;
            float damage = b.damage;
            if (!p.invincible)
            {
                health -= damage;
                // Type 1 pieces change texture on every hit they survive.
                if (p.type == 1)
                {
                    if (health > 0) box.modTex(-1, 0);
                }
                if (health <= 0)
                {

                    // The recorded angle uses the bullet velocity minus 15% of this enemy's
                    // velocity. pID and shotBy keep credit for the kill.
                    hitDir = Pixel.getAngle(b.velocity - velocity * 0.15f);
                    pID = b.pID;
                    shotBy = b.weaponID;
                    p.detach(true);
                    b.hit();
                    // Returning here leaves the remaining bullets in the list untouched.
                    return;
                }
            }
            // An invincible piece still consumes the bullet.
            b.hit();
        }
    }

    public void getHitSingle(Bullet b)
    {
        if (b.spawn != null && b.spawn.e == this) return;
        if (!b.activated || !b.gameObject.activeInHierarchy) return;
        float damage = b.damage;
        if (!p.invincible)
        {
            health -= damage;
            if (p.type == 1)
            {
                // The texture changes only once health is below 5. blueHit gets the side facing
                // the bullet's position one frame back, and health capped at 5.
                if (health < 5) box.modTex(-1, 0);
                egod.dm.ePool.blueHit(this, Pixel.getDir(Pixel.getSide((Vector2)(b.myPos - (Vector3)b.velocity * Time.deltaTime - box.globalPos))), friend, (int)Mathf.Min(health, 5)); 
            }
            if (health <= 0)
            {

                hitDir = Pixel.getAngle(b.velocity - velocity * 0.15f);
                pID = b.pID;
                shotBy = b.weaponID;
                // Pieces with a negative type do not consume the bullet. Instead, its radius is
                // raised to at least 0.08.
                if (p.type >= 0) b.hit();
                else if (b.radius < 0.08f) b.setRadius(0.08f);
                
                if (p.type == -2 && !DungeonMaster.dm.wm.tutting)
                {
                    // The achievement id depends on the weapon that fired the bullet.
                    if (b.weaponID == 3) DungeonMaster.dm.steam.achieve(87);
                    else if (b.weaponID == 7) DungeonMaster.dm.steam.achieve(88);
                }
                p.detach(true);

                return;
            }
        }
        if (p.type >= 0) b.hit();
        else if (b.radius < 0.08f) b.setRadius(0.08f);
    }



    public void laserHitR(Transform t)
    {
    }



    /// <summary>
    /// Returns true only when a laser killed this enemy. Model enemies ignore lasers. Null lasers
    /// and lasers from this enemy's own spawners are skipped, and invincibility skips them all. The
    /// first laser that qualifies kills at once, with no damage counted.
    /// </summary>
    public bool laserHit(List<Laser> ls)
    {
        if (model) return false;
        if (ls == null || ls.Count <= 0) return false;
        for (int i = 0; i < ls.Count; i++)
        {
            Laser l = ls[i];
            //cant die if it's invincible
            if (l == null || p.invincible) continue;
            if (l.spawn != null && l.spawn.e == this) continue;


            p.detach(true);
            return true;
        }
        return false;
    }

    //Called by Pixel coroutine. Detaches after receiving velocity
    public void die()
    {
        // Falls back to the velocity direction when no hit angle was recorded, since 400 is above
        // 369.
        if (hitDir > 369f) hitDir = Pixel.getAngle(velocity);
        // Types 0 and up get the pixel explosion. Negative types get the player-style one, skipped
        // while invincible. Both then return to the pool.
        if (p.type >= 0) egod.dm.ePool.pixelBoom(p, hitDir);
        else if (!p.invincible) egod.dm.ePool.playerBoom(box.globalPos, hitDir, true);
        egod.poolEnemy(this);
    }

    /// <summary>
    /// Plays the same player-style explosion as die but leaves the enemy active and out of the
    /// pool.
    /// </summary>
    public void fakeDie()
    {
        if (hitDir > 369f) hitDir = Pixel.getAngle(velocity);
        egod.dm.ePool.playerBoom(box.globalPos, hitDir, true);
    }


    public void getPoold()
    {
        egod.poolEnemy(this);
    }


    public Spawner getWeapon(int side)
    {
        // The side passes through Pixel.inRange5 before it is used as an index.
        return weapons[Pixel.inRange5(side)];
    }


    public Spawner getWeaponOffset(int off, Vector2 dir)
    {
        // The slot is found by offsetting from the side that dir points toward.
        return weapons[Pixel.inRange5(off + Pixel.getSide(dir))];
    }

    
    public Spawner getCenterWeapon()
    {
        return weapons[4];
    }

    //puts a generated spawner in the corresponding index
    //takes up first available slot
    public void addWeapon(Spawner s)
    {
        for (int i = 0; i < 5; i++)
        {
            if (weapons[i] == null)
            {
                weapons[i] = s;
                s.e = this;
                return;
            }
        }
        sgod.poolSpawner(weapons[0]);
        weapons[0] = s;
        s.e = this;
    }

    //takes a side as int, constrains it to a valid slot and discards old spawner
    public void addWeapon(Spawner s, int location)
    {
        location = Pixel.inRange5(location);
        if (weapons[location] != null)
            sgod.poolSpawner(weapons[location]);
        weapons[location] = s;
        s.e = this;
    }

    public void addCenterWeapon(Spawner s)
    {
        int loc = 4;
        if (weapons[loc] != null)
            sgod.poolSpawner(weapons[loc]);
        weapons[loc] = s;
        s.e = this;
    }

    /// <summary>
    /// Here location is used as given, so it must already be a valid slot from 0 to 4.
    /// </summary>
    public void addWeapon(Spawner s, int location, float fireRate)
    {
        if (weapons[location] != null)
            sgod.poolSpawner(weapons[location]);
        weapons[location] = s;
        s.e = this;
        s.setFireRate(fireRate);
    }


    public void addWeapon(Spawner s, int location, float fireRate, float bulletspeed)
    {
        if (weapons[location] != null)
            sgod.poolSpawner(weapons[location]);
        weapons[location] = s;
        s.e = this;
        s.setBulletSpeed(bulletspeed);
        s.setFireRate(fireRate);
    }

    /// <summary>
    /// Side is an offset from dir's side, wrapped by Pixel.inRange. The center slot is reached only
    /// through the All variants.
    /// </summary>
    public void setFireRate(int side, Vector2 dir, float rate)
    {
        int pos = Pixel.inRange(Pixel.getSide(dir) + side);
        if (weapons[pos] != null)
        {
            weapons[pos].setFireRate(rate);
        }
    }

    public void setFireRateAll(float rate)
    {
        for (int i = 0; i < 5; i++)
        {
            if (weapons[i] != null)
            {
                weapons[i].setFireRate(rate);
            }
        }
    }

    public void setBulSpd(int side, Vector2 dir, float spd)
    {
        int pos = Pixel.inRange(Pixel.getSide(dir) + side);
        if (weapons[pos] != null)
        {
            weapons[pos].setBulletSpeed(spd);
        }
    }

    public void setBulSpdAll(float spd)
    {
        for (int i = 0; i < 5; i++)
        {
            if (weapons[i] != null)
            {
                weapons[i].setBulletSpeed(spd);
            }
        }
    }

    /// <summary>
    /// Only the four side slots are rotated. Each gets ang minus 90 degrees for each wrapped step
    /// between its slot and forward.
    /// </summary>
    public void oldRotateWeapons(float ang, int forward)
    {
        for (int i = 0; i < 4; i++)
        {
            if (weapons[i] != null)
            {
                weapons[i].initialAngle = ang - Pixel.inRange(i - forward) * 90;
            }
        }
    }

    public void rotateWeapons(float ang)
    {
        for (int i = 0; i < 5; i++)
        {
            if (weapons[i] != null)
            {
                weapons[i].rotateIAng(ang);
            }
        }
    }

    public void setWeaponIAng(float ang)
    {
        for (int i = 0; i < 5; i++)
        {
            if (weapons[i] != null)
            {
                weapons[i].setInitialAngle(ang);
            }
        }
    }

    public void setWeaponIAng(float ang, int slot)
    {
        if (weapons[slot] != null)
        {
            weapons[slot].setInitialAngle(ang);
        }
    }

    public void fire()
    {
        if (!fireWeaps) return;
        for (int i = 0; i < 4; i++)
        {
            // Weapons on blocked sides stay silent, while the center weapon fires whenever it is
            // present.
            if (!p.blocked(i) && weapons[i] != null)
                weapons[i].fire();
        }
        if (weapons[4] != null)
        {
            weapons[4].fire();
        }
    }

    /// <summary>
    /// Unlike fire, this ignores blocked sides.
    /// </summary>
    public void fireO()
    {
        if (!fireWeaps) return;
        for (int i = 0; i < 5; i++)
        {
            if (weapons[i] != null)
            {
                weapons[i].fire();
            }
        }
    }

    public void stopfire()
    {
        // Weapons are deactivated only after fireWeaps has been cleared. While it is true, this
        // returns at once.
        if (fireWeaps) return;
        for (int i = 0; i < 5; i++) 
        {
            if (weapons[i] != null)
            {
                weapons[i].deactivate();
            }
        }
    }

    /// <summary>
    /// moveVars is assigned by reference, so both enemies share one array. The last non-null weapon
    /// of e becomes the template for every weapon already installed here. No slots are added.
    /// </summary>
    public void clone(Enemy e)
    {
        setMVs(e.moveVars);
        setStats(e.health, e.fireRate);
        Spawner s = null;
        for (int i = 0; i < 5; i++)
        {
            if (e.weapons[i] != null) s = e.weapons[i];
        }
        if (s != null)
        {
            for (int i = 0; i < 5; i++)
            {
                if (weapons[i] != null)
                {
                    weapons[i].clone(s);
                }
            }
        }
    }

    public void setOffScreen()
    {
        onScreen = false;
        for (int i = 0; i < 5; i++)
        {
            if (weapons[i] != null)
            {
                weapons[i].offScreen = true;
            }
        }
    }

    public void setOnScreen()
    {
        onScreen = true;
        for (int i = 0; i < 5; i++)
        {
            if (weapons[i] != null)
            {
                weapons[i].offScreen = false;
            }
        }
    }

    /// <summary>
    /// The center spawner fires once, is marked to die, and is removed from its slot so
    /// mainThreadReset will not pool it.
    /// </summary>
    public void jibaku()
    {
        if (weapons[4] != null)
        {
            weapons[4].fireOverride();
            weapons[4].die = true;
            weapons[4] = null;
        }
    }

    /// <summary>
    /// Does the same as jibaku, and also unparents the spawner's transform so it no longer follows
    /// this enemy.
    /// </summary>
    public void jibakuGeorge()
    {
        if (weapons[4] != null)
        {
            weapons[4].fireOverride();
            weapons[4].die = true;
            weapons[4].t.parent = null;
            weapons[4] = null;
        }
    }

    /// <summary>
    /// Coroutines stop, but behaviorActive stays true, so activate will not restart the behavior
    /// until setBehavior is called.
    /// </summary>
    public void drift()
    {
        if (behaviorActive)
        {
            StopAllCoroutines();
        }
    }

    /// <summary>
    /// This has no early return, so every call applies modTex(0,-1) again. setUnfriendly applies
    /// modTex(0,1) only when friend is set.
    /// </summary>
    public void setFriendly()
    {
        for (int i = 0; i < weapons.Length; i++)
        {
            if (weapons[i] == null) continue;
            weapons[i].friendly = true;
        }
        friend = true; 
        // The kill credit takes the player id of the root piece's controller when there is one.
        if (p.root != null && p.root.me.pm != null)
            pID = p.root.me.pm.pid;
        box.modTex(0, -1);
        box.switchAlliance(false);
        gridVis.color = MaterialManager.gridF;
        box.augment = true;

    }

    public void setUnfriendly()
    {        
        if (!friend) return;
        for (int i = 0; i < weapons.Length; i++)
        {
            if (weapons[i] == null) continue;
            weapons[i].friendly = false;
        }
        friend = false;
        pID = -1;
        box.modTex(0, 1);

        box.switchAlliance(true);
        gridVis.color = MaterialManager.gridE;
        box.augment = false;
    }

    public void powerUp()
    {
        // The powered flag keeps the bonus from stacking.
        if (powered) return;
        powered = true;
        switch (p.type)
        {
            case 1:
                // powerDown halves health again, which restores the old value only if no damage
                // came in between. Example: 3 becomes 6, a hit takes it to 4, and powerDown leaves
                // 2.
                health *= 2;
                break;
            case 2:
                p.modRootSpeed(0.4f);
                break;
            case 4:
                if (weapons[4] != null)
                {
                    weapons[4].numShots += 2;
                }
                break;
            case 6:
            case 61:
            case 62:
            case 63:
                for (int i = 0; i < 5; i++)
                {
                    if (weapons[i] != null)
                    {
                        weapons[i].multFireRate(5f / 6f);
                    }
                }
                break;
            default:
                break;
        }
    }

    public void powerDown()
    {
        // The piece keeps its power while any of its four neighbors is type 3. This method does
        // not check powered, so it must only follow a matching powerUp.
        for (int i = 0; i < 4; i++)
        {
            Pixel n = p.getNeighbor(i);
            if (n != null && n.type == 3) return;
        }
        powered = false;
        switch (p.type)
        {
            case 1:
                health *= 0.5f;
                break;
            case 2:
                p.modRootSpeed(-0.4f);
                break;
            case 4:
                if (weapons[4] != null)
                {
                    weapons[4].numShots -= 2;
                }
                break;
            // Types 6 and 61 to 63 revert the speed-up applied in powerUp.
            case 6:
            case 61:
            case 62:
            case 63:
                for (int i = 0; i < 5; i++)
                {
                    if (weapons[i] != null)
                    {
                        weapons[i].multFireRate(6f / 5f);
                    }
                }
                break;
            default:
                break;
        }
    }

   
    /// <summary>
    /// Ends at once. It is the placeholder behavior installed by activate and mainThreadReset.
    /// </summary>
    public IEnumerator defaultBehavior(Enemy e)
    {
        yield break;
    }

    /// <summary>
    /// Moves the box toward the local origin at 0.6 units per second. Within 0.1 of it, the box
    /// snaps to zero and move is cleared, which switches fixedUp to its refresh branch.
    /// </summary>
    public static IEnumerator cyanHome(Enemy e)
    {
        while (e.move)
        {
            e.box.myPos += -e.box.myPos.normalized * 0.6f * Time.deltaTime;
            if (e.box.myPos.sqrMagnitude < 0.01f)
            {
                e.box.myPos = Vector2.zero;
                e.move = false;
            }
            yield return null;
        }
    }

    public bool cyanHoming()
    {
        // Delegates to the same static method compare equal, so this is true only while the
        // behavior is cyanHome.
        return behavior == new EnemyBehavior(cyanHome);
    }


    public void setStats(float h, float rate = 0)
    {
        health = h;
        fireRate = rate;
    }

    public void setAngular(float av, float aa)
    {
        angularV = av;
        angularA = aa;
    }

    public void setLinear(Vector2 v, Vector2 a = default(Vector2))
    {
        velocity = v;
        acceleration = a;
    }

    public void flipV()
    {
        velocity *= -1f;
    }

    public void setMVs(params float[] mvs)
    {
        moveVars = mvs;
    }

    public void setTargetEnemy(Enemy e)
    {
        targetEnemy = e;
    }

    /// <summary>
    /// Adds m to the speed, keeps the direction and caps it at 6.5. A zero velocity stays zero
    /// because its normalized form is zero. Example: speed 6 plus 1 gives 6.5.
    /// </summary>
    public void modV(float m)
    {
        velocity = velocity.normalized * Mathf.Min(m + velocity.magnitude, 6.5f);
    }

    public void setA(Vector2 a)
    {
        acceleration = a;
    }

    public Vector2 getA()
    {
        return acceleration;
    }

    public Vector2 getV()
    {
        return velocity;
    }

    /// <summary>
    /// Stops a running behavior and clears behaviorActive but does not start eb. The next activate
    /// does that.
    /// </summary>
    public void setBehavior(EnemyBehavior eb)
    {
        if (behaviorActive)
        {
            StopAllCoroutines();
        }
        behaviorActive = false;
        behavior = eb;
    }
}
