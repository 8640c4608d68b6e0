/*
 * Keeps a pool of 600 Spawner objects, which fillPool creates a few per frame after Start, and
 * lends them out. getSpawner takes one from the available list, records its id as active, enables
 * it and detaches it from the container. poolSpawner reverses this, and clear does so for every
 * active spawner. Until filling finishes, getSpawner can return null.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; // List

public partial class SpawnGod : MonoBehaviour
{

    public BulletGod bgod;
    public EnemyGod egod;

    public Transform container;
    Spawner[] pool;
    List<Spawner> availableSpawners;
    /// <summary>
    /// Ids of lent spawners, which are also their indices in pool.
    /// </summary>
    List<int> activeSpawners;

    public Transform spawnerPrefab;

    public int nukeOnWeap;

    void Start()
    {
        availableSpawners = new List<Spawner>();
        activeSpawners = new List<int>();

        pool = new Spawner[600];

        StartCoroutine(fillPool());
        nukeOnWeap = 1;

    }

    IEnumerator fillPool()
    {
        Vector3 pos = new Vector3(-9999, -9990, 0);
        for (int i = 0; i < pool.Length; i++)
        {
            Transform temp = (Transform)Instantiate(spawnerPrefab);
            Spawner s = temp.GetComponent<Spawner>();
            s.reset();
            s.bgod = bgod;
            s.sgod = this;
            s.id = i;
            s.t.parent = container;
            pool[i] = s;

            poolSpawner(s);
            // Yields at i = 0, 30, 60…, so about 30 spawners are built per frame.
            if (i % 30 == 0) yield return null;
        }
    }

    public Spawner getSpawner()
    {
        if (availableSpawners.Count > 0)
        {
            Spawner retVal = availableSpawners[0];
            availableSpawners.RemoveAt(0);
            activeSpawners.Add(retVal.id);

            retVal.gameObject.SetActive(true);
            retVal.t.parent = null;
            return retVal;
        }
        else
        {
            Debug.Log("No Spawners!!");
            Debug.Log(availableSpawners.Count);
            return null;
        }
    }
    public void poolSpawner(Spawner s)
    {
        s.reset();

        s.t.parent = container;
        s.gameObject.SetActive(false);
        availableSpawners.Add(s);
        activeSpawners.Remove(s.id);

    }


    public void clear()
    {
        StopAllCoroutines();
        // Walks backwards because poolSpawner removes each id from activeSpawners.
        for (int i = activeSpawners.Count - 1; i >= 0; i--)
        {
            poolSpawner(pool[activeSpawners[i]]);
        }
    }

    public Spawner CreateSpawner(int type, Vector3 pos)
    {
        // Unused options default to 0.
        return CreateSpawner(type, pos, 0, 0);
    }
    public Spawner CreateSpawner(int type, Vector3 pos, float opt1)
    {
        return CreateSpawner(type, pos, opt1, 0);
    }

}
