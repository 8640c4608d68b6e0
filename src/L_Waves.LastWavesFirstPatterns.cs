/*
 * Coroutine spawn routines that build enemy waves: each routine creates enemies through
 * lonePix.spawn, configures them with setMVs, fire-rate or bullet-speed calls, and only then calls
 * activate. Positions come from DungeonMaster.xBound and yBound, so enemies start on or just past
 * the arena edges, often in mirrored pairs or quads. Random.Range with int arguments excludes its
 * maximum, which sets the branch odds in the randomized routines. ArcEdgesTheThird, Confetti,
 * DoubleMauls and Radar finish by calling wm.nextWave; the parameterized helpers (Diagonal, the
 * Helix variants, Pokers, Pinchers) do not. DoubleMauls, Pokers and Pinchers yield a
 * WaitForSeconds and then change enemies they spawned earlier.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public partial class L_Waves : MonoBehaviour {
	
	/// <summary>
	/// Picks one of four layouts. Each layout has four type-2 movers, a ring of 410/411 pattern
	/// placements on the edges, and four type-1 enemies carrying a 440-442 pattern. Like every
	/// iterator here, the body runs only once the coroutine is first advanced.
	/// </summary>
	private static IEnumerator Vellatra_ArcEdgesTheThird() {
		// The int overload returns 0..99, so each of the thresholds 25/50/75 gives its branch a
		// 25% chance; rot is 1 or 2.
		int rand = UnityEngine.Random.Range(0, 100);
		int rot = UnityEngine.Random.Range(1, 3);
		
		// x falls in [2, xBound - 1] and y in [2, yBound - 1], so enemies placed on an edge at (x,
		// ±yBound) or (±xBound, y) keep at least 2 units from the centre lines.
		float x = UnityEngine.Random.Range(2f, DungeonMaster.xBound - 1f);
		float y = UnityEngine.Random.Range(2f, DungeonMaster.yBound - 1f);
		Enemy e;
		if (rand < 25) {
			// Corner spawns move toward the opposite corner; multiplying the normalized (9, 5)
			// direction by 2 gives each one speed 2.
			e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), 2f * new Vector2(-9, -5).normalized, 1, 0);
			e.activate();
			e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), 2f * new Vector2(9, 5).normalized, 1, 0);
			e.activate();
			e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), 2f * new Vector2(-9, 5).normalized, 1, 0);
			e.activate();
			e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), 2f * new Vector2(9, -5).normalized, 1, 0);
			e.activate();
			
			// Six placements: two on each horizontal edge at x = ±3 and one at the middle of each
			// vertical edge, alternating patterns 410 and 411.
			pix.placePattern(411, new Vector2(-3, DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(410, new Vector2(3, DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, 0), Vector2.right, 8, 6, 1, 1, 2);
			pix.placePattern(410, new Vector2(-3, -DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(411, new Vector2(3, -DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 8, 6, 1, 1, 2);
			
			// Each pair is point-symmetric through the origin: (xBound, y) moving left pairs with
			// (-xBound, -y) moving right. The first setMVs value is 3 for side spawns and 5 for
			// top/bottom spawns.
			e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound, y), -Vector2.right, 2, 440, rot);
			e.setMVs(new float[] {3, 1, 1});
			e.activate();
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound, -y), Vector2.right, 2, 440, rot);
			e.setMVs(new float[] {3, 1, 1});
			e.activate();
			e = lonePix.spawn(1, new Vector2(x, DungeonMaster.yBound), -Vector2.up, 2, 440, rot);
			e.setMVs(new float[] {5, 1, 1});
			e.activate();
			e = lonePix.spawn(1, new Vector2(-x, -DungeonMaster.yBound), Vector2.up, 2, 440, rot);
			e.setMVs(new float[] {5, 1, 1});
			e.activate();
		} else if (rand < 50) {
			// Here the movers start at the four edge midpoints and head straight inward at speed 2
			// instead of diagonally.
			e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, 0), -2f * Vector2.right, 1, 0);
			e.activate();
			e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound, 0), 2f * Vector2.right, 1, 0);
			e.activate();
			e = lonePix.spawn(2, new Vector2(0, -DungeonMaster.yBound), 2f * Vector2.up, 1, 0);
			e.activate();
			e = lonePix.spawn(2, new Vector2(0, DungeonMaster.yBound), -2f * Vector2.up, 1, 0);
			e.activate();
			
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 15, 0, 0, 1, 1);
			pix.placePattern(410, new Vector2(-3, DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(411, new Vector2(3, DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 15, 0, 0, 1, 1);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, 0), Vector2.right, 8, 6, 1, 1, 2);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 12, 0, 0, 1, 1);
			pix.placePattern(411, new Vector2(-3, -DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(410, new Vector2(3, -DungeonMaster.yBound), Vector2.right, 6, 6, 1, 1, 2);
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 12, 0, 0, 1, 1);
			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 8, 6, 1, 1, 2);
			
			// The diagonal enemies reuse the (9, 5) direction at unit length, mirrored so the
			// left/top spawns head down-right and the right/bottom spawns head up-left.
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound, y), new Vector2(9, -5).normalized, 2, 441, rot);
			e.setMVs(new float[] {2, 1, 1});
			e.activate();
			e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound, -y), new Vector2(-9, 5).normalized, 2, 441, rot);
			e.setMVs(new float[] {2, 1, 1});
			e.activate();
			e = lonePix.spawn(1, new Vector2(-x, DungeonMaster.yBound), new Vector2(9, -5).normalized, 2, 441, rot);
			e.setMVs(new float[] {2, 1, 1});
			e.activate();
			e = lonePix.spawn(1, new Vector2(x, -DungeonMaster.yBound), new Vector2(-9, 5).normalized, 2, 441, rot);
			e.setMVs(new float[] {2, 1, 1});
			e.activate();
		} else if (rand < 75) {
			e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), 2f * new Vector2(-9, -5).normalized, 1, 0);
			e.activate();
			e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), 2f * new Vector2(9, 5).normalized, 1, 0);
			e.activate();
			e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), 2f * new Vector2(-9, 5).normalized, 1, 0);
			e.activate();
			e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), 2f * new Vector2(9, -5).normalized, 1, 0);
			e.activate();
			
			// Compared with the first branch this adds corner placements, and the 6/0 and 1/0
			// arguments swap between corner and mid-edge entries.
			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 12, 6, 1, 1, 1);
			pix.placePattern(411, new Vector2(-3, DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(410, new Vector2(3, DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 12, 6, 1, 1, 1);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, 0), Vector2.right, 8, 0, 0, 1, 2);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 15, 6, 1, 1, 1);
			pix.placePattern(410, new Vector2(-3, -DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(411, new Vector2(3, -DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 15, 6, 1, 1, 1);
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 8, 0, 0, 1, 2);
			
			e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound, -y), -Vector2.right, 2, 442, rot);
			e.setMVs(new float[] {3, 1, 1});
			e.activate();
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound, y), Vector2.right, 2, 442, rot);
			e.setMVs(new float[] {3, 1, 1});
			e.activate();
			e = lonePix.spawn(1, new Vector2(x, -DungeonMaster.yBound), Vector2.up, 2, 442, rot);
			e.setMVs(new float[] {5, 1, 1});
			e.activate();
			e = lonePix.spawn(1, new Vector2(-x, DungeonMaster.yBound), -Vector2.up, 2, 442, rot);
			e.setMVs(new float[] {5, 1, 1});
			e.activate();
		} else {
			// Same midpoint layout as the second branch, but the direction vectors are unit
			// length, so these movers travel at speed 1 instead of 2.
			e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, 0), -Vector2.right, 1, 0);
			e.activate();
			e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 1, 0);
			e.activate();
			e = lonePix.spawn(2, new Vector2(0, -DungeonMaster.yBound), Vector2.up, 1, 0);
			e.activate();
			e = lonePix.spawn(2, new Vector2(0, DungeonMaster.yBound), -Vector2.up, 1, 0);
			e.activate();
			
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 15, 6, 1, 1, 1);
			pix.placePattern(410, new Vector2(-3, DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(411, new Vector2(3, DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), Vector2.right, 15, 6, 1, 1, 1);
			pix.placePattern(411, new Vector2(DungeonMaster.xBound, 0), Vector2.right, 8, 0, 0, 1, 2);
			pix.placePattern(410, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 12, 6, 1, 1, 1);
			pix.placePattern(411, new Vector2(-3, -DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(410, new Vector2(3, -DungeonMaster.yBound), Vector2.right, 6, 0, 0, 1, 2);
			pix.placePattern(411, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), Vector2.right, 12, 6, 1, 1, 1);
			pix.placePattern(410, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 8, 0, 0, 1, 2);
			
			e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound, -y), new Vector2(9, 5).normalized, 2, 440, rot);
			e.setMVs(new float[] {2, 1, 1});
			e.activate();
			e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound, y), new Vector2(-9, -5).normalized, 2, 440, rot);
			e.setMVs(new float[] {2, 1, 1});
			e.activate();
			e = lonePix.spawn(1, new Vector2(-x, -DungeonMaster.yBound), new Vector2(9, 5).normalized, 2, 440, rot);
			e.setMVs(new float[] {2, 1, 1});
			e.activate();
			e = lonePix.spawn(1, new Vector2(x, DungeonMaster.yBound), new Vector2(-9, -5).normalized, 2, 440, rot);
			e.setMVs(new float[] {2, 1, 1});
			e.activate();
		}
		// Reached after whichever branch ran; the wave is handed on at once because the method
		// never yields before this point.
		wm.nextWave(16);
		yield break;
	}
	
	/// <summary>
	/// Spawns two type-6 enemies with pattern 437: one from the middle of the left or right edge
	/// and one from the middle of the top or bottom edge. Together they give four equally likely
	/// combinations, and both share one random fire rate.
	/// </summary>
	private static IEnumerator Vellatra_Confetti() {
		// These instances are placeholders; every branch below overwrites both before they are
		// used.
		Enemy e = new Enemy();
		Enemy e2 = new Enemy();
		
		// The int overload returns 0..99 as a float. Below 50 picks the right edge for e, and the
		// nested test (<25 or <75) then splits each half evenly between top and bottom for e2.
		float rand = UnityEngine.Random.Range(0, 100);
		int rot = UnityEngine.Random.Range(1, 3);
		float amp;
		if (rand < 50f) {
			e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 0), -Vector2.right, 2, 437, rot);
			// With int arguments the maximum is excluded, so this yields 1; e2's Range(2, 4)
			// yields 2 or 3.
			amp = UnityEngine.Random.Range(1, 2);
			e.setMVs(new float[] {amp, 1, 2});
			if (rand < 25f) {
				e2 = lonePix.spawn(6, new Vector2(0, DungeonMaster.yBound), -Vector2.up, 2, 437, rot);
				amp = UnityEngine.Random.Range(2, 4);
				e2.setMVs(new float[] {amp, 1, 1});
			} else {
				e2 = lonePix.spawn(6, new Vector2(0, -DungeonMaster.yBound), Vector2.up, 2, 437, rot);
				amp = UnityEngine.Random.Range(2, 4);
				e2.setMVs(new float[] {amp, 1, 1});
			}
		} else {
			e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 2, 437, rot);
			amp = UnityEngine.Random.Range(1, 2);
			e.setMVs(new float[] {amp, 1, 2});
			if (rand < 75f) {
				e2 = lonePix.spawn(6, new Vector2(0, DungeonMaster.yBound), -Vector2.up, 2, 437, rot);
				amp = UnityEngine.Random.Range(2, 4);
				e2.setMVs(new float[] {amp, 1, 1});
			} else {
				e2 = lonePix.spawn(6, new Vector2(0, -DungeonMaster.yBound), Vector2.up, 2, 437, rot);
				amp = UnityEngine.Random.Range(2, 4);
				e2.setMVs(new float[] {amp, 1, 1});
			}
		}
		
		// rand is reused here as a fire rate in [0.1, 0.25]. It is applied to both enemies before
		// activation so they fire in step.
		rand = UnityEngine.Random.Range(0.1f, 0.25f);
		e.setFireRateAll(rand);
		e2.setFireRateAll(rand);
		e.activate();
		e2.activate();
		
		wm.nextWave(1);
		yield break;
	}
	
	/// <summary>
	/// Spawns a type-1 leader just beyond the right edge with ten satellites orbiting it. After 5
	/// seconds the leader is switched to a vertical bounce and the wave advances; the satellites
	/// keep targeting the leader throughout.
	/// </summary>
	private static IEnumerator Vellatra_DoubleMauls() {
		Enemy[] e = new Enemy[22];
		int index = 0;
		int rot = UnityEngine.Random.Range(1, 3);
		float ang = UnityEngine.Random.Range(0f, Mathf.PI * 2f);
		// Ten steps of PI/5 cover exactly 2*PI, so the satellites are spread evenly around a unit
		// circle starting at a random angle.
		float angChange = Mathf.PI/5f;
		
		// The leader starts 2.5 units past xBound and moves left; its first setMVs value, xBound -
		// 2.5, is computed from the same offset.
		e[index] = lonePix.spawn(1, new Vector2(DungeonMaster.xBound + 2.5f, 0), -Vector2.right, 5, 412, rot);
		e[index].setMVs(new float[] {DungeonMaster.xBound - 2.5f, 0, 1, 20, 1});
		index++;
		// Converts rot from 1..2 to 1 or 0, and the satellites receive it in that form.
		rot = rot%2;
		for (int i = 0; i < 5; i++) {
			// Satellites sit on a unit circle centred on the leader's spawn point (xBound + 2.5,
			// 0), alternating types 1 and 2, and are tied to e[0] through setTargetEnemy.
			e[index] = lonePix.spawn(1, new Vector2(DungeonMaster.xBound + 2.5f + (float) Math.Cos(ang), (float) Math.Sin(ang)), Vector2.right, 7, 0);
			e[index].setMVs(new float[] {1, 31, rot, 3});
			e[index].setTargetEnemy(e[0]);
			ang += angChange;
			index++;
			e[index] = lonePix.spawn(2, new Vector2(DungeonMaster.xBound + 2.5f + (float) Math.Cos(ang), (float) Math.Sin(ang)), Vector2.right, 7, 0);
			e[index].setMVs(new float[] {1, 31, rot, 3});
			e[index].setTargetEnemy(e[0]);
			ang += angChange;
			index++;
		}
		// One leader plus ten satellites fill indices 0..10, so the loop activates exactly those
		// eleven.
		for (int i = 0; i < 11; i++) {
			e[i].activate();
		}
		yield return new WaitForSeconds(5);
		// Only the leader is reconfigured: a new BounceTwo behavior, upward linear motion and new
		// movement values, then activate to apply them.
		e[0].setBehavior(new EnemyBehavior(lonePix.egod.BounceTwo));
		e[0].setLinear(Vector2.up, Vector2.zero);
		e[0].setMVs(new float[] {DungeonMaster.xBound, DungeonMaster.yBound - 2.25f, 20});
		e[0].activate();
		// Called after the 5-second wait, so the next wave starts only once the leader has
		// switched behavior.
		wm.nextWave(1);
	}
	private static IEnumerator Vellatra_Radar() {
		// Spawns nothing and advances the wave immediately.
		wm.nextWave(1);
		yield break;
	}
	
	/// <summary>
	/// Places count enemies of one type on a 45-degree line starting one step from pos: an even rot
	/// steps up and right, an odd rot steps up and left. The caller advances waves, since this
	/// routine never calls nextWave.
	/// </summary>
	private static IEnumerator Vellatra_Diagonal(Vector2 pos, Vector2 dir, int count, int rot, int type) {
		Enemy e;
		if (rot%2 == 0) {
			for (float i = 1; i <= count; i++) {
				// Even counts shift every slot by an extra 0.5. From pos (0, 0) with rot 0, count
				// 2 gives (1.5, 1.5) and (2.5, 2.5), while count 3 gives (1, 1), (2, 2) and (3,
				// 3).
				if (count%2 == 0) {
					//row goes in spot
					if (type == 4) {
						e = lonePix.spawn(type, new Vector2(pos.x + i + 0.5f, pos.y + i + 0.5f), dir, 1, 0);
						e.activate();
					} else if (type == 6) {
						e = lonePix.spawn(type, new Vector2(pos.x + i + 0.5f, pos.y + i + 0.5f), dir, 1, 1);
						// Type 6 fires bullets one unit faster than its own speed, at a rate of
						// twice that speed; its first weapon's model bullet lives 10 and fires
						// with no start lag.
						e.setBulSpdAll(dir.magnitude + 1);
						e.setFireRateAll(dir.magnitude*2);
						e.getWeaponOffset(0, dir).modelBullet.lifeTime = 10;
						e.getWeaponOffset(0, dir).setStartLag(0);
						e.activate();
					} else if (type == 7) {
						// Type 7 is spawned with a last argument of 3; type 4 and all other types
						// use 0.
						e = lonePix.spawn(type, new Vector2(pos.x + i+ 0.5f, pos.y + i + 0.5f), dir, 1, 3);
						e.activate();
					} else {
						e = lonePix.spawn(type, new Vector2(pos.x + i + 0.5f, pos.y + i + 0.5f), dir, 1, 0);
						e.activate();
					}
				} else {
					if (type == 4) {
						e = lonePix.spawn(type, new Vector2(pos.x + i, pos.y + i), dir, 1, 0);
						e.activate();
					} else if (type == 6) {
						e = lonePix.spawn(type, new Vector2(pos.x + i, pos.y + i), dir, 1, 1);
						e.setBulSpdAll(dir.magnitude + 1);
						e.setFireRateAll(dir.magnitude*2);
						e.getWeaponOffset(0, dir).modelBullet.lifeTime = 10;
						e.getWeaponOffset(0, dir).setStartLag(0);
						e.activate();
					} else if (type == 7) {
						e = lonePix.spawn(type, new Vector2(pos.x + i, pos.y + i), dir, 1, 3);
						e.activate();
					} else{
						e = lonePix.spawn(type, new Vector2(pos.x + i, pos.y + i), dir, 1, 0);
						e.activate();
					}
				}
			}
		} else {
			// Mirror of the block above: x decreases by i while y still increases, giving a line
			// rising to the left.
			for (float i = 1; i <= count; i++) {
				if (count%2 == 0) {
					//row goes in spot
					if (type == 4) {
						e = lonePix.spawn(type, new Vector2(pos.x - i - 0.5f, pos.y + i + 0.5f), dir, 1, 0);
						e.activate();
					} else if (type == 6) {
						e = lonePix.spawn(type, new Vector2(pos.x - i - 0.5f, pos.y + i + 0.5f), dir, 1, 1);
						e.setBulSpdAll(dir.magnitude + 1);
						e.setFireRateAll(dir.magnitude*2);
						e.getWeaponOffset(0, dir).modelBullet.lifeTime = 10;
						e.getWeaponOffset(0, dir).setStartLag(0);
						e.activate();
					} else if (type == 7) {
						e = lonePix.spawn(type, new Vector2(pos.x - i - 0.5f, pos.y + i + 0.5f), dir, 1, 3);
						e.activate();
					} else {
						e = lonePix.spawn(type, new Vector2(pos.x - i - 0.5f, pos.y + i + 0.5f), dir, 1, 0);
						e.activate();
					}
				} else {
					if (type == 4) {
						e = lonePix.spawn(type, new Vector2(pos.x - i, pos.y + i), dir, 1, 0);
						e.activate();
					} else if (type == 6) {
						e = lonePix.spawn(type, new Vector2(pos.x - i, pos.y + i), dir, 1, 1);
						e.setBulSpdAll(dir.magnitude + 1);
						e.setFireRateAll(dir.magnitude*2);
						e.getWeaponOffset(0, dir).modelBullet.lifeTime = 10;
						e.getWeaponOffset(0, dir).setStartLag(0);
						e.activate();
					} else if (type == 7) {
						e = lonePix.spawn(type, new Vector2(pos.x - i, pos.y + i), dir, 1, 3);
						e.activate();
					}else {
						e = lonePix.spawn(type, new Vector2(pos.x - i, pos.y + i), dir, 1, 0);
						e.activate();
					}
				}
			}
		}
		yield break;
	}
	
	/// <summary>
	/// Two type-6 enemies start at the same point with the same heading and amplitude but opposite
	/// frequency signs, so their sine paths mirror each other into a double helix.
	/// </summary>
	private static IEnumerator Vellatra_Helix(Vector2 pos, Vector2 dir, int amp, float freq, float speed) {
		Enemy e = lonePix.spawn(6, pos, dir, 2, 1);
		e.setMVs(new float[] {amp, freq, speed});
		e.setFireRateAll(0.25f);
		e.setBulSpdAll(speed*2);
		// Bullet speed is twice the movement speed and lifetime is 20 / speed; for speed 4 that
		// gives bullets of speed 8 lasting 5, so bullet range stays at 40.
		e.getWeaponOffset(0, dir).modelBullet.lifeTime = 20/speed;
		e.activate();
		
		e = lonePix.spawn(6, pos, dir, 2, 1);
		e.setMVs(new float[] {amp, -freq, speed});
		e.setFireRateAll(0.25f);
		e.setBulSpdAll(speed*2);
		e.getWeaponOffset(0, dir).modelBullet.lifeTime = 20/speed;
		e.activate();
		yield break;
	}
	/// <summary>
	/// Like Helix, but the frequency is doubled and both enemies face -dir with negated speed.
	/// </summary>
	private static IEnumerator Vellatra_ReverseHelix(Vector2 pos, Vector2 dir, int amp, float freq, float speed) {
		freq *= 2;
		Enemy e = lonePix.spawn(6, pos, -dir, 2, 1);
		e.setMVs(new float[] {amp, freq, -speed});
		// amp is an int, so amp / 4 is integer division. For speed 2, freq 1 (doubled to 2) and
		// amp 4, the rate is 1 / ((2 + 2) * 4 - 1) = 1/15; with amp 3 the subtraction term is 0.
		e.setFireRateAll(1/((speed+freq)*4-(amp/4)));
		e.setBulSpdAll(speed*2);
		// Lifetime uses the positive speed argument, so it matches Helix even though the movement
		// speed is negated.
		e.getWeaponOffset(0, -dir).modelBullet.lifeTime = 20/speed;
		e.activate();
		
		e = lonePix.spawn(6, pos, -dir, 2, 1);
		e.setMVs(new float[] {amp, -freq, -speed});
		e.setFireRateAll(1/((speed+freq)*4-(amp/4)));
		e.setBulSpdAll(speed*2);
		e.getWeaponOffset(0, -dir).modelBullet.lifeTime = 20/speed;
		e.activate();
		yield break;
	}
	
	/// <summary>
	/// Two type-6 enemies with opposite frequency signs start on either side of pos, leaving a gap
	/// between their sine paths.
	/// </summary>
	private static IEnumerator Vellatra_GapHelix(Vector2 pos, Vector2 dir, int amp, float freq, float speed) {
		// With dir = (1, 0), amp 2 and speed 1, trans is (3, 0), so the spawns land at pos.y - 3
		// and pos.y + 3 on the same x. For dir = (0, 1) the offset moves to x instead.
		Vector2 trans = (amp + speed)*dir.normalized;
		Enemy e = lonePix.spawn(6, new Vector2(pos.x - trans.y, pos.y - trans.x), dir, 2, 1);
		e.setMVs(new float[] {amp, freq, speed});
		// For amp 2, speed 1 and freq 1 this is 1 / ((1 + 2 + 1) * 2) = 0.125. Both enemies get
		// the same rate, and neither bullet speed nor lifetime is changed.
		e.setFireRateAll(1/((speed+amp+freq)*2));
		
		e.activate();
		
		e = lonePix.spawn(6, new Vector2(pos.x + trans.y, pos.y + trans.x), dir, 2, 1);
		e.setMVs(new float[] {amp, -freq, speed});
		e.setFireRateAll(1/((speed+amp+freq)*2));
		e.activate();
		yield break;
	}
	
	/// <summary>
	/// Spawns up to four type-6 enemies, one per arena edge in the order right, left, top, bottom,
	/// using pattern 425 when type is 0 and 426 otherwise. After time seconds each surviving one is
	/// set to drift.
	/// </summary>
	private static IEnumerator Vellatra_Pokers(int count, int type, float speed, float time) {
		if (count > 4) {
			count = 4;
		}
		Vector2[] pos = new Vector2[4] {new Vector2(DungeonMaster.xBound, 0), new Vector2(-DungeonMaster.xBound, 0), new Vector2(0, DungeonMaster.yBound), new Vector2(0, -DungeonMaster.yBound)};
		// Per-slot speeds keep the enemies out of sync. For speed 2 the right, left, top and
		// bottom enemies get 2, 3, 1.75 and 2.5.
		float[] spd = new float[4] {speed, speed + 1, speed - 0.25f, speed + 0.5f};
		Enemy[] e = new Enemy[count];
		float rand;
		for (int i = 0; i < count; i++) {
			// Side-edge slots get a random y in [-5, 5.1] and top/bottom slots a random x in [-9,
			// 9.1]; the other coordinate stays on the edge.
			if (pos[i].x != 0) { //horizontal
				rand = UnityEngine.Random.Range(-5f, 5.1f);
				pos[i] = new Vector2(pos[i].x, rand);
			} else {
				rand = UnityEngine.Random.Range(-9f, 9.1f);
				pos[i] = new Vector2(rand, pos[i].y);
			}
			if (type == 0) {
				e[i] = lonePix.spawn(6, pos[i], Vector2.right, 4, 425);
			} else {
				e[i] = lonePix.spawn(6, pos[i], Vector2.right, 4, 426);
			}
			e[i].setMVs(new float[] { spd[i]});
			e[i].activate();
		}
		// Entries are checked for null before drift, so empty slots are skipped after the wait.
		yield return new WaitForSeconds(time);
		for (int i = 0; i < count; i++) {
			if (e[i] != null) {
				e[i].drift();
			}
		}
	}
	
	/// <summary>
	/// Spawns up to four type-1 enemies, one per edge, each picking pattern 427 or 428 at 50/50 and
	/// firing at a fixed 1.4 rate. After time seconds each surviving one is set to drift.
	/// </summary>
	private static IEnumerator Vellatra_Pinchers(int count, float speed, float time, int useless = 1) {
		// Writes the speed argument to the Unity console each time this runs.
		Debug.Log(speed);
		float fireRate = 1.4f;
		if (count > 4) {
			count = 4;
		}
		// This uses the same edge order and clamp as Vellatra_Pokers, with a wider speed spread per
		// slot.
		Vector2[] pos = new Vector2[4] {new Vector2(DungeonMaster.xBound, 0), new Vector2(-DungeonMaster.xBound, 0), new Vector2(0, DungeonMaster.yBound), new Vector2(0, -DungeonMaster.yBound)};
		float[] spd = new float[4] {speed, speed + 1, speed - 0.5f, speed + 1.5f};
		Enemy[] e = new Enemy[count];
		float rand;
		for (int i = 0; i < count; i++) {
			// Drawn separately for each slot from the int overload (0..99), so every enemy picks
			// its own pattern.
			float type = UnityEngine.Random.Range(0, 100);
			if (pos[i].x != 0) { //horizontal
				rand = UnityEngine.Random.Range(-5f, 5.1f);
				pos[i] = new Vector2(pos[i].x, rand);
			} else {
				rand = UnityEngine.Random.Range(-9f, 9.1f);
				pos[i] = new Vector2(rand, pos[i].y);
			}
			if (type < 50f) {
				
				e[i] = lonePix.spawn(1, pos[i], Vector2.right, 4, 427);
			} else {
				e[i] = lonePix.spawn(1, pos[i], Vector2.right, 4, 428);
			}
			e[i].setMVs(new float[] { spd[i]});
			// The fixed rate is set before activation, so all Pinchers fire at the same rate
			// whatever their speed.
			e[i].setFireRateAll(fireRate);
			e[i].activate();
		}
		// Same release step as Pokers: after the wait, each non-null entry is set to drift.
		yield return new WaitForSeconds(time);
		for (int i = 0; i < count; i++) {
			if (e[i] != null) {
				e[i].drift();
			}
		}
	}
}
