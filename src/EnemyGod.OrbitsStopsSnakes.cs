/*
 * Coroutine movement patterns for enemies. Each one reads its parameters from e.moveVars, steers
 * through e.setLinear, and works on e.box: globalPos, myPos, or setParent/remParent. Most of them
 * end by clearing e.behaviorActive. The flags e.friend and e.move are polled every frame and can
 * cut a pattern short, and some of those early exits leave behaviorActive set. Firing goes through
 * e.fireWeaps with e.fire/e.stopfire, or through SetInvokeFire, which lines up charged shots.
 * shootWhenCol runs checkIfCol alongside itself with StartCoroutine, so the two coroutines share
 * the same Enemy state.
 */
using UnityEngine;
using System.Collections;

public partial class EnemyGod : MonoBehaviour
{
    /// <summary>
    /// moveVars: [0] orbit radius, [1] total seconds counted from the start (approach included),
    /// [2] direction (1 or 0), [3] orbit speed. The enemy first flies at fixed speed 5 toward a
    /// tangent point until it reaches the radius. It then parents itself to the player's box,
    /// sweeps myPos around the circle until the time runs out, and finally leaves along a
    /// perpendicular of its offset.
    /// </summary>
    public IEnumerator OrbitPlayer(Enemy e)
    {
        // With no player to orbit, the behavior ends at once.
        PlayerMovement pm = dm.getPlayer();
        if (pm == null)
        {
            e.behaviorActive = false;
            yield break;
        }
        Vector2 toPlayer = e.box.globalPos - pm.e.box.globalPos;
        // The clock starts before the approach, so a long approach eats into the orbit time in
        // moveVars[1].
        float timer = Time.time;
        // Squared distances avoid square roots. For example, a radius of 3 gives rSqr 9, so the
        // approach runs until the squared distance falls below 9.1, which is about 3.017 units.
        float rSqr = e.moveVars[0] * e.moveVars[0];
        float spd = e.moveVars[3];
        float rad = e.moveVars[0];
        float cw = e.moveVars[2];
        //1 = cw; 0 = ccw
        bool cCW = e.moveVars[2] == 0;
        while (toPlayer.sqrMagnitude >= rSqr + 0.1f)
        {
            // If the player reference is lost during the approach, the enemy is detached and the
            // behavior ends.
            if (pm == null)
            {
                e.behaviorActive = false;
                e.box.remParent();
                yield break;
            }
            // Each frame the target is recomputed from the player's current position, so the
            // approach follows a moving player.
            Vector2 tan = getTangent(pm.e.box.globalPos, e.box.globalPos, e.moveVars[0], cCW);
            Vector2 v = tan - (Vector2)e.box.globalPos;
            v = v.normalized;
            // The approach speed is fixed at 5; moveVars[3] only sets the orbit speed.
            e.setLinear(v.normalized * 5, Vector2.zero);
            toPlayer = e.box.globalPos - pm.e.box.globalPos;
            yield return null;
        }

        // The same loss check runs again here, because the approach loop may have exited on the
        // frame the player went away.
        if (pm == null)
        {
            e.behaviorActive = false;
            e.box.remParent();
            yield break;
        }

        // Parenting makes the myPos writes below relative to the player. It is skipped when the
        // approach used up the whole duration, and in that case the orbit loop below has no time
        // left to run either.
        if (rSqr == toPlayer.sqrMagnitude
            || Time.time - timer < e.moveVars[1])
        {
            e.box.setParent(pm.e.box);
        }
        // The orbit starts from the enemy's current bearing, so there is no jump when it switches
        // from approach to orbit.
        float angle = Pixel.getAngle((e.box.globalPos - pm.e.box.globalPos));
        // cw is turned into a sign: 1 stays 1, and any other value (including 0) becomes -1.
        cw = cw == 1 ? 1 : -1;
        while (Time.time - timer <= e.moveVars[1])
        {
            // Once the enemy becomes a friend, the orbit stops where it is, still parented.
            // behaviorActive is cleared only if the player is also gone.
            if (e.friend)
            {
                if (pm == null)
                {
                    e.behaviorActive = false;
                    yield break;
                }
                else
                {
                    yield break;
                }
            }
            // Angle step per frame is spd * dt * 45 * sign. For example, spd 2 at dt 0.02 gives
            // 1.8 per frame.
            angle += spd * Time.deltaTime * 45f * cw;
            angle = Pixel.fixAng(angle);
            Vector2 fly = Pixel.getDir(angle) * rad;
            // myPos is set to the offset alone (no added center), which relies on the parenting at
            // the earlier setParent call.
            e.box.myPos = fly;
            yield return null;
        }
        // The exit velocity follows Pixel.perpen of the final offset and is scaled by spd.
        Vector2 pe = Pixel.perpen(e.box.myPos);

        e.setLinear(pe * spd, Vector2.zero);
        // A friend keeps its parent; any other enemy is detached before leaving.
        if (!e.friend)
        {
            e.box.remParent();
        }

        e.behaviorActive = false;
        yield return null;

    }

