/*
 * Static coroutines that build enemy formations. Each one spawns Enemy objects through
 * lonePix.spawn, sets them up with calls such as setLinear, setMVs, setFireRateAll, setBulSpdAll
 * and weapon bullet properties, and then calls activate. In every method here, that setup runs
 * before activate. Some methods pause with WaitForSeconds so a group appears over time, while
 * others end with yield break and spawn everything at once. Some formations link enemies together:
 * orbiters get targetEnemy set to a central enemy, and spinning groups call fire on their centre
 * after a delay.
 */
using UnityEngine;
using System.Collections;

public partial class D_Waves : MonoBehaviour {


	/// <summary>
	/// Spawns count type-2 enemies one after another at the same pos, with a random 0.5 to 1.5
	/// second pause after each. Each enemy gets one of four random setups.
	/// </summary>
	private static IEnumerator Ixmelix_xCubed(Vector2 pos, Vector2 dir, int count, int move, int weapon) {
		for(int i = 0; i < count; i++) {
		Enemy e = lonePix.spawn(2, pos, dir, move, weapon);
		// The integer Random.Range excludes its upper bound, so D is 1, 2, 3 or 4 and exactly one
		// branch below runs.
		int D = Random.Range(1, 5);
		if(D == 1)
		{
			// The four branches differ only in the second setLinear vector (up, down, right or
			// left, scaled by a random 0.5 to 2) and the third setMVs value (2, 2.5, 3 or 3.5).
			// All four share the fire rate, bullet speed and 3.5 bullet lifetime.
			e.setLinear(dir*2, Vector2.up*Random.Range(0.5f, 2));
			e.setMVs(new float[] {0.7f, 1, 2});
			e.setFireRateAll(Random.Range(0.8f, 1.4f));
			e.setBulSpdAll(0.5f);
			// Only weapon slots 0 to 3 are visited, and empty slots are skipped.
			for(int j = 0; j < 4; j++) {
				if(e.weapons[j] != null) {
				e.weapons[j].modelBullet.lifeTime = 3.5f;
				}
			}
		}
		if(D == 2)
		{
			e.setLinear(dir*2, -Vector2.up*Random.Range(0.5f, 2));
			e.setMVs(new float[] {0.7f, 1, 2.5f});
			e.setFireRateAll(Random.Range(0.8f, 1.4f));
			e.setBulSpdAll(0.5f);
			for(int j = 0; j < 4; j++) {
				if(e.weapons[j] != null) {
				e.weapons[j].modelBullet.lifeTime = 3.5f;
				}
			}
		}
		if(D == 3)
		{
			e.setLinear(dir*2, Vector2.right*Random.Range(0.5f, 2));
			e.setMVs(new float[] {0.7f, 1, 3});
			e.setFireRateAll(Random.Range(0.8f, 1.4f));
			e.setBulSpdAll(0.5f);
			for(int j = 0; j < 4; j++) {
				if(e.weapons[j] != null) {
				e.weapons[j].modelBullet.lifeTime = 3.5f;
				}
			}
		}
		if(D == 4)
		{
			e.setLinear(dir*2, -Vector2.right*Random.Range(0.5f, 2));
			e.setMVs(new float[] {0.7f, 1, 3.5f});
			e.setFireRateAll(Random.Range(0.8f, 1.4f));
			e.setBulSpdAll(0.5f);
			for(int j = 0; j < 4; j++) {
				if(e.weapons[j] != null) {
				e.weapons[j].modelBullet.lifeTime = 3.5f;
				}
			}
		}
		e.activate();
		// The float Random.Range includes both ends, so each pause lasts between 0.5 and 1.5
		// seconds.
		yield return new WaitForSeconds(Random.Range(0.5f, 1.5f));
		}
	}

	/// <summary>
	/// Spawns a single type-0 enemy with move 15. Its setMVs array carries dir.x, dir.y, 1.5, count
	/// and 3.8, so count reaches the enemy as a value rather than as a number of spawns.
	/// </summary>
	private static IEnumerator randboxGreySnake(Vector2 pos, Vector2 dir, int count, int weap) {
		int move = 15;
		Enemy e = lonePix.spawn(0, pos, dir, move, 0);
		e.setMVs(new float[] {dir.x, dir.y, 1.5f, count, 3.8f});
		e.activate();
		yield break;
	}

