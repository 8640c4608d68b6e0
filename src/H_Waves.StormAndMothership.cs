/*
 * Builds enemy formations for waves as coroutines that spawn everything through lonePix.spawn and
 * pix.spawnBoss. The storm cloud spawns a moving leader and parents dozens of body pieces and
 * seven gunners under its box; each gunner's fifth weapon gets its own inactive model enemy and a
 * random fire rate. The up-shot coroutine spawns its enemies one at a time, two seconds apart,
 * from a drifting point. The mothership sets the shared static blank, builds a direction-specific
 * layout table and passes it with a leader to spawnBoss. Each routine does nothing when dir is
 * neither Vector2.right nor -Vector2.right.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class H_Waves : MonoBehaviour {
	/// <summary>
	/// Spawns the whole cloud in one frame and ends: a leader p that carries the path, then gunners
	/// and body pieces whose boxes are parented to p.box. The leader's movement array and each
	/// gunner's settings must be set before its activate call.
	/// </summary>
	static IEnumerator Cyvoro_StormCloud (Vector2 pos, Vector2 dir, int count, int move, int weapon) {
		Vector2 pos2, pos3, pos4, pos5, pos6, pos7;
		// Gunner offsets from pos. p6 at x-1 and p7 at x+2.75 sit just past the ends of the bottom
		// row of pieces, which spans x-0.75 to x+2.5.
		pos2 = new Vector2 (pos.x + 1, pos.y + 0.25f);
		pos3 = new Vector2 (pos.x + 1.75f, pos.y);
		pos4 = new Vector2 (pos.x + 0.25f, pos.y - 0.25f);
		pos5 = new Vector2 (pos.x + 1.25f, pos.y - 0.25f);
		pos6 = new Vector2 (pos.x - 1, pos.y - 0.5f);
		pos7 = new Vector2 (pos.x + 2.75f, pos.y - 0.5f);
		int A = Random.Range (0, 2), B = Random.Range (0, 2);
		int Npoints = 0;
		float speed = 0;
		float xE = 0, yE = 0, x0 = 0, y0 = 0, x1 = 0, y1 = 0, x2 = 0, y2 = 0, x3 = 0, y3 = 0;
        // One random fire rate between 2.3 and 3 for each gunner's model enemy, drawn separately
        // so the gunners drift out of step.
        float G = Random.Range(2.3f, 3), H = Random.Range(2.3f, 3), I = Random.Range(2.3f, 3), J = Random.Range(2.3f, 3),
        K = Random.Range(2.3f, 3), L = Random.Range(2.3f, 3), S = Random.Range(2.3f, 3);
        // Moving left: four waypoints at y=4 alternate x=-7 and x=6, so the leader sweeps across
        // and back twice at speed 6. Any other dir leaves every value at 0, including the point
        // count.
        if (dir == -Vector2.right) {
			Npoints = 4;
			speed = 6;
			xE = -7;
			yE = 4;
			x0 = -7;
			y0 = 4;
			x1 = 6;
			y1 = 4;
			x2 = -7;
			y2 = 4;
			x3 = 6;
			y3 = 4;


		}
		// Mirror of the left branch. The waypoints alternate x=6 and x=-6, starting on the right
		// side.
		if (dir == Vector2.right) {
			Npoints = 4;
			speed = 6;
			xE = 6;
			yE = 4;
			x0 = 6;
			y0 = 4;
			x1 = -6;
			y1 = 4;
			x2 = 6;
			y2 = 4;
			x3 = -6;
			y3 = 4;
		}
		// The leader is the only piece given the move argument; it is placed at pos+(0.75,0) and
		// everything else is parented to its box.
		Enemy p = lonePix.spawn (0, pos + new Vector2 (0.75f, 0), dir * 3, move);
		// Twelve floats: point count, speed, the xE/yE pair, then four x/y waypoints. With Npoints
		// 4 that gives 2 + 2 + 8 = 12.
		p.setMVs (new float[] { Npoints, speed, xE, yE, x0, y0, x1, y1, x2, y2, x3, y3 });
		p.activate ();
		// First gunner, type 8 with the caller's weapon. setFireRateAll covers all its weapons
		// before weapon 4 is tuned on its own below.
		Enemy p1 = lonePix.spawn (8, pos, dir * 3, weap: weapon);
		p1.setFireRateAll (0.7f);

		// Model enemy for weapon 4, spawned 100 units to the right, heading down, and never
		// activated here. It is only used as the template the weapon copies, and its fireRate is
		// overwritten with G two lines later.
		Enemy f1 = DungeonMaster.dm.wm.pix.lonePix.spawn (7, pos + Vector2.right * 100, -Vector2.up, 1);
		p1.weapons [4].setModelEnemy (f1);
		p1.weapons [4].initialAngle = -90;
		p1.weapons [4].radiusShot = 2;
        p1.weapons[4].modelEnemy.fireRate = G;
        // Parenting comes before activate, as it does for every gunner and piece below.
        p1.box.setParent (p.box);
		p1.activate ();
		// Twenty-three type-0 pieces fill the cloud's core on a 0.25 grid, from x-0.5 to x+2.25
		// and y-0.25 to y+0.5, all with velocity dir*3.
		Enemy c = lonePix.spawn (0, pos + new Vector2 (-0.5f, -0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (-0.25f, -0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (-0.25f, 0), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (0, -0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (0, 0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (0.25f, 0), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (0.25f, 0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (0.5f, -0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (0.5f, 0), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (0.75f, -0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (0.75f, 0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (1, -0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (1, 0), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (1, 0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (1.25f, 0), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (1.25f, 0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (1.5f, -0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (1.5f, 0), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (1.75f, -0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (1.75f, 0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (2, -0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (2, 0), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (0, pos + new Vector2 (2.25f, -0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();

		// Twenty-eight type-7 pieces form the outline. The first fourteen run along y-0.5 from
		// x-0.75 to x+2.5. The rest trace the top edge, rising from (-0.75,-0.25) to a peak at
		// (1,0.75) and falling to (2.5,-0.25).
		c = lonePix.spawn (7, pos + new Vector2 (-0.75f, -0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (-0.5f, -0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (-0.25f, -0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (0f, -0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (0.25f, -0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (0.5f, -0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (0.75f, -0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (1, -0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (1.25f, -0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (1.5f, -0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (1.75f, -0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (2, -0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (2.25f, -0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (2.5f, -0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (-0.75f, -0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (-0.5f, 0), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (-0.25f, 0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (0f, 0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (0.25f, 0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (0.5f, 0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (0.75f, 0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (1.0f, 0.75f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (1.25f, 0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (1.5f, 0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (1.75f, 0.5f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (2.0f, 0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (2.25f, 0), dir * 3);
		c.box.setParent (p.box);
		c.activate ();
		c = lonePix.spawn (7, pos + new Vector2 (2.5f, -0.25f), dir * 3);
		c.box.setParent (p.box);
		c.activate ();


		// Gunners p2 to p5 repeat p1's setup with their own offsets, base fire rates (0.9, 1, 1.1,
		// 1.5) and random model rates. Only p1 to p5 set radiusShot.
		Enemy p2 = lonePix.spawn (8, pos2, dir * 3, weap: weapon);
        p2.setFireRateAll(0.9f);
        Enemy f2 = DungeonMaster.dm.wm.pix.lonePix.spawn(7, pos + Vector2.right * 100, -Vector2.up, 1);
		p2.box.setParent (p.box);
		p2.weapons [4].setModelEnemy (f2);
		p2.weapons [4].initialAngle = -90;
		p2.weapons [4].radiusShot = 2;
        p2.weapons[4].modelEnemy.fireRate = I;
        p2.activate ();
		Enemy p3 = lonePix.spawn (8, pos3, dir * 3, weap: weapon);
        p3.setFireRateAll(1);

        Enemy f3 = DungeonMaster.dm.wm.pix.lonePix.spawn(7, pos + Vector2.right * 100, -Vector2.up, 1);
		p3.box.setParent (p.box);
		p3.weapons [4].setModelEnemy (f3);
		p3.weapons [4].initialAngle = -90;
		p3.weapons [4].radiusShot = 2;
        p3.weapons[4].modelEnemy.fireRate = H;
        p3.activate ();
		// Picks the model types for p4 and p5 from 0 to 3. If both draws match, they are forced to
		// 1 and 0 so the two gunners always drop different types; for example, a=2 and b=2 becomes
		// a=1 and b=0.
		int a = Random.Range (0, 4), b = Random.Range (0, 4);
		if (a == b) {
			a = 1;
			b = 0;
		}
		Enemy p4 = lonePix.spawn (8, pos4, dir * 3, weap: weapon);
        p4.setFireRateAll(1.1f);
        Enemy f4 = DungeonMaster.dm.wm.pix.lonePix.spawn(a, pos + Vector2.right * 100, -Vector2.up, 1);
		p4.box.setParent (p.box);
		p4.weapons [4].setModelEnemy (f4);
		p4.weapons [4].initialAngle = -90;
		p4.weapons [4].radiusShot = 2;
        p4.weapons[4].modelEnemy.fireRate = J;
        p4.activate ();
		Enemy p5 = lonePix.spawn (8, pos5, dir * 3, weap: weapon);
        p5.setFireRateAll(1.5f);

        Enemy f5 = DungeonMaster.dm.wm.pix.lonePix.spawn(b, pos + Vector2.right * 100, -Vector2.up, 1);
		p5.box.setParent (p.box);
		p5.weapons [4].setModelEnemy (f5);
		p5.weapons [4].initialAngle = -90;
		p5.weapons [4].radiusShot = 2;
        p5.weapons[4].modelEnemy.fireRate = K;
        p5.activate ();
		// p6 and p7 keep whatever radiusShot weapon 4 already had, and their parenting happens
		// after the weapon setup rather than before it.
		Enemy p6 = lonePix.spawn (8, pos6, dir * 3, weap: weapon);
        p6.setFireRateAll(0.7f);
        Enemy f6 = DungeonMaster.dm.wm.pix.lonePix.spawn(7, pos + Vector2.right * 100, -Vector2.up, 1);
        p6.weapons [4].setModelEnemy (f6);
		p6.weapons [4].initialAngle = -90;
		p6.weapons [4].modelEnemy.fireRate = L;
		p6.box.setParent (p.box);
		p6.activate ();
		Enemy p7 = lonePix.spawn (8, pos7, dir * 3, weap: weapon);
        p7.setFireRateAll(0.9f);
        Enemy f7 = DungeonMaster.dm.wm.pix.lonePix.spawn(7, pos + Vector2.right * 100, -Vector2.up, 1);

		p7.weapons [4].setModelEnemy (f7);
		p7.weapons [4].initialAngle = -90;
		p7.weapons [4].modelEnemy.fireRate = S;
		p7.box.setParent (p.box);
		p7.activate ();
		// Everything is spawned in a single frame, so the coroutine finishes at its first step.
		yield break;

	}
	/// <summary>
	/// Spawns count type-6 enemies, one every two seconds, each flying straight along dir at speed
	/// 4. A count of 0 or less spawns nothing.
	/// </summary>
	static IEnumerator Cyvoro_UpShotPix (Vector2 pos, Vector2 dir, int count, int move, int weap) {
		if (dir == Vector2.right) {
            for (int i = 0; i < count; i++)
            {
                Enemy e = lonePix.spawn(6, pos, dir, move, weap);
                // Straight-line motion replaces whatever path move set up at spawn.
                e.setLinear(dir * 4, Vector2.zero);
                e.setFireRateAll(0.5f);
                e.setBulSpdAll(3);

                // The seven arguments are passed to weapon 4 unchanged; their meaning lives in
                // setSpawnerProps.
                e.weapons[4].setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0.6f);
                e.activate();
                // The int overload of Random.Range excludes its upper bound, so each axis moves by
                // -1 or 0. The spawn point can only drift left and down; after three spawns it may
                // be up to (-3,-3) from the start.
                pos += new Vector2(Random.Range(-1, +1), Random.Range(-1, +1));
                // The wait also follows the last spawn, so the coroutine ends about 2*count
                // seconds after it starts.
                yield return new WaitForSeconds(2);
            }
		}
		// Same loop as the right-facing branch; only the dir test differs.
		if (dir == -Vector2.right) {
            for (int i = 0; i < count; i++)
            {
                Enemy e = lonePix.spawn(6, pos, dir, move, weap);
                e.setLinear(dir * 4, Vector2.zero);
                e.setFireRateAll(0.5f);
                e.setBulSpdAll(3);
                e.weapons[4].setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0.6f);
                e.activate();
                pos += new Vector2(Random.Range(-1, +1), Random.Range(-1, +1));
                yield return new WaitForSeconds(2);
            }
		}
		yield break;
	}

	/// <summary>
	/// Spawns the mothership: a leader with a fixed path and a layout table that spawnBoss builds
	/// around the leader's p.
	/// </summary>
	static IEnumerator Cyvoro_MotherShip (Vector2 pos, Vector2 dir, int count, int move, int weapon) {
		// Sets the shared static before the tables are built. Vector2 is a struct, so every blank
		// entry copies (-1,0) at construction, and later changes to blank don't reach them.
		blank = new Vector2 (-1, 0);
		Enemy leader;

        if (dir == -Vector2.right) {
			// The leader always uses move pattern 11 and weapon 0, ignoring the move and weapon
			// arguments.
			leader = lonePix.spawn (5, pos, dir, 11, weap: 0);
			// Matches the storm cloud's array layout by count: 6 points, speed 2.5, an E pair and
			// six waypoints, so 2 + 2 + 12 = 16 values. The waypoints hold x=8 while y switches
			// between 2.5 and -2.5.
			leader.setMVs (new float[] {
				6, 2.5f, 8, 0, 8, 0, 8, 2.5f, 8, -2.5f, 8, 2.5f, 8, -2.5f, 8, 2.5f
			});
			// Fifteen rows labelled 0 to 9 and m to q, each a list of Vector2 entries read by
			// spawnBoss. Rows m to q repeat rows 4, 3, 2, 1 and 0 in that order, so the layout is
			// symmetric top to bottom.
			Vector2[][] data = new Vector2[][] {
                //0
				new Vector2[] {
					blank, new Vector2 (1, 0)
				},
                //1
				new Vector2[] {
                    blank, new Vector2(1,0), new Vector2(1, 0)
    },
				//2
				new Vector2[] {
                    new Vector2 (7, 0), new Vector2(1,0), new Vector2(0, 0), new Vector2(1, 0)
    },
				//3
				new Vector2[] {
                    new Vector2 (7, 0), new Vector2(1,0), blank, new Vector2(1, 0)
    },
				//4
				new Vector2[] {
                    blank, new Vector2(1,0), new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 0)
    },
				//5
				new Vector2[] {
                    blank, new Vector2(1,0), blank, new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 0)
    },

				//6
				new Vector2[] {
                    new Vector2 (7, 0), new Vector2 (8, 605),new Vector2 (8, 603), new Vector2(0, 0), new Vector2(0, 0), new Vector2(1, 0)
                },
				//7
				new Vector2[] {
                    new Vector2 (7, 0), new Vector2(1,0), new Vector2 (8, 602),new Vector2 (8, 607), new Vector2(-2, 0), new Vector2(1, 0)
                },
				//8
				new Vector2[] {
                    new Vector2 (7, 0), new Vector2 (8, 606),new Vector2 (8, 604), new Vector2(0, 0), new Vector2(0, 0), new Vector2(1, 0)
                },
				//9
				new Vector2[] {
                    blank, new Vector2(1,0), blank, new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 0)
    },
				//m
				new Vector2[] {
                    blank, new Vector2(1,0), new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 0)
    },
				
				
				//n
				new Vector2[] {
                    new Vector2 (7, 0), new Vector2(1,0), blank, new Vector2(1, 0)
    },
				//o
				new Vector2[] {
                    new Vector2 (7, 0), new Vector2(1,0), new Vector2(0, 0), new Vector2(1, 0)
    },
				//p
				new Vector2[] {
				    blank, new Vector2(1,0), new Vector2(1, 0)
				},
				//q
				new Vector2[] {
					blank, new Vector2 (1, 0)
				},
			}
			;
			// spawnBoss is given the leader's p before the leader is activated.
			pix.spawnBoss (pos, dir, data, leader.p, 100);
			leader.activate ();
		}
		//mother2
		if (dir == Vector2.right) {
			// Same leader setup as the left-facing branch.
			leader = lonePix.spawn (5, pos, dir, 11, weap: 0);
			// Same as the left path with every x negated to -8, so the ship holds on the opposite
			// side.
			leader.setMVs (new float[] {
				6, 2.5f, -8, 0, -8, 0, -8, 2.5f, -8, -2.5f, -8, 2.5f, -8, -2.5f, -8, 2.5f
			});
			
				// Most rows hold the left-facing row's entries in reverse order, with blank
				// entries at the front to pad them. The (8, n) entries in rows 6 to 8 carry
				// different second numbers from the left-facing table.
				Vector2[][] data = new Vector2[][] {
                    //0
				new Vector2[] {
					blank, blank, blank, blank, new Vector2 (1, 0)
				},
				//1
				new Vector2[] {
					blank, blank, blank, new Vector2 (1, 0), new Vector2 (1, 0)
				},
				//2
				new Vector2[] {
					blank, blank, new Vector2 (1, 0), new Vector2 (0, 0), new Vector2 (1, 0), new Vector2 (7, 0)
				},
				//3
				new Vector2[] {
					blank, blank, new Vector2 (1, 0), blank, new Vector2 (1, 0), new Vector2 (7, 0)
				},

				
				//4
				new Vector2[] {
                    blank, new Vector2(1,0), new Vector2 (1, 0), new Vector2(0, 0), new Vector2(1, 0)
    }	,
     //5
     new Vector2[] {
                    new Vector2 (1, 0), new Vector2 (1, 0), new Vector2(0, 0), blank, new Vector2(1, 0)
 }  ,
 //6
     new Vector2[] {
                    new Vector2 (1, 0), new Vector2(0, 0), new Vector2(0, 0), new Vector2 (8, 609),new Vector2 (8, 611), new Vector2 (7, 0)
    },
				//7
				new Vector2[] {
                    new Vector2 (1, 0), new Vector2 (-2, 0), new Vector2 (8, 613),new Vector2 (8, 608), new Vector2(1, 0), new Vector2 (7, 0)
                },
				//8
				new Vector2[] {
                    new Vector2 (1, 0), new Vector2(0, 0), new Vector2(0, 0), new Vector2 (8, 610),new Vector2 (8, 612), new Vector2 (7, 0)
                },
				//9
				new Vector2[] {
                    new Vector2 (1, 0), new Vector2 (1, 0), new Vector2 (0, 0), blank, new Vector2(1, 0)
 }  ,
				//m
				new Vector2[] {
                    blank,  new Vector2 (1, 0), new Vector2 (1, 0), new Vector2(0, 0), new Vector2(1, 0)
    }	,
				
				
				//n
				new Vector2[] {
					blank, blank, new Vector2 (1, 0), blank, new Vector2 (1, 0), new Vector2 (7, 0)
				},
				//o
				new Vector2[] {
					blank, blank, new Vector2 (1, 0), new Vector2 (0, 0), new Vector2 (1, 0), new Vector2 (7, 0)
				},
				//p
				new Vector2[] {
					blank, blank, blank, new Vector2 (1, 0), new Vector2 (1, 0)
				},
				//q
				new Vector2[] {
					blank, blank, blank, blank, new Vector2 (1, 0)
				}
				
			};
			
		

			
			// Same order as the left branch: the boss is built around leader.p, and only then is
			// the leader activated.
			pix.spawnBoss (pos, dir, data, leader.p, 100);
			leader.activate ();
		}
		yield break;
	}
}