    /// <summary>
    /// moveVars: [0,1] start of an invisible center, [2,3] the center's drift per second, [4]
    /// radius, [5] orbit speed, [6] direction (1 or other). The enemy circles a center that drifts
    /// across the screen. The loop ends only when the enemy's GameObject becomes inactive in the
    /// hierarchy. This coroutine runs on EnemyGod, so the exit code after the loop still runs at
    /// that point.
    /// </summary>
    public IEnumerator invOrbit(Enemy e)
    {
        Vector2 invpix = new Vector3(e.moveVars[0], e.moveVars[1]);
        Vector2 dir = new Vector3(e.moveVars[2], e.moveVars[3]);
        float spd = e.moveVars[5];
        float rad = e.moveVars[4];
        float cw = e.moveVars[6];

        // The starting angle is measured from the invisible center, so the circle begins where the
        // enemy already is.
        float angle = Pixel.getAngle((Vector2)e.box.globalPos - invpix);
        cw = cw == 1 ? 1 : -1;

        Vector2 v = Vector2.zero;
        while (e.gameObject.activeInHierarchy)
        {
            // A friend stops following the pattern without detaching and without clearing
            // behaviorActive.
            if (e.friend)
            {
                yield break;

            }
            // Moving the center by dir * deltaTime gives a drift of dir units per second.
            invpix += dir * Time.deltaTime;
            // The offset uses this frame's angle before stepping it, so each angle increment shows
            // up on the following frame.
            Vector2 fly = Pixel.getDir(angle) * rad;
            angle += spd * Time.deltaTime * 45f * cw;

            angle = Pixel.fixAng(angle);
            e.box.myPos = fly + invpix;
            yield return null;
        }
        v = Pixel.perpen(e.box.myPos);

        // On exit the enemy flies along the negated perpendicular of its last myPos, scaled by
        // spd.
        e.setLinear(-v * spd, Vector2.zero);
        e.box.remParent();
        e.behaviorActive = false;
        yield return null;
    }

    /// <summary>
    /// Same parameters and loop as invOrbit. The difference is that the center stops drifting once
    /// it comes within 0.1 units of the origin, and from then on the enemy circles myPos zero
    /// itself.
    /// </summary>
    public IEnumerator Nuke_invOrbit(Enemy e)
    {
        Vector2 invpix = new Vector3(e.moveVars[0], e.moveVars[1]);
        Vector2 dir = new Vector3(e.moveVars[2], e.moveVars[3]);
        float spd = e.moveVars[5];
        float rad = e.moveVars[4];
        float cw = e.moveVars[6];

        float angle = Pixel.getAngle((Vector2)e.box.globalPos - invpix);
        cw = cw == 1 ? 1 : -1;

        Vector2 v = Vector2.zero;
        while (e.gameObject.activeInHierarchy)
        {
            if (e.friend)
            {
                yield break;

            }
            // A squared magnitude above 0.01 means the center is more than 0.1 units from zero.
            // Once it is inside that range, invpix no longer changes, so every later frame takes
            // the else branch.
            if ((invpix - Vector2.zero).sqrMagnitude > .01f)
            {
                invpix += dir * Time.deltaTime;

                Vector2 fly = Pixel.getDir(angle) * rad;
                angle += spd * Time.deltaTime * 45f * cw;

                angle = Pixel.fixAng(angle);
                e.box.myPos = fly + invpix;
            }
            else
            {
                Vector2 fly = Pixel.getDir(angle) * rad;
                angle += spd * Time.deltaTime * 45f * cw;

                angle = Pixel.fixAng(angle);
                // Only the orbit offset is used here. The center's final small distance from zero
                // is dropped, which can jump the enemy by up to 0.1 units.
                e.box.myPos = fly;
            }
            yield return null;
        }
        v = Pixel.perpen(e.box.myPos);

        e.setLinear(-v * spd, Vector2.zero);
        e.box.remParent();
        e.behaviorActive = false;
        yield return null;
    }

