/*
 * Scripted enemy waves written as static coroutines: each one spawns enemies through
 * lonePix.spawn, configures them and activates them, pausing between waves with WaitForSeconds.
 * The waits only take effect when the returned IEnumerator is run as a Unity coroutine, for
 * example through MonoBehaviour.StartCoroutine. Every spawn in the file follows the same order:
 * spawn the Enemy, pass its values through setMVs (plus setFireRateAll and setBulSpdAll where
 * used), then call activate. The methods share no fields, so each call uses only its arguments and
 * fresh UnityEngine.Random draws.
 */
using UnityEngine;

public partial class T_Waves : MonoBehaviour
{
	/// <summary>
	/// Draws one random route for the given spawnPoint (1 to 6), then sends six enemies along it,
	/// one every half second, so they follow each other in a line. The coroutine ends as soon as
	/// the last enemy is activated.
	/// </summary>
	public static System.Collections.IEnumerator Tanner_snakeWorks(int spawnPoint){



	// Layout of the ten values: entries 8 and 9 are the spawn x and y, and entries 0 to 7 are
	// passed to setMVs after the leading 3 and 2. A spawnPoint outside 1 to 6 matches no case, so
	// all ten entries keep their default of zero and every enemy spawns at the origin.
	float[] leadPoints = new float[10];

	switch(spawnPoint)
	{
		// Cases 1, 2, 4 and 5 spawn on a horizontal edge (y of 7 or -7). Entry 1 is the same edge
		// value with the sign flipped, so the first value pair sits on the opposite edge from the
		// spawn.
		case 1:
			// These Random.Range calls pass integer literals, so the int overload is used: results
			// are whole numbers, and the second bound is excluded when it is the larger one. For
			// example, Random.Range(2,5) yields 2, 3 or 4.
			float[] leadPointsTopLeft = new float[] {Random.Range(-4, -6), -7.0f, Random.Range(0, -4), Random.Range(2,5), Random.Range(-4,-8), Random.Range(-2, 2), Random.Range(0, -4), Random.Range(-3,-5), Random.Range(-3,-5), 7.0f};
			for (int i = 0; i < leadPoints.Length; i++)
			{
				leadPoints[i] = leadPointsTopLeft[i];
			}
			break;
		case 2:
			float[] leadPointsTopRight = new float[] {Random.Range(4, 6), -7.0f, Random.Range(0, 4), Random.Range(2,5), Random.Range(4,8), Random.Range(-2, 2), Random.Range(0,4), Random.Range(-3,-5), Random.Range(3,5), 7.0f};
			for (int i = 0; i < leadPoints.Length; i++)
			{
				leadPoints[i] = leadPointsTopRight[i];
			}
			break;
		// Cases 3 and 6 spawn on a vertical edge (x of 9 or -9), and entry 0 holds the opposite x
		// with the sign flipped. The spawn y, entry 9, is a whole number taken from
		// Random.Range(-3,3).
		case 3:
			float[] leadPointsRight = new float[] {-9.0f, Random.Range(-3,3), Random.Range(3, 8), Random.Range(0, 5), Random.Range(-4, 4), Random.Range(-5, 0), Random.Range(-3, -8), Random.Range(0, 5), 9.0f, Random.Range(-3,3)};
			for (int i = 0; i < leadPoints.Length; i++)
			{
				leadPoints[i] = leadPointsRight[i];
			}
			break;
		case 4:
			float[] leadPointsBotRight = new float[] {Random.Range(4, 6), 7.0f, Random.Range(0, 4), Random.Range(-3, -5), Random.Range(4,8), Random.Range(-2, 2), Random.Range(0,4), Random.Range(3,5), Random.Range(4,6), -7.0f};
			for (int i = 0; i < leadPoints.Length; i++)
			{
				leadPoints[i] = leadPointsBotRight[i];
			}
			break;
		case 5:
			float[] leadPointsBotLeft = new float[] {Random.Range(-4, -6), 7.0f, Random.Range(0, -4), Random.Range(-3,-5), Random.Range(3,8), Random.Range(-2, 2), Random.Range(0, 4), Random.Range(3,5), Random.Range(-3,-5), -7.0f};
			for (int i = 0; i < leadPoints.Length; i++)
			{
				leadPoints[i] = leadPointsBotLeft[i];
			}
			break;
		case 6:
			float[] leadPointsLeft = new float[] {9.0f, Random.Range(-3,3), Random.Range(-3, -8), Random.Range(0,5), Random.Range(-4,4), Random.Range(-5, 0), Random.Range(4,8), Random.Range(0,5), -9, Random.Range(-3,3)};
			for (int i = 0; i < leadPoints.Length; i++)
			{
				leadPoints[i] = leadPointsLeft[i];
			}
			break;
	}

		// The first enemy is type 6 with the extra spawn argument 900, bullet speed 1 and fire
		// rate 3. Each setMVs call gets a new array, but all six arrays hold the same numbers
		// taken from leadPoints.
		Enemy e = lonePix.spawn(6, new Vector2(leadPoints[8], leadPoints[9]), Vector2.right, 11, 900);
		e.setBulSpdAll(1);
		e.setFireRateAll(3);
		e.setMVs( new float[] {3f, 2f, leadPoints[0], leadPoints[1],
									  leadPoints[2], leadPoints[3], leadPoints[4], leadPoints[5],
									  leadPoints[6], leadPoints[7]});
		e.activate();
		yield return new WaitForSeconds(.5f);
		// The middle four enemies (types 0, 0, 2, 0) take no extra spawn argument and no firing
		// settings. They reuse the same spawn point and values, so each one follows the previous
		// one on the same route.
		e = lonePix.spawn(0, new Vector2(leadPoints[8], leadPoints[9]), Vector2.right, 11);
		e.setMVs( new float[] {3f, 2f, leadPoints[0], leadPoints[1],
									  leadPoints[2], leadPoints[3], leadPoints[4], leadPoints[5],
									  leadPoints[6], leadPoints[7]});
		e.activate();
		yield return new WaitForSeconds(.5f);
		
		e = lonePix.spawn(0, new Vector2(leadPoints[8], leadPoints[9]), Vector2.right, 11);
		e.setMVs( new float[] {3f, 2f, leadPoints[0], leadPoints[1],
									  leadPoints[2], leadPoints[3], leadPoints[4], leadPoints[5],
									  leadPoints[6], leadPoints[7]});
		e.activate();
		yield return new WaitForSeconds(.5f);
		
		
		e = lonePix.spawn(2, new Vector2(leadPoints[8], leadPoints[9]), Vector2.right, 11);
		e.setMVs( new float[] {3f, 2f, leadPoints[0], leadPoints[1],
									  leadPoints[2], leadPoints[3], leadPoints[4], leadPoints[5],
									  leadPoints[6], leadPoints[7]});
		e.activate();
		yield return new WaitForSeconds(.5f);
		
		
		e = lonePix.spawn(0, new Vector2(leadPoints[8], leadPoints[9]), Vector2.right, 11);
		e.setMVs( new float[] {3f, 2f, leadPoints[0], leadPoints[1],
									  leadPoints[2], leadPoints[3], leadPoints[4], leadPoints[5],
									  leadPoints[6], leadPoints[7]});
		e.activate();
		yield return new WaitForSeconds(.5f);
		
		// The last enemy is type 6 again, this time with extra argument 148, bullet speed 2 and
		// fire rate 2. No wait follows it, so the coroutine finishes in the same frame it
		// activates this enemy.
		e = lonePix.spawn(6, new Vector2(leadPoints[8], leadPoints[9]), Vector2.right, 11, 148);
		e.setBulSpdAll(2);
		e.setFireRateAll(2);
		e.setMVs( new float[] {3f, 2f, leadPoints[0], leadPoints[1],
									  leadPoints[2], leadPoints[3], leadPoints[4], leadPoints[5],
									  leadPoints[6], leadPoints[7]});
		e.activate();
	}

