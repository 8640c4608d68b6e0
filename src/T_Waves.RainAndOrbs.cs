/*
 * Static spawn helpers for enemy waves. randPixPos and randPixDir turn small integer codes into a
 * random spawn point and a unit direction, returning Vector2.zero for unknown codes. The Tanner_
 * coroutines place enemies through lonePix.spawn. Each spawned enemy is configured with setMVs,
 * setFireRateAll or setBulSpdAll and then activated, and WaitForSeconds paces the later spawns.
 * The waits only pace anything when a coroutine is driven by something such as StartCoroutine; the
 * two orb routines hit yield break after all their spawns, so they finish on their first step.
 */
using UnityEngine;
using System.Collections;

public partial class T_Waves : MonoBehaviour {

	/// <summary>
	/// Picks a random point inside one of four bands, one above, right of, below and left of the
	/// origin (GemQuad 1 to 4). Each band is split into four cells by InnerQuad. For example,
	/// GemQuad 2 with InnerQuad 3 gives x between 11 and 13 and y between 0 and 5.
	/// </summary>
	public static Vector2 randPixPos(int GemQuad, int InnerQuad){
		
		// Top band. InnerQuad 1 and 3 take x from -9 to 0 and InnerQuad 2 and 4 take x from 0 to
		// 9. InnerQuad 1 and 2 use the nearer row (y 5 to 7) and InnerQuad 3 and 4 the farther row
		// (y 7 to 9).
		if (GemQuad == 1){
			
			switch (InnerQuad) {
			case 1:
				return new Vector2 (Random.Range (-9f, 0f), Random.Range (5f, 7f));
			case 2:
				return new Vector2 (Random.Range (0f, 9f), Random.Range (5f, 7f));
			case 3:
				return new Vector2 (Random.Range (-9f, 0f), Random.Range (7f, 9f));
			case 4:
				return new Vector2 (Random.Range (0f, 9f), Random.Range (7f, 9f));
			}

		}
		
		// Right band. InnerQuad 1 and 2 use the nearer column (x 9 to 11) and InnerQuad 3 and 4
		// the farther one (x 11 to 13). Odd InnerQuad values take y from 0 to 5 and even ones take
		// y from 0 to -5.
		if (GemQuad == 2){
			
			switch (InnerQuad) {
			case 1:
				return new Vector2 (Random.Range (9f, 11f), Random.Range (0f, 5f));
			case 2:
				return new Vector2 (Random.Range (9f, 11f), Random.Range (0f, -5f));
			case 3:
				return new Vector2 (Random.Range (11f, 13f), Random.Range (0f, 5f));
			case 4:
				return new Vector2 (Random.Range (11f, 13f), Random.Range (0f, -5f));
			}
			
		}
		// Bottom band: the same layout as GemQuad 1 mirrored in y, so the rows are y between -5
		// and -7 and y between -7 and -9.
		if (GemQuad == 3){
			
			switch (InnerQuad) {
			case 1:
				return new Vector2 (Random.Range (-9f, 0f), Random.Range (-5f, -7f));
			case 2:
				return new Vector2 (Random.Range (0f, 9f), Random.Range (-5f, -7f));
			case 3:
				return new Vector2 (Random.Range (-9f, 0f), Random.Range (-7f, -9f));
			case 4:
				return new Vector2 (Random.Range (0f, 9f), Random.Range (-7f, -9f));
			}
			
		}
		// Left band: the same layout as GemQuad 2 mirrored in x, so the columns are x between -9
		// and -11 and x between -11 and -13.
		if (GemQuad == 4){
			
			switch (InnerQuad) {
			case 1:
				return new Vector2 (Random.Range (-9f, -11f), Random.Range (0f, 5f));
			case 2:
				return new Vector2 (Random.Range (-9f, -11f), Random.Range (0f, -5f));
			case 3:
				return new Vector2 (Random.Range (-11f, -13f), Random.Range (0f, 5f));
			case 4:
				return new Vector2 (Random.Range (-11f, -13f), Random.Range (0f, -5f));
			}
			
		}
		
		// Reached for any GemQuad outside 1 to 4, and also for a valid GemQuad whose InnerQuad is
		// outside 1 to 4.
		return Vector2.zero;
	}