	/// <summary>
	/// Builds a cross formation: a type-1 centre using weapon 410 and count, plus four type-6
	/// satellites 0.75 units right, below, above and left of it. Every satellite shares the same
	/// fire rate and bullet speed.
	/// </summary>
	private static IEnumerator DarthSpinning(Vector2 pos, Vector2 dir, int count, int weap) {

		float firerate = 0.8f;
		float bulletspeed = 2;
		
		Enemy e = lonePix.spawn(6, pos + Vector2.right*0.75f, dir, 1, weap, 2);
		e.setFireRateAll(firerate);
		e.setBulSpdAll(bulletspeed);
		e.activate();
		// e is reassigned here to the centre enemy, so the fire call after the wait acts on the
		// centre and not on the first satellite.
		e = lonePix.spawn(1, pos, dir, 1, 410, count);
		e.activate();
		Enemy f = lonePix.spawn(6, pos - Vector2.up*0.75f, dir, 1, weap, 2);
		f.setFireRateAll(firerate);
		f.setBulSpdAll(bulletspeed);
		f.activate();
		Enemy g = lonePix.spawn(6, pos + Vector2.up*0.75f, dir, 1, weap, 2);
		g.setFireRateAll(firerate);
		g.setBulSpdAll(bulletspeed);
		g.activate();
		g = lonePix.spawn(6, pos - Vector2.right*0.75f, dir, 1, weap, 2);
		g.setFireRateAll(firerate);
		g.setBulSpdAll(bulletspeed);
		g.activate();
		// The centre fires only after this 1.5 second delay, which comes after all five enemies
		// are active.
		yield return new WaitForSeconds(1.5f);
		e.fire();
	}

	/// <summary>
	/// A reduced cross with the type-1 centre on weapon 403 and only the right and left satellites,
	/// each at fire rate 1.2.
	/// </summary>
	private static IEnumerator DarthSpinningEZ(Vector2 pos, Vector2 dir, int count, int weap) {
		float firerate = 1.2f;
		float bulletspeed = 2;
		Enemy e = lonePix.spawn(6, pos + Vector2.right*0.75f, dir, 1, weap, 2);
		e.setFireRateAll(firerate);
		e.setBulSpdAll(bulletspeed);
		e.activate();
		e = lonePix.spawn(1, pos, dir, 1, 403, count);
		e.activate();
		Enemy g = lonePix.spawn(6, pos - Vector2.right*0.75f, dir, 1, weap, 2);
		g.setFireRateAll(firerate);
		g.setBulSpdAll(bulletspeed);
		g.activate();
		yield return new WaitForSeconds(1.5f);
		e.fire();
	}

	/// <summary>
	/// Uses the same five-enemy cross and weapon 410 centre as DarthSpinning, but with a satellite
	/// fire rate of 1.2 instead of 0.8.
	/// </summary>
	private static IEnumerator DarthSpinning2(Vector2 pos, Vector2 dir, int count, int weap) {

		float firerate = 1.2f;
		float bulletspeed = 2;
		Enemy e = lonePix.spawn(6, pos + Vector2.right*0.75f, dir, 1, weap, 2);
		e.setFireRateAll(firerate);
		e.setBulSpdAll(bulletspeed);
		e.activate();
		e = lonePix.spawn(1, pos, dir, 1, 410, count);
		e.activate();
		Enemy f = lonePix.spawn(6, pos - Vector2.up*0.75f, dir, 1, weap, 2);
		f.setFireRateAll(firerate);
		f.setBulSpdAll(bulletspeed);
		f.activate();
		Enemy g = lonePix.spawn(6, pos + Vector2.up*0.75f, dir, 1, weap, 2);
		g.setFireRateAll(firerate);
		g.setBulSpdAll(bulletspeed);
		g.activate();
		g = lonePix.spawn(6, pos - Vector2.right*0.75f, dir, 1, weap, 2);
		g.setFireRateAll(firerate);
		g.setBulSpdAll(bulletspeed);
		g.activate();
		yield return new WaitForSeconds(1.5f);
		e.fire();
	}