	/// <summary>
	/// Finishes on its first MoveNext without spawning anything or waiting.
	/// </summary>
	public static System.Collections.IEnumerator Tanner_steadyDiamond(){
		yield break;
	}
	
	/// <summary>
	/// Builds a 30-enemy line that appears over nine one-second steps. First a single type 7 enemy,
	/// then seven columns of four type 6 shooters, then a closing type 7. opt selects the side: 1
	/// places offsets to the left of pos, 2 to the right. Any other opt spawns nothing and ends at
	/// once.
	/// </summary>
	public static System.Collections.IEnumerator Tanner_bulletTunnelV2(Vector2 pos, Vector2 dir, int opt){

		int lengthOfTunnel = 30;
		float speedM = 1.2f;

		// There are 28 slots: one fire rate for each shooter, since the two type 7 enemies at the
		// ends take none.
		float[] shotPatternArray = new float[lengthOfTunnel - 2];


		//CREATE THE SHOT PATTERN ARRAY!!!
		for(int i = 0; i <= shotPatternArray.Length - 4; i += 4){
			// i runs 0, 4, 8 … 24, which gives seven blocks that exactly cover indices 0 to 27.
			// All four slots in a block copy one random rate between 1 and 2, so every shooter in
			// a column fires at the same rate.
			shotPatternArray[i] = Random.Range(1.0f, 2.0f);
			shotPatternArray[i+1] = shotPatternArray[i];
			shotPatternArray[i+2] = shotPatternArray[i];
			shotPatternArray[i+3] = shotPatternArray[i];
		}
		Enemy e;

		// On this side the enemies are placed at pos.x minus 0.4 to 1.6, and their direction is
		// scaled by speedM (1.2).
		if(opt == 1){
			// The counter is also advanced inside the shooter branch. Tracing it: 0 spawns the
			// opening enemy, then 1, 5, 9 … 25 each start a column of four, ending at 28. The loop
			// step then gives 29, the closing enemy.
			for(float numSpawns = 0; numSpawns < lengthOfTunnel; numSpawns++){
				// 29 is lengthOfTunnel minus 1. The trace above only lands on it because 30 = 1 +
				// 7×4 + 1, so the length and this literal have to change together.
				if(numSpawns == 0 || numSpawns == 29 ){

					e = lonePix.spawn(7, new Vector2(pos.x - 0.4f, pos.y), dir * speedM, 903);
					e.setMVs( new float[] {2.5f});
					e.activate();
				}

				else{
					e = lonePix.spawn(6, new Vector2(pos.x - 0.4f, pos.y), dir * speedM, 903, 148);
					e.setMVs( new float[] {2.5f});
					// The index is numSpawns minus 1. For the column starting at 5, the four reads
					// are indices 4, 5, 6 and 7, which is exactly block 1 of the fire-rate
					// pattern.
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(3);
					e.activate();
					// This increment moves both the fire-rate index and the position to the next
					// shooter in the column. It is also what keeps the outer loop's count equal to
					// the number of enemies spawned.
					numSpawns++;
					
					e = lonePix.spawn(6, new Vector2(pos.x - 0.8f, pos.y), dir * speedM, 903, 148);
					e.setMVs( new float[] {2.5f});
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(3);
					e.activate();
					numSpawns++;
					
					e = lonePix.spawn(6, new Vector2(pos.x - 1.2f, pos.y), dir * speedM, 903, 148);
					e.setMVs( new float[] {2.5f});
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(3);
					e.activate();
					numSpawns++;
					
					e = lonePix.spawn(6, new Vector2(pos.x - 1.6f, pos.y), dir * speedM, 903, 148);
					e.setMVs( new float[] {2.5f});
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(3);
					e.activate();
				}
				// One wait per loop pass, so nine passes put about eight seconds between the
				// opening and closing enemies.
				yield return new WaitForSeconds(1);
			}	
		}
		
		// Mirror of option 1: offsets run to the right (pos.x plus 0.4 to 1.6), and dir is passed
		// unscaled, so speedM is not applied on this side.
		if(opt == 2){
			for(float numSpawns = 0; numSpawns < lengthOfTunnel; numSpawns++){
				if(numSpawns == 0 || numSpawns == 29 ){
					
					e = lonePix.spawn(7, new Vector2(pos.x + 0.4f, pos.y), dir, 903);
					e.setMVs( new float[] {2.5f});
					e.activate();
				}
				
				else{
					e = lonePix.spawn(6, new Vector2(pos.x + 0.4f, pos.y), dir, 903, 148);
					e.setMVs( new float[] {2.5f});
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(3);
					e.activate();
					numSpawns++;
					
					e = lonePix.spawn(6, new Vector2(pos.x + 0.8f, pos.y), dir, 903, 148);
					e.setMVs( new float[] {2.5f});
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(3);
					e.activate();
					numSpawns++;
					
					e = lonePix.spawn(6, new Vector2(pos.x + 1.2f, pos.y), dir, 903, 148);
					e.setMVs( new float[] {2.5f});
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(3);
					e.activate();
					numSpawns++;
					
					e = lonePix.spawn(6, new Vector2(pos.x + 1.6f, pos.y), dir, 903, 148);
					e.setMVs( new float[] {2.5f});
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(3);
					e.activate();
				}
				yield return new WaitForSeconds(1);
			}	
		}
	}

