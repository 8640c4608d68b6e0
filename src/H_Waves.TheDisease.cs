/*
 * Runs a boss wave as a coroutine. It spawns a leader enemy, builds a boss from a 5x5 grid of
 * vectors linked to the leader's `p`, and starts `goToRandomPos` on the leader. While the leader
 * stays enabled and player 0 exists, each round spawns 4 to 7 configured enemies, waits, then
 * spawns 3 or 4 pickups whose type cycles with the loop index, and waits again.
 */
using UnityEngine;
using System.Collections;

public partial class H_Waves : MonoBehaviour{
	
	static IEnumerator Hadi_theDisease(Vector2 pos, Vector2 dir, int count, int move, int weapon){
		Vector2 startPos = E_Waves.RandomSpawnPoint(2);
		float LifeTime = 100f;
		float collectablePixSpeed = 2.5f;
		Enemy leader = lonePix.spawn(5, E_Waves.RandomSpawnPoint(2), new Vector2(0, 0), 0, 0);
	Vector2[][] data = new Vector2[][]{
			new Vector2[] {blank,      new Vector2(1, 7), new Vector2(1, 7), new Vector2(1, 7), blank     },
			new Vector2[] {new Vector2(1, 7), new Vector2(1, 0), new Vector2(0, 0),  new Vector2(1, 0), new Vector2(1, 7)},
			new Vector2[] {new Vector2(1, 7), new Vector2(0, 0), new Vector2(-2, 0), new Vector2(0, 0), new Vector2(1, 7)},
			new Vector2[] {new Vector2(1, 7), new Vector2(1, 0), new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 7)},
			new Vector2[] {blank,      new Vector2(1, 7), new Vector2(1, 7), new Vector2(1, 7), blank     },
		};

		pix.spawnBoss(startPos, dir, data, leader.p, LifeTime);
		wm.StartCoroutine(goToRandomPos(leader));
		// The wave ends when the leader is disabled or when `getPlayer(0)` returns null.
		while(leader.enabled){
			if (!leader.enabled) {
				break;
			}
			float timer = Time.time;
			PlayerMovement Player = DungeonMaster.dm.getPlayer(0);
			if(Player == null) {
				break;
			}
			float xPlayer = Player.bounds.x;
			float yPlayer = Player.bounds.y;
			// `rPlayer` is the player's distance from the world origin. For example, a player at
			// (3,4) gives 5.
			float rPlayer = Mathf.Sqrt(xPlayer*xPlayer + yPlayer*yPlayer);
			// Distances under 1.75 are raised to 2. For example, a player at (1,1), about 1.41
			// from the origin, gives 2.
			if(rPlayer < 1.75f){rPlayer = 2f;}
			// The integer `Random.Range` excludes its upper bound, so this yields 4 to 7 enemies.
			int pixNum = Random.Range(4, 8);
			for (int i = 1; i <= pixNum; i++)
			{
				DungeonMaster.dm.diseaseSound(0);
				int randomRot = 0;
				Vector2 randomPos = E_Waves.RandomSpawnPoint(2);
				Enemy e = lonePix.spawn(6, randomPos, Vector2.zero, 614, 641);
				e.weapons[0].initialAngle = Random.Range(0f, 361f);
				e.weapons[0].fireRate = Random.Range(0.5f, 0.8f);
				e.setMVs(new float[]{100, -0.5f});
				e.weapons[0].setBulletSpeed(0.85f);
				e.weapons[0].modelBullet.lifeTime = 8f;
				// These two checks alternate `randomRot` as 1, 0, 1, 0 for i = 1, 2, 3, 4.
				if(i%2 == 0){randomRot = 0;}
				if(i%2 == 1){randomRot = 1;}
				// No yield happens between `timer` and here, so `Time.time` has not advanced and
				// the second value equals `LifeTime`.
				e.setMVs(new float[]{rPlayer + Random.Range(0.25f, 1.25f), LifeTime - (Time.time - timer), randomRot, 5});
				wm.StartCoroutine(cantCollect(e));
				e.activate();
			}
			yield return new WaitForSeconds(Random.Range(0f, 3f));
			// This yields 3 or 4 pickups, so the `i%4 == 0` branch runs only when there are 4 and
			// i is 4.
			pixNum = Random.Range(3, 5);
			for (var i = 1; i <= pixNum; i++)
			{
				// `ori` is the origin; the targets below lie within ±3 of it on each axis.
				Vector2 ori = new Vector2(0, 0);
				if(i%4 == 0){
					int pixType = 0;
					Vector2 randomPos = E_Waves.RandomSpawnPoint(2);
					// Type 0 heads straight toward the player's current position.
					Vector2 dirP = ((Vector2)Player.bounds-randomPos).normalized;
					Enemy e = lonePix.spawn(pixType, randomPos, dirP, 1, 637);
					e.setLinear(collectablePixSpeed * dirP, Vector2.zero);
					e.activate();
				}
				if(i%4 == 1){
					int pixType = 1;
					float randomXLoc = Random.Range(ori.x-3, ori.x+3);
					float randomYLoc = Random.Range(ori.y-3, ori.y+3);
					Vector2 randomLoc = new Vector2(randomXLoc, randomYLoc);
					Vector2 randomPos = E_Waves.RandomSpawnPoint(2);
					Vector2 dirP = (randomLoc-randomPos).normalized;
					// This is the direction from the player toward the leader, turned into an
					// angle for weapon 4's spawner.
					Vector2 dirLeader = ((Vector2)leader.box.globalPos-(Vector2)Player.bounds).normalized;
					float angleLeader = Pixel.getAngle(dirLeader);
					Enemy e = lonePix.spawn(pixType, randomPos, dirP, 1, 637);
					e.weapons[4].setSpawnerProps(0, 0, angleLeader, 0.02f, 1, 1, 0.05f);
					e.weapons[4].setBulletSpeed(2.5f);
					e.weapons[4].setFireRate(1.5f);
					e.setLinear(collectablePixSpeed * dirP, Vector2.zero);
					e.activate();
				}
				if(i%4 == 2 || i%4 == 3){
					int pixType = 2;
					float randomXLoc = Random.Range(ori.x-3, ori.x+3);
					float randomYLoc = Random.Range(ori.y-3, ori.y+3);
					Vector2 randomLoc = new Vector2(randomXLoc, randomYLoc);
					Vector2 randomPos = E_Waves.RandomSpawnPoint(2);
					Vector2 dirP = (randomLoc-randomPos).normalized;
					Vector2 dirLeader = ((Vector2)leader.box.globalPos-(Vector2)Player.bounds).normalized;
					float angleLeader = Pixel.getAngle(dirLeader);
					Enemy e = lonePix.spawn(pixType, randomPos, dirP, 1, 637);
					e.weapons[4].setSpawnerProps(0, 0, angleLeader, 0.02f, 1, 1, 0.05f);
					e.weapons[4].setBulletSpeed(2f);
					e.weapons[4].setFireRate(1.75f);
					e.setLinear(collectablePixSpeed * dirP, Vector2.zero);
					e.activate();
				}
			}
			yield return new WaitForSeconds(Random.Range(1f, 2.5f));
		}
		yield break;
	}
}
