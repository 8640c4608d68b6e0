/*
 * Three boss fights, each a static coroutine. Each one spawns a leader with lonePix.spawn, builds
 * a jagged Vector2 grid and passes that grid and leader.p to pix.spawnBoss, and only then
 * activates the leader. caltavel_theRainbow keeps spawning pairs of shooters while wm.bossCount
 * stays above zero, and starts a hue coroutine on wm for each half of its cycle.
 * caltavel_theGridpattern mirrors its whole layout by the sign of pos.y, then sends waves every 7
 * seconds until 50 seconds pass or the boss is gone. caltavel_collectboss places four corner
 * turrets, hands them to checkIfDead and returns.
 */
using UnityEngine;
using System.Collections;

public partial class A_Waves : MonoBehaviour {
	#region progression combat

	
	/// <summary>
	/// The leader is spawned first because spawnBoss needs leader.p. The coroutine lasts as long as
	/// the boss, in 20-second cycles of a right-side pair and then a left-side pair of shooters.
	/// </summary>
	static IEnumerator caltavel_theRainbow(Vector2 pos, Vector2 dir){
		Enemy leader = lonePix.spawn(5, new Vector2(10, 0), -Vector2.right, 110);
		leader.setMVs(new float[]{5, 0, 1.4f, 8, 10, 500});

		
		// The 35 rows differ in length. Rows 0–16 and 18–34 mirror each other around row 17, which
		// holds the single (-2,0) entry, so the shape is symmetric top to bottom.
		Vector2[][] data = new Vector2[][]{
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),new Vector2(1,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(1,0),blank,new Vector2(6,0),blank,new Vector2(1,0),new Vector2(1,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),blank,blank,new Vector2(6,0),blank,blank,new Vector2(1,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),new Vector2(6,0),new Vector2(2,123),new Vector2(6,0),new Vector2(6,0),new Vector2(1,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),blank,blank,new Vector2(6,0),blank,blank,new Vector2(1,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),blank,new Vector2(6,0),blank,new Vector2(1,0),new Vector2(1,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),new Vector2(1,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,new Vector2(1,0),new Vector2(6,0),new Vector2(1,0),new Vector2(1,7),new Vector2(0,0)},
			new Vector2[]{blank,blank,new Vector2(1,0),new Vector2(0,0),new Vector2(1,7),new Vector2(1,0),new Vector2(0,0),new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(6,124),new Vector2(1,7),new Vector2(1,126),blank,new Vector2(1,7)},
			new Vector2[]{new Vector2(1,124),new Vector2(6,124),new Vector2(2,124),new Vector2(0,0),blank,new Vector2(1,126),new Vector2(-2,0),new Vector2(1,126)},
			new Vector2[]{blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(6,124),new Vector2(1,7),new Vector2(1,126),blank,new Vector2(1,7)},
			new Vector2[]{blank,blank,new Vector2(1,0),new Vector2(0,0),new Vector2(1,7),new Vector2(1,0),new Vector2(0,0),new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,new Vector2(1,0),new Vector2(6,0),new Vector2(1,0),new Vector2(1,7),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(0,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),blank,new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),new Vector2(1,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),blank,new Vector2(6,0),blank,new Vector2(1,0),new Vector2(1,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),blank,blank,new Vector2(6,0),blank,blank,new Vector2(1,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(6,0),new Vector2(6,0),new Vector2(2,123),new Vector2(6,0),new Vector2(6,0),new Vector2(1,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),blank,blank,new Vector2(6,0),blank,blank,new Vector2(1,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(1,0),blank,new Vector2(6,0),blank,new Vector2(1,0),new Vector2(1,0)},
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,blank,new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),new Vector2(1,0),new Vector2(1,0)}
		};


		// The grid becomes the boss, tied to the leader's pixel. The leader is activated only
		// after this.
		pix.spawnBoss(pos, dir, data, leader.p, 100f);

		leader.activate();

