/*
 * Coroutines that script single enemy waves: each spawns enemies through the shared static lonePix
 * (two also lay patterns through pix), sets them up, activates them, and spaces spawns and fire
 * calls with WaitForSeconds or one-frame yields. For each enemy the order is spawn, optional setup
 * such as setMVs, setBulSpdAll, setFireRateAll or weapon edits, then activate, with fire only ever
 * called after a later yield. Spawn points are given relative to DungeonMaster.xBound and yBound,
 * so they follow the play area's size. Every coroutine calls wm.nextWave with an integer, some
 * right after spawning and others only once their whole timed sequence has run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class L_Waves : MonoBehaviour
{

	// Wave 1: DarthMaul spam.
	private static IEnumerator Leslie_DarthMaul()
	{
		// Nine enemies from the left edge in three passes over rows y = -3, 0 and 3. Each is fired
		// 1.5 s (once 2 s) after it is activated, and the next is spawned straight after that
		// fire, so at most one is waiting to fire at a time. The fifth argument steps from 410 to
		// 418, and the last alternates 2,1,2 then 1,2,1 then 2,1,2.
		Enemy e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -3), Vector2.right, 1, 410, 2);
		e.activate();

        yield return new WaitForSeconds(1.5f);
        e.fire();

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 1, 411, 1);
        e.activate();

        yield return new WaitForSeconds(1.5f);
        e.fire();

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 3), Vector2.right, 1, 412, 2);
        e.activate();

        // The third enemy of the first pass waits 2 s instead of 1.5 s, and the 3 s wait after its
        // fire separates the passes.
        yield return new WaitForSeconds(2);
        e.fire();
		yield return new WaitForSeconds(3);

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -3), Vector2.right, 1, 413, 1);
        e.activate();

        yield return new WaitForSeconds(1.5f);
        e.fire();

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 1, 414, 2);
        e.activate();

        yield return new WaitForSeconds(1.5f);
        e.fire();

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 3), Vector2.right, 1, 415, 1);
        e.activate();

        yield return new WaitForSeconds(1.5f);
        e.fire();
        yield return new WaitForSeconds(3);

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -3), Vector2.right, 1, 416, 2);
        e.activate();
        yield return new WaitForSeconds(1.5f);
        e.fire();

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 1, 417, 1);
        e.activate();
        yield return new WaitForSeconds(1.5f);
        e.fire();

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 3), Vector2.right, 1, 418, 2);
        e.activate();
        yield return new WaitForSeconds(1.5f);
        e.fire();

		// Reached about 20 s after start (1.5+1.5+2+3+1.5+1.5+1.5+3+1.5+1.5+1.5), straight after
		// the last fire with no extra wait.
		wm.nextWave(1);
		yield break;
	}

    // Wave 2: Two simple spirals.
    private static IEnumerator Leslie_Spirals()
    {
        // Three enemies from the left at y = 2, 0 and -2, each fired 1 s after activation and
        // followed 5 s later by the next, so nextWave runs about 13 s in.
        Enemy e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 2), Vector2.right, 1, 422, 1);
        e.activate();
        yield return new WaitForSeconds(1);
        e.fire();
        yield return new WaitForSeconds(5);

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 1, 423, 2);
        e.activate();
        yield return new WaitForSeconds(1);
        e.fire();
        yield return new WaitForSeconds(5);

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -2), Vector2.right, 1, 424, 1);
        e.activate();
        yield return new WaitForSeconds(1);
        e.fire();

        wm.nextWave(1);
        yield break;
    }

    // Wave 3: Several spirals.
    private static IEnumerator Leslie_OrbitCurves()
    {
        // The pattern's centre is drawn from the screen inset by about 4 units horizontally and 3
        // vertically; placePattern runs at once and the coroutine goes on without waiting for it.
        float randX = Random.Range(-DungeonMaster.xBound + 4, DungeonMaster.xBound - 3.9f);
        float randY = Random.Range(-DungeonMaster.yBound + 3, DungeonMaster.yBound - 2.9f);
        pix.placePattern(406, new Vector2(randX, randY), Vector2.right * 2, 7, -9, 5, 20, 0.5f);
        // The same variables are reused as speed components from 2 to 6.1; 6.1f makes this the
        // float overload of Random.Range, so the results are not whole numbers.
        randX = Random.Range(2, 6.1f);
        randY = Random.Range(2, 6.1f);

        // Three enemies enter from beyond the top-right, top-left and bottom-left corners, all
        // aimed inward. Swapping or negating randX and randY leaves every velocity the same
        // length: with randX = 3 and randY = 4 each moves at 5, and the halved groups below at
        // 2.5.
        Enemy e = lonePix.spawn(3, new Vector2(DungeonMaster.xBound - 2, DungeonMaster.yBound + 4), new Vector2(-randX, -randY), 1, 0);
        e.activate();
        e = lonePix.spawn(3, new Vector2(-DungeonMaster.xBound + 2, DungeonMaster.yBound + 4), new Vector2(randY, -randX), 1, 0);
        e.activate();
        e = lonePix.spawn(3, new Vector2(-DungeonMaster.xBound + 2, -DungeonMaster.yBound - 4), new Vector2(randY, randX), 1, 0);
        e.activate();

        // The four groups start at 0, 5, 10 and 15 s; nextWave(7) runs right after the last group.
        yield return new WaitForSeconds(5);

        e = lonePix.spawn(0, new Vector2(DungeonMaster.xBound - 2, DungeonMaster.yBound + 4), new Vector2(-randX / 2, -randY / 2), 1, 0);
        e.activate();
        e = lonePix.spawn(0, new Vector2(-DungeonMaster.xBound + 2, DungeonMaster.yBound + 4), new Vector2(randY / 2, -randX / 2), 1, 0);
        e.activate();
        e = lonePix.spawn(0, new Vector2(-DungeonMaster.xBound + 2, -DungeonMaster.yBound - 4), new Vector2(randY / 2, randX / 2), 1, 0);
        e.activate();

        yield return new WaitForSeconds(5);

        // The third group swaps randX and randY relative to the first, so the enemies come in at
        // mirrored angles at the same speed.
        e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound - 2, DungeonMaster.yBound + 4), new Vector2(-randY, -randX), 1, 0);
        e.activate();
        e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound + 2, DungeonMaster.yBound + 4), new Vector2(randX, -randY), 1, 0);
        e.activate();
        e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound + 2, -DungeonMaster.yBound - 4), new Vector2(randX, randY), 1, 0);
        e.activate();

        yield return new WaitForSeconds(5);

        e = lonePix.spawn(0, new Vector2(DungeonMaster.xBound - 2, DungeonMaster.yBound + 4), new Vector2(-randY / 2, -randX / 2), 1, 0);
        e.activate();
        e = lonePix.spawn(0, new Vector2(-DungeonMaster.xBound + 2, DungeonMaster.yBound + 4), new Vector2(randX / 2, -randY / 2), 1, 0);
        e.activate();
        e = lonePix.spawn(0, new Vector2(-DungeonMaster.xBound + 2, -DungeonMaster.yBound - 4), new Vector2(randX / 2, randY / 2), 1, 0);
        e.activate();

        wm.nextWave(7);

        yield break;
    }

    // Wave 4: Dudes that shoot at an angle off of a curve.
    private static IEnumerator Leslie_CrescentShooters()
    {
        // Each shooter is tuned before activate: bullet speed 1.5, fire rate 3, and a bullet
        // lifetime of 15 set on the weapon that getWeaponOffset returns for slot 0 and the spawn
        // direction. The direction passed there matches the spawn direction in every enemy of this
        // wave.
        Enemy e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 2, DungeonMaster.yBound - 2), Vector2.right, 1, 1);
        e.setBulSpdAll(1.5f);
        e.setFireRateAll(3);
        e.getWeaponOffset(0, Vector2.right).modelBullet.lifeTime = 15;
        e.activate();

        // Pairs are mirrored through the origin: this one starts at (xBound+2, -yBound+2) moving
        // left against the first at (-xBound-2, yBound-2) moving right.
        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 2, -DungeonMaster.yBound + 2), -Vector2.right, 1, 1);
        e.setBulSpdAll(1.5f);
        e.setFireRateAll(3);
        e.getWeaponOffset(0, -Vector2.right).modelBullet.lifeTime = 15;
        e.activate();

        yield return new WaitForSeconds(1);

        // Where setMVs gets a five-element array, the fourth spawn argument is 5; the same array
        // is used for the centre enemy of the later intense version of this wave.
        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 0), -Vector2.right, 5, 400);
        e.setMVs(new float[5] { 0, 0, 1, 20, 0 });
        e.activate();

        yield return new WaitForSeconds(5);

        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound - 4, -DungeonMaster.yBound - 3), Vector2.up, 1, 1);
        e.setBulSpdAll(1.5f);
        e.setFireRateAll(3);
        e.getWeaponOffset(0, Vector2.up).modelBullet.lifeTime = 15;
        e.activate();

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound + 4, DungeonMaster.yBound + 3), -Vector2.up, 1, 1);
        e.setBulSpdAll(1.5f);
        e.setFireRateAll(3);
        e.getWeaponOffset(0, -Vector2.up).modelBullet.lifeTime = 15;
        e.activate();

        // Pairs appear at 0, 6, 18 and 24 s (1+5+12+6), and nextWave(12) runs with the last pair.
        yield return new WaitForSeconds(12);

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound - 2, -DungeonMaster.yBound + 2), Vector2.right, 1, 1);
        e.setBulSpdAll(1.5f);
        e.setFireRateAll(3);
        e.getWeaponOffset(0, Vector2.right).modelBullet.lifeTime = 15;
        e.activate();

        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 2, DungeonMaster.yBound - 2), -Vector2.right, 1, 1);
        e.setBulSpdAll(1.5f);
        e.setFireRateAll(3);
        e.getWeaponOffset(0, -Vector2.right).modelBullet.lifeTime = 15;
        e.activate();

        yield return new WaitForSeconds(6);

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound + 4, -DungeonMaster.yBound - 3), Vector2.up, 1, 1);
        e.setBulSpdAll(1.5f);
        e.setFireRateAll(3);
        e.getWeaponOffset(0, Vector2.up).modelBullet.lifeTime = 15;
        e.activate();

        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound - 4, DungeonMaster.yBound + 3), -Vector2.up, 1, 1);
        e.setBulSpdAll(1.5f);
        e.setFireRateAll(3);
        e.getWeaponOffset(0, -Vector2.up).modelBullet.lifeTime = 15;
        e.activate();

        wm.nextWave(12);
        yield break;
    }

    // Wave 5: Boomers that alternate bouncing between the sides.
    private static IEnumerator Leslie_Windflow()
    {
        int rand = Random.Range(0, 4);
        rand = 0;
        // dir also sets the later loop's spawn side and heading, since each extra enemy starts at
        // x = -9 * dir.x.
        Vector2 dir = Vector2.right;

        Enemy e;
        
        // These enemies constantly change their velocities with .setMVs.
        if (rand == 0)
        {
            // Two enemies mirrored through the origin, both heading along dir; their setMVs arrays
            // differ only in the sign of the first two values.
            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound - 3), dir, 5, 421, 1);
            e.setMVs(new float[5] { -4, 2, 1, 10, 0});
            e.activate();

            e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound + 3), dir, 5, 421, 1);
            e.setMVs(new float[5] { 4, -2, 1, 10, 0 });
            e.activate();
        } 
        else if (rand == 1)
        {
            e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound - 5, DungeonMaster.yBound + 1), -Vector2.up, 5, 421, 1);
            e.setMVs(new float[5] { 4, 2, 1, 10, 0 });
            e.activate();

            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound + 5, -DungeonMaster.yBound - 1), Vector2.up, 5, 421, 1);
            e.setMVs(new float[5] { -4, -2, 1, 10, 0 });
            e.activate();
        }
        else if (rand == 2)
        {
            dir = -dir;
            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound - 3), dir, 5, 421, 2);
            e.setMVs(new float[5] { -4, 2, 1, 10, 0 });
            e.activate();

            e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound + 3), dir, 5, 421, 2);
            e.setMVs(new float[5] { 4, -2, 1, 10, 0 });
            e.activate();
        }
        else if (rand == 3)
        {
            dir = -dir;
            e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound - 5, DungeonMaster.yBound + 1), -Vector2.up, 5, 421, 2);
            e.setMVs(new float[5] { 4, 2, 1, 10, 0 });
            e.activate();

            e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound + 5, -DungeonMaster.yBound - 1), Vector2.up, 5, 421, 2);
            e.setMVs(new float[5] { -4, -2, 1, 10, 0 });
            e.activate();
        }

        float y = 0;
        int sign = 1;
        // Six enemies, one every 3 s, so nextWave(9) runs after about 18 s. y goes up by one each
        // time and sign flips, and y resets to 0 after passing 4, giving heights 0, -1, 2, -3, 4,
        // 0.
        for (int i = 0; i < 6; i++)
        {
            yield return new WaitForSeconds(3f);

            // Usually wouldn't want to spawn every time you want a bullet, but these are intentionally 5 of short lived.
            e = lonePix.spawn(0, new Vector2(-9 * dir.x, sign * y), dir, 3, 0);
            // A three-element setMVs array goes with a fourth spawn argument of 3.
            e.setMVs(new float[3] { 1, 2, 2 });
            e.activate();
            y++;
            sign *= -1;
            if (y > 4 || y < -4)
            {
                y = 0;
            }
        }

        wm.nextWave(9);
        yield break;
    }

    // Wave 9: Boomers that will always hit the sides.
    private static IEnumerator Leslie_RevolvingDoor()
    {
        // The int overload excludes the upper bound, so rand is 0 to 9 and each branch gets five
        // of the ten values.
        int rand = Random.Range(0, 10);

        Enemy e;

        // Only the side differs: the left spawn moves right with last argument 1, the right spawn
        // moves left with 2, both at twice unit speed.
        if (rand < 5)
        {
            e = lonePix.spawn(61, new Vector2(-DungeonMaster.xBound, 0), Vector2.right * 2, 1, 429, 1);
            e.activate();

            wm.nextWave(9);
        }
        else
        {
            e = lonePix.spawn(61, new Vector2(DungeonMaster.xBound, 0), -Vector2.right * 2, 1, 429, 2);
            e.activate();

            wm.nextWave(9);
        }

        // nextWave has already run in both branches; the enemy fires one frame after activation.
        // Assigning e in both branches lets the compiler accept its use here.
        yield return null;

        e.fire();

    }

    // Wave 10: Competing dudes that shoot off of curves that are perpendicular to each other.
    private static IEnumerator Leslie_IntenseCrescentShooters()
    {
        // The same tuning as the crescent wave but stronger: bullet speed 2.5 and fire rate 2,
        // with diagonal headings so paired enemies cross the screen from opposite corners.
        Enemy e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound - 4, DungeonMaster.yBound + 1), new Vector2(-1, -1), 1, 1);
        e.setBulSpdAll(2.5f);
        e.setFireRateAll(2);
        e.getWeaponOffset(0, new Vector2(-1, -1)).modelBullet.lifeTime = 15;
        e.activate();

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound + 4, -DungeonMaster.yBound - 1), new Vector2(1, 1), 1, 1);
        e.setBulSpdAll(2.5f);
        e.setFireRateAll(2);
        e.getWeaponOffset(0, new Vector2(1, 1)).modelBullet.lifeTime = 15;
        e.activate();

        yield return new WaitForSeconds(1);

        e = lonePix.spawn(61, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 5, 401);
        e.setMVs(new float[5] { 0, 0, 1, 20, 0 });
        e.activate();

        yield return new WaitForSeconds(5);

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound - 2), new Vector2(1, -1), 1, 1);
        e.setBulSpdAll(2.5f);
        e.setFireRateAll(2);
        e.getWeaponOffset(0, new Vector2(1, -1)).modelBullet.lifeTime = 15;
        e.activate();

        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound + 2), new Vector2(-1, 1), 1, 1);
        e.setBulSpdAll(2.5f);
        e.setFireRateAll(2);
        e.getWeaponOffset(0, new Vector2(-1, 1)).modelBullet.lifeTime = 15;
        e.activate();

        // Pairs appear at 0, 6, 18 and 23 s, and nextWave(12) runs with the last pair.
        yield return new WaitForSeconds(12);

        e = lonePix.spawn(6, new Vector2(0, DungeonMaster.yBound + 1), new Vector2(-1, -1), 1, 1);
        e.setBulSpdAll(2.5f);
        e.setFireRateAll(2);
        e.getWeaponOffset(0, new Vector2(1, -1)).modelBullet.lifeTime = 15;
        e.activate();

        e = lonePix.spawn(6, new Vector2(0, -DungeonMaster.yBound - 1), new Vector2(1, 1), 1, 1);
        e.setBulSpdAll(2.5f);
        e.setFireRateAll(2);
        e.getWeaponOffset(0, new Vector2(-1, 1)).modelBullet.lifeTime = 15;
        e.activate();

        yield return new WaitForSeconds(5);

        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound + 2), new Vector2(-1, 1), 1, 1);
        e.setBulSpdAll(2.5f);
        e.setFireRateAll(2);
        e.getWeaponOffset(0, new Vector2(-1, 1)).modelBullet.lifeTime = 15;
        e.activate();

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound - 2), new Vector2(1, -1), 1, 1);
        e.setBulSpdAll(2.5f);
        e.setFireRateAll(2);
        e.getWeaponOffset(0, new Vector2(1, -1)).modelBullet.lifeTime = 15;
        e.activate();

        wm.nextWave(12);
    }

    // Wave 11: An earthquake.
    private static IEnumerator Leslie_TheDrain()
	{
		// Every enemy of this wave starts from one point just below the bottom centre and shares
		// the upward heading dir.
		Vector2 start = new Vector2(0, -DungeonMaster.yBound - 1);
		Vector2 dir = Vector2.up;



		// The centre enemy gets a spawner weapon added at slot 0, so getWeapon(0) on the following
		// lines returns that spawner. The fire rate and bullet speed calls run after
		// setSpawnerProps and the lifetime of 22 are set.
		Enemy e = lonePix.spawn(5, start, dir, 5, 0);
		e.setMVs(new float[5] { 0, 0, 1, 20, 1 });
		e.addWeapon(lonePix.egod.sgod.CreateSpawner(400, new Vector2(0, -6), 1, 5), 0);
		e.getWeapon(0).setSpawnerProps(25, 0.15f, 90, 0.25f, 38, 1, 0.1f);
		e.getWeapon(0).modelBullet.lifeTime = 22;
		e.setFireRateAll(0.1f);
		e.setBulSpdAll(1);
		e.activate();

		// Sixteen satellites surround the centre at offsets of 0.24 and 0.48. The first two setMVs
		// values of each equal its offset from start, so (start.x + 0.48, start.y) gets 0.48, 0,
		// and the centre gets 0, 0. Positions follow start, but the setMVs values are literals and
		// have to be edited alongside any offset change.
		e = lonePix.spawn(0, new Vector2(start.x + 0.48f, start.y), dir, 5, 0);
		e.setMVs(new float[5] { 0.48f, 0, 1, 20, 1 });
		e.activate();
		e = lonePix.spawn(0, new Vector2(start.x - 0.48f, start.y), dir, 5, 0);
		e.setMVs(new float[5] { -0.48f, 0, 1, 20, 1 });
		e.activate();
		e = lonePix.spawn(0, new Vector2(start.x, start.y - 0.48f), dir, 5, 0);
		e.setMVs(new float[5] { 0, -0.48f, 1, 20, 1 });
		e.activate();
		e = lonePix.spawn(0, new Vector2(start.x, start.y + 0.48f), dir, 5, 0);
		e.setMVs(new float[5] { 0, 0.48f, 1, 20, 1 });
		e.activate();

		e = lonePix.spawn(0, new Vector2(start.x + 0.24f, start.y + 0.24f), dir, 5, 0);
		e.setMVs(new float[5] { 0.24f, 0.24f, 1, 20, 1 });
		e.activate();
		e = lonePix.spawn(0, new Vector2(start.x - 0.24f, start.y + 0.24f), dir, 5, 0);
		e.setMVs(new float[5] { -0.24f, 0.24f, 1, 20, 1 });
		e.activate();
		e = lonePix.spawn(0, new Vector2(start.x - 0.24f, start.y - 0.24f), dir, 5, 0);
		e.setMVs(new float[5] { -0.24f, -0.24f, 1, 20, 1 });
		e.activate();
		e = lonePix.spawn(0, new Vector2(start.x + 0.24f, start.y - 0.24f), dir, 5, 0);
		e.setMVs(new float[5] { 0.24f, -0.24f, 1, 20, 1 });
		e.activate();

		e = lonePix.spawn(0, new Vector2(start.x + 0.48f, start.y + 0.24f), dir, 5, 0);
		e.setMVs(new float[5] { 0.48f, 0.24f, 1, 20, 1 });
		e.activate();
		e = lonePix.spawn(0, new Vector2(start.x + 0.48f, start.y - 0.24f), dir, 5, 0);
		e.setMVs(new float[5] { 0.48f, -0.24f, 1, 20, 1 });
		e.activate();
		e = lonePix.spawn(0, new Vector2(start.x - 0.48f, start.y + 0.24f), dir, 5, 0);
		e.setMVs(new float[5] { -0.48f, 0.24f, 1, 20, 1 });
		e.activate();
		e = lonePix.spawn(0, new Vector2(start.x - 0.48f, start.y - 0.24f), dir, 5, 0);
		e.setMVs(new float[5] { -0.48f, -0.24f, 1, 20, 1 });
		e.activate();

		e = lonePix.spawn(0, new Vector2(start.x + 0.24f, start.y + 0.48f), dir, 5, 0);
		e.setMVs(new float[5] { 0.24f, 0.48f, 1, 20, 1 });
		e.activate();
		e = lonePix.spawn(0, new Vector2(start.x + 0.24f, start.y - 0.48f), dir, 5, 0);
		e.setMVs(new float[5] { 0.24f, -0.48f, 1, 20, 1 });
		e.activate();
		e = lonePix.spawn(0, new Vector2(start.x - 0.24f, start.y + 0.48f), dir, 5, 0);
		e.setMVs(new float[5] { -0.24f, 0.48f, 1, 20, 1 });
		e.activate();
		e = lonePix.spawn(0, new Vector2(start.x - 0.24f, start.y - 0.48f), dir, 5, 0);
		e.setMVs(new float[5] { -0.24f, -0.48f, 1, 20, 1 });
		e.activate();

		// Runs right after the seventeenth spawn, without waiting.
		wm.nextWave(36);
		yield break;
	}

    // Wave 12: Four dudes that do atomic weapon arranged stuff.
    private static IEnumerator Leslie_AtomShots()
    {
        // Three enemies just beyond the right edge at y = -3, 0 and 3 with fifth arguments 430 to
        // 432; nothing here calls fire or waits, and nextWave(1) follows at once.
        Enemy e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, -3), -Vector2.right, 1, 430, 1);
        e.activate();

        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, 0), -Vector2.right, 1, 431, 1);
        e.activate();

        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound + 1, 3), -Vector2.right, 1, 432, 1);
        e.activate();

        wm.nextWave(1);
        yield break;
    }

    // Wave 13: Some orbit shots.
    private static IEnumerator Leslie_OrbitBullets()
    {
        // The same layout from the left edge with fifth arguments 433 to 435 and last arguments 2,
        // 1, 2; again no fire calls and no waits.
        Enemy e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -3), Vector2.right, 1, 433, 2);
        e.activate();

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 1, 434, 1);
        e.activate();

        e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 3), Vector2.right, 1, 435, 2);
        e.activate();

        wm.nextWave(1);
        yield break;
    }

    // Wave 14: Lines of bullets like a Pixel pattern, but create patterns that rotate.
    private static IEnumerator Leslie_RotateBulletLines()
    {
        Enemy e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 3), Vector2.right * 2, 1, 436, 1);
        e.activate();
        // One frame separates activate from fire; the two placePattern calls and nextWave then run
        // in that same frame.
        yield return null;
        e.fire();
        // Both patterns use 408 from the left edge at y = 0 and -3 and differ in speed and in the
        // remaining arguments.
        pix.placePattern(408, new Vector2(-DungeonMaster.xBound, 0), Vector2.right * 2, 0, 2, 0);
        pix.placePattern(408, new Vector2(-DungeonMaster.xBound, -3), Vector2.right, 0, 1, 1);

        wm.nextWave(1);
        yield break;
    }

    // Wave 15: Lines of bullets like a Pixel pattern, but create patterns that rotate.
    private static IEnumerator Leslie_RotateBulletCurves()
    {
        // Each enemy fires one frame after its activate and the next is spawned in that same
        // frame, so the three fire on consecutive frames.
        Enemy e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 3), -Vector2.right, 1, 440, 1);
        e.activate();
        yield return null;
        e.fire();
        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 0), -Vector2.right, 1, 441, 2);
        e.activate();
        yield return null;
        e.fire();

        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -3), -Vector2.right, 1, 442, 1);
        e.activate();
        yield return null;
        e.fire();

        wm.nextWave(1);
        yield break;
    }
}