	/// <summary>
	/// Maps 1 to 4 to down, left, up and right. Passed the same number used as GemQuad in
	/// randPixPos, it gives a direction from that band back toward the origin: band 1 lies above y
	/// = 5 and code 1 is (0, -1). Band 2 lies right of x = 9 and code 2 is (-1, 0).
	/// </summary>
	public static Vector2 randPixDir(int RandPos){
		
		
		switch (RandPos){
		case 1:
			return new Vector2 (0, -1);
		case 2:
			return new Vector2 (-1, 0);
		case 3:
			return new Vector2 (0, 1);
		case 4:
			return new Vector2 (1, 0);
		}
		
		// Any other code yields a zero direction.
		return Vector2.zero;
		
	}

	/// <summary>
	/// Spawns three stages: four corner enemies, then one of four randomly chosen sweep patterns,
	/// then one of two randomly chosen inward groups. Because the stages run in sequence, the last
	/// stage appears only after the sweep's four one-second waits.
	/// </summary>
	static IEnumerator Tanner_CircleRain(){
		
			//TopLeft
			Enemy shtr = lonePix.spawn (3, new Vector2 (-8, 5), new Vector2 (1, -1), 1); //type 3
			shtr.setMVs(new float[]{3f});
			shtr.activate();
			
			//TopRight
			shtr = lonePix.spawn (3, new Vector2 (8, 5), new Vector2 (-1, -1), 1); //type 3
			shtr.setMVs(new float[]{3f});
			shtr.activate();
			
			//BottomLeft
			shtr = lonePix.spawn (3, new Vector2 (-8, -5), new Vector2 (1, 1), 1); //type 3
			shtr.setMVs(new float[]{3f});
			shtr.activate();
			
			//BottomRight
			shtr = lonePix.spawn (3, new Vector2 (8, -5), new Vector2 (-1, 1), 1); //type 3
			shtr.setMVs(new float[]{3f});
			shtr.activate();
			
			// The integer overload of Random.Range excludes its upper bound, so genPattern is 1,
			// 2, 3 or 4 and every value has a case below.
			int genPattern = Random.Range(1,5);
			switch(genPattern){
		// Each case spawns five pairs of type 6 enemies. One enemy starts on the top row (y = 5)
		// moving down and one on the bottom row (y = -5) moving up, with a one-second wait after
		// each pair except the last. Here the top column runs -8, -4, 0, 4, 8 while the bottom
		// runs 8 to -8, so each pair is point-symmetric about the origin.
		case 1: //sweeps from sides to other side
			shtr = lonePix.spawn (6, new Vector2 (-8, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (8, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1);
			shtr = lonePix.spawn (6, new Vector2 (-4, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (4, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1f);
			shtr = lonePix.spawn (6, new Vector2 (0, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (0, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1);
			shtr = lonePix.spawn (6, new Vector2 (4, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (-4, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1);
			shtr = lonePix.spawn (6, new Vector2 (8, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (-8, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			break;
			
		// Same pairing as case 1 with the columns taken in reverse order: top 8 down to -8, bottom
		// -8 up to 8.
		case 2: //sweeps an X from opposite sides, type 6
			shtr = lonePix.spawn (6, new Vector2 (8, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (-8, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1);
			shtr = lonePix.spawn (6, new Vector2 (4, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (-4, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1);
			shtr = lonePix.spawn (6, new Vector2 (0, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (0, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1);
			shtr = lonePix.spawn (6, new Vector2 (-4, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (4, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1);
			shtr = lonePix.spawn (6, new Vector2 (-8, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (8, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			break;
		// The columns start at x = 0 and alternate outward (top 0, -4, 4, -8, 8), with the bottom
		// at the negated x each time.
		case 3: //sweeps in from the middle
			shtr = lonePix.spawn (6, new Vector2 (0, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (0, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1);
			shtr = lonePix.spawn (6, new Vector2 (-4, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (4, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1);
			shtr = lonePix.spawn (6, new Vector2 (4, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (-4, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1);
			shtr = lonePix.spawn (6, new Vector2 (-8, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (8, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1);
			shtr = lonePix.spawn (6, new Vector2 (8, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (-8, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			break;
		// Unlike the other cases, top and bottom share the same x in every pair (0, -4, 4, 8, -8),
		// so each pair is mirrored across the horizontal axis rather than through the origin.
		case 4: //pairs pair of entry and paires
			shtr = lonePix.spawn (6, new Vector2 (0, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (0, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1);
			shtr = lonePix.spawn (6, new Vector2 (-4, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (-4, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1);
			shtr = lonePix.spawn (6, new Vector2 (4, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (4, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1);
			shtr = lonePix.spawn (6, new Vector2 (8, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (8, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			yield return new WaitForSeconds(1);
			shtr = lonePix.spawn (6, new Vector2 (-8, 5), new Vector2 (0, -1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			shtr = lonePix.spawn (6, new Vector2 (-8, -5), new Vector2 (0, 1), 1, 900); //type 6
			shtr.setFireRateAll(3f);
			shtr.setBulSpdAll(3f);
			shtr.activate();
			break;
			}
			
			
			// With the exclusive upper bound this is 1 or 2, so exactly one of the two blocks
			// below runs. It starts in the same step as the sweep's final pair, because that pair
			// has no trailing wait.
			int genMiniPattern = Random.Range(1,3);
			if (genMiniPattern == 1){ //spins in sides towards center
				// Four enemies start just outside the sides at x = ±9, y = ±2. Each moves
				// horizontally toward x = 0, and all get setMVs value 2.
				shtr = lonePix.spawn (6, new Vector2 (-9, 2), new Vector2 (1, 0), 903, 102); //type 102
				shtr.setMVs(new float[]{2f});
				shtr.activate();
				shtr = lonePix.spawn (6, new Vector2 (-9, -2), new Vector2 (1, 0), 903, 102); //type 102
				shtr.setMVs(new float[]{2f});
				shtr.activate();
				shtr = lonePix.spawn (6, new Vector2 (9, 2), new Vector2 (-1, 0), 903, 102); //type 102
				shtr.setMVs(new float[]{2f});
				shtr.activate();
				shtr = lonePix.spawn (6, new Vector2 (9, -2), new Vector2 (-1, 0), 903, 102); //type 102
				shtr.setMVs(new float[]{2f});
				shtr.activate();
				
			}
			if (genMiniPattern == 2){ //spins in tops towards center
				// Four enemies start above and below at x = ±3, y = ±7 and move vertically toward
				// y = 0, with the same setMVs value of 2.
				shtr = lonePix.spawn (6, new Vector2 (-3, 7), new Vector2 (0, -1), 903, 901); //type 901
				shtr.setMVs(new float[]{2f});
				shtr.activate();
				shtr = lonePix.spawn (6, new Vector2 (-3, -7), new Vector2 (0, 1), 903, 901); //type 901
				shtr.setMVs(new float[]{2f});
				shtr.activate();
				shtr = lonePix.spawn (6, new Vector2 (3, 7), new Vector2 (0, -1), 903, 901); //type 901
				shtr.setMVs(new float[]{2f});
				shtr.activate();
				shtr = lonePix.spawn (6, new Vector2 (3, -7), new Vector2 (0, 1), 903, 901); //type 901
				shtr.setMVs(new float[]{2f});
				shtr.activate();
				
			}
		
	}

	/// <summary>
	/// Spawns nine enemies one after another at the same pos and dir, so they form a spaced line
	/// along one path. The kinds come in the order 7, 6, 0, 6, 3, 6, 0, 6, 7. The waits between
	/// them are 1 s, then six of 0.5 s, then 1 s, about 5 s in all. Every spawn gets setMVs value
	/// 2. Each type 6 spawn also gets fire rate 1 and bullet speed 1.5.
	/// </summary>
	static IEnumerator Tanner_StarStrips(Vector2 pos, Vector2 dir){
			

			Enemy shtr = lonePix.spawn (7, pos, dir, 903);

			shtr.setMVs(new float[]{2f});
			shtr.activate();
			// The first gap is a full second, twice the later gaps, so the lead enemy gets ahead
			// before the alternating spawns begin.
			yield return new WaitForSeconds (1);
			//generate Explodie2
			shtr = lonePix.spawn(6, pos, dir, 903, 901);
			shtr.setMVs(new float[]{2f});
			shtr.setFireRateAll(1);
			shtr.setBulSpdAll(1.5f);
			shtr.activate();
			yield return new WaitForSeconds (.5f);
			//generate bounceandshoot
			shtr = lonePix.spawn(0, pos, dir, 903);
			shtr.setMVs(new float[]{2f});
			shtr.activate();
			yield return new WaitForSeconds (.5f);
			//generate explodie2
			shtr = lonePix.spawn(6, pos, dir, 903, 901);
			shtr.setMVs(new float[]{2f});
			shtr.setFireRateAll(1);
			shtr.setBulSpdAll(1.5f);
			shtr.activate();
			yield return new WaitForSeconds (.5f);
			//generate moveandshoot
			shtr = lonePix.spawn(3, pos, dir, 903);
			shtr.setMVs(new float[]{2f});
			shtr.activate();
			yield return new WaitForSeconds (.5f);
			//generate explodie2
			shtr = lonePix.spawn(6, pos, dir, 903, 901);
			shtr.setMVs(new float[]{2f});
			shtr.setFireRateAll(1);
			shtr.setBulSpdAll(1.5f);
			shtr.activate();
			yield return new WaitForSeconds (.5f);
			//generate bounceandshoot
			shtr = lonePix.spawn(0, pos, dir, 903);
			shtr.setMVs(new float[]{2f});
			shtr.activate();
			yield return new WaitForSeconds (.5f);
			//generate explodie2
			shtr = lonePix.spawn(6, pos, dir, 903, 901);
			shtr.setMVs(new float[]{2f});
			shtr.setFireRateAll(1);
			shtr.setBulSpdAll(1.5f);
			shtr.activate();
			// The last gap is a full second as well, matching the first, before the closing type 7
			// enemy.
			yield return new WaitForSeconds (1);
			//generate mover2
			
			shtr = lonePix.spawn (7, pos, dir, 903);

			shtr.setMVs(new float[]{2f});
			shtr.activate();
		
	}
	
	/// <summary>
	/// Builds an orb: a centre enemy of kind opt2 at pos, plus six type 6 enemies offset around it.
	/// All seven get the same dir and setMVs values, so their spawn arguments differ only in
	/// starting offset. Everything spawns in one step, so the orb appears whole at once.
	/// </summary>
	static IEnumerator Tanner_Orbs(Vector2 pos, Vector2 dir, int option, int opt2){
	
			// speed goes in as the third setMVs value for all seven enemies; bulSpeed is applied
			// only to the six surrounding ones.
			float speed = 1.5f;
			float bulSpeed = 3f;
			Enemy shtr;
	
			//original
			shtr = lonePix.spawn (opt2, pos, dir, 2); 
			shtr.setMVs(new float[]{1f, 1f, speed});
			shtr.activate();
		
			// option 1 gives a vertical shape: points at (0, ±0.8) and (±0.4, ±0.6) from pos. Any
			// other option value falls to the horizontal shape with x and y swapped. The diagonal
			// points are about 0.72 from the centre rather than 0.8. For example, with pos (2, 3)
			// and option 1, the six points are (2, 3.8), (2.4, 3.6), (1.6, 3.6), (2, 2.2), (2.4,
			// 2.4) and (1.6, 2.4).
			if (option == 1){ //vertical orb
			//top
			shtr = lonePix.spawn (6, new Vector2 (pos.x, pos.y+.8f), dir, 2, 1); 
			shtr.setBulSpdAll(bulSpeed);
			shtr.setMVs(new float[]{1f, 1f, speed});
			shtr.activate();
			//topleft
			shtr = lonePix.spawn (6, new Vector2 (pos.x+.4f, pos.y+.6f), dir, 2, 1);
			shtr.setBulSpdAll(bulSpeed);
			shtr.setMVs(new float[]{1f, 1f, speed});
			shtr.activate();
			//topright
			shtr = lonePix.spawn (6, new Vector2 (pos.x-.4f, pos.y+.6f), dir, 2, 1); 
			shtr.setBulSpdAll(bulSpeed);
			shtr.setMVs(new float[]{1f, 1f, speed});
			shtr.activate();
			//bot
			shtr = lonePix.spawn (6, new Vector2 (pos.x, pos.y-.8f), dir, 2, 1); 
			shtr.setBulSpdAll(bulSpeed);
			shtr.setMVs(new float[]{1f, 1f, speed});
			shtr.activate();
			//botleft
			shtr = lonePix.spawn (6, new Vector2 (pos.x+.4f, pos.y-.6f), dir, 2, 1); 
			shtr.setBulSpdAll(bulSpeed);
			shtr.setMVs(new float[]{1f, 1f, speed});
			shtr.activate();
			//botright
			shtr = lonePix.spawn (6, new Vector2 (pos.x-.4f, pos.y-.6f), dir, 2, 1); 
			shtr.setBulSpdAll(bulSpeed);
			shtr.setMVs(new float[]{1f, 1f, speed});
			shtr.activate();
			} else {//horizontal orb
			//right (|)
			shtr = lonePix.spawn (6, new Vector2 (pos.x+.8f, pos.y), dir, 2, 1);
			shtr.setBulSpdAll(bulSpeed);
			shtr.setMVs(new float[]{1f, 1f, speed});
			shtr.activate();
			//rightup 
			shtr = lonePix.spawn (6, new Vector2 (pos.x+.6f, pos.y+.4f), dir, 2, 1);
			shtr.setBulSpdAll(bulSpeed);
			shtr.setMVs(new float[]{1f, 1f, speed});
			shtr.activate();
			//leftup
			shtr = lonePix.spawn (6, new Vector2 (pos.x-.6f, pos.y+.4f), dir, 2, 1); 
			shtr.setBulSpdAll(bulSpeed);
			shtr.setMVs(new float[]{1f, 1f, speed});
			shtr.activate();
			///left
			shtr = lonePix.spawn (6, new Vector2 (pos.x-.8f, pos.y), dir, 2, 1);
			shtr.setBulSpdAll(bulSpeed);
			shtr.setMVs(new float[]{1f, 1f, speed});
			shtr.activate();
			//rightdown
			shtr = lonePix.spawn (6, new Vector2 (pos.x+.6f, pos.y-.4f), dir, 2, 1); 
			shtr.setBulSpdAll(bulSpeed);
			shtr.setMVs(new float[]{1f, 1f, speed});
			shtr.activate();
			//leftdown
			shtr = lonePix.spawn (6, new Vector2 (pos.x-.6f, pos.y-.4f), dir, 2, 1); 
			shtr.setBulSpdAll(bulSpeed);
			shtr.setMVs(new float[]{1f, 1f, speed});
			shtr.activate();
			}

			// No wait precedes this, so the coroutine finishes in the same step it starts and
			// delays nothing.
			yield break;
	}

	/// <summary>
	/// The same seven-enemy orb layout as Tanner_Orbs, with three differences: the surrounding six
	/// use kind 103 instead of 1, the movement value is 2 instead of 1.5, and their bullet speed is
	/// 0.5 instead of 3.
	/// </summary>
	static IEnumerator Tanner_OrbsWTrails(Vector2 pos, Vector2 dir, int option, int opt2){
	
			// Compared with Tanner_Orbs, the orb moves faster but its surrounding enemies fire
			// much slower bullets.
			float speed = 2f;
			float bulSpeed = .5f;
			Enemy shtr;
			
			//original
			shtr = lonePix.spawn (opt2, pos, dir, 2); 
			shtr.setMVs(new float[]{1f, 1f, speed});
			shtr.activate();
			
			// The offsets match Tanner_Orbs exactly, so a change to one shape's geometry needs the
			// same change in both routines to keep them alike.
			if (option == 1){ //vertical orb
				//top
				shtr = lonePix.spawn (6, new Vector2 (pos.x, pos.y+.8f), dir, 2, 103); 
				shtr.setBulSpdAll(bulSpeed);
				shtr.setMVs(new float[]{1f, 1f, speed});
				shtr.activate();
				//topleft
				shtr = lonePix.spawn (6, new Vector2 (pos.x+.4f, pos.y+.6f), dir, 2, 103);
				shtr.setBulSpdAll(bulSpeed);
				shtr.setMVs(new float[]{1f, 1f, speed});
				shtr.activate();
				//topright
				shtr = lonePix.spawn (6, new Vector2 (pos.x-.4f, pos.y+.6f), dir, 2, 103); 
				shtr.setBulSpdAll(bulSpeed);
				shtr.setMVs(new float[]{1f, 1f, speed});
				shtr.activate();
				//bot
				shtr = lonePix.spawn (6, new Vector2 (pos.x, pos.y-.8f), dir, 2, 103); 
				shtr.setBulSpdAll(bulSpeed);
				shtr.setMVs(new float[]{1f, 1f, speed});
				shtr.activate();
				//botleft
				shtr = lonePix.spawn (6, new Vector2 (pos.x+.4f, pos.y-.6f), dir, 2, 103); 
				shtr.setBulSpdAll(bulSpeed);
				shtr.setMVs(new float[]{1f, 1f, speed});
				shtr.activate();
				//botright
				shtr = lonePix.spawn (6, new Vector2 (pos.x-.4f, pos.y-.6f), dir, 2, 103); 
				shtr.setBulSpdAll(bulSpeed);
				shtr.setMVs(new float[]{1f, 1f, speed});
				shtr.activate();
			} else {//horizontal orb
				//right (|)
				shtr = lonePix.spawn (6, new Vector2 (pos.x+.8f, pos.y), dir, 2, 103);
				shtr.setBulSpdAll(bulSpeed);
				shtr.setMVs(new float[]{1f, 1f, speed});
				shtr.activate();
				//rightup 
				shtr = lonePix.spawn (6, new Vector2 (pos.x+.6f, pos.y+.4f), dir, 2, 103);
				shtr.setBulSpdAll(bulSpeed);
				shtr.setMVs(new float[]{1f, 1f, speed});
				shtr.activate();
				//leftup
				shtr = lonePix.spawn (6, new Vector2 (pos.x-.6f, pos.y+.4f), dir, 2, 103); 
				shtr.setBulSpdAll(bulSpeed);
				shtr.setMVs(new float[]{1f, 1f, speed});
				shtr.activate();
				///left
				shtr = lonePix.spawn (6, new Vector2 (pos.x-.8f, pos.y), dir, 2, 103);
				shtr.setBulSpdAll(bulSpeed);
				shtr.setMVs(new float[]{1f, 1f, speed});
				shtr.activate();
				//rightdown
				shtr = lonePix.spawn (6, new Vector2 (pos.x+.6f, pos.y-.4f), dir, 2, 103); 
				shtr.setBulSpdAll(bulSpeed);
				shtr.setMVs(new float[]{1f, 1f, speed});
				shtr.activate();
				//leftdown
				shtr = lonePix.spawn (6, new Vector2 (pos.x-.6f, pos.y-.4f), dir, 2, 103); 
				shtr.setBulSpdAll(bulSpeed);
				shtr.setMVs(new float[]{1f, 1f, speed});
				shtr.activate();
			}
			// As in Tanner_Orbs, every spawn happens before this, so the routine finishes in its
			// first step.
			yield break;
		}


}