		// bossCount is checked here and again after the first 10-second wait, so a boss killed
		// mid-cycle stops the loop within one wait. The two shooters in each pair differ only in
		// the sign of y in the spawn position and in the second and last setMVs values.
		while (wm.bossCount > 0){
			// The coroutine is started on wm and not awaited. It runs for about 10 seconds,
			// roughly the same span as the wait below, so the plus and minus phases take turns.
			wm.StartCoroutine(hueChangerplus());
			pos = new Vector2(9,7);
			Enemy e = lonePix.spawn(100, pos, dir, 109, 107);
			// The right-side pair uses spawner angle 180 and the left-side pair uses 0. Every
			// other weapon setting is the same.
			e.weapons[0].setSpawnerProps(0,0,180,0.05f,1,1,0.2f);
			e.weapons[0].setBulletSpeed(2);
			e.weapons[0].setFireRate(0.1f);
			e.setMVs(new float[]{9, 3.5f, 1.5f, 2, 10, 0, 1});
			e.activate();
			pos = new Vector2(9,-7);
			e = lonePix.spawn(100, pos, dir, 109, 107);
			e.weapons[0].setSpawnerProps(0,0,180,0.05f,1,1,0.2f);
			e.weapons[0].setBulletSpeed(2);
			e.weapons[0].setFireRate(0.1f);
			e.setMVs(new float[]{9, -3.5f, 1.5f, 2, 10, 0, -1});
			e.activate();
			yield return new WaitForSeconds(10);
			// Without this check, a left-side pair and a hue change would still start after the
			// boss dies.
			if (wm.bossCount <= 0){
				yield break;
			}
			wm.StartCoroutine(hueChangerminus());
			pos = new Vector2(-9,7);
			e = lonePix.spawn(100, pos, dir, 109, 107);
			e.weapons[0].setSpawnerProps(0,0,0,0.05f,1,1,0.2f);
			e.weapons[0].setBulletSpeed(2);
			e.weapons[0].setFireRate(0.1f);
			e.setMVs(new float[]{-9, 3.5f, 1.5f, 2, 10, 0, 1});
			e.activate();
			pos = new Vector2(-9,-7);
			e = lonePix.spawn(100, pos, dir, 109, 107);
			e.weapons[0].setSpawnerProps(0,0,0,0.05f,1,1,0.2f);
			e.weapons[0].setBulletSpeed(2);
			e.weapons[0].setFireRate(0.1f);
			e.setMVs(new float[]{-9, -3.5f, 1.5f, 2, 10, 0, -1});
			e.activate();
			yield return new WaitForSeconds(10);
		}
		yield break;
	}

	/// <summary>
	/// plusHue(1) is called once per frame until 10 seconds have passed, so the total step depends
	/// on frame rate. At 60 fps that is about 600 calls, at 30 fps about 300.
	/// </summary>
	static IEnumerator hueChangerplus(){
		float timer = Time.time;
		while (Time.time - timer <= 10){
			DungeonMaster.dm.plusHue(1);
			yield return null;
		}
		yield break;
	}
	
	/// <summary>
	/// This is the same per-frame loop as hueChangerplus but calls minusHue, so the call count also
	/// follows the frame rate.
	/// </summary>
	static IEnumerator hueChangerminus(){
		float timer = Time.time;
		while (Time.time - timer <= 10){
			DungeonMaster.dm.minusHue(1);
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Mathf.Sign returns 1 for zero or positive y, so pos.y = 0 gives the upper layout. Every y
	/// coordinate and spawner angle below is multiplied by sign to mirror the fight vertically.
	/// </summary>
	static IEnumerator caltavel_theGridpattern(Vector2 pos, Vector2 dir) {
		// The 50-second limit in the wave loop counts from here, so the 1.5 s and 2 s setup waits
		// use up part of it.
		float timer = Time.time;
		int sign = (int)Mathf.Sign(pos.y);
		// Six shooters are set up, all with bullet speed 3 and fire rate 0.25. On each side, one
		// starts from the edge at 6.1*sign and aims -90*sign, and a pair at x ±0.25 around it
		// starts from the opposite edge and aims 90*sign. The variable e is reused for each one.
		Enemy e = lonePix.spawn(100, new Vector2(-4.5F,6.1f*sign), -Vector2.up, 108, 107);
		e.setMVs(new float[]{-4.5f, 5.2f*sign, 3, 50/*duration*/, 1});
		e.weapons[0].setSpawnerProps(0,0,-90*sign, 0.1f,1,1,0.25f);
		e.weapons[0].fireRate = 0.25f;
		e.weapons[0].setBulletSpeed(3);
		e.activate();
		e = lonePix.spawn(100, new Vector2(-4.25F,-6.1f*sign), -Vector2.up, 108, 107);
		e.setMVs(new float[]{-4.25f, -5.2f*sign, 3, 50/*duration*/, 1});
		e.weapons[0].setSpawnerProps(0,0,90*sign, 0.1f,1,1,0.25f);
		e.weapons[0].fireRate = 0.25f;
		e.weapons[0].setBulletSpeed(3);
		e.activate();
		e = lonePix.spawn(100, new Vector2(-4.75F,-6.1f*sign), -Vector2.up, 108, 107);
		e.setMVs(new float[]{-4.75f, -5.2f*sign, 3, 50/*duration*/, 1});
		e.weapons[0].setSpawnerProps(0,0,90*sign, 0.1f,1,1,0.25f);
		e.weapons[0].fireRate = 0.25f;
		e.weapons[0].setBulletSpeed(3);
		e.activate();
		
		e = lonePix.spawn(100, new Vector2(4.5F,6.1f*sign), -Vector2.up, 108, 107);
		e.setMVs(new float[]{4.5f, 5.2f*sign, 3, 50/*duration*/, 1});
		e.weapons[0].setSpawnerProps(0,0,-90*sign, 0.1f,1,1,0.25f);
		e.weapons[0].fireRate = 0.25f;
		e.weapons[0].setBulletSpeed(3);
		e.activate();
		e = lonePix.spawn(100, new Vector2(4.25f,-6.1f*sign), -Vector2.up, 108, 107);
		e.setMVs(new float[]{4.25f, -5.2f*sign, 3, 50/*duration*/, 1});
		e.weapons[0].setSpawnerProps(0,0,90*sign, 0.1f,1,1,0.25f);
		e.weapons[0].fireRate = 0.25f;
		e.weapons[0].setBulletSpeed(3);
		e.activate();
		e = lonePix.spawn(100, new Vector2(4.75f,-6.1f*sign), -Vector2.up, 108, 107);
		e.setMVs(new float[]{4.75f, -5.2f*sign, 3, 50/*duration*/, 1});
		e.weapons[0].setSpawnerProps(0,0,90*sign, 0.1f,1,1,0.25f);
		e.weapons[0].fireRate = 0.25f;
		e.weapons[0].setBulletSpeed(3);
		e.activate();
		
		// These two enemies come in from x = ±10 to x = ±4.75 and configure weapons[4], not
		// weapons[0].
		e = lonePix.spawn(100, new Vector2(-10, 5.2f*sign), Vector2.right, 5, 11);
		e.setMVs(new float[]{-4.75f, 5.2f*sign, 1.7f, 1, 1});
		e.weapons[4].setSpawnerProps(0,0,-90*sign, 3,1,1, 5);
		e.activate();

		e = lonePix.spawn(100, new Vector2(10, 5.2f*sign), Vector2.right, 5, 11);
		e.setMVs(new float[]{4.75f, 5.2f*sign, 1.7f, 1, 1});
		e.weapons[4].setSpawnerProps(0,0,-90*sign, 3,1,1, 5);
		e.activate();
		
		
		// The leader and boss appear 1.5 seconds after the flanking enemies.
		yield return new WaitForSeconds(1.5f);
		
		Enemy leader = lonePix.spawn(5, new Vector2(0,6*sign), -Vector2.up*sign, 107);
		// The second value is not a plain mirror: it is 3 for the upper layout and -3.5 for the
		// lower one.
		leader.setMVs(new float[]{0, (sign>0?3:-3.5f), 2, 2.25f, 100, 0, 1});
		
		
		// The nine rows differ in length. The grid is written for sign = 1 and is changed only at
		// the flipBoss step below.
		Vector2[][] data = new Vector2[][]{
			new Vector2[]{blank,blank,blank,blank,blank,blank,blank,blank,blank, new Vector2(6,120), blank, blank, blank, new Vector2(6,120)},
			new Vector2[]{new Vector2(1,0), new Vector2(1,120), new Vector2(1,0), new Vector2(1,0),new Vector2(1,0), new Vector2(1,0), new Vector2(1,0), new Vector2(1,0), new Vector2(1,0), new Vector2(6,120), new Vector2(1,0), blank, new Vector2(1,0), new Vector2(6,120), new Vector2(1,0), new Vector2(1,0), new Vector2(1,0), new Vector2(1,0), new Vector2(1,0), new Vector2(1,0), new Vector2(1,0), new Vector2(1,120), new Vector2(1,0)},
			new Vector2[]{blank, new Vector2(6,120), blank, blank, blank, blank, new Vector2(6,122), blank, blank, new Vector2(1,120), blank, new Vector2(1,122), blank, new Vector2(1,120), blank, blank, new Vector2(6,122), blank, blank, blank, blank, new Vector2(6,120)},
			new Vector2[]{blank, blank,new Vector2(6,120), new Vector2(6,0), new Vector2(6,0),new Vector2(6,0), new Vector2(6,0), new Vector2(6,0), new Vector2(6,0),  new Vector2(6,120), new Vector2(1,0), new Vector2(-2,0), new Vector2(1,0), new Vector2(6,120),  new Vector2(6,0), new Vector2(6,0),new Vector2(6,0), new Vector2(6,0), new Vector2(6,0), new Vector2(6,0), new Vector2(6,120)},
			new Vector2[]{blank,blank,new Vector2(6,120),blank, blank, blank, blank, blank, blank,  new Vector2(1,120), new Vector2(1,0), blank, new Vector2(1,0), new Vector2(1,120), blank, blank, blank, blank, blank, blank, new Vector2(6,120)},
			new Vector2[]{blank, blank, blank, blank,  blank, blank, blank, blank, blank,  new Vector2(6,120), new Vector2(6,426), new Vector2(6,426), new Vector2(6,426), new Vector2(6,120)},
			new Vector2[]{blank, blank, blank, blank,  blank, blank, blank, blank, blank,  blank, new Vector2(6,0), new Vector2(6, 121), new Vector2(6,0)},
			new Vector2[]{blank, blank, blank, blank,  blank, blank, blank, blank, blank,  blank, new Vector2(6,0), new Vector2(6, 121), new Vector2(6,0)},
			new Vector2[]{blank, blank, blank, blank,  blank, blank, blank, blank, blank,  blank, blank, new Vector2(6,121)}
		};
		// For the lower layout the grid is replaced by the result of flipBoss before spawnBoss
		// reads it.
		if (sign == -1)data = pix.flipBoss(data, true, false);
		pix.spawnBoss(pos, dir, data, leader.p, 100.05f);
		
		
		leader.activate();
		// After a flip, weapons must turn too. The scan checks relative offsets x = j-12 in [-12,
		// 12] and y = i-4 in [-4, 5]; for example i=0, j=0 checks (-12, -4) and i=9, j=24 checks
		// (12, 5). Each found pixel whose enemy has weapons[4] is rotated 180 degrees, and so is
		// its model enemy's first weapon if there is one.
		if (sign==-1){
			for (int i = 0; i < 10; i++){
				for(int j = 0; j < 25; j++){
					Pixel p = leader.p.searchFor(j-12, i-4);
					// clear() is called after every search, whether or not that search found a
					// pixel.
					leader.p.clear();
					if (p && p.me.weapons[4]){
						p.me.rotateWeapons(180);
						if (p.me.weapons[4].modelEnemy){
							p.me.weapons[4].modelEnemy.setMVs(new float[]{0, 1});
							p.me.weapons[4].modelEnemy.weapons[0].initialAngle += 180;
						}
					}
				}
			}
		}
		yield return new WaitForSeconds(2);
		float mult = 1;
		// The loop condition is checked only after each 7-second wait, so the last batch can start
		// just before the 50-second mark or after the boss has died.
		while (Time.time - timer <= 50 && wm.bossCount > 0){
			// Each pass spawns six enemies: for i = 0, three at x = -7 firing at angle 0, and for
			// i = 1, three at x = 7 firing at angle 180.
			for (int i = 0; i < 2; i++)
			for (int j = 0; j < 3; j++){
				// mult gets the sign of yloc, with zero taking the layout's sign, so each enemy
				// enters from the edge on the same side as its target. For example, with sign = 1
				// and yloc = -2.3, mult = -1 and the enemy spawns at (±7, -6) and then moves to y
				// = -2.3.
				float yloc = (Random.Range(-5, 5.1f));
				if (yloc*sign >= 0) mult = sign;
				else mult = -sign;
				
				e = lonePix.spawn(1, new Vector2(7*(i*2-1),6*mult), Vector2.right, 5, 119);
				e.setMVs(new float[]{7*(i*2-1), yloc, 6, 6.5f, 1});
				e.weapons[4].setSpawnerProps(0, 0, i<1?0:180, 1,1,1, 2);//angles of bullets
				e.activate();
				
			}
			yield return new WaitForSeconds(7);
		}
		yield break;
	}
	
	/// <summary>
	/// Only setup happens here. The coroutine ends at once, and what follows is left to the spawned
	/// enemies and to checkIfDead, which runs on wm.
	/// </summary>
	static IEnumerator caltavel_collectboss(Vector2 pos, Vector2 dir) {
		Enemy leader = lonePix.spawn(5, pos, dir, 106, 0);
		leader.setMVs(new float[]{50, 5, 12});
		leader.setLinear(Vector2.up * 4, Vector2.zero);
		// The grid is 3×3 with the (-2,0) entry in the centre. One cell, middle right, differs
		// from its neighbours.
		Vector2[][] data = new Vector2[][]{
			new Vector2[]{new Vector2(7,0), new Vector2(7,0), new Vector2(7,0), },
			new Vector2[]{new Vector2(7,0), new Vector2(-2,0), new Vector2(7,6), },
			new Vector2[]{new Vector2(7,0), new Vector2(7,0), new Vector2(7,0), }
		};
		pix.spawnBoss(pos, dir, data, leader.p, 100f);
		
		leader.activate();
		
		// All four corner turrets use bullet speed 0 for every weapon and the same spawner
		// settings. The left pair uses angle 180 and the right pair uses 0, and the first spawner
		// value changes sign between diagonal pairs. Each turret moves from (±5, ±7) toward (±6,
		// ±4.5), and the last setMVs value (5 to 8) is different for each.
		Enemy tl = lonePix.spawn(1, new Vector2(-5, 7),Vector2.right, 10, 107, 50); 
		tl.setBulSpdAll(0);
		tl.weapons[0].setSpawnerProps(20,0.01f,180,0.1f,1,486,0.2f);
		tl.setMVs(new float[]{ -6, 4.5f, 5,50,6});
		tl.activate();
		
		Enemy tr = lonePix.spawn(1, new Vector2(5, 7),Vector2.right, 10, 107, 50); 
		tr.setBulSpdAll(0);
		tr.weapons[0].setSpawnerProps(-20,0.01f,0,0.1f,1,486,0.2f);
		tr.setMVs(new float[]{  6, 4.5f, 5,50,5});
		tr.activate();
		
		Enemy br = lonePix.spawn(1, new Vector2(5, -7),Vector2.right, 10, 107, 50); 
		br.setBulSpdAll(0);
		br.weapons[0].setSpawnerProps(20,0.01f,0,0.1f,1,486,0.2f);
		br.setMVs(new float[]{  6, -4.5f, 5,50,7});
		br.activate();
		
		Enemy bl = lonePix.spawn(1, new Vector2(-5, -7),Vector2.right, 10, 107, 50); 
		bl.setBulSpdAll(0);
		bl.weapons[0].setSpawnerProps(-20,0.01f,180,0.1f,1,486,0.2f);
		bl.setMVs(new float[]{ -6, -4.5f, 5,50,8});
		bl.activate();
		// The four turrets and the leader are handed to checkIfDead after all of them are active.
		wm.StartCoroutine(checkIfDead(tl, tr, br, bl, leader));
		// A fifth enemy at the bottom centre is set up like the corner turrets but is not passed
		// to checkIfDead.
		Enemy e = lonePix.spawn(6, new Vector2(0, -7), Vector2.up, 10, 103);
		e.setMVs(new float[]{ 0, -4.5f, 5,50,4});
		e.activate();
		
		yield break;
	}
	#endregion
}