	/// <summary>
	/// Same spawn sequence, counter trace and per-column fire-rate blocks as Tanner_bulletTunnelV2.
	/// The differences are a fire-rate range of 1.2 to 1.6 and a bullet speed of 1.5 instead of 3.
	/// </summary>
	public static System.Collections.IEnumerator Tanner_bulletTunnelV2Hard(Vector2 pos, Vector2 dir, int opt){
		
		int lengthOfTunnel = 30;
		float speedM = 1.2f;
		// A single value handed to setBulSpdAll for every shooter on both sides.
		float bulSpeed = 1.5f;

		
		
		float[] shotPatternArray = new float[lengthOfTunnel - 2];
		
		
		//CREATE THE SHOT PATTERN ARRAY!!!
		for(int i = 0; i <= shotPatternArray.Length - 4; i += 4){
			// A narrower range than the other tunnel. As there, one draw fills four slots, so each
			// column shares a rate.
			shotPatternArray[i] = Random.Range(1.2f, 1.6f);
			shotPatternArray[i+1] = shotPatternArray[i];
			shotPatternArray[i+2] = shotPatternArray[i];
			shotPatternArray[i+3] = shotPatternArray[i];
		}
		Enemy e;
		
		if(opt == 1){
			for(float numSpawns = 0; numSpawns < lengthOfTunnel; numSpawns++){
				// Ends at 29 by the same trace as the other tunnel: 0, then columns starting at 1,
				// 5 … 25, then 29.
				if(numSpawns == 0 || numSpawns == 29 ){
					
					e = lonePix.spawn(7, new Vector2(pos.x - 0.4f, pos.y), dir * speedM, 903);
					e.setMVs( new float[] {2.5f});
					e.activate();
				}
				
				else{
					e = lonePix.spawn(6, new Vector2(pos.x - 0.4f, pos.y), dir * speedM, 903, 148);
					e.setMVs( new float[] {2.5f});
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(bulSpeed);
					e.activate();
					numSpawns++;
					
					e = lonePix.spawn(6, new Vector2(pos.x - 0.8f, pos.y), dir * speedM, 903, 148);
					e.setMVs( new float[] {2.5f});
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(bulSpeed);
					e.activate();
					numSpawns++;
					
					e = lonePix.spawn(6, new Vector2(pos.x - 1.2f, pos.y), dir * speedM, 903, 148);
					e.setMVs( new float[] {2.5f});
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(bulSpeed);
					e.activate();
					numSpawns++;
					
					e = lonePix.spawn(6, new Vector2(pos.x - 1.6f, pos.y), dir * speedM, 903, 148);
					e.setMVs( new float[] {2.5f});
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(bulSpeed);
					e.activate();
				}
				yield return new WaitForSeconds(1);
			}	
		}
		
		if(opt == 2){
			for(float numSpawns = 0; numSpawns < lengthOfTunnel; numSpawns++){
				if(numSpawns == 0 || numSpawns == 29 ){
					
					e = lonePix.spawn(7, new Vector2(pos.x + 0.4f, pos.y), dir, 903);
					e.setMVs( new float[] {2.5f});
					e.activate();
				}
				
				else{
					e = lonePix.spawn(6, new Vector2(pos.x + 0.4f, pos.y), dir, 903, 148);
					e.setMVs( new float[] {2.5f});
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(bulSpeed);
					e.activate();
					numSpawns++;
					
					e = lonePix.spawn(6, new Vector2(pos.x + 0.8f, pos.y), dir, 903, 148);
					e.setMVs( new float[] {2.5f});
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(bulSpeed);
					e.activate();
					numSpawns++;
					
					e = lonePix.spawn(6, new Vector2(pos.x + 1.2f, pos.y), dir, 903, 148);
					e.setMVs( new float[] {2.5f});
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(bulSpeed);
					e.activate();
					numSpawns++;
					
					e = lonePix.spawn(6, new Vector2(pos.x + 1.6f, pos.y), dir, 903, 148);
					e.setMVs( new float[] {2.5f});
					e.setFireRateAll(shotPatternArray[(int) numSpawns - 1]);
					e.setBulSpdAll(bulSpeed);
					e.activate();
				}
				yield return new WaitForSeconds(1);
			}	
		}
	}

