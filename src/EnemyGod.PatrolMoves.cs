/*
 * Unity coroutines that script an Enemy's movement over many frames, each reading its tuning
 * numbers from fixed slots of e.moveVars and steering mostly by handing a velocity to e.setLinear,
 * and in some cases a changing vector to e.setA. Most legs share one stop rule: keep going while
 * the squared distance to the target is above a small threshold and has not grown since the
 * previous frame, so overshooting a point ends the leg instead of circling it forever. Timed
 * phases compare Time.time with a timer taken before the first leg, so travel time counts against
 * the duration. squareThenmirror and waiter share the bossLeave field, and several loops also
 * watch dm.wm.bossCount, the first entry of dm.players, e.friend or e.move.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class EnemyGod : MonoBehaviour {
    /// <summary>
    /// Repeats a cycle: trace four or five rectangle corners, chase the player's point reflection,
    /// then stay pinned to that reflection. moveVars[0] is the seconds before waiter sets
    /// bossLeave, moveVars[1] the speed and moveVars[2] the seconds of pinning. Only the first
    /// entry of dm.players is followed. If the list is empty, pm stays null and the loop body never
    /// runs.
    /// </summary>
    public IEnumerator squareThenmirror(Enemy e) {
        float timer = Time.time;
        float spd = e.moveVars[1];
        float waiting = e.moveVars[0];
        // waiter runs alongside this coroutine on the same component. Once bossLeave turns true,
        // each side loop below breaks on its first check, so the rest of the current cycle skips
        // straight to the chase.
        StartCoroutine(waiter(waiting));
        PlayerMovement pm = null;
        if (dm.players.Count > 0) {
            pm = dm.players[0];
        }

        // Checked only after a whole cycle. The loop keeps repeating while bossLeave is false or
        // bossCount is zero or less, so it ends only once bossLeave is true while bossCount is
        // positive.
        while (pm != null && (!bossLeave || dm.wm.bossCount <= 0)) {
            dm.setColorMode(0);
            Vector2 epos;
            Vector2 ppos;
            float last;
            //first side
           epos = e.box.globalPos;
           ppos = new Vector2(5f,4.5f);
           last = (epos - ppos).sqrMagnitude;
            // The 0.01 tolerance lets small per-frame jitter pass. If last was 4.000, a new
            // distance of 4.005 keeps moving and 4.020 ends the leg.
            while ((epos - ppos).sqrMagnitude > 0.01f && last + 0.01f >= (epos - ppos).sqrMagnitude) {
                if(bossLeave) {break;}
                if(pm == null) {break;}
                e.setLinear((ppos - epos).normalized * spd, Vector2.zero);
                last = (epos - ppos).sqrMagnitude;
                epos = e.box.globalPos;
                yield return null;
            }
            if(pm == null) {break;}
            // This corner mirrors the position actually reached in x, not the fixed (5, 4.5). Each
            // later corner mirrors the previous target. For an exact arrival the corners run
            // (5,4.5), (-5,4.5), (-5,-4.5), (5,-4.5), (5,4.5).
            ppos = new Vector2(-e.box.globalPos.x,e.box.globalPos.y);
           last = (epos - ppos).sqrMagnitude;
            while ((epos - ppos).sqrMagnitude > 0.01f && last + 0.01f >= (epos - ppos).sqrMagnitude) {
                if(bossLeave) {break;}
                if(pm == null) {break;}
                e.setLinear((ppos - epos).normalized * spd, Vector2.zero);
                last = (epos - ppos).sqrMagnitude;
                epos = e.box.globalPos;
                yield return null;
            } 
            if(pm == null) {break;}
            ppos = new Vector2(ppos.x, -ppos.y);
           last = (epos - ppos).sqrMagnitude;
            while ((epos - ppos).sqrMagnitude > 0.01f && last + 0.01f >= (epos - ppos).sqrMagnitude) {
                if(bossLeave) {break;}
                if(pm == null) {break;}
                e.setLinear((ppos - epos).normalized * spd, Vector2.zero);
                last = (epos - ppos).sqrMagnitude;
                epos = e.box.globalPos;
                yield return null;
            }
            if(pm == null) {break;}
            ppos = new Vector2(-ppos.x, ppos.y);
           last = (epos - ppos).sqrMagnitude;
            while ((epos - ppos).sqrMagnitude > 0.01f && last + 0.01f >= (epos - ppos).sqrMagnitude) {
                if(bossLeave) {break;}
                if(pm == null) {break;}
                e.setLinear((ppos - epos).normalized * spd, Vector2.zero);
                last = (epos - ppos).sqrMagnitude;
                epos = e.box.globalPos;
                yield return null;
            }
            if(pm == null) {break;}
            ppos = new Vector2(ppos.x, -ppos.y);
           last = (epos - ppos).sqrMagnitude;
            while ((epos - ppos).sqrMagnitude > 0.01f && last + 0.01f >= (epos - ppos).sqrMagnitude) {
                if(bossLeave) {break;}
                if(pm == null) {break;}
                e.setLinear((ppos - epos).normalized * spd, Vector2.zero);
                last = (epos - ppos).sqrMagnitude;
                epos = e.box.globalPos;
                yield return null;
            }
            if(pm == null) {break;}
            // The chase target is the player's position negated through the origin, so a player at
            // (2,-1) gives (-2,1). It is recomputed every frame, and this leg ignores bossLeave
            // but stops if e.friend is set.
            ppos = -pm.e.box.globalPos;
            epos = e.box.globalPos;
           last = (epos - ppos).sqrMagnitude;
           dm.setColorMode(14);
            while ((epos - ppos).sqrMagnitude > 0.01f && last + 0.01f >= (epos - ppos).sqrMagnitude) {
                if(e.friend) {break;}
                if(pm == null) {break;}
                e.setLinear((-pm.e.box.globalPos - e.box.globalPos).normalized * spd, Vector2.zero);
                epos = e.box.globalPos;
                ppos = -pm.e.box.globalPos;
                last = (epos - ppos).sqrMagnitude;
                yield return null;
            }
            //haveFun
            if(pm == null) {break;}
            // For moveVars[2] seconds the position is written directly each frame, overriding any
            // velocity. On the frame Z or X goes down, the box turns 90 degrees about its own
            // centre.
            float waitTime = e.moveVars[2] + Time.time;
            while (Time.time < waitTime) {
                if(e.friend) {break;}
                if(pm == null) {break;}
                if (Input.GetKeyDown(KeyCode.Z)) {
                    e.box.rotateAround(e.box.globalPos, -90f);
                }
                if (Input.GetKeyDown(KeyCode.X)) {
                    e.box.rotateAround(e.box.globalPos, 90f);
                }
                e.box.globalPos = -pm.e.box.globalPos;
                yield return null;
            }
            
        }
        Debug.Log("Reset Work");
        // Clearing the flag lets the next run's outer loop start with bossLeave false.
        bossLeave = false;
        dm.setColorMode(0);
        yield return null;
    }

    /// <summary>
    /// Waits the given seconds and then sets the shared bossLeave flag. It never clears the flag
    /// itself.
    /// </summary>
    public IEnumerator waiter(float time) {
        yield return new WaitForSeconds(time);
        bossLeave = true;
    }
    /// <summary>
    /// One-shot form of the chase-and-pin phase. moveVars[1] is the speed, and moveVars[0] is the
    /// total seconds from the start, approach included. It ends at once if there is no player, and
    /// its threshold is 0.001 rather than 0.01.
    /// </summary>
    public IEnumerator Mirror(Enemy e) {
        float timer = Time.time;
        float spd = e.moveVars[1];
        Vector2 epos = e.box.globalPos;
        PlayerMovement pm = dm.players.Count > 0 ? dm.players[0] : null;
        
        
        if(pm == null) {yield break;}
        Vector2 ppos = -pm.e.box.globalPos;
        
        
        float last = (epos - ppos).sqrMagnitude;

        while ((epos - ppos).sqrMagnitude > 0.001f && last + 0.001f >= (epos - ppos).sqrMagnitude) {
            
            if(e.friend) {break;}
            e.setLinear((-pm.e.box.globalPos - e.box.globalPos).normalized * spd, Vector2.zero);
            epos = e.box.globalPos;
            ppos = -pm.e.box.globalPos;
            last = (epos - ppos).sqrMagnitude;
            yield return null;
        }//get to mirror pos
        // If the approach already used up moveVars[0] seconds, this pinned phase is skipped.
        // Otherwise the enemy tracks the reflected player each frame and Z or X rotate it.
        while ((Time.time - timer) < e.moveVars[0]) {
            if(e.friend) {break;}
            if (Input.GetKeyDown(KeyCode.Z)) {
                e.box.rotateAround(e.box.globalPos, -90f);
            }
            if (Input.GetKeyDown(KeyCode.X)) {
                e.box.rotateAround(e.box.globalPos, 90f);
            }
            e.box.globalPos = -pm.e.box.globalPos;
            yield return null;
        }//ok now this is the sticky part
    }
    /// <summary>
    /// Polls the clock each frame for moveVars[0] seconds, then calls e.p.detach(true) once.
    /// </summary>
    public IEnumerator DIE(Enemy e) {
        float timer = Time.time;
        while ((Time.time - timer) < e.moveVars[0]) {
            yield return null;
        }
        e.p.detach(true);
        yield break;
    }
    /// <summary>
    /// Slots used: moveVars[0] and [1] anchor, [2] vertical reach, [3] speed, [4] seconds from
    /// start, [5] and [6] exit direction. After reaching the anchor, the enemy swings between
    /// random points below and above it on the anchor's x.
    /// </summary>
    public IEnumerator theRainbowsidpix(Enemy e) {
        Vector2 pos = new Vector2(e.moveVars[0], e.moveVars[1]);
        float spd = e.moveVars[3];
        Vector2 dir = new Vector2(e.moveVars[5], e.moveVars[6]);
        float timer = Time.time;
        Vector2 a = Vector2.zero;
        float last = (pos - (Vector2)e.box.globalPos).sqrMagnitude;

        // The velocity is set once and left constant. The leg ends on arrival, overshoot, or
        // e.move turning false.
        e.setLinear((pos - (Vector2)e.box.globalPos).normalized * spd, Vector2.zero);
        while ((pos - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (pos - (Vector2)e.box.globalPos).sqrMagnitude) {
            if(!e.move) {break;}
            last = (pos - (Vector2)e.box.globalPos).sqrMagnitude;
            yield return null;
        }


        // Both conditions are checked only after a full bottom-and-top swing.
        while ((Time.time - timer) < e.moveVars[4] && dm.wm.bossCount > 0) {
            a = Vector2.zero;
            // The random drop keeps the point between pos.y - moveVars[2] and 0.1 below the
            // current y. Example: pos.y 0, reach 2, y 0.5 gives Random.Range(0.1, 2.5), so a
            // bottom between -2.0 and 0.4.
            Vector2 botPoint = new Vector2(e.moveVars[0], e.box.globalPos.y - Random.Range(0.1f, e.box.globalPos.y - pos.y + e.moveVars[2]));
            last = (botPoint - (Vector2)e.box.globalPos).sqrMagnitude;
            e.setLinear((botPoint - (Vector2)e.box.globalPos).normalized * spd, Vector2.zero);
            

            while ((botPoint - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (botPoint - (Vector2)e.box.globalPos).sqrMagnitude) {
                if(!e.move) {break;}
                // a starts at zero for each leg and gains 0.35 in y every frame, pointing against
                // the downward travel.
                e.setA(a);
                a += new Vector2(0, 0.35f);
                last = (botPoint - (Vector2)e.box.globalPos).sqrMagnitude;
                yield return null;
            }//bottom


            a = Vector2.zero;
            // The mirror case caps the top at pos.y + moveVars[2]. Example: pos.y 0, reach 2, y
            // -1.5 gives Random.Range(0.1, 3.5), so a top between -1.4 and 2.0.
            Vector2 topPoint = new Vector2(e.moveVars[0], e.box.globalPos.y + Random.Range(0.1f, e.moveVars[2] - (e.box.globalPos.y - pos.y)));
            last = (topPoint - (Vector2)e.box.globalPos).sqrMagnitude;
            e.setLinear((topPoint - (Vector2)e.box.globalPos).normalized * spd, Vector2.zero);
            while ((topPoint - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (topPoint - (Vector2)e.box.globalPos).sqrMagnitude) {
                if(!e.move) {break;}
                e.setA(a);
                a -= new Vector2(0, 0.35f);
                last = (topPoint - (Vector2)e.box.globalPos).sqrMagnitude;
                yield return null;
            }//top
            yield return null;
        }//going between the top and bottom
        // dir is not normalized, so the leaving speed is spd times its length. For example, dir
        // (1,1) leaves at about 1.414 times spd.
        e.setLinear(dir * spd, Vector2.zero);
        yield break;
    }
    /// <summary>
    /// Alternates between two columns, x = moveVars[0] and otherx. It crosses at moveVars[3], then
    /// bobs 1.25 above and below moveVars[1] at moveVars[2] speed until moveVars[4] seconds have
    /// passed for that column. Overall duration is moveVars[5].
    /// </summary>
    public IEnumerator theRainbowMovement(Enemy e) {
        Vector2 pos = new Vector2(e.moveVars[0], e.moveVars[1]);
        float horSpd = e.moveVars[2];
        float wipeSpd = e.moveVars[3];
        float waitBetweenWipes = e.moveVars[4];
        float timer = Time.time;
        // The second column sits 1.7 beyond the mirror of the first. moveVars[0] = 4 gives otherx
        // = -5.7.
        float otherx = -e.moveVars[0] - 1.7f;
        // Checked only at the start of a cycle, so a started cycle always visits both columns.
        while ((Time.time - timer) <= e.moveVars[5]) {
            // Taken before the crossing, so crossing time is part of the column's
            // waitBetweenWipes. A long crossing can leave no time to bob.
            float timerforclear = Time.time;
            float last = (pos - (Vector2)e.box.globalPos).sqrMagnitude;
            e.setLinear((pos - (Vector2)e.box.globalPos).normalized * wipeSpd, Vector2.zero);
            while ((pos - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (pos - (Vector2)e.box.globalPos).sqrMagnitude) {
                if(!e.move) {break;}
                last = (pos - (Vector2)e.box.globalPos).sqrMagnitude;
                yield return null;
            }//mid
            e.setLinear(Vector2.zero, Vector2.zero);
            

            while ((Time.time - timerforclear) <= waitBetweenWipes) {
                pos = new Vector2(e.moveVars[0], e.moveVars[1] + 1.25f);
                last = (pos - (Vector2)e.box.globalPos).sqrMagnitude;
                e.setLinear((pos - (Vector2)e.box.globalPos).normalized * horSpd, Vector2.zero);
                // The timer also ends a bob leg, so the last bob can stop midway.
                while ((pos - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (pos - (Vector2)e.box.globalPos).sqrMagnitude && (Time.time - timerforclear) <= waitBetweenWipes) {
                    last = (pos - (Vector2)e.box.globalPos).sqrMagnitude;
                    yield return null;
                }

                
                pos = new Vector2(e.moveVars[0], e.moveVars[1] - 1.25f);
                last = (pos - (Vector2)e.box.globalPos).sqrMagnitude;
                e.setLinear((pos - (Vector2)e.box.globalPos).normalized * horSpd, Vector2.zero);
                while ((pos - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (pos - (Vector2)e.box.globalPos).sqrMagnitude && (Time.time - timerforclear) <= waitBetweenWipes) {
                    last = (pos - (Vector2)e.box.globalPos).sqrMagnitude;
                    yield return null;
                }
                yield return null;
            }
            
            // Restarted before the crossing to otherx, which counts toward that column's wait in
            // the same way.
            timerforclear = Time.time;
            pos = new Vector2(otherx, e.moveVars[1]);
            last = (pos - (Vector2)e.box.globalPos).sqrMagnitude;
            e.setLinear((pos - (Vector2)e.box.globalPos).normalized * wipeSpd, Vector2.zero);
             // Unlike the first crossing, this leg does not stop when e.move is false.
             while ((pos - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (pos - (Vector2)e.box.globalPos).sqrMagnitude) {
                last = (pos - (Vector2)e.box.globalPos).sqrMagnitude;
                yield return null;
            }//mid
             e.setLinear(Vector2.zero, Vector2.zero);

            while ((Time.time - timerforclear) <= waitBetweenWipes) {
                pos = new Vector2(otherx, e.moveVars[1] + 1.25f);
                last = (pos - (Vector2)e.box.globalPos).sqrMagnitude;
                e.setLinear((pos - (Vector2)e.box.globalPos).normalized * horSpd, Vector2.zero);
                while ((pos - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (pos - (Vector2)e.box.globalPos).sqrMagnitude && (Time.time - timerforclear) <= waitBetweenWipes) {
                    last = (pos - (Vector2)e.box.globalPos).sqrMagnitude;
                    yield return null;
                }

                
                pos = new Vector2(otherx, e.moveVars[1] - 1.25f);
                last = (pos - (Vector2)e.box.globalPos).sqrMagnitude;
                e.setLinear((pos - (Vector2)e.box.globalPos).normalized * horSpd, Vector2.zero);
                while ((pos - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (pos - (Vector2)e.box.globalPos).sqrMagnitude && (Time.time - timerforclear) <= waitBetweenWipes) {
                    last = (pos - (Vector2)e.box.globalPos).sqrMagnitude;
                    yield return null;
                }
                yield return null;
            }

            // The bob loops left pos at an offset point, and the next cycle's first leg needs the
            // anchor again.
            pos = new Vector2(e.moveVars[0], e.moveVars[1]);
            yield return null;
        }
        Debug.Log("over");
        yield break;
    }
    /// <summary>
    /// Drifts to the height of moveVars[0],[1], then sweeps right to x + moveVars[2] and left to x
    /// - moveVars[2] at moveVars[3]. A sinusoidal sideways push is applied for moveVars[4] seconds
    /// from the start. It leaves the last velocity in place when done.
    /// </summary>
    public IEnumerator theGridMovement(Enemy e) {
        Vector2 middlePoint = new Vector2(e.moveVars[0], e.moveVars[1]);
        Vector2 rightPoint = new Vector2(e.moveVars[0] + e.moveVars[2], e.moveVars[1]);
        Vector2 leftPoint = new Vector2(e.moveVars[0]- e.moveVars[2], e.moveVars[1]);
        float spd = e.moveVars[3];
        Vector2 v = e.getV() * spd;
        Vector2 perp = new Vector2(-v.y, v.x);
        Vector2 leaveDir = new Vector2(e.moveVars[5], e.moveVars[6]).normalized;


        float timer = Time.time;

        // Normalized without spd, so the approach runs at unit speed.
        e.setLinear((middlePoint - (Vector2)e.box.globalPos).normalized, Vector2.zero);

        // Waits until the enemy crosses middlePoint's height in its direction of travel. With zero
        // vertical velocity, it passes at once.
        while ((e.box.globalPos.y >= middlePoint.y && e.getV().y < 0) || (e.box.globalPos.y <= middlePoint.y && e.getV().y > 0)) {
            
            yield return null;
        }
        // Checked only after a full right-and-left sweep.
        while ((Time.time - timer) <= e.moveVars[4]) {
            e.setLinear(Vector2.right * spd, Vector2.zero);
            v = e.getV();
            // perp is v turned a quarter turn counterclockwise. Moving right at spd gives (0,
            // spd), and moving left gives (0, -spd), so the push flips with direction.
            perp = new Vector2(-v.y,v.x);
            while (e.box.globalPos.x <= rightPoint.x) {
                // The factor .45*.45*PI/4 is about 0.159. The sine has a period of 2/.45, about
                // 4.44 s, and uses time since the start, so its phase carries across sweeps. Steps
                // are paced by fixed physics updates.
                e.setA((.45f * .45f * Mathf.PI / 4f) * perp * Mathf.Sin((Time.time - timer) * Mathf.PI * .45f));
                yield return new WaitForFixedUpdate();
            }
            e.setLinear(-Vector2.right * spd, Vector2.zero);
            v = e.getV();
            perp = new Vector2(-v.y, v.x);
            while (e.box.globalPos.x >= leftPoint.x) {
                e.setA((.45f * .45f * Mathf.PI / 4f) * perp * Mathf.Sin((Time.time - timer) * Mathf.PI * .45f));
                yield return new WaitForFixedUpdate();
            }
            yield return null;
        }
        
    }
    /// <summary>
    /// Moves to the midpoint of lp (moveVars[0],[1]) and rp (moveVars[2],[3]) and takes a random
    /// first leg to one end. It then shuttles lp then rp at moveVars[4], as long as the mode in
    /// moveVars[5] allows.
    /// </summary>
    public IEnumerator bouncebetweenpoints(Enemy e) {
        Vector2 lp = new Vector2(e.moveVars[0], e.moveVars[1]);
        Vector2 rp = new Vector2(e.moveVars[2], e.moveVars[3]);
        Vector2 midpoint = new Vector2((lp.x + rp.x)/2f, (lp.y + rp.y) / 2f);
        float spd = e.moveVars[4];
        e.setLinear((midpoint - (Vector2)e.box.globalPos) * spd, Vector2.zero);
        float last = (midpoint - (Vector2)e.box.globalPos).sqrMagnitude;
        while ((midpoint - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (midpoint - (Vector2)e.box.globalPos).sqrMagnitude) {
            last = (midpoint - (Vector2)e.box.globalPos).sqrMagnitude;
            yield return null;
        }
        // The integer overload excludes the upper bound, so asd is 0, which goes to rp first, or
        // 1, which goes to lp first.
        int asd = Random.Range(0, 2);
        if (asd == 0) {
            e.setLinear((rp - (Vector2)e.box.globalPos).normalized * spd, Vector2.zero);
            last = (rp - (Vector2)e.box.globalPos).sqrMagnitude;
            while ((rp - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (rp - (Vector2)e.box.globalPos).sqrMagnitude) {
                last = (rp - (Vector2)e.box.globalPos).sqrMagnitude;
                yield return null;
            }
        }else {
            e.setLinear((lp - (Vector2)e.box.globalPos).normalized * spd, Vector2.zero);
            last = (lp - (Vector2)e.box.globalPos).sqrMagnitude;
            while ((lp - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (lp - (Vector2)e.box.globalPos).sqrMagnitude) {
                last = (lp - (Vector2)e.box.globalPos).sqrMagnitude;
                yield return null;
            }
        }
        // Mode is matched by exact float equality. 0 runs while e.isActive, 1 while bossCount is
        // positive, and 2 for moveVars[6] seconds. Any other value ends after the first leg. Each
        // condition is rechecked only after a full lp-to-rp round trip.
        if (e.moveVars[5] == 0) {
            while (e.isActive) {
                e.setLinear((lp - (Vector2)e.box.globalPos).normalized * spd, Vector2.zero);
                last = (lp - (Vector2)e.box.globalPos).sqrMagnitude;
                while ((lp - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (lp - (Vector2)e.box.globalPos).sqrMagnitude) {
                    last = (lp - (Vector2)e.box.globalPos).sqrMagnitude;
                    yield return null;
                }
                e.setLinear((rp - (Vector2)e.box.globalPos).normalized * spd, Vector2.zero);
                last = (rp - (Vector2)e.box.globalPos).sqrMagnitude;
                while ((rp - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (rp - (Vector2)e.box.globalPos).sqrMagnitude) {
                    last = (rp - (Vector2)e.box.globalPos).sqrMagnitude;
                    yield return null;
                }
                yield return null;
            }
        }else if (e.moveVars[5] == 1) {
            while (dm.wm.bossCount > 0) {
                e.setLinear((lp - (Vector2)e.box.globalPos).normalized * spd, Vector2.zero);
                last = (lp - (Vector2)e.box.globalPos).sqrMagnitude;
                while ((lp - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (lp - (Vector2)e.box.globalPos).sqrMagnitude) {
                    last = (lp - (Vector2)e.box.globalPos).sqrMagnitude;
                    yield return null;
                }
                e.setLinear((rp - (Vector2)e.box.globalPos).normalized * spd, Vector2.zero);
                last = (rp - (Vector2)e.box.globalPos).sqrMagnitude;
                while ((rp - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (rp - (Vector2)e.box.globalPos).sqrMagnitude) {
                    last = (rp - (Vector2)e.box.globalPos).sqrMagnitude;
                    yield return null;
                }
                yield return null;
            }
        } else if (e.moveVars[5] == 2) {
            // This timer starts after the first leg, unlike most timers here.
            float timer = Time.time;
            while (Time.time - timer <= e.moveVars[6]) {
                Debug.Log("looping");
                e.setLinear((lp - (Vector2)e.box.globalPos).normalized * spd, Vector2.zero);
                last = (lp - (Vector2)e.box.globalPos).sqrMagnitude;
                while ((lp - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (lp - (Vector2)e.box.globalPos).sqrMagnitude) {
                    last = (lp - (Vector2)e.box.globalPos).sqrMagnitude;
                    yield return null;
                }
                e.setLinear((rp - (Vector2)e.box.globalPos).normalized * spd, Vector2.zero);
                last = (rp - (Vector2)e.box.globalPos).sqrMagnitude;
                while ((rp - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (rp - (Vector2)e.box.globalPos).sqrMagnitude) {
                    last = (rp - (Vector2)e.box.globalPos).sqrMagnitude;
                    yield return null;
                }
                yield return null;
            }
        }
        Debug.Log("were all done here");
        yield break;
        
    }
    /// <summary>
    /// Slots used: sp is moveVars[0],[1], ep is moveVars[2] further along x, [3] horizontal speed,
    /// [4] dive speed, [5] seconds, [6] entry end, [7] exit side. The enemy patrols between sp and
    /// ep and dives toward the player when their x values line up.
    /// </summary>
    public IEnumerator forkish(Enemy e) {
        Vector2 sp = new Vector2(e.moveVars[0], e.moveVars[1]);
        Vector2 ep = new Vector2(e.moveVars[0] + e.moveVars[2], e.moveVars[1]);
        Vector2 sv = new Vector2(e.moveVars[0] - e.box.globalPos.x,e.moveVars[1] - e.box.globalPos.y).normalized;
        Vector2 ev = new Vector2(ep.x - e.box.globalPos.x, e.moveVars[1] - e.box.globalPos.y).normalized;
        // Unit vector from ep toward sp. With moveVars[2] positive this is (-1,0).
        Vector2 h = new Vector2(sp.x - ep.x, sp.y - ep.y).normalized;
        PlayerMovement pm = null;
        if (dm.players.Count > 0) {
            pm = dm.players[0];
        }
        Vector2 vmove = pm != null ? new Vector2(e.box.globalPos.x, e.box.globalPos.y - pm.e.box.globalPos.y).normalized : Vector2.zero;
        float timer = Time.time;
        float last = (sp - (Vector2)e.box.globalPos).sqrMagnitude;
        float lasty = (ep - (Vector2)e.box.globalPos).sqrMagnitude;
        float hspd = e.moveVars[3];
        float vspd = e.moveVars[4];
        // Clears this enemy's own flag. The patrol loop below watches e.targetEnemy.p.boss
        // instead.
        if (e.p.boss) {
            e.p.boss = false;
        }


        // A value of 1 enters at ep and 0 at sp. Other values skip the entry.
        if (e.moveVars[6] == 1) {
            while ((ep - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && lasty + 0.0001f >= (ep - (Vector2)e.box.globalPos).sqrMagnitude) {
                e.setLinear(ev * hspd, Vector2.zero);
                lasty = (ep - (Vector2)e.box.globalPos).sqrMagnitude;
                yield return null;
            }
        } else if (e.moveVars[6] == 0) {
            while ((sp - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (sp - (Vector2)e.box.globalPos).sqrMagnitude) {
                e.setLinear(sv * hspd, Vector2.zero);
                last = (sp - (Vector2)e.box.globalPos).sqrMagnitude;
                yield return null;
            }
        }
        while ((Time.time - timer) < e.moveVars[5]) {
            // Ends at once, without setting the exit velocity below.
            if(!e.targetEnemy.p.boss) {yield break;}
            if (pm != null) {
                // A dive starts only when the player's x is within 0.1 of the enemy's.
                if(e.box.globalPos.x >= pm.e.box.globalPos.x - 0.1f) {
                    if (e.box.globalPos.x <= pm.e.box.globalPos.x + 0.1f) {
                        // Example: enemy y 3 and player y -2 give (0,1), so -vmove heads down
                        // toward the player.
                        vmove = new Vector2(0, e.box.globalPos.y - pm.e.box.globalPos.y).normalized;
                        e.setLinear(-vmove * vspd, Vector2.zero);
                        // The player's y is captured once. The dive stops within 0.2 of that
                        // height, not of where the player moves later.
                        float ppos = pm.e.box.globalPos.y;
                        while ((e.box.globalPos.y >= ppos + 0.2f) || (e.box.globalPos.y <= ppos - 0.2f)) {
                            if(!e.move) {break;}
                            yield return null;
                        }
                        // Climbs back until within 0.2 of sp's height. This wait has no e.move
                        // check.
                        e.setLinear(vmove * vspd, Vector2.zero);
                        while ((e.box.globalPos.y >= sp.y + 0.2f) || (e.box.globalPos.y <= sp.y - 0.2f)) {
                            yield return null;
                        }
                        e.setLinear(h * hspd, Vector2.zero);
                        
                        yield return null;
                    }
                }
                
            }
            // With sp left of ep, -h turns the enemy toward ep at the left end and h toward sp at
            // the right end.
            if (e.box.globalPos.x <= sp.x) {
                e.setLinear(-h * hspd, Vector2.zero);
                last = (sp - (Vector2)e.box.globalPos).sqrMagnitude;
                yield return null;
            }
            if (e.box.globalPos.x >= ep.x) {
                e.setLinear(h * hspd, Vector2.zero);
                lasty = (sp - (Vector2)e.box.globalPos).sqrMagnitude;
                yield return null;
            }
            yield return null;
        }
        // A value of 0 leaves to the left and 1 to the right. Any other value keeps the current
        // velocity.
        if (e.moveVars[7] == 0) {
            e.setLinear(-Vector2.right * hspd, Vector2.zero);
            yield return null;
        }else if (e.moveVars[7] == 1) {
            e.setLinear(Vector2.right * hspd, Vector2.zero);
            yield return null;
        }
        yield break;
    }
}
