/*
 * Runs forever as a coroutine, pruning the given enemy list once per frame. Each pass removes at
 * most one enemy with a root that is not friendly, found through the static G_Waves.list. It then
 * handles at most one listed enemy near the player: its coroutines and invokes stop, a rootless
 * one is set to orbit the player, and it leaves the list.
 */
using UnityEngine;
using System.Collections;

public partial class G_Waves : MonoBehaviour {
    static IEnumerator listCoro(System.Collections.Generic.List<Enemy> list) {
        while (true) {
            if (list.Count != 0) {
                // Enumerates the static list, not the parameter; the break right after Remove
                // keeps removal from disturbing the enumeration if both are the same list.
                foreach (Enemy enem in G_Waves.list) {
                    if (dm.getPlayer() != null && enem.p.root != null && !enem.friend) {
                        list.Remove(enem);
                        break;
                    }
                }
            }
            if (list.Count != 0) {
                foreach (Enemy enem in list) {
                    Enemy enemE = enem;
                    if (dm.getPlayer() != null) {
                        // Radius is the largest bounds component, floored at 1; bounds (0.5, 2, 1,
                        // 0.3) give 2.
                        float rad = dm.getPlayer().bounds.x;
                        if (dm.getPlayer().bounds.y > rad) {
                            rad = dm.getPlayer().bounds.y;
                        }
                        if (dm.getPlayer().bounds.z > rad) {
                            rad = dm.getPlayer().bounds.z;
                        }
                        if (dm.getPlayer().bounds.w > rad) {
                            rad = dm.getPlayer().bounds.w;
                        }
                        if (rad < 1) {
                            rad = 1;
                        }
                        // Squared distance is checked against rad*10+4, so rad 2 allows distances
                        // under about 4.9.
                        if ((enemE.box.globalPos - dm.getPlayer().e.box.globalPos).sqrMagnitude < rad * 10 + 4) {
                            if (enem.box.parent == null || enem.box.parent.e.pm != null) {
                                if (enem != null && enem.isActive) {
                                    enemE.StopAllCoroutines();
                                    enemE.CancelInvoke();
                                    if (enem.p.root == null && enem.box.parent != dm.getPlayer().e.box) {
                                        enemE.setBehavior(new EnemyBehavior(dm.egod.OrbitPlayerWithBoss));
                                        // Integer Random.Range gives 0 or 1, then 1 to 3; rad 2
                                        // makes the first value 5.
                                        enemE.setMVs(new float[] { rad * 2 + 1, 100f, Random.Range(0, 2), Random.Range(1, 4) });
                                        enemE.weapons[0].StopAllCoroutines();
                                        enemE.weapons[0].CancelInvoke();
                                        enemE.activate();
                                    }
                                    list.Remove(enem);
                                    // Removing inside foreach invalidates the enumerator, so the
                                    // loop must stop here.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            yield return new WaitForSeconds(0);
        }
    }
}