    /// <summary>
    /// Stops the enemy, waits moveVars[6] seconds, then sets off in a direction chosen from
    /// moveVars[7] and moveVars[4]. moveVars[4] is also the departure speed.
    /// </summary>
    public IEnumerator invstayAWhile(Enemy e)
    {
        float spd = e.moveVars[4];
        Vector2 v = Vector2.zero;
        float cw = e.moveVars[6];
        cw = cw == 1 ? 1 : -1;
        e.setLinear(Vector2.zero, Vector2.zero);
        // The enemy holds still for the whole wait because both vectors were zeroed just before
        // it.
        yield return new WaitForSeconds(e.moveVars[6]);
        // moveVars[7] == 0 means a random pick. Since v starts at zero here, picks 0 and 1 both
        // leave the enemy standing still.
        if (e.moveVars[7] == 0)
        {
            int thing = UnityEngine.Random.Range(0, 8);
            switch (thing)
            {
                case 0:
                    break;
                case 1:
                    v = v * -1;
                    break;
                case 2:
                    v = Vector2.up;
                    break;
                case 3:
                    v = -Vector2.up;
                    break;
                case 4:
                    v = Vector2.up + Vector2.right;
                    break;
                case 5:
                    v = Vector2.up + -Vector2.right;
                    break;
                case 6:
                    v = -Vector2.up + Vector2.right;
                    break;
                case 7:
                    v = -Vector2.up + -Vector2.right;
                    break;
            }
        }
        else
        {
            // A fixed direction comes from codes 1 to 8 in moveVars[4]: right, left, up, down,
            // then the four diagonals. Any other value leaves v at zero.
            if (e.moveVars[4] == 1)
            {
                v = Vector2.right;
            }
            else if (e.moveVars[4] == 2)
            {
                v = -Vector2.right;
            }
            else if (e.moveVars[4] == 3)
            {
                v = Vector2.up;
            }
            else if (e.moveVars[4] == 4)
            {
                v = -Vector2.up;
            }
            else if (e.moveVars[4] == 5)
            {
                v = Vector2.up + Vector2.right;
            }
            else if (e.moveVars[4] == 6)
            {
                v = Vector2.up + -Vector2.right;
            }
            else if (e.moveVars[4] == 7)
            {
                v = -Vector2.up + Vector2.right;
            }
            else if (e.moveVars[4] == 8)
            {
                v = -Vector2.up + -Vector2.right;
            }
        }
        // Diagonals have length √2, so diagonal exits are about 1.41 times faster than straight
        // ones.
        e.setLinear((spd * v), (v * 3));
        e.behaviorActive = false;
    }
    //elem 0: x target
    //elem 1: y target
    //elem 2: movespeed
    //elem 3: wait seconds

    public IEnumerator stopandshoot(Enemy e)
    {
        // elem 4 picks the exit direction: 0 means random, 1 to 8 means a fixed one, as in
        // invstayAWhile.
        float spd = e.moveVars[2];
        Vector2 v = new Vector2(e.moveVars[0] - e.box.globalPos.x, e.moveVars[1] - e.box.globalPos.y).normalized;
        e.setLinear(spd * v, v * 2);
        Vector3 pos = new Vector2(e.moveVars[0], e.moveVars[1]);
        float last = (pos - e.box.globalPos).sqrMagnitude;
        // last is never updated inside this loop. The second test therefore ends the approach only
        // if the enemy ends up farther away than its starting distance. Example: starting 4 units
        // away gives last 16, so the loop runs while the squared distance stays between 0.01 and
        // 16.01.
        while ((pos - e.box.globalPos).sqrMagnitude > 0.01f && (last + .01f) >= (pos - e.box.globalPos).sqrMagnitude)
        {
            // A friend arms its weapons through SetInvokeFire and ends the behavior, leaving
            // behaviorActive set.
            if (e.friend)
            {
                e.fireWeaps = true;
                SetInvokeFire(e);
                yield break;
            }
            else
            {
                e.fireWeaps = false;
            }
            e.setLinear(spd * v, v * 2);
            e.fire();
            yield return null;
        }
        // The enemy snaps exactly onto the target, since the loop can stop up to 0.1 units short.
        e.box.globalPos = pos;
        e.setLinear(Vector2.zero, Vector2.zero);

        e.fireWeaps = true;

        SetInvokeFire(e);
        // The enemy holds position and keeps firing for moveVars[3] seconds.
        yield return new WaitForSeconds(e.moveVars[3]);

        e.fireWeaps = false;
        e.stopfire();
        // Unlike invstayAWhile, v here is the approach direction. A random pick of 0 keeps heading
        // the same way, and 1 reverses it. A code outside 0 to 8 also keeps the approach
        // direction.
        if (e.moveVars[4] == 0)
        {
            int thing = UnityEngine.Random.Range(0, 8);
            switch (thing)
            {
                case 0:
                    break;
                case 1:
                    v = v * -1;
                    break;
                case 2:
                    v = Vector2.up;
                    break;
                case 3:
                    v = -Vector2.up;
                    break;
                case 4:
                    v = Vector2.up + Vector2.right;
                    break;
                case 5:
                    v = Vector2.up + -Vector2.right;
                    break;
                case 6:
                    v = -Vector2.up + Vector2.right;
                    break;
                case 7:
                    v = -Vector2.up + -Vector2.right;
                    break;
            }
        }
        else
        {
            if (e.moveVars[4] == 1)
            {
                v = Vector2.right;
            }
            else if (e.moveVars[4] == 2)
            {
                v = -Vector2.right;
            }
            else if (e.moveVars[4] == 3)
            {
                v = Vector2.up;
            }
            else if (e.moveVars[4] == 4)
            {
                v = -Vector2.up;
            }
            else if (e.moveVars[4] == 5)
            {
                v = Vector2.up + Vector2.right;
            }
            else if (e.moveVars[4] == 6)
            {
                v = Vector2.up + -Vector2.right;
            }
            else if (e.moveVars[4] == 7)
            {
                v = -Vector2.up + Vector2.right;
            }
            else if (e.moveVars[4] == 8)
            {
                v = -Vector2.up + -Vector2.right;
            }
        }
        e.setLinear((spd * v), (v * 3));
        // This loop body runs at most once because it ends in yield break. A still-moving enemy
        // fires and leaves behaviorActive set; otherwise the flag is cleared.
        while (e.move)
        {
            if (e.friend)
            {
                e.fireWeaps = true;

            }
            else
            {
                e.fireWeaps = false;
            }
            e.fire();
            yield break;
        }
        e.behaviorActive = false;
    }

