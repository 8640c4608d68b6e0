/*
 * Coroutine movement patterns for enemies. Each public IEnumerator takes an Enemy and steers it
 * frame by frame through setLinear and setA, which set velocity and acceleration. Its tuning comes
 * from that enemy's moveVars array, and what each slot means depends on the pattern. Many patterns
 * clear e.behaviorActive when they finish or give up, and several stop early when e.move turns
 * false or dm reports solo mode or no players. swirls gets its entry point onto an orbit from
 * getTangent, and VoidWeaver uses getPointVector, getCurrentSpawnPoint and resetRotation to cycle
 * between fixed border points. SearchAndDestroy shares the inBounds member with the counter
 * coroutine, which ends each dash.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class EnemyGod : MonoBehaviour
{



    /// <summary>
    /// Orbits the enemy around its targetEnemy at radius moveVars[0], keeping the speed it had on
    /// entry. It first flies toward the tangent point from getTangent, then steers with centripetal
    /// acceleration toward the target's live position. moveVars[1] of 0 picks clockwise. The whole
    /// run, approach included, is timed from the start and lasts moveVars[2] seconds. That slot is
    /// overwritten with 20 divided by the target's speed, so a target moving at 4 gives 5 seconds.
    /// </summary>
    public IEnumerator swirls(Enemy e)
    {
        float spd = e.getV().magnitude;
        float timer = Time.time;
        bool cw = e.moveVars[1] == 0 ? true : false;
        Enemy t = e.targetEnemy;
        if (t == null)
        {
            // With no target there is nothing to orbit, so the enemy is sent right at speed 3 and
            // the behavior ends.
            e.setLinear(Vector2.right * 3, Vector2.zero);
            e.behaviorActive = false;
            yield break;
        }
        DHBox target = t.box;

        e.moveVars[2] = 20f / t.getV().magnitude;
        Vector2 o = target.globalPos;
        Vector2 tan = getTangent(o, e.box.globalPos, e.moveVars[0], cw);
        // Aims at the tangent point and adds the target's velocity before normalizing, which leads
        // a moving target; the speed stays spd.
        Vector2 v = (tan - (Vector2)e.box.globalPos + t.getV()).normalized;
        Vector2 toTan = tan - o;
        e.setLinear(spd * v, Vector2.zero);
        float last = (o + toTan - (Vector2)e.box.globalPos).sqrMagnitude;
        float ac = e.getV().sqrMagnitude / e.moveVars[0];

        // o is not refreshed in this loop, so o + toTan is the fixed tangent point. The loop ends
        // within about 0.03 units, or on the first frame the squared distance grows by more than
        // 0.00001, which is the closest approach. The slack keeps float jitter from ending it
        // early.
        while ((o + toTan - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && last + 0.00001f >= (o + toTan - (Vector2)e.box.globalPos).sqrMagnitude)
        {
            last = (o + toTan - (Vector2)e.box.globalPos).sqrMagnitude;
            yield return null;
        }



        // Orbit phase. Speed is reset to spd every frame, and acceleration is the current speed
        // squared over moveVars[0], aimed at the target. That is the centripetal value for that
        // radius: speed 4 and radius 2 give 8 units/s².
        while (Time.time - timer < e.moveVars[2])
        {
            o = target.globalPos;
            ac = e.getV().sqrMagnitude / e.moveVars[0];
            Vector2 dr = (o - (Vector2)e.box.globalPos).normalized * ac;
            e.setLinear(e.getV().normalized * spd, dr);

            yield return null;
        }
        // Only acceleration is cleared; the enemy keeps its last orbit velocity and leaves along
        // the tangent.
        e.setA(Vector2.zero);
        e.behaviorActive = false;
    }

    /// <summary>
    /// Two-phase pattern. Phase 0 patrols vertically at moveVars[1]. It first charges after 4–9 s
    /// and then every 2–7 s, each time pausing, charging 8 units horizontally toward x = 0 at
    /// moveVars[2] and returning to the same x. Phase 0 ends once 10 of the 14 KeyPix pixels are
    /// lost. Phase 1 alternates spawning a lonePix enemy with charges aimed at the player. Both
    /// phases stop after moveVars[0] seconds from start, or when e.move turns false.
    /// </summary>
    public IEnumerator fork(Enemy e)
    {
        float startTime = Time.time;
        float next = startTime + 2.0f + (Random.value * 5.0f) + 2.0f;
        Vector2 charge = e.box.globalPos.x < 0 ? Vector2.right: -Vector2.right;
        Vector2 init = e.box.globalPos.y  < 0 ? Vector2.up : -Vector2.up;
        bool onRight = e.box.globalPos.x > 0;
        // On the right half the group gets two rotate(true) calls, and the KeyPix offsets below
        // use negated x, mirroring the left-side table.
        if(onRight)
        {
            e.p.rotate(true);
            e.p.rotate(true);
        }

        // Fourteen pixels looked up by offset through e.p.launchSearch; they are recounted every
        // frame to decide when phase 0 ends.
        Enemy[] KeyPix;
        if (onRight)
        {
            KeyPix = new Enemy[]{e.p.launchSearch(0, 6).me, e.p.launchSearch(0, 7).me, e.p.launchSearch(-1, 7).me, e.p.launchSearch(-3, 6).me, e.p.launchSearch(-4,6).me, e.p.launchSearch(-3,5).me, e.p.launchSearch(-4, 5).me,
        e.p.launchSearch(0, -6).me, e.p.launchSearch(0, -7).me, e.p.launchSearch(-1, -7).me, e.p.launchSearch(-3, -6).me, e.p.launchSearch(-4,-6).me, e.p.launchSearch(-3,-5).me, e.p.launchSearch(-4, -5).me };
        }
        else
        {
            KeyPix = new Enemy[]{e.p.launchSearch(0, 6).me, e.p.launchSearch(0, 7).me, e.p.launchSearch(1, 7).me, e.p.launchSearch(3, 6).me, e.p.launchSearch(4,6).me, e.p.launchSearch(3,5).me, e.p.launchSearch(4, 5).me,
        e.p.launchSearch(0, -6).me, e.p.launchSearch(0, -7).me, e.p.launchSearch(1, -7).me, e.p.launchSearch(3, -6).me, e.p.launchSearch(4,-6).me, e.p.launchSearch(3,-5).me, e.p.launchSearch(4, -5).me };

        }
        e.setLinear(init * e.moveVars[1], Vector2.zero);
        // Two seconds of vertical drift toward y = 0 before any bound checks run.
        yield return new WaitForSeconds(2f);
        bool phase0 = true;
        while (Time.time - startTime < e.moveVars[0] && e.move && phase0)
        {

            // Reverses only when within 2 units of a bound and still heading into it, so the
            // frames spent inside the margin after a flip do not flip it back.
            if((e.box.globalPos.y < -DungeonMaster.yBound + 2f && e.getV().y < 0)
               || (e.box.globalPos.y > DungeonMaster.yBound - 2f && e.getV().y > 0))
            {
                e.flipV();
            }

            // While the charge sequence runs, the bound check and the KeyPix count are paused,
            // because the coroutine waits inside it.
            if (Time.time >= next)
            {
                Vector2 v = e.getV();
                float x = e.box.globalPos.x;
                e.setLinear(Vector2.zero, Vector2.zero);
                yield return new WaitForSeconds(0.4f);
                e.setLinear(charge * e.moveVars[2], Vector2.zero);
                dm.bossCharge();
                if (onRight)
                {
                    // The charge lasts until the boss is 8 units from the saved x in the charge
                    // direction, leftward when it started on the right.
                    while (e.box.globalPos.x > x - 8f)
                        yield return null;
                }
                else
                {
                    while (e.box.globalPos.x < x + 8f)
                        yield return null;
                }
                e.setLinear(Vector2.zero, Vector2.zero);
                yield return new WaitForSeconds(1.5f);
                e.setLinear(-charge * e.moveVars[2], Vector2.zero);
                if(onRight)
                {
                    while (e.box.globalPos.x < x)
                        yield return null;
                }
                else
                {
                    while (e.box.globalPos.x > x)
                        yield return null;
                }
                // The return is detected a frame after crossing x, so x is snapped back to the
                // saved value before the old vertical velocity is restored.
                e.box.globalPos = new Vector2(x, e.box.globalPos.y);
                e.setLinear(v, Vector2.zero);
                next = Time.time + 2.0f + (Random.value * 5.0f);
            }
            int numDead = 0;
            for (int i = 0; i < KeyPix.Length; i++)
            {
                // A pixel counts as lost if its root is no longer this enemy's group or it is
                // inactive.
                if((KeyPix[i].p.root != e.p || !KeyPix[i].isActive))
                {
                    numDead++;
                }
            }
            if(numDead >= 10)
            {
                phase0 = false;
            }
            yield return null;
        }
        e.setLinear(Vector2.zero, Vector2.zero);
        while(Time.time - startTime < e.moveVars[0] && e.move)
        {
            yield return new WaitForSeconds(Random.Range(1.0f, 2.25f));
            Vector2 dir = Pixel.getDir(Random.value * 360f);
            // Places the spawned enemy xBound units from the centre along -dir, shifted 2 units
            // along Pixel.perpen(dir), so at 2.3 along dir it crosses the field. For example, dir
            // (1,0) starts it near x = -xBound.
            Vector2 pos = new Vector2(-dir.x * DungeonMaster.xBound, -dir.y * DungeonMaster.xBound) + Pixel.perpen(dir) * 2;
            Enemy e1 = dm.wm.pix.lonePix.spawn(6, pos, dir, 1, 13);
            e1.setLinear(dir * 2.3f, Vector2.zero);
            e1.activate();
            if (dm.playerExists())
            {
                // Aims at the player plus a random offset of length 0.1–1.2, added before
                // normalizing, so charges miss by a varying margin.
                init = Pixel.getDir(Random.value * 360f) * Random.Range(0.1f, 1.2f);

                charge = dm.getPlayer().e.box.globalPos - e.box.globalPos;
                charge += init;
                charge = charge.normalized;

            }
            else
            {
                init = Pixel.getDir(Random.value * 360f) * Random.Range(0.1f, 1.5f);

                // Without a player, aims at a random point 0.1–1.5 units from the origin.
                charge = init - (Vector2)e.box.globalPos;
                charge = charge.normalized;
            }
            dm.bossCharge();
            e.setLinear(charge * e.moveVars[2] * Random.Range(0.5f, 0.68f), Vector2.zero);
            // The previous charge stopped within 2 units of a bound. This 0.2 s lets the boss
            // leave that margin before the edge test below, which would otherwise end the charge
            // at once.
            yield return new WaitForSeconds(0.2f);
            while(Mathf.Abs(e.box.globalPos.x) < DungeonMaster.xBound - 2 && Mathf.Abs(e.box.globalPos.y) < DungeonMaster.yBound - 2)
            {
                yield return null;
            }
            e.setLinear(Vector2.zero, Vector2.zero);

        }
        e.behaviorActive = false;
    }

    /// <summary>
    /// Chases players[0] for moveVars[0] seconds. Speed is 20 over the squared distance, clamped to
    /// 1–10, so it speeds up while closing in: distance 2 gives 5, distance 1.41 or less gives 10,
    /// and 4.47 or more gives 1. When time runs out it keeps its heading at speed 2 and calls
    /// drift().
    /// </summary>
    public IEnumerator accelerateHoming(Enemy e)
    {
        float timer = Time.time + e.moveVars[0];
        PlayerMovement pm = dm.players.Count > 0 ? dm.players[0] : null;
        if (pm == null)
        {
            e.behaviorActive = false;
            // With no player it keeps its heading at speed 1 and the behavior ends.
            e.setLinear(e.getV().normalized, Vector2.zero);
            yield break;
        }
        Transform p = pm.t;
        while (Time.time <= timer)
        {
            if (!e.move)
            {
                yield break;
            }
            if(pm == null)
            {
                e.behaviorActive = false;

                yield break;
            }
            // The player transform is read every frame, so the heading follows the player.
            Vector3 posDif = p.position - e.box.globalPos;
            if (20f / posDif.sqrMagnitude >= 10f)
            {
                e.setLinear((Vector3)(posDif.normalized * 10f), Vector2.zero);
            }
            else if (20f / posDif.sqrMagnitude <= 1f)
            {
                e.setLinear(posDif.normalized, Vector2.zero);
            }
            else
            {
                e.setLinear(posDif.normalized * (20f / posDif.sqrMagnitude), Vector2.zero);
            }
            // In solo mode the first pass exits after one aim, keeping that heading at speed 3.
            if (dm.solo)
            {
                e.setLinear(e.getV().normalized * 3f, Vector2.zero);
                yield break;
            }
            yield return null;
        }
        e.setLinear(e.getV().normalized * 2f, Vector2.zero);
        e.drift();
        yield break;
    }


    /// <summary>
    /// Same loop, exits and ending as accelerateHoming, but the speed is the distance plus
    /// moveVars[1], so it slows while closing in. Distance 3 with moveVars[1] of 1 gives 4. A sum
    /// of 0.5 or less is held at 0.5.
    /// </summary>
    public IEnumerator decelerateHoming(Enemy e)
    {
        float timer = Time.time + e.moveVars[0];
        PlayerMovement pm = dm.players.Count > 0 ? dm.players[0] : null;
        if (pm == null)
        {
            e.behaviorActive = false;
            e.setLinear(e.getV().normalized, Vector2.zero);
            yield break;
        }
        Transform p = pm.t;
        while (Time.time <= timer)
        {
            if (!e.move)
            {
                yield break;
            }
            if (pm == null)
            {
                e.behaviorActive = false;
                yield break;
            }
            Vector3 posDif = p.position - e.box.globalPos;

            if (posDif.magnitude + e.moveVars[1] > 0.5f)
            {
                e.setLinear(posDif.normalized * (e.moveVars[1] + posDif.magnitude), Vector2.zero);
            }
            else
            {
                e.setLinear(posDif.normalized * (0.5f), Vector2.zero);
            }
            if (dm.solo)
            {
                e.setLinear(e.getV().normalized * 3f, Vector2.zero);
                yield break;
            }
            yield return null;
        }
        e.setLinear(e.getV().normalized * 2f, Vector2.zero);
        e.drift();
        yield break;
    }



    private Vector2 getTangent(Vector2 o, Vector2 pos, float r, bool cw)
    {
        Vector2 m = pos + ((o - pos) * 0.5f);
        float d = (o - m).magnitude;
        float konstant = (m.x * m.x) - (o.x * o.x) + (m.y * m.y) - (o.y * o.y) - (d * d) + (r * r);
        float multA = m.x - o.x;
        float multB = m.y - o.y;
        float a;
        float b;
        float c;
        float x;
        float y;
        // pos and o share x, so the line is horizontal and y comes straight from it; only x needs
        // the quadratic.
        if (multA == 0f)
        {
            y = konstant / (2 * multB);

            b = -2 * o.x;
            c = (o.x * o.x) + ((y - o.y) * (y - o.y)) - (r * r);
            x = (-b + Mathf.Sqrt(b * b - 4f * c)) / 2f;
            Vector2 pot = new Vector2(x, y);

            Vector2 vTN = (pot - pos).normalized;
            Vector2 vTTan = (pot - o).normalized;

            // vTNAlt is the approach direction turned a quarter turn, clockwise when cw. At a
            // tangent point it is parallel or opposite to the radius vTTan, so the squared length
            // of their sum is near 4 or near 0. Under 1 means it points at o, which puts the
            // centre on the chosen side, so this root is kept.
            Vector2 vTNAlt = new Vector2((cw ? 1 : -1) * vTN.y, (cw ? -1 : 1) * vTN.x);
            if ((vTNAlt + vTTan).sqrMagnitude < 1f)
                return pot;
            pot.x = (-b - Mathf.Sqrt(b * b - 4f * c)) / 2f;
            return pot;
        }
        else if (multB == 0f)
        {
            // pos and o share y, so the line is vertical. Example: o (0,0), pos (2,0) and r 1 give
            // m (1,0), d 1, konstant 1 and multA 1, so x is 0.5 and y is ±0.87.
            x = konstant / (2 * multA);


            b = -2 * o.y;
            c = (o.y * o.y) + ((x - o.x) * (x - o.x)) - (r * r);
            y = (-b + Mathf.Sqrt(b * b - 4f * c)) / 2f;
            Vector2 pot = new Vector2(x, y);

            Vector2 vTN = (pot - pos).normalized;
            Vector2 vTTan = (pot - o).normalized;

            Vector2 vTNAlt = new Vector2((cw ? 1 : -1) * vTN.y, (cw ? -1 : 1) * vTN.x);
            // In that example with cw true, the first root (0.5, 0.87) gives a sum of squared
            // length 4, so (0.5, -0.87) is returned.
            if ((vTNAlt + vTTan).sqrMagnitude < 1f)
                return pot;
            pot.y = (-b - Mathf.Sqrt(b * b - 4f * c)) / 2f;
            return pot;
        }
        else
        {
            // General case: the line becomes x = m2·y + d2, and substituting it gives a·y² + b·y +
            // c = 0 with a = m2² + 1.
            float m2 = -multB / multA;
            float d2 = konstant / (2 * multA);

            a = (m2 * m2) + 1;
            b = 2 * ((m2 * d2) - (m2 * o.x) - o.y);
            c = (d2 * d2) - (2 * d2 * o.x) + (o.x * o.x) + (o.y * o.y) - (r * r);


            y = (-b + Mathf.Sqrt(b * b - 4f * a * c)) / (2f * a);
            x = ((y * m2) + d2);
            Vector2 pot = new Vector2(x, y);

            Vector2 vTN = (pot - pos).normalized;
            Vector2 vTTan = (pot - o).normalized;

            Vector2 vTNAlt = new Vector2((cw ? 1 : -1) * vTN.y, (cw ? -1 : 1) * vTN.x);
            if ((vTNAlt + vTTan).sqrMagnitude < 1f)
                return pot;

            pot.y = (-b - Mathf.Sqrt(b * b - 4 * a * c)) / (2 * a);

            pot.x = pot.y * m2 + d2;
            return pot;
        }
    }
    /// <summary>
    /// Scales by 10^dec, rounds to a whole number and scales back: 3.14159 with dec 2 becomes
    /// 314.159, then 314, then 3.14. Mathf.Round sends exact halves to the even neighbour.
    /// </summary>
    public static float roundToDec(float f, int dec)
    {
        f *= Mathf.Pow(10f, dec);
        f = Mathf.Round(f);
        f /= Mathf.Pow(10f, dec);
        return f;
    }



    /// <summary>
    /// Brings the enemy to the origin, then makes seven dashes at speed moveVars[0] toward the
    /// player's position at the start of each dash. Each dash lasts until counter() clears inBounds
    /// after 1 s and is followed by a 0.5 s stop. Afterwards the enemy leaves upward at speed 4.
    /// </summary>
    public IEnumerator SearchAndDestroy(Enemy e)
    {
        if(dm.players == null)
        {
            e.behaviorActive = false;
            yield break;
        }

        // The transform is taken once, so every dash aims at this same player.
        Transform p = dm.getPlayer().t;

        yield return new WaitForSeconds(1.5f);
        // Velocity is minus the position and set only once, so the origin is reached about one
        // second later from any start point.
        e.setLinear((Vector2.zero - (Vector2)e.box.globalPos), Vector2.zero);
        float last = ((Vector2)e.box.globalPos - Vector2.zero).sqrMagnitude;
        // last is refreshed to the current distance each frame, so both tests read nearly the same
        // value; the loop ends within 0.1 units of the origin.
        while (((Vector2)e.box.globalPos - Vector2.zero).sqrMagnitude > 0.01f & last > 0.01f)
        {
            last = ((Vector2)e.box.globalPos - Vector2.zero).sqrMagnitude;
            yield return null;
        }
        e.setLinear(Vector2.zero, Vector2.zero);
        yield return new WaitForSeconds(0.5f);
        int atkCounter = 0;
        // atkCounter is incremented at the top, so values 0 through 6 enter and seven dashes run.
        while (atkCounter <= 6)
        {
            atkCounter++;
            if (!e.move)
            {
                break;
            }
            if (dm.players == null)
            {
                e.behaviorActive = false;
                yield break;
            }
            // inBounds is a member of EnemyGod, not of the enemy, so every SearchAndDestroy on
            // this component shares one flag, and any counter() clears it for all of them.
            inBounds = true;
            e.setLinear((p.position - e.box.globalPos).normalized * e.moveVars[0], Vector2.zero);
            if (dm.solo)
            {
                yield break;
            }
            StartCoroutine(counter());
            // The dash ends on the timer, not on an edge. Crossing x = ±9 or y = ±5 only pulls the
            // enemy back 0.3 units and halts it until the second runs out.
            while (inBounds)
            {
                if (e.box.globalPos.x <= -9 || e.box.globalPos.x >= 9)
                {
                    if (e.box.globalPos.x <= -9)
                        e.box.globalPos = new Vector2(-8.7f, e.box.globalPos.y);
                    if (e.box.globalPos.x >= 9)
                        e.box.globalPos = new Vector2(8.7f, e.box.globalPos.y);
                    e.setLinear(Vector2.zero, Vector2.zero);
                }
                if (e.box.globalPos.y <= -5 || e.box.globalPos.y >= 5)
                {
                    if (e.box.globalPos.y <= -5)
                        e.box.globalPos = new Vector2(e.box.globalPos.x, -4.7f);
                    if (e.box.globalPos.y >= 5)
                        e.box.globalPos = new Vector2(e.box.globalPos.x, 4.7f);
                    e.setLinear(Vector2.zero, Vector2.zero);
                }
                yield return null;
            }
            e.setLinear(Vector2.zero, Vector2.zero);
            yield return new WaitForSeconds(0.5f);
            inBounds = true;
            yield return null;
        }
        e.setLinear(Vector2.up * 4f, Vector2.zero);
        e.behaviorActive = false;
    }

    /// <summary>
    /// Clears inBounds one second after it starts, ending the current SearchAndDestroy dash.
    /// </summary>
    private IEnumerator counter()
    {
        yield return new WaitForSeconds(1.0f);
        inBounds = false;
    }

    /// <summary>
    /// Rewrites the velocity to speed 3 rightward every frame until e.move turns false or the
    /// player list becomes null.
    /// </summary>
    public IEnumerator FloodField(Enemy e)
    {
        if (dm.players == null)
        {
            e.behaviorActive = false;
            yield break;
        }

        Transform p = dm.getPlayer().t;

        while (true)
        {
            if (!e.move)
            {
                break;
            }
            if (dm.players == null)
            {
                e.behaviorActive = false;
                yield break;
            }

            e.setLinear(Vector2.right * 3f, Vector2.zero);
            yield return null;
        }
        e.behaviorActive = false;
    }
    /// <summary>
    /// After 0.2 s, scales the velocity once by moveVars[0] and clears acceleration: (2,0) with 1.5
    /// becomes (3,0).
    /// </summary>
    public IEnumerator SpeedVariable(Enemy e)
    {
        yield return new WaitForSeconds(0.2f);

        e.setLinear(e.getV() * e.moveVars[0], Vector2.zero);
        yield return null;
    }

    /// <summary>
    /// Pulls the enemy toward one edge with an acceleration that grows every physics step. On
    /// contact it reverses and damps the velocity, for up to moveVars[0] bounces, and the next
    /// contact after that ends the behavior. moveVars[1] is the growth rate and moveVars[2] the
    /// bounce factor.
    /// </summary>
    public IEnumerator gravityBounce(Enemy e)
    {
        int bounceCount = 0;
        Vector2 collidingPlane = Vector2.zero;
        e.setA(Vector2.zero);

        // moveVars[3] of ±1 picks the edge at x = ±xBound, and ±2 the edge at y = ±yBound; halving
        // keeps the sign. Any other value leaves the plane zero, so gravity adds nothing. Because
        // Mathf.Sign(0) is 1, contact is then reported whenever y is at least 0.
        if(Mathf.Abs(e.moveVars[3]) == 1)
        {
            collidingPlane = new Vector2(DungeonMaster.xBound * e.moveVars[3], 0);
        }
        else if(Mathf.Abs(e.moveVars[3]) == 2)
        {
            collidingPlane = new Vector2(0, DungeonMaster.yBound * e.moveVars[3]/2);
        }
        Vector2 gravMultiplier = new Vector2(collidingPlane.x != 0 ? Mathf.Sign(collidingPlane.x) : 0, collidingPlane.y != 0 ? Mathf.Sign(collidingPlane.y) : 0);
        Vector2 dir = e.dirPixel;

        while (true)
        {
            if (!IsCollidingWithGround(collidingPlane, e.box.globalPos))
            {
                // The acceleration itself grows each step, so the pull gets stronger over time
                // instead of staying constant.
                e.setA(e.getA() + gravMultiplier * e.moveVars[1] * Time.deltaTime);
            }
            else if (bounceCount < e.moveVars[0])
            {
                bounceCount++;
                // The pull axis gets -1 and the other axis 1, both times moveVars[2]. A pull
                // toward +x with 0.8 turns velocity (5,1) into (-4, 0.8), and the built-up
                // acceleration is kept.
                Vector2 bScale = new Vector3(Mathf.Abs(gravMultiplier.x) * -1, Mathf.Abs(gravMultiplier.y) * -1);
                bScale = new Vector2(bScale.x == 0 ? 1 : bScale.x, bScale.y == 0 ? 1 : bScale.y) * e.moveVars[2];
                e.setLinear(new Vector2(e.getV().x * bScale.x, e.getV().y * bScale.y), e.getA());

            }
            else
            {
                break;
            }

            yield return new WaitForFixedUpdate();
        }

        e.behaviorActive = false;
    }

    bool IsCollidingWithGround(Vector2 cP, Vector2 pos)
    {
        // A nonzero x means a vertical plane tested on x; otherwise y is used. Contact means at or
        // past the plane on its own side, so for (xBound, 0) any x ≥ xBound counts.
        return cP.x != 0 ? (pos.x >= cP.x && Mathf.Sign(cP.x) == 1 || pos.x <= cP.x && Mathf.Sign(cP.x) == -1) : (pos.y >= cP.y && Mathf.Sign(cP.y) == 1 || pos.y <= cP.y && Mathf.Sign(cP.y) == -1);
    }

    /// <summary>
    /// Runs the enemy along straight lanes between ten border points for up to 500 s, while
    /// dm.wm.bossCount is above 0. On reaching the end point it is teleported to the next spawn
    /// point, and the switch sets that lane's far end, its heading at speed moveVars[0] and its
    /// turns of e.p. A moveVars[13] other than 1 clears the boss flag.
    /// </summary>
    public IEnumerator VoidWeaver(Enemy e)
    {
        e.setLinear(Vector2.up * e.moveVars[0], Vector2.zero);
        float spawnPoint = 0;
        float spawnCount = 1;
        float endPoint = 8;
        Vector2 dir = Vector2.up * e.moveVars[0];
        Vector2 spawnPointVector = Vector2.zero;
        Vector2 endPointVector = getPointVector(endPoint);
        float timer = Time.time;
        resetRotation(e, ((int)endPoint));

        if(e.moveVars[13] != 1 && e.p.boss)
        {
            e.p.boss = false;
        }

        while (Time.time - timer <= 500f && dm.wm.bossCount > 0)
        {
            // A 2-by-2 box around the end point, edges included, is used instead of an exact
            // match, since the position moves in per-frame steps.
            if(e.box.globalPos.x >= endPointVector.x - 1)
            {
                if (e.box.globalPos.x <= endPointVector.x + 1)
                {
                    if (e.box.globalPos.y >= endPointVector.y - 1)
                    {
                        if (e.box.globalPos.y <= endPointVector.y + 1)
                        {
                            resetRotation(e, ((int)endPoint));

                            // spawnCount is reset as soon as it reaches 13, so spawn points come
                            // from moveVars[1] to moveVars[12] in turn and moveVars[13] is never
                            // read here.
                            spawnPoint = getCurrentSpawnPoint(e, ((int)spawnCount));
                            spawnCount = spawnCount + 1f;

                            spawnPointVector = getPointVector(spawnPoint);
                            e.box.globalPos = spawnPointVector;

                            if (spawnCount == 13f)
                                spawnCount = 1;
                        }

                    }
                }
            }

            // Each spawn sets the opposite point as its end: 1–3 head down to 8–6, 4–5 head left
            // to 10–9, 6–8 head up to 3–1, and 9–10 head right to 5–4. spawnPoint is zeroed so
            // this runs once per teleport. A spawn value with no case changes nothing, after
            // getPointVector has placed the enemy at (-11, 0).
            switch ((int)spawnPoint)
            {
                case 1:
                    endPoint = 8;
                    endPointVector = getPointVector(endPoint);
                    e.p.rotate(true);
                    e.p.rotate(true);
                    e.setLinear(-Vector2.up * e.moveVars[0], Vector2.zero);
                    dir = -Vector2.up * e.moveVars[0];
                    spawnPoint = 0;
                    break;
                case 2:
                    endPoint = 7;
                    endPointVector = getPointVector(endPoint);
                    e.p.rotate(true);
                    e.p.rotate(true);
                    e.setLinear(-Vector2.up * e.moveVars[0], Vector2.zero);
                    dir = -Vector2.up * e.moveVars[0];
                    spawnPoint = 0;
                    break;
                case 3:
                    endPoint = 6;
                    endPointVector = getPointVector(endPoint);
                    e.p.rotate(true);
                    e.p.rotate(true);
                    e.setLinear(-Vector2.up * e.moveVars[0], Vector2.zero);
                    dir = -Vector2.up * e.moveVars[0];
                    spawnPoint = 0;
                    break;
                case 4:
                    endPoint = 10;
                    e.p.rotate(false);
                    endPointVector = getPointVector(endPoint);
                    e.setLinear(-Vector2.right * e.moveVars[0], Vector2.zero);
                    dir = -Vector2.right * e.moveVars[0];
                    spawnPoint = 0;
                    break;
                case 5:
                    endPoint = 9;
                    endPointVector = getPointVector(endPoint);
                    e.p.rotate(false);
                    e.setLinear(-Vector2.right * e.moveVars[0], Vector2.zero);
                    dir = -Vector2.right * e.moveVars[0];
                    spawnPoint = 0;
                    break;
                case 6:
                    endPoint = 3;
                    endPointVector = getPointVector(endPoint);
                    e.setLinear(Vector2.up * e.moveVars[0], Vector2.zero);
                    dir = Vector2.up * e.moveVars[0];
                    spawnPoint = 0;
                    break;
                case 7:
                    endPoint = 2;
                    endPointVector = getPointVector(endPoint);
                    e.setLinear(Vector2.up * e.moveVars[0], Vector2.zero);
                    dir = Vector2.up * e.moveVars[0];
                    spawnPoint = 0;
                    break;
                case 8:
                    endPoint = 1;
                    endPointVector = getPointVector(endPoint);
                    e.setLinear(Vector2.up * e.moveVars[0], Vector2.zero);
                    dir = Vector2.up * e.moveVars[0];
                    spawnPoint = 0;
                    break;
                case 9:
                    endPoint = 5;
                    e.p.rotate(true);
                    endPointVector = getPointVector(endPoint);
                    e.setLinear(Vector2.right * e.moveVars[0], Vector2.zero);
                    dir = Vector2.right * e.moveVars[0];
                    spawnPoint = 0;
                    break;
                case 10:
                    endPoint = 4;
                    e.p.rotate(true);
                    endPointVector = getPointVector(endPoint);
                    e.setLinear(Vector2.right * e.moveVars[0], Vector2.zero);
                    dir = Vector2.right * e.moveVars[0];
                    spawnPoint = 0;
                    break;
            }
            // Reapplied every frame, so any other change to the velocity is overwritten.
            e.setLinear(dir, Vector2.zero);
            yield return null;
        }
        Debug.Log("out");
        yield return null;

    }

    /// <summary>
    /// Points run clockwise from the top-left: 1–3 along y = 7, 4–5 on x = 11, 6–8 along y = -7 and
    /// 9–10 on x = -11. The float is truncated, so 2.9 counts as 2.
    /// </summary>
    public Vector2 getPointVector(float point)
    {
        switch ((int)point)
        {
            case 1:
                return new Vector2(-6, 7);
            case 2:
                return new Vector2(0, 7);
            case 3:
                return new Vector2(6, 7);
            case 4:
                return new Vector2(11, 2.5f);
            case 5:
                return new Vector2(11, -2.5f);
            case 6:
                return new Vector2(6, -7);
            case 7:
                return new Vector2(0, -7);
            case 8:
                return new Vector2(-6, -7);
            case 9:
                return new Vector2(-11, -2.5f);
            case 10:
                return new Vector2(-11, 2.5f);
        }

        return new Vector2(-11, 0);
    }

    /// <summary>
    /// Gives moveVars[spawnCount] for 1 to 13, and 0 otherwise.
    /// </summary>
    public float getCurrentSpawnPoint(Enemy e, int spawnCount)
    {
        switch (spawnCount)
        {
            case 1:
                return e.moveVars[1];
            case 2:
                return e.moveVars[2];
            case 3:
                return e.moveVars[3];
            case 4:
                return e.moveVars[4];
            case 5:
                return e.moveVars[5];
            case 6:
                return e.moveVars[6];
            case 7:
                return e.moveVars[7];
            case 8:
                return e.moveVars[8];
            case 9:
                return e.moveVars[9];
            case 10:
                return e.moveVars[10];
            case 11:
                return e.moveVars[11];
            case 12:
                return e.moveVars[12];
            case 13:
                return e.moveVars[13];
        }
        return 0;
    }

    /// <summary>
    /// Turns e.p on arrival to match the turn VoidWeaver gave at the spawn leading there. Reaching
    /// 4–5, from a left spawn's rotate(true), calls rotate(false). Reaching 9–10, from a right
    /// spawn's rotate(false), calls rotate(true). Reaching 6–8, after a top spawn's two
    /// rotate(true), calls it twice more.
    /// </summary>
    public void resetRotation(Enemy e, int endPoint)
    {
        switch (endPoint)
        {
            //top points will always be the same
            case 1:
            case 2:
            case 3:
                break;
            //rotate from top points to right points
            case 4:
            case 5:
                e.p.rotate(false);
                break;
            //rotate from top points to bot points
            case 6:
            case 7:
            case 8:
                e.p.rotate(true);
                e.p.rotate(true);
                break;
            //rotate from top points to left points
            case 9:
            case 10:
                e.p.rotate(true);
                break;
        }
    }
}