	private static IEnumerator PowerupOrbitPattern(Vector2 pos, Vector2 dir, int count, int move) {
		// perp is dir rotated 90 degrees counterclockwise, and the enemies are lined up along it.
		Vector2 perp = new Vector2(-dir.y, dir.x);
		for(int i = 0; i < count; i++) {
		// Each value of a in 0 to 3 maps to one of the types 2, 1, 0 or 6 with equal chance.
		int a = Random.Range(0, 4);
		int type;
		if(a== 0) {
			type = 2;
		} else if(a== 1) {
			type = 1;
		} else if (a == 2) {
			type = 0;
		} else {
		type = 6;
		}
		// The offset i-(count-1)/2f centres the line on pos. For count 3 the offsets are -1, 0 and
		// 1; for count 4 they are -1.5, -0.5, 0.5 and 1.5.
		Enemy e = lonePix.spawn(type, pos + perp*(i-(count-1)/2f), dir, move);
		// Integer ranges exclude the maximum, so x falls in -6 to 5 and y in -4 to 3.
		int x = Random.Range(-6, 6);
		int y = Random.Range(-4, 4);
		e.setMVs(new float[] {x, y, 2, 3, 0});
		e.setLinear(Vector2.right*6, Vector2.zero);
		e.activate();
		}
		yield break;
	}
	
	private static IEnumerator Skipper(Vector2 pos, Vector2 dir, int count, int rotatedirection) {

		// A type-6 hub with weapon 108 and three type-0 orbiters that use move 7 and have
		// targetEnemy set to the hub.
		Enemy g = lonePix.spawn(6, pos, dir, 1, 108, 100);
		g.setBulSpdAll(1);
		g.setFireRateAll(0.9f);
		g.activate();
		// The orbiter offsets below, (1,0), (-0.5,-0.866) and (-0.5,0.866), lie at distance 1 from
		// pos and 120 degrees apart, which matches r.
		int r = 1;
		rotatedirection = 1;
		Enemy g1 = lonePix.spawn(0, pos + Vector2.right, dir, 7, 0);
		g1.setMVs(new float[] {r, 15, rotatedirection, 5});
		g1.targetEnemy = g;
		g1.activate();
		Enemy g2 = lonePix.spawn(0, pos - Vector2.up*0.866f - Vector2.right*0.5f, dir, 7, 0);
		g2.setMVs(new float[] {r, 15, rotatedirection, 5});
		g2.targetEnemy = g;
		g2.activate();
		Enemy g3 = lonePix.spawn(0, pos + Vector2.up*0.866f - Vector2.right*0.5f, dir, 7, 0);
		g3.setMVs(new float[] {r, 15, rotatedirection, 5});
		g3.targetEnemy = g;
		g3.activate();
		yield break;
	}

	/// <summary>
	/// Lines up four enemies along perp around pos*1.2, which is pos scaled away from the origin
	/// rather than shifted. With randomspace and detail1 both 1, the offsets are -1.5, -0.5, 0.5
	/// and 1.5.
	/// </summary>
	private static IEnumerator Ixmelix_Escort(Vector2 pos, Vector2 dir, int move, int weap, float detail1) {
		float p = 1.2f;
		float randomspace = Random.Range(0.5f, 1.5f);
		Vector2 perp = new Vector2(-dir.y, dir.x);
		for(int i = 0; i < 4; i++) {
			Enemy e;
			// True only for i equal to 1 or 2, so the two middle enemies are type 6 with weap and
			// the two ends are type 1 with weapon 7.
			if(i <= 2 && i != 0)
			{
				e = lonePix.spawn(6, pos*p + perp*(i*randomspace*detail1-1.5f), dir, move, weap);
				e.activate();
			}
			else
			{
				e = lonePix.spawn(1, pos*p + perp*(i*randomspace*detail1-1.5f), dir, move, 7);
				e.activate();
			}
		}
		yield break;
	}