    /// <summary>
    /// Finds the longest chargeTime among the heavy weapons, starts charging every heavy weapon,
    /// and then schedules "fire" on every weapon through MonoBehaviour.Invoke after that delay, so
    /// all weapons fire together. Example: heavy weapons with 0.5 and 1.2 plus one light weapon all
    /// fire at 1.2 seconds. With no heavy weapon the delay is 0. Empty slots in e.weapons are
    /// skipped.
    /// </summary>
    void SetInvokeFire(Enemy e)
    {
        float chargeTime = 0;
        for (int a = 0; a < e.weapons.Length; a++)
        {
            if (e.weapons[a] && e.weapons[a].heavy && e.weapons[a].chargeTime > chargeTime)
            {
                chargeTime = e.weapons[a].chargeTime;
            }
        }
        for (int a = 0; a < e.weapons.Length; a++)
        {
            if (e.weapons[a])
            {
                if (e.weapons[a].heavy)
                {
                    e.weapons[a].charge();
                }
                e.weapons[a].Invoke("fire", chargeTime);
            }
        }
    }

    /// <summary>
    /// Same approach and arrival as stopandshoot. After arriving, the enemy attaches itself to
    /// e.targetEnemy's box and waits there. A friend fires once through e.fire and stops before
    /// arriving.
    /// </summary>
    public IEnumerator stopandshootforarcade(Enemy e)
    {
        float spd = e.moveVars[2];
        Vector2 v = new Vector2(e.moveVars[0] - e.box.globalPos.x, e.moveVars[1] - e.box.globalPos.y).normalized;
        e.setLinear(spd * v, v * 2);
        Vector3 pos = new Vector2(e.moveVars[0], e.moveVars[1]);
        float last = (pos - e.box.globalPos).sqrMagnitude;
        while ((pos - e.box.globalPos).sqrMagnitude > 0.01f && (last + .01f) >= (pos - e.box.globalPos).sqrMagnitude)
        {
            if (e.friend)
            {
                e.fireWeaps = true;
                e.fire();
                yield break;
            }
            else
            {
                e.fireWeaps = false;
            }
            e.setLinear(spd * v, v * 2);
            e.fire();
            yield return null;
        }
        e.box.globalPos = pos;
        e.setLinear(Vector2.zero, Vector2.zero);

        e.fireWeaps = true;
        e.fire();
        Vector3 op = e.targetEnemy.box.globalPos;
        // e.targetEnemy must be set before this runs, since its box becomes the parent.
        e.box.setParent(e.targetEnemy.box);
        // Polled every frame. The behavior ends when no bosses remain or when something else
        // clears the parent.
        while (DungeonMaster.dm.wm.bossCount > 0 && e.box.parent != null)
        {
            yield return null;
        }
        e.behaviorActive = false;
    }

    /// <summary>
    /// A stopandshoot variant that never checks friend. It snaps to the target and starts firing
    /// only if e.move is still true on arrival, then holds for moveVars[3] seconds and leaves as
    /// stopandshoot does.
    /// </summary>
    public IEnumerator stopandshootCol(Enemy e)
    {
        float spd = e.moveVars[2];
        Vector2 v = new Vector2(e.moveVars[0] - e.box.globalPos.x, e.moveVars[1] - e.box.globalPos.y).normalized;
        e.setLinear(spd * v, v * 2);
        Vector3 pos = new Vector2(e.moveVars[0], e.moveVars[1]);
        float last = (pos - e.box.globalPos).sqrMagnitude;
        while ((pos - e.box.globalPos).sqrMagnitude > 0.01f && (last + .01f) >= (pos - e.box.globalPos).sqrMagnitude)
        {
            e.fireWeaps = false;
            e.setLinear(spd * v, v * 2);
            e.fire();
            yield return null;
        }
        // If e.move went false during the approach, the enemy is not snapped or stopped, but the
        // wait and exit below still run.
        if (e.move)
        {
            e.box.globalPos = pos;
            e.setLinear(Vector2.zero, Vector2.zero);
            e.fireWeaps = true;
            e.fire();
        }
        yield return new WaitForSeconds(e.moveVars[3]);
        e.fireWeaps = false;
        e.stopfire();
        if (e.moveVars[4] == 0)
        {
            int thing = UnityEngine.Random.Range(0, 8);
            switch (thing)
            {
                case 0:
                    break;
                case 1:
                    v = v * -1;
                    break;
                case 2:
                    v = Vector2.up;
                    break;
                case 3:
                    v = -Vector2.up;
                    break;
                case 4:
                    v = Vector2.up + Vector2.right;
                    break;
                case 5:
                    v = Vector2.up + -Vector2.right;
                    break;
                case 6:
                    v = -Vector2.up + Vector2.right;
                    break;
                case 7:
                    v = -Vector2.up + -Vector2.right;
                    break;
            }
        }
        else
        {
            if (e.moveVars[4] == 1)
            {
                v = Vector2.right;
            }
            else if (e.moveVars[4] == 2)
            {
                v = -Vector2.right;
            }
            else if (e.moveVars[4] == 3)
            {
                v = Vector2.up;
            }
            else if (e.moveVars[4] == 4)
            {
                v = -Vector2.up;
            }
            else if (e.moveVars[4] == 5)
            {
                v = Vector2.up + Vector2.right;
            }
            else if (e.moveVars[4] == 6)
            {
                v = Vector2.up + -Vector2.right;
            }
            else if (e.moveVars[4] == 7)
            {
                v = -Vector2.up + Vector2.right;
            }
            else if (e.moveVars[4] == 8)
            {
                v = -Vector2.up + -Vector2.right;
            }
        }
        e.setLinear((spd * v), (v * 3));
        // At most one pass, as in stopandshoot. A moving enemy fires and returns with
        // behaviorActive still set.
        while (e.move)
        {
            if (!e.move)
            {
                break;
            }
            if (e.friend)
            {
                e.fireWeaps = true;

            }
            else
            {
                e.fireWeaps = false;
            }
            e.fire();
            yield break;
        }
        e.behaviorActive = false;
    }

