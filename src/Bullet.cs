/*
 * A pooled projectile that moves itself each fixed step through a swappable movement delegate. It
 * retires itself when it drifts past the play-area bounds or outlives its lifetime. Its position
 * is held both relative to an optional parent box and as a cached global value, and the two stay
 * in sync. Its drawn quad lives in shared vertex arrays on bgod, found by id, except visualType 1,
 * which keeps its own four points. init() must run before reset() or any locked setter, because it
 * creates the lock object.
 */
using UnityEngine;
using System.Collections;

public class Bullet : MonoBehaviour
{
    public BulletGod bgod;
    public Spawner spawn;
    public int pID;
    public int id;
    public int weaponID;
    public GameObject go;
    public int shape;
    public bool augment;

    /// <summary>
    /// Position relative to parent, or absolute when there is no parent; both property setters keep
    /// it consistent with _globalPos.
    /// </summary>
    Vector3 _myPos;

    public Vector3 myPos
    {
        get
        {
            return _myPos;
        }
        
        set
        {
            _myPos = value;
            // Global is derived from the parent's current position, e.g. parent at (2,1) and myPos
            // (0.5,0) give global (2.5,1).
            if (parent)
            {
                _globalPos = parent.globalPos + _myPos;
            }
            else
            {
                _globalPos = _myPos;
            }
        }
    }


    /// <summary>
    /// Cached value: the getter does not follow a moving parent until myPos is set or upGlobal
    /// runs.
    /// </summary>
    Vector3 _globalPos;

    public Vector3 globalPos
    {
        get
        {
            return _globalPos;
        }
        
        set
        {
            _globalPos = value;
            if (parent)
            {
                _myPos = _globalPos - parent.globalPos;
            }
            else
            {
                _myPos = _globalPos;
            }
        }
    }

    public int visualType;
    public float radius;
    public float damage = 1f;
    public bool destroyOnHit = true;
    public bool activated = false;

    public bool model = false;
    public bool friendly = false;

    public float startTime;
    public float lifeTime;
    public float startDelay;

    public Vector2 velocity;
    public Vector2 acceleration;

    public float angularV = 0;
    public float angularA = 0;
    public float angle = 0;

    /// <summary>
    /// Squared speed limits, so moveV can compare against sqrMagnitude without a square root.
    /// </summary>
    public float maxSpd2 = 0;
    public float minSpd2 = 0;

    public uint targetType = 0;
    public DHBox target = null;
    public DHBox parent = null;
    public Vector3 ptTarget;

    private float[] mvs = null;

    /// <summary>
    /// When true, lifeOver only sets hasExplode and deactivates instead of invoking the explode
    /// delegate.
    /// </summary>
    public bool unthreadedExplode = false;
    public bool hasExplode = false;
    public BulletMovement move;
    public BulletBehavior behave;
    public BulletExplosion explode;

    public BulletTrail btrail;
    public Vector2 texCoord;
    Vector3[] points;

    /// <summary>
    /// Created only in init; every lock(locker) throws ArgumentNullException before then.
    /// </summary>
    private object locker;
    
    public void init()
    {
        locker = new object();
    }

    public void fixedUp(float dt, float time)
    {
        lock (locker)
        {
            if (!activated)
            {
                return;
            }
            // The movement delegate runs first so the bounds and lifetime checks below see the new
            // position.
            move(this, dt);



            // Bullets more than 2 units past a bound are dropped with no disappear effect, e.g.
            // xBound 8 and x = 10.5.
            if (Mathf.Abs(globalPos.x) > DungeonMaster.xBound + 2 || Mathf.Abs(globalPos.y) > DungeonMaster.yBound + 2)
            {
                deactivate();
            }
            else if (lifeTime > 0 && time - startTime > lifeTime)
            {
                // The disappear effect is only emitted strictly inside the bounds, so a bullet
                // expiring in the 2-unit margin ends silently.
                if (Mathf.Abs(globalPos.x) < DungeonMaster.xBound && Mathf.Abs(globalPos.y) < DungeonMaster.yBound)
                {
                    bgod.dm.ePool.bulletDisappear(new Vector4(globalPos.x, globalPos.y, velocity.x, velocity.y), friendly, radius);
                }
                lifeOver();
            }
        }
        // Trail and vertex updates run outside the lock.
        if (visualType != 1)
        {
            btrail.up(dt);
        }
        calcPoints();
    }
    /// <summary>
    /// GL.Vertex3 is only valid between GL.Begin and GL.End, so the caller must open that block;
    /// points is filled only by calcHitPoints (visualType 1).
    /// </summary>
    public void draw()
    {
        btrail.draw();
        GL.Vertex3(points[0].x, points[0].y, 1);
        GL.Vertex3(points[1].x, points[1].y, 1);
        GL.Vertex3(points[2].x, points[2].y, 1);
        GL.Vertex3(points[3].x, points[3].y, 1);
    }

