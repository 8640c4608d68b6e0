/*
 * Movement routines for enemies, written as Unity coroutines. Each one takes an Enemy and reads
 * its tuning numbers from e.moveVars, and the meaning of each slot differs per routine. Each one
 * steers the enemy frame by frame through setLinear, through setA, or by writing its box's
 * globalPos or myPos directly. The orbiting routines first attach e.box to another box, then write
 * myPos from an angle and a radius, and remove the parent when they leave. Several share an
 * approach loop that stops on arrival or on overshoot, and several read shared state through dm
 * (players, solo, wm.bossCount). Most routines clear e.behaviorActive when they finish, and many
 * stop early once e.move is false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class EnemyGod:MonoBehaviour
{
    /// <summary>
    /// Approaches e.targetEnemy, attaches to its box and holds an angle rule for moveVars[1]
    /// seconds. The duration is counted from the start, so approach time is included. The slots
    /// are: [0] holding radius, [3] leaving speed, and [4] and [5] an offset added to the target
    /// position to form the reference point for the angle rule.
    /// </summary>
    public IEnumerator ducks(Enemy e)
    {
        Vector2 s = e.box.globalPos - e.targetEnemy.box.myPos;
        float timer = Time.time;
        float r2 = e.moveVars[0] * e.moveVars[0];
        float spd = e.moveVars[3];
        float rad = e.moveVars[0];
        Vector3 dir = new Vector3(e.moveVars[4], e.moveVars[5], 0);
        // The approach runs at a fixed speed of 10 whatever moveVars holds. It ends once the
        // squared distance is at or below moveVars[0] squared.
        while (s.sqrMagnitude > r2)
        {
            e.setLinear((e.targetEnemy.box.myPos - e.box.globalPos).normalized * 10, Vector2.zero);
            s = e.box.globalPos - e.targetEnemy.box.myPos;
            yield return null;
        }
        // Attaches when the distance is exactly the radius or when time is still left on the
        // clock.
        if( e.moveVars[0]* e.moveVars[0] == s.sqrMagnitude || Time.time - timer < e.moveVars[1])
        {
            e.box.parent = e.targetEnemy.box;
        }
        Vector2 v = Vector2.zero;
        while (Time.time - timer < e.moveVars[1])
        {
            // A target that is no longer active ends the routine with a push along the negated
            // Pixel.perpen of the world position. The box is not unparented on this path.
            if (!e.targetEnemy.isActive)
            {
                v = Pixel.perpen(e.box.globalPos);
                e.setLinear(-v, Vector2.zero);
                e.behaviorActive = false;
                yield break;
            }
            // Turning friend hands the box to player 0's box and stops without clearing
            // behaviorActive.
            if (e.friend)
            {
                e.box.parent = dm.players[0].e.box;
                yield break;
            }
            Vector3 dirangle = e.targetEnemy.box.myPos + dir;
            float iniAngle = Pixel.getAngle(e.box.globalPos - e.targetEnemy.box.myPos),
                oriAngle = Pixel.getAngle(e.box.globalPos - dirangle),
                newAngle = 360 - oriAngle,
                addAngle = 0;
            // Rotates iniAngle by the difference so that newAngle + iniAngle stays at 135.
            // Example: iniAngle 90 and oriAngle 300 give newAngle 60 and a sum of 150. So addAngle
            // is -15, and the enemy is placed at angle 75, rad away.
            if (newAngle + iniAngle != 135)
            {
                addAngle = 135 - (newAngle + iniAngle);
                iniAngle += addAngle;
                iniAngle = Pixel.fixAng(iniAngle);
                Vector2 fly = Pixel.getDir(iniAngle) * rad;
                e.box.myPos = fly;
            }
            yield return null;
        }
        // When time is up, the enemy leaves along the negated perpen of myPos scaled by
        // moveVars[3], then detaches.
        v = Pixel.perpen(e.box.myPos);
        e.setLinear(-v * spd, Vector2.zero);
        e.box.remParent();
        e.behaviorActive = false;
        yield return null;
    }
    /// <summary>
    /// Drifts along the current velocity scaled by moveVars[2] while weaving sideways, with [0] as
    /// amplitude A and [1] as frequency f. perp is v turned 90°, so it has v's length. The setA
    /// term A·f²·π·perp·sin(π·f·t) integrates to −A·f·perp·cos(π·f·t), and the starting offset
    /// −perp·A·f is that value at t = 0. Example: A 0.5 and f 2 give an offset of perp·1 and a peak
    /// setA factor of about 6.28.
    /// </summary>
    public IEnumerator sineWave(Enemy e)
    {
        Vector2 v = e.getV() * e.moveVars[2];
        Vector2 perp = new Vector2(-v.y, v.x);
        float t = Time.time;
        e.setLinear(v - perp * (e.moveVars[0] * e.moveVars[1]), Vector2.zero);
        while (true)
        {
            if (!e.move)
                break;
            e.setA(e.moveVars[0]*e.moveVars[1]*e.moveVars[1]*Mathf.PI*perp*Mathf.Sin((Time.time - t) * Mathf.PI * e.moveVars[1]));
            // Updates on fixed physics steps rather than on rendered frames.
            yield return new WaitForFixedUpdate();
        }
        e.behaviorActive = false;
    }
    /// <summary>
    /// Same set-up as sineWave, but setA adds a cosine term along v with the same A·f²·π factor.
    /// Read as an acceleration, this gives a velocity of v·(1 + A·f·sin) − A·f·perp·cos. That
    /// velocity points backwards for part of each cycle once A·f exceeds 1. This routine updates on
    /// every rendered frame.
    /// </summary>
    public IEnumerator loops(Enemy e)
    {
        Vector2 v = e.getV() * e.moveVars[2];
        Vector2 perp = new Vector2(-v.y, v.x);
        float t = Time.time;
        e.setLinear(v - perp * (e.moveVars[0] * e.moveVars[1]), Vector2.zero);
        while (true)
        {
            if (!e.move)
                break;
            e.setA(e.moveVars[0] * perp * e.moveVars[1] * e.moveVars[1] * Mathf.PI * Mathf.Sin((Time.time - t) * e.moveVars[1] * Mathf.PI) +
                e.moveVars[0]  * v * e.moveVars[1] * e.moveVars[1] * Mathf.PI * Mathf.Cos((Time.time - t) * e.moveVars[1] * Mathf.PI));
            yield return null;
        }
        e.behaviorActive = false;
    }
    /// <summary>
    /// Chases a player box at speed moveVars[0], with a floor of 0.2, so 0 gives 0.2. b holds the
    /// chosen box; it is cleared and picked again when its enemy is both inactive and off screen.
    /// The first yield delays all work by one frame.
    /// </summary>
    public IEnumerator home(Enemy e)
    {
        DHBox b = null;
        yield return null;
        while (true)
        {
            if (!e.move||!e.isActive)
                break;
            if(b == null)
            {
                // With no players, the routine waits a frame and checks again.
                if (dm.players.Count <= 0)
                    yield return null;
                else
                    b = dm.getPlayer().e.box;
             }
            else if(!b.e.isActive&&!b.e.onScreen)
            {
                b = null;
                yield return null;
            }
            else
            {
               e.setLinear((b.globalPos - e.box.globalPos).normalized * Mathf.Max(e.moveVars[0], 0.2f), Vector2.zero);
                // In solo mode the heading is set once, and the routine ends without clearing
                // behaviorActive.
                if (dm.solo)
                {
                    yield break;
                }
                yield return null;
            }
        }
        e.behaviorActive = false;
    }
    /// <summary>
    /// Starts checkIfColandfriend as its own coroutine on this EnemyGod. It sets fireWeaps to false
    /// before calling e.fire(), then steers toward a player's Transform at moveVars[0].
    /// </summary>
    public IEnumerator homeuntillcol(Enemy e)
    {
        base.StartCoroutine(checkIfColandfriend(e));
        e.fireWeaps = false;
        e.fire();
        // With no players, the routine ends at once. The Transform is captured only once, so the
        // target never switches to another player.
        if (dm.players.Count <= 0)
        {
            e.behaviorActive = false;
            yield break;
        }
        Transform p = dm.getPlayer().t;
        while (true)
        {
            if (!e.move)
                break;
            // Stops as soon as the captured player's GameObject is inactive in the hierarchy.
            if (!p.gameObject.activeInHierarchy)
            {
                e.behaviorActive = false;
                yield break;
            }
            e.setLinear((p.position - e.box.globalPos).normalized * e.moveVars[0], Vector2.zero);
            if (dm.solo)
            {
                yield break;
            }
            yield return null;
        }
        e.behaviorActive = false;
    }
    /// <summary>
    /// Moves at dir·spd inside x ∈ [−9, 9], y ∈ [−5, 5], reversing each axis that reaches a wall;
    /// slots [0] and [1] give the direction and [2] the speed. The moveVars[3] time limit is
    /// checked only after the enemy leaves the box, so a long stay inside can overrun it.
    /// </summary>
    public IEnumerator Bounce(Enemy e)
    {
        float timer = Time.time;
        Vector2 dir = new Vector2(e.moveVars[0], e.moveVars[1]);
        float spd = e.moveVars[2];
        float tos = e.moveVars[3];
        while(Time.time - timer < tos)
        {
            while(e.box.globalPos.x >= -9 && e.box.globalPos.x <= 9 && e.box.globalPos.y <= 5 && e.box.globalPos.y >= -5)
            {
                e.setLinear(dir * spd, Vector2.zero);
                yield return null;
            }
            // Example: at (9.05, 2) with dir (1, 0.5), only x is outside, so dir becomes (−1,
            // 0.5).
            if (e.box.globalPos.x <= -9 || e.box.globalPos.x >= 9)
                dir.x = -dir.x;
            if (e.box.globalPos.y <= -5|| e.box.globalPos.y >= 5)
                dir.y = -dir.y;
            e.setLinear(dir * spd, Vector2.zero);
            // The 0.1 s wait plus one frame lets the reversed motion carry the box back inside
            // before the bounds are read again.
            yield return new WaitForSeconds(.1f);
            yield return null;
        }
        e.behaviorActive = false;
        yield break;
    }
    /// <summary>
    /// Reverses the velocity read once from getV() at the walls ±moveVars[0] by ±moveVars[1], for
    /// moveVars[2] seconds. No speed factor is applied, so the starting speed is kept.
    /// </summary>
    public IEnumerator BounceTwo(Enemy e)
    {
        float timer = Time.time;
        float maxX = e.moveVars[0];
        float maxY = e.moveVars[1];
        float tos = e.moveVars[2];
        Vector2 dir = e.getV();
        while (Time.time - timer < tos)
        {
            if (e.box.globalPos.x <= -maxX || e.box.globalPos.x >= maxX)
                dir.x = -dir.x;
            if (e.box.globalPos.y <= -maxY|| e.box.globalPos.y >= maxY)
                dir.y = -dir.y;
            e.setLinear(dir, Vector2.zero);
            yield return new WaitForFixedUpdate();
        }
        e.behaviorActive = false;
        yield break;
    }

    /// <summary>
    /// Flies straight to (moveVars[0], moveVars[1]) at speed moveVars[2] and holds there for
    /// moveVars[3] seconds. It then leaves at the same speed, reversing its approach direction when
    /// moveVars[4] is 1.
    /// </summary>
    public IEnumerator stayAWhile(Enemy e)
    {
        float spd = e.moveVars[2];
        Vector2 v = new Vector2(e.moveVars[0] - e.box.globalPos.x,
            e.moveVars[1] - e.box.globalPos.y).normalized;
        e.setLinear(spd * v, Vector2.zero);
        Vector3 pos = new Vector3(e.moveVars[0], e.moveVars[1], 0);
        float last = (pos - e.box.globalPos).sqrMagnitude;
        // Ends the approach when the squared distance falls to 0.001, about 0.032 units. It also
        // ends when the distance grows by more than 0.00001 between frames, which catches an
        // overshoot.
        while ((pos - e.box.globalPos).sqrMagnitude > .001f && last + .00001f >=
            (pos - e.box.globalPos).sqrMagnitude)
        {
            if (!e.move)
                break;
            last = (pos - e.box.globalPos).sqrMagnitude;
            yield return null;
        }
        // Checking e.move here skips the snap and the hold when movement was switched off during
        // the approach.
        if (e.move)
        {
            e.box.globalPos = pos;
            e.setLinear(Vector2.zero, Vector2.zero);
            yield return new WaitForSeconds(e.moveVars[3]);
        }
        if (e.move)
        {
            if (e.moveVars[4] == 1)
            {
                v *= -1;
            }
            e.setLinear(spd * v, Vector2.zero);
        }
        e.behaviorActive = false;
    }
    /// <summary>
    /// Hops between random points at moveVars[0], pausing moveVars[1] seconds after each stop,
    /// while dm.wm.bossCount is above zero. Unity's float Random.Range includes both ends, so x
    /// falls in [−8, 8.1] and y in [−5, 5.1].
    /// </summary>
    public IEnumerator stayAWhileRandoSloth(Enemy e)
    {
        float spd = e.moveVars[0];
        while(dm.wm.bossCount >0)
        {
            if ( e == null)
                break;
            Vector3 pos = new Vector3(Random.Range(-8.0f, 8.1f), Random.Range(-5.0f, 5.1f), 0);
            Vector2 v = new Vector2(pos.x - e.box.globalPos.x,
            pos.y - e.box.globalPos.y).normalized;
            e.setLinear(spd * v, Vector2.zero);
            float last = (pos - e.box.globalPos).sqrMagnitude;
            // Uses the same arrive-or-overshoot test as stayAWhile, but makes no snap, so the
            // enemy stops wherever the loop ended.
            while ((pos - e.box.globalPos).sqrMagnitude > .001f && last + .00001f >=
                (pos - e.box.globalPos).sqrMagnitude)
            {
                if (!e.move)
                    break;
                last = (pos - e.box.globalPos).sqrMagnitude;
                yield return null;
            }
            e.setLinear(Vector2.zero, Vector2.zero);
            yield return new WaitForSeconds(e.moveVars[1]);
        }
        if (e.move)
        {
            // The exit heading is globalPos − endpoint, which points away from the random
            // endpoint.
            Vector2 endpoint = new Vector2(Random.Range(-8.0f, 8.1f), Random.Range(-5.5f, 5.6f));
            e.setLinear(((Vector2)e.box.globalPos - endpoint).normalized * spd, Vector2.zero);
        }
        e.behaviorActive = false;
    }
    /// <summary>
    /// Same hop pattern, but for a count of moveVars[2] stops inside x ∈ [−7, 7.1], y ∈ [−4, 4.1].
    /// The int i is compared with the float slot, so 2.5 gives three stops, and 0 goes straight to
    /// the exit.
    /// </summary>
    public IEnumerator stayAWhileRando(Enemy e)
    {
        float spd = e.moveVars[0];
        for (int i = 0; i < e.moveVars[2]; i++)
        {
            Vector3 pos = new Vector3(Random.Range(-7.0f, 7.1f), Random.Range(-4.0f, 4.1f), 0);
            Vector2 v = new Vector2(pos.x - e.box.globalPos.x,
                pos.y - e.box.globalPos.y).normalized;
            e.setLinear(spd * v, Vector2.zero);
            float last = (pos - e.box.globalPos).sqrMagnitude;
            while ((pos - e.box.globalPos).sqrMagnitude > .001f && last + .00001f >=
                (pos - e.box.globalPos).sqrMagnitude)
            {
                if (!e.move)
                    break;
                last = (pos - e.box.globalPos).sqrMagnitude;
                yield return null;
            }
            e.setLinear(Vector2.zero, Vector2.zero);
            yield return new WaitForSeconds(e.moveVars[1]);
        }
        if (e.move)
        {
            Vector2 endpoint = new Vector2(Random.Range(-8.0f, 8.1f), Random.Range(-5.5f, 5.6f));
            e.setLinear(((Vector2)e.box.globalPos - endpoint).normalized * spd, Vector2.zero);
        }
        e.behaviorActive = false;
    }
    /// <summary>
    /// Variant of stayAWhile whose hold lasts at least 1.5 s and otherwise until moveVars[3]
    /// seconds after arrival. The hold ends early once bossCount reaches zero.
    /// </summary>
    public IEnumerator theGridstayAWhile(Enemy e)
    {
        float spd = e.moveVars[2];
        Vector2 v = new Vector2(e.moveVars[0] - e.box.globalPos.x,
            e.moveVars[1] - e.box.globalPos.y).normalized;
        e.setLinear(spd * v, Vector2.zero);
        Vector3 pos = new Vector3(e.moveVars[0], e.moveVars[1], 0);
        float last = (pos - e.box.globalPos).sqrMagnitude;
        while ((pos - e.box.globalPos).sqrMagnitude > .001f && last + .00001f >=
            (pos - e.box.globalPos).sqrMagnitude)
        {
            if (!e.move)
                break;
            last = (pos - e.box.globalPos).sqrMagnitude;
            yield return null;
        }
        if (e.move)
        {
            e.box.globalPos = pos;
            e.setLinear(Vector2.zero, Vector2.zero);
        }

        // timer starts before the 1.5 s wait, so moveVars[3] of 1.5 or less still holds for 1.5 s,
        // and 4 holds for about 4 s. The hold also runs when e.move is off.
        float timer = Time.time;
        yield return new WaitForSeconds(1.5f);
        while(Time.time - timer <= e.moveVars[3] && dm.wm.bossCount > 0)
        {
            yield return null;
        }

        if (e.move)
        {
            if (e.moveVars[4] == 1)
            {
                v *= -1;
            }
            e.setLinear(spd * v, Vector2.zero);
        }
        e.behaviorActive = false;
    }
    /// <summary>
    /// For moveVars[2] seconds, keeps the velocity dir from slots [0] and [1]. Every moveVars[3]
    /// seconds it pairs that velocity with a new random unit vector as setLinear's second argument.
    /// accswitch starts at the start time, so nothing is set until the first interval passes.
    /// </summary>
    public IEnumerator randCurv(Enemy e)
    {
        float timer = Time.time;
        float accswitch = Time.time;
        Vector2 dir = new Vector2(e.moveVars[0], e.moveVars[1]);
        Vector2 fly = Vector2.zero;
        float x = 0;
        float y = 0;
        float angleRadians = 0;
        while (Time.time - timer < e.moveVars[2])
        {
            while(e.box.globalPos.x > -9 && e.box.globalPos.x < 9 && e.box.globalPos.y < 5 && e.box.globalPos.y > -5)
            {
                // The time limit is also checked here, because the outer test runs only after the
                // enemy leaves the box.
                if (Time.time - timer > e.moveVars[2])
                {
                    e.behaviorActive = false;
                    yield break;
                }
                if (Time.time - accswitch > e.moveVars[3])
                {
                    Debug.Log(accswitch);
                    // With int arguments, Random.Range excludes the top value, which gives whole
                    // degrees from 0 to 359.
                    float rand = Random.Range(0, 360);
                    angleRadians = rand * Mathf.PI / 180f;
                    x = Mathf.Cos(angleRadians);
                    y = Mathf.Sin(angleRadians);
                    Vector2 acc = new Vector2(x, y);
                    Debug.Log(acc);
                    e.setLinear(dir, acc);
                    accswitch = Time.time;
                }
                yield return null;
            }
            Debug.Log("Off Screen: " + (Vector2)e.box.globalPos);
            // Outside the open box |x| < 9, |y| < 5, the enemy heads toward the origin at unit
            // speed, and dir is negated for the next stay inside.
            fly = -e.box.globalPos.normalized;
            e.setLinear(fly, Vector2.zero);
            dir = -dir;
            yield return null;
        }
        e.behaviorActive = false;
        yield return null;
    }
    /// <summary>
    /// Heads for the getTangent point on a 0.5 circle around o = (moveVars[0], moveVars[1]). It
    /// then spirals out to moveVars[2] and back in to 0.5, moveVars[5] times. Slot [3] is both the
    /// approach speed and the turn rate in radians per second; [4] == 0 picks clockwise, and [6] is
    /// the start angle in degrees.
    /// </summary>
    public IEnumerator spiralAWhile(Enemy e)
    {
        float spd = e.moveVars[3];
        float maxr = e.moveVars[2];
        float minr = .5f;
        float inner = minr;
        bool cw = e.moveVars[4] == 0;
        int loop = (int)e.moveVars[5];
        int i = 1;
        Vector2 o = new Vector3(e.moveVars[0], e.moveVars[1], 0);
        Vector2 tan = getTangent(o, e.box.globalPos, minr, cw);
        Vector2 v = (tan - (Vector2)e.box.globalPos).normalized;
        e.setLinear(spd * v, Vector2.zero);
        float last = (o - (Vector2)e.box.globalPos).sqrMagnitude;
        float angle = e.moveVars[6] * Mathf.Deg2Rad;
        // The arrive-or-overshoot test measures distance to the centre o, not to the tangent
        // point.
        while ((o - (Vector2)e.box.globalPos).sqrMagnitude > .001f && last + .00001f >=
            (o - (Vector2)e.box.globalPos).sqrMagnitude)
        {
            if (!e.move)
                break;
            last = (o - (Vector2)e.box.globalPos).sqrMagnitude;
            yield return null;
        }
        while (i <= loop)
        {  
            // Writes globalPos directly on the circle of the current minr. Example: going from 0.5
            // out to a maxr of 3 takes (3 − 0.5) / 0.0025 = 1000 frames, so the spiral's duration
            // depends on frame rate.
            while(Mathf.Pow(e.box.globalPos.x - o.x,2) + Mathf.Pow(e.box.globalPos.y - o.y, 2) <= Mathf.Pow(maxr, 2))
            {
                if (!e.move)
                    break;
                if(!cw)
                    angle += spd * Time.deltaTime;
                if (cw)
                    angle -= spd * Time.deltaTime;
                // Positions are computed around the centre o with radius minr;
                // the radius grows by 0.0025 each frame out to maxr.
                v = new Vector2(Mathf .Cos(angle)*minr, Mathf.Sin(angle)*minr);
                e.box.globalPos = o + v;
                minr += .0025f;
                last = (o - (Vector2)e.box.globalPos).sqrMagnitude;
                yield return null;
            }
            // Shrinks minr until the box is within inner, the 0.5 start radius, which never
            // changes.
            while (Mathf.Pow(e.box.globalPos.x - o.x, 2) + Mathf.Pow(e.box.globalPos.y - o.y, 2) > Mathf.Pow(inner, 2))
            {
                if (!e.move)
                    break;
                if (!cw)
                    angle += spd * Time.deltaTime;
                if (cw)
                    angle -= spd * Time.deltaTime;
                v = new Vector2(Mathf.Cos(angle) * minr, Mathf.Sin(angle) * minr);
                e.box.globalPos = o + v;
                minr -= .0025f;
                last = (o - (Vector2)e.box.globalPos).sqrMagnitude;
                yield return null;
            }
            i++;
            yield return null;
        }
        Debug.Log("Over");
        // After the loops, v is the last offset from o, of length minr. So the exit is radial, at
        // speed minr·spd.
        e.setLinear(v* spd, Vector2.zero);
        e.behaviorActive = false;
    }
    /// <summary>
    /// Circles (moveVars[0], moveVars[1]) at radius moveVars[2], at the current speed or at 1 when
    /// standing still. It pulls toward the centre until moveVars[3] seconds after the start, which
    /// includes the approach.
    /// </summary>
    public IEnumerator orbitAWhile(Enemy e)
    {
        float spd = e.getV().magnitude;
        if (spd == 0)
            spd = 1;
        float timer = Time.time;
        bool cw = e.moveVars[4] == 0;
        Vector2 o = new Vector2(e.moveVars[0], e.moveVars[1]);
        Vector2 tan = getTangent(o, e.box.globalPos, e.moveVars[2], cw);
        Vector2 v = (tan - (Vector2)e.box.globalPos).normalized;
        e.setLinear(spd * v, Vector2.zero);
        // ac is speed² / radius, the centripetal size for that circle; speed 2 and radius 4 give
        // 1.
        float ac = e.getV().sqrMagnitude / e.moveVars[2];
        float last = (o - (Vector2)e.box.globalPos).sqrMagnitude;
        while ((o - (Vector2)e.box.globalPos).sqrMagnitude > .001f && last + .00001f >=
            (o - (Vector2)e.box.globalPos).sqrMagnitude)
        {
            if (!e.move)
                break;
            last = (o - (Vector2)e.box.globalPos).sqrMagnitude;
            yield return null;
        }
        while (Time.time - timer < e.moveVars[3])
        {
            Vector2 dr = (o - (Vector2)e.box.globalPos).normalized * ac;
            e.setA(dr);
            yield return null;
        }
        e.setA(Vector2.zero);
        e.behaviorActive = false;

    }
    /// <summary>
    /// Attaches to e.targetEnemy's box and writes myPos at radius moveVars[0] for moveVars[1]
    /// seconds. moveVars[2] of 1 turns one way, and any other value turns the other. The angle
    /// changes by spd·15 per second in Pixel's angle units, so spd 2 gives 30.
    /// </summary>
    public IEnumerator orbitPix(Enemy e)
    {
        float timer = Time.time;
        float spd = e.moveVars[3];
        float rad = e.moveVars[0];
        float cw = e.moveVars[2];
        bool boss = false;
        if (e.targetEnemy.p.boss)
        { 
            boss = true;
        }
        e.box.setParent(e.targetEnemy.box);
        float angle = Pixel.getAngle(e.box.globalPos - e.targetEnemy.box.myPos);
        cw = cw == 1 ? 1 : -1;
        Vector2 v = Vector2.zero;
        while (Time.time - timer < e.moveVars[1])
        {
            // The boss flag is captured at the start, so a target that stops being a boss counts
            // as lost, and the enemy is released along the negated perpen.
            if (!e.targetEnemy.gameObject.activeInHierarchy||(boss&&!e.targetEnemy.p.boss))
            {
                v = Pixel.perpen(e.box.globalPos);
                e.setLinear(-v, Vector2.zero);
                e.box.remParent();
                e.behaviorActive = false;
                yield break;
            }
            // A target that turned friend releases a non-friend enemy the same way. A friend enemy
            // stops but stays attached.
            if (e.targetEnemy.friend && !e.friend)
            {
                v = Pixel.perpen(e.box.globalPos);
                e.setLinear(v * -1, Vector2.zero);
                e.box.remParent();
                e.behaviorActive = false;
                yield break;
            }
            if(e.friend)
            {
                e.behaviorActive = false;
                yield break;
            }
            angle += Time.deltaTime * spd * cw * 15;
            angle = Pixel.fixAng(angle);
            Vector2 fly = Pixel.getDir(angle) * rad;
            e.box.myPos = fly;
            yield return null;
        }
        // On time-out, the release speed is scaled by moveVars[3], and a friend enemy keeps its
        // parent.
        v = Pixel.perpen(e.box.myPos);
        e.setLinear(-v * spd, Vector2.zero);
        if(!e.friend)
            e.box.remParent();
        e.behaviorActive = false;
        yield return null;
    }
    /// <summary>
    /// Runs only when e.p.root is null; otherwise it just yields one frame. It steers along
    /// getTangent at speed 5 onto a circle of radius moveVars[0] around player 0 and attaches. It
    /// then turns at spd·45 per second for moveVars[1] seconds while bosses remain.
    /// </summary>
    public IEnumerator OrbitPlayerWithBoss(Enemy e)
    {
        Vector2 s = e.box.globalPos - dm.getPlayer().e.box.globalPos;
        PlayerMovement pm = dm.players[0];
        float timer = Time.time;
        float r2 = e.moveVars[0] * e.moveVars[0];
        float spd = e.moveVars[3];
        float rad = e.moveVars[0];
        float cw = e.moveVars[2];
        bool ccw = e.moveVars[2] == 0;
        if (e.p.root == null)
        {
            // Ends when the squared distance drops below r2 + 0.1; radius 2 gives 4.1, about 2.02
            // units. ccw, true when moveVars[2] is 0, goes into getTangent's direction argument.
            while (s.sqrMagnitude >= r2 + .1f)
            {
                if (pm == null)
                {
                    e.behaviorActive = false;
                    yield break;
                }
                Vector2 tan = getTangent(pm.e.box.globalPos, e.box.globalPos, e.moveVars[0], ccw);
                Vector2 v = (tan - (Vector2)e.box.globalPos).normalized;
                e.setLinear(v.normalized * 5, Vector2.zero);
                s = e.box.globalPos - pm.e.box.globalPos;
                yield return null;
            }
            if (r2 == s.sqrMagnitude || Time.time - timer < e.moveVars[1])
            {
                if (e.p.root == pm.e.p || e.p.root == null)
                {
                    e.box.parent = pm.e.box;
                }
                else
                {
                    e.StopAllCoroutines();
                    e.setLinear(E_Waves.RandomSpawnPoint(1f).normalized * 4, Vector2.zero);
                    e.activate();
                }
                // With no bosses left, the enemy drops a player parent and is relaunched with
                // activate() at speed 4, toward a random spawn direction.
                if (dm.wm.bossCount == 0)
                {
                    if (e.box.parent == pm.e.box)
                        e.box.remParent();
                    e.setLinear(E_Waves.RandomSpawnPoint(1f).normalized * 4, Vector2.zero);
                    e.activate();
                    yield break;
                }
            }
            if (pm == null)
            {
                e.behaviorActive = false;
                yield break;
            }
            float angle = Pixel.getAngle(e.box.globalPos - pm.e.box.globalPos);
            cw = cw == 1 ? 1 : -1;
            while (Time.time - timer <= e.moveVars[1] && dm.wm.bossCount > 0)
            {
                if (dm.wm.bossCount == 0)
                {
                    e.setLinear(E_Waves.RandomSpawnPoint(1f).normalized * 4, Vector2.zero);
                    e.activate();
                    yield break;
                }
                // Orbiting continues only while a parent exists that is not a boss. A friend
                // enemy, or a missing or boss parent, ends the loop.
                if (e.box.parent != null && !e.box.parent.e.p.boss)
                {
                    if (e.friend)
                    {
                        if (pm == null)
                        {
                            e.behaviorActive = false;
                            if (dm.wm.bossCount == 0)
                            {
                                e.setLinear(E_Waves.RandomSpawnPoint(1f).normalized * 4, Vector2.zero);
                                e.activate();
                                yield break;
                            }
                            yield break;
                        }
                        break;
                    }
                    if (dm.wm.bossCount == 0)
                    {
                        e.setLinear(E_Waves.RandomSpawnPoint(1f).normalized * 4, Vector2.zero);
                        e.activate();
                        yield break;
                    }
                    angle += spd * Time.deltaTime * 45 * cw;
                    angle = Pixel.fixAng(angle);
                    Vector2 fly = Pixel.getDir(angle) * rad;
                    e.box.myPos = fly;
                }
                else
                {
                    if (dm.wm.bossCount == 0)
                    {
                        e.setLinear(E_Waves.RandomSpawnPoint(1f).normalized * 4, Vector2.zero);
                        e.activate();
                        yield break;
                    }
                    break;
                }
                yield return null;
            }
            // Detaches only from the player's box, leaving any other parent in place.
            if (pm != null && e.box.parent == pm.e.box)
                e.box.remParent();
            e.behaviorActive = false;
        }
        yield return null;
    }
    /// <summary>
    /// While bossCount is above zero, repeats approach, attach and orbit around a freshly picked
    /// dm.getPlayer(). Each orbit stops when the parent is gone, time runs out, the enemy turns
    /// friend, or the parent's pm.cantMove is set. timer is set once, so moveVars[1] limits the
    /// total orbit time across passes.
    /// </summary>
    public IEnumerator OrbitPlayerWithBoss2(Enemy e)
    {
        PlayerMovement pm = dm.getPlayer();
        Vector2 s = e.box.globalPos - pm.e.box.globalPos;
        float timer = Time.time;
        float r2 = e.moveVars[0] * e.moveVars[0];
        float spd = e.moveVars[3];
        float rad = e.moveVars[0];
        float cw = e.moveVars[2];
        bool ccw = e.moveVars[2] == 0;
        while (dm.wm.bossCount > 0)
        {
            int count = 0;
            // Ends, without clearing behaviorActive, once every player reports isActiveAndEnabled
            // false.
            for (int i = 0; i < dm.numOfPlayers(); i++)
                if (!dm.getPlayer(i).isActiveAndEnabled)
                    count++;
            if (count == dm.numOfPlayers())
                yield break;
            pm = dm.getPlayer();
            s = e.box.globalPos - pm.e.box.globalPos;
            while (s.sqrMagnitude >= r2 + .1f)
            {
                if(pm == null)
                {
                    e.behaviorActive = false;
                    yield break;
                }

                Vector2 tan = getTangent(pm.e.box.globalPos, e.box.globalPos, e.moveVars[0], ccw);
                Vector2 v = (tan - (Vector2)e.box.globalPos).normalized;
                e.setLinear(v.normalized * 5, Vector2.zero);
                s = e.box.globalPos - pm.e.box.globalPos;
                yield return null;
            }
            if (pm != null)
            {
                // Attaches only while time remains or when the distance matches the radius
                // exactly. Later passes therefore only run the approach.
                if (r2 == s.sqrMagnitude || Time.time - timer < e.moveVars[1])
                {
                    e.box.setParent(pm.e.box);
                }
            }
            float angle = Pixel.getAngle(e.box.globalPos - pm.e.box.globalPos);
            cw = cw == 1 ? 1 : -1;
            count = 0;
            for (int i = 0; i < dm.numOfPlayers(); i++)
                if (!dm.getPlayer(i).isActiveAndEnabled)
                    count++;
            if (count == dm.numOfPlayers())
                yield break;
            while (pm != null && e.box.parent!= null && Time.time - timer <= e.moveVars[1] && dm.wm.bossCount > 0 && !e.friend && !e.box.parent.e.pm.cantMove)
            {
                angle += spd * Time.deltaTime * 45 * cw;
                angle = Pixel.fixAng(angle);
                Vector2 fly = Pixel.getDir(angle) * rad;
                e.box.myPos = fly;
                yield return null;
            }
            Debug.Log("leaving?");
            if (e.box.parent!= null)
                e.box.remParent();
            yield return null;

        }
                // Reached once bossCount is zero; it yields a last frame and leaves behaviorActive
                // unchanged.
                yield return null;
    }
}