    /// <summary>
    /// Flies to (moveVars[0], moveVars[1]) at speed moveVars[2] with weapons off, then waits
    /// moveVars[3] seconds and leaves as stopandshoot does. The parallel checkIfCol fires the
    /// weapons once e.move becomes false.
    /// </summary>
    public IEnumerator shootWhenCol(Enemy e)
    {
        // checkIfCol starts first so it keeps watching e.move even if this coroutine ends early.
        StartCoroutine(checkIfCol(e));
        e.fireWeaps = false;
        e.fire();

        // With fewer than two moveVars the enemy gets no movement, and behaviorActive is left set.
        if (e.moveVars.Length < 2)
        {
            yield break;
        }
        float spd = e.moveVars[2];
        Vector2 v = new Vector2(e.moveVars[0] - e.box.globalPos.x, e.moveVars[1] - e.box.globalPos.y).normalized;
        e.setLinear(spd * v, v * 2);
        Vector3 pos = new Vector2(e.moveVars[0], e.moveVars[1]);
        float last = (pos - e.box.globalPos).sqrMagnitude;
        while ((pos - e.box.globalPos).sqrMagnitude > 0.01f && (last + .01f) >= (pos - e.box.globalPos).sqrMagnitude)
        {
            // When e.move goes false, the approach stops immediately; checkIfCol then fires.
            if (!e.move)
            {
                break;
            }
            e.setLinear(spd * v, v * 2);
            yield return null;
        }
        // The snap and the stop happen only while the enemy is still moving, matching
        // stopandshootCol.
        if (e.move)
        {
            e.box.globalPos = pos;
            e.setLinear(Vector2.zero, Vector2.zero);
        }
        yield return new WaitForSeconds(e.moveVars[3]);
        if (e.moveVars[4] == 0)
        {
            int thing = UnityEngine.Random.Range(0, 8);
            switch (thing)
            {
                case 0:
                    break;
                case 1:
                    v = v * -1;
                    break;
                case 2:
                    v = Vector2.up;
                    break;
                case 3:
                    v = -Vector2.up;
                    break;
                case 4:
                    v = Vector2.up + Vector2.right;
                    break;
                case 5:
                    v = Vector2.up + -Vector2.right;
                    break;
                case 6:
                    v = -Vector2.up + Vector2.right;
                    break;
                case 7:
                    v = -Vector2.up + -Vector2.right;
                    break;
            }
        }
        else
        {
            if (e.moveVars[4] == 1)
            {
                v = Vector2.right;
            }
            else if (e.moveVars[4] == 2)
            {
                v = -Vector2.right;
            }
            else if (e.moveVars[4] == 3)
            {
                v = Vector2.up;
            }
            else if (e.moveVars[4] == 4)
            {
                v = -Vector2.up;
            }
            else if (e.moveVars[4] == 5)
            {
                v = Vector2.up + Vector2.right;
            }
            else if (e.moveVars[4] == 6)
            {
                v = Vector2.up + -Vector2.right;
            }
            else if (e.moveVars[4] == 7)
            {
                v = -Vector2.up + Vector2.right;
            }
            else if (e.moveVars[4] == 8)
            {
                v = -Vector2.up + -Vector2.right;
            }
        }
        e.setLinear((spd * v), (v * 3));
        e.behaviorActive = false;
    }

    /// <summary>
    /// Waits until e.move is false, then fires once. If e.move is already false, it fires on its
    /// first run without waiting a frame.
    /// </summary>
    public IEnumerator checkIfCol(Enemy e)
    {
        while (e.move)
        {
            yield return null;
        }
        e.fireWeaps = true;
        e.fire();

    }