    public Vector2 getPt(int i)
    {
        if (visualType == 1)
        {
            return points[i];
        }

        // Ids of 1024 and up index points, lower ids index points2, with 44 entries per bullet,
        // e.g. id 1030 starts at points[264] and id 5 at points2[220].
        if (id >= 1024)
        {
            return bgod.points[(id - 1024)*44 + i];
        }
        else
        {
            return bgod.points2[id*44 + i];
        }
    }

    public void calcPoints()
    {
        if (visualType == 1)
        {
            calcHitPoints();
            return;
        }

        if (!activated)
        {
            setInvis();
            return;
        }

        Vector3 gPos = globalPos;
        // z layer is bgod.layer + 0.999, plus 8 for friendly bullets.
        float layer = bgod.layer + 0.999f;
        if (friendly)
        {
            layer += 8f;
        }

        if (id >= 1024)
        {
            bgod.points[(id - 1024)*44].Set(gPos.x - radius, gPos.y + radius, layer);
            bgod.points[(id - 1024)*44 + 1].Set(gPos.x + radius, gPos.y + radius, layer);
            bgod.points[(id - 1024)*44 + 2].Set(gPos.x + radius, gPos.y - radius, layer);
            bgod.points[(id - 1024)*44 + 3].Set(gPos.x - radius, gPos.y - radius, layer);
        }
        else
        {
            bgod.points2[id*44].Set(gPos.x - radius, gPos.y + radius, layer);
            bgod.points2[id*44 + 1].Set(gPos.x + radius, gPos.y + radius, layer);
            bgod.points2[id*44 + 2].Set(gPos.x + radius, gPos.y - radius, layer);
            bgod.points2[id*44 + 3].Set(gPos.x - radius, gPos.y - radius, layer);
        }
    }

    private void calcHitPoints()
    {
        Vector3 gPos = globalPos;
        if (points == null)
        {
            points = new Vector3[4];
        }
        points[0].Set(gPos.x - radius, gPos.y + radius, 1.99f);
        points[1].Set(gPos.x + radius, gPos.y + radius, 1.99f);
        points[2].Set(gPos.x + radius, gPos.y - radius, 1.99f);
        points[3].Set(gPos.x - radius, gPos.y - radius, 1.99f);
    }

    /// <summary>
    /// Writes the same quad as calcPoints but at z = 1 instead of the layer value.
    /// </summary>
    public void setInvis()
    {
        Vector3 gPos = globalPos;
        if (id >= 1024)
        {
            bgod.points[(id - 1024)*44].Set(gPos.x - radius, gPos.y + radius, 1f);
            bgod.points[(id - 1024)*44 + 1].Set(gPos.x + radius, gPos.y + radius, 1f);
            bgod.points[(id - 1024)*44 + 2].Set(gPos.x + radius, gPos.y - radius, 1f);
            bgod.points[(id - 1024)*44 + 3].Set(gPos.x - radius, gPos.y - radius, 1f);
        }
        else
        {
            bgod.points2[id*44].Set(gPos.x - radius, gPos.y + radius, 1f);
            bgod.points2[id*44 + 1].Set(gPos.x + radius, gPos.y + radius, 1f);
            bgod.points2[id*44 + 2].Set(gPos.x + radius, gPos.y - radius, 1f);
            bgod.points2[id*44 + 3].Set(gPos.x - radius, gPos.y - radius, 1f);
        }
    }

    /// <summary>
    /// Refreshes the cached global from the parent's current position; the globalPos setter then
    /// re-derives _myPos from the same parent, leaving it unchanged.
    /// </summary>
    void upGlobal()
    {
        if (parent != null)
        {
            globalPos = myPos + parent.globalPos;
        }

        return;
    }

    public void lifeOver()
    {
        if (unthreadedExplode)
        {
            hasExplode = true;
            deactivate();
        }
        else
        {
            explode(this);
        }
    }

    public void explodeNorm(Bullet b)
    {
        b.deactivate();
    }

    /// <summary>
    /// Returns early when already inactive, unless model is set; spawner exceptions are swallowed
    /// so bgod still receives the deactivation.
    /// </summary>
    public virtual void deactivate()
    {
        if (!activated && !model)
        {
            return;
        }

        try
        {
            if (spawn != null)
            {
                spawn.deactivate(this);
            }
        }
        catch
        {
            
        }
        
        if (bgod == null)
        {
            bgod = DungeonMaster.dm.bgod;
        }
        bgod.deactivate(this);

        activated = false;
    }

