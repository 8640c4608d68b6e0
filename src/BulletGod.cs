/*
 * Runs a fixed pool of bullets and lasers. Start builds the pools and two dynamic meshes, and
 * hands their vertex and uv arrays to the bullets' trails. Each Update splits the active bullets
 * across four thread-pool work items that call fixedUp, then spins until every item reports done.
 * After that it uploads the vertex arrays and applies the queued removals and friendly
 * conversions. Collision uses two structures: a quad tree rebuilt with one side's bullets at a
 * time, and CollisionMaster's grid cells. CreateBullet pairs bullets with the coroutine, mover and
 * explode methods below.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

/// <summary>
/// Owns every Bullet and Laser instance. Bullets are referred to everywhere by their index in
/// bullets, which Start also stores as Bullet.id.
/// </summary>
public class BulletGod : MonoBehaviour {

    public DungeonMaster dm;
    public SpawnGod sgod;
    public EnemyGod egod;
    public CollisionMaster cm;

    public Transform bulletFab;
    public Transform laserFab;
    public Transform container;
    /// <summary>
    /// Holds only one side's bullets at a time: whichever of quadFriendlies or quadEvils ran last.
    /// The hitTest overloads answer against that side.
    /// </summary>
    private QuadTree tree;
    public int layer;

    /// <summary>
    /// The pool is fixed and its slots are reused. Slots 1024–2047 draw through mesh m, and slots
    /// 0–1023 draw through m2.
    /// </summary>
    private Bullet[] bullets;
    /// <summary>
    /// Ids of hostile bullets in play. shoot adds to it and clearFated removes from it.
    /// </summary>
    private List<int> activeE;
    private List<int> activeP;
    /// <summary>
    /// Ids queued for removal by deactivate. clearFated drains it after the worker updates finish,
    /// so the active lists are not shortened while workers index them.
    /// </summary>
    private List<int> fated;
    /// <summary>
    /// Ids queued to move from activeE to activeP. clearFated applies them after the removals.
    /// </summary>
    private List<int> switchin;

    private Laser[] lasers;

    /// <summary>
    /// One done flag per worker slice. partialUp writes it under boolLock, and waitForBulletUpdates
    /// polls it.
    /// </summary>
    private bool[] updateFinished;

    private int nextLaser;
    private int nextBullet;

    private Vector2 screen;
    /// <summary>
    /// Lock taken when adding to fated and switchin.
    /// </summary>
    private Object locker;
    /// <summary>
    /// Lock for updateFinished.
    /// </summary>
    private object boolLock;
    /// <summary>
    /// Scratch buffer that CollisionGrid.getGrids fills with cell indices for one bullet. Its
    /// capacity, 4 * 265, is the bound logged in newCollide.
    /// </summary>
    private int[] gridsToCheck;

    //mesh stuff
    public MeshFilter mf;
    Mesh m;
    /// <summary>
    /// Vertex buffer for mesh m: 44 vertices per bullet for slots 1024–2047, since 2048 * 22 = 1024
    /// * 44. Each trail in that half receives this array and tex.
    /// </summary>
    public Vector3[] points;
    public Vector2[] tex;
    Vector3[] normals;
    List<int> tris;
    public MeshFilter mf2;
    Mesh m2;
    /// <summary>
    /// Same layout as points, for slots 0–1023 drawn through m2.
    /// </summary>
    public Vector3[] points2;
    public Vector2[] tex2;
    Vector3[] normals2;
    List<int> tris2;

    //Bullet stuffs
    public float baseSize;

    /// <summary>
    /// Wraps an angle in degrees into [-180, 180] by whole turns. For example, 190 gives -170 and
    /// 540 gives 180.
    /// </summary>
    public static float fixAngle(float a) {
        while (a > 180) {
            a -= 360;
        }
        while (a < -180) {
            a += 360;
        }
        return a;
    }

    // Use this for initialization
    void Start() {
        layer = -7;
        locker = new Object();
        boolLock = new object();
        gridsToCheck = new int[4 * 265];

        bullets = new Bullet[2048];
        lasers = new Laser[20];
        activeE = new List<int>();
        activeP = new List<int>();
        fated = new List<int>();
        switchin = new List<int>();

        // Parking position far off screen for idle bullets and lasers. deactivate and clearFated
        // park bullets at the same coordinates.
        Vector2 defVector = new Vector2(-9999, -9999);

        //mesh stuff
        m = new Mesh();
        m2 = new Mesh();
        // Marks both meshes as frequently updated, since updateMesh re-uploads every vertex each
        // frame.
        m.MarkDynamic();
        m2.MarkDynamic();
        points = new Vector3[bullets.Length * 22];
        normals = new Vector3[bullets.Length * 22];
        tex = new Vector2[bullets.Length * 22];
        m.vertices = points;
        m.normals = normals;
        m.uv = tex;
        tris = new List<int>();
        points2 = new Vector3[bullets.Length * 22];
        normals2 = new Vector3[bullets.Length * 22];
        tex2 = new Vector2[bullets.Length * 22];
        m2.vertices = points2;
        m2.normals = normals2;
        m2.uv = tex2;
        tris2 = new List<int>();

        //bullets
        baseSize = 0.05f;
        // Upper half of the pool. Each bullet owns 44 consecutive vertices starting at (k - 1024)
        // * 44. Vertices 0–3 form a quad of two triangles, and vertices 4–43 are 20 pairs used by
        // the trail, whose btrail.id points at the first of them.
        for (int k = bullets.Length - 1; k >= bullets.Length / 2; k--) {
            bullets[k] = Instantiate(bulletFab).GetComponent<Bullet>();
            bullets[k].bgod = this;
            bullets[k].init();
            bullets[k].id = k;
            bullets[k].btrail.id = (k - 1024) * 44 + 4;
            bullets[k].btrail.points = points;
            bullets[k].btrail.tex = tex;
            bullets[k].reset();
            bullets[k].deactivate();
            bullets[k].transform.parent = container;
            bullets[k].transform.position = defVector;
            tris.Add((k - 1024) * 44);
            tris.Add((k - 1024) * 44 + 1);
            tris.Add((k - 1024) * 44 + 2);

            tris.Add((k - 1024) * 44);
            tris.Add((k - 1024) * 44 + 2);
            tris.Add((k - 1024) * 44 + 3);
            // For each even i from 4 to 40, the pair (i, i+1) is joined to (i+2, i+3) by two
            // triangles. At i = 42 the last pair is joined back to (4, 5), closing the strip into
            // a loop. For k = 1024 the base is 0, the first strip triangles are (4,5,6) and
            // (5,7,6), and the closing ones are (42,43,4) and (43,5,4).
            for (int i = 0; i < 44; i++) {
                normals[(k - 1024) * 44 + i] = Vector3.forward;
                if (i >= 4 && i % 2 == 0) {
                    if (i >= 42) {
                        tris.Add((k - 1024) * 44 + i);
                        tris.Add((k - 1024) * 44 + i + 1);
                        tris.Add((k - 1024) * 44 + 4);

                        tris.Add((k - 1024) * 44 + i + 1);
                        tris.Add((k - 1024) * 44 + 5);
                        tris.Add((k - 1024) * 44 + 4);
                    } else {
                        tris.Add((k - 1024) * 44 + i);
                        tris.Add((k - 1024) * 44 + i + 1);
                        tris.Add((k - 1024) * 44 + i + 2);

                        tris.Add((k - 1024) * 44 + i + 1);
                        tris.Add((k - 1024) * 44 + i + 3);
                        tris.Add((k - 1024) * 44 + i + 2);
                    }
                }
            }
        }
        // Lower half, same as the loop above but with base k * 44 and the second set of buffers.
        // Each mesh therefore indexes its 1024 bullets from vertex 0.
        for (int k = bullets.Length / 2 - 1; k >= 0; k--) {
            bullets[k] = Instantiate(bulletFab).GetComponent<Bullet>();
            bullets[k].bgod = this;
            bullets[k].init();
            bullets[k].id = k;
            bullets[k].btrail.id = (k) * 44 + 4;
            bullets[k].btrail.points = points2;
            bullets[k].btrail.tex = tex2;
            bullets[k].reset();
            bullets[k].deactivate();
            bullets[k].transform.parent = container;
            bullets[k].transform.position = defVector;
            tris2.Add((k) * 44);
            tris2.Add((k) * 44 + 1);
            tris2.Add((k) * 44 + 2);

            tris2.Add((k) * 44);
            tris2.Add((k) * 44 + 2);
            tris2.Add((k) * 44 + 3);
            for (int i = 0; i < 44; i++) {
                normals2[(k) * 44 + i] = Vector3.forward;
                if (i >= 4 && i % 2 == 0) {
                    if (i >= 42) {
                        tris2.Add((k) * 44 + i);
                        tris2.Add((k) * 44 + i + 1);
                        tris2.Add((k) * 44 + 4);

                        tris2.Add((k) * 44 + i + 1);
                        tris2.Add((k) * 44 + 5);
                        tris2.Add((k) * 44 + 4);
                    } else {
                        tris2.Add((k) * 44 + i);
                        tris2.Add((k) * 44 + i + 1);
                        tris2.Add((k) * 44 + i + 2);

                        tris2.Add((k) * 44 + i + 1);
                        tris2.Add((k) * 44 + i + 3);
                        tris2.Add((k) * 44 + i + 2);
                    }
                }
            }
        }
        // Vertices are uploaded before the triangle list, so every index refers to an existing
        // vertex. The index lists are cleared afterwards because triangles are not assigned again;
        // later frames rewrite only vertices and uvs.
        updateMesh();
        m.normals = normals;
        m.triangles = tris.ToArray();
        m2.normals = normals2;
        m2.triangles = tris2.ToArray();
        mf.mesh = m;
        mf2.mesh = m2;
        tris.Clear();
        tris2.Clear();

        //lasers
        for (int i = 0; i < lasers.Length; i++) {
            lasers[i] = Instantiate(laserFab).GetComponent<Laser>();
            lasers[i].bgod = this;
            lasers[i].t.parent = container;
            lasers[i].t.position = defVector;
            lasers[i].reset();
        }

        // Bottom-left of the view at depth 10. The quad tree rect starts there and extends by
        // twice the negated corner. A corner at (-9, -5) gives a rect spanning -9..9 by -5..5.
        screen = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 10));
        if (tree == null) {
            tree = new QuadTree(0, new Rect(screen.x, screen.y, -screen.x * 2, -screen.y * 2));
        }
    }
    /// <summary>
    /// Mesh.vertices and Mesh.uv take copies, so trail writes into the arrays reach the meshes only
    /// when this runs.
    /// </summary>
    void updateMesh() {
        m.vertices = points;
        m.uv = tex;
        m2.vertices = points2;
        m2.uv = tex2;
    }

    /// <summary>
    /// Ends every active bullet with its normal explosion. It turns off unthreadedExplode and sets
    /// the explode handler to a BulletExplosion built from explodeNorm. With anim, bullets get 0.01
    /// s of lifetime left and hostile lasers are cleared. Without anim, lifeOver runs at once and
    /// lasers stay.
    /// </summary>
    public void clear(bool anim = false) {
        for (int i = activeP.Count - 1; i >= 0; i--) {
            bullets[activeP[i]].unthreadedExplode = false;
            bullets[activeP[i]].setExplode(new BulletExplosion(bullets[activeP[i]].explodeNorm));
            if (anim) {
                bullets[activeP[i]].lifeTime = 0.01f;
            } else {
                bullets[activeP[i]].lifeOver();
            }
        }
        for (int i = activeE.Count - 1; i >= 0; i--) {
            bullets[activeE[i]].unthreadedExplode = false;
            bullets[activeE[i]].setExplode(new BulletExplosion(bullets[activeE[i]].explodeNorm));
            if (anim) {
                bullets[activeE[i]].lifeTime = 0.01f;
            } else {
                bullets[activeE[i]].lifeOver();
            }
        }
        
        if (anim) {
            ClearLasers();
        }
    }

    /// <summary>
    /// Resets active hostile lasers only. Their coroutines are stopped first, so none keeps driving
    /// a laser after the reset.
    /// </summary>
    public void ClearLasers() {
        for (int i = 0; i < lasers.Length; i++) {
            if (lasers[i].active && !lasers[i].friendly) {
                lasers[i].StopAllCoroutines();
                lasers[i].reset();
            }
        }
    }

    /// <summary>
    /// Coroutine that waits time seconds and then calls clear. It runs only when started with
    /// StartCoroutine.
    /// </summary>
    public IEnumerator ClearIn(float time, bool anim = false) {
        yield return new WaitForSeconds(time);
        Debug.Log("cleared.");
        clear(anim);
    }

    /// <summary>
    /// Bullets from CreateBullet are not counted, because getBullet adds them to neither list.
    /// </summary>
    public int numActive() {
        return activeE.Count + activeP.Count;
    }

    /// <summary>
    /// Emits one GL texture coordinate per side before drawing that side. Friendlies use dm.bOffset
    /// shifted in x by cosBeat * 15 texture units. Hostiles use sinBeat and are offset one TexUnit
    /// in y.
    /// </summary>
    public void draw() {
        GL.TexCoord2(dm.bOffset.x + dm.cosBeat * DungeonMaster.TexUnit * 15, dm.bOffset.y);
        for (int j = 0; j < activeP.Count; j++) {
            bullets[activeP[j]].draw();
        }
        GL.TexCoord2(dm.bOffset.x + dm.sinBeat * DungeonMaster.TexUnit * 15, dm.bOffset.y + DungeonMaster.TexUnit);
        for (int j = 0; j < activeE.Count; j++) {
            bullets[activeE[j]].draw();
        }
    }

    /// <summary>
    /// Rebuilds the quad tree with friendly bullets only, creating it when null. A destroyOnHit
    /// bullet beyond |x| &gt; 11 or |y| &gt; 7.2 is deactivated instead of inserted.
    /// </summary>
    public void quadFriendlies() {
        if (tree == null) {
            tree = new QuadTree(0, new Rect(screen.x, screen.y, -screen.x * 2, -screen.y * 2));
        }
        tree.clear();

        for (int i = activeP.Count - 1; i >= 0; i--) {
            Bullet b = bullets[activeP[i]];
            if (b.destroyOnHit) {
                if (Mathf.Abs(b.globalPos.x) > 11 || Mathf.Abs(b.globalPos.y) > 7.2) {
                    deactivate(b);
                    continue;
                }
            }
            tree.insert(b);
        }
    }
    /// <summary>
    /// Same rebuild for hostile bullets, with the tighter cutoff |x| &gt; 9 or |y| &gt; 5.2. It
    /// discards whatever the tree held, so hit tests must follow the matching rebuild.
    /// </summary>
    public void quadEvils() {
        if (tree == null) {
            tree = new QuadTree(0, new Rect(screen.x, screen.y, -screen.x * 2, -screen.y * 2));
        }
        tree.clear();

        for (int i = activeE.Count - 1; i >= 0; i--) {
            Bullet b = bullets[activeE[i]];
            if (b.destroyOnHit) {
                if (Mathf.Abs(b.globalPos.x) > 9 || Mathf.Abs(b.globalPos.y) > 5.2) {
                    deactivate(b);
                    continue;
                }
            }
            tree.insert(b);
        }
    }

    /// <summary>
    /// Queues a bullet for conversion. clearFated later moves its id from activeE to activeP.
    /// </summary>
    public void toFriend(Bullet b) {
        lock (locker) {
            switchin.Add(b.id);
        }
    }
    /// <summary>
    /// Queues a bullet for removal. A live bullet (activated or model) without an explosion is
    /// parked and reset at once. With an explosion, the reset waits for clearFated so explode still
    /// sees its state. A bullet that is neither is expected to be queued already; if it is not, it
    /// is logged, parked, reset and queued.
    /// </summary>
    public void deactivate(Bullet b) {
        if (b.activated || b.model) {
            lock (locker) {
                fated.Add(b.id);
            }
        } else {
            if (!fated.Contains(b.id)) {
                Debug.Log("Bullet should already be fated, but isn't");
                b.globalPos = new Vector3(-9999, -9999, 0);
                b.reset();
                lock (locker) {
                    fated.Add(b.id);
                }
            }
            return;
        }
        if (!b.hasExplode) {
            b.globalPos = new Vector3(-9999, -9999, 0);
            b.reset();
        }
    }
    /// <summary>
    /// Each fated bullet with an explosion explodes first, then is parked and reset. It is removed
    /// from both lists (List.Remove does nothing for the list not holding it), hidden, its trail
    /// cleared, its coroutines stopped and its GameObject disabled.
    /// </summary>
    void clearFated() {
        for (int i = fated.Count - 1; i >= 0; i--) {
            Bullet b = bullets[fated[i]];
            if (b.hasExplode) {
                b.explode(b);
                b.globalPos = new Vector3(-9999, -9999, 0);
                b.reset();
            }
            activeP.Remove(b.id);
            activeE.Remove(b.id);
            b.setInvis();
            b.btrail.clearTrail();
            b.StopAllCoroutines();
            b.name = "inactiveBulletA";
            b.go.SetActive(false);
        }
        fated.Clear();
        for (int i = switchin.Count - 1; i >= 0; i--) {
            Bullet b = bullets[switchin[i]];
            activeP.Add(b.id);
            activeE.Remove(b.id);
        }
        switchin.Clear();
    }


    /// <summary>
    /// Takes the slot at nextBullet and copies the spawner's side, owner id and weapon onto it. The
    /// id joins the matching active list at once, so the next Update moves and collides the bullet.
    /// </summary>
    public Bullet shoot(Spawner s) {
        bullets[nextBullet].name = "_ActiveBullet";
        bullets[nextBullet].gameObject.SetActive(true);
        bullets[nextBullet].friendly = s.friendly;
        bullets[nextBullet].pID = s.e.pID;
        bullets[nextBullet].weaponID = s.e.weapT;
        bullets[nextBullet].spawn = s;
        if (s.friendly) {
            activeP.Add(nextBullet);
        } else {
            activeE.Add(nextBullet);
        }
        bullets[nextBullet].btrail.setFriend(s.friendly);
        int ret = nextBullet;
        setNext();
        return bullets[ret];
    }
    /// <summary>
    /// Same as the spawner overload but with only the side. pID, weaponID and spawn keep whatever
    /// the slot held.
    /// </summary>
    public Bullet shoot(bool friendly) {
        bullets[nextBullet].name = "_ActiveBullet";
        bullets[nextBullet].gameObject.SetActive(true);
        bullets[nextBullet].friendly = friendly;
        if (friendly) {
            activeP.Add(nextBullet);
        } else {
            activeE.Add(nextBullet);
        }
        bullets[nextBullet].btrail.setFriend(friendly);
        int ret = nextBullet;
        setNext();
        return bullets[ret];
    }
    /// <summary>
    /// Hands out a slot flagged model without adding it to any list, so Update and newCollide skip
    /// it. setNext and deactivate treat model slots as occupied.
    /// </summary>
    Bullet getBullet() {
        int ret = nextBullet;
        bullets[ret].gameObject.SetActive(true);
        bullets[ret].model = true;
        setNext();
        return bullets[ret];
    }
    /// <summary>
    /// Advances nextBullet round-robin to a slot that is neither activated nor model, wrapping at
    /// the end. For example, from 2047 it checks 0, then 1 if 0 is busy. The search stops after 40
    /// extra probes, leaving nextBullet on the slot reached.
    /// </summary>
    void setNext() {
        int last = nextBullet;
        if (last <= 0) {
            last = bullets.Length;
        }
        nextBullet++;
        if (nextBullet >= bullets.Length) {
            nextBullet = 0;
        }
        int j = 0;
        while (bullets[nextBullet].activated || bullets[nextBullet].model) {
            nextBullet++;
            j++;
            if (nextBullet >= bullets.Length) {
                nextBullet = 0;
            }
            if (j >= 40) {
                break;
            }
        }
    }

    /// <summary>
    /// Activates the laser at nextLaser, sets its GameObject layer to 14 when friendly or 12 when
    /// hostile, and advances the cursor.
    /// </summary>
    public Laser shootLaser(bool friendly) {
        int ret = nextLaser;
        lasers[ret].gameObject.SetActive(true);
        lasers[ret].friendly = friendly;
        if (friendly) {
            lasers[ret].go.layer = 14;
        } else {
            lasers[ret].go.layer = 12;
        }
        lasers[ret].name = "activeLaser";
        setNextL();
        return lasers[ret];
    }
    /// <summary>
    /// Same round-robin as setNext for lasers. Any laser whose GameObject is active in the
    /// hierarchy counts as busy, and the search stops after 10 extra probes.
    /// </summary>
    void setNextL() {
        int last = nextLaser;
        if (last <= 0) {
            last = lasers.Length;
        }
        nextLaser++;
        if (nextLaser >= lasers.Length) {
            nextLaser = 0;
        }
        int j = 0;
        while (lasers[nextLaser].gameObject.activeInHierarchy) {
            nextLaser++;
            j++;
            if (nextLaser >= lasers.Length) {
                nextLaser = 0;
            }
            if (j >= 10) {
                break;
            }
        }
    }

    /// <summary>
    /// Grid hits in the CollisionMaster cells each bullet covers: friendly bullets against enemy
    /// boxes, then hostile bullets against friendly boxes. Each hit calls getHitSingle on the box's
    /// entity with the bullet.
    /// </summary>
    public void newCollide() {
        Bullet b;
        //friendlies
        for (int i = activeP.Count - 1; i >= 0; i--) {
            // The index is checked against the current count, so a change in list size during hit
            // handling skips the index instead of throwing.
            if (i >= 0 && i < activeP.Count) {
                b = bullets[activeP[i]];
            } else {
                continue;
            }
            // A bullet whose friendly flag does not match its list is skipped on this side.
            if (!b.friendly) {
                continue;
            }
            int sqr = CollisionGrid.getGrids(b, gridsToCheck);
            for (int j = sqr - 1; j >= 0; j--) {
                if (cm.grid[gridsToCheck[j]].getEnNum() > 0) {
                    List<DHBox> en = cm.grid[gridsToCheck[j]].getEn();
                    for (int k = en.Count - 1; k >= 0; k--) {
                        DHBox d = en[k];
                        // Boxes whose entity is a model take no hits from friendly bullets.
                        if (d.e.model) {
                            continue;
                        }
                        if (b.hitTest(d)) {
                            d.e.getHitSingle(b);
                        }
                    }
                }
            }
        }
        //hostiles
        for (int i = activeE.Count - 1; i >= 0; i--)
        {
            if (i >= activeE.Count) {
                continue;
            }
            b = bullets[activeE[i]];
            if (b.friendly) {
                continue;
            }
            // getGrids returns how many cell indices it wrote into gridsToCheck. Counts above the
            // buffer size are logged.
            int sqr = CollisionGrid.getGrids(b, gridsToCheck);
            if (sqr > 4 * 265) {
                Debug.Log(sqr);
            }
            for (int j = sqr - 1; j >= 0; j--) {
                try {
                    if (cm.grid[gridsToCheck[j]].getFrNum() > 0) {
                        List<DHBox> en = cm.grid[gridsToCheck[j]].getFr();
                        for (int k = en.Count - 1; k >= 0; k--) {
                            DHBox d = en[k];
                            if (b.hitTest(d)) {
                                d.e.getHitSingle(b);
                            }
                        }
                    }
                } catch (System.Exception e) {//there's a bug somewhere that sometimes  causes these to go beyond the # grids, so this is a patch. BAD, but it works
                    Debug.Log(e); Debug.Log(i + " " + sqr + " " + gridsToCheck[j]);
                }
            }
        }
    }
    /// <summary>
    /// Both overloads query the quad tree, so they return bullets of whichever side was inserted
    /// last.
    /// </summary>
    public List<Bullet> hitTest(Bullet b) {
        return tree.hitTest(b);
    }
    public List<Bullet> hitTest(DHBox b) {
        return tree.hitTest(b);
    }
    /// <summary>
    /// Collects lasers that are active, on the side opposite f, with hit box on, and overlapping b.
    /// Returns null rather than an empty list when none hit.
    /// </summary>
    public List<Laser> hitTestL(DHBox b, bool f) {
        List<Laser> ret = null;
        for (int i = 0; i < lasers.Length; i++) {
            if (lasers[i].active && lasers[i].friendly != f && lasers[i].hitBoxActive) {
                if (b.hitTest(lasers[i])) {
                    if (ret == null) {
                        ret = new List<Laser>();
                    }
                    ret.Add(lasers[i]);
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Splits 0..max-1, where max is the longer active list, into four slices, each a thread-pool
    /// item. Each index i updates activeE[i] and activeP[i] where they exist. For example, 10
    /// hostile and 3 friendly give interval 2 and slices 0-1, 2-3, 4-5 and 6-9; when max is 1 to 3,
    /// one item covers everything. The counts are captured first, so items ignore bullets added
    /// later.
    /// </summary>
    public void Update() {
        int cores = 4;
        if (updateFinished == null) {
            updateFinished = new bool[cores];
        }
        int max = Mathf.Max(activeE.Count, activeP.Count);
        int interval = (max / cores);
        Vector4 lens = new Vector2(activeE.Count, activeP.Count);
        if (max < cores && max > 0) {
            launchUp(lens, 0, max - 1, 0);
            waitForBulletUpdates(1);
        } else if (max > 0) {
            for (int i = 0; i < cores - 1; i++) {
                launchUp(lens, (i * interval), (interval * (i + 1) - 1), i);
            }
            launchUp(lens, (cores - 1) * interval, max - 1, cores - 1);
            waitForBulletUpdates(cores);
        }
        // Runs after every slice reports done: the vertices written during fixedUp are uploaded,
        // then removals and conversions are applied. When max is 0 no items start, and this still
        // runs.
        updateMesh();
        clearFated();
    }

    /// <summary>
    /// Spins on the main thread, reading the first cores flags under boolLock until all are true.
    /// After 10,000,000 passes it logs the four flags and stops waiting. The flags are then cleared
    /// for the next frame.
    /// </summary>
    void waitForBulletUpdates(int cores) {
        bool ready = false;
        int i = 0;
        while (!ready) {
            lock (boolLock) {
                ready = updateFinished[0];
                for (int d = 1; d < cores; d++) {
                    ready = ready && updateFinished[d];
                }
            }

            if (i > 10000000) {
                Debug.Log(updateFinished[0] + " " + updateFinished[1] + " " + updateFinished[2] + " " + updateFinished[3]);
                ready = true;
            }
            i++;
        }
        for (int d = 0; d < cores; d++) {
            updateFinished[d] = false;
        }
    }

    /// <summary>
    /// Time values are read here on the main thread and passed in, since Unity's Time API is
    /// main-thread only. min and max are copied into locals for the closure.
    /// </summary>
    private void launchUp(Vector2 lens, int min, int max, int id) {
        int minX = min;
        int maxX = max;
        float dt = Time.deltaTime;
        float time = Time.time;
        //launch threads.
        ThreadPool.QueueUserWorkItem(state =>
        {
            partialUp(lens, maxX, minX, dt, time, id);
        }
        );
    }
    /// <summary>
    /// Walks its slice from max down to min, calling fixedUp on each activated bullet at that index
    /// in either list. An exception from one bullet is logged and the walk continues, so the done
    /// flag is still set at the end.
    /// </summary>
    private void partialUp(Vector2 lens, int max, int min, float dt, float time, int id) {
        for (int i = max; i >= min; i--) {
            try {
                if (i < lens[0] && bullets[activeE[i]].activated) {
                    bullets[activeE[i]].fixedUp(dt, time);
                }
                if (i < lens[1] && bullets[activeP[i]].activated) {
                    bullets[activeP[i]].fixedUp(dt, time);
                }
            } catch (System.Exception e) {
                Debug.LogError(e);
            }
        }
        lock (boolLock) {
            updateFinished[id] = true;
        }
    }


    /// <summary>
    /// Builds a bullet via getBullet and configures it by type code. Depending on the code, that
    /// means a behaviour coroutine (setBehave), a per-frame mover (setMove), an explode handler
    /// (setExplode) and limits (setMaxMin). Unknown codes get only the name "bullet_" plus the
    /// code.
    /// </summary>
    public Bullet CreateBullet(int type) {
        Bullet b = getBullet();
        switch (type) {
            case -1:
                b.setInitial();
                break;
            case 0:
                b.setBehave(pauseThenFireTowards);
                b.setInitial();
                break;
            case 1:
                b.setBehave(pauseThenFireAway);
                b.setInitial();
                b.setMaxMin(6, 6);
                break;
            case 2:
                b.setBehave(pauseThenFireAway);
                b.setInitial();
                b.setMaxMin(6, 6);
                break;
            case 3: //barrier
                b.setBehave(atomize);
                b.setInitial();
                b.lifeTime = 60;
                break;
            case 4:
                b.setInitial();
                b.setMaxMin(0, 0);
                break;
            case 5:
                b.setInitial();
                break;
            case 6: //self-destruct when spawner dies :(
                b.setBehave(destroyWhenSpawnerDies);
                b.setInitial();
                break;
            case 7:
                b.setInitial();
                b.setBehave(sineBehavior);
                b.setMove(moveSine);
                break;
            case 8: //basic clockwork
                b.setInitial();
                b.setBehave(clockworkBullet);
                break;
            case 9: //move to point = spiral. y where dies. x is time to other form
                b.setInitial();
                b.setBehave(toPtSetup);
                b.setMove(moveToPoint);
                b.setExplode(spiral);
                break;
            case 10: //recursiveFireworks
                b.setInitial();
                b.setExplode(recursiveFireWorks);
                b.unthreadedExplode = true;
                // Values read by recursiveFireWorks: index 0 is bursts left, 1 is children per
                // burst, 2 is the radius change, 3 is child speed, 4 is child lifetime, and 5 is
                // the factor applied to index 3 on each burst.
                b.setMVs(new float[] { 3, 4, -0.02f, 6, 1, 0.75f });
                break;
            case 11:
                b.setInitial();
                b.setMove(expandingOrbit);
                break;
            case 12: //AccOnStop for Brave's charge
                b.setInitial();
                b.setMaxMin(3, 0);
                b.setBehave(AccOnStop);
                break;
            case 400:
                b.setInitial();
                b.setBehave(rotate);
                break;
            case 401:
                b.setInitial();
                b.setBehave(home);
                break;
            case 900:
                b.setBehave(pauseThenFireAway);
                b.setInitial();
                b.setMaxMin(2f, 2);
                b.lifeTime = 1;
                break;
            case 915:
                b.setBehave(pauseThenFireTowardsV2);
                b.setInitial();
                b.setMove(moveSimple);
                break;
            default:
                break;
        }
        b.name = "bullet_" + type;
        return b;
    }

    /// <summary>
    /// Checks once per frame while activated. When the parent becomes null, the bullet is moved to
    /// (40, 40) and deactivated.
    /// </summary>
    public IEnumerator destroyWhenSpawnerDies(Bullet b) {
        while (b.activated) {
            if (b.parent == null) {
                b.globalPos = new Vector3(40, 40, 0);
                b.deactivate();
            }
            yield return null;
        }
        yield return new WaitForSeconds(0.1f); ;
    }
    /// <summary>
    /// Same check, but triggered by the given spawner's GameObject being inactive.
    /// </summary>
    public IEnumerator destroyWhenSpawnerDiesGeorge(Bullet b, Spawner s) {
        while (b.activated) {
            if (!s.gameObject.activeSelf) {
                b.globalPos = new Vector3(40, 40, 0);
                b.deactivate();
            }
            yield return null;
        }
        yield return new WaitForSeconds(0.1f); ;
    }

    /// <summary>
    /// In the first half of startDelay, myPos slides linearly from its start to ptTarget, since 2 *
    /// elapsed / startDelay reaches 1 at half the delay (with a 1 s delay, halfway is at 0.25 s).
    /// It then holds for the other half and fires at the target's current position with speed 2 and
    /// acceleration 0.2.
    /// </summary>
    public IEnumerator pauseThenFireTowards(Bullet b) {
        Vector3 startpos = b.myPos;
        while (Time.time - b.startTime < b.startDelay * 0.5f) {
            b.myPos = startpos + (b.ptTarget - startpos) * 2 * (Time.time - b.startTime) / b.startDelay;
            yield return null;
        }
        b.myPos = b.ptTarget;
        yield return new WaitForSeconds(b.startDelay * 0.5f);
        Vector3 toTarget = (b.target.globalPos - b.globalPos).normalized;
        b.setLinear(toTarget * 2, toTarget * 0.2f);
        b.setMaxMin(10, 0);
    }

    /// <summary>
    /// Waits a third of startDelay and stops if there is no target. Otherwise it fires toward the
    /// target at speed 5.9 with acceleration 0.5.
    /// </summary>
    public IEnumerator pauseThenFireTowardsV2(Bullet b) {
        yield return new WaitForSeconds(b.startDelay / 3);
        if (b.target == null) {
            yield break;
        }
        Vector3 toTarget = (b.target.globalPos - b.globalPos).normalized;
        b.setLinear(toTarget * 5.9f, toTarget * 0.5f);
        b.setMaxMin(10, 0);
    }

    /// <summary>
    /// Same glide as pauseThenFireTowards, but it starts from globalPos and snaps globalPos at the
    /// end. The away direction is fixed before the second wait. Speed is the square root of
    /// minSpd2, which moveSimpler compares against squared speeds.
    /// </summary>
    public IEnumerator pauseThenFireAway(Bullet b) {
        Vector3 startpos = b.globalPos;
        while (Time.time - b.startTime < b.startDelay * 0.5f) {
            b.myPos = startpos + (b.ptTarget - startpos) * 2 * (Time.time - b.startTime) / b.startDelay;
            yield return null;
        }
        b.globalPos = b.ptTarget;
        Vector3 fromTarget = (b.globalPos - b.target.globalPos).normalized;
        yield return new WaitForSeconds(b.startDelay * 0.5f);
        b.setLinear(fromTarget * Mathf.Sqrt(b.minSpd2), Vector2.zero);
    }

    /// <summary>
    /// Stores the distance to ptTarget in angularA and the angle from ptTarget to the bullet in
    /// angle. moveSine then circles ptTarget at that radius while ptTarget drifts with velocity.
    /// </summary>
    public IEnumerator sineBehavior(Bullet b) {
        Vector2 rad = b.ptTarget - b.globalPos;
        b.setAngularA(rad.magnitude);
        b.angle = Pixel.getAngle(-rad);
        yield break;
    }

    /// <summary>
    /// Turns only when dm.ePool.beat changes to 0 or 2, and keeps its starting speed. If mvs has at
    /// least three entries and mvs[0] == 0, entries 1 onward are turn offsets applied in order and
    /// repeated from 1; for example, {0, 1, -1} turns +1, -1, +1, -1. Otherwise each turn is a
    /// random ±1.
    /// </summary>
    public IEnumerator clockworkBullet(Bullet b) {
        int lastBeat = dm.ePool.beat;
        int curDir = Pixel.getSide(Pixel.getAngle(b.velocity));
        int mvPos = 0;
        float spd = b.velocity.magnitude;
        float[] mvs = b.getMVs();
        while (b.activated) {
            if (dm.ePool.beat != lastBeat) {
                lastBeat = dm.ePool.beat;
                if (lastBeat == 2 || lastBeat == 0) { //only moves on 1 and 3
                    if (mvs != null && mvs.Length > 2 && mvs[0] == 0) { //if mvs provided, just follow that.
                        if (mvPos == 0) {
                            mvPos++;
                        }
                        if (mvPos < mvs.Length) {
                            curDir = Pixel.inRange(curDir + (int)mvs[mvPos]);
                            b.setLinear(spd * Pixel.getDir(curDir), Vector2.zero);
                        } else {
                            mvPos = 1;//go back to start.
                            curDir = Pixel.inRange(curDir + (int)mvs[mvPos]);
                            b.setLinear(spd * Pixel.getDir(curDir), Vector2.zero);
                        }
                        mvPos++;
                    } else {
                        //if not, just random.
                        curDir = Pixel.inRange(curDir + (Random.value < 0.5f ? 1 : -1));
                        b.setLinear(spd * Pixel.getDir(curDir), Vector2.zero);
                    }
                }
            }
            yield return null;
        }

        yield break;
    }

    /// <summary>
    /// Lifetime becomes startDelay when positive, else 1000. After one frame it waits while within
    /// startDelay, or indefinitely if startDelay is negative, ending early once the spawner or its
    /// entity is missing or inactive. It then detaches with remParent; with startDelay 0 it
    /// detaches after one frame.
    /// </summary>
    public IEnumerator atomize(Bullet b) {
        b.name = "barrier thing";
        if (b.startDelay > 0) {
            b.lifeTime = b.startDelay;
        } else {
            b.lifeTime = 1000;
        }
        b.visualType = 1;


        yield return null;
        while (Time.time - b.startTime < b.startDelay || b.startDelay < 0) {
            if (b.spawn == null || b.spawn.e == null || !b.spawn.e.isActive) {
                b.lifeOver();
                break;
            }
            yield return null;
        }
        b.remParent();
    }

    /// <summary>
    /// Orbits at the starting length of myPos, beginning at the angle from the target to the
    /// bullet, at 15 * maxSpd2 degrees per second. minSpd2 of 1 or 4 reverses the direction, and
    /// the orbit lasts lifeTime seconds. A missing spawner deactivates the bullet. An inactive
    /// spawner, or a friendly spawner with a hostile bullet, makes the bullet friendly instead of
    /// turning it.
    /// </summary>
    public IEnumerator rotate(Bullet b) {
        if (b.minSpd2 != 0 && b.minSpd2 != 3) {//h4rdCoded for bosses. The indicators shouldn't rotate
            float angle = Pixel.getAngle(b.globalPos - b.target.globalPos);
            float rad = b.myPos.magnitude;
            float timer = Time.time;
            Spawner spawn = b.spawn;
            while (Time.time - timer < b.lifeTime) {
                if (b.spawn == null) {
                    b.deactivate();
                    yield break;
                }
                if (!spawn.gameObject.activeInHierarchy || (b.go.activeInHierarchy && spawn.friendly && !b.friendly)) {
                    b.setFriendly();
                } else {
                    if (b.minSpd2 == 1 || b.minSpd2 == 4) {
                        angle += Time.deltaTime * -15f * b.maxSpd2;
                    } else {
                        angle += Time.deltaTime * 15f * b.maxSpd2;
                    }
                    angle = Pixel.fixAng(angle);
                    b.myPos = Pixel.getDir(angle) * rad;
                }
                yield return null;
            }
        }
        yield break;
    }

    /// <summary>
    /// Each frame sets myPos to length minSpd2 at the angle between spawner entity and target, plus
    /// numShots degrees. Hostile bullets measure from target to spawner, friendly ones from spawner
    /// to target. If either entity is inactive, the bullet is deactivated.
    /// </summary>
    public IEnumerator home(Bullet b) {
        float radius = b.minSpd2;
        Spawner s = b.spawn;
        if (b.target == null) {
            yield break;
        }
        Enemy p = b.target.e;

        while (b.activated) {
            float angle;
            if (!b.friendly && b.target != null && b.parent != null) {
                if (s.e != null && p.isActive) {
                    angle = Pixel.getAngle(s.e.box.globalPos - p.box.globalPos) + s.numShots;
                    b.myPos = new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad), Mathf.Sin(angle * Mathf.Deg2Rad)) * radius;
                } else {
                    b.deactivate();
                }
            } else if (b.friendly && b.target != null && s.isActiveAndEnabled) {
                if (s.e.isActive && p.isActive) {
                    angle = Pixel.getAngle(p.box.globalPos - s.e.box.globalPos) + s.numShots;
                    b.myPos = new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad), Mathf.Sin(angle * Mathf.Deg2Rad)) * radius;
                } else {
                    b.deactivate();
                }
            }
            yield return null;
        }
        yield break;
    }

    /// <summary>
    /// After one frame, waits until the squared speed drops under 0.05 (speed about 0.22) or the
    /// bullet deactivates. It then accelerates toward ptTarget with magnitude angularA.
    /// </summary>
    public IEnumerator AccOnStop(Bullet b) {
        yield return null;
        while (b.activated) {
            if (b.velocity.sqrMagnitude < 0.05f) {
                break;
            }
            yield return null;
        }
        b.setAccel((b.ptTarget - b.globalPos).normalized * b.angularA);
        yield break;
    }
    /// <summary>
    /// Velocity covers the distance to ptTarget in startDelay seconds; for example, 2 units with a
    /// 0.5 s delay gives 4 units per second. moveToPoint then counts the delay down.
    /// </summary>
    public IEnumerator toPtSetup(Bullet b) {
        b.velocity = (b.ptTarget - b.myPos) / b.startDelay;
        yield break;
    }

    /// <summary>
    /// The centre ptTarget moves by velocity, velocity changes by acceleration, and the bullet sits
    /// angularA away from the centre along angle.
    /// </summary>
    private void moveSine(Bullet b, float dt) {
        b.angle = fixAngle(b.angle + b.angularV * dt);
        b.ptTarget += (Vector3)b.velocity * dt;
        b.velocity += b.acceleration * dt;
        b.myPos = b.ptTarget + (Vector3)Pixel.getDir(b.angle) * b.angularA;
    }

    /// <summary>
    /// Circles a fixed ptTarget while the radius angularA grows at velocity.x. Angular speed is the
    /// spawner's angularV plus velocity.y, divided by 1 + radius, so the orbit slows as it widens;
    /// angularV 90 at radius 2 gives 30 degrees per second.
    /// </summary>
    private void expandingOrbit(Bullet b, float dt) {
        b.angle = fixAngle(b.angle + b.angularV * dt);
        if (b.spawn) {
            b.angularV = (b.spawn.angularV + b.velocity.y) / (1 + b.angularA);
        }
        b.velocity += b.acceleration * dt;
        b.angularA += b.velocity.x * dt;
        b.myPos = b.ptTarget + (Vector3)Pixel.getDir(b.angle) * b.angularA;
    }

    /// <summary>
    /// Euler step: the position uses the velocity from before this frame's acceleration.
    /// </summary>
    private void moveSimple(Bullet b, float dt) {
        b.myPos += (Vector3)b.velocity * dt;
        b.velocity += b.acceleration * dt;
    }
    /// <summary>
    /// The squared speed is measured once, before either clamp. A zero velocity stays zero, because
    /// its normalized form is zero.
    /// </summary>
    private void moveSimpler(Bullet b, float dt) {
        b.myPos += (Vector3)b.velocity * dt;
        b.velocity += b.acceleration * dt;
        float speed = b.velocity.sqrMagnitude;
        if (speed < b.minSpd2) {
            b.velocity = b.velocity.normalized * Mathf.Sqrt(b.minSpd2);
        }
        if (speed > b.maxSpd2) {
            b.velocity = b.velocity.normalized * Mathf.Sqrt(b.maxSpd2);
        }
    }

    /// <summary>
    /// Moves until startDelay counts down, snaps exactly to ptTarget to remove frame-time
    /// overshoot, and does nothing afterwards.
    /// </summary>
    private void moveToPoint(Bullet b, float dt) {
        if (b.startDelay <= 0) {
            return;
        }
        b.myPos += (Vector3)b.velocity * dt;
        b.startDelay -= dt;
        if (b.startDelay <= 0) {
            b.myPos = b.ptTarget;
        }
    }

    /// <summary>
    /// Fires along angle at the square root of minSpd2, with a constant sideways acceleration of 3:
    /// at -90 degrees when angularA is 0, +90 otherwise. The bullet gains 5 s of lifetime,
    /// explodeNorm is restored, and the mover switches to the clamped one.
    /// </summary>
    private void spiral(Bullet b) {
        b.setLinear(Mathf.Sqrt(b.minSpd2) * Pixel.getDir(b.angle), 3 * Pixel.getDir(b.angle + (b.angularA == 0 ? -90 : 90)));
        b.lifeTime += 5;
        b.setExplode(b.explodeNorm);
        b.setMove(moveSimpler);
    }
    /// <summary>
    /// While index 0 is positive, it lowers index 0, adds index 2 to the radius, sets lifeTime to
    /// index 4, scales index 3 by index 5, then shoots index-1 clones of b spaced 360 / index-1
    /// degrees apart from 90. With 4 children they go at 90, 180, 270 and 360 degrees.
    /// </summary>
    private void recursiveFireWorks(Bullet b) {
        float[] mvs = b.getMVs();
        if (mvs[0] > 0) {
            b.modMV(0, mvs[0] - 1);
            b.radius += mvs[2];
            b.lifeTime = mvs[4];
            b.modMV(3, mvs[3] * mvs[5]);
            Bullet c;
            int numTimes = (int)mvs[1];
            float angle = 360 / mvs[1];
            float ang = 90;
            for (int i = 0; i < numTimes; i++) {
                c = shoot(b.friendly);
                c.clone(b);
                c.globalPos = b.globalPos;
                c.setLinear(mvs[3] * Pixel.getDir(ang), Vector2.zero);
                c.activate();
                ang += angle;
            }
        }
    }
}
