/*
 * Scripts a set of enemy waves as static coroutines that share one parameter list and spawn every
 * enemy through the shared static lonePix. Each wave follows the same order: spawn, set fire rate
 * and other weapon or movement values, call activate(), and only then give a velocity with
 * setLinear. Most waves then yield WaitForSeconds to switch between moving, stopping and moving
 * again, so the coroutines only behave as timed when Unity steps them as coroutines. The integer
 * forms of UnityEngine.Random.Range exclude the maximum, so Range(0, 2) gives 0 or 1 and Range(-4,
 * 5) gives -4 to 4, while the float forms include both ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class G_Waves : MonoBehaviour {

    // Wave 4
    static IEnumerator HardWave4(Vector2 pos, Vector2 dir, int x = 0, int y = 0, float time = 0f) {        //Rushing group
        Enemy e1 = lonePix.spawn(6, new Vector3(-9.5f, UnityEngine.Random.Range(-4.5f, 4.5f), 0f), Vector2.up, 0, 803);
        e1.setFireRateAll(0.2f);
        e1.activate();
        Enemy e2 = lonePix.spawn(6, new Vector3(9.5f, UnityEngine.Random.Range(-4.5f, 4.5f)), Vector2.up, 0, 803);
        e2.setFireRateAll(0.2f);
        e2.activate();
        Enemy e3 = lonePix.spawn(6, new Vector3(UnityEngine.Random.Range(-7f, 7f), 5.5f, 0f), Vector2.up, 0, 803);
        e3.setFireRateAll(0.2f);
        e3.activate();
        Enemy e4 = lonePix.spawn(6, new Vector3(UnityEngine.Random.Range(-7f, 7f), -5.5f), Vector2.up, 0, 803);
        e4.setFireRateAll(0.2f);
        e4.activate();
        // Each enemy is sent inward from its own edge at speed 2, so the four close in on the
        // middle from all sides.
        e1.setLinear(2f * Vector2.right, Vector2.zero);
        e2.setLinear(2f * -Vector2.right, Vector2.zero);
        e3.setLinear(2f * -Vector2.up, Vector2.zero);
        e4.setLinear(2f * Vector2.up, Vector2.zero);
        // The inward rush lasts a random 2 to 4 seconds, which at speed 2 covers 4 to 8 units.
        yield return new WaitForSeconds(UnityEngine.Random.Range(2f, 4f));
        // 2f times a zero vector, negated or not, is still zero, so these four calls stop every
        // enemy in place.
        e1.setLinear(2f * Vector2.zero, Vector2.zero);
        e2.setLinear(2f * -Vector2.zero, Vector2.zero);
        e3.setLinear(2f * -Vector2.zero, Vector2.zero);
        e4.setLinear(2f * Vector2.zero, Vector2.zero);
        // After a random 4 to 6 second pause, the same inward velocities are set again, so enemies
        // keep crossing toward the opposite edge.
        yield return new WaitForSeconds(UnityEngine.Random.Range(4f, 6f));
        e1.setLinear(2f * Vector2.right, Vector2.zero);
        e2.setLinear(2f * -Vector2.right, Vector2.zero);
        e3.setLinear(2f * -Vector2.up, Vector2.zero);
        e4.setLinear(2f * Vector2.up, Vector2.zero);
        yield return new WaitForSeconds(UnityEngine.Random.Range(2f, 4f));

    }

    // Wave 5
    static IEnumerator HardWave5(Vector2 pos, Vector2 dir, int x = 0, int y = 0, float time = 0f) {      // Some cyclops, and some spread shooters
        // Spawns four stationary enemies one at a time, 3 seconds apart. Only the first gets 803
        // as the last spawn argument, and the others get 0. Reassigning e1 only drops this
        // coroutine's reference; earlier enemies stay in play.
        Enemy e1 = lonePix.spawn(6, new Vector3(7f, -4f, 0f), Vector2.up, 0, 803);
        e1.setFireRateAll(0.3f);
        e1.activate();
        yield return new WaitForSeconds(3f);
        e1 = lonePix.spawn(6, new Vector3(6f, -2f), Vector2.up, 0, 0);
        e1.setFireRateAll(0.3f);
        e1.activate();
        yield return new WaitForSeconds(3f);
        e1 = lonePix.spawn(6, new Vector3(-4f, 4f), Vector2.up, 0, 0);
        e1.setFireRateAll(0.3f);
        e1.activate();
        yield return new WaitForSeconds(3f);
        e1 = lonePix.spawn(6, new Vector3(-6f, -3f), Vector2.up, 0, 0);
        e1.setFireRateAll(0.3f);
        e1.activate();
        // The trailing wait makes the coroutine run 12 seconds in total, counting the three waits
        // between spawns.
        yield return new WaitForSeconds(3f);

    }

    // Wave 6
    static IEnumerator HardWave6(Vector2 pos, Vector2 dir, int x = 0, int y = 0, float time = 0f) {      //Wall pushover
        Enemy e1;
        // A coin flip picks the top or bottom edge. Two enemies spawn there at x = ±4 and move at
        // speed 1 toward the opposite edge. Both branches are mirror images, with the spawn y and
        // velocity sign flipped.
        if (UnityEngine.Random.Range(0, 2) == 0) {
            e1 = lonePix.spawn(1, new Vector3(4f, 5f), Vector2.up, 0, 810);
            // 0.01 is far below the 0.2 to 0.9 fire rates the other waves pass to setFireRateAll.
            e1.setFireRateAll(0.01f);
            e1.activate();
            e1.setLinear(-Vector2.up, Vector2.zero);
            e1 = lonePix.spawn(1, new Vector3(-4f, 5f), Vector2.up, 0, 810);
            e1.setFireRateAll(0.01f);
            e1.activate();
            e1.setLinear(-Vector2.up, Vector2.zero);


        }
        else {
            e1 = lonePix.spawn(1, new Vector3(4f, -5f), Vector2.up, 0, 810);
            e1.setFireRateAll(0.01f);
            e1.activate();
            e1.setLinear(Vector2.up, Vector2.zero);
            e1 = lonePix.spawn(1, new Vector3(-4f, -5f), Vector2.up, 0, 810);
            e1.setFireRateAll(0.01f);
            e1.activate();
            e1.setLinear(Vector2.up, Vector2.zero);
        }
        yield return new WaitForSeconds(3f);

    }

    // Wave 7
    static IEnumerator HardWave7(Vector2 pos, Vector2 dir, int x = 0, int y = 0, float time = 0f) {     //Some spinning xs
        // xs picks ±5 as the column for the vertical enemy, and ys picks ±4 as the row for the
        // horizontal enemy. Two further coin flips choose the edge each one enters from.
        float xs = UnityEngine.Random.Range(0, 2) == 0 ? 5 : -5;
        float ys = UnityEngine.Random.Range(0, 2) == 0 ? 4 : -4;
        Enemy e1;
        if (UnityEngine.Random.Range(0, 2) == 0) {
            e1 = lonePix.spawn(6, new Vector3(xs, 5.5f), Vector2.up, 0, 814);
            e1.setFireRateAll(0.3f);
            // Weapon slot 4 must exist on this enemy. Its initialAngle, bullet model and speed are
            // set before activate(). The angle follows the travel direction: 180 for the top spawn
            // moving down, 0 for the bottom spawn moving up, 270 for the right spawn moving left,
            // and 90 for the left spawn moving right.
            e1.weapons[4].initialAngle = 180;
            e1.weapons[4].setBulletProps(e1.weapons[4].bgod.CreateBullet(1));
            e1.weapons[4].setBulletSpeed(2f);
            e1.activate();
            e1.setLinear(3f * -Vector2.up, Vector2.zero);
        }
        else {
            e1 = lonePix.spawn(6, new Vector3(xs, -5.5f), Vector2.up, 0, 814);
            e1.setFireRateAll(0.3f);
            e1.weapons[4].initialAngle = 0;
            e1.weapons[4].setBulletProps(e1.weapons[4].bgod.CreateBullet(1));
            e1.weapons[4].setBulletSpeed(2f);
            e1.activate();
            // -3f * -Vector2.up is (0, 3), so this enemy rises from y = -5.5 at speed 3.
            e1.setLinear(-3f * -Vector2.up, Vector2.zero);
        }
        if (UnityEngine.Random.Range(0, 2) == 0) {
            e1 = lonePix.spawn(6, new Vector3(9.5f, ys), Vector2.up, 0, 814);
            e1.setFireRateAll(0.3f);
            e1.weapons[4].initialAngle = 270;
            e1.weapons[4].setBulletProps(e1.weapons[4].bgod.CreateBullet(1));
            e1.weapons[4].setBulletSpeed(2f);
            e1.activate();
            e1.setLinear(3f * -Vector2.right, Vector2.zero);
        }
        else {
            e1 = lonePix.spawn(6, new Vector3(-9.5f, ys), Vector2.up, 0, 814);
            e1.setFireRateAll(0.3f);
            e1.weapons[4].initialAngle = 90;
            e1.weapons[4].setBulletProps(e1.weapons[4].bgod.CreateBullet(1));
            e1.weapons[4].setBulletSpeed(2f);
            e1.activate();
            // -3f * -Vector2.right is (3, 0), so the left-edge enemy moves right at speed 3.
            e1.setLinear(-3f * -Vector2.right, Vector2.zero);
        }
        yield return new WaitForSeconds(3f);

    }

    // Wave 8
    //Green lasers
    static IEnumerator HardWave8(Vector2 pos, Vector2 dir, int x = 0, int y = 0, float time = 0f) {    //One of each front and back, two rats behind
        // Twenty enemies form a box at speed-1 walls. Five at x = 9 and five at x = -9 sit at y =
        // -4, -2, 0, 2, 4. Five at y = 6 and five at y = -6 sit at x = -4, -2, 0, 2, 4. Each set
        // of five moves inward from its side.
        Enemy e1 = lonePix.spawn(6, new Vector3(9f, 0f), Vector2.up, 0, 808);
        e1.setFireRateAll(0.9f);
        e1.activate();
        Enemy e2 = lonePix.spawn(6, new Vector3(9f, 2f), Vector2.up, 0, 808);
        e2.setFireRateAll(0.9f);
        e2.activate();
        Enemy e3 = lonePix.spawn(6, new Vector3(9f, 4f), Vector2.up, 0, 808);
        e3.setFireRateAll(0.9f);
        e3.activate();
        Enemy e4 = lonePix.spawn(6, new Vector3(9f, -2f), Vector2.up, 0, 808);
        e4.setFireRateAll(0.9f);
        e4.activate();
        Enemy e5 = lonePix.spawn(6, new Vector3(9f, -4f), Vector2.up, 0, 808);
        e5.setFireRateAll(0.9f);
        e5.activate();
        Enemy e6 = lonePix.spawn(6, new Vector3(-9f, 0f), Vector2.up, 0, 808);
        e6.setFireRateAll(0.9f);
        e6.activate();
        Enemy e7 = lonePix.spawn(6, new Vector3(-9f, 2f), Vector2.up, 0, 808);
        e7.setFireRateAll(0.9f);
        e7.activate();
        Enemy e8 = lonePix.spawn(6, new Vector3(-9f, 4f), Vector2.up, 0, 808);
        e8.setFireRateAll(0.9f);
        e8.activate();
        Enemy e9 = lonePix.spawn(6, new Vector3(-9f, -2f), Vector2.up, 0, 808);
        e9.setFireRateAll(0.9f);
        e9.activate();
        Enemy e10 = lonePix.spawn(6, new Vector3(-9f, -4f), Vector2.up, 0, 808);
        e10.setFireRateAll(0.9f);
        e10.activate();
        Enemy e11 = lonePix.spawn(6, new Vector3(0f, 6f), Vector2.up, 0, 808);
        e11.setFireRateAll(0.9f);
        e11.activate();
        Enemy e12 = lonePix.spawn(6, new Vector3(2f, 6f), Vector2.up, 0, 808);
        e12.setFireRateAll(0.9f);
        e12.activate();
        Enemy e13 = lonePix.spawn(6, new Vector3(-2f, 6f), Vector2.up, 0, 808);
        e13.setFireRateAll(0.9f);
        e13.activate();
        Enemy e14 = lonePix.spawn(6, new Vector3(4f, 6f), Vector2.up, 0, 808);
        e14.setFireRateAll(0.9f);
        e14.activate();
        Enemy e15 = lonePix.spawn(6, new Vector3(-4f, 6f), Vector2.up, 0, 808);
        e15.setFireRateAll(0.9f);
        e15.activate();
        Enemy e16 = lonePix.spawn(6, new Vector3(0f, -6f), Vector2.up, 0, 808);
        e16.setFireRateAll(0.9f);
        e16.activate();
        Enemy e17 = lonePix.spawn(6, new Vector3(2f, -6f), Vector2.up, 0, 808);
        e17.setFireRateAll(0.9f);
        e17.activate();
        Enemy e18 = lonePix.spawn(6, new Vector3(-2f, -6f), Vector2.up, 0, 808);
        e18.setFireRateAll(0.9f);
        e18.activate();
        Enemy e19 = lonePix.spawn(6, new Vector3(4f, -6f), Vector2.up, 0, 808);
        e19.setFireRateAll(0.9f);
        e19.activate();
        Enemy e20 = lonePix.spawn(6, new Vector3(-4f, -6f), Vector2.up, 0, 808);
        e20.setFireRateAll(0.9f);
        e20.activate();
        // Inward speed is 1, so after the 2-second wait the columns stand at x = ±7 and the rows
        // at y = ±4.
        e1.setLinear(-Vector2.right, Vector2.zero);
        e2.setLinear(-Vector2.right, Vector2.zero);
        e3.setLinear(-Vector2.right, Vector2.zero);
        e4.setLinear(-Vector2.right, Vector2.zero);
        e5.setLinear(-Vector2.right, Vector2.zero);
        e6.setLinear(Vector2.right, Vector2.zero);
        e7.setLinear(Vector2.right, Vector2.zero);
        e8.setLinear(Vector2.right, Vector2.zero);
        e9.setLinear(Vector2.right, Vector2.zero);
        e10.setLinear(Vector2.right, Vector2.zero);
        e11.setLinear(-Vector2.up, Vector2.zero);
        e12.setLinear(-Vector2.up, Vector2.zero);
        e13.setLinear(-Vector2.up, Vector2.zero);
        e14.setLinear(-Vector2.up, Vector2.zero);
        e15.setLinear(-Vector2.up, Vector2.zero);
        e16.setLinear(Vector2.up, Vector2.zero);
        e17.setLinear(Vector2.up, Vector2.zero);
        e18.setLinear(Vector2.up, Vector2.zero);
        e19.setLinear(Vector2.up, Vector2.zero);
        e20.setLinear(Vector2.up, Vector2.zero);
        // rand is drawn once. Each spawner below compares it with a fresh Range(0, 3), so each one
        // independently has a one-in-three chance of taking the first branch.
        int rand = UnityEngine.Random.Range(0, 3);
        // Four spawners sit at (±9, ±3), all using the caller's dir for facing and weapon offset.
        // Their setSpawnerProps calls differ only in the third argument: 0, 90, 270 and 180. Each
        // bullet model gets a lifetime of 20.
        Enemy e21 = lonePix.spawn(61, new Vector2(9f, 3f), dir, 1, 1);
        e21.getWeaponOffset(0, dir).setSpawnerProps(9f, 0.1f, 0f, 0.2f, 10f, 1f, 0.15f);
        e21.getWeaponOffset(0, dir).modelBullet.lifeTime = 20f;
        e21.setFireRateAll(1f);
        e21.setBulSpdAll(2.5f);
        e21.activate();
        Enemy e22 = lonePix.spawn(61, new Vector2(-9f, 3f), dir, 1, 1);
        e22.getWeaponOffset(0, dir).setSpawnerProps(9f, 0.1f, 90f, 0.2f, 10f, 1f, 0.15f);
        e22.getWeaponOffset(0, dir).modelBullet.lifeTime = 20f;
        e22.setFireRateAll(1f);
        e22.setBulSpdAll(2.5f);
        e22.activate();
        Enemy e23 = lonePix.spawn(61, new Vector2(9f, -3f), dir, 1, 1);
        e23.getWeaponOffset(0, dir).setSpawnerProps(9f, 0.1f, 270f, 0.2f, 10f, 1f, 0.15f);
        e23.getWeaponOffset(0, dir).modelBullet.lifeTime = 20f;
        e23.setFireRateAll(1f);
        e23.setBulSpdAll(2.5f);
        e23.activate();
        Enemy e24 = lonePix.spawn(61, new Vector2(-9f, -3f), dir, 1, 1);
        e24.getWeaponOffset(0, dir).setSpawnerProps(9f, 0.1f, 180f, 0.2f, 10f, 1f, 0.15f);
        e24.getWeaponOffset(0, dir).modelBullet.lifeTime = 20f;
        e24.setFireRateAll(1f);
        e24.setBulSpdAll(2.5f);
        e24.activate();
        // On a match, a spawner drifts inward at speed 2. Otherwise it moves outward at 10: -10f *
        // -Vector2.right is (10, 0) for e21 at x = 9, 10f * -Vector2.right is (-10, 0) for e22 at
        // x = -9, and the same pattern holds for e23 and e24. A fast spawner covers 20 units in
        // the 2 seconds before the next step.
        if (rand == UnityEngine.Random.Range(0, 3)) {
            e21.setLinear(2f * -Vector2.right, Vector2.zero);
        }
        else {
            e21.setLinear(-10f * -Vector2.right, Vector2.zero);
        }
        if (rand == UnityEngine.Random.Range(0, 3)) {
            e22.setLinear(2f * Vector2.right, Vector2.zero);
        }
        else {
            e22.setLinear(10f * -Vector2.right, Vector2.zero);
        }
        if (rand == UnityEngine.Random.Range(0, 3)) {
            e23.setLinear(2f * -Vector2.right, Vector2.zero);
        }
        else {
            e23.setLinear(-10f * -Vector2.right, Vector2.zero);
        }
        if (rand == UnityEngine.Random.Range(0, 3)) {
            e24.setLinear(2f * Vector2.right, Vector2.zero);
        }
        else {
            e24.setLinear(-10f * Vector2.right, Vector2.zero);
        }
        // After 2 seconds, only spawners whose GameObject is still active are stopped. The same
        // activeSelf check guards the final velocity change.
        yield return new WaitForSeconds(2f);
        if (e21.gameObject.activeSelf) {
            e21.setLinear(Vector2.zero, Vector2.zero);
        }
        if (e22.gameObject.activeSelf) {
            e22.setLinear(Vector2.zero, Vector2.zero);
        }
        if (e23.gameObject.activeSelf) {
            e23.setLinear(Vector2.zero, Vector2.zero);
        }
        if (e24.gameObject.activeSelf) {
            e24.setLinear(Vector2.zero, Vector2.zero);
        }
        // All twenty wall enemies halt here and hold position for the 8-second wait that follows.
        e1.setLinear(Vector2.zero, Vector2.zero);
        e2.setLinear(Vector2.zero, Vector2.zero);
        e3.setLinear(Vector2.zero, Vector2.zero);
        e4.setLinear(Vector2.zero, Vector2.zero);
        e5.setLinear(Vector2.zero, Vector2.zero);
        e6.setLinear(Vector2.zero, Vector2.zero);
        e7.setLinear(Vector2.zero, Vector2.zero);
        e8.setLinear(Vector2.zero, Vector2.zero);
        e9.setLinear(Vector2.zero, Vector2.zero);
        e10.setLinear(Vector2.zero, Vector2.zero);
        e11.setLinear(Vector2.zero, Vector2.zero);
        e12.setLinear(Vector2.zero, Vector2.zero);
        e13.setLinear(Vector2.zero, Vector2.zero);
        e14.setLinear(Vector2.zero, Vector2.zero);
        e15.setLinear(Vector2.zero, Vector2.zero);
        e16.setLinear(Vector2.zero, Vector2.zero);
        e17.setLinear(Vector2.zero, Vector2.zero);
        e18.setLinear(Vector2.zero, Vector2.zero);
        e19.setLinear(Vector2.zero, Vector2.zero);
        e20.setLinear(Vector2.zero, Vector2.zero);
        yield return new WaitForSeconds(8f);
        // Each wall now gets the reverse of its inward velocity at speed 1. No yield follows, so
        // the coroutine ends in this same step and leaves these velocities set.
        e1.setLinear(Vector2.right, Vector2.zero);
        e2.setLinear(Vector2.right, Vector2.zero);
        e3.setLinear(Vector2.right, Vector2.zero);
        e4.setLinear(Vector2.right, Vector2.zero);
        e5.setLinear(Vector2.right, Vector2.zero);
        e6.setLinear(-Vector2.right, Vector2.zero);
        e7.setLinear(-Vector2.right, Vector2.zero);
        e8.setLinear(-Vector2.right, Vector2.zero);
        e9.setLinear(-Vector2.right, Vector2.zero);
        e10.setLinear(-Vector2.right, Vector2.zero);
        e11.setLinear(Vector2.up, Vector2.zero);
        e12.setLinear(Vector2.up, Vector2.zero);
        e13.setLinear(Vector2.up, Vector2.zero);
        e14.setLinear(Vector2.up, Vector2.zero);
        e15.setLinear(Vector2.up, Vector2.zero);
        e16.setLinear(-Vector2.up, Vector2.zero);
        e17.setLinear(-Vector2.up, Vector2.zero);
        e18.setLinear(-Vector2.up, Vector2.zero);
        e19.setLinear(-Vector2.up, Vector2.zero);
        e20.setLinear(-Vector2.up, Vector2.zero);
        if (e21.gameObject.activeSelf) {
            // -2 * -Vector2.right is (2, 0), so e21 and e23 on the right side move right, while
            // e22 and e24 get (-2, 0) and move left. Each spawner heads back toward its own side
            // at speed 2.
            e21.setLinear(-2 * -Vector2.right, Vector2.zero);
        }
        if (e22.gameObject.activeSelf) {
            e22.setLinear(-2 * Vector2.right, Vector2.zero);
        }
        if (e23.gameObject.activeSelf) {
            e23.setLinear(-2 * -Vector2.right, Vector2.zero);
        }
        if (e24.gameObject.activeSelf) {
            e24.setLinear(-2 * Vector2.right, Vector2.zero);
        }
    }

    // Wave 9
    static IEnumerator HardWave9(Vector2 pos, Vector2 dir, int x = 0, int y = 0, float time = 0f) {     //Spheres band
        // e1 enters from the left at speed 1 with setMVs {1}. e2 enters from the right at speed 2
        // with new float[1], which holds a single 0.
        Enemy e1 = lonePix.spawn(1, new Vector3(-9.5f, 0f), Vector2.up, 0, 804);
        e1.setFireRateAll(.4f);
        e1.setMVs(new float[] { 1f });
        e1.activate();
        e1.setLinear(Vector2.right, Vector2.zero);

        Enemy e2 = lonePix.spawn(1, new Vector3(9.5f, 0f), Vector2.up, 0, 804);
        e2.setFireRateAll(.4f);
        e2.setMVs(new float[1]);
        e2.activate();
        e2.setLinear(2f * -Vector2.right, Vector2.zero);

        // After 2 seconds e1 has reached x = -7.5 and e2 x = 5.5. Both then hold for 4 seconds.
        yield return new WaitForSeconds(2f);

        e1.setLinear(Vector2.zero, Vector2.zero);
        e2.setLinear(Vector2.zero, Vector2.zero);

        yield return new WaitForSeconds(4f);

        // Both resume at speed 2 toward the far side. The final yield return null delays the
        // coroutine's end by one frame.
        e1.setLinear(2f * Vector2.right, Vector2.zero);
        e2.setLinear(2f * -Vector2.right, Vector2.zero);

        yield return null;

    }

    //Wave 10
    static IEnumerator HardWave10(Vector2 pos, Vector2 dir, int x = 0, int y = 0, float time = 0f) {     //Spheres band
        // Vertical counterpart of the previous wave: e1 rises from y = -5.5 and e2 drops from y =
        // 5.5, both at speed 2, with the same setMVs pair {1} and {0}.
        Enemy e1 = lonePix.spawn(1, new Vector3(0f, -5.5f), Vector2.up, 0, 804);
        e1.setFireRateAll(.4f);
        e1.setMVs(new float[] { 1f });
        e1.activate();
        e1.setLinear(2f * Vector2.up, Vector2.zero);

        Enemy e2 = lonePix.spawn(1, new Vector3(0f, 5.5f), Vector2.up, 0, 804);
        e2.setFireRateAll(.4f);
        e2.setMVs(new float[1]);
        e2.activate();
        e2.setLinear(2f * -Vector2.up, Vector2.zero);

        // At speed 2 for 2 seconds, both enemies travel 4 units and stop at y = -1.5 and y = 1.5.
        // They resume in the same directions after the 4-second wait.
        yield return new WaitForSeconds(2f);

        e1.setLinear(Vector2.zero, Vector2.zero);
        e2.setLinear(Vector2.zero, Vector2.zero);

        yield return new WaitForSeconds(4f);

        e1.setLinear(2f * Vector2.up, Vector2.zero);
        e2.setLinear(2f * -Vector2.up, Vector2.zero);

    }

    // Wave 11
    static IEnumerator HardWave11(Vector2 pos, Vector2 dir, int x = 0, int y = 0, float time = 0f) {     //Single cyclop straight bullets
        // rnd picks one of four edges, and only the matching branch runs. The spawn coordinate
        // along that edge is an integer: y in -4 to 4 for the side edges, x in -7 to 7 for the top
        // and bottom.
        int rnd = UnityEngine.Random.Range(0, 4);
        if (rnd == 0) {
            Enemy e1 = lonePix.spawn(1, new Vector3(-9.5f, UnityEngine.Random.Range(-4, 5), 0f), Vector2.up, 0, 811);
            e1.setFireRateAll(0.4f);
            e1.activate();
            e1.setLinear(Vector2.right, Vector2.zero);
            // Each branch yields one frame, and the trailing yield adds another, so the wave
            // finishes after two frames. The enemy keeps its speed-1 velocity after that.
            yield return null;
        }
        if (rnd == 1) {
            Enemy e1 = lonePix.spawn(1, new Vector3(9.5f, UnityEngine.Random.Range(-4, 5), 0f), Vector2.up, 0, 811);
            e1.setFireRateAll(0.4f);
            e1.activate();
            e1.setLinear(-Vector2.right, Vector2.zero);
            yield return null;
        }
        if (rnd == 2) {
            Enemy e1 = lonePix.spawn(1, new Vector3(UnityEngine.Random.Range(-7, 8), 5.5f, 0f), Vector2.up, 0, 811);
            e1.setFireRateAll(0.4f);
            e1.activate();
            e1.setLinear(-Vector2.up, Vector2.zero);
            yield return null;
        }
        if (rnd == 3) {
            Enemy e1 = lonePix.spawn(1, new Vector3(UnityEngine.Random.Range(-7, 8), -5.5f, 0f), Vector2.up, 0, 811);
            e1.setFireRateAll(0.4f);
            e1.activate();
            e1.setLinear(Vector2.up, Vector2.zero);
            yield return null;
        }


        yield return null;

    }

    // Wave 12
    static IEnumerator HardWave12(Vector2 pos, Vector2 dir, int x = 0, int y = 0, float time = 0f) {     //Goleros
        // Same one-of-four edge pick as the previous wave. These enemies spawn with a zero
        // direction vector, extra spawn arguments 2, 403 and 2f, three movement values from
        // setMVs, and a fire rate of 2.8.
        int rnd = UnityEngine.Random.Range(0, 4);
        if (rnd == 0) {
            Enemy e1 = lonePix.spawn(6, new Vector3(-9.5f, UnityEngine.Random.Range(-4, 5), 0f), Vector2.zero, 2, 403, 2f);
            e1.setMVs(new float[] { -1f, 0.6f, 1f });
            e1.setFireRateAll(2.8f);
            e1.activate();
            // Each branch moves the enemy at speed 1 away from its spawn edge, toward the opposite
            // side.
            e1.setLinear(Vector2.right, Vector2.zero);
            yield return null;
        }
        if (rnd == 1) {
            Enemy e1 = lonePix.spawn(6, new Vector3(9.5f, UnityEngine.Random.Range(-4, 5), 0f), Vector2.zero, 2, 403, 2f);
            e1.setMVs(new float[] { -1f, 0.6f, 1f });
            e1.setFireRateAll(2.8f);
            e1.activate();
            e1.setLinear(-Vector2.right, Vector2.zero);
            yield return null;
        }
        if (rnd == 2) {
            Enemy e1 = lonePix.spawn(6, new Vector3(UnityEngine.Random.Range(-7, 8), 5.5f, 0f), Vector2.zero, 2, 403, 2f);
            e1.setMVs(new float[] { -1f, 0.6f, 1f });
            e1.setFireRateAll(2.8f);
            e1.activate();
            e1.setLinear(-Vector2.up, Vector2.zero);
            yield return null;
        }
        if (rnd == 3) {
            Enemy e1 = lonePix.spawn(6, new Vector3(UnityEngine.Random.Range(-7, 8), -5.5f, 0f), Vector2.zero, 2, 403, 2f);
            e1.setMVs(new float[] { -1f, 0.6f, 1f });
            e1.setFireRateAll(2.8f);
            e1.activate();
            e1.setLinear(Vector2.up, Vector2.zero);
            yield return null;
        }


        // As in the previous wave, one frame passes inside the chosen branch and one more here
        // before the coroutine ends.
        yield return null;

    }


}