    /// <summary>
    /// startTime is the reference for the lifetime check in fixedUp, and the behaviour coroutine
    /// runs on this MonoBehaviour.
    /// </summary>
    public void activate()
    {
        activated = true;

        startTime = Time.time;

        if (behave == null)
        {
            Debug.Log("wut");
            behave = defaultBehave;
        }
        StartCoroutine(behave(this));

        if (!friendly)
        {
            bgod.dm.shootBullet();
        }
        else
        {
            bgod.dm.playerShootBullet();
        }
    }

    /// <summary>
    /// Axis-aligned square overlap, where augment widens a radius by 0.08; e.g. radii 0.1 and 0.1,
    /// one augmented, give a 0.28 threshold, so offset (0.2,0.25) hits.
    /// </summary>
    public bool hitTest(Bullet b)
    {
        float rad1 = radius + ((augment) ? 0.08f : 0);
        float rad2 = b.radius + ((b.augment)?0.08f : 0);

        Vector2 dif = b.globalPos - globalPos;
        dif.x = Mathf.Abs(dif.x);
        dif.y = Mathf.Abs(dif.y);

        if ((dif.x <= (rad1 + rad2)) && (dif.y <= (rad1 + rad2)))
        {
            return true;
        }
        return false;

    }
    public bool hitTest(DHBox d)
    {
        // Unlike the Bullet overload, this refreshes its own global position from the parent
        // before comparing.
        upGlobal();

        float rad1 = radius + ((augment) ? 0.08f : 0);
        float rad2 = d.radius + ((d.augment) ? 0.08f : 0);
        Vector2 dif = d.globalPos - globalPos;
        dif.x = Mathf.Abs(dif.x);
        dif.y = Mathf.Abs(dif.y);

        
        if ((dif.x <= (rad1+rad2)) && (dif.y <= (rad1+rad2)))
        {
            return true;
        }
        return false;
    }
    public float getRadius()
    {
        return radius;
    }
    /// <summary>
    /// Lasers never register a hit here.
    /// </summary>
    public bool hitTest(Laser l)
    {
        return false;
    }

    public void hit()
    {
        if (destroyOnHit)
        {
            deactivate();
        }
        
    }
    /// <summary>
    /// The trail is switched outside the lock; go is moved to physics layer 14.
    /// </summary>
    public void setFriendly()
    {
        lock (locker)
        {
            friendly = true;
            bgod.toFriend(this);
            go.layer = 14;
        }
        btrail.setFriend(true);
    }
    /// <summary>
    /// Sets lifeTime to 5; reset calls this and then overrides lifeTime to 3.
    /// </summary>
    public void setInitial()
    {
        lock (locker)
        {
            visualType = 0;

            angle = 0;
            radius = bgod.baseSize;
            damage = 1f;
            destroyOnHit = true;
            lifeTime = 5;
        }
    }
    /// <summary>
    /// Leaves lifeTime untouched, unlike the parameterless overload.
    /// </summary>
    public void setInitial(float ang, float r, int vis, float dam, bool die)
    {
        lock (locker)
        {
            visualType = vis;

            angle = ang;
            radius = r;
            damage = dam;
            destroyOnHit = die;
        }
    }
    public void setRadius(float r)
    {
        lock (locker)
        {
            radius = r;
        }
    }
    public void setTarget(uint tType, DHBox b, Vector3 tpt)
    {
        lock (locker)
        {
            targetType = tType;
            target = b;
            ptTarget = tpt;
        }
    }
    /// <summary>
    /// Keeps the global position fixed and recomputes the local offset; p must not be null.
    /// </summary>
    public void setParent(DHBox p)
    {
        lock (locker)
        {
            parent = p;
            _myPos = _globalPos - p.globalPos;
        }
    }
    public void remParent()
    {
        lock (locker)
        {
            parent = null;
            _myPos = _globalPos;
        }
    }
    public void setAngular(float av, float aa)
    {
        lock (locker)
        {
            angularV = av;
            angularA = aa;
        }
    }
    public void setLinear(Vector2 v, Vector2 a)
    {
        lock (locker)
        {
            velocity = v;
            acceleration = a;
        }
    }
    public void setAccel(Vector2 a)
    {
        lock (locker)
        {
            acceleration = a;
        }
    }
    public void setAngularA(float a)
    {
        lock (locker)
        {
            angularA = a;
        }
    }
    public void setMove(BulletMovement m)
    {
        lock (locker)
        {
            move = m;
        }
    }
    public void setBehave(BulletBehavior b)
    {
        lock (locker)
        {
            behave = b;
        }
    }
    public void setExplode(BulletExplosion e)
    {
        lock (locker)
        {
            explode = e;
        }
    }
    public void setMaxMin(float max, float min)
    {
        lock (locker)
        {
            maxSpd2 = max*max;
            minSpd2 = min*min;
        }
    }
    /// <summary>
    /// Shifts the limits in linear speed and re-squares them, e.g. max 3 (stored 9) with s = 1
    /// becomes 16.
    /// </summary>
    public void modMaxMin(float s)
    {
        lock (locker)
        {
            maxSpd2 = Mathf.Pow(Mathf.Sqrt(maxSpd2) + s, 2);
            minSpd2 = Mathf.Pow(Mathf.Sqrt(minSpd2) + s, 2);
        }
    }