    /// <summary>
    /// Like checkIfCol, but it fires only if the enemy is a friend at the moment e.move turns
    /// false.
    /// </summary>
    public IEnumerator checkIfColandfriend(Enemy e)
    {
        while (e.move)
        {
            yield return null;
        }

        if (e.friend)
        {
            e.fireWeaps = true;
            e.fire();
        }
    }

    /// <summary>
    /// moveVars: [0,1] start direction, [2] leg length, [3] number of legs, [4] speed. The enemy
    /// moves leg by leg to dir * distance past where the leg began. Each leg ends once it is within
    /// 0.1 units, and the next leg turns by Pixel.perpen. The length of the direction vector scales
    /// every leg.
    /// </summary>
    public IEnumerator boxSnake(Enemy e)
    {
        Vector2 dir = new Vector2(e.moveVars[0], e.moveVars[1]);
        Vector2 startdir = new Vector2(e.moveVars[0], e.moveVars[1]);
        int turns = (int)e.moveVars[3];
        float distance = e.moveVars[2];
        float spd = e.moveVars[4];
        Vector2 pos = dir * distance + (Vector2)e.box.globalPos;
        for (int i = 0; i < turns; i++)
        {
            // Even legs reset to the start direction, so the path steps forward in a zigzag
            // instead of spinning in a box.
            if (i % 2 == 0)
            {

                dir = startdir;
            }
            // Every fourth leg (i = 3, 7, …) reverses its perpendicular. The sequence is start,
            // perpen, start, −perpen, start, perpen, and so on.
            if (i % 4 == 3)
            {
                dir = -dir;
            }
            pos = dir * distance + (Vector2)e.box.globalPos;
            // The leg ends only when the enemy comes within 0.1 units of its target, and the
            // target is recomputed from where the leg began.
            while ((pos - (Vector2)e.box.globalPos).sqrMagnitude > 0.01f)
            {
                e.setLinear(dir * spd, Vector2.zero);
                yield return null;
            }
            dir = Pixel.perpen(dir);
            yield return null;
        }
        e.behaviorActive = false;
        yield break;
    }

    /// <summary>
    /// Same moveVars and leg scheme as boxSnake, but odd legs go either way along the
    /// perpendicular. They avoid the edges of a box from −9 to 9 in x and −5 to 5 in y whenever the
    /// start direction lies on an axis.
    /// </summary>
    public IEnumerator randboxSnake(Enemy e)
    {
        Vector2 dir = new Vector2(e.moveVars[0], e.moveVars[1]);
        Vector2 startdir = new Vector2(e.moveVars[0], e.moveVars[1]);
        int turns = (int)e.moveVars[3];
        float distance = e.moveVars[2];
        float spd = e.moveVars[4];
        bool leftright = false;

        bool down = false;
        bool up = false;
        bool left = false;
        bool right = false;

        Vector2 pos = dir * distance + (Vector2)e.box.globalPos;

        // Edge checks apply only to an axis-aligned start direction; for a diagonal start, every
        // odd leg is a coin flip.
        if (startdir.x == 0 || startdir.y == 0)
        {
            leftright = true;
        }


        for (int i = 0; i < turns; i++)
        {
            if (i % 2 == 0)
            {

                dir = startdir;
            }
            // Odd legs use the edge flags in the order right, left, up, down. With no flag set,
            // there is a 50% chance of flipping the perpendicular inherited from the end of the
            // previous leg.
            if (i % 2 == 1)
            {
                if (right)
                {
                    dir = Vector2.right;
                }
                else if (left)
                {
                    dir = -Vector2.right;
                }
                else if (up)
                {
                    dir = Vector2.up;
                }
                else if (down)
                {
                    dir = -Vector2.up;
                }
                else
                {
                    int r = UnityEngine.Random.Range(0, 2);
                    if (r == 0)
                    {
                        dir = -dir;
                    }
                }
            }
            // Flags are cleared after the direction is chosen, so only positions seen during the
            // current leg count toward the next choice.
            down = up = left = right = false;
            pos = dir * distance + (Vector2)e.box.globalPos;
            while ((pos - (Vector2)e.box.globalPos).sqrMagnitude > 0.01f)
            {
                if (leftright)
                {
                    // A vertical start makes the side legs horizontal, so x is checked. Example:
                    // with distance 2, a position left of x = −7 sets right, so the next side leg
                    // stays inside the box.
                    if (startdir.x == 0)
                    {
                        if (e.box.globalPos.x < -9f + distance)
                        {
                            right = true;
                        }
                        if (e.box.globalPos.x > 9f - distance)
                        {
                            left = true;
                        }
                    }
                    else if (startdir.y == 0)
                    {
                        if (e.box.globalPos.y > 5f - distance)
                        {
                            down = true;
                        }
                        if (e.box.globalPos.y < -5f + distance)
                        {
                            up = true;
                        }
                    }
                }
                e.setLinear(dir * spd, Vector2.zero);
                yield return null;
            }
            dir = Pixel.perpen(dir);
            yield return null;
        }
        e.behaviorActive = false;
        yield break;
    }

