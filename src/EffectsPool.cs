/*
 * Keeps two fixed pools of Effect objects, 7000 foreground and 8000 background. It hands them out,
 * takes them back and updates the active ones each frame on thread-pool workers. Each pool is
 * drawn through one dynamic mesh in which slot i owns vertices 4i to 4i+3. Start allocates the
 * arrays and meshes, then fillPool fills both pools across frames, and fillGrid builds a 41×72
 * grid of background effects only after filled is set. The index lists shared with the workers are
 * guarded by updateLock. The rest of the class is effect recipes, UI tweens and grid-lighting and
 * clockwork patterns driven by a beat counter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Threading;

public class EffectsPool : MonoBehaviour
{
    /// <summary>
    /// Holds the arguments of one bulletDisappear call so it can be queued from any thread and
    /// replayed on the main thread by showDeadBullets. v packs the position in x,y and the velocity
    /// in z,w, as asplode unpacks it.
    /// </summary>
    struct bullPass
    {
        public Vector4 v;
        public bool f;
        public float r;
        public bullPass(Vector4 vv, bool ff, float rr)
        {
            v = vv;
            f = ff;
            r = rr;
        }
    }
    public DungeonMaster dm;
    public Transform effectFab;
    public Transform container;

    /// <summary>
    /// filled turns true when fillPool finishes. fillG is true while the grid may be touched:
    /// fillGrid sets it, clockworkGrid clears it while it runs and sets it again, and clear
    /// restores it. Every grid-lighting method returns early while fillG is false.
    /// </summary>
    public bool filled; private bool fillG;
    public float Clampx;
    public float Clampy;
    float dTime;
    public int starNum;
    public int beat;

    /// <summary>
    /// The array index of each slot equals its Effect.id and picks its four-vertex block in the
    /// matching mesh, so pool ids and poolBG ids overlap and must never be mixed between the two
    /// arrays.
    /// </summary>
    Effect[] pool; Effect[] poolBG; //the effects available
    List<int> bgUpper; List<int> bgLower;//the bg effects currently in use
    /// <summary>
    /// fakeBullets holds indices into pool, not poolBG. avail holds free foreground indices: freed
    /// ids are appended and new ones are taken from the front, so reuse is first-in first-out.
    /// </summary>
    List<int> fakeBullets;List<int> avail;
    List<int> availBG; //the indexes of the currently available effects
    /// <summary>
    /// Filled under updateLock by bulletDisappear, which may run off the main thread, and drained
    /// by showDeadBullets in Update.
    /// </summary>
    Queue<bullPass> deadBullets;
    /// <summary>
    /// Index of the slot handed out last. When a free list is empty, getEffect and getFakeBullet
    /// step it forward with wraparound and reclaim whatever occupies that slot.
    /// </summary>
    int next;

    /// <summary>
    /// Indexed Grid[row][column]. Row i sits at y = 5 - 0.25i and column j at x = -9 + 0.25j, so
    /// cell [2][4] is at (-8, 4.5).
    /// </summary>
    Effect[][] Grid; //the 72x41 flat pixel grid
    public RenderPixel gridPix; public Transform gridContainer;//the pixelRenderer & its container
    
    public GridHelper gh;

    List<int> activeUpper; List<int> activeLower; //the currently active effects, sorted by if they are upper or lower

    public MeshFilter mf; public Mesh m;
    /// <summary>
    /// updateMesh pushes these arrays into m every frame. Slot i uses entries 4i to 4i+3, and its
    /// tex entries stay zero until it is activated.
    /// </summary>
    public Vector3[] points; public Vector2[] tex; Vector3[] normals; List<int> tris; //the mesh representing the pool's effects

    public MeshFilter mf1; public Mesh m1; //BG versions of the above
    public Vector3[] points1; public Vector2[] tex1; Vector3[] normals1; List<int> tris1;

    /// <summary>
    /// Set by initBgColors and animated by colorTween. The two secondaries sit symmetrically around
    /// mainCol.
    /// </summary>
    int mainCol; int secCol1; int secCol2; //the cloud colors

    public bool hideNeb; public bool hideStars; //globally hiding clouds/stars for cols-only mode
    public bool ignoreGrid;

    /// <summary>
    /// Number of index ranges Update splits each frame's work into, one ThreadPool work item per
    /// range.
    /// </summary>
    int cores; //number of effect cores

    /// <summary>
    /// Guards the five active lists, both free lists and deadBullets, which the main thread changes
    /// while partialUp reads them on worker threads.
    /// </summary>
    object updateLock;

    bool running; bool paused;

    /// <summary>
    /// Allocates everything the fill coroutines write into. The meshes get their vertex arrays
    /// before the pools exist, so fillPool only has to add normals and triangles.
    /// </summary>
    void Start()
    {
        pool = new Effect[7000]; poolBG = new Effect[8000]; bgUpper = new List<int>();
        bgLower = new List<int>(); fakeBullets = new List<int>(); activeUpper = new List<int>();
        activeLower = new List<int>(); avail = new List<int>(); availBG = new List<int>();
        deadBullets = new Queue<bullPass>();

        m = new Mesh();
        m.MarkDynamic();
        // 7000 slots × 4 = 28000 vertices, and 8000 × 4 = 32000 for the background mesh. Both fit
        // under 65535, so the default 16-bit index buffer is enough; a larger pool would need a
        // 32-bit index format.
        points = new Vector3[pool.Length * 4];
        normals = new Vector3[pool.Length * 4];
        tex = new Vector2[pool.Length * 4];
        m.vertices = points; m.normals = normals; m.uv = tex;
        tris = new List<int>();

        m1 = new Mesh();
        m1.MarkDynamic();
        points1 = new Vector3[poolBG.Length * 4];
        normals1 = new Vector3[poolBG.Length * 4];
        tex1 = new Vector2[poolBG.Length * 4];
        m1.vertices = points1; m1.normals = normals1; m1.uv = tex1;
        tris1 = new List<int>();

        updateLock = new Object();
        filled = false; fillG = false;
        // Both coroutines start together, but fillGrid spins until filled because it takes its
        // cells out of poolBG through getEffect.
        StartCoroutine(fillPool()); StartCoroutine(fillGrid());

        gridPix.setTex(13, true);

        Clampx = 10.74f; Clampy = 6.85f;
        cores = 4;

        // Sets lower and upper bounds on worker threads (the second argument bounds I/O threads)
        // before Update starts queuing work items.
        ThreadPool.SetMinThreads(cores, 1); //determine top and bottom bounds for ThreadPool
        ThreadPool.SetMaxThreads(6, 1);

        // Update reads cores when splitting work, so with this value each frame queues two work
        // items.
        cores = 2;
    }

    public int activeBGCount()
    {
        return bgUpper.Count + bgLower.Count;
    }
    public int activeFGCount()
    {
        return activeUpper.Count + activeLower.Count;
    }
    public int availCount()
    {
        return avail.Count;
    }
    public int availBGCount()
    {
        return availBG.Count;
    }

    /// <summary>
    /// Splits all per-frame effect updates across ThreadPool workers. total is the longest of the
    /// five index lists, and every worker walks its index range across all five lists at once.
    /// Example: total 1001 with cores 2 gives diff 500, ranges 0–499 and 500–1000, so the last
    /// range takes the remainder. With total 1 it queues the single range 0..0, and with total 0 it
    /// queues nothing. Nothing waits for the workers, so the mesh pushed below may hold vertices
    /// from before or after this frame's updates.
    /// </summary>
    void Update()
    {
        int A = bgUpper.Count; int B = bgLower.Count;
        int C = activeUpper.Count; int D = activeLower.Count; int E = fakeBullets.Count;

        int total = Mathf.Max(Mathf.Max(A,B),Mathf.Max(C,D)); total = Mathf.Max(total, E);

        int diff = total/cores; //number of effects per core. Core 0 takes 0 to diff-1, Core 1 takes diff to 2*diff-1, etc.

        // The order matches partialUp: lens[0] activeLower, [1] activeUpper, [2] bgLower, [3]
        // bgUpper. It is a snapshot of the counts taken when the work was queued.
        Vector4 rpLens = new Vector4(D, C, B, A);
        if (total < cores && total > 0)
            launchUp(rpLens, 0, total - 1);
        else if (total > 0)
        {
            for (int i = 0; i < cores - 1; i++)
                launchUp(rpLens, i * diff, (diff * (i + 1)) - 1);
            launchUp(rpLens, (cores - 1) * diff, total - 1);
        }

        updateMesh();
        showDeadBullets();
    }

    /// <summary>
    /// Copies the bounds into locals and reads Time.deltaTime here on the main thread, so the
    /// worker gets plain values and never queries Unity's Time itself.
    /// </summary>
    void launchUp(Vector4 lens, int min, int max)
    {
        int mi = min; int ma = max; float dt = Time.deltaTime;
        ThreadPool.QueueUserWorkItem(delegate (object state) {
            partialUp(lens, ma, mi, dt);
        });
    }

    /// <summary>
    /// Walks i from max down to min. For each i it reads up to five ids under the lock, checking
    /// both the snapshot length and the live count because lists can shrink before the worker runs.
    /// It then calls up outside the lock, so the lock is held only for the list reads. An id of -1
    /// means that list had no entry at i, and slots whose active flag is off are skipped.
    /// </summary>
    void partialUp(Vector4 lens, int max, int min, float dt)
    {
        for (int i = max; i >= min; i--)
        {
            int lo = -1, hi = -1, bl = -1, bu = -1, fb = -1;
            lock (updateLock) //lock list sync
            {
                if (i < lens[0] && i < activeLower.Count)
                    lo = activeLower[i];
                if (i < lens[1] && i < activeUpper.Count)
                    hi = activeUpper[i];
                if (i < lens[2] && i < bgLower.Count)
                    bl = bgLower[i];
                if (i < lens[3] && i < bgUpper.Count)
                    bu = bgUpper[i];
                if (i < fakeBullets.Count)
                    fb = fakeBullets[i];
            }
            if (lo >= 0 && pool[lo].active)
                pool[lo].up(dt);
            if (hi >= 0 && pool[hi].active)
                pool[hi].up(dt);
            if (bl >= 0 && poolBG[bl].active)
                poolBG[bl].up(dt);
            if (bu >= 0 && poolBG[bu].active)
                poolBG[bu].up(dt);
            if (fb >= 0 && pool[fb].active)
                pool[fb].up(dt);
        }
    }

    /// <summary>
    /// Assigning the arrays copies them into the meshes. Normals and triangles are set once in
    /// fillPool and do not change here.
    /// </summary>
    void updateMesh()
    {
        m.vertices = points; m.uv = tex;
        m1.vertices = points1; m1.uv = tex1;
    }

    void updateTris()
    {
        // Only pushes the triangle list when it holds whole quads of six indices.
        if (tris.Count % 6 != 0)
            return;
        m.triangles = tris.ToArray();
    }

    /// <summary>
    /// Adds the two triangles 0-1-2 and 0-2-3 for slot id, unless the vertex index id*4 already
    /// appears, which means that quad is already present.
    /// </summary>
    void addTris(int id)
    {
        if (tris.IndexOf(id * 4) < 0)
        {
            tris.Add(id * 4); tris.Add(id * 4 + 1); tris.Add(id * 4 + 2);
            tris.Add(id * 4); tris.Add(id * 4 + 2); tris.Add(id * 4 + 3);
        }
    }

    void remTris(int id)
    {
        // The first occurrence of id*4 is where that quad's six entries start, because addTris and
        // fillPool always write id*4 first.
        int start = tris.IndexOf(id * 4);
        if (start >= 0)
            for (int i = 0; i < 6; i++)
                tris.RemoveAt(start);
    }

    /// <summary>
    /// Steps only the grid cells that are both active and visible, and only once the grid is ready
    /// and dm reports that it is not playing.
    /// </summary>
    void GridUpdate()
    {
        if (!fillG || dm.isPlaying())
            return;
        for (int i = 0; i < Grid.Length; i++)
            for (int j = 0; j < Grid[i].Length; j++)
                if (Grid[i][j].active && Grid[i][j].myAlpha > 0)
                    Grid[i][j].up(Time.deltaTime);
    }

    public void reCol()
    {
        if (!filled)
            return;
        // Gives every lower background effect a fresh random cloud texture.
        for (int i = 0; i < bgLower.Count; i++)
            poolBG[bgLower[i]].setTex(getCloudCol(), 0);
    }

    public void clear()
    {
        // Stopping all coroutines also ends clockworkGrid before it can restore fillG. In that
        // case the grid is faded back to its home layout here and marked usable again.
        StopAllCoroutines(); CancelInvoke();
        if (!fillG && Grid[0][0] != null)
        {
            clockworkGridOut();
            fillG = true;
        }
    }

    public bool isFilled()
    {
        return (filled && fillG);
    }

    /// <summary>
    /// Builds both pools across several frames. For each slot it instantiates the prefab under
    /// container, points the four normals forward, appends the slot's quad indices, parks the
    /// Effect at an off-screen position, adds it to its free list and deactivates its GameObject.
    /// It yields when i is a multiple of 400: 18 times for the foreground pool and 20 for the
    /// background pool. After both loops it pushes normals and triangles once and assigns the
    /// meshes, and only then sets filled.
    /// </summary>
    IEnumerator fillPool()
    {
        next = 0;
        Vector3 pos = new Vector3(-9999, -9990, 0); Vector3 vf = Vector3.forward;
        for (int i = 0; i < pool.Length; i++)
        {
            Transform temp = Instantiate(effectFab); temp.parent = container;
            //tex values remain 0 until they are activated
            normals[i * 4] = vf; normals[i * 4 + 1] = vf; normals[i * 4 + 2] = vf; normals[i * 4 + 3] = vf;
            tris.Add(i * 4); tris.Add(i * 4 + 1); tris.Add(i * 4 + 2);
            tris.Add(i * 4); tris.Add(i * 4 + 2); tris.Add(i * 4 + 3);

            Effect e = temp.GetComponent<Effect>();
            e.efP = this; e.myPos = pos; e.locked = new object();
            e.reset(); e.id = i;
            pool[i] = e;
            avail.Add(i);
            e.gameObject.SetActive(false);
            if (i % 400 == 0)
                yield return null;
        }

        for (int i = 0; i < poolBG.Length; i++)
        {
            Transform temp = Instantiate(effectFab); temp.parent = container;
            //tex values remain 0 until they are activated
            normals1[i * 4] = vf; normals1[i * 4 + 1] = vf; normals1[i * 4 + 2] = vf; normals1[i * 4 + 3] = vf;
            tris1.Add(i * 4); tris1.Add(i * 4 + 1); tris1.Add(i * 4 + 2);
            tris1.Add(i * 4); tris1.Add(i * 4 + 2); tris1.Add(i * 4 + 3);

            Effect e = temp.GetComponent<Effect>();
            e.efP = this; e.myPos = pos; e.locked = new object();
            e.reset(); e.id = i; e.bg = true;
            poolBG[i] = e;
            availBG.Add(i);
            e.gameObject.SetActive(false);
            if (i % 400 == 0)
                yield return null;
        }

        updateMesh();
        m.normals = normals; m.triangles = tris.ToArray(); mf.mesh = m;
        m1.normals = normals1; m1.triangles = tris1.ToArray(); mf1.mesh = m1;
        filled = true;

        // In edit mode, cloud spawning starts as soon as the pools exist.
        if (dm.edit)
            spawnCloud(1, true);
    }

    /// <summary>
    /// Must wait for filled because each cell is drawn from poolBG. 41 rows × 72 columns = 2952
    /// cells, placed at 0.25 spacing from (-9, 5), with a yield every fourth row.
    /// </summary>
    IEnumerator fillGrid()
    {
        while (!filled)
            yield return null;
        int hi = 41; int wi = 72;
        Grid = new Effect[hi][]; Vector3 pos = new Vector3(-9, 5, 0);
        for (int i = 0; i < hi; i++)
        {
            Grid[i] = new Effect[wi];
            for (int j = 0; j < wi; j++)
            {
                // upper and bg are both true, so each grid cell also sits in bgUpper with layer 4
                // for as long as it is held.
                Effect e = getEffect(Vector2.zero, true, true, null);
                e.efP = this; e.myPos = (Vector2)pos - Vector2.up * 0.25f * i + Vector2.right * j * 0.25f;
                e.setSize(0.08f); e.setAlpha(0, 0);
                e.setTex(MaterialManager.mm.getUV(13, true), 0); e.setTimeLim(-1);
                e.die = false; e.loop = false; e.active = true; e.grid = true;
                e.locked = new object();
                e.name = "grid_" + i + "." + j;
                Grid[i][j] = e;
                e.gameObject.SetActive(true);
            }
            if (i % 4 == 0)
                yield return null;
        }
        fillG = true;
    }

    /// <summary>
    /// Takes the first index from the free list. It skips indices whose slot is already active
    /// again, which can happen because poolEff appends a reclaimed slot's id while that slot is
    /// being reused. When the list runs out it falls back to stepping next round-robin, and if the
    /// chosen slot is still in use it is reclaimed with poolEff first. The slot is then recorded in
    /// the list for its layer, activated, set fully opaque, stopped and placed.
    /// </summary>
    public Effect getEffect(Vector2 pos, bool upper = true, bool bg = false, DHBox parent = null) //sets myPos, myLParent from pos, parent if not null, active is not set to true here
    {
        Effect res;
        if (bg)
        {
            if (availBG.Count > 0)
            {
                lock (updateLock) //lock list sync
                {
                    next = availBG[0];
                    availBG.RemoveAt(0);
                }
                // Stale entries are discarded here. If the list empties during the search, the
                // slot after next is taken instead, wrapping at the array end.
                while (poolBG[next].active)
                {
                    if (availBG.Count <= 0)
                    {
                        next++;
                        if (next >= poolBG.Length)
                            next = 0;
                        break;
                    }
                    lock (updateLock) //lock list sync
                    {
                        next = availBG[0];
                        availBG.RemoveAt(0);
                    }
                }
            }
            else
            {
                // Pool exhausted: the slot after the last one handed out is stolen, and next wraps
                // from 7999 to 0.
                Debug.Log("ran out of eff BG");
                next++;
                if (next >= poolBG.Length)
                    next = 0;
            }
            if (poolBG[next].active)
                poolEff(poolBG[next]);
            // Background upper effects get layer 4 and lower ones layer 6. In the foreground
            // branch they get -5 and 2.
            if (upper)
            {
                lock (updateLock) //lock list sync
                {
                    bgUpper.Add(next);
                }
                poolBG[next].layer = 4;
            }
            else
            {
                lock (updateLock) //lock list sync
                {
                    bgLower.Add(next);
                }
                poolBG[next].layer = 6;
            }
            poolBG[next].upperLayer = upper;
            poolBG[next].gameObject.SetActive(true);
            res = poolBG[next];
        }
        else
        {
            if (avail.Count > 0)
            {
                lock (updateLock) //lock list sync
                {
                    next = avail[0];
                    avail.RemoveAt(0);
                }
                while (pool[next].active)
                {
                    if (avail.Count <= 0)
                    {
                        next++;
                        if (next >= pool.Length)
                            next = 0;
                        break;
                    }
                    lock (updateLock) //lock list sync
                    {
                        next = avail[0];
                        avail.RemoveAt(0);
                    }
                }
            }
            else
            {
                Debug.Log("ran out of eff");
                next++;
                if (next >= pool.Length)
                    next = 0;
            }

            if (pool[next].active)
                poolEff(pool[next]);

            if (upper)
            {
                lock (updateLock) //lock list sync
                {
                    activeUpper.Add(next);
                }
                pool[next].layer = -5;
            }
            else
            {
                lock (updateLock) //lock list sync
                {
                    activeLower.Add(next);
                }
                pool[next].layer = 2;
            }

            pool[next].upperLayer = upper;
            pool[next].gameObject.SetActive(true);
            res = pool[next];
        }

        res.setAlpha(1, 0);
        res.active = true;
        res.name = "_activeEffect" + res.id;
        res.setLinear(Vector2.zero, Vector2.zero);
        res.myPos = pos;
        // With a parent, myPos is stored relative to the parent's global position. Example: pos
        // (2,1) with the parent at (0.5,1) gives myPos (1.5,0).
        if (parent != null)
        {
            res.setParent(parent);
            res.myPos = pos - (Vector2)parent.globalPos;
        }
        return res;
    }

    /// <summary>
    /// Same slot selection as the foreground path of getEffect, without the log message. The slot
    /// goes into fakeBullets instead of an upper or lower list, gets layer -6 and the fakeBullet
    /// flag, and poolEff uses that flag to remove it from the right list later.
    /// </summary>
    public Effect getFakeBullet(Vector2 pos, bool upper, bool bg, DHBox parent)
    {
        if (avail.Count > 0)
        {
            lock (updateLock) //lock list sync
            {
                next = avail[0];
                avail.RemoveAt(0);
            }
            while (pool[next].active)
            {
                if (avail.Count <= 0)
                {
                    next++;
                    if (next >= pool.Length)
                        next = 0;
                    break;
                }
                lock (updateLock) //lock list sync
                {
                    next = avail[0];
                    avail.RemoveAt(0);
                }
            }
        }
        else
        {
            next++;
            if (next >= pool.Length)
                next = 0;
        }

        if (pool[next].active)
            poolEff(pool[next]);

        lock (updateLock) //lock list sync
        {
            fakeBullets.Add(next);
        }

        pool[next].upperLayer = upper;
        pool[next].layer = -6;
        pool[next].gameObject.SetActive(true);
        Effect e = pool[next];
        e.setAlpha(1, 0);
        e.active = true;
        e.fakeBullet = true;
        e.name = "_fakeBullet";
        e.setTex(dm.bOffset + dm.tuy);
        e.myPos = pos;
        if (parent != null)
        {
            e.setParent(parent);
            e.myPos = pos - (Vector2)parent.globalPos;
        }
        return e;
    }

    /// <summary>
    /// Maps a colour index to the UV centre of a cell on a 64-column atlas: column col % 64 counted
    /// from the left, row col / 64 counted down from the top. Example: col 70 gives x = 6.5 texture
    /// units and y = 1 - 1.5 units.
    /// </summary>
    public Vector2 getEffColor(int col)
    {
        return new Vector2(DungeonMaster.TexUnit * ((0.5f + (col % 64))), 1 - (DungeonMaster.TexUnit * (0.5f + (col / 64))));
    }

    Vector2 getStarCol()
    {
        return MaterialManager.mm.getUV(12, UnityEngine.Random.value > 0.5f);
    }

    Vector2 getCloudCol()
    {
        // RoundToInt(value * 2) returns 0 for values below 0.5, 1 up to 1.5 and 2 above, so index
        // 10 comes up about half the time and 9 and 11 a quarter each.
        return MaterialManager.mm.getUV(9 + Mathf.RoundToInt(UnityEngine.Random.value * 2), UnityEngine.Random.value > 0.5f);
    }

    /// <summary>
    /// Wraps i once into the range around 0 to 128, splits it into 32-wide seasons and spreads the
    /// seasons 128 apart from a base of 192. Example: -5 becomes 123, which is season 3, remainder
    /// 27, giving 384 + 27 + 192 = 603.
    /// </summary>
    int bgColInt(int i) //i can be negatives btw
    {
        if (i < 0)
            i += 128;
        if (i > 128)
            i -= 128;
        int season = i / 32;
        i = (season * 128) + (i % 32);
        i += 192;
        return i;
    }

    public void initBgColors()
    {
        // mainCol lies in 0–127 and dif in 1–63, so the secondaries can fall below 0 or above 127.
        mainCol = Mathf.FloorToInt(UnityEngine.Random.value * 128);
        int dif = Mathf.FloorToInt(UnityEngine.Random.value * 63f) + 1;
        secCol1 = mainCol - dif;
        secCol2 = mainCol + dif;
    }

    /// <summary>
    /// Starts a 5-second tween to a new main colour with secondaries at m + 64 ± dif, then
    /// reschedules itself 20 to 50 seconds later. It keeps repeating until clear cancels pending
    /// invokes.
    /// </summary>
    public void transitionColors()
    {
        int m = Mathf.FloorToInt(UnityEngine.Random.value * 128);
        int dif = Mathf.FloorToInt(UnityEngine.Random.value * 55f);
        StartCoroutine(colorTween(m, m + 64 - dif, m + 64 + dif, 5));

        Invoke("transitionColors", UnityEngine.Random.value * 30 - 10 + 30);
    }

    /// <summary>
    /// Linearly blends all three colours by the elapsed fraction, truncated to int each frame, then
    /// snaps to the exact targets once the time runs out.
    /// </summary>
    IEnumerator colorTween(int m, int s1, int s2, float time)
    {
        float ot = time; int om = mainCol; int os1 = secCol1; int os2 = secCol2;
        while (time > 0)
        {
            mainCol = (int)Mathf.Lerp(om, m, 1 - (time / ot));
            secCol1 = (int)Mathf.Lerp(os1, s1, 1 - (time / ot));
            secCol2 = (int)Mathf.Lerp(os2, s2, 1 - (time / ot));
            time -= Time.deltaTime;
            yield return null;
        }
        mainCol = m; secCol1 = s1; secCol2 = s2;
    }

    /// <summary>
    /// Removes the id from whichever active list the effect's flags select and appends it to the
    /// matching free list. List.Remove drops only the first match and does nothing if the id is
    /// absent. Unlike poolAt, the GameObject is left active.
    /// </summary>
    public void poolEff(Effect e) //returns an effect to the pool
    {
        lock (updateLock) //lock list sync
        {
            if (e.fakeBullet)
            {
                fakeBullets.Remove(e.id); avail.Add(e.id);
            }
            else if (!e.bg)
            {
                if (e.upperLayer)
                    activeUpper.Remove(e.id);
                else
                    activeLower.Remove(e.id);
                avail.Add(e.id);
            }
            else
            {
                if (e.upperLayer)
                    bgUpper.Remove(e.id);
                else
                    bgLower.Remove(e.id);
                availBG.Add(e.id);
            }
        }

        e.reset();
    }

    /// <summary>
    /// Releases by position in an active list rather than by id, so i must be a valid index of the
    /// chosen list. Unlike poolEff, it also deactivates the GameObject and renames it.
    /// </summary>
    public void poolAt(int i, bool upper, bool bg)
    {
        Effect e;
        lock (updateLock) //lock list sync
        {
            if (!bg)
            {
                if (upper)
                {
                    e = pool[activeUpper[i]];
                    activeUpper.RemoveAt(i);
                }
                else
                {
                    e = pool[activeLower[i]];
                    activeLower.RemoveAt(i);
                }
            }
            else if (upper)
            {
                e = poolBG[bgUpper[i]];
                bgUpper.RemoveAt(i);
            }
            else
            {
                e = poolBG[bgLower[i]];
                bgLower.RemoveAt(i);
            }
        }
        e.reset();
        e.gameObject.SetActive(false); e.name = "inactiveEffect";
        lock (updateLock) //lock list sync
        {
            if (bg)
                availBG.Add(e.id);
            else
                avail.Add(e.id);
        }
    }

    /// <summary>
    /// Draws the upper background effects, then, once the grid is ready, every grid cell brighter
    /// than 0.01 alpha.
    /// </summary>
    public void drawBGU()
    {
        for (int i = 0; i < bgUpper.Count; i++)
            poolBG[bgUpper[i]].draw();
        if (!fillG)
            return;
        for (int i = 0; i < Grid.Length; i++)
                for (int j = 0; j < Grid[i].Length; j++)
                    if (Grid[i][j].myAlpha > 0.01f)
                        Grid[i][j].draw();
    }

    public void drawBGL()
    {
        for (int i = 0; i < bgLower.Count; i++)
        {
            // Nebula cloud parts are skipped while hideNeb is set.
            if (hideNeb && poolBG[bgLower[i]].neb)
                continue;
            poolBG[bgLower[i]].draw();
        }
    }

    public void drawU()
    {
        for (int i = 0; i < activeUpper.Count; i++)
            pool[activeUpper[i]].draw();
    }

    public void drawL()
    {
        for (int i = 0; i < activeLower.Count; i++)
        {
            // Star effects are skipped while hideStars is set.
            if (hideStars && pool[activeLower[i]].star)
                continue;
            pool[activeLower[i]].draw();
        }
    }

    /// <summary>
    /// Sets one GL texture coordinate before the loop, with its x offset swinging with dm.sinBeat
    /// across up to 15 texture units, then draws every fake bullet with drawB.
    /// </summary>
    public void drawFB()
    {
        GL.TexCoord2(dm.bOffset.x + (dm.sinBeat * DungeonMaster.TexUnit * 15), dm.bOffset.y + DungeonMaster.TexUnit);
        for (int i = 0; i < fakeBullets.Count; i++)
            pool[fakeBullets[i]].drawB();
    }

    public void drawFB2()
    {
        GL.TexCoord2(dm.bOffset.x + (dm.sinBeat * DungeonMaster.TexUnit * 15), dm.bOffset.y + DungeonMaster.TexUnit);
        for (int i = 0; i < fakeBullets.Count; i++)
            pool[fakeBullets[i]].drawB();
    }

    /// <summary>
    /// Takes the lock because it can be called while worker threads read the lists. The explosion
    /// itself is started later on the main thread.
    /// </summary>
    public void bulletDisappear(Vector4 v, bool f, float r)
    {
        lock (updateLock)
        {
            deadBullets.Enqueue(new bullPass(v, f, r));
        }
    }

    void showDeadBullets()
    {
        // Drains at most 100 entries per frame, so a burst of 250 is spread over three frames as
        // 100, 100 and 50.
        for (int i = 0; deadBullets.Count > 0 && i < 100; i++)
        {
            bullPass temp;
            lock (updateLock)
            {
                temp = deadBullets.Dequeue();
            }
            StartCoroutine(asplode(temp.v, temp.f, temp.r));
        }
    }

    /// <summary>
    /// Plays the sound and shake for a destroyed pixel, then builds the explosion at the global
    /// position of its owner's box, coloured by the pixel type and friend flag.
    /// </summary>
    public void pixelBoom(Pixel p, float bdir)
    {
        dm.explodeSound(p.type);
        if (p.me.friend)
            dm.friendExplosion();
        dm.shake.shake(0.021f, 0.01f);
        explosion(p.me.box.globalPos, bdir, Pixel.pixelColor(p.type, p.me.friend), p.me.friend);
    }

    public void playerBoom(Vector2 pos, float bdir, bool friend)
    {
        if (friend)
            dm.playerExplodeSound();
        else
            dm.bossExplode();
        StartCoroutine(playBoom(pos, bdir, friend));
    }

    public void playerBoom(Vector2 pos, bool friend)
    {
        playerBoom(pos, UnityEngine.Random.value * 360, friend);
    }

    public void blueHit(Enemy en, Vector2 dir, bool fr, int health)
    {
        dm.dink();
        // The second colour is shifted by dm.tux once for each point of health below 5, so at
        // health 5 both colours match.
        StartCoroutine(boxBurst(en, 10, 0.04f, 0.8f, 2.8f, dir, Pixel.perpen(dir), Pixel.pixelColor(1, fr), Pixel.pixelColor(1, fr) - (dm.tux * (5 - health)), fr));
    }

    public void attach(Enemy en, Vector2 dir, Vector2 col1, Vector2 col2)
    {
        dm.collectSound();
        StartCoroutine(pillar(en, dir, 0.75f, col1, col2, 5, true));
    }

    public void gridlaserAbsorb(Enemy en)
    {
        StartCoroutine(absorb(en, 2f, 1, 0.8f, 0.5f, 0.08f));
    }

    public void laserAbsorb(Enemy en)
    {
        StartCoroutine(absorb(en, 0.5f, 1, 0.8f, 0.5f, 0.08f));
    }

    public void weapAbsorb(Enemy en, float c = 0.5f)
    {
        StartCoroutine(absorb(en, c, 1, 0.8f, 0.5f, 0.08f));
        if (!en.friend)
            dm.chargeSfx(en.chargeSound);
    }

    public void laserBurst(Enemy en, bool friendly)
    {
        StartCoroutine(burstLaser(en, 1.5f, 1, 0.04f, 0.6f, 5f, friendly ? dm.tux * 16 : (dm.tux * 16) + dm.tuy));
    }

    public void transferSoul(Enemy e, Vector2 localPos)
    {
        StartCoroutine(transferSoulAnimation(e, localPos, 0.8f, Vector2.zero, true, false));
    }


    public void attachExplodiness(Pixel p, bool friend)
    {
        // Friendly pixels emit two larger particles per burst and others one smaller particle.
        StartCoroutine(burstBomb(p, friend ? 2 : 1, friend ? 0.10f : 0.06f, 0.4f, 0.05f));
    }

    public void cyanPassive(Enemy e, Vector2 pos, bool evil, bool lite)
    {
        // evil adds dm.tuy to the colour offset, moving it one texture row.
        StartCoroutine(transferSoulAnimation(e, pos, 0.4f, evil ? (dm.tux * 3 + dm.tuy) : dm.tux * 3, false, lite));
    }

    public void tankBox(Enemy e)
    {
        StartCoroutine(tankyBox(e));
    }

    public void rotation(bool cw, Enemy en)
    {
        StartCoroutine(rotateWhoosh(cw, en));
    }

    public void shootAnim(Enemy en, float ang, bool f)
    {
        StartCoroutine(fireBulletAnimation(en, ang, f));
    }

    public void spawn(Enemy spawner, Vector2 newPixPos)
    {
        StartCoroutine(zapAnim(spawner, newPixPos, 0.06f));
    }

    /// <summary>
    /// Starts one endless cloud spawner.
    /// </summary>
    public void spawnCloud(int lv, bool spawnAnother)
    {
        StartCoroutine(newCloud());
    }

    /// <summary>
    /// Spawns count background stars within 4 units of vpt. onUnitSphere gives a 3D unit vector,
    /// and keeping its x,y and normalizing yields a 2D direction. Each star drifts outward at
    /// 0.05–0.13 with a sideways acceleration of ±0.02 so its path bends.
    /// </summary>
    void star(Vector2 vpt, int count)
    {
        for (int i = 0; i < count; i++)
        {
            Vector2 v = UnityEngine.Random.onUnitSphere.normalized;
            Effect e = getEffect(vpt + v * 4 * UnityEngine.Random.value, true, true, null);
            e.star = true;
            e.setTex(getStarCol(), 0);
            e.setAlpha(0.1f, 0.015f, 0f, 0.85f);
            e.setSize(new Vector2(0.025f,0.025f), 0.01f);
            e.setTimeLim(90f);
            e.setLinear(v * (0.05f + UnityEngine.Random.value * 0.08f), Pixel.perpen(v) * 0.02f * (UnityEngine.Random.value > 0.5f ? 1 : -1));
        }
    }

    /// <summary>
    /// Endless spawner. The level starts at 1 and rises by one every 8 seconds; once it passes 16
    /// it is no longer recomputed, so it stops at 17. Example: 20 seconds in gives level 3. The
    /// centre vpt is computed from the start time captured once, so it stays fixed for the life of
    /// this coroutine. Each pass spawns starNum stars and three cloud parts, then waits 0.75 to 2.5
    /// seconds.
    /// </summary>
    IEnumerator newCloud()
    {
        float time = Time.time; int level = 1;
        while (true)
        {
            if (level <= 16)
                level = (int)((Time.time - time) / 8) + 1;
            Vector2 vpt;
            vpt.x = 1.5f * (Mathf.Cos(time / 31.4f) + Mathf.Sin(time / (31.4f * 2)));
            vpt.y = 1.5f * Mathf.Sin(time / 31.4f);

            star(vpt, starNum);

            for (int i = 0; i < 3; i++)
            {
                Vector2 dir = UnityEngine.Random.onUnitSphere.normalized;
                Vector2 pos = vpt + dir * ((1 + (level / 8f)) * UnityEngine.Random.value + 0.5f + level / 10f);
                Vector2 v = dir * (0.2f - (level * 0.02f * UnityEngine.Random.value) + UnityEngine.Random.value * 0.3f);
                Vector2 a = dir * level * UnityEngine.Random.value * 0.01f;

                // At level 1, lifetime is 27.75·r + 6.34 seconds, size is 0.19·(r + 0.15) + 0.53,
                // between about 0.56 and 0.75, and peak alpha is 0.063. Higher levels make parts
                // larger, brighter and shorter-lived.
                float timee = (28f - level * 0.25f) * UnityEngine.Random.value + (6.5f - level / 6.1f);
                float sizee = level * 0.19f * (UnityEngine.Random.value + 0.15f) + 0.53f;
                float dSizee = (0.1f * UnityEngine.Random.value) + (1 / level) * 0.05f;
                Vector2 col = getCloudCol();
                float maxAlphaa = 0.015f * (level * 0.2f) + 0.06f;
                Effect e = fadeInOutMove(pos, v, a, timee, sizee, dSizee, col, maxAlphaa, false, true);
                e.name = "cloudPart"; e.neb = true;
                e.setAcceleration(Pixel.perpen(v) * 0.02f * (UnityEngine.Random.value > 0.5f ? 1 : -1));
            }
            float wait = 1.75f * UnityEngine.Random.value + 0.75f;
            yield return new WaitForSeconds(wait);
        }
    }

    /// <summary>
    /// sizeDecay works out to size² / (distance + 1.5). Example: size 0.06 at distance 1.5 gives
    /// 0.0012. Since lightningToPt stops below 0.015, that bolt runs about 38 segments.
    /// root.box.globalPos - dif equals newPixPos as measured at the start, so the second bolt aims
    /// there, shifted by any movement of the root during the 0.1-second wait.
    /// </summary>
    IEnumerator zapAnim(Enemy root, Vector2 newPixPos, float size)
    {
        if (root == null)
            yield break;
        Vector2 dif = ((Vector2)root.box.globalPos - newPixPos);
        float sizeDecay = (dif.magnitude+1.5f)/size;
        sizeDecay = size / sizeDecay;

        lightningToPt(root.box.globalPos, newPixPos, 0.2f, size, sizeDecay);
        yield return new WaitForSeconds(0.1f);
        lightningToPt(root.box.globalPos, (Vector2)root.box.globalPos - dif, 0.2f, size, sizeDecay);
        StartCoroutine(burst((Vector2)root.box.globalPos - dif, 10, 0.03f, 0.1f, 6));
    }

    /// <summary>
    /// Walks a bolt from start in steps of 2.1 × size. Each step adds a random unit vector within
    /// ±32° of the current heading plus a pull toward end scaled by f / (|f|² + 2) · 2, so the pull
    /// is weak both very close to and far from the target. Size shrinks by ds per segment. The walk
    /// stops once size reaches 0.015 or the last segment started within 0.1 of end.
    /// </summary>
    public void lightningToPt(Vector2 start, Vector2 end, float time, float size, float ds)
    {
        Effect start2 = fadeBox(start, time, size, 0, true, null);
        Vector2 next = (end - start).normalized;
        while (size > 0.015f)
        {
            float angle = Pixel.getAngle(next) + UnityEngine.Random.value * 64 - 32;
            next += new Vector2(Mathf.Cos(angle*Mathf.Deg2Rad), Mathf.Sin(angle * Mathf.Deg2Rad));

            Vector2 f = end - (Vector2)start2.myPos;
            next += f / (f.sqrMagnitude + 2) * 2;

            next = next.normalized * size * 2.1f;
            // With 5% chance per step it forks a thinner side bolt aimed 20 steps ahead instead of
            // placing a segment, and the side bolt's decay is 2.3 times faster.
            if (UnityEngine.Random.value < 0.05f)
                lightningToPt((Vector2)start2.myPos + next, (Vector2)start2.myPos + next * 20, time * 0.8f, size - ds, ds*2.3f);
            else
            {
                start2 = fadeBox((Vector2)start2.myPos + next, time, size, 0, UnityEngine.Random.value > 0.4f ? Vector2.zero : dm.bOffset, 1, true, null);
                size -= ds;
            }
            if (f.sqrMagnitude < 0.01f)
                return;
        }
    }

    /// <summary>
    /// Particles are emitted four per frame, so particlesEmit is effectively rounded up to a
    /// multiple of four: 10 gives 12 particles over 3 frames.
    /// </summary>
    IEnumerator burst(Vector2 pos, int particlesEmit, float size, float timeParticle, float spd) //cone of little particles, for left side of ship, or muzzle flash
    {
        for (int i = 0; i < particlesEmit; i += 4)
        {
            for (int j = 0; j < 4; j++)
            {
                Vector2 dir = UnityEngine.Random.onUnitSphere;
                Effect e = fadeBox(pos + dir * size, timeParticle, size, 1, MaterialManager.mm.getUV(16, UnityEngine.Random.value > 0.4f), 1, true, null);
                e.setLinear(dir * spd, dir * spd * 0.5f);
            }
            yield return null;
        }
    }

    /// <summary>
    /// Emits ppf particles per frame for timeEmit seconds, stopping as soon as the enemy goes
    /// inactive. About 60% of particles get the zero texture offset and the rest get col.
    /// </summary>
    IEnumerator burstLaser(Enemy en, float timeEmit, int ppf, float size, float timeParticle, float spd, Vector2 col)
    {
        float tm = Time.time;
        while (Time.time - tm < timeEmit)
        {
            if (en.isActive)
            {
                for (int i = 0; i < ppf; i++)
                {
                    Vector2 dir = UnityEngine.Random.onUnitSphere;
                    Effect e = fadeBox((Vector2)en.box.globalPos + dir * (UnityEngine.Random.value * 0.05f), timeParticle * 0.5f, size * (UnityEngine.Random.value * 0.5f + 0.5f), 1.5f / timeParticle, UnityEngine.Random.value > 0.4f ? Vector2.zero : col, 1, true, null);
                    e.setLinear(dir * (1 / timeParticle), Vector2.zero);
                }
                yield return null;
            }
            else
                yield break;
        }
    }

    /// <summary>
    /// Runs until the pixel's owner goes inactive. It re-derives its colours when the friend flag
    /// flips or dm.egod.recol is set, and emits every 0.02–0.04 seconds.
    /// </summary>
    IEnumerator burstBomb(Pixel p, int ppf, float size, float timeParticle, float spd)
    {
        Vector2 col1 = dm.tux * 2f + (p.me.friend?Vector2.zero:dm.tuy*1.2f);
        Vector2 col2 = dm.tux * 2f + (p.me.friend ? Vector2.zero : dm.tuy * 1.2f);
        bool olf = p.me.friend;
        yield return null;
        while (true)
        {
            if (p.me.isActive)
            {
                if (olf != p.me.friend || dm.egod.recol)
                {
                    col1 = dm.tux * 2f + (p.me.friend ? Vector2.zero : dm.tuy * 1.2f);
                    col2 = dm.tux * 1f + (p.me.friend ? Vector2.zero : dm.tuy * 1.2f);
                    olf = p.me.friend;
                }
                for (int i = 0; i < ppf; i++)
                {
                    Vector2 dir = UnityEngine.Random.onUnitSphere;
                    Effect e = fadeBox((Vector2)p.me.box.globalPos, timeParticle * 0.5f, size * (UnityEngine.Random.value * 0.5f + 0.5f), -(0.75f / timeParticle), UnityEngine.Random.value > 0.4f ? col1: col2, 0.34f, true, null);
                    e.setLinear(dir * 1.4f, dir * -8);
                    e.name = "speedy";
                }
                yield return new WaitForSeconds(UnityEngine.Random.value * 0.02f + 0.02f);
            }
            else
                yield break;
        }
    }

    /// <summary>
    /// The spawn ring shrinks with elapsed time from 1.25 × radius to 0.25 × radius; with radius
    /// 0.8 that is 1.0 down to 0.2. Particles fly inward at 1/timeParticle, and a 0.005-second wait
    /// means at most one batch per frame in practice.
    /// </summary>
    IEnumerator absorb(Enemy en, float timeEmit, int ppf, float radius, float timeParticle, float maxSize)
    {
        float tm = Time.time;

        while (Time.time - tm < timeEmit)
        {
            Vector2 col = en.friend ? MaterialManager.mm.getUV(31, true) : MaterialManager.mm.getUV(16, false);
            float tRadius = radius * (1.25f - (Time.time - tm) / timeEmit);
            for (int i = 0; i < ppf; i++)
            {
                if (!en.isActive)
                    continue;
                Vector2 dir = UnityEngine.Random.onUnitSphere;
                Effect e = fadeBox((Vector2)en.box.globalPos + dir * tRadius * (UnityEngine.Random.value * 0.25f + 0.75f), timeParticle * 0.5f, maxSize * (UnityEngine.Random.value * 0.5f + 0.5f), -(0.5f / timeParticle), col, 1, true, null);
                e.setLinear(-dir * (1 / timeParticle), Vector2.zero);
            }
            if (!en.isActive)
                yield break;
            yield return new WaitForSeconds(0.005f);
        }
    }

    /// <summary>
    /// Two barrel flashes start 30° either side of ang and orbit the box in opposite directions at
    /// 800 degrees per second. If the enemy is still active 0.1 seconds later, a line parented to
    /// the box is drawn along ang.
    /// </summary>
    IEnumerator fireBulletAnimation(Enemy en, float ang, bool friendly)
    {
        float radius = 0.2f;
        Effect e = fadeBox((Vector2)en.box.globalPos + Pixel.getDir(ang + 30) * radius, 0.2f, 0.05f, 0, dm.getBullCol(friendly), 0.9f, true, null); //rotating guns
        e.setTimeLim(0.1f);
        e.setAng(ang + 80, -800, 0);
        e.orbitTransform(en.box, false);
        e.setR(radius);e.setSq();

        e = fadeBox((Vector2)en.box.globalPos + Pixel.getDir(ang - 30) * radius, 0.2f, 0.05f, 0, dm.getBullCol(friendly), 0.9f, true, null);
        e.setTimeLim(0.1f);
        e.setAng(ang - 80, 800, 0);
        e.orbitTransform(en.box, false);
        e.setR(radius); e.setSq();

        yield return new WaitForSeconds(0.1f);
        if (!en.isActive)
            yield break;

        e = fadeBox((Vector2)en.box.globalPos + Pixel.getDir(ang) * radius, 0.1f, 0.05f, 10, dm.getBullCol(friendly)-dm.tux*15, 0.8f, true, en.box);
        e.name = "shootthing"; //line trailing out front
        e.setAng(ang, 0, 0); e.setR(radius);e.setSq();
    }

    /// <summary>
    /// Emits one particle per frame for timeEmit seconds, or 45% of that when lite. It then keeps
    /// steering until timeEmit + 0.9 seconds. When towards is set, particles start at the box and
    /// home on box + lpos; otherwise they start near box + lpos and home on the box.
    /// </summary>
    IEnumerator transferSoulAnimation(Enemy en, Vector2 lpos, float timeEmit, Vector2 col, bool towards, bool lite)
    {
        float tm = Time.time;
        float timeParticle = 0.45f;
        List<Effect> l = new List<Effect>();
        Vector2 dir;

        while (Time.time - tm < (lite?timeEmit*0.45f:timeEmit))
        {
            for (int i = 0; i < 1; i++)
            {
                if (!en.isActive)
                    continue;
                dir = UnityEngine.Random.onUnitSphere;
                Vector2 pt = towards ? (Vector2)en.box.globalPos : (Vector2)en.box.globalPos + lpos + dir * (UnityEngine.Random.value * 0.05f);
                Effect e = fadeInOut(pt, timeParticle * 0.5f, 0.07f * (UnityEngine.Random.value * 0.5f + 0.5f), 0.6f / timeParticle, col, lite? 0.65f : 0.95f, true);
                e.loop = true; e.setTimeLim(0.5f);
                e.setLinear((towards ? -1 : 1) * dir * (1 / timeParticle), Vector2.zero);
                l.Add(e);
            }

            for (int i = 0; i < l.Count; i++)
            {
                if (!l[i].gameObject.activeInHierarchy)
                    continue;
                dir = (Vector2)(en.box.globalPos + (towards ? (Vector3)lpos : Vector3.zero) - l[i].myPos);
                float r = dir.magnitude;
                if (lite)
                    r = Mathf.Max(r, 0.01f);
                dir /= r;
                // The acceleration has magnitude 30/r, so pull grows as a particle closes in.
                // Within 0.6 it starts shrinking, and within 0.1 it is stopped.
                l[i].setAcceleration(dir * 30 / r);
                if (r < 0.6f)
                    l[i].setSizeMult(-1.5f / timeParticle);
                if (r < 0.1f)
                    l[i].setLinear(Vector2.zero, Vector2.zero);
            }

            yield return null;
        }
        while (Time.time - tm < (timeEmit) + timeParticle*2)
        {
            for (int i = 0; i < l.Count; i++)
            {
                if (!l[i].gameObject.activeInHierarchy)
                    continue;
                dir = (Vector2)(en.box.globalPos + (towards ? (Vector3)lpos : Vector3.zero) - l[i].myPos);
                float r = dir.magnitude;
                dir /= r;
                l[i].setAcceleration(dir * 30 / r);
                if (r < 0.6f)
                    l[i].setSizeMult(-1.5f / timeParticle);
                if (r < 0.1f)
                    l[i].setLinear(Vector2.zero, Vector2.zero);
            }
            yield return null;
        }
    }

    /// <summary>
    /// Emits groups of four per frame in a 140° fan around dir, starting 0.2 ahead of the enemy and
    /// jittered ±0.05 along perp. Each particle takes one of the two colours at random, and the
    /// burst stops if the enemy goes inactive.
    /// </summary>
    IEnumerator boxBurst(Enemy en, int particlesEmit, float size, float timeParticle, float spd, Vector2 dir, Vector2 perp, Vector2 col1, Vector2 col2, bool friend)
    {
        float ang = Pixel.getAngle(dir);
        for (int i = 0; i < particlesEmit; i += 4)
        {
            if (!en.isActive)
                yield break;
            for (int j = 0; j < 4; j++)
            {
                Vector2 dir2 = Pixel.getDir(ang + UnityEngine.Random.value * 140 - 70); //spread in 140 degree arc
                Effect e = fadeBox((Vector2)en.box.globalPos + dir * 0.2f + dir2 * size + perp * (UnityEngine.Random.value *0.1f - 0.05f), timeParticle, size, 0.6f, MaterialManager.mm.getUV(16, false), 1, true, null);
                e.setTex(UnityEngine.Random.value>0.5f ? col1 : col2, 0);
                e.setLinear(dir2 * spd, dir2 * spd * 0.5f);
            }
            yield return null;
        }
    }

    /// <summary>
    /// Four boxes start at the diagonal corners 0.125 from the centre, parented to the enemy box,
    /// and slide along the edges for 1.5 seconds. Then four boxes burst outward from the centre for
    /// up to 3 seconds, or until the first one stops being active. In both phases all four are
    /// recoloured whenever the enemy's friend flag flips.
    /// </summary>
    IEnumerator tankyBox(Enemy e)
    {
        float timer = 1; bool fr = e.friend;
        Vector2 col = Pixel.pixelColor(1, fr);
        Effect e1 = fadeBox((Vector2)(e.box.globalPos + new Vector3(1f, 1f, 0) * 0.125f), timer * 2, 0.075f, 0, col, 1, true, e.box);
        Effect e2 = fadeBox((Vector2)(e.box.globalPos + new Vector3(-1f, 1f, 0) * 0.125f), timer * 2, 0.075f, 0, col, 1, true, e.box);
        Effect e3 = fadeBox((Vector2)(e.box.globalPos + new Vector3(1f, -1f, 0) * 0.125f), timer * 2, 0.075f, 0, col, 1, true, e.box);
        Effect e4 = fadeBox((Vector2)(e.box.globalPos + new Vector3(-1f, -1f, 0) * 0.125f), timer * 2, 0.075f, 0, col, 1, true, e.box);
        e1.setAlpha(0.1f, 0.4f, 0.05f, 0.5f); e1.setLoop(2); e1.setTimeLim(2);
        e2.setAlpha(0.1f, 0.4f, 0.05f, 0.5f); e2.setLoop(2); e2.setTimeLim(2);
        e3.setAlpha(0.1f, 0.4f, 0.05f, 0.5f); e3.setLoop(2); e3.setTimeLim(2);
        e4.setAlpha(0.1f, 0.4f, 0.05f, 0.5f); e4.setLoop(2); e4.setTimeLim(2);
        e1.setLinear(-Vector2.up * 0.15f * timer, Vector2.zero);
        e2.setLinear(Vector2.right * 0.15f * timer, Vector2.zero);
        e3.setLinear(-Vector2.right * 0.15f * timer, Vector2.zero);
        e4.setLinear(Vector2.up * 0.15f * timer, Vector2.zero);

        float timtim = 0;
        while (timtim < 1.5f)
        {
            //check idle state
            if (e.friend != fr)
            {
                fr = e.friend;
                col = Pixel.pixelColor(1, fr);
                e1.setTex(col, 0);e2.setTex(col, 0);e3.setTex(col, 0);e4.setTex(col, 0);
            }
            timtim += Time.deltaTime;
            yield return null;
        }

        if (!e.isActive)
            yield break;
        e1 = fadeBox((Vector2)e.box.globalPos, timer * .75f, 0.1f, 0, col, 0.9f, true, e.box);
        e2 = fadeBox((Vector2)e.box.globalPos, timer * .75f, 0.1f, 0, col, 0.9f, true, e.box);
        e3 = fadeBox((Vector2)e.box.globalPos, timer * .75f, 0.1f, 0, col, 0.9f, true, e.box);
        e4 = fadeBox((Vector2)e.box.globalPos, timer * .75f, 0.1f, 0, col, 0.9f, true, e.box);
        e1.setLinear(Vector2.right * 0.2f * timer, Vector2.zero);
        e2.setLinear(-Vector2.right * 0.2f * timer, Vector2.zero);
        e3.setLinear(Vector2.up * 0.2f * timer, Vector2.zero);
        e4.setLinear(-Vector2.up * 0.2f * timer, Vector2.zero);

        timtim = 0;
        while (timtim < 3 && e1.active)
        {
            //check idle state
            if (e.friend != fr)
            {
                fr = e.friend;
                col = Pixel.pixelColor(1, fr);
                e1.setTex(col, 0); e2.setTex(col, 0); e3.setTex(col, 0); e4.setTex(col, 0);
            }
            timtim += Time.deltaTime;
            yield return null;
        }
        yield break;
    }

    IEnumerator rotateWhoosh(bool cw, Enemy en) //fade in/out effects for rotation on the top and bottom
    {
        Vector2 col = MaterialManager.mm.getUV(0, true);

        float r = 0.85f;
        if (en.pm != null)
        {
            // Uses the largest absolute bound plus 0.25, and never less than 0.85. Example: bounds
            // (0.5, -0.9, 0.3, 0.2) give 1.15.
            r = Mathf.Max(Mathf.Max(Mathf.Abs(en.pm.bounds.x), Mathf.Abs(en.pm.bounds.y)), Mathf.Max(Mathf.Abs(en.pm.bounds.z), Mathf.Abs(en.pm.bounds.w)));
            r = Mathf.Max(0.85f, r + 0.25f);
        }

        // One box pulses on the enemy while two arcs on opposite sides orbit it at 400 degrees per
        // second, clockwise when cw is set. Puffs follow the arcs after 0.02 and 0.08 seconds, and
        // each stage stops if the enemy goes inactive.
        Effect e = fadeBox(en.box.globalPos, 0.25f, 0.1f, 3.5f, col, 1, true, en.box);
        Effect e0 = fadeBox(en.box.globalPos + Vector3.right * r, 0.2f, 0.1f, 2.5f, col, 1.5f, true, null);
        e0.setAng(0, cw ? -400 : 400, 0);
        e0.orbitTransform(en.box, false);
        Effect e1 = fadeBox(en.box.globalPos + -Vector3.right * r, 0.2f, 0.1f, 2.5f, col, 1.5f, true, null);
        e1.setAng(180, cw ? -400 : 400, 0);
        e1.orbitTransform(en.box, false);
        yield return new WaitForSeconds(0.02f);

        if (!en.isActive)
            yield break;
        //puff on first two curves
        e = fadeBox(e0.myPos + en.box.globalPos + UnityEngine.Random.onUnitSphere * (UnityEngine.Random.value * 0.5f - 0.25f), 0.1f, 0.05f, 1.5f, col, 1, true, null);
        e.orbitTransform(en.box, false);
        e.setAng(Pixel.getAngle((Vector2)(e.myPos - en.box.globalPos)), (350 + UnityEngine.Random.value * 40) * (cw? -1 : 1), 0);

        e = fadeBox(e0.myPos + en.box.globalPos + UnityEngine.Random.onUnitSphere * (UnityEngine.Random.value * 0.5f - 0.25f), 0.1f, 0.05f, 1.5f, col, 1, true, null);
        e.orbitTransform(en.box, false);
        e.setAng(Pixel.getAngle((Vector2)(e.myPos - en.box.globalPos)), (350 + UnityEngine.Random.value * 40) * (cw ? -1 : 1), 0);

        e = fadeBox(e1.myPos + en.box.globalPos + UnityEngine.Random.onUnitSphere * (UnityEngine.Random.value * 0.5f - 0.25f), 0.1f, 0.05f, 1.5f, col, 1, true, null);
        e.orbitTransform(en.box, false);
        e.setAng(Pixel.getAngle((Vector2)(e.myPos - en.box.globalPos)), (350 + UnityEngine.Random.value * 40) * (cw ? -1 : 1), 0);

        e = fadeBox(e1.myPos + en.box.globalPos + UnityEngine.Random.onUnitSphere * (UnityEngine.Random.value * 0.5f - 0.25f), 0.1f, 0.05f, 1.5f, col, 1, true, null);
        e.orbitTransform(en.box, false);
        e.setAng(Pixel.getAngle((Vector2)(e.myPos - en.box.globalPos)), (350 + UnityEngine.Random.value * 40) * (cw ? -1 : 1), 0);

        yield return new WaitForSeconds(0.06f);
        //puff on leftovers
        if (!en.isActive)
            yield break;
        e = fadeBox(e0.myPos + en.box.globalPos + UnityEngine.Random.onUnitSphere * (UnityEngine.Random.value * 0.5f - 0.25f), 0.15f, 0.05f, 1.5f, col, 1, true, null);
        e.orbitTransform(en.box, false);
        e.setAng(Pixel.getAngle((Vector2)(e.myPos - en.box.globalPos)), (320 + UnityEngine.Random.value * 40) * (cw ? -1 : 1), 0);

        e = fadeBox(e1.myPos + en.box.globalPos + UnityEngine.Random.onUnitSphere * (UnityEngine.Random.value * 0.5f - 0.25f), 0.15f, 0.05f, 1.5f, col, 1, true, null);
        e.orbitTransform(en.box, false);
        e.setAng(Pixel.getAngle((Vector2)(e.myPos - en.box.globalPos)), (320 + UnityEngine.Random.value * 40) * (cw ? -1 : 1), 0); 
    }

    IEnumerator pillar(Enemy en, Vector2 dir, float pow, Vector2 col1, Vector2 col2, int width, bool friend) 
    {
        dir = dir.normalized;
        Vector2 perp = Pixel.perpen(dir);
        float size = 0.032f;

        // With pow 0.75, size 0.032 and width 5: dist is 1.35 and off is 0.12, so the loop places
        // 12 boxes 0.32 apart. Alpha falls from 0.3 for the first box to about 0.016 for the last.
        float dist = 6f*pow*pow*0.4f;
        float off = size * width * pow;
        for (int i = 0; i * off < dist; i++)
        {
            Effect e = fadeBox((Vector2)en.box.globalPos + (dir * i * size * width * 2), pow*pow*0.5f+i*0.01f, size*width, 0, dm.pOffset, 0.3f - 0.29f/(dist/off)*i, true, en.isActive? en.box : null);
        }

        yield return new WaitForSeconds(0.03f);
        Effect e2 = fadeBox((Vector2)en.box.globalPos + (dir * (0.1f - size*2)), pow*pow*0.4f, size * width, 0, MaterialManager.mm.getUV(16, false), 0.8f, true, en.isActive ? en.box : null);
        e2.setTex(col1, 0);
        e2.setLinear(dir * 12f * pow, Vector2.zero);

        StartCoroutine(boxBurst(en, 10, 0.03f, 0.2f, 6, dir, perp, col1, col2, friend));
        yield break;
    }

    /// <summary>
    /// Shows a core quad that shrinks and fades while moving with the bullet's velocity, then a
    /// four-piece ring 0.1 seconds later. percentSize scales the ring from a 0.05 reference: r =
    /// 0.05 gives growth -1 and speed 0.5.
    /// </summary>
    IEnumerator asplode(Vector4 posV, bool f, float r) //Asplode
    {
        Vector3 pos = new Vector3(posV.x, posV.y, 0); Vector3 v = new Vector2(posV.z, posV.w);
        Vector2 col = f ? MaterialManager.mm.getUV(31, true) : MaterialManager.mm.getUV(16, false);

        Effect e = getEffect(pos, true, false, null);
        e.setTimeLim(0.2f); e.setLinear(v, Vector2.zero);
        e.setTex(col, 0); e.setDAlpha(-5); e.setSize(new Vector2(r+0.01f, r+0.01f), -1);
        yield return new WaitForSeconds(0.1f);

        float percentSize = r / 0.05f;
        ringExpand(e.myPos, 0.2f, 4, r/4f, -1 * percentSize, 0.5f * percentSize, v, col);
    }

    IEnumerator playBoom(Vector2 pos, float bdir, bool friend)
    {
        Effect e1 = getEffect(pos, true, false, null);
        Effect e2 = getEffect(pos, true, false, null);
        // The two flash quads are ordered by slot index, so e1 is the lower slot whichever was
        // handed out first.
        if (e1.id > e2.id)
        {
            Effect t = e1; e1 = e2; e2 = t;
        }
        e1.setTimeLim(0.1f); e1.setTex(MaterialManager.mm.getUV(0, false), 0); e1.setDAlpha(-10); e1.layer = -6;
        e1.setSize(new Vector2(0.25f, 0.25f), -1);

        e2.setTimeLim(0.1f); e2.setTex(MaterialManager.mm.getUV(16, false), 0); e2.setDAlpha(-10); e2.layer = -7;
        e2.setSize(new Vector2(0.15f, 0.15f), -1);
        yield return new WaitForSeconds(0.1f);
        
        // After the flash come the explosion, a converging diamond, then a 12-piece ring and two
        // waves of four random 10-unit lightning bolts.
        explosion(pos, bdir, Pixel.pixelColor(0, friend), true);

        absorbDiamond(pos, 0.9f, 0.1f);
        yield return new WaitForSeconds(0.1f);
        ringExpand(pos, 2f, 12, 0.1f, 1f, 4f, Vector2.zero);
        lightningToPt(pos, pos + (Vector2)UnityEngine.Random.onUnitSphere * 10, 0.3f, 0.08f, 0.001f);
        lightningToPt(pos, pos + (Vector2)UnityEngine.Random.onUnitSphere * 10, 0.2f, 0.08f, 0.001f);
        lightningToPt(pos, pos + (Vector2)UnityEngine.Random.onUnitSphere * 10, 0.3f, 0.08f, 0.001f);
        lightningToPt(pos, pos + (Vector2)UnityEngine.Random.onUnitSphere * 10, 0.2f, 0.08f, 0.001f);
        yield return new WaitForSeconds(0.25f);
        lightningToPt(pos, pos + (Vector2)UnityEngine.Random.onUnitSphere * 10, 0.3f, 0.06f, 0.001f);
        lightningToPt(pos, pos + (Vector2)UnityEngine.Random.onUnitSphere * 10, 0.2f, 0.06f, 0.001f);
        lightningToPt(pos, pos + (Vector2)UnityEngine.Random.onUnitSphere * 10, 0.3f, 0.06f, 0.001f);
        lightningToPt(pos, pos + (Vector2)UnityEngine.Random.onUnitSphere * 10, 0.2f, 0.06f, 0.001f);
    }

    public void explosion(Vector2 pos, float shotDir, Vector2 col, bool friend)
    {
        // Builds a short flash, a glitch flicker, nine squares in a 3×3 block 0.133 apart that
        // scatter at 2–4 units per second within ±35° of shotDir, twenty smaller particles of
        // which about 30% can fly faster, and a grid ripple.
        float size = 0.08f; float time = 0.8f;

        Effect e1 = fadeBox(pos, 0.4f, 0.1f, 0.25f, MaterialManager.mm.getUV(0, false), 1.5f, true, null);

        StartCoroutine(glitchBurst(pos, 0.25f, MaterialManager.mm.getUV(31,friend), 0.3f, 0.055f, 0.25f));

        for (int i = 0; i < 9; i++)
            {
                Effect e = fadeBox(pos + (i % 3 - 1 + 0.0065f) * Vector2.right * 0.133f + (i / 3 - 1 + 0.0065f) * Vector2.up * 0.133f, time, 0.075f, 0, MaterialManager.mm.getUV(16, false), 1, false, null);
                e.setTex(col, 0);
                e.setLinear((2f + 2 * UnityEngine.Random.value) * Pixel.getDir(shotDir + UnityEngine.Random.value * 70 - 35), Vector2.zero);
            }

            for (int i = 0; i < 20; i++)
            {
                col = UnityEngine.Random.value > 0.3f ? MaterialManager.mm.getUV(16,friend) : MaterialManager.mm.getUV(31,friend);
                Effect e = fadeBox(pos, time, size, -1, MaterialManager.mm.getUV(16, false), 0.9f, false, null);
                e.setTex(col, 0);
                e.setLinear((2f + (UnityEngine.Random.value < 0.3f ? 4 : 2) * UnityEngine.Random.value) * Pixel.getDir(shotDir + UnityEngine.Random.value * 70 - 35), Vector2.zero);
            }

            fillRipple(pos, 8, 0.03f, 0.15f, 0.2f);
    }

    /// <summary>
    /// Spawns a flicker every 0.015–0.065 seconds for time seconds, each with random size, alpha
    /// and a short life of up to 0.17 seconds.
    /// </summary>
    IEnumerator glitchBurst(Vector2 pos, float time, Vector2 col, float range, float baseSize, float difSize)
    {
        float timer = Time.time;
        while (Time.time - timer < time)
        {
            Effect e = getEffect(pos + (Vector2)UnityEngine.Random.onUnitSphere * range, false, false, null);
            e.setTex(UnityEngine.Random.value > 0.3f ? col : MaterialManager.mm.getUV(0, false), 0);
            e.setSize(baseSize + UnityEngine.Random.value * difSize, 0);
            e.setAlpha(UnityEngine.Random.value * 0.55f + 0.1f, 0);
            e.setTimeLim(0.02f + UnityEngine.Random.value * 0.15f);
            yield return new WaitForSeconds(0.015f+UnityEngine.Random.value*0.05f);
        }
    }

    public Effect fadeBox(Vector2 pos, float time, float size, float dSize, bool over, DHBox parent)
    {
        Effect e = getEffect(pos, over, false, parent);
        // Alpha falls from 1 to 0 over time seconds.
        e.setAlpha(1, -1f / time);
        e.setSize(new Vector2(size, size), dSize);
        return e;
    }

    public Effect fadeBox(Vector2 pos, float time, float size, float dSize, Vector2 col, float startAlpha, bool over, DHBox parent)
    {
        Effect e = getEffect(pos, over, false, parent);
        e.setTex(col, 0);
        // Alpha falls at startAlpha / time, reaching 0 after time seconds; start 1.5 over 0.2
        // seconds is -7.5 per second.
        e.setAlpha(startAlpha, -startAlpha / time, 0, startAlpha);
        e.setSize(new Vector2(size, size), dSize);
        return e;
    }

    public Effect fadeInOut(Vector2 pos, float time, float size, float dSize, float maxAlpha, bool over)
    {
        Effect e = getEffect(pos, over, false, null);
        // Alpha rises at 2 × maxAlpha / time, so it reaches maxAlpha after half of time.
        e.setAlpha(0, 2 * maxAlpha / time, 0, maxAlpha);
        e.loop = true; e.setSize(new Vector2(size, size), dSize);
        return e;
    }

    public Effect fadeInOut(Vector2 pos, float time, float size, float dSize, Vector2 col, float maxAlpha, bool over)
    {
        Effect e = getEffect(pos, over, false, null);
        e.setAlpha(0, 2 * maxAlpha / time, 0, maxAlpha);
        e.loop = true; e.setTex(col, 0); e.setSize(new Vector2(size, size), dSize);
        return e;
    }

    public Effect fadeInOutMove(Vector2 pos, Vector2 v, Vector2 a, float time, float size, float dSize, Vector2 col, float maxAlpha, bool over, bool bg)
    {
        Effect e = getEffect(pos, over, bg, null);
        e.setLinear(v,a); e.setTex(col, 0);
        // The time limit is 1.5 × time.
        e.setAlpha(0, 2*maxAlpha/ time, 0, maxAlpha); e.setLoop(1); e.setTimeLim(time * 1.5f);
        e.setSize(new Vector2(size, size), dSize);
        return e;
    }

    /// <summary>
    /// Places four edges of a diamond whose corners lie r from pos. Each edge is six steps of 0.125
    /// along a diagonal with two quads per step, size apart. Every quad flies to pos in time
    /// seconds while fading over the same time; size is r/16, so r = 0.9 gives 0.05625.
    /// </summary>
    public void absorbDiamond(Vector3 pos, float r, float time)
    {
        Vector2 col = getEffColor(0);

        Effect temp;
        float size = r / 16; Vector2 phalf = (Vector2)pos + new Vector2(-r, 0); Vector2 vs = new Vector2(1, 1) * 0.125f;
        for (int q = 0; q < 4; q++)
        {
            if (q == 1)
            {
                phalf = (Vector2)pos + new Vector2(0, r);
                vs = new Vector2(1, -1) * 0.125f;
            }
            else if (q == 2)
            {
                phalf = (Vector2)pos + new Vector2(r, 0);
                vs = new Vector2(-1, -1) * 0.125f;
            }
            else if (q == 3)
            {
                phalf = (Vector2)pos + new Vector2(0, -r);
                vs = new Vector2(-1, 1) * 0.125f;
            }
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    temp = getEffect(phalf + vs * i, true, false, null);
                    if (i < 6)
                        temp.myPos = temp.myPos + Vector3.right * size * j;
                    temp.setLinear((pos - temp.myPos) * (1f / time), Vector2.zero);
                    temp.setTex(col, 0);
                    temp.setDAlpha(-1 / time);
                    temp.setSize(new Vector2(size, size), (size - 0.005f) / time);
                }
            }
        }
    }

    /// <summary>
    /// Spawns count pieces at pos with their directions angleDif apart (four pieces are 90° apart).
    /// Each moves at spd along its own direction plus curSpeed and fades over fadeOutTime.
    /// </summary>
    public void ringExpand(Vector3 pos, float fadeOutTime, int count, float size, float growthSize, float spd, Vector2 curSpeed)
    {
        float angleDif = 360f / count; float start = UnityEngine.Random.value * 90f; Vector2 sp = Vector2.zero;
        Vector2 col = MaterialManager.mm.getUV(16, false);
        for (int i = 0; i < count; i++)
        {
            sp.x = spd * Mathf.Cos(start + angleDif * i * Mathf.Deg2Rad); sp.y = spd * Mathf.Sin(start + angleDif * i * Mathf.Deg2Rad);
            Effect e = getEffect(pos, true, false, null);
            e.setLinear(curSpeed + sp, Vector2.zero);
            e.setTimeLim(fadeOutTime);
            e.setTex(col, 0);
            e.setDAlpha(-1f / fadeOutTime);
            e.setSize(new Vector2(size, size), growthSize);
        }
    }

    public void ringExpand(Vector3 pos, float fadeOutTime, int count, float size, float growthSize, float spd, Vector2 curSpeed, Vector2 tex)
    {
        float angleDif = 360f / count; float start = UnityEngine.Random.value * 90f; Vector2 sp = Vector2.zero;
        for (int i = 0; i < count; i++)
        {
            sp.x = spd * Mathf.Cos(start + angleDif * i * Mathf.Deg2Rad); sp.y = spd * Mathf.Sin(start + angleDif * i * Mathf.Deg2Rad);
            Effect e = getEffect(pos, true, false, null);
            e.setLinear(curSpeed + sp, Vector2.zero);
            e.setTimeLim(fadeOutTime);
            e.setTex(tex, 0);
            e.setDAlpha(-1f / fadeOutTime);
            e.setSize(new Vector2(size, size), growthSize);
        }
    }

    public void ringExpand(Vector3 pos, float fadeOutTime, int count, float size, float growthSize, float spd, Vector2 curSpeed, DHBox parent)
    {
        float angleDif = 360f / count; float start = UnityEngine.Random.value * 90f; Vector2 sp = Vector2.zero;
        Effect e;
        Vector2 col = MaterialManager.mm.getUV(16, false);
        for (int i = 0; i < count; i++)
        {
            sp.x = spd * Mathf.Cos(start + angleDif * i * Mathf.Deg2Rad); sp.y = spd * Mathf.Sin(start + angleDif * i * Mathf.Deg2Rad);

            e = getEffect(pos, true, false, parent);
            e.setLinear(curSpeed + sp, Vector2.zero);
            e.setTimeLim(fadeOutTime);
            e.setTex(col, 0);
            e.setDAlpha(-1f / fadeOutTime);
            e.setSize(new Vector2(size, size), growthSize);
        }
    }

    public void FadeBar(float yval, int dir, float startA, Vector2 color, float t = 1, float width = 0.25f, float waitTime = 0.2f)
    {
        StartCoroutine(FadeBarCo(yval,dir,startA,color,t,width, waitTime));
    }

    public void FadeBar(float yval, int dir, float startA, float t = 1, float width = 0.25f, float waitTime = 0.2f)
    {
        StartCoroutine(FadeBarCo(yval, dir, startA, Vector2.zero, t, width, waitTime));
    }

    public void SquareSpray(float x, float y, float a, float duration, float timeBetween, float speed, int totalSquares, float minAngle, float maxAngle, float minSize, float maxSize, Vector2 color, float maxSpeed = 0)
    {
        StartCoroutine(SquareSprayCo(x,y,a,duration, timeBetween,speed,totalSquares,minAngle,maxAngle,minSize,maxSize,color, maxSpeed));
    }

    public void SquareSpray(float x, float y, float a, float duration, float timeBetween, float speed, int totalSquares, float minAngle, float maxAngle, float minSize, float maxSize, float maxSpeed = 0)
    {
        StartCoroutine(SquareSprayCo(x, y, a, duration, timeBetween, speed, totalSquares, minAngle, maxAngle, minSize, maxSize, Vector2.zero, maxSpeed));
    }

    public void Bounce(GameObject go,float maxSize, float speed = 1f, bool defScale = true)
    {
        StartCoroutine(BounceCo(go,maxSize,speed,defScale));
    }

    public void SlideTo(GameObject go, Vector2 start, Vector2 end, float time, bool fadeIn = false)
    {
        StartCoroutine(SlideToCo(go,start,end,time,fadeIn));
    }

    public void Drift(GameObject go, float angle, float speed, float time)
    {
        StartCoroutine(DriftCo(go,angle,speed,time));
    }

    public void ColorBounce(TextMesh go, Color newColor, float decayTime)
    {
        StartCoroutine(ColorBounceCo(go, newColor, decayTime));
    }

    public void GrowShrink(GameObject go, float minSize, float maxSize, float speed)
    {
        StartCoroutine(GrowShrinkCo(go, minSize, maxSize, speed));
    }

    /// <summary>
    /// Waits waitTime real seconds, then places a bar at x = -8·dir and, over t unscaled seconds,
    /// stretches it from 0 to 20 wide while its height falls from width to 0.15 × width. At halfway
    /// with width 0.25 it is 10 × 0.125. It is returned to the pool at the end.
    /// </summary>
    IEnumerator FadeBarCo(float yval, int dir, float startA, Vector2 color, float t = 1, float width = 0.25f, float waitTime = 0.2f)
    {
        yield return StartCoroutine(dm.WaitForRealSeconds(waitTime));
        Effect fadebar = dm.ePool.getEffect(new Vector2(8 * -dir, yval), false, false, null);
        fadebar.setSize(width); fadebar.setAlpha(startA, -1f / t * startA);
        if (color != Vector2.zero)
            fadebar.setTex(color);
        float start = Time.unscaledTime; 
        while (Time.unscaledTime - start < t)
        {
            float p = (Time.unscaledTime - start) / t;
            Vector2 newSize = new Vector2(20*p, width * 0.85f * (1-p) + width * 0.15f);
            fadebar.setSize(newSize,1);
            yield return null;
        }
        dm.ePool.poolEff(fadebar);
    }

    /// <summary>
    /// Spawns totalSquares lower background squares one at a time, waiting timeBetween real seconds
    /// between each. Every square shrinks and fades over duration and flies at a random angle. With
    /// the default maxSpeed of 0, its speed lies between 0 and speed, and a zero colour selects
    /// dm.bcf.
    /// </summary>
    IEnumerator SquareSprayCo(float x, float y, float a, float duration, float timeBetween, float speed, int totalSquares, float minAngle, float maxAngle, float minSize, float maxSize, Vector2 color, float maxSpeed = 0)
    {
        Effect[] eff = new Effect[totalSquares];
        for (int i = 0; i < totalSquares; i++)
        {
            eff[i] = dm.ePool.getEffect(new Vector2(x,y),false,true,null);
            float size = UnityEngine.Random.Range(minSize, maxSize);
            eff[i].setSize(size, -1f / duration);
            eff[i].setAlpha(a, -1f / duration * a);
            if (color == Vector2.zero)
                eff[i].setTex(dm.bcf);
            else
                eff[i].setTex(color);
            float angle = UnityEngine.Random.Range(minAngle, maxAngle);
            float spd = UnityEngine.Random.Range(speed, maxSpeed);
            eff[i].setTimeLim(duration);
            eff[i].setLinear(Pixel.getDir(angle) * spd, Vector2.zero);
            yield return StartCoroutine(dm.WaitForRealSeconds(timeBetween));
        }
    }

    /// <summary>
    /// Grows the uniform scale from 1 at 2.5 per unscaled second up to maxSize, then shrinks at
    /// speed until it reaches def.x and snaps to def. With defaultScale set, def is scale 1.
    /// </summary>
    IEnumerator BounceCo(GameObject go, float maxSize, float speed, bool defaultScale = true)
    {
        Vector3 def = defaultScale ? Vector3.one : go.transform.localScale;
        float curSize = 1;
        while (curSize < maxSize)
        {
            go.transform.localScale = Vector3.one * curSize;
            curSize += (Time.unscaledDeltaTime) * 2.5f;
            yield return null;
        }
        curSize = maxSize;
        go.transform.localScale = Vector3.one*maxSize;
        while (curSize > def.x)
        {
            go.transform.localScale = Vector3.one * curSize;
            curSize -= (Time.unscaledDeltaTime) * speed;
            yield return null;
        }
        go.transform.localScale = def;
    }

    IEnumerator SlideToCo(GameObject go, Vector2 start, Vector2 end, float time, bool fadeIn = false)
    {
        float startTime = Time.unscaledTime;
        while (Time.unscaledTime - startTime < time)
        {
            float p = (Time.unscaledTime - startTime) / time;
            float xVal = (1 - p) * start.x + p * end.x;
            float yVal = (1 - p) * start.y + p * end.y;
            // Alpha comes from the position before this frame's move: 1 at x = 0, 0.5 at |x| = 3
            // and 0 at |x| = 6.
            if (fadeIn)
                SetGroupAlpha(go,(6-Mathf.Abs(go.transform.position.x))/6);
            go.transform.position = new Vector3(xVal, yVal, go.transform.position.z);
            yield return null;
        }
        go.transform.position = new Vector3(end.x,end.y, go.transform.position.z);
    }

    /// <summary>
    /// Only values above 1 are clamped. TextMesh children take the alpha directly, and other
    /// children take 0.137 × a on their Renderer material, which gives each renderer its own
    /// material instance.
    /// </summary>
    public void SetGroupAlpha(GameObject go, float a)
    {
        Debug.Log("Alpha = " + a);
        if (a > 1)
            a = 1;
        foreach (Transform fd in go.transform)
        {
            Color newC = Color.white;
            if (fd.GetComponent<TextMesh>())
            {
                newC = fd.GetComponent<TextMesh>().color;
                newC.a = a;
                fd.GetComponent<TextMesh>().color = newC;
            }
            else
            {
                newC = fd.GetComponent<Renderer>().material.color;
                newC.a = a*0.137f;
                fd.GetComponent<Renderer>().material.color = newC;
            }
        }
    }

    /// <summary>
    /// Each frame it moves a fraction deltaTime × speed of the way toward a point 10 units along
    /// angle, while the duration is measured in unscaled time.
    /// </summary>
    IEnumerator DriftCo(GameObject go, float angle, float speed, float time)
    {
        float startTime = Time.unscaledTime;
        while (Time.unscaledTime - startTime < time)
        {
            Vector3 dirVector = new Vector3(go.transform.position.x + Mathf.Cos(angle*Mathf.Deg2Rad)*10, go.transform.position.y + Mathf.Sin(angle * Mathf.Deg2Rad) * 10, go.transform.position.z);
            go.transform.position = Vector3.Lerp(go.transform.position, dirVector, Time.deltaTime * speed);
            yield return null;
        }
    }

    /// <summary>
    /// Starts at newColor and blends linearly back to the original over decayTime. The blended
    /// colours have alpha 1, and the original colour, alpha included, is restored at the end.
    /// </summary>
    IEnumerator ColorBounceCo(TextMesh go, Color newColor, float decayTime)
    {
        Color defColor = go.color;
        go.color = newColor;
        float startTime = Time.unscaledTime;
        while (Time.unscaledTime - startTime < decayTime)
        {
            float p = (Time.unscaledTime - startTime) / decayTime;
            float r = defColor.r * p + newColor.r * (1 - p);
            float g = defColor.g * p + newColor.g * (1 - p);
            float b = defColor.b * p + newColor.b * (1 - p);
            go.color = new Color(r,g,b);
            yield return null;
        }
        go.color = defColor;
    }

    /// <summary>
    /// Scales up from 1 to maxSize, down to minSize, then resets to scale 1, all at speed per
    /// unscaled second.
    /// </summary>
    IEnumerator GrowShrinkCo(GameObject go, float minSize, float maxSize, float speed)
    {
        float curSize = 1; 
        while (curSize < maxSize)
        {
            go.transform.localScale = Vector3.one * curSize;
            curSize += (Time.unscaledDeltaTime) * speed;
            yield return null;
        }
        curSize = maxSize;
        while (curSize > minSize)
        {
            go.transform.localScale = Vector3.one * curSize;
            curSize -= (Time.unscaledDeltaTime) * speed;
            yield return null;
        }
        go.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Returns grid coordinates with x holding the row and y the column. World (0,0) gives row 20,
    /// column 36, the middle of the 41×72 grid.
    /// </summary>
    public Vector2 world2Grid(Vector2 pos)
    {
        return new Vector2(){ x = Mathf.RoundToInt((-pos.y+5)*4), y = Mathf.RoundToInt((pos.x+9)*4)};
    }

    public void beginClockwork()
    {
        StartCoroutine(clockworkGrid());
    }

    /// <summary>
    /// Maps a direction offset back into 0–3. Called with d + 2 it gives the opposite direction:
    /// 0→2, 1→3, 2→0, 3→1.
    /// </summary>
    int inRange(int i)
    {
        if (i < 0) i += 2;
        if (i < 0)
            i = -i;
        if (i > 3)
            i %= 4;
        return i;
    }

    /// <summary>
    /// Planning node for one grid cell. Directions are 0 up, 1 right, 2 down and 3 left, and
    /// options[d] says whether a neighbour exists that way. moveFrom means the cell can still send
    /// its effect, and moveTo means it can still receive one. moveDir is the outgoing direction,
    /// where 4 means jump to point, and moveFDir is the direction the incoming effect arrives from;
    /// -1 means unset.
    /// </summary>
    class clockGrid
    {
        public Effect e, nexte;
        public int x, y;
        public bool moveTo;
        public bool moveFrom;
        public int moveDir;
        public int moveFDir;
        public iv2 point;
        public bool[] options;
        public clockGrid(int xx, int yy)
        {
            x = xx; y = yy; 
            e = null; nexte = null;
            moveTo = true;moveFrom = true;
            moveDir = -1; moveFDir = -1;
            options = new bool[] { true, true, true, true };
            point = new iv2(x, y, true);
        }

        /// <summary>
        /// Re-evaluates the receiving or sending availability of every existing neighbour after
        /// this cell changed.
        /// </summary>
        public void upNeighbors(bool to, clockGrid[,] m)
        {
            if (to)
            {
                if (options[0])//is top open?
                    m[y - 1, x].upMoveTo(m);
                if (options[1])//is right open?
                    m[y, x + 1].upMoveTo(m);
                if (options[2])//is bottom open?
                    m[y + 1, x].upMoveTo(m);
                if (options[3])//is left open?
                    m[y, x - 1].upMoveTo(m);
            }
            else
            {
                if (options[0])//is top open?
                    m[y - 1, x].upMoveFrom(m);
                if (options[1])//is right open?
                    m[y, x + 1].upMoveFrom(m);
                if (options[2])//is bottom open?
                    m[y + 1, x].upMoveFrom(m);
                if (options[3])//is left open?
                    m[y, x - 1].upMoveFrom(m);
            }
        }

        /// <summary>
        /// The matrix is indexed [row, column], so y comes first. A cell with no planned move
        /// returns itself.
        /// </summary>
        public clockGrid getTo(clockGrid[,] m)
        {
            if (moveDir == 0)
                return m[y - 1, x];
            else if (moveDir == 1)
                return m[y, x + 1];
            else if (moveDir == 2)
                return m[y + 1, x];
            else if (moveDir == 3)
                return m[y, x - 1];
            else if (moveDir == 4)
                return m[point.y, point.x];
            return this;
        }

        public Vector2 pos()
        {
            return new Vector2(-9 + x * 0.25f, 5 - y * 0.25f);
        }

        /// <summary>
        /// Clears moveTo when no existing neighbour still has moveTo set.
        /// </summary>
        public void upMoveTo(clockGrid[,] m)
        {
            int c = 0;
            if (options[0] && m[y - 1, x].moveTo)
                c++;
            if (options[1] && m[y, x + 1].moveTo)
                c++;
            if (options[2] && m[y + 1, x].moveTo)
                c++;
            if (options[3] && m[y, x - 1].moveTo)
                c++;
            if (c == 0)
                moveTo = false;
        }

        public void upMoveFrom(clockGrid[,] m)
        {
            int c = 0;
            if (options[0] && m[y - 1, x].moveFrom)
                c++;
            if (options[1] && m[y, x + 1].moveFrom)
                c++;
            if (options[2] && m[y + 1, x].moveFrom)
                c++;
            if (options[3] && m[y, x - 1].moveFrom)
                c++;
            if (c == 0)
                moveFrom = false;
        }

        public void reset()
        {
            moveDir = -1; moveFDir = -1; moveFrom = true; moveTo = true;
        }
    }
    /// <summary>
    /// Column x, row y. forwards selects whether calcMoveSpot plans an outgoing move from the cell
    /// or looks for a sender into it.
    /// </summary>
    struct iv2
    {
        public int x, y; public bool forwards;
        public iv2(int a, int b, bool f)
        {
            x = a; y = b; forwards = f;
        }
    }

    /// <summary>
    /// Only runs if the grid is ready, and clears fillG so ripples and other grid lighting stay off
    /// while the cells are being moved. It builds one node per cell with the edge directions
    /// disabled, then loops while bosses remain. Moves are executed when beat goes from 3 to 0;
    /// otherwise a new plan is computed whenever cell [0,0] has no planned move, which is the state
    /// clockworkMove resets every node to. Once no bosses remain, the grid fades back out and fillG
    /// is restored.
    /// </summary>
    IEnumerator clockworkGrid()
    {
        if (!fillG)
            yield break;
        fillG = false;
        yield return null;
        //move in beginning effects
        clockworkGridIn();

        //make 2d array of "gridMove" element classes
        //setup "move options" for each grid spot based on nearby edges
        clockGrid[,] gridMoves = new clockGrid[Grid.Length, Grid[0].Length];
        for (int i = 0; i < Grid.Length; i++)
        {
            for (int j = 0; j < Grid[0].Length; j++)
            {
                gridMoves[i, j] = new clockGrid(j, i);
                gridMoves[i, j].e = Grid[i][j];
                if (i == 0)
                    gridMoves[i, j].options[0] = false;
                if (i == Grid.Length - 1)
                    gridMoves[i, j].options[2] = false;
                if (j == 0)
                    gridMoves[i, j].options[3] = false;
                if (j == Grid[0].Length - 1)
                    gridMoves[i, j].options[1] = false;
            }
        }

        //while a boss is alive
        //use beat 3/0 for move start end
        yield return new WaitForSeconds(1);
        int lastBeat = beat;
        while (dm.wm.bossCount > 0)
        {
            if (beat == 0 && lastBeat == 3)
                clockworkMove(gridMoves);
            else if (gridMoves[0, 0].moveDir == -1)
                yield return StartCoroutine(calcGridMoves(gridMoves));
            lastBeat = beat;
            yield return null;
        }

        clockworkGridOut();

        fillG = true;
    }

    void clockworkGridIn()
    {
        for (int i = 0; i < Grid.Length; i++)
        {
            for (int j = 0; j < Grid[i].Length; j++)
            {
                // Alpha rises at a random 0.5–0.75 per second up to 0.75. Random.Range with two
                // ints returns 1 through 8, which becomes the UV index.
                Grid[i][j].setAlpha(0, UnityEngine.Random.value * 0.25f + 0.5f, 0, 0.75f);
                Grid[i][j].setSize(0.1f, 0);
                Grid[i][j].setTex(MaterialManager.mm.getUV(Mathf.RoundToInt(UnityEngine.Random.Range(1,9)), false));
            }
        }
    }

    /// <summary>
    /// Snaps every cell back to its home position, fades it from 0.75 over one second and shrinks
    /// it at 0.8 per second.
    /// </summary>
    void clockworkGridOut()
    {
        for (int i = 0; i < Grid.Length; i++)
        {
            for (int j = 0; j < Grid[i].Length; j++)
            {
                Grid[i][j].setLinear(Vector2.zero, Vector2.zero);
                Grid[i][j].myPos = new Vector2(-9 + 0.25f * j, 5 - i * 0.25f);
                Grid[i][j].setAlpha(0.75f, -0.75f, 0, 0.75f);
                Grid[i][j].setSize(0.1f, -0.8f);
            }
        }
    }

    /// <summary>
    /// First commits the previous move by making each arrival the cell's current effect. Then every
    /// cell with a planned move tweens its effect to its destination over three times 60/dm.bpm and
    /// records it as that destination's next effect. Every cell is reset so a fresh plan can be
    /// made.
    /// </summary>
    void clockworkMove(clockGrid[,] m)
    {
        //set every active nexte to current e, nullify nexte
        for (int i = 0; i < Grid.Length; i++)
            for (int j = 0; j < Grid[i].Length; j++)
                if (m[i, j].nexte != null)
                {
                    m[i, j].e = m[i, j].nexte;
                    m[i, j].nexte = null;
                }

        //set every nexte to the node's assigned node.e or get assigned node's e
        for (int i = 0; i < Grid.Length; i++)
        {
            for (int j = 0; j < Grid[i].Length; j++)
            {
                if (m[i, j].moveDir < 0)
                {
                    m[i, j].reset();
                    continue;
                }

                clockGrid dest = m[i, j].getTo(m);

                m[i, j].e.moveTo(dest.pos(), 3 * (60 / dm.bpm));
                dest.nexte = m[i, j].e;

                m[i, j].reset();
            }
        }
    }

    /// <summary>
    /// Stops every grid cell's linear motion.
    /// </summary>
    void clockworkStop()
    {
        for (int i = 0; i < Grid.Length; i++)
        {
            for (int j = 0; j < Grid[i].Length; j++)
            {
                Grid[i][j].setLinear(Vector2.zero, Vector2.zero);
            }
        }
    }

    /// <summary>
    /// First phase: from each untouched cell that can both send and receive, it builds a chain
    /// backward. A neighbour that can still send is chosen to move into the cell, and the search
    /// continues from that neighbour while it can still receive, driven by the queue. Second phase:
    /// each cell that sends but receives nothing is paired with a random cell that receives but
    /// sends nothing. That cell is given move 4 to jump into the vacated spot, so every vacated
    /// cell gets an incoming effect.
    /// </summary>
    IEnumerator calcGridMoves(clockGrid[,] m)
    {
        List<int> opts = new List<int>();

        //loop through grid and get every open from spot that leads to wide open dest spot
        Queue<iv2> pathQueue = new Queue<iv2>();
        for (int i = 0; i < Grid.Length; i++)
            for (int j = 0; j < Grid[0].Length; j++)
                if (m[i, j].moveDir == -1 && m[i, j].moveTo && m[i, j].moveFrom)
                {
                    pathQueue.Enqueue(new iv2(j, i, false)); //opposite dir of flow bc it'll b backtracking
                    calcMoveSpot(j, i, m, true, opts, pathQueue);

                    while (pathQueue.Count > 0)//update wide-open paths neighbors, if this set any to a fresh wide open fr/to, add to queue until queue is clear
                    {
                        iv2 curPt = pathQueue.Dequeue();
                        calcMoveSpot(curPt.x, curPt.y, m, curPt.forwards, opts, pathQueue);
                    }
                }
        yield return null;

        //get every forwards that isn't an open from and every from that isn't an open to
        List<iv2> needsReplace = new List<iv2>();
        List<iv2> needsMove = new List<iv2>();
        for (int i = 0; i < Grid.Length; i++)
        {
            for (int j = 0; j < Grid[0].Length; j++)
            {
                if (m[i, j].moveDir >= 0 && m[i, j].moveFDir < 0)
                    needsReplace.Add(new iv2(j, i, true)); //lacking incoming mover
                else if (m[i, j].moveDir < 0 && m[i, j].moveFDir >= 0)
                    needsMove.Add(new iv2(j, i, true)); //lacking outgoing point
            }
        }

        //randomly assign replacers to needsMovers and get from-points from the movers
        for (int i = 0; i < needsReplace.Count; i++)
        {
            // Rounding value × (n - 1) favours middle indices: for three candidates the odds are
            // 25%, 50% and 25%.
            int ind = Mathf.RoundToInt(UnityEngine.Random.value * (needsMove.Count - 1));
            iv2 backup = needsMove[ind];
            iv2 rep = needsReplace[i];
            needsMove.RemoveAt(ind);
            m[rep.y, rep.x].moveTo = false;
            m[backup.y, backup.x].point = new iv2(rep.x,rep.y,true);
            m[backup.y, backup.x].moveDir = 4;
            m[backup.y, backup.x].moveFrom = false;
        }
    }

    /// <summary>
    /// forwards plans a move out of cell (x,y) into a neighbour that can still receive; otherwise
    /// it plans a move into the cell from a neighbour that can still send. Each choice marks both
    /// cells, refreshes their neighbours and queues the far cell if it can continue the chain.
    /// Example: choosing direction 1 (right) gives the right neighbour moveFDir 3, because its
    /// incoming effect comes from the left.
    /// </summary>
    void calcMoveSpot(int x, int y, clockGrid[,] m, bool forwards, List<int> opts, Queue<iv2> q)
    {
        clockGrid c = m[y, x];
        opts.Clear();
        if (forwards)
        {
            if (!c.moveFrom)
                return;
            if (c.options[0] && m[y - 1, x].moveTo)
                opts.Add(0);
            if (c.options[1] && m[y, x + 1].moveTo)
                opts.Add(1);
            if (c.options[2] && m[y + 1, x].moveTo)
                opts.Add(2);
            if (c.options[3] && m[y, x - 1].moveTo)
                opts.Add(3);
            if (opts.Count == 0)
                return;
            int i = opts[Mathf.RoundToInt(UnityEngine.Random.value * (opts.Count - 1))];//pick a dir
            c.moveFrom = false; c.moveDir = i;//set center as open

            c.upNeighbors(false, m);

            clockGrid opened;

            if (i == 0)
                opened = m[y - 1, x];
            else if (i == 1)
                opened = m[y, x + 1];
            else if (i == 2)
                opened = m[y + 1, x];
            else
                opened = m[y, x - 1];

            opened.moveTo = false;
            opened.moveFDir = inRange(i + 2);
            opened.upNeighbors(true, m);

            if (opened.moveFrom)
                q.Enqueue(new iv2(opened.x,opened.y,true));
        }
        else
        {
            if (!c.moveTo)
                return;
            if (c.options[0] && m[y - 1, x].moveFrom)
                opts.Add(0);
            if (c.options[1] && m[y, x + 1].moveFrom)
                opts.Add(1);
            if (c.options[2] && m[y + 1, x].moveFrom)
                opts.Add(2);
            if (c.options[3] && m[y, x - 1].moveFrom)
                opts.Add(3);
            if (opts.Count == 0)
                return;
            int i = opts[Mathf.RoundToInt(UnityEngine.Random.value * (opts.Count - 1))];//pick a dir
            c.moveTo = false; c.moveFDir = i;//set center as pointed-to

            c.upNeighbors(true, m);

            clockGrid opened;

            if (i == 0)
                opened = m[y - 1, x];
            else if (i == 1)
                opened = m[y, x + 1];
            else if (i == 2)
                opened = m[y + 1, x];
            else
                opened = m[y, x - 1];

            opened.moveFrom = false;
            // The sender's moveDir is the opposite of i, so it points back at cell c.
            opened.moveDir = inRange(i + 2);
            opened.upNeighbors(false, m);

            if (opened.moveTo)
                q.Enqueue(new iv2(opened.x, opened.y, false));
        }
    }

    /// <summary>
    /// Column and row steps with wraparound: gleft(0) is 71 and gup(0) is 40.
    /// </summary>
    int gleft(int x)
    {
        x--;
        if (x < 0)
            x = Grid[0].Length - 1;
        return x;
    }
    int gright(int x)
    {
        x++;
        if (x >= Grid[0].Length)
            x = 0;
        return x;
    }
    int gup(int y)
    {
        y--;
        if (y < 0)
            y = Grid.Length - 1;
        return y;
    }
    int gdown(int y)
    {
        y++;
        if (y >= Grid.Length)
            y = 0;
        return y;
    }

    /// <summary>
    /// Lights every cell within dist rows and columns of the point. The delay is distance × lag,
    /// and the intensity falls linearly to zero at distance dist. Example: with dist 8 and alpha
    /// 0.2, a cell at distance 4 gets 0.1 after 4 × lag.
    /// </summary>
    public void ripple(Vector2 pt, float dist, float lag, float fade, float alpha)
    {
        if (!fillG || ignoreGrid)
            return;
        pt = world2Grid(pt);
        for (int i = 0; i < Grid.Length; i++)
        {
            for (int j = 0; j < Grid[0].Length; j++)
            {
                if (Mathf.Abs(i - pt.x) > dist || Mathf.Abs(j - pt.y) > dist)
                    continue;
                float time = Mathf.Sqrt((i - pt.x) * (i - pt.x) + (j - pt.y) * (j - pt.y));
                Grid[i][j].lightIn(alpha - alpha * (time / dist), dm.getGridCol(true), time * lag, fade);
            }
        }
    }

    public void fillRipple(Vector2 pt, float dist, float lag, float fade, float alpha)
    {
        if (!fillG || ignoreGrid)
            return;
        pt = world2Grid(pt);
        Vector2 col = dm.getGridCol(false); //we are ignoring charge colors here
        for (int i = 0; i < Grid.Length; i++)
        {
            for (int j = 0; j < Grid[0].Length; j++)
            {
                if (Mathf.Abs(i - pt.x) > dist || Mathf.Abs(j - pt.y) > dist)
                    continue;
                float time = Mathf.Sqrt((i - pt.x) * (i - pt.x) + (j - pt.y) * (j - pt.y));
                // The falloff is 1.3 times steeper than in ripple, so intensity reaches zero at
                // about dist / 1.3, which is 6.15 for dist 8.
                Grid[i][j].lightIn(alpha - alpha * (time / dist)*1.3f, col, time * lag, fade);
            }
        }
    }

    public void fillRippleO(Vector2 pt, float dist, float lag, float fade, float alpha)
    {
        if (!fillG || ignoreGrid)
            return;
        pt = world2Grid(pt);
        Vector2 col = dm.getGridCol(false); //we are ignoring charge colors here
        for (int i = 0; i < Grid.Length; i++)
        {
            for (int j = 0; j < Grid[0].Length; j++)
            {
                if (Mathf.Abs(i - pt.x) > dist || Mathf.Abs(j - pt.y) > dist)
                    continue;
                float time = Mathf.Sqrt((i - pt.x) * (i - pt.x) + (j - pt.y) * (j - pt.y));
                // Same layout as fillRipple, but lights cells through lightInO.
                Grid[i][j].lightInO(alpha - alpha * (time / dist) * 1.3f, col, time * lag, fade);
            }
        }
    }

    /// <summary>
    /// Lights the whole column and the whole row through the point. Each cell is delayed 0.003
    /// seconds per index from the top or left, and its fade time shrinks from 0.4 to at least 0.01.
    /// A line is skipped if the point falls outside it.
    /// </summary>
    public void shing(Vector2 pt)
    {
        if (!fillG || ignoreGrid)
            return;
        pt = world2Grid(pt);

        if (pt.y >= 0 && pt.y < Grid[0].Length)
        for (int i = 0; i < Grid.Length; i++)
        {
            float time = i * 0.003f;
            Grid[i][(int)pt.y].lightIn(0.5f, dm.getGridCol(false), time, Mathf.Max(0.4f-time,0.01f));
        }
        if (pt.x >= 0 && pt.x < Grid.Length)
        for (int j = 0; j < Grid[0].Length; j++)
        {
            float time = j * 0.003f;
            Grid[(int)pt.x][j].lightIn(0.5f, dm.getGridCol(false), time, Mathf.Max(0.4f - time, 0.01f));
        }
    }

    public void risingPillar(int p, float timeLag)
    {
        if (!fillG || ignoreGrid)
            return;
        for (int i = 0; i < Grid.Length; i++)
        {
            float time = i * 0.003f;
            // Starts at the bottom row, so the light climbs the column.
            Grid[Grid.Length-i-1][p].lightIn(0.5f, dm.getGridCol(true), time+timeLag, Mathf.Max(0.4f - time, 0.05f));
        }
    }

    public void row(int p, float timeLag, bool goingR)
    {
        if (!fillG||p<0||p>=Grid.Length || ignoreGrid)
            return;
        int end = Grid[p].Length - 1;
        for (int i = 0; i < Grid[p].Length; i++)
        {
            float time = i * 0.003f;
            // goingR runs the sweep left to right; otherwise it runs from the last column back.
            Grid[p][goingR ? i : end-i].lightIn(0.5f, dm.getGridCol(true), time + timeLag, Mathf.Max(0.4f - time, 0.05f));
        }
    }

    public void levelUp()
    {
        if (!fillG || ignoreGrid)
            return;
        // Ten random columns rise with random delays of up to 0.5 seconds. RoundToInt of value ×
        // 71 makes the two edge columns half as likely as the rest.
        for (int i = 0; i < 10; i++)
            risingPillar(Mathf.RoundToInt(UnityEngine.Random.value * (Grid[0].Length-1)), UnityEngine.Random.value * 0.5f);
    }

    public void dissolve()
    {
        if (!fillG || ignoreGrid)
            return;
        // Every cell flashes with strength 0.3 + 0.08 × difficulty for 0.2–0.5 seconds.
        float mag = 0.3f + dm.difficulty * 0.08f;
        for (int i = 0; i < Grid.Length; i++)
            for (int j = 0; j < Grid[0].Length; j++)
                Grid[i][j].light(mag, dm.getGridCol(true), UnityEngine.Random.value * 0.3f+0.2f);
    }

    public void menuBeat()
    {
        if (!fillG)
            return;
        if (dm.menu.kickstart)
            dm.difficulty = 3;
        if (dm.menu.kickstart)
            dm.difficulty = Mathf.RoundToInt(UnityEngine.Random.value * 5);
        if (dm.flashCol)
        {
            // The flash chance per cell is 1 - chance; at difToFlash 4, about 30% of cells flash
            // with a random strength up to 0.5. Every cell is also retextured with the menu colour
            // for that level.
            float chance = 0.8f - (dm.difToFlash) * 0.025f;
            float mag = 0.3f + (dm.difToFlash) * 0.05f; //flat 0.3 to 0.8
            for (int i = 0; i < Grid.Length; i++)
                for (int j = 0; j < Grid[0].Length; j++)
                {
                    if (UnityEngine.Random.value > chance)
                        Grid[i][j].light(UnityEngine.Random.value * mag, dm.getGridCol(true), UnityEngine.Random.value * 0.4f + 0.1f);
                    Grid[i][j].setTex(dm.menu.gridCols[dm.difToFlash]);
                }
        }
        else
        {
            float chance = 0.8f - (dm.difficulty) * 0.025f;
            float mag = 0.3f + (dm.difficulty) * 0.05f; //flat 0.3 to 0.8
            for (int i = 0; i < Grid.Length; i++)
                for (int j = 0; j < Grid[0].Length; j++)
                {
                    if (UnityEngine.Random.value > chance)
                        Grid[i][j].light(UnityEngine.Random.value * mag, dm.getGridCol(true), UnityEngine.Random.value * 0.4f + 0.1f);
                    Grid[i][j].setTex(dm.menu.gridCols[dm.difficulty]);
                }
        }
    }

    public void clearGrid()
    {
        if (!fillG)
            return;
        // Sets every cell's alpha and its rate of change to zero.
        for (int i = 0; i < Grid.Length; i++)
            for (int j = 0; j < Grid[0].Length; j++)
                Grid[i][j].setAlpha(0,0);
    }

    /// <summary>
    /// The centre cell is lit with a fixed 0.01 and the full maxA. Its eight neighbours get 0.01 ×
    /// dif and half of maxA. Example: difficulty 2 for a non-friend gives maxA 0.32 at the centre
    /// and 0.16 around it.
    /// </summary>
    public void trail(Vector2 pt, float dif, bool friend)
    {
        if (!fillG || ignoreGrid)
            return;
        pt = world2Grid(pt);
        int X = Mathf.RoundToInt(pt.x); int Y = Mathf.RoundToInt(pt.y);
        float time = 0.01f * dif;
        float maxA = 0.1f + (dm.difficulty * 0.06f) + (friend ? 0 : 0.1f);
        gh.addTrail(X,Y,time,maxA,friend);
        trailHelper(X, Y, 0.01f, maxA, friend);
        maxA *= 0.5f;
        trailHelper(X + 1, Y, time, maxA, friend);
        trailHelper(X + 1, Y + 1, time, maxA, friend);
        trailHelper(X + 1, Y - 1, time, maxA, friend);
        trailHelper(X - 1, Y, time, maxA, friend);
        trailHelper(X - 1, Y + 1, time, maxA, friend);
        trailHelper(X - 1, Y - 1, time, maxA, friend);
        trailHelper(X, Y + 1, time, maxA, friend);
        trailHelper(X, Y - 1, time, maxA, friend);
    }

    public void trailHelper(int i, int j, float a, float maxA, bool friend)
    {
        // Cells outside the grid are ignored, and the value is scaled randomly to between 25% and
        // 100% of a.
        if (i >= Grid.Length || i < 0 || j < 0||j >= Grid[i].Length)
            return;
        Grid[i][j].light(a * (UnityEngine.Random.value * 0.75f + 0.25f), dm.getGridCol(friend), 1, maxA);
    }

    //warn the player the boss is here
    public void warning()
    {
        //exclamate on middle 3
        exclamation(16, 0);
        exclamation(36, 1);
        exclamation(56, 2);
    }

    public void exclamation(int c, float timeOff)
    {
        if (!fillG)
            return;
    }

    /// <summary>
    /// Calls dm.bossWarning after t seconds.
    /// </summary>
    IEnumerator bossWarnIn(float t)
    {
        yield return new WaitForSeconds(t);
        dm.bossWarning();
    }
}