	/// <summary>
	/// Runs two rounds. Each round spawns three enemies at each of the four corners near (±9, ±5),
	/// waits one second and then places the laser shooters. The first round adds both shooter sets;
	/// the second adds one set chosen at random. It ends straight after the last activate, with no
	/// final wait.
	/// </summary>
	private static System.Collections.IEnumerator  Tanner_BombsHard(){
		Enemy b;
		
		//Pos1
		b = lonePix.spawn(7, new Vector2(-9,-5f), Vector2.right, 5);
		// At every corner, the first two setMVs values have the opposite signs of the corner's x
		// and y. Here the corner is (-9,-5) and the values are positive. The last value is
		// Random.Range(0, 2), an integer overload, so it is 0 or 1.
		b.setMVs(new float[]
		         {
					1,
					1, 
					3,
					2,
					Random.Range(0, 2)
				});
		b.activate();
		
		// Each corner trio is offset by 0.4 away from the corner: one enemy further out in x, one
		// further out in y. Each offset enemy gets a 2 in the matching setMVs value instead of 1.
		b = lonePix.spawn(3, new Vector2(-9.4f, -5f), Vector2.right, 5);
		b.setMVs(new float[]
		         {
			2f,
			1f,
			3,
			2,
			Random.Range(0, 2)
		});
		b.activate();
		
		b = lonePix.spawn(0, new Vector2(-9,-5.4f), Vector2.right, 5);
		b.setMVs(new float[] { 
					1f,
					2f, 
					3,
					2,
					Random.Range(0, 2)
				});
		b.activate();
		
		//Pos2
		b = lonePix.spawn(7, new Vector2(-9,5f), Vector2.right, 5);
		b.setMVs(new float[] { 
					1,
					-1, 
					3,
					2,
					Random.Range(0, 2)
				});
		b.activate();
		
		
		
		b = lonePix.spawn(3, new Vector2(-9.4f, 5f), Vector2.right, 5);
		b.setMVs(new float[] { 
					2,
					-1, 
					3,
					2,
					Random.Range(0, 2)
				});
		b.activate();
		
		
		b = lonePix.spawn(0, new Vector2(-9,5.4f), Vector2.right, 5);
		b.setMVs(new float[] { 
					1,
					-2, 
					3,
					2,
					Random.Range(0, 2)
				});
		b.activate();
		
		//Pos3
		b = lonePix.spawn(7, new Vector2(9,5f), Vector2.right, 5);
		b.setMVs(new float[] { 
					-1,
					-1, 
					3,
					2,
					Random.Range(0, 2)
				});
		b.activate();
		
		b = lonePix.spawn(3, new Vector2(9.4f, 5f), Vector2.right, 5);
		b.setMVs(new float[] { 
					-1,
					-2, 
					3,
					2,
					Random.Range(0, 2)
				});
		b.activate();
		
		b = lonePix.spawn(0, new Vector2(9,5.4f), Vector2.right, 5);
		b.setMVs(new float[] { 
					-2,
					-1, 
					3,
					2,
					Random.Range(0, 2)
				});
		b.activate();
		
		//Pos4
		b = lonePix.spawn(7, new Vector2(9,-5f), Vector2.right, 5);
		b.setMVs(new float[] { 
					-1,
					1, 
					3,
					2,
					Random.Range(0, 2)
				});
		b.activate();
		
		b = lonePix.spawn(3, new Vector2(9.4f, -5f), Vector2.right, 5);
		b.setMVs(new float[] { 
					-1,
					2, 
					3,
					2,
					Random.Range(0, 2)
				});
		b.activate();
		
		b = lonePix.spawn(0, new Vector2(9,-5.4f), Vector2.right, 5);
		b.setMVs(new float[] { 
					-2,
					1, 
					3,
					2,
					Random.Range(0, 2)
				});
		b.activate();
		
		
		
		
		//Shooters on each post still Laser Horizontal
		yield return new WaitForSeconds(1);

		// Horizontal shooters sit at x of ±9 and y of ±3. They face right on the left edge and
		// left on the right edge, and use type 6 with arguments 903 and 102.
		b = lonePix.spawn(6, new Vector2(-9,3f), Vector2.right, 903, 102 );
		b.setMVs(new float[]{1.5f});
		b.activate();
		
		b = lonePix.spawn(6, new Vector2(-9,-3f), Vector2.right, 903, 102 );
		b.setMVs(new float[]{1.5f});
		b.activate();
		
		b = lonePix.spawn(6, new Vector2(9,3f), -Vector2.right, 903, 102 );
		b.setMVs(new float[]{1.5f});
		b.activate();
		
		b = lonePix.spawn(6, new Vector2(9,-3f), -Vector2.right, 903, 102 );
		b.setMVs(new float[]{1.5f});
		b.activate();

		
		// Vertical
		b = lonePix.spawn(6, new Vector2(-4,-6f), Vector2.up, 903, 901);
		// Vertical shooters sit at x of ±4 and y of ±6. They face up from the bottom edge and down
		// from the top, and take 901 as the last spawn argument instead of 102.
		b.setMVs(new float[] { 1.5f });
		b.activate();
		
		b = lonePix.spawn(6, new Vector2(4,-6f), Vector2.up, 903, 901);
		b.setMVs(new float[] { 1.5f });
		b.activate();
		
		b = lonePix.spawn(6, new Vector2(4,6f), -Vector2.up, 903, 901);
		b.setMVs(new float[] { 1.5f });
		b.activate();
		
		b = lonePix.spawn(6, new Vector2(-4,6f), -Vector2.up, 903, 901);
		b.setMVs(new float[] { 1.5f });
		b.activate();
		
		// This second wait is the one-second gap between the first round's shooters and the second
		// round of corner enemies.
		yield return new WaitForSeconds(1);

		/*~*~*~*~*~START SECONE PATTERN~*~*~*~*~*/
		
		b = lonePix.spawn(3, new Vector2(-9,-5f), Vector2.right, 5);
		// The second round reuses the same corners, offsets and setMVs values. Only the enemy
		// types change, from 7, 3 and 0 to 3, 0 and 2.
		b.setMVs(new float[]
		         {
			1,
			1, 
			3,
			2,
			Random.Range(0, 2)
		});
		b.activate();
		b = lonePix.spawn(0, new Vector2(-9.4f, -5f), Vector2.right, 5);
		b.setMVs(new float[]
		         {
			2,
			1, 
			3,
			2,
			Random.Range(0, 2)
		});
		b.activate();
		b = lonePix.spawn(2, new Vector2(-9,-5.4f), Vector2.right, 5);
		b.setMVs(new float[] { 
			1,
			2, 
			3,
			2,
			Random.Range(0, 2)
		});
		b.activate();
		
		//Pos2
		b = lonePix.spawn(3, new Vector2(-9,5f), Vector2.right, 5);
		b.setMVs(new float[] { 
			1,
			-1, 
			3,
			2,
			Random.Range(0, 2)
		});
		b.activate();
		b = lonePix.spawn(0, new Vector2(-9.4f, 5f), Vector2.right, 5);
		b.setMVs(new float[] { 
			2,
			-1, 
			3,
			2,
			Random.Range(0, 2)
		});
		b.activate();
		b = lonePix.spawn(2, new Vector2(-9,5.4f), Vector2.right, 5);
		b.setMVs(new float[] { 
			1,
			-2, 
			3,
			2,
			Random.Range(0, 2)
		});
		b.activate();
		
		//Pos3
		b = lonePix.spawn(3, new Vector2(9,5f), Vector2.right, 5);
		b.setMVs(new float[] { 
			-1,
			-1, 
			3,
			2,
			Random.Range(0, 2)
		});
		b.activate();
		b = lonePix.spawn(0, new Vector2(9.4f, 5f), Vector2.right, 5);
		b.setMVs(new float[] { 
			-1,
			-2, 
			3,
			2,
			Random.Range(0, 2)
		});
		b.activate();
		b = lonePix.spawn(2, new Vector2(9,5.4f), Vector2.right, 5);
		b.setMVs(new float[] { 
			-2,
			-1, 
			3,
			2,
			Random.Range(0, 2)
		});
		b.activate();
		
		//Pos4
		b = lonePix.spawn(3, new Vector2(9,-5f), Vector2.right, 5);
		b.setMVs(new float[] { 
			-1,
			1, 
			3,
			2,
			Random.Range(0, 2)
		});
		b.activate();
		b = lonePix.spawn(0, new Vector2(9.4f, -5f), Vector2.right, 5);
		b.setMVs(new float[] { 
			-1,
			2, 
			3,
			2,
			Random.Range(0, 2)
		});
		b.activate();
		b = lonePix.spawn(2, new Vector2(9,-5.4f), Vector2.right, 5);
		b.setMVs(new float[] { 
			-2,
			1, 
			3,
			2,
			Random.Range(0, 2)
		});
		b.activate();


		//Either horizontal or vertical lasers at random
		yield return new WaitForSeconds(1);
		
		// Integer overload with the upper bound excluded, so the result is 1 or 2: 1 places the
		// horizontal set and 2 the vertical set.
		int spawnShooters = Random.Range(1,3);
		if (spawnShooters == 1)
		{
			b = lonePix.spawn(6, new Vector2(-9f,3f), Vector2.right, 903, 102);
			b.setMVs(new float[]{1.5f});
			b.activate();
			
			b = lonePix.spawn(6, new Vector2(-9f,-3f), Vector2.right, 903, 102);
			b.setMVs(new float[]{1.5f});
			b.activate();
			
			b = lonePix.spawn(6, new Vector2(9f,3f), -Vector2.right, 903, 102);
			b.setMVs(new float[]{1.5f});
			b.activate();
			
			b = lonePix.spawn(6, new Vector2(9f,-3f), -Vector2.right, 903, 102);
			b.setMVs(new float[]{1.5f});
			b.activate();	
		}
		else
		{
			// Same four vertical shooters as in the first round. The method ends after the last
			// activate with no further wait.
			b = lonePix.spawn(6, new Vector2(-4,-6f), Vector2.up, 903, 901);
			b.setMVs(new float[] { 1.5f });
			b.activate();
			
			b = lonePix.spawn(6, new Vector2(4,-6f), Vector2.up, 903, 901);
			b.setMVs(new float[] { 1.5f });
			b.activate();
			
			b = lonePix.spawn(6, new Vector2(4,6f), -Vector2.up, 903, 901);
			b.setMVs(new float[] { 1.5f });
			b.activate();
			
			b = lonePix.spawn(6, new Vector2(-4,6f), -Vector2.up, 903, 901);
			b.setMVs(new float[] { 1.5f });
			b.activate();	
		}
	}
}