    /// <summary>
    /// Same moveVars as boxSnake. Even legs randomly take the start direction or its reverse, and
    /// odd legs randomly take either perpendicular. If a leg ends at or beyond x ±8 or y ±4, the
    /// next leg reflects the offending components of the current direction and moves back inside.
    /// </summary>
    public IEnumerator randboxSnakeBounce(Enemy e)
    {
        Vector2 dir = new Vector2(e.moveVars[0], e.moveVars[1]);
        Vector2 startdir = new Vector2(e.moveVars[0], e.moveVars[1]);
        int turns = (int)e.moveVars[3];
        float distance = e.moveVars[2];
        float spd = e.moveVars[4];
        Vector2 pos = dir * distance + (Vector2)e.box.globalPos;
        bool outofRange = false;

        for (int i = 0; i < turns; i++)
        {
            if (i % 2 == 0 && !outofRange)
            {
                int r = UnityEngine.Random.Range(0, 2);
                if (r == 0)
                {
                    dir = -startdir;
                }
                else
                {
                    dir = startdir;
                }
            }
            else if (i % 2 == 1 && !outofRange)
            {
                int r = UnityEngine.Random.Range(0, 2);
                if (r == 0)
                {
                    dir = -Pixel.perpen(dir);
                }
                else
                {
                    dir = Pixel.perpen(dir);
                }
            }
            else
            {
                // Example: a leg along (1,0) that ends at x = 8.2 gives dir (−1,0) for the bounce
                // leg.
                if (e.box.globalPos.x <= -8 || e.box.globalPos.x >= 8f)
                {
                    dir.x = -dir.x;
                }
                if (e.box.globalPos.y <= -4f || e.box.globalPos.y >= 4f)
                {
                    dir.y = -dir.y;
                }
                // The decrement cancels the loop's increment, so the bounce leg does not count as
                // a turn, and the same index repeats afterwards with a fresh random choice.
                i--;
                outofRange = false;
            }
            pos = dir * distance + (Vector2)e.box.globalPos;
            while ((pos - (Vector2)e.box.globalPos).sqrMagnitude > 0.01f)
            {
                e.setLinear(dir * spd, Vector2.zero);
                yield return null;
            }
            // If the enemy is still out of range after any leg, including a bounce, another bounce
            // follows.
            if (e.box.globalPos.x <= -8 || e.box.globalPos.x >= 8f ||
                e.box.globalPos.y <= -4f || e.box.globalPos.y >= 4f)
            {
                outofRange = true;
            }
            yield return null;
        }
        e.behaviorActive = false;
        yield break;
    }

    /// <summary>
    /// Same scheme as randboxSnake, with two differences. The edge flags are set one at a time and
    /// never cleared, so once set they steer every later odd leg until the opposite edge replaces
    /// them. With no flag, an odd leg keeps the perpendicular inherited from the previous leg, with
    /// no random flip.
    /// </summary>
    public IEnumerator StepboxSnake(Enemy e)
    {
        Vector2 dir = new Vector2(e.moveVars[0], e.moveVars[1]);
        Vector2 startdir = new Vector2(e.moveVars[0], e.moveVars[1]);
        int turns = (int)e.moveVars[3];
        float distance = e.moveVars[2];
        float spd = e.moveVars[4];
        bool leftright = false;

        bool down = false;
        bool up = false;
        bool left = false;
        bool right = false;

        if (startdir.x == 0 || startdir.y == 0)
        {
            leftright = true;
        }

        Vector2 pos = dir * distance + (Vector2)e.box.globalPos;

        for (int i = 0; i < turns; i++)
        {
            if (i % 2 == 0)
            {

                dir = startdir;
            }
            else
            {
                if (right)
                {
                    dir = Vector2.right;
                }
                else if (left)
                {
                    dir = -Vector2.right;
                }
                else if (up)
                {
                    dir = Vector2.up;
                }
                else if (down)
                {
                    dir = -Vector2.up;
                }
            }
            pos = dir * distance + (Vector2)e.box.globalPos;
            while ((pos - (Vector2)e.box.globalPos).sqrMagnitude > 0.01f)
            {
                if (leftright)
                {
                    if (startdir.x == 0)
                    {
                        if (e.box.globalPos.x < -9f + distance)
                        {
                            right = true;
                            left = false;
                            up = false;
                            down = false;
                        }
                        if (e.box.globalPos.x > 9f - distance)
                        {
                            left = true;
                            right = false;
                            down = false;
                            up = false;
                        }
                    }
                    else if (startdir.y == 0)
                    {
                        if (e.box.globalPos.y > 5f - distance)
                        {
                            down = true;
                            up = false;
                            right = false;
                            left = false;
                        }
                        if (e.box.globalPos.y < -5f + distance)
                        {
                            up = true;
                            down = false;
                            left = false;
                            right = false;
                        }
                    }
                }
                e.setLinear(dir * spd, Vector2.zero);
                yield return null;
            }
            dir = Pixel.perpen(dir);
            yield return null;
        }
        e.behaviorActive = false;
        yield break;
    }