	/// <summary>
	/// Builds the same four-enemy line as Ixmelix_Escort, but gives every enemy a bullet speed of
	/// 1.25.
	/// </summary>
	private static IEnumerator Ixmelix_EscortHard(Vector2 pos, Vector2 dir, int move, int weap, float detail1) {
		float p = 1.2f;
		float randomspace = Random.Range(0.5f, 1.5f);
		Vector2 perp = new Vector2(-dir.y, dir.x);
		for(int i = 0; i < 4; i++) {
			Enemy e;
			if(i <= 2 && i != 0)
			{
				e = lonePix.spawn(6, pos*p + perp*(i*randomspace*detail1-1.5f), dir, move, weap);
				e.setBulSpdAll(1.25f);
				e.activate();
			}
			else
			{
				e = lonePix.spawn(1, pos*p + perp*(i*randomspace*detail1-1.5f), dir, move, 7);
				e.setBulSpdAll(1.25f);
				e.activate();
			}
		}
		yield break;
	}
	private static IEnumerator DVolley(Vector2 pos, Vector2 dir, int count, int weap, float detail1) {
		// y is the vertical spacing between rows. For example, with y = 2, i = 1 adds rows at ±2
		// and i = 2 adds rows at ±4, while i = 3 gives 6, which is not below 5, so no later rows
		// are added.
		float y = Random.Range(1.2f, 2.4f);
		for(int i = 0; i < 6; i++) {
			Enemy e;
			if(i == 0) {
				// Row 0 puts one enemy on each side edge at height 0. The left-edge enemies move
				// along dir and the right-edge enemies along -dir.
				e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 0), dir, 1, weap);
				e.setLinear(dir, dir);
				e.setFireRateAll(1.0f);
				e.setBulSpdAll(2.0f);
				e.activate();
				e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 0), -dir, 1, weap);
				e.setLinear(-dir, -dir);
				e.setFireRateAll(1.0f);
				e.setBulSpdAll(2.0f);
				e.activate();
			}
			else if(i*y < 5) {
				e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, y*i), dir, 1, weap);
				e.setLinear(dir, dir);
				e.setFireRateAll(1.0f);
				e.setBulSpdAll(2.0f);
				e.activate();
				e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, y*i), -dir, 1, weap);
				e.setLinear(-dir, -dir);
				e.setFireRateAll(1.0f);
				e.setBulSpdAll(2.0f);
				e.activate();
				e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -y*i), -dir, 1, weap);
				e.setLinear(-dir, -dir);
				e.setFireRateAll(1.0f);
				e.setBulSpdAll(2.0f);
				e.activate();
				e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, -y*i), dir, 1, weap);
				e.setLinear(dir, dir);
				e.setFireRateAll(1.0f);
				e.setBulSpdAll(2.0f);
				e.activate();
			}
		}
		yield break;
	}

	/// <summary>
	/// Each iteration spawns a type-pi centre with weapon 426 and four type-6 enemies 0.75 units
	/// left, above, right and below it, forming a plus shape. Every iteration uses the same pos, so
	/// count stacks the groups in one place.
	/// </summary>
	private static IEnumerator Ixmelix_Pokesquare(Vector2 pos, Vector2 dir, int count, int move, int weap, float pix) {
		// pi is 1 or 2.
		int pi = Random.Range(1, 3);
		for(int i = 0; i < count; i++) {
			Enemy e = lonePix.spawn(pi, pos, dir, move, 426);
			e.setLinear(dir, dir);
			e.setBulSpdAll(3.0f);
			e.setFireRateAll(1.5f);
			e.activate();
			// A Vector3 is passed where spawn takes a Vector2, and Unity's implicit conversion
			// drops the z component.
			Vector3 newpos = new Vector3(pos.x-0.75f, pos.y);
			e = lonePix.spawn(6, newpos, dir, move, weap);
			e.setLinear(dir, dir);
			e.setBulSpdAll(3.0f);
			e.activate();
			newpos = new Vector3(pos.x, pos.y+0.75f);
			e = lonePix.spawn(6, newpos, dir, move, weap);
			e.setLinear(dir, dir);
			e.setBulSpdAll(3.0f);
			e.activate();
			newpos = new Vector3(pos.x+0.75f, pos.y);
			e = lonePix.spawn(6, newpos, dir, move, weap);
			e.setLinear(dir, dir);
			e.setBulSpdAll(3.0f);
			e.activate();
			newpos = new Vector3(pos.x, pos.y-0.75f);
			e = lonePix.spawn(6, newpos, dir, move, weap);
			e.setLinear(dir, dir);
			e.setBulSpdAll(3.0f);
			e.activate();
		}
		yield break;
	}

	private static IEnumerator ShieldedPokers(int count, int type, float speed, float time) {
		// The array has one entry per edge (right, left, top, bottom), so at most four enemies can
		// spawn, and enemy i always uses edge i.
		if(count > 4) count = 4;
		Vector2[] pos = new Vector2[] {new Vector2(DungeonMaster.xBound, 0),
										new Vector2(-DungeonMaster.xBound, 0),
										new Vector2(0, DungeonMaster.yBound),
										new Vector2(0, -DungeonMaster.yBound) };
		// Each edge slot gets its own speed: for speed 2, these are 2, 3, 1.75 and 2.5.
		float[] spd = new float[] {speed, speed+1, speed-0.25f, speed+0.5f};
		Enemy[] e = new Enemy[count];
		for(int i = 0; i < count; i++) {

			float rand;
			// A nonzero x marks a side-edge slot, which gets a random y in -5 to 5.1; the top and
			// bottom slots get a random x in -9 to 9.1.
			if(pos[i].x != 0) {
				rand = Random.Range(-5, 5.1f);
				pos[i] = new Vector2(pos[i].x, rand);
			} else {
				rand = Random.Range(-9, 9.1f);
				pos[i] = new Vector2(rand, pos[i].y);
			}
			if(type == 0) {
				e[i] = lonePix.spawn(type, pos[i], Vector2.right, 4, 425);
			} else {
				e[i] = lonePix.spawn(type, pos[i], Vector2.right, 4, 426);
			}
			e[i].setMVs(new float[] {spd[i]});
			e[i].activate();
		}
		// After time seconds, every enemy that is still non-null in the array is told to drift.
		yield return new WaitForSeconds(time);
		for(int j = 0; j < count; j++) {
			if(e[j] != null) e[j].drift();
		}
	}

	private static IEnumerator IxmelixGonnaGetYouStreamer(Vector2 pos, Vector2 dir, int count, int move, int weapon) {
		weapon = 3;
		// The leader always uses weapon 3 and gets a random value between 1.3 and 1.8 as its only
		// setMVs entry.
		Enemy p = lonePix.spawn(6, pos, dir, move, weapon);
		float v = Random.Range(1.3f, 1.8f);
		p.setMVs(new float[] {v});
		p.setBulSpdAll(1);
		p.setFireRateAll(5);
		p.activate();
		// The orbiter spawns at pos scaled by 1.1, uses weapon 113, and circles the leader through
		// targetEnemy. rotatedir is a random choice of 0 or 1.
		Enemy e = lonePix.spawn(2, new Vector2(pos.x + pos.x*0.1f, pos.y + pos.y*0.1f), dir, 7, 113, 0);
			e.targetEnemy = p;
			int rotatedir = Random.Range(0, 2);
			e.setMVs(new float[] {1, 10, rotatedir, 10});
			// This reaches weapon slot 4 directly with no null check, so it relies on weapon 113
			// filling that slot.
			e.weapons[4].modelBullet.lifeTime = 0.8f;
			e.weapons[4].setSpawnerProps(0, 0, 90, 0.3f, 1,1, 0);
			e.setFireRateAll(0.02f);
			e.setBulSpdAll(0);
			e.setFireRateAll(0.02f);
			e.setBulSpdAll(0);
			e.activate();
		yield break;
	}

	/// <summary>
	/// Releases the formation in steps 0.5 seconds apart. First comes a type-6 leader with weapon
	/// 112, then a pair at ±0.75 on x, then a pair at ±1.5, and finally a type-7 enemy at pos.
	/// </summary>
	private static IEnumerator Ixmelix_homingShip(Vector2 pos, Vector2 dir, int count, int move, int weap) {

		Enemy e = lonePix.spawn(6, pos, dir, move, 112);
		e.setFireRateAll(1);
		e.setLinear(dir, -dir*0.2f);
		e.activate();
		yield return new WaitForSeconds(0.5f);
		e = lonePix.spawn(6, new Vector2(pos.x + 0.75f, pos.y), -dir, move, weap);
		e.setLinear(dir, Vector2.zero);
		for(int i = 0; i < 4; i++) {
			if(e.weapons[i] != null) {
				// Each filled slot among 0 to 3 gets two independent random integer angles in 0 to
				// 179.
				e.weapons[i].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 1, 1, 10, 0.25f);
			}
		}
		e.setFireRateAll(1);
		e.setLinear(dir, -dir*0.2f);
		e.activate();
		e = lonePix.spawn(6, new Vector2(pos.x - 0.75f, pos.y), -dir, move, weap);
		e.setLinear(dir, Vector2.zero);
		for(int i = 0; i < 4; i++) {
			if(e.weapons[i] != null) {
				e.weapons[i].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 1, 1, 10, 0.25f);
			}
		}
		e.setFireRateAll(1);
		e.setLinear(dir, -dir*0.2f);
		e.activate();
		// The wider pair appears 0.5 seconds after the inner pair.
		yield return new WaitForSeconds(0.5f);
		e = lonePix.spawn(6, new Vector2(pos.x + 1.5f, pos.y), -dir, move, weap);
		e.setLinear(dir, Vector2.zero);
		for(int i = 0; i < 4; i++) {
			if(e.weapons[i] != null) {
				e.weapons[i].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 1, 1, 10, 0.25f);
			}
		}
		e.setFireRateAll(1);
		e.setLinear(dir, -dir*0.2f);
		e.activate();
		e = lonePix.spawn(6, new Vector2(pos.x - 1.5f, pos.y), -dir, move, weap);
		e.setLinear(dir, Vector2.zero);
		for(int i = 0; i < 4; i++) {
			if(e.weapons[i] != null) {
				e.weapons[i].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 1, 1, 10, 0.25f);
			}
		}
		e.setFireRateAll(1);
		e.setLinear(dir, -dir*0.2f);
		e.activate();
		yield return new WaitForSeconds(0.5f);
		// The closing type-7 enemy uses weapon 0 and a slightly slower second vector (-0.18 of
		// dir) than the escorts.
		e = lonePix.spawn(7, pos, dir, 1, 0);
		e.setMVs(new float[] {1, 1, 1});
		e.setFireRateAll(1);
		e.setLinear(dir, -dir*0.18f);
		e.activate();
		yield break;
	}

	/// <summary>
	/// Same as Ixmelix_homingShip, but the wingmen are offset vertically instead of horizontally.
	/// </summary>
	private static IEnumerator Ixmelix_homingShip2(Vector2 pos, Vector2 dir, int count, int move, int weap) {

		Enemy e = lonePix.spawn(6, pos, dir, move, 112);
		e.setFireRateAll(1);
		e.setLinear(dir, -dir*0.2f);
		e.activate();
		yield return new WaitForSeconds(0.5f);
		// Pairs here are offset on y by ±0.75 and later by ±1.5.
		e = lonePix.spawn(6, new Vector2(pos.x, pos.y + 0.75f), -dir, move, weap);
		e.setLinear(dir, Vector2.zero);
		for(int i = 0; i < 4; i++) {
			if(e.weapons[i] != null) {
				e.weapons[i].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 1, 1, 10, 0.25f);
			}
		}
		e.setFireRateAll(1);
		e.setLinear(dir, -dir*0.2f);
		e.activate();
		e = lonePix.spawn(6, new Vector2(pos.x, pos.y - 0.75f), -dir, move, weap);
		e.setLinear(dir, Vector2.zero);
		for(int i = 0; i < 4; i++) {
			if(e.weapons[i] != null) {
				e.weapons[i].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 1, 1, 10, 0.25f);
			}
		}
		e.setFireRateAll(1);
		e.setLinear(dir, -dir*0.2f);
		e.activate();
		yield return new WaitForSeconds(0.5f);
		e = lonePix.spawn(6, new Vector2(pos.x, pos.y + 1.5f), -dir, move, weap);
		e.setLinear(dir, Vector2.zero);
		for(int i = 0; i < 4; i++) {
			if(e.weapons[i] != null) {
				e.weapons[i].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 1, 1, 10, 0.25f);
			}
		}
		e.setFireRateAll(1);
		e.setLinear(dir, -dir*0.2f);
		e.activate();
		e = lonePix.spawn(6, new Vector2(pos.x, pos.y - 1.5f), -dir, move, weap);
		e.setLinear(dir, Vector2.zero);
		for(int i = 0; i < 4; i++) {
			if(e.weapons[i] != null) {
				e.weapons[i].setSpawnerProps(Random.Range(0, 180), 0, Random.Range(0, 180), 1, 1, 10, 0.25f);
			}
		}
		e.setFireRateAll(1);
		e.setLinear(dir, -dir*0.2f);
		e.activate();
		yield return new WaitForSeconds(0.5f);
		// The last spawn happens 1.5 seconds after the leader.
		e = lonePix.spawn(7, pos, dir, 1, 0);
		e.setMVs(new float[] {1, 1, 1});
		e.setFireRateAll(1);
		e.setLinear(dir, -dir*0.18f);
		e.activate();
		
		yield break;
	}
}
