using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A pooled weapon. SpawnGod fills it from CreateSpawner, an Enemy holds it in weapons[], and the
/// behaviour (a SpawnGod coroutine) runs on this object: it shoots through bgod.shoot(this) and
/// ends by calling invokeFire, which schedules the next volley after fireRate.
/// </summary>
public class Spawner : MonoBehaviour
{
    public Enemy e;
    public Transform t;
    public int id;
    public BulletGod bgod;
    public SpawnGod sgod;
    public DHBox target;

    public Bullet modelBullet;
    public Enemy modelEnemy;
    public List<string> history;
    public List<Bullet> shotsFired;

    private SpawnMovement behavior;

    //pattern
    public float deltaAngle;
    public float deltaRadius;
    public float radiusShot;
    public float initialAngle;
    public float numShots;
    public float bulletsPerShot;
    public float shotLag;

    //timing
    public float fireRate;
    public float fireStartLag;
    public bool keepFireStartLag;
    public float chargeTime;

    public float angle;
    public float angularV;
    public float angularA;
    public Vector2 velocity;
    public Vector2 acceleration;

    public bool behaviorActive;
    public bool friendly;
    public bool heavy;
    public bool custom;
    public bool laser;
    public bool die;
    public bool offScreen;
    public bool firing;

    // Set once the start lag has been taken, so later volleys follow fireRate only.
    private bool started;

    //called when the spawner goes back to the pool
    public void reset()
    {
        deactivate();
        started = false;
        if (modelBullet != null)
        {
            Bullet b = modelBullet;
            modelBullet = null;
            b.deactivate();
        }
        // The model enemy is only flagged; parked 100 units out, it is pooled as off-screen.
        if (modelEnemy != null)
        {
            modelEnemy.model = false;
            modelEnemy = null;
        }
        if (shotsFired == null)
        {
            shotsFired = new List<Bullet>();
        }
        shotsFired.Clear();

        behavior = null;
        e = null;
        target = null;

        setSpawnerProps(0, 0, 0, 0, 1, 1, 0);
        fireRate = 2;
        fireStartLag = 0;
        keepFireStartLag = false;
        chargeTime = 0.5f;
        angle = 0;
        setAngular(0, 0);
        stopMoving();

        friendly = false;
        heavy = false;
        custom = false;
        laser = false;
        die = false;
        offScreen = false;
        firing = true;
    }

    //copies the pattern of another spawner, not its owner or state
    public void clone(Spawner s)
    {
        behavior = s.behavior;
        setSpawnerProps(s.deltaAngle, s.deltaRadius, s.initialAngle, s.radiusShot, s.numShots, s.bulletsPerShot, s.shotLag);
        fireRate = s.fireRate;
        fireStartLag = s.fireStartLag;
        keepFireStartLag = s.keepFireStartLag;
        chargeTime = s.chargeTime;
        angle = s.angle;
        setAngular(s.angularV, s.angularA);
        velocity = s.velocity;
        acceleration = s.acceleration;
        heavy = s.heavy;
        custom = s.custom;
        if (modelBullet != null && s.modelBullet != null)
        {
            modelBullet.clone(s.modelBullet);
            // Bullet.clone copies spawn too; shots cloned from this model must name this spawner.
            modelBullet.spawn = this;
        }
    }

    public void setBehavior(SpawnMovement m)
    {
        behavior = m;
    }

    public void setSpawnerProps(float spread, float spreadBias, float angle, float angleBias, float projectiles, float amtBullets, float rate)
    {
        deltaAngle = spread;
        deltaRadius = spreadBias;
        initialAngle = angle;
        radiusShot = angleBias;
        numShots = projectiles;
        bulletsPerShot = amtBullets;
        shotLag = rate;
    }

    //the template every shot is cloned from
    public void setBulletProps(Bullet b)
    {
        if (modelBullet != null && modelBullet != b)
        {
            modelBullet.deactivate();
        }
        modelBullet = b;
        b.spawn = this;
    }

    //the template enemy is kept still and out of play until it is released
    public void setModelEnemy(Enemy m)
    {
        if (modelEnemy != null && modelEnemy != m)
        {
            modelEnemy.model = false;
        }
        modelEnemy = m;
        m.model = true;
        m.setLinear(Vector2.zero, Vector2.zero);
    }

    public void setFireRate(float rate)
    {
        fireRate = rate;
    }

    public void multFireRate(float mult)
    {
        fireRate *= mult;
    }

    public void setBulletSpeed(float spd)
    {
        if (modelBullet != null)
        {
            modelBullet.setMaxMin(spd, spd);
        }
    }

    public void setInitialAngle(float ang)
    {
        initialAngle = ang;
    }

    public void rotateIAng(float ang)
    {
        initialAngle += ang;
    }

    public void setAngle(float ang)
    {
        angle = ang;
    }

    public void setAngular(float av, float aa)
    {
        angularV = av;
        angularA = aa;
    }

    public void setStartLag(float lag)
    {
        fireStartLag = lag;
    }

    public void stopMoving()
    {
        velocity = Vector2.zero;
        acceleration = Vector2.zero;
    }

    //starts the behaviour unless it is already running
    public void fire()
    {
        if (behaviorActive || behavior == null) return;
        if (die)
        {
            sgod.poolSpawner(this);
            return;
        }
        // A volley started from outside replaces whatever was scheduled, so only one chain runs.
        CancelInvoke();
        if (!started)
        {
            started = true;
            if (fireStartLag > 0)
            {
                schedule(fireStartLag);
                return;
            }
        }
        // Off screen the volley is skipped but the cycle goes on.
        if (offScreen)
        {
            invokeFire();
            return;
        }
        StartCoroutine(behavior(this));
    }

    //one volley now, whatever the cycle
    public void fireOverride()
    {
        if (behavior == null) return;
        StartCoroutine(behavior(this));
    }

    //called by the behaviour when its volley is done
    public void invokeFire()
    {
        if (die)
        {
            sgod.poolSpawner(this);
            return;
        }
        // A rate above 100 holds the weapon until something calls fire again.
        if (!firing || fireRate > 100) return;
        schedule(fireRate);
    }

    void schedule(float delay)
    {
        if (heavy && !offScreen)
        {
            Invoke("charge", Mathf.Max(0, delay - chargeTime));
        }
        Invoke("fire", delay);
    }

    public void charge()
    {
        DungeonMaster.dm.ePool.weapAbsorb(e, chargeTime);
    }

    //stops firing; lasers shot from here are put away
    public void deactivate()
    {
        CancelInvoke();
        StopAllCoroutines();
        behaviorActive = false;
        for (int i = t.childCount - 1; i >= 0; i--)
        {
            Laser l = t.GetChild(i).GetComponent<Laser>();
            if (l != null)
            {
                l.reset();
            }
        }
        // With keepFireStartLag the start lag is taken again whenever firing restarts.
        if (keepFireStartLag)
        {
            started = false;
        }
    }

    //a shot from here is gone
    public void deactivate(Bullet b)
    {
        shotsFired.Remove(b);
    }
}