    /// <summary>
    /// moveVars: [0] waypoint count s, [1] speed, [2,3] end point, then s waypoint pairs from index
    /// 4. The path runs start → waypoints → end, one straight segment at a time. Example: s = 1
    /// needs six entries and gives poses {start, (mv4, mv5), end}, so two segments.
    /// </summary>
    public IEnumerator Snake(Enemy e)
    {
        int s = (int)(e.moveVars[0]);
        float spd = e.moveVars[1];
        Vector2 endpos = new Vector2(e.moveVars[2], e.moveVars[3]);
        Vector2 curpos = new Vector2(e.box.globalPos.x, e.box.globalPos.y);
        Vector2[] poses = new Vector2[s + 2];
        poses[0] = curpos;
        int asd = 0;
        for (int i = 1; i < s + 1; i++)
        {
            poses[i] = new Vector2(e.moveVars[4 + asd], e.moveVars[5 + asd]);
            asd += 2;
        }
        poses[s + 1] = endpos;
        for (int i = 0; i < s + 1; i++)
        {
            // The direction to the midpoint, normalized, equals the direction to the next point,
            // because the midpoint lies on that line.
            Vector2 midpoint = new Vector2((poses[i].x + poses[i + 1].x) / 2, (poses[i].y + poses[i + 1].y) / 2);
            Vector2 thisway = new Vector2(midpoint.x - poses[i].x, midpoint.y - poses[i].y).normalized;
            // Velocity is set once per segment and is not corrected while the enemy travels.
            e.setLinear(thisway * spd, Vector2.zero);
            Vector2 overposone = poses[i + 1] - (Vector2)e.box.globalPos;
            Vector2 overpostwo = overposone;
            // The loop relies on Unity's approximate vector equality, so it ends when curpos is
            // set to the target. There is no position snap, so any overshoot carries into the next
            // segment.
            while (curpos != poses[i + 1])
            {
                curpos = e.box.globalPos;
                overposone = new Vector2(poses[i + 1].x - curpos.x, poses[i + 1].y - curpos.y);
                // Passing the waypoint flips the sign of at least one component of the remaining
                // vector compared with the previous frame, and that flip marks arrival.
                if (Mathf.Sign(overposone.x) != Mathf.Sign(overpostwo.x) || Mathf.Sign(overposone.y) != Mathf.Sign(overpostwo.y))
                {
                    curpos = poses[i + 1];
                }
                overpostwo = overposone;
                yield return null;
            }
            yield return null;
        }
        e.behaviorActive = false;
        yield break;
    }

    /// <summary>
    /// moveVars: [0] orbit radius, [1] seconds counted from the start, [2] direction (0 or other).
    /// The enemy keeps its current speed. It first flies toward a tangent point of the target's
    /// circle, then curves around the moving target until time runs out.
    /// </summary>
    public IEnumerator orbitTarget(Enemy e)
    {
        float spd = e.getV().magnitude;
        float timer = Time.time;

        bool cw = e.moveVars[2] == 0;
        Enemy t = e.targetEnemy;

        DHBox target = t.box;
        Vector2 o = target.globalPos;
        Vector2 tan = getTangent(o, e.box.globalPos, e.moveVars[0], cw);
        // Adding the target's velocity leads the aim toward where the target is heading.
        Vector2 v = (tan - (Vector2)e.box.globalPos + t.getV()).normalized;
        Vector2 toTan = tan - o;
        e.setLinear(spd * v, Vector2.zero);

        float last = ((o + toTan) - (Vector2)e.box.globalPos).sqrMagnitude;

        float ac = e.getV().sqrMagnitude / e.moveVars[0];
        // The approach ends within about 0.03 units of the tangent point, or at closest approach.
        // Because last is updated every frame, the loop exits as soon as the distance starts to
        // grow (with a 0.00001 tolerance).
        while (((o + toTan) - (Vector2)e.box.globalPos).sqrMagnitude > 0.001f && (last + .00001f) >=
            ((o + toTan) - (Vector2)e.box.globalPos).sqrMagnitude)
        {
            last = ((o + toTan) - (Vector2)e.box.globalPos).sqrMagnitude;
            yield return null;
        }
        while (Time.time - timer < e.moveVars[1])
        {
            o = target.globalPos;
            // Centripetal pull is v²/r toward the target's current center. Example: speed 4 with
            // radius 2 gives 16 / 2 = 8.
            ac = e.getV().sqrMagnitude / e.moveVars[0];
            Vector2 dr = ((o - (Vector2)e.box.globalPos).normalized * ac);
            // Rescaling the velocity to spd each frame keeps the speed constant, while the pull
            // only turns the enemy.
            e.setLinear(e.getV().normalized * spd, dr);
            yield return null;
        }
        // Clearing the acceleration lets the enemy keep its last velocity and leave along its
        // final heading.
        e.setA(Vector2.zero);
        e.behaviorActive = false;
    }
}