    public float getMinSpd()
    {
        return Mathf.Sqrt(minSpd2);
    }
    public float getMaxSpd()
    {
        return Mathf.Sqrt(maxSpd2);
    }

    /// <summary>
    /// Must run after init and with bgod and btrail assigned; nested locks in setInitial and
    /// remParent are allowed because Monitor locks are reentrant.
    /// </summary>
    public void reset()
    {
        if (points == null)
        {
            points = new Vector3[4];
        }

        lock (locker)
        {
            activated = false;
            setInitial();
            remParent();
            spawn = null;
            pID = -1;
            weaponID = -1;
            augment = false;
            shape = 1;
            model = false;
            friendly = false;
            velocity = Vector2.zero;
            acceleration = Vector2.zero;
            angularV = 0;
            angularA = 0;
            angle = 0;
            targetType = 0;
            target = null;
            parent = null;
            ptTarget = Vector3.zero;
            lifeTime = 3;
            startDelay = 0;
            mvs = null;
            hasExplode = false;
            unthreadedExplode = false;
            destroyOnHit = true;
            // With min and max both 3, moveV's test newSpd² ≤ 9 and > 9 never holds, so velocity
            // stays fixed until the limits change.
            setMaxMin(3, 3);
            move = moveV;
            explode = explodeNorm;
            behave = defaultBehave;
            visualType = 0;
        }

        btrail.clearTrail();
        setInvis();
    }

    /// <summary>
    /// Copies configuration only; position, velocity, angular motion, friendly and activated are
    /// not copied.
    /// </summary>
    public void clone(Bullet b)
    {
        lock (locker)
        {
            spawn = b.spawn;
            visualType = b.visualType;
            shape = b.shape;
            radius = b.radius;

            targetType = b.targetType;
            target = b.target;
            ptTarget = b.ptTarget;


            move = b.move;
            explode = b.explode;
            behave = b.behave;
            
            unthreadedExplode = b.unthreadedExplode;

            startDelay = b.startDelay;
            lifeTime = b.lifeTime;

            maxSpd2 = b.maxSpd2;
            minSpd2 = b.minSpd2;

            angle = b.angle;
            radius = b.radius;
            damage = b.damage;
            destroyOnHit = b.destroyOnHit;
            lifeTime = b.lifeTime;

            mvs = b.getMVClone();
        }
    }
    public float[] getMVs()
    {
        return mvs;
    }
    /// <summary>
    /// Element-wise copy so the clone's mvs can be changed without affecting the source; null stays
    /// null.
    /// </summary>
    public float[] getMVClone()
    {
        if (mvs == null)
        {
            return null;
        }
        float[] f = new float[mvs.Length];
        for (int i = 0; i < mvs.Length; i++)
        {
            f[i] = mvs[i];
        }
        return f;
    }
    public void setMVs(float[] m)
    {
        lock (locker)
        {
            mvs = m;
        }
    }
    /// <summary>
    /// Out-of-range indices are ignored, but mvs must already be set.
    /// </summary>
    public void modMV(int i, float m)
    {
        lock (locker)
        {
            if (i < mvs.Length && i >= 0)
            {
                mvs[i] = m;
            }
        }
    }

    /// <summary>
    /// The angle uses angularV before this step's angular acceleration, and position uses velocity
    /// before this step's acceleration.
    /// </summary>
    private void moveV(Bullet b, float dt)
    {
        b.angle = BulletGod.fixAngle(b.angle + b.angularV*dt);
        b.angularV += b.angularA*dt;

        b.myPos += (Vector3) b.velocity*dt;

        // The whole velocity update is skipped if the result would leave (min, max]; e.g. max 4
        // and min 1, velocity (3,0), acceleration (10,0) and dt 0.1 give (4,0), accepted at 16,
        // and the next step to 25 is rejected.
        float newSpdSqr = (b.velocity + b.acceleration*dt).sqrMagnitude;
        if (newSpdSqr <= b.maxSpd2 && newSpdSqr > b.minSpd2)
        {
            b.velocity += b.acceleration*dt;
        }
        
    }

    /// <summary>
    /// For a positive startDelay it waits one frame, holds velocity at zero for startDelay seconds,
    /// then restores the captured velocity, overwriting any change made meanwhile.
    /// </summary>
    IEnumerator defaultBehave(Bullet b)
    {
        if (startDelay <= 0)
        {
            yield break;
        }
        yield return null;
        Vector2 v = b.velocity;
        b.velocity = Vector2.zero;
        yield return new WaitForSeconds(startDelay);
        b.velocity = v;
        yield break;
    }
}
