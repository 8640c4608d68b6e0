/*
 * Runs a fixed pool of 1000 enemies, tracked by lists of pool indices, and draws all of them
 * through one shared dynamic mesh in which pool slot i owns the four vertices starting at i*4.
 * Start allocates the arrays, and the fillPool coroutine instantiates the prefabs over several
 * frames before it sets the triangles and hands the mesh to the MeshFilter. Each Update advances
 * the players and then every active enemy, either inline or split into four ranges on the thread
 * pool and awaited. It then drains the fated list, calls fillTheVoid once the screen has stayed
 * empty, and pushes vertices and UVs to the mesh. newFusion, fusionHa and collide each scan the
 * active list from back to front to refresh on-screen flags, apply bullet and laser hits and
 * attach colliding pieces; enemies found out of range are collected and passed to poolEnemy only
 * after the scan.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Threading;

public partial class EnemyGod : MonoBehaviour
{
    public DungeonMaster dm;
    public BulletGod bgod;
    public SpawnGod sgod;
    public CollisionMaster cm;
    public Transform container;

    //Enemy Order Position Operations
    private List<int> availableEnemies;
    /// <summary>
    /// Each entry is an index into pool, read as pool[activeEnemies[i]], and every loop below
    /// indexes through it.
    /// </summary>
    private List<int> activeEnemies;
    /// <summary>
    /// Pool indices waiting for threadedPoolMain; Update drains them from last to first once the
    /// per-enemy updates are finished.
    /// </summary>
    private List<int> fated;

    //Enemy Object Pool
    Enemy[] pool;

    //Optimized Drawing
    public MeshFilter mf;
    Mesh m;
    /// <summary>
    /// Four vertices per pool slot, so slot i writes points[i*4] to points[i*4+3]; with 1000 slots
    /// the array holds 4000 entries, and tex and normals use the same layout.
    /// </summary>
    public Vector3[] points;
    public Vector2[] tex;
    Vector3[] normals;
    /// <summary>
    /// Two triangles per slot, (i*4, i*4+1, i*4+2) and (i*4, i*4+2, i*4+3), which makes 6000
    /// indices for a full pool.
    /// </summary>
    List<int> tris;
    bool trisChanged;
    /// <summary>
    /// Reset at the start of each Update and incremented through Interlocked, because partialUp may
    /// run on several worker threads at once.
    /// </summary>
    int onScreenCount;
    /// <summary>
    /// A negative value means no empty-screen stretch is being timed; otherwise it holds the
    /// Time.time at which the screen was first found empty.
    /// </summary>
    float emptyTime;
    public Transform enemyPrefab;

    bool inBounds;

    //Threaded
    public bool recol;
    Object locker;
    public bool collisionSysT;
    public bool threaded;
    bool bossLeave;
    int bmove;
    /// <summary>
    /// Reset to the worker count each threaded frame; every queued item signals exactly once, so
    /// Wait blocks until all ranges have finished.
    /// </summary>
    CountdownEvent pending = new CountdownEvent(0);

    void Start()
    {
        pool = new Enemy[1000];
        availableEnemies = new List<int>();
        activeEnemies = new List<int>();
        fated = new List<int>();
        m = new Mesh();
        // Marked dynamic because updateMesh writes the vertex and UV arrays back every frame.
        m.MarkDynamic();
        points = new Vector3[pool.Length * 4];
        normals = new Vector3[pool.Length * 4];
        tex = new Vector2[pool.Length * 4];
        m.vertices = points;
        m.normals = normals;
        m.uv = tex;
        tris = new List<int>();
        // Until this coroutine finishes, the mesh has no triangles and is not assigned to mf.
        StartCoroutine(fillPool());
        bmove = 0;
    }

    IEnumerator fillPool()
    {
        // Parking position far outside the playfield for boxes that are not in use.
        Vector3 pos = new Vector3(-9999, -9995, 0);
        Vector3 vf = Vector3.forward;
        for (int i = 0; i < pool.Length; i++)
        {
            Transform t = Instantiate(enemyPrefab);
            t.parent = container;
            Enemy temp = t.GetComponent<Enemy>();
            temp.sgod = sgod;
            temp.egod = this;
            temp.id = i;
            // The box id is the slot's first vertex index, so slot 3 gets id 12.
            temp.box.id = i * 4;
            temp.box.globalPos = pos;
            temp.box.startFunc();
            normals[i * 4] = vf;
            normals[i * 4 + 1] = vf;
            normals[i * 4 + 2] = vf;
            normals[i * 4 + 3] = vf;
            tris.Add(i * 4);
            tris.Add(i * 4 + 1);
            tris.Add(i * 4 + 2);
            tris.Add(i * 4);
            tris.Add(i * 4 + 2);
            tris.Add(i * 4 + 3);
            poolEnemy(temp);
            pool[i] = temp;
            // Yields on i = 0, 20, 40 and so on, spreading the 1000 instantiations across about 50
            // frames.
            if (i % 20 == 0)
            {
                yield return null;
            }
        }
        updateMesh();
        m.normals = normals;
        // Triangles are set only after every slot exists, since the largest index, 3999, must
        // refer to a vertex in the 4000-entry arrays.
        m.triangles = tris.ToArray();
        mf.mesh = m;
    }

    void updateMesh()
    {
        m.vertices = points;
        m.uv = tex;
    }

    public int getAvailCount()
    {
        return availableEnemies.Count;
    }

    public int getActiveCount()
    {
        return activeEnemies.Count;
    }

    public void Update()
    {
        int th = 4;
        onScreenCount = 0;
        // Work is split into four ranges, and the last one takes the remainder: with 10 active
        // enemies batch is 2, giving ranges 0-1, 2-3, 4-5 and 6-9. With fewer than 4 active, batch
        // is 0, the first three ranges are empty and the last covers everything.
        int batch = activeEnemies.Count / (th);
        for (int i = 0; i < dm.numOfPlayers(); i++)
        {
            dm.getPlayer(i).e.fixedUp(Time.deltaTime);
        }
        // In threaded mode the work items are queued and awaited before the fated removal, the
        // empty-screen check and updateMesh run below.
        if (threaded)
        {
            // The count must be reset before any item is queued; otherwise an early Signal could
            // act on the previous frame's count.
            pending.Reset(th);
            for (int i = 0; i < th - 1; i++)
            {
                launchUp(i * batch, batch * (i + 1) - 1);
            }
            launchUp((th - 1) * batch, activeEnemies.Count - 1);
            pending.Wait();
        }
        else
        {
            for (int i = 0; i < th - 1; i++)
            {
                // partialUp takes its upper bound first and its lower bound second.
                partialUp(batch * (i + 1) - 1, i * batch, Time.deltaTime);
            }
            partialUp(activeEnemies.Count - 1, (th - 1) * batch, Time.deltaTime);
        }
        int fc = fated.Count - 1;

        // Going from the end means RemoveAt always removes the last element and never shifts an
        // entry still to be read.
        for (int i = fc; i >= 0; i--)
        {
            threadedPoolMain(fated[i]);
            fated.RemoveAt(i);
        }

        // Only counts as empty while the game time modulo 100 lies strictly between 5 and 95; for
        // example, 203 gives 3 and resets the timer.
        if (dm.isPlaying() && onScreenCount <= 0 && dm.wm.isInvoking() && dm.getGameTime() % 100 < 95 && dm.getGameTime() % 100 > 5)
        {
            if (emptyTime < 0)
            {
                emptyTime = Time.time;
            }
            else if (Time.time - emptyTime >= 1 && !dm.edit && !dm.inColosseum && !dm.wm.tutting)
            {
                Debug.Log(dm.getGameTime());
                dm.wm.fillTheVoid();
                emptyTime = -1;
            }
        }
        else
        {
            emptyTime = -1;
        }


        updateMesh();

    }

    /// <summary>
    /// The bounds and Time.deltaTime are read here on the main thread and captured by the callback,
    /// because Unity's Time API is meant for the main thread. The finally block signals even if
    /// partialUp throws, so pending.Wait cannot hang.
    /// </summary>
    void launchUp(int min, int max)
    {
        int mi = min;
        int ma = max;
        float dt = Time.deltaTime;
        ThreadPool.QueueUserWorkItem(new WaitCallback(state => { try { partialUp(ma, mi, dt); } finally { pending.Signal(); } return; }));
    }

    /// <summary>
    /// Walks from max down to min and skips indices past the current count. Enemies with a non-null
    /// pm are not advanced here. Non-friendly on-screen enemies are counted for the empty-screen
    /// check in Update.
    /// </summary>
    void partialUp(int max, int min, float dt)
    {
        for (int i = max; i >= min; i--)
        {
            if (i >= activeEnemies.Count) { continue; }
            Enemy thisE = pool[activeEnemies[i]];
            if (thisE.pm == null)
            {
                thisE.fixedUp(dt);
            }
            if (!thisE.friend && thisE.onScreen)
            {
                Interlocked.Increment(ref onScreenCount);
            }

        }
    }

    /// <summary>
    /// Passes the beat number to each player's p and then clears it.
    /// </summary>
    public void OnBeat(int beatNum)
    {
        if (dm.players.Count > 0)
        {
            for (int i = 0; i < dm.players.Count; i++)
            {
                dm.players[i].e.p.beat(beatNum);
                dm.players[i].e.p.clear();
            }
        }

    }



    public void draw()
    {
        for (int i = 0; i < activeEnemies.Count; i++)
        {
            pool[activeEnemies[i]].box.draw();
        }
    }


    //Between Stages
    public void clear()
    {
        StopAllCoroutines();
        //loop through active enemies, call poolAt on each one
        for (int i = activeEnemies.Count - 1; i >= 0; i--)
        {
            if (i >= activeEnemies.Count) { continue; }
            poolAt(i);
        }
    }

    /// <summary>
    /// Only non-friendly enemies are killed; the count guard covers die() removing entries during
    /// the loop.
    /// </summary>
    public void clearBoard()
    {
        //loop through active enemies, kill each non-friendly one
        for (int i = activeEnemies.Count - 1; i >= 0; i--)
        {
            if (i >= activeEnemies.Count) { continue; }
            if (!pool[activeEnemies[i]].friend)
            {
                pool[activeEnemies[i]].die();
            }
        }
    }

    //InGame Processes
    public void newFusion()
    {
        List<Enemy> off = new List<Enemy>();
        for (int i = activeEnemies.Count - 1; i >= 0; i--)
        {
            Enemy thisE = pool[activeEnemies[i]];
            if (thisE.model) { continue; }
            //setting onscreen
            if (Mathf.Abs(thisE.box.globalPos.x) > 9f || Mathf.Abs(thisE.box.globalPos.y) > 5.2f)
            {
                if (thisE.onScreen)
                {
                    thisE.setOffScreen();
                }
            }
            else
            {
                if (!thisE.onScreen)
                {
                    thisE.setOnScreen();
                }
            }
            //Off screen removal
            if (Mathf.Abs(thisE.box.globalPos.x) > 20f || Mathf.Abs(thisE.box.globalPos.y) > 20f)
            {
                if (!thisE.model)
                {
                    off.Add(thisE);
                }
            }
            //Laser Collide
            if (thisE.laserHit(bgod.hitTestL(thisE.box, thisE.friend)))
            {
                continue;
            }
            //Collection Collide
            if (!thisE.p.hasRoom() || thisE.p.root == null)
            {
                continue;
            }
            int[] g = thisE.box.getGrid();
            for (int j = 0; j < g.Length; j++)
            {
                List<DHBox> other;
                if (thisE.pm == null || !thisE.pm.cantMove)
                {
                    other = cm.grid[g[j]].getEn();
                    for (int k = 0; k < other.Count; k++)
                    {
                        Enemy otherE = other[k].e;
                        if (otherE.p.noCollection)
                        {
                            continue;
                        }
                        // A candidate is rejected if it is the enemy itself, or if it already has
                        // a root and is not collectibleCyan.
                        if (thisE.id == otherE.id || (otherE.p.root != null && !otherE.p.collectibleCyan()))
                        {
                            continue;
                        }

                        if (!thisE.friend && (otherE.p.type == 5))
                        {
                            continue;
                        }
                        if (i > activeEnemies.Count - 1 || j > activeEnemies.Count - 1 || i < 0 || j < 0)
                        {
                            continue;
                        }
                        if (thisE.p.root != null)
                        {
                            // A root flagged noCollection still accepts pieces whose type is 7.
                            if (thisE.p.root.noCollection && otherE.p.type != 7)
                            {
                                continue;
                            }
                        }
                        if (thisE.friend && otherE.p.noPlayerCollection)
                        {
                            continue;
                        }


                        if (thisE.box.hitTest(otherE.box))
                        {
                            thisE.p.attach(otherE.p, 0);
                        }
                    }
                }

                // In coop, a friendly piece whose root belongs to player 0 revives both roots when
                // it overlaps a friendly piece from a different root.
                if (thisE.friend && (dm.coop && thisE.p.root.me.pm.pid == 0))
                {
                    other = cm.grid[g[j]].getFr();
                    for (int k = 0; k < other.Count; k++)
                    {
                        Enemy otherE = other[k].e;
                        if (otherE.p.root != null && thisE.p.root != otherE.p.root)
                        {
                            thisE.p.root.reviveIfDead();
                            otherE.p.root.reviveIfDead();
                        }
                    }
                }
            }
        }
        for (int i = off.Count - 1; i >= 0; i--)
        {
            poolEnemy(off[i]);
        }
    }

    /// <summary>
    /// Only weapons flagged as lasers on non-friendly enemies are stopped and reset; every enemy is
    /// checked in five weapon slots.
    /// </summary>
    public void DisableLasers()
    {
        for (int i = activeEnemies.Count - 1; i >= 0; i--)
        {
            if (i >= activeEnemies.Count) { continue; }
            if (!pool[activeEnemies[i]].friend)
            {
                for (int j = 0; j < 5; j++)
                {
                    if (pool[activeEnemies[i]].weapons[j] && (pool[activeEnemies[i]].weapons[j].laser))
                    {
                        pool[activeEnemies[i]].weapons[j].StopAllCoroutines();
                        pool[activeEnemies[i]].weapons[j].reset();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Followers of this boss that report getmyPals() == 0 lose their target, detach from their
    /// parent and restart with their default behavior.
    /// </summary>
    public void DropBossLeader(Enemy boss)
    {
        for (int i = activeEnemies.Count - 1; i >= 0; i--)
        {
            if (pool[activeEnemies[i]].targetEnemy && pool[activeEnemies[i]].targetEnemy.Equals(boss) && pool[activeEnemies[i]].p.getmyPals() == 0)
            {
                Debug.Log("Target: " + i);
                pool[activeEnemies[i]].targetEnemy = null;
                pool[activeEnemies[i]].box.remParent();
                pool[activeEnemies[i]].setBehavior(new EnemyBehavior(pool[activeEnemies[i]].defaultBehavior));
                pool[activeEnemies[i]].activate();
            }
        }
    }

    public void HaltFire()
    {
        for (int i = activeEnemies.Count - 1; i >= 0; i--)
        {
            if (i >= activeEnemies.Count) { continue; }
            if (!pool[activeEnemies[i]].friend)
            {
                // A stationary enemy is sent outward from the origin along its normalized position
                // at a random speed from 1 to 3.
                if (pool[activeEnemies[i]].getV().sqrMagnitude == 0)
                {
                    pool[activeEnemies[i]].setLinear(pool[activeEnemies[i]].box.globalPos.normalized * Random.Range(1f, 3f), Vector2.zero);
                }
                for (int j = 0; j < 5; j++)
                {
                    if (pool[activeEnemies[i]].weapons[j])
                    {
                        pool[activeEnemies[i]].weapons[j].StopAllCoroutines();
                        pool[activeEnemies[i]].weapons[j].reset();
                        pool[activeEnemies[i]].weapons[j].deactivate();
                    }
                }
                pool[activeEnemies[i]].setFireRateAll(451451);
                pool[activeEnemies[i]].setBehavior(new EnemyBehavior(pool[activeEnemies[i]].defaultBehavior));
                pool[activeEnemies[i]].activate();
            }
        }
    }

    /// <summary>
    /// Brute-force variant of the attach pass that compares every pair of active enemies without
    /// the grid, so its cost grows with the square of the active count. In coop, two friendly
    /// pieces on different roots revive both roots instead of attaching.
    /// </summary>
    public void fusionHa()
    {
        for (int i = activeEnemies.Count - 1; i >= 0; i--)
        {
            Enemy thisE = pool[activeEnemies[i]];
            if (!thisE.p.hasRoom() || thisE.p.root == null)
            {
                continue;
            }
            if (thisE.pm != null && thisE.pm.cantMove)
            {
                continue;
            }
            for (int j = activeEnemies.Count - 1; j >= 0; j--)
            {
                Enemy otherE = pool[activeEnemies[j]];
                if (i == j ||
                (otherE.p.root != null && !otherE.p.collectibleCyan() &&
                    !(dm.coop && otherE.friend && (otherE.p.root != thisE.p.root))
                   ))
                {
                    // Rooted pieces that are not collectibleCyan are normally skipped, except
                    // friendly ones from another root in coop, which can reach the revive branch
                    // below.
                    continue;
                }
                if (i > activeEnemies.Count - 1 || j > activeEnemies.Count - 1 || i < 0 || j < 0)
                {
                    continue;
                }
                if (thisE.p.root != null)
                {
                    if (thisE.p.root.noCollection && otherE.p.type != 7)
                    {
                        continue;
                    }
                }

                if (thisE.box.hitTest(otherE.box))
                {
                    if ((dm.coop && thisE.friend && otherE.friend && otherE.p.root != null && (thisE.p.root != otherE.p.root)))
                    {
                        thisE.p.root.reviveIfDead();
                        otherE.p.root.reviveIfDead();
                    }
                    else
                    {
                        thisE.p.attach(otherE.p, 0);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Integer Random.Range excludes its upper bound, so every active enemy is equally likely; with
    /// no active enemies the list index throws.
    /// </summary>
    public Enemy getRandPix()
    {
        return pool[activeEnemies[UnityEngine.Random.Range(0, activeEnemies.Count)]];
    }

    //Do collision for a specific Source
    public void collide(bool friendly)
    {
        List<Enemy> off = new List<Enemy>();
        for (int i = activeEnemies.Count - 1; i >= 0; i--)
        {
            Enemy thisE = pool[activeEnemies[i]];
            if (thisE.friend != friendly || thisE.pm != null)
            {
                continue;
            }
            //setting onscreen
            if (Mathf.Abs(thisE.box.globalPos.x) > 9f || Mathf.Abs(thisE.box.globalPos.y) > 5.2f)
            {
                if (thisE.onScreen)
                {
                    thisE.setOffScreen();
                }
            }
            else
            {
                if (!thisE.onScreen)
                {
                    thisE.setOnScreen();
                }
            }
            if (Mathf.Abs(thisE.box.globalPos.x) < 20f)
            {
                if (Mathf.Abs(thisE.box.globalPos.y) < 20f)
                {
                    thisE.getHit(bgod.hitTest(thisE.box));
                    if (activeEnemies.Count > i)
                    {
                        thisE.laserHit(bgod.hitTestL(thisE.box, friendly));
                    }
                    continue;
                }
            }
            if (!thisE.model)
            {
                off.Add(thisE);
            }

        }
        // Players are tested only in the friendly pass, so each frame's pair of calls hits them
        // once.
        if (friendly && dm.players.Count > 0)
        {
            for (int i = 0; i < dm.players.Count; i++)
            {
                dm.players[i].e.getHit(bgod.hitTest(dm.players[i].e.box));
                if (i < dm.players.Count)
                {
                    if (dm.players[i] != null)
                    {
                        dm.players[i].e.laserHit(bgod.hitTestL(dm.players[i].e.box, friendly));
                    }
                }
            }
        }
        for (int i = off.Count - 1; i >= 0; i--)
        {
            poolEnemy(off[i]);
        }
    }
}
