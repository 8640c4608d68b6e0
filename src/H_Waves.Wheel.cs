/*
 * Spawns one of two variants of a boss wave: a central enemy at pos and 64 further enemies placed
 * at radius about 1 around it, each linked to that boss. A random draw picks the variant, and the
 * two branches build the same linked enemies with the same settings; they differ only in the sign
 * pattern of the boss's 12-value MV array. In each branch the boss is spawned, configured and
 * activated first. Every linked enemy is then spawned through lonePix.spawn, pointed at the boss
 * with targetEnemy, given an MV array and a setLinear call, and activated last. All spawning
 * happens in one pass, and the coroutine then ends with yield break.
 */
using System.Collections;
using UnityEngine;

public partial class H_Waves : MonoBehaviour {
    /// <summary>
    /// Builds the wave around the center pos. move and weapon go to the boss spawn, and weapon also
    /// goes to the eight buzz enemies. dir is handed to every spawn and, doubled, to every
    /// setLinear call. The method returns an IEnumerator, but nothing in it waits: the first
    /// MoveNext runs every spawn below and then reaches yield break. Calling the method alone
    /// spawns nothing until the enumerator is iterated, for example by StartCoroutine.
    /// </summary>
    private static IEnumerator Hadi_Wheel(Vector2 pos, Vector2 dir, int count, int move, int weapon) {
		// Random.Range with two int arguments excludes the upper bound, so danger is 0 or 1 with
		// roughly even odds and the cast changes nothing. If the upper bound were raised to 3, a
		// draw of 2 would match neither branch below, and the coroutine would end with nothing
		// spawned.
		int danger	= (int) Random.Range(0,2);
		// Variant 0. Its linked-enemy layout matches variant 1 exactly; only the boss MV values
		// differ.
		if(danger == 0) {
			//----- spawn Hadi boss 1 -----
			Enemy HBoss = lonePix.spawn(63, pos, dir, move, weapon);
			// Twelve values are written as four rows of three. Compared with variant 1, the third,
			// seventh, ninth and eleventh entries have opposite signs: -4 against 4, 4 against -4,
			// -4 against 4, and 4 against -4. All other entries match.
			HBoss.setMVs(	new float[]{4.0f, 3.5f, -4.0f,
										0,0,0,
										4.0f,0,-4.0f,
										0,4.0f,0});
			// The boss gets a fire rate of 2.5 through setFireRateAll. The line enemies below are
			// set to 2.0 instead, and the other linked enemies get no fire-rate call here.
			HBoss.setFireRateAll(2.5f);
			// The boss is activated before any linked enemy exists, so each targetEnemy assignment
			// below refers to an enemy that is already active.
			HBoss.activate();
			// One local is reused for every linked enemy. After each activate call it is simply
			// overwritten, so nothing here keeps a reference to earlier linked enemies.
			Enemy e;
			//WEAPON - orbital buzzes
			//---------- Buzz 1 ------------
			e = lonePix.spawn(7, new Vector2(pos.x, pos.y + 1), dir, 7, weapon); 
			// Each linked enemy gets the boss as its targetEnemy before activation. This is the
			// only link between the boss and the enemies placed around it.
			e.targetEnemy = HBoss;
			// Every linked enemy gets a four-value array, the first three marked Self and the last
			// marked Parent. The second value is 30 in every group. For the buzzes the values are
			// 0.5, 30, 0 and 10.
			e.setMVs(new float[]{0.5f, 30, 0,           //Self
					 10}); //Parent
			// Each linked enemy receives dir scaled by 2 and a zero vector. With dir = (0, -1),
			// the first argument is (0, -2), the same for all 64 enemies and independent of their
			// offsets.
			e.setLinear(dir * 2, new Vector2(0,0));
			// As with the boss, activate comes after all configuration calls, and every
			// linked-enemy block in the method follows this order.
			e.activate();
			//---------- Buzz 1.1 ------------
			e = lonePix.spawn(7, new Vector2(pos.x, pos.y - 1), dir, 7, weapon); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{0.5f, 30, 0,           //Self
					 10}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Buzz 1.2 ------------
			e = lonePix.spawn(7, new Vector2(pos.x + 1, pos.y), dir, 7, weapon); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{0.5f, 30, 0,           //Self
					 10}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Buzz 1.3 ------------
			e = lonePix.spawn(7, new Vector2(pos.x -1 , pos.y), dir, 7, weapon); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{0.5f, 30, 0,           //Self
					 10}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Buzz 2 ------------
			e = lonePix.spawn(7, new Vector2(pos.x + 0.71f, pos.y + 0.71f), dir, 7, weapon); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{0.5f, 30, 0,           //Self
					 10}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Buzz 2.1 ------------
			e = lonePix.spawn(7, new Vector2(pos.x - 0.71f, pos.y + 0.71f), dir, 7, weapon); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{0.5f, 30, 0,           //Self
					 10}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Buzz 2.2 ------------
			e = lonePix.spawn(7, new Vector2(pos.x + 0.71f, pos.y - 0.71f), dir, 7, weapon); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{0.5f, 30, 0,           //Self
					 10}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Buzz 2.3 ------------
			e = lonePix.spawn(7, new Vector2(pos.x - 0.71f, pos.y - 0.71f), dir, 7, weapon); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{0.5f, 30, 0,           //Self
					 10}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			
						
			//WEAPON - orbital lines
			//---------- Line 1 ------------
			e = lonePix.spawn(6, new Vector2(pos.x, pos.y + 1), dir, 7, 201); 
			e.targetEnemy = HBoss;
			// The line MV values are 1.15, 30, 1 and 8. The third value is 1 here, while the
			// buzzes use 0.
			e.setMVs(new float[]{1.15f, 30, 1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			// The lines get a fire rate of 2.0 and a bullet speed of 3. Both calls come after
			// setLinear and before activate, the same order used in every line block.
			e.setFireRateAll(2.0f);
			// setBulSpdAll is used only on the line group. No other enemy here, the boss included,
			// has its bullet speed set in this method.
			e.setBulSpdAll(3);
			e.activate();
			//---------- Line 1.1 ------------
			e = lonePix.spawn(6, new Vector2(pos.x, pos.y - 1), dir, 7, 201); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.15f, 30, 1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.setFireRateAll(2.0f);
			e.setBulSpdAll(3);
			e.activate();
			//---------- Line 1.2 ------------
			e = lonePix.spawn(6, new Vector2(pos.x + 1, pos.y), dir, 7, 201); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.15f, 30, 1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.setFireRateAll(2.0f);
			e.setBulSpdAll(3);
			e.activate();
			//---------- Line 1.3 ------------
			e = lonePix.spawn(6, new Vector2(pos.x - 1, pos.y), dir, 7, 201); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.15f, 30, 1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.setFireRateAll(2.0f);
			e.setBulSpdAll(3);
			e.activate();
			//---------- Line 2 ------------
			e = lonePix.spawn(6, new Vector2(pos.x + 0.71f, pos.y + 0.71f), dir, 7, 201); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.15f, 30, 1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.setFireRateAll(2.0f);
			e.setBulSpdAll(3);
			e.activate();
			//---------- Line 2.1 ------------
			e = lonePix.spawn(6,new Vector2(pos.x - 0.71f, pos.y + 0.71f), dir, 7, 201); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.15f, 30, 1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.setFireRateAll(2.0f);
			e.setBulSpdAll(3);
			e.activate();
			//---------- Line 2.2 ------------
			e = lonePix.spawn(6, new Vector2(pos.x + 0.71f, pos.y - 0.71f), dir, 7, 201); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.15f, 30, 1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.setFireRateAll(2.0f);
			e.setBulSpdAll(3);
			e.activate();
			//---------- Line 2.3 ------------
			e = lonePix.spawn(6, new Vector2(pos.x - 0.71f, pos.y - 0.71f), dir, 7, 201); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.15f, 30, 1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.setFireRateAll(2.0f);
			e.setBulSpdAll(3);
			e.activate();

			//WEAPON - rays
			//---------- Ray 1 ------------
			e = lonePix.spawn(1, new Vector2(pos.x, pos.y + 1), dir, 7); 
			e.targetEnemy = HBoss;
			// This ray group uses the values 2.5, 30, 1 and 5.
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 1.1 ------------
			e = lonePix.spawn(1, new Vector2(pos.x, pos.y - 1), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 1.2 ------------
			e = lonePix.spawn(1, new Vector2(pos.x + 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 1.3 ------------
			e = lonePix.spawn(1, new Vector2(pos.x - 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 2 ------------
			e = lonePix.spawn(3, new Vector2(pos.x + 0.71f, pos.y + 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 2.1 ------------
			e = lonePix.spawn(3, new Vector2(pos.x - 0.71f, pos.y + 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 2.2 ------------
			e = lonePix.spawn(3, new Vector2(pos.x + 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 2.3 ------------
			e = lonePix.spawn(3, new Vector2(pos.x - 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();

			//WEAPON - orbital rays
			//---------- Ray 3 ------------
			e = lonePix.spawn(7, new Vector2(pos.x, pos.y + 1), dir, 7); 
			e.targetEnemy = HBoss;
			// The first value is 4.5, the largest first value of any group. The fourth value, 2.5,
			// is shared with the next group.
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 3.1 ------------
			e = lonePix.spawn(7, new Vector2(pos.x, pos.y - 1), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 3.2 ------------
			e = lonePix.spawn(7, new Vector2(pos.x + 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 3.3 ------------
			e = lonePix.spawn(7, new Vector2(pos.x - 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 4 ------------
 			e = lonePix.spawn(7, new Vector2(pos.x + 0.71f, pos.y + 0.71f), dir, 7); 
 			e.targetEnemy = HBoss;
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
 			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 4.1 ------------
 			e = lonePix.spawn(7, new Vector2(pos.x - 0.71f, pos.y + 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
 			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 4.2 ------------
 			e = lonePix.spawn(7, new Vector2(pos.x + 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
 			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 4.3 ------------
 			e = lonePix.spawn(7, new Vector2(pos.x - 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			
			//WEAPON - orbital rays 2
			//---------- Ray 5 ------------
			e = lonePix.spawn(2, new Vector2(pos.x, pos.y + 1), dir, 7); 
			e.targetEnemy = HBoss;
			// The values are 3.5, 30, 1 and 2.5. Only the first and third values differ from the
			// group before.
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 5.1 ------------
			e = lonePix.spawn(2, new Vector2(pos.x, pos.y - 1), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 5.2 ------------
			e = lonePix.spawn(2, new Vector2(pos.x + 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 5.3 ------------
			e = lonePix.spawn(2, new Vector2(pos.x - 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.71f, pos.y + 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.1 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.71f, pos.y + 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.2 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.3 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			// This completes the eight-point ring used by all earlier groups. The next eight
			// blocks add new angles.
			e.activate();

			//---------- Ray 6.7 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.87f, pos.y +0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			// All sixteen enemies of this group share these MV values regardless of their type or
			// angle.
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.8 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.5f, pos.y +0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.9 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.87f, pos.y +0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.10 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.5f, pos.y + 0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.11 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.87f, pos.y - 0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.12 ------------
			e = lonePix.spawn(0, new Vector2(pos.x -0.5f, pos.y - 0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.13 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.87f, pos.y - 0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			// After this block the group covers 16 angles around pos: 0, 30, 45, 60, 90, 120, 135,
			// 150, 180, 210, 225, 240, 270, 300, 315 and 330 degrees.
			e.activate();
			//---------- Ray 6.14 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.5f, pos.y - 0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			
			
			
			//WEAPON - orbital rays 3
			//---------- Ray 7 ------------
			e = lonePix.spawn(1, new Vector2(pos.x, pos.y + 1), dir, 7); 
			e.targetEnemy = HBoss;
			// The first value, 1.75, is half the previous group's 3.5. The third value goes back
			// to 0, and the fourth rises from 2.5 to 3.5.
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 7.1 ------------
			e = lonePix.spawn(1, new Vector2(pos.x, pos.y - 1), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 7.2 ------------
			e = lonePix.spawn(1, new Vector2(pos.x + 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 7.3 ------------
			e = lonePix.spawn(1, new Vector2(pos.x - 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.71f, pos.y + 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.1 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.71f, pos.y + 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.2 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.3 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.7 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.87f, pos.y +0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.8 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.5f, pos.y +0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.9 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.87f, pos.y +0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.10 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.5f, pos.y + 0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.11 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.87f, pos.y - 0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			// 210 degrees, which has negative x and y offsets of 0.87 and 0.5.
			e.activate();
			//---------- Ray 8.12 ------------
			e = lonePix.spawn(0, new Vector2(pos.x -0.5f, pos.y - 0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.13 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.87f, pos.y - 0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.14 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.5f, pos.y - 0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			// Last spawn of variant 0. The branch ends with 65 active enemies: the boss plus 8
			// buzzes, 8 lines, 8 rays, 8 type-7 rays and two groups of 16.
			e.activate();
		}
		// This is a separate if rather than an else. Exactly one branch still runs, because danger
		// is set only once and can be only 0 or 1.
		if(danger == 1) {
			//----- spawn Hadi boss 1 -----
			Enemy HBoss = lonePix.spawn(63, pos, dir, move, weapon);
			// Same layout as variant 0. The sign pattern of the third, seventh, ninth and eleventh
			// entries is reversed, and the boss's move, weapon, fire rate and activation are
			// unchanged.
			HBoss.setMVs(	new float[]{4.0f, 3.5f, 4.0f,
										0,0,0,
										-4.0f,0, 4.0f,
										0,-4.0f,0});
			// The boss fire rate stays at 2.5, as in variant 0.
			HBoss.setFireRateAll(2.5f);
			// Again the boss is activated before its linked enemies, so every targetEnemy below
			// points at a live boss.
			HBoss.activate();
			Enemy e;

			//WEAPON - orbital buzzes
			//---------- Buzz 1 ------------
			e = lonePix.spawn(7, new Vector2(pos.x, pos.y + 1), dir, 7, weapon); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{0.5f, 30,0,           //Self
					 10 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Buzz 1.1 ------------
			e = lonePix.spawn(7, new Vector2(pos.x, pos.y - 1), dir, 7, weapon); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{0.5f, 30,0,           //Self
					 10 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Buzz 1.2 ------------
			e = lonePix.spawn(7, new Vector2(pos.x + 1, pos.y), dir, 7, weapon); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{0.5f, 30,0,           //Self
					 10 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Buzz 1.3 ------------
			e = lonePix.spawn(7, new Vector2(pos.x -1 , pos.y), dir, 7, weapon); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{0.5f, 30,0,           //Self
					 10 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Buzz 2 ------------
			e = lonePix.spawn(7, new Vector2(pos.x + 0.71f, pos.y + 0.71f), dir, 7, weapon); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{0.5f, 30,0,           //Self
					 10 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Buzz 2.1 ------------
			e = lonePix.spawn(7, new Vector2(pos.x - 0.71f, pos.y + 0.71f), dir, 7, weapon); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{0.5f, 30,0,           //Self
					 10 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Buzz 2.2 ------------
			e = lonePix.spawn(7, new Vector2(pos.x + 0.71f, pos.y - 0.71f), dir, 7, weapon); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{0.5f, 30,0,           //Self
					 10 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Buzz 2.3 ------------
			e = lonePix.spawn(7, new Vector2(pos.x - 0.71f, pos.y - 0.71f), dir, 7, weapon); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{0.5f, 30,0,           //Self
					 10 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			
								
			//WEAPON - orbital lines
			//---------- Line 1 ------------
			e = lonePix.spawn(6, new Vector2(pos.x, pos.y + 1), dir, 7, 201); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.15f, 30,1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			// The fire rate and bullet speed are set before activate, as in every line block.
			e.setFireRateAll(2.0f);
			e.setBulSpdAll(3);
			e.activate();
			//---------- Line 1.1 ------------
			e = lonePix.spawn(6, new Vector2(pos.x, pos.y - 1), dir, 7, 201); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.15f, 30,1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.setFireRateAll(2.0f);
			e.setBulSpdAll(3);
			e.activate();
			//---------- Line 1.2 ------------
			e = lonePix.spawn(6, new Vector2(pos.x + 1, pos.y), dir, 7, 201); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.15f, 30,1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.setFireRateAll(2.0f);
			e.setBulSpdAll(3);
			e.activate();
			//---------- Line 1.3 ------------
			e = lonePix.spawn(6, new Vector2(pos.x - 1, pos.y), dir, 7, 201); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.15f, 30,1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.setFireRateAll(2.0f);
			e.setBulSpdAll(3);
			e.activate();
			//---------- Line 2 ------------
			e = lonePix.spawn(6, new Vector2(pos.x + 0.71f, pos.y + 0.71f), dir, 7, 201); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.15f, 30,1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.setFireRateAll(2.0f);
			e.setBulSpdAll(3);
			e.activate();
			//---------- Line 2.1 ------------
			e = lonePix.spawn(6,new Vector2(pos.x - 0.71f, pos.y + 0.71f), dir, 7, 201); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.15f, 30,1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.setFireRateAll(2.0f);
			e.setBulSpdAll(3);
			e.activate();
			//---------- Line 2.2 ------------
			e = lonePix.spawn(6, new Vector2(pos.x + 0.71f, pos.y - 0.71f), dir, 7, 201); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.15f, 30,1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.setFireRateAll(2.0f);
			e.setBulSpdAll(3);
			e.activate();
			//---------- Line 2.3 ------------
			e = lonePix.spawn(6, new Vector2(pos.x - 0.71f, pos.y - 0.71f), dir, 7, 201); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.15f, 30,1,           //Self
					 8}); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.setFireRateAll(2.0f);
			e.setBulSpdAll(3);
			e.activate();

			//WEAPON - rays
			//---------- Ray 1 ------------
			e = lonePix.spawn(1, new Vector2(pos.x, pos.y + 1), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 1.1 ------------
			e = lonePix.spawn(1, new Vector2(pos.x, pos.y - 1), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 1.2 ------------
			e = lonePix.spawn(1, new Vector2(pos.x + 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 1.3 ------------
			e = lonePix.spawn(1, new Vector2(pos.x - 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 2 ------------
			e = lonePix.spawn(3, new Vector2(pos.x + 0.71f, pos.y + 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 2.1 ------------
			e = lonePix.spawn(3, new Vector2(pos.x - 0.71f, pos.y + 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 2.2 ------------
			e = lonePix.spawn(3, new Vector2(pos.x + 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 2.3 ------------
			e = lonePix.spawn(3, new Vector2(pos.x - 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{2.5f, 30,1,           //Self
					 5 }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();

			//WEAPON - orbital rays
			//---------- Ray 3 ------------
			e = lonePix.spawn(7, new Vector2(pos.x, pos.y + 1), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 3.1 ------------
			e = lonePix.spawn(7, new Vector2(pos.x, pos.y - 1), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 3.2 ------------
			e = lonePix.spawn(7, new Vector2(pos.x + 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 3.3 ------------
			e = lonePix.spawn(7, new Vector2(pos.x - 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 4 ------------
 			e = lonePix.spawn(7, new Vector2(pos.x + 0.71f, pos.y + 0.71f), dir, 7); 
 			e.targetEnemy = HBoss;
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
 			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 4.1 ------------
 			e = lonePix.spawn(7, new Vector2(pos.x - 0.71f, pos.y + 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
 			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 4.2 ------------
 			e = lonePix.spawn(7, new Vector2(pos.x + 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
 			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 4.3 ------------
 			e = lonePix.spawn(7, new Vector2(pos.x - 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{4.5f, 30,0,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();

			//WEAPON - orbital rays 2
			//---------- Ray 5 ------------
			e = lonePix.spawn(2, new Vector2(pos.x, pos.y + 1), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 5.1 ------------
			e = lonePix.spawn(2, new Vector2(pos.x, pos.y - 1), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 5.2 ------------
			e = lonePix.spawn(2, new Vector2(pos.x + 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 5.3 ------------
			e = lonePix.spawn(2, new Vector2(pos.x - 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.71f, pos.y + 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.1 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.71f, pos.y + 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.2 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.3 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();

			//---------- Ray 6.7 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.87f, pos.y +0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.8 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.5f, pos.y +0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.9 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.87f, pos.y +0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.10 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.5f, pos.y + 0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.11 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.87f, pos.y - 0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.12 ------------
			e = lonePix.spawn(0, new Vector2(pos.x -0.5f, pos.y - 0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.13 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.87f, pos.y - 0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 6.14 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.5f, pos.y - 0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{3.5f, 30,1,           //Self
					 2.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();

			

			//WEAPON - orbital rays 3
			//---------- Ray 7 ------------
			e = lonePix.spawn(1, new Vector2(pos.x, pos.y + 1), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 7.1 ------------
			e = lonePix.spawn(1, new Vector2(pos.x, pos.y - 1), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 7.2 ------------
			e = lonePix.spawn(1, new Vector2(pos.x + 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 7.3 ------------
			e = lonePix.spawn(1, new Vector2(pos.x - 1, pos.y), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.71f, pos.y + 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.1 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.71f, pos.y + 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.2 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.3 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.71f, pos.y - 0.71f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.7 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.87f, pos.y +0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.8 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.5f, pos.y +0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.9 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.87f, pos.y +0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.10 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.5f, pos.y + 0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.11 ------------
			e = lonePix.spawn(0, new Vector2(pos.x - 0.87f, pos.y - 0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.12 ------------
			e = lonePix.spawn(0, new Vector2(pos.x -0.5f, pos.y - 0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.13 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.87f, pos.y - 0.5f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			e.activate();
			//---------- Ray 8.14 ------------
			e = lonePix.spawn(0, new Vector2(pos.x + 0.5f, pos.y - 0.87f), dir, 7); 
			e.targetEnemy = HBoss;
			e.setMVs(new float[]{1.75f, 30,0,           //Self
					 3.5f }); //Parent
			e.setLinear(dir * 2, new Vector2(0,0));
			// Last spawn of variant 1, which leaves the same 65 enemies as variant 0.
			e.activate();
		}				
	
			// Reached after either branch, or straight after the draw if neither matched. It ends
			// the coroutine on its first step, so the whole wave appears at once with no delay
			// between spawns.
			yield break;
	}
}
