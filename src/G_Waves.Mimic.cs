/*
 * Builds the mimic boss wave as one coroutine that runs in a fixed order. Helpers and six bombs go
 * out first, with bombsMimic steering each bomb, and the routine polls until all six have reached
 * their mirrored targets or stopped. It then reads each player's 21x21 ship grid, turned 180
 * degrees, into a boss layout and spawns one mirrored copy per player. One frame later it copies
 * weapon and move settings from each player pixel to its paired copy pixel. Last, it clears
 * bullets, activates the copies and hands them to helpMimic and moveMimic. The copies are shared
 * through the static fields mimicBoss and mimicBoss1, next to the isMimic flag.
 */
using UnityEngine;
using System.Collections;

public partial class G_Waves : MonoBehaviour {
	/// <summary>
	/// Runs the mimic wave as a coroutine. Helpers and bombs come first, then a wait for every bomb
	/// to finish, then one mirrored boss copy per player (two in co-op), then the weapon settings
	/// are copied over and the copies are activated. Only pos is read here; dir, x, y and time are
	/// not used.
	/// </summary>
	static IEnumerator Mimic (Vector2 pos, Vector2 dir, int x, int y, float time){
		// Set before the first yield, so other code sees the mimic wave as running for the whole
		// setup, including the bomb phase.
		isMimic = true;
		// The seven helpers spawn only outside solo play. In solo play the wave goes straight to
		// the bombs.
		if (!dm.solo){
			// No yield sits inside this loop, so all seven helpers appear in the same frame the
			// wave starts. Each one is placed by E_Waves.RandomSpawnPoint(3.0f), so two runs of
			// the wave place them differently.
			for(int i = 0; i < 7; i++){
			// Each helper gets a single move variable, and its first weapon is turned off right
			// after activation. From then on shootOutNew drives its firing, not its own weapon
			// loop.
			Enemy ennew = lonePix.spawn (6,  E_Waves.RandomSpawnPoint(3.0f), Vector2.zero, 115,  1);
			ennew.setMVs(new float[]{8.0f});
			ennew.activate ();
			ennew.weapons[0].deactivate();
			// The routine is started on wm and not on the helper, so it runs on wm's
			// MonoBehaviour. Calling StopAllCoroutines on the helper itself would not stop
			// shootOutNew.
			wm.StartCoroutine(shootOutNew(ennew));
			}
			
		}
		// Every bomb is kept in this list, because the wait loops below poll them all until each
		// has finished.
		System.Collections.Generic.List<Enemy> bombs = new System.Collections.Generic.List<Enemy>();
		// The wait loops below compare against the literal 6. If fewer bombs were spawned here,
		// the count could never reach 6 and the wave would wait forever. If more were spawned, the
		// wait would end once any six of them qualify.
		for(int i = 0; i < 6; i++){
			Enemy ennew = lonePix.spawn (7, E_Waves.RandomSpawnPoint(3.0f), Vector2.zero, 0, 1);
			// The list holds references to the Enemy objects, so the wait loops read each bomb's
			// live forwardside and isActive values and not a snapshot taken at spawn time.
			bombs.Add(ennew);
			// Sets the bomb's stats with 100 as the first value, and turns off collection for its
			// pixels before activation.
			ennew.setStats(100f, 0);
			ennew.p.noCollection = true;
			// Activation has to come before bombsMimic starts, because bombsMimic loops only while
			// bomb.isActive is true. Started on a bomb that was not yet active, it would exit on
			// its first check and the bomb would never be steered.
			ennew.activate();
			if (dm.getPlayer() != null){
				// bombsMimic gets the player's position mirrored through the origin. If no player
				// exists, the bomb gets no driving routine, but it still counts toward the wait
				// below.
				wm.StartCoroutine (G_Waves.bombsMimic(-dm.getPlayer().e.box.globalPos, ennew));
			}
			// The 0.4 s gap staggers the six bombs, so spawning alone takes at least 2.4 s before
			// the wait begins.
			yield return new WaitForSeconds(0.4f);
		}
		// cnt holds the number of finished bombs found in the current polling pass. Starting it at
		// 0 makes the first wait loop run at least once, even if every bomb is already finished.
		int cnt = 0;
		// These scratch grids are indexed [column, row]. arrType holds pixel types, arrTypeW holds
		// weapon types, and arrVec1 holds the rotated (type, weapon) pairs. A size of 21 covers
		// pixel IDs -10 to 10 on each axis, so a ship pixel outside that range is never read into
		// the layout.
		int[,] arrType = new int[21,21];
		int[,] arrTypeW = new int[21,21];
		Vector2[,] arrVec1 = new Vector2[21,21];
		// data1 holds the second copy's layout. It stays null in single-player runs outside solo
		// play, and spawnBoss receives it only when play2 exists.
		Vector2[][] data1=null;
		// Player ships are captured once, before the wait. The boss copies are built from these
		// references even if the ships change during the bomb phase. Player 0 is required here:
		// after a game over in the bomb phase the players are gone, and the wave ends, here or
		// after either wait below.
		// play2 stays null when there is no second player, and every later co-op branch keys off
		// that null.
		if (dm.getPlayer(0) == null){
			// Ending here means no boss is spawned and mimicBoss is never set on this run. The
			// helpers and bombs already spawned are not touched again by this routine.
			yield break;
		}
		// play1 is read once, as the Enemy of player 0. The co-op grid read and the co-op weapon
		// copy both use this reference and do not call dm.getPlayer again.
		Enemy play1 = dm.getPlayer(0).e;
		Enemy play2;
		// This single check decides co-op for the rest of the wave. Every later branch that
		// builds, spawns, copies or activates a second copy keys off play2, or off mim2 derived
		// from it.
		if (dm.getPlayer(1) != null){
			play2 = dm.getPlayer(1).e;
		}
		else{
			play2 = null;
		}
		// Polls until all six bombs have finished. A bomb counts as finished when its forwardside
		// is 10 or it is no longer active. cnt is reset each pass, so a bomb is counted only while
		// it is still finished. The count reaches 6 only in a single pass where all six qualify.
		while(cnt < 6){
			cnt = 0;
			// A zero-second wait still hands control back for a frame, so each pass spans at least
			// one frame.
			yield return new WaitForSeconds(0.0f);
			// A frame is yielded between bombs, so bombs can change state while a pass is under
			// way. A bomb counted early in a pass stays counted for that pass even if it changes
			// afterward, and the reset of cnt at the next pass is what catches such changes.
			foreach(Enemy bomb in bombs){
				// bombsMimic writes 10 to forwardside once a bomb gets within about 0.17 units of
				// the mirrored player point. The !isActive test covers bombs that stopped being
				// active for any other reason. A bomb that is still active but was never steered,
				// because no player existed at spawn, matches neither test.
				if (bomb.forwardside == 10 || !bomb.isActive){
						cnt++;
				}
				// Breaking as soon as the sixth bomb is counted skips the per-bomb yield. The
				// while condition then sees cnt == 6 and the wait ends in that same frame.
				if (cnt == 6 ){
					break;
				}
				// Yields after each bomb, so one full pass over six bombs takes about six frames.
				yield return new WaitForSeconds(0.0f);
			}
		}
		// Any bomb still active after the wait is detonated and returned to the enemy pool.
		// Inactive ones are skipped, so a bomb is not pooled twice.
		foreach(Enemy bomb in bombs){
				if (bomb.isActive == true){
					// jibakuGeorge runs before poolEnemy, so it acts on the bomb while the bomb is
					// still active and has not yet gone back to the pool.
					bomb.jibakuGeorge();
					dm.egod.poolEnemy(bomb);
				}
				// One frame is yielded per bomb, whether or not that bomb was detonated, so this
				// pass over six bombs always takes six frames.
				yield return new WaitForSeconds(0.0f);
			}
		// A game over in the wait also ends the wave.
		if (dm.getPlayer(0) == null){
			yield break;
		}
		// Each data grid is rows of (pixel type, weapon type) pairs, which spawnBoss turns into a
		// ship.
		Vector2[][] data;
		// Two flags choose the layout. dm.solo picks the fixed 3x3 ship. Otherwise, a null play2
		// picks a single grid read through dm.getPlayer(), and a non-null play2 picks two grids
		// read through play1 and play2.
		if (!dm.solo){
			if (play2 == null){
				for (int i = 0; i < 21; i++){
	                for (int j = 0; j < 21; j++)
	                {
					// Reads the player's 21x21 pixel grid. Column j maps to x = -10+j and row i
					// maps to y = 10-i. For example, j=0, i=0 reads (-10, 10), the top-left
					// corner. An empty cell becomes type -1 with weapon type 0.
					arrType[j,i] = dm.getPlayer().e.p.getPixelAtID(-10 +j, 10 - i) != null ? dm.getPlayer().e.p.getPixelAtID(-10 +j, 10 - i).type : -1;
					// This single-player branch calls dm.getPlayer() fresh for every cell instead
					// of using play1. So it reads whichever ship dm.getPlayer() returns after the
					// bomb wait, four lookups per cell.
					arrTypeW[j,i] = dm.getPlayer().e.p.getPixelAtID(-10 +j, 10- i) != null ? dm.getPlayer().e.p.getPixelAtID(-10 +j, 10- i).me.weapT : 0;
					// Pixel type 5 is never copied as 5; it becomes type 6 on the boss.
					if (arrType[j,i] == 5){
						arrType[j,i] = 6;
					}
					// Storing at [20-j, 20-i] flips both axes, which turns the copy 180 degrees.
					// For example, the player's top-left cell j=0, i=0 lands at [20,20], the
					// bottom-right of the copy.
					arrVec1[20-j,20-i] = new Vector2(arrType[j,i], arrTypeW[j,i]);
					}
				}
				// Row r of data is arrVec1[0..20, r]. The center cell [10,10] is always replaced
				// by (-2, 0), whatever the player has there; the solo 3x3 grid uses the same
				// center value.
				data = new Vector2[][]{
					new Vector2[]{arrVec1[0,0], arrVec1[1,0], arrVec1[2,0], arrVec1[3,0], arrVec1[4,0], arrVec1[5,0], arrVec1[6,0], arrVec1[7,0], arrVec1[8,0], arrVec1[9,0], arrVec1[10,0], arrVec1[11,0], arrVec1[12,0], arrVec1[13,0], arrVec1[14,0], arrVec1[15,0], arrVec1[16,0], arrVec1[17,0], arrVec1[18,0], arrVec1[19,0], arrVec1[20,0]},
					new Vector2[]{arrVec1[0,1], arrVec1[1,1], arrVec1[2,1], arrVec1[3,1], arrVec1[4,1], arrVec1[5,1], arrVec1[6,1], arrVec1[7,1], arrVec1[8,1], arrVec1[9,1], arrVec1[10,1], arrVec1[11,1], arrVec1[12,1], arrVec1[13,1], arrVec1[14,1], arrVec1[15,1], arrVec1[16,1], arrVec1[17,1], arrVec1[18,1], arrVec1[19,1], arrVec1[20,1]},
					new Vector2[]{arrVec1[0,2], arrVec1[1,2], arrVec1[2,2], arrVec1[3,2], arrVec1[4,2], arrVec1[5,2], arrVec1[6,2], arrVec1[7,2], arrVec1[8,2], arrVec1[9,2], arrVec1[10,2], arrVec1[11,2], arrVec1[12,2], arrVec1[13,2], arrVec1[14,2], arrVec1[15,2], arrVec1[16,2], arrVec1[17,2], arrVec1[18,2], arrVec1[19,2], arrVec1[20,2]},
					new Vector2[]{arrVec1[0,3], arrVec1[1,3], arrVec1[2,3], arrVec1[3,3], arrVec1[4,3], arrVec1[5,3], arrVec1[6,3], arrVec1[7,3], arrVec1[8,3], arrVec1[9,3], arrVec1[10,3], arrVec1[11,3], arrVec1[12,3], arrVec1[13,3], arrVec1[14,3], arrVec1[15,3], arrVec1[16,3], arrVec1[17,3], arrVec1[18,3], arrVec1[19,3], arrVec1[20,3]},
					new Vector2[]{arrVec1[0,4], arrVec1[1,4], arrVec1[2,4], arrVec1[3,4], arrVec1[4,4], arrVec1[5,4], arrVec1[6,4], arrVec1[7,4], arrVec1[8,4], arrVec1[9,4], arrVec1[10,4], arrVec1[11,4], arrVec1[12,4], arrVec1[13,4], arrVec1[14,4], arrVec1[15,4], arrVec1[16,4], arrVec1[17,4], arrVec1[18,4], arrVec1[19,4], arrVec1[20,4]},
					new Vector2[]{arrVec1[0,5], arrVec1[1,5], arrVec1[2,5], arrVec1[3,5], arrVec1[4,5], arrVec1[5,5], arrVec1[6,5], arrVec1[7,5], arrVec1[8,5], arrVec1[9,5], arrVec1[10,5], arrVec1[11,5], arrVec1[12,5], arrVec1[13,5], arrVec1[14,5], arrVec1[15,5], arrVec1[16,5], arrVec1[17,5], arrVec1[18,5], arrVec1[19,5], arrVec1[20,5]},
					new Vector2[]{arrVec1[0,6], arrVec1[1,6], arrVec1[2,6], arrVec1[3,6], arrVec1[4,6], arrVec1[5,6], arrVec1[6,6], arrVec1[7,6], arrVec1[8,6], arrVec1[9,6], arrVec1[10,6], arrVec1[11,6], arrVec1[12,6], arrVec1[13,6], arrVec1[14,6], arrVec1[15,6], arrVec1[16,6], arrVec1[17,6], arrVec1[18,6], arrVec1[19,6], arrVec1[20,6]},
					new Vector2[]{arrVec1[0,7], arrVec1[1,7], arrVec1[2,7], arrVec1[3,7], arrVec1[4,7], arrVec1[5,7], arrVec1[6,7], arrVec1[7,7], arrVec1[8,7], arrVec1[9,7], arrVec1[10,7], arrVec1[11,7], arrVec1[12,7], arrVec1[13,7], arrVec1[14,7], arrVec1[15,7], arrVec1[16,7], arrVec1[17,7], arrVec1[18,7], arrVec1[19,7], arrVec1[20,7]},
					new Vector2[]{arrVec1[0,8], arrVec1[1,8], arrVec1[2,8], arrVec1[3,8], arrVec1[4,8], arrVec1[5,8], arrVec1[6,8], arrVec1[7,8], arrVec1[8,8], arrVec1[9,8], arrVec1[10,8], arrVec1[11,8], arrVec1[12,8], arrVec1[13,8], arrVec1[14,8], arrVec1[15,8], arrVec1[16,8], arrVec1[17,8], arrVec1[18,8], arrVec1[19,8], arrVec1[20,8]},
					new Vector2[]{arrVec1[0,9], arrVec1[1,9], arrVec1[2,9], arrVec1[3,9], arrVec1[4,9], arrVec1[5,9], arrVec1[6,9], arrVec1[7,9], arrVec1[8,9], arrVec1[9,9], arrVec1[10,9], arrVec1[11,9], arrVec1[12,9], arrVec1[13,9], arrVec1[14,9], arrVec1[15,9], arrVec1[16,9], arrVec1[17,9], arrVec1[18,9], arrVec1[19,9], arrVec1[20,9]},
					new Vector2[]{arrVec1[0,10], arrVec1[1,10], arrVec1[2,10], arrVec1[3,10], arrVec1[4,10], arrVec1[5,10], arrVec1[6,10], arrVec1[7,10], arrVec1[8,10], arrVec1[9,10], new Vector2(-2, 0), arrVec1[11,10], arrVec1[12,10], arrVec1[13,10], arrVec1[14,10], arrVec1[15,10], arrVec1[16,10], arrVec1[17,10], arrVec1[18,10], arrVec1[19,10], arrVec1[20,10]},
					new Vector2[]{arrVec1[0,11], arrVec1[1,11], arrVec1[2,11], arrVec1[3,11], arrVec1[4,11], arrVec1[5,11], arrVec1[6,11], arrVec1[7,11], arrVec1[8,11], arrVec1[9,11], arrVec1[10,11], arrVec1[11,11], arrVec1[12,11], arrVec1[13,11], arrVec1[14,11], arrVec1[15,11], arrVec1[16,11], arrVec1[17,11], arrVec1[18,11], arrVec1[19,11], arrVec1[20,11]},
					new Vector2[]{arrVec1[0,12], arrVec1[1,12], arrVec1[2,12], arrVec1[3,12], arrVec1[4,12], arrVec1[5,12], arrVec1[6,12], arrVec1[7,12], arrVec1[8,12], arrVec1[9,12], arrVec1[10,12], arrVec1[11,12], arrVec1[12,12], arrVec1[13,12], arrVec1[14,12], arrVec1[15,12], arrVec1[16,12], arrVec1[17,12], arrVec1[18,12], arrVec1[19,12], arrVec1[20,12]},
					new Vector2[]{arrVec1[0,13], arrVec1[1,13], arrVec1[2,13], arrVec1[3,13], arrVec1[4,13], arrVec1[5,13], arrVec1[6,13], arrVec1[7,13], arrVec1[8,13], arrVec1[9,13], arrVec1[10,13], arrVec1[11,13], arrVec1[12,13], arrVec1[13,13], arrVec1[14,13], arrVec1[15,13], arrVec1[16,13], arrVec1[17,13], arrVec1[18,13], arrVec1[19,13], arrVec1[20,13]},
					new Vector2[]{arrVec1[0,14], arrVec1[1,14], arrVec1[2,14], arrVec1[3,14], arrVec1[4,14], arrVec1[5,14], arrVec1[6,14], arrVec1[7,14], arrVec1[8,14], arrVec1[9,14], arrVec1[10,14], arrVec1[11,14], arrVec1[12,14], arrVec1[13,14], arrVec1[14,14], arrVec1[15,14], arrVec1[16,14], arrVec1[17,14], arrVec1[18,14], arrVec1[19,14], arrVec1[20,14]},
					new Vector2[]{arrVec1[0,15], arrVec1[1,15], arrVec1[2,15], arrVec1[3,15], arrVec1[4,15], arrVec1[5,15], arrVec1[6,15], arrVec1[7,15], arrVec1[8,15], arrVec1[9,15], arrVec1[10,15], arrVec1[11,15], arrVec1[12,15], arrVec1[13,15], arrVec1[14,15], arrVec1[15,15], arrVec1[16,15], arrVec1[17,15], arrVec1[18,15], arrVec1[19,15], arrVec1[20,15]},
					new Vector2[]{arrVec1[0,16], arrVec1[1,16], arrVec1[2,16], arrVec1[3,16], arrVec1[4,16], arrVec1[5,16], arrVec1[6,16], arrVec1[7,16], arrVec1[8,16], arrVec1[9,16], arrVec1[10,16], arrVec1[11,16], arrVec1[12,16], arrVec1[13,16], arrVec1[14,16], arrVec1[15,16], arrVec1[16,16], arrVec1[17,16], arrVec1[18,16], arrVec1[19,16], arrVec1[20,16]},
					new Vector2[]{arrVec1[0,17], arrVec1[1,17], arrVec1[2,17], arrVec1[3,17], arrVec1[4,17], arrVec1[5,17], arrVec1[6,17], arrVec1[7,17], arrVec1[8,17], arrVec1[9,17], arrVec1[10,17], arrVec1[11,17], arrVec1[12,17], arrVec1[13,17], arrVec1[14,17], arrVec1[15,17], arrVec1[16,17], arrVec1[17,17], arrVec1[18,17], arrVec1[19,17], arrVec1[20,17]},
					new Vector2[]{arrVec1[0,18], arrVec1[1,18], arrVec1[2,18], arrVec1[3,18], arrVec1[4,18], arrVec1[5,18], arrVec1[6,18], arrVec1[7,18], arrVec1[8,18], arrVec1[9,18], arrVec1[10,18], arrVec1[11,18], arrVec1[12,18], arrVec1[13,18], arrVec1[14,18], arrVec1[15,18], arrVec1[16,18], arrVec1[17,18], arrVec1[18,18], arrVec1[19,18], arrVec1[20,18]},
					new Vector2[]{arrVec1[0,19], arrVec1[1,19], arrVec1[2,19], arrVec1[3,19], arrVec1[4,19], arrVec1[5,19], arrVec1[6,19], arrVec1[7,19], arrVec1[8,19], arrVec1[9,19], arrVec1[10,19], arrVec1[11,19], arrVec1[12,19], arrVec1[13,19], arrVec1[14,19], arrVec1[15,19], arrVec1[16,19], arrVec1[17,19], arrVec1[18,19], arrVec1[19,19], arrVec1[20,19]},
					new Vector2[]{arrVec1[0,20], arrVec1[1,20], arrVec1[2,20], arrVec1[3,20], arrVec1[4,20], arrVec1[5,20], arrVec1[6,20], arrVec1[7,20], arrVec1[8,20], arrVec1[9,20], arrVec1[10,20], arrVec1[11,20], arrVec1[12,20], arrVec1[13,20], arrVec1[14,20], arrVec1[15,20], arrVec1[16,20], arrVec1[17,20], arrVec1[18,20], arrVec1[19,20], arrVec1[20,20]},
				};
			}
			
			else{
				// In co-op, each player gets its own grid: play1 goes into data, play2 into data1.
				for (int i = 0; i < 21; i++){
	                for (int j = 0; j < 21; j++)
	                {
					// This read is identical to the single-player one except that it goes through
					// the captured play1. For example, a player pixel at ID (3, 4) is read at j =
					// 13, i = 6 and stored in arrVec1[7, 14]. That makes it row 14, column 7 of
					// data.
					arrType[j,i] = play1.p.getPixelAtID(-10 +j, 10 - i) != null ? play1.p.getPixelAtID(-10 +j, 10 - i).type : -1;
					arrTypeW[j,i] = play1.p.getPixelAtID(-10 +j, 10 - i) != null ? play1.p.getPixelAtID(-10 +j, 10 - i).me.weapT : 0;
					if (arrType[j,i] == 5){
						arrType[j,i] = 6;
					}
					arrVec1[20-j,20-i] = new Vector2(arrType[j,i], arrTypeW[j,i]);
					}
				}
				data = new Vector2[][]{
					new Vector2[]{arrVec1[0,0], arrVec1[1,0], arrVec1[2,0], arrVec1[3,0], arrVec1[4,0], arrVec1[5,0], arrVec1[6,0], arrVec1[7,0], arrVec1[8,0], arrVec1[9,0], arrVec1[10,0], arrVec1[11,0], arrVec1[12,0], arrVec1[13,0], arrVec1[14,0], arrVec1[15,0], arrVec1[16,0], arrVec1[17,0], arrVec1[18,0], arrVec1[19,0], arrVec1[20,0]},
					new Vector2[]{arrVec1[0,1], arrVec1[1,1], arrVec1[2,1], arrVec1[3,1], arrVec1[4,1], arrVec1[5,1], arrVec1[6,1], arrVec1[7,1], arrVec1[8,1], arrVec1[9,1], arrVec1[10,1], arrVec1[11,1], arrVec1[12,1], arrVec1[13,1], arrVec1[14,1], arrVec1[15,1], arrVec1[16,1], arrVec1[17,1], arrVec1[18,1], arrVec1[19,1], arrVec1[20,1]},
					new Vector2[]{arrVec1[0,2], arrVec1[1,2], arrVec1[2,2], arrVec1[3,2], arrVec1[4,2], arrVec1[5,2], arrVec1[6,2], arrVec1[7,2], arrVec1[8,2], arrVec1[9,2], arrVec1[10,2], arrVec1[11,2], arrVec1[12,2], arrVec1[13,2], arrVec1[14,2], arrVec1[15,2], arrVec1[16,2], arrVec1[17,2], arrVec1[18,2], arrVec1[19,2], arrVec1[20,2]},
					new Vector2[]{arrVec1[0,3], arrVec1[1,3], arrVec1[2,3], arrVec1[3,3], arrVec1[4,3], arrVec1[5,3], arrVec1[6,3], arrVec1[7,3], arrVec1[8,3], arrVec1[9,3], arrVec1[10,3], arrVec1[11,3], arrVec1[12,3], arrVec1[13,3], arrVec1[14,3], arrVec1[15,3], arrVec1[16,3], arrVec1[17,3], arrVec1[18,3], arrVec1[19,3], arrVec1[20,3]},
					new Vector2[]{arrVec1[0,4], arrVec1[1,4], arrVec1[2,4], arrVec1[3,4], arrVec1[4,4], arrVec1[5,4], arrVec1[6,4], arrVec1[7,4], arrVec1[8,4], arrVec1[9,4], arrVec1[10,4], arrVec1[11,4], arrVec1[12,4], arrVec1[13,4], arrVec1[14,4], arrVec1[15,4], arrVec1[16,4], arrVec1[17,4], arrVec1[18,4], arrVec1[19,4], arrVec1[20,4]},
					new Vector2[]{arrVec1[0,5], arrVec1[1,5], arrVec1[2,5], arrVec1[3,5], arrVec1[4,5], arrVec1[5,5], arrVec1[6,5], arrVec1[7,5], arrVec1[8,5], arrVec1[9,5], arrVec1[10,5], arrVec1[11,5], arrVec1[12,5], arrVec1[13,5], arrVec1[14,5], arrVec1[15,5], arrVec1[16,5], arrVec1[17,5], arrVec1[18,5], arrVec1[19,5], arrVec1[20,5]},
					new Vector2[]{arrVec1[0,6], arrVec1[1,6], arrVec1[2,6], arrVec1[3,6], arrVec1[4,6], arrVec1[5,6], arrVec1[6,6], arrVec1[7,6], arrVec1[8,6], arrVec1[9,6], arrVec1[10,6], arrVec1[11,6], arrVec1[12,6], arrVec1[13,6], arrVec1[14,6], arrVec1[15,6], arrVec1[16,6], arrVec1[17,6], arrVec1[18,6], arrVec1[19,6], arrVec1[20,6]},
					new Vector2[]{arrVec1[0,7], arrVec1[1,7], arrVec1[2,7], arrVec1[3,7], arrVec1[4,7], arrVec1[5,7], arrVec1[6,7], arrVec1[7,7], arrVec1[8,7], arrVec1[9,7], arrVec1[10,7], arrVec1[11,7], arrVec1[12,7], arrVec1[13,7], arrVec1[14,7], arrVec1[15,7], arrVec1[16,7], arrVec1[17,7], arrVec1[18,7], arrVec1[19,7], arrVec1[20,7]},
					new Vector2[]{arrVec1[0,8], arrVec1[1,8], arrVec1[2,8], arrVec1[3,8], arrVec1[4,8], arrVec1[5,8], arrVec1[6,8], arrVec1[7,8], arrVec1[8,8], arrVec1[9,8], arrVec1[10,8], arrVec1[11,8], arrVec1[12,8], arrVec1[13,8], arrVec1[14,8], arrVec1[15,8], arrVec1[16,8], arrVec1[17,8], arrVec1[18,8], arrVec1[19,8], arrVec1[20,8]},
					new Vector2[]{arrVec1[0,9], arrVec1[1,9], arrVec1[2,9], arrVec1[3,9], arrVec1[4,9], arrVec1[5,9], arrVec1[6,9], arrVec1[7,9], arrVec1[8,9], arrVec1[9,9], arrVec1[10,9], arrVec1[11,9], arrVec1[12,9], arrVec1[13,9], arrVec1[14,9], arrVec1[15,9], arrVec1[16,9], arrVec1[17,9], arrVec1[18,9], arrVec1[19,9], arrVec1[20,9]},
					new Vector2[]{arrVec1[0,10], arrVec1[1,10], arrVec1[2,10], arrVec1[3,10], arrVec1[4,10], arrVec1[5,10], arrVec1[6,10], arrVec1[7,10], arrVec1[8,10], arrVec1[9,10], new Vector2(-2, 0), arrVec1[11,10], arrVec1[12,10], arrVec1[13,10], arrVec1[14,10], arrVec1[15,10], arrVec1[16,10], arrVec1[17,10], arrVec1[18,10], arrVec1[19,10], arrVec1[20,10]},
					new Vector2[]{arrVec1[0,11], arrVec1[1,11], arrVec1[2,11], arrVec1[3,11], arrVec1[4,11], arrVec1[5,11], arrVec1[6,11], arrVec1[7,11], arrVec1[8,11], arrVec1[9,11], arrVec1[10,11], arrVec1[11,11], arrVec1[12,11], arrVec1[13,11], arrVec1[14,11], arrVec1[15,11], arrVec1[16,11], arrVec1[17,11], arrVec1[18,11], arrVec1[19,11], arrVec1[20,11]},
					new Vector2[]{arrVec1[0,12], arrVec1[1,12], arrVec1[2,12], arrVec1[3,12], arrVec1[4,12], arrVec1[5,12], arrVec1[6,12], arrVec1[7,12], arrVec1[8,12], arrVec1[9,12], arrVec1[10,12], arrVec1[11,12], arrVec1[12,12], arrVec1[13,12], arrVec1[14,12], arrVec1[15,12], arrVec1[16,12], arrVec1[17,12], arrVec1[18,12], arrVec1[19,12], arrVec1[20,12]},
					new Vector2[]{arrVec1[0,13], arrVec1[1,13], arrVec1[2,13], arrVec1[3,13], arrVec1[4,13], arrVec1[5,13], arrVec1[6,13], arrVec1[7,13], arrVec1[8,13], arrVec1[9,13], arrVec1[10,13], arrVec1[11,13], arrVec1[12,13], arrVec1[13,13], arrVec1[14,13], arrVec1[15,13], arrVec1[16,13], arrVec1[17,13], arrVec1[18,13], arrVec1[19,13], arrVec1[20,13]},
					new Vector2[]{arrVec1[0,14], arrVec1[1,14], arrVec1[2,14], arrVec1[3,14], arrVec1[4,14], arrVec1[5,14], arrVec1[6,14], arrVec1[7,14], arrVec1[8,14], arrVec1[9,14], arrVec1[10,14], arrVec1[11,14], arrVec1[12,14], arrVec1[13,14], arrVec1[14,14], arrVec1[15,14], arrVec1[16,14], arrVec1[17,14], arrVec1[18,14], arrVec1[19,14], arrVec1[20,14]},
					new Vector2[]{arrVec1[0,15], arrVec1[1,15], arrVec1[2,15], arrVec1[3,15], arrVec1[4,15], arrVec1[5,15], arrVec1[6,15], arrVec1[7,15], arrVec1[8,15], arrVec1[9,15], arrVec1[10,15], arrVec1[11,15], arrVec1[12,15], arrVec1[13,15], arrVec1[14,15], arrVec1[15,15], arrVec1[16,15], arrVec1[17,15], arrVec1[18,15], arrVec1[19,15], arrVec1[20,15]},
					new Vector2[]{arrVec1[0,16], arrVec1[1,16], arrVec1[2,16], arrVec1[3,16], arrVec1[4,16], arrVec1[5,16], arrVec1[6,16], arrVec1[7,16], arrVec1[8,16], arrVec1[9,16], arrVec1[10,16], arrVec1[11,16], arrVec1[12,16], arrVec1[13,16], arrVec1[14,16], arrVec1[15,16], arrVec1[16,16], arrVec1[17,16], arrVec1[18,16], arrVec1[19,16], arrVec1[20,16]},
					new Vector2[]{arrVec1[0,17], arrVec1[1,17], arrVec1[2,17], arrVec1[3,17], arrVec1[4,17], arrVec1[5,17], arrVec1[6,17], arrVec1[7,17], arrVec1[8,17], arrVec1[9,17], arrVec1[10,17], arrVec1[11,17], arrVec1[12,17], arrVec1[13,17], arrVec1[14,17], arrVec1[15,17], arrVec1[16,17], arrVec1[17,17], arrVec1[18,17], arrVec1[19,17], arrVec1[20,17]},
					new Vector2[]{arrVec1[0,18], arrVec1[1,18], arrVec1[2,18], arrVec1[3,18], arrVec1[4,18], arrVec1[5,18], arrVec1[6,18], arrVec1[7,18], arrVec1[8,18], arrVec1[9,18], arrVec1[10,18], arrVec1[11,18], arrVec1[12,18], arrVec1[13,18], arrVec1[14,18], arrVec1[15,18], arrVec1[16,18], arrVec1[17,18], arrVec1[18,18], arrVec1[19,18], arrVec1[20,18]},
					new Vector2[]{arrVec1[0,19], arrVec1[1,19], arrVec1[2,19], arrVec1[3,19], arrVec1[4,19], arrVec1[5,19], arrVec1[6,19], arrVec1[7,19], arrVec1[8,19], arrVec1[9,19], arrVec1[10,19], arrVec1[11,19], arrVec1[12,19], arrVec1[13,19], arrVec1[14,19], arrVec1[15,19], arrVec1[16,19], arrVec1[17,19], arrVec1[18,19], arrVec1[19,19], arrVec1[20,19]},
					new Vector2[]{arrVec1[0,20], arrVec1[1,20], arrVec1[2,20], arrVec1[3,20], arrVec1[4,20], arrVec1[5,20], arrVec1[6,20], arrVec1[7,20], arrVec1[8,20], arrVec1[9,20], arrVec1[10,20], arrVec1[11,20], arrVec1[12,20], arrVec1[13,20], arrVec1[14,20], arrVec1[15,20], arrVec1[16,20], arrVec1[17,20], arrVec1[18,20], arrVec1[19,20], arrVec1[20,20]},
				};
				// arrVec1 is reused for the second player. data was already filled from it, and
				// Vector2 is a value type, so those copies keep player 1's values.
				for (int i = 0; i < 21; i++){
	                // Every one of the 441 cells of arrVec1 is overwritten in this pass, because
	                // 20-j and 20-i each cover 0 to 20. No value from player 1 is left in the grid
	                // when data1 is built from it.
	                for (int j = 0; j < 21; j++)
	                {
					// Player 2 is read through play2, the reference captured before the bomb wait.
					// Empty cells again become (-1, 0), and type 5 is again turned into type 6.
					arrType[j,i] = play2.p.getPixelAtID(-10 +j, 10 - i) != null ? play2.p.getPixelAtID(-10 +j, 10 - i).type : -1;
					arrTypeW[j,i] = play2.p.getPixelAtID(-10 +j, 10 - i) != null ? play2.p.getPixelAtID(-10 +j, 10 - i).me.weapT : 0;
					if (arrType[j,i] == 5){
						arrType[j,i] = 6;
					}
					arrVec1[20-j,20-i] = new Vector2(arrType[j,i], arrTypeW[j,i]);
					}
				}
				// data1 uses the same 21-row order as data and the same (-2, 0) value at row 10,
				// column 10. The copy built from it therefore has the same core cell as the first
				// copy.
				data1 = new Vector2[][]{
					new Vector2[]{arrVec1[0,0], arrVec1[1,0], arrVec1[2,0], arrVec1[3,0], arrVec1[4,0], arrVec1[5,0], arrVec1[6,0], arrVec1[7,0], arrVec1[8,0], arrVec1[9,0], arrVec1[10,0], arrVec1[11,0], arrVec1[12,0], arrVec1[13,0], arrVec1[14,0], arrVec1[15,0], arrVec1[16,0], arrVec1[17,0], arrVec1[18,0], arrVec1[19,0], arrVec1[20,0]},
					new Vector2[]{arrVec1[0,1], arrVec1[1,1], arrVec1[2,1], arrVec1[3,1], arrVec1[4,1], arrVec1[5,1], arrVec1[6,1], arrVec1[7,1], arrVec1[8,1], arrVec1[9,1], arrVec1[10,1], arrVec1[11,1], arrVec1[12,1], arrVec1[13,1], arrVec1[14,1], arrVec1[15,1], arrVec1[16,1], arrVec1[17,1], arrVec1[18,1], arrVec1[19,1], arrVec1[20,1]},
					new Vector2[]{arrVec1[0,2], arrVec1[1,2], arrVec1[2,2], arrVec1[3,2], arrVec1[4,2], arrVec1[5,2], arrVec1[6,2], arrVec1[7,2], arrVec1[8,2], arrVec1[9,2], arrVec1[10,2], arrVec1[11,2], arrVec1[12,2], arrVec1[13,2], arrVec1[14,2], arrVec1[15,2], arrVec1[16,2], arrVec1[17,2], arrVec1[18,2], arrVec1[19,2], arrVec1[20,2]},
					new Vector2[]{arrVec1[0,3], arrVec1[1,3], arrVec1[2,3], arrVec1[3,3], arrVec1[4,3], arrVec1[5,3], arrVec1[6,3], arrVec1[7,3], arrVec1[8,3], arrVec1[9,3], arrVec1[10,3], arrVec1[11,3], arrVec1[12,3], arrVec1[13,3], arrVec1[14,3], arrVec1[15,3], arrVec1[16,3], arrVec1[17,3], arrVec1[18,3], arrVec1[19,3], arrVec1[20,3]},
					new Vector2[]{arrVec1[0,4], arrVec1[1,4], arrVec1[2,4], arrVec1[3,4], arrVec1[4,4], arrVec1[5,4], arrVec1[6,4], arrVec1[7,4], arrVec1[8,4], arrVec1[9,4], arrVec1[10,4], arrVec1[11,4], arrVec1[12,4], arrVec1[13,4], arrVec1[14,4], arrVec1[15,4], arrVec1[16,4], arrVec1[17,4], arrVec1[18,4], arrVec1[19,4], arrVec1[20,4]},
					new Vector2[]{arrVec1[0,5], arrVec1[1,5], arrVec1[2,5], arrVec1[3,5], arrVec1[4,5], arrVec1[5,5], arrVec1[6,5], arrVec1[7,5], arrVec1[8,5], arrVec1[9,5], arrVec1[10,5], arrVec1[11,5], arrVec1[12,5], arrVec1[13,5], arrVec1[14,5], arrVec1[15,5], arrVec1[16,5], arrVec1[17,5], arrVec1[18,5], arrVec1[19,5], arrVec1[20,5]},
					new Vector2[]{arrVec1[0,6], arrVec1[1,6], arrVec1[2,6], arrVec1[3,6], arrVec1[4,6], arrVec1[5,6], arrVec1[6,6], arrVec1[7,6], arrVec1[8,6], arrVec1[9,6], arrVec1[10,6], arrVec1[11,6], arrVec1[12,6], arrVec1[13,6], arrVec1[14,6], arrVec1[15,6], arrVec1[16,6], arrVec1[17,6], arrVec1[18,6], arrVec1[19,6], arrVec1[20,6]},
					new Vector2[]{arrVec1[0,7], arrVec1[1,7], arrVec1[2,7], arrVec1[3,7], arrVec1[4,7], arrVec1[5,7], arrVec1[6,7], arrVec1[7,7], arrVec1[8,7], arrVec1[9,7], arrVec1[10,7], arrVec1[11,7], arrVec1[12,7], arrVec1[13,7], arrVec1[14,7], arrVec1[15,7], arrVec1[16,7], arrVec1[17,7], arrVec1[18,7], arrVec1[19,7], arrVec1[20,7]},
					new Vector2[]{arrVec1[0,8], arrVec1[1,8], arrVec1[2,8], arrVec1[3,8], arrVec1[4,8], arrVec1[5,8], arrVec1[6,8], arrVec1[7,8], arrVec1[8,8], arrVec1[9,8], arrVec1[10,8], arrVec1[11,8], arrVec1[12,8], arrVec1[13,8], arrVec1[14,8], arrVec1[15,8], arrVec1[16,8], arrVec1[17,8], arrVec1[18,8], arrVec1[19,8], arrVec1[20,8]},
					new Vector2[]{arrVec1[0,9], arrVec1[1,9], arrVec1[2,9], arrVec1[3,9], arrVec1[4,9], arrVec1[5,9], arrVec1[6,9], arrVec1[7,9], arrVec1[8,9], arrVec1[9,9], arrVec1[10,9], arrVec1[11,9], arrVec1[12,9], arrVec1[13,9], arrVec1[14,9], arrVec1[15,9], arrVec1[16,9], arrVec1[17,9], arrVec1[18,9], arrVec1[19,9], arrVec1[20,9]},
					new Vector2[]{arrVec1[0,10], arrVec1[1,10], arrVec1[2,10], arrVec1[3,10], arrVec1[4,10], arrVec1[5,10], arrVec1[6,10], arrVec1[7,10], arrVec1[8,10], arrVec1[9,10], new Vector2(-2, 0), arrVec1[11,10], arrVec1[12,10], arrVec1[13,10], arrVec1[14,10], arrVec1[15,10], arrVec1[16,10], arrVec1[17,10], arrVec1[18,10], arrVec1[19,10], arrVec1[20,10]},
					new Vector2[]{arrVec1[0,11], arrVec1[1,11], arrVec1[2,11], arrVec1[3,11], arrVec1[4,11], arrVec1[5,11], arrVec1[6,11], arrVec1[7,11], arrVec1[8,11], arrVec1[9,11], arrVec1[10,11], arrVec1[11,11], arrVec1[12,11], arrVec1[13,11], arrVec1[14,11], arrVec1[15,11], arrVec1[16,11], arrVec1[17,11], arrVec1[18,11], arrVec1[19,11], arrVec1[20,11]},
					new Vector2[]{arrVec1[0,12], arrVec1[1,12], arrVec1[2,12], arrVec1[3,12], arrVec1[4,12], arrVec1[5,12], arrVec1[6,12], arrVec1[7,12], arrVec1[8,12], arrVec1[9,12], arrVec1[10,12], arrVec1[11,12], arrVec1[12,12], arrVec1[13,12], arrVec1[14,12], arrVec1[15,12], arrVec1[16,12], arrVec1[17,12], arrVec1[18,12], arrVec1[19,12], arrVec1[20,12]},
					new Vector2[]{arrVec1[0,13], arrVec1[1,13], arrVec1[2,13], arrVec1[3,13], arrVec1[4,13], arrVec1[5,13], arrVec1[6,13], arrVec1[7,13], arrVec1[8,13], arrVec1[9,13], arrVec1[10,13], arrVec1[11,13], arrVec1[12,13], arrVec1[13,13], arrVec1[14,13], arrVec1[15,13], arrVec1[16,13], arrVec1[17,13], arrVec1[18,13], arrVec1[19,13], arrVec1[20,13]},
					new Vector2[]{arrVec1[0,14], arrVec1[1,14], arrVec1[2,14], arrVec1[3,14], arrVec1[4,14], arrVec1[5,14], arrVec1[6,14], arrVec1[7,14], arrVec1[8,14], arrVec1[9,14], arrVec1[10,14], arrVec1[11,14], arrVec1[12,14], arrVec1[13,14], arrVec1[14,14], arrVec1[15,14], arrVec1[16,14], arrVec1[17,14], arrVec1[18,14], arrVec1[19,14], arrVec1[20,14]},
					new Vector2[]{arrVec1[0,15], arrVec1[1,15], arrVec1[2,15], arrVec1[3,15], arrVec1[4,15], arrVec1[5,15], arrVec1[6,15], arrVec1[7,15], arrVec1[8,15], arrVec1[9,15], arrVec1[10,15], arrVec1[11,15], arrVec1[12,15], arrVec1[13,15], arrVec1[14,15], arrVec1[15,15], arrVec1[16,15], arrVec1[17,15], arrVec1[18,15], arrVec1[19,15], arrVec1[20,15]},
					new Vector2[]{arrVec1[0,16], arrVec1[1,16], arrVec1[2,16], arrVec1[3,16], arrVec1[4,16], arrVec1[5,16], arrVec1[6,16], arrVec1[7,16], arrVec1[8,16], arrVec1[9,16], arrVec1[10,16], arrVec1[11,16], arrVec1[12,16], arrVec1[13,16], arrVec1[14,16], arrVec1[15,16], arrVec1[16,16], arrVec1[17,16], arrVec1[18,16], arrVec1[19,16], arrVec1[20,16]},
					new Vector2[]{arrVec1[0,17], arrVec1[1,17], arrVec1[2,17], arrVec1[3,17], arrVec1[4,17], arrVec1[5,17], arrVec1[6,17], arrVec1[7,17], arrVec1[8,17], arrVec1[9,17], arrVec1[10,17], arrVec1[11,17], arrVec1[12,17], arrVec1[13,17], arrVec1[14,17], arrVec1[15,17], arrVec1[16,17], arrVec1[17,17], arrVec1[18,17], arrVec1[19,17], arrVec1[20,17]},
					new Vector2[]{arrVec1[0,18], arrVec1[1,18], arrVec1[2,18], arrVec1[3,18], arrVec1[4,18], arrVec1[5,18], arrVec1[6,18], arrVec1[7,18], arrVec1[8,18], arrVec1[9,18], arrVec1[10,18], arrVec1[11,18], arrVec1[12,18], arrVec1[13,18], arrVec1[14,18], arrVec1[15,18], arrVec1[16,18], arrVec1[17,18], arrVec1[18,18], arrVec1[19,18], arrVec1[20,18]},
					new Vector2[]{arrVec1[0,19], arrVec1[1,19], arrVec1[2,19], arrVec1[3,19], arrVec1[4,19], arrVec1[5,19], arrVec1[6,19], arrVec1[7,19], arrVec1[8,19], arrVec1[9,19], arrVec1[10,19], arrVec1[11,19], arrVec1[12,19], arrVec1[13,19], arrVec1[14,19], arrVec1[15,19], arrVec1[16,19], arrVec1[17,19], arrVec1[18,19], arrVec1[19,19], arrVec1[20,19]},
					new Vector2[]{arrVec1[0,20], arrVec1[1,20], arrVec1[2,20], arrVec1[3,20], arrVec1[4,20], arrVec1[5,20], arrVec1[6,20], arrVec1[7,20], arrVec1[8,20], arrVec1[9,20], arrVec1[10,20], arrVec1[11,20], arrVec1[12,20], arrVec1[13,20], arrVec1[14,20], arrVec1[15,20], arrVec1[16,20], arrVec1[17,20], arrVec1[18,20], arrVec1[19,20], arrVec1[20,20]},
				};
			
			}
		}
		else{
			// In solo play both copies are a fixed 3x3 ship with the same (-2, 0) center and empty
			// (0, 0) cells around it. No player pixels are read.
			data = new Vector2[][]{
				new Vector2[]{new Vector2(0,0),new Vector2(0,0),new Vector2(0,0)},
				new Vector2[]{new Vector2(0,0),new Vector2(-2,0),new Vector2(0,0)},	
				new Vector2[]{new Vector2(0,0),new Vector2(0,0),new Vector2(0,0)}	
				};
			// data1 is built as its own set of arrays, with the same content as data but not a
			// reference to it. Changing one later does not change the other.
			data1 = new Vector2[][]{
				new Vector2[]{new Vector2(0,0),new Vector2(0,0),new Vector2(0,0)},
				new Vector2[]{new Vector2(0,0),new Vector2(-2,0),new Vector2(0,0)},	
				new Vector2[]{new Vector2(0,0),new Vector2(0,0),new Vector2(0,0)}	
				};
		}
		while(cnt < 6){
			cnt = 0;
			yield return null;
			foreach(Enemy bomb in bombs){
				if (bomb.forwardside == 10 || !bomb.isActive){
						cnt++;
				}
				if (cnt == 6 ){
					break;
				}
				yield return null;
			}
		}
		foreach(Enemy bomb in bombs){
				if (bomb.isActive == true){
					bomb.jibakuGeorge();
					dm.egod.poolEnemy(bomb);
				}
				yield return null;
			}
		// Player 0 is checked again because the bomb pass above yields a frame per bomb. A game
		// over in those frames ends the wave here, before any copy is spawned.
		if (dm.getPlayer(0) == null){
			yield break;
		}
		Enemy mim;
		// mim2 starts as null so the later null checks on it can tell a single copy from co-op.
		// Only the play2 check below assigns it.
		Enemy mim2=null;
		// Each copy spawns at its player's position mirrored through the origin. For example, a
		// player at (3, -4) gets a copy at (-3, 4).
		mim= lonePix.spawn(5, -play1.box.globalPos, new Vector2(0, 0), 0, 0);
		if (play2 != null){
			// Positions are read at this moment, after both bomb passes, and not when play1 and
			// play2 were captured. A player who moved during the bomb phase gets a copy opposite
			// their current spot.
			mim2= lonePix.spawn(5, -play2.box.globalPos, new Vector2(0, 0), 0, 0);
		}
		// Both boss bodies are built at the same pos with direction (0,-1). Each is attached to
		// its own holder's p, which is later used to look up the copy's pixels.
		pix.spawnBoss(pos, new Vector2(0,-1), data, mim.p, 100f);
		if (play2 != null){
			// data1 is passed to spawnBoss only here. The second copy's body is therefore player
			// 2's rotated grid, or the fixed 3x3 ship in solo play when a second player exists.
			pix.spawnBoss(pos, new Vector2(0,-1), data1, mim2.p, 100f);
		}
		// The copies are published in the static fields, so other routines can reach them.
		// mimicBoss1 is set only in co-op.
		mimicBoss = mim.p;
		if (play2 != null){
			mimicBoss1 = mim2.p;
		}
		// Weapon settings are copied one frame after the bosses spawn, not in the same frame.
		yield return null;
		// This condition and the play2 check choose among three paths. Solo play gets no copying
		// at all, a single player gets one copy loop, and co-op gets two loops, one per player and
		// copy.
		if (!dm.solo){
			if (play2 == null){
				// Only runs outside solo play. The solo copy keeps whatever weapons spawnBoss gave
				// it.
				for (int i = 0; i < 21; i++){
   					// The same 441 cells are walked again. This time pixels are looked up directly
   					// through both ships' p by ID, and the grid arrays are not used.
   					for (int j = 0; j < 21; j++)
	                {	
	
						// The copy's pixel at (10-j, 10-i) is paired with the player's pixel at
						// (-10+j, -10+i), the same point negated. For example, j=3, i=5 pairs the
						// player's (-7,-5) with the copy's (7,5), which matches the 180-degree
						// turn used to build the grid.
						if (mim.p.getPixelAtID(10 - j, 10 - i) != null){
							// Five weapon slots, 0 to 4, are checked on every paired pixel.
							for (int k = 0; k < 5; k++){
							// The outer test needs four things: the player's pixel, its slot k
							// weapon, the copy pixel's me, and the player pixel's me. Only when
							// all four are present is either branch below tried for slot k.
							if (dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i) != null && dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k] != null && mim.p.getPixelAtID(10 - j, 10 - i).me != null && dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me != null)	{
								// If the player's weapon sits in its forward slot k and the copy
								// has nothing in slot k, the settings go into the copy's slot 2
								// instead. This branch requires the copy's pixel to have a slot 2
								// weapon.
								if (dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k] != null && dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.forwardside == k && mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k] == null && mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2] != null){
									// The bullet template is copied only when both sides have one.
									// Without that, the weapon keeps its own bullet while still
									// taking the player's fire settings below.
									if (mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet != null && dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.forwardside].modelBullet != null)	{
										 // Inside this branch weapons[forwardside] is the same
										 // weapon as weapons[k], because the branch runs only when
										 // forwardside equals k. The clone call fills the copy's
										 // slot 2 template from the player's forward template, and
										 // the field assignments after it then set five of that
										 // template's values to the player's values.
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.clone(dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.forwardside].modelBullet);
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.velocity = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].modelBullet.velocity;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.angularA = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].modelBullet.angularA;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.angularV = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.forwardside].modelBullet.angularV;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.minSpd2 = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].modelBullet.minSpd2;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.maxSpd2 = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].modelBullet.maxSpd2;
									}
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].velocity = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].velocity;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].acceleration = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].acceleration;
									// Turned by half a turn to face the other way. For example, 90
									// becomes 270, and 270 becomes 90, since (270+180)%360 = 90.
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].initialAngle = (dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].initialAngle+180) %360;
									// fireRate is copied unchanged. Once both sides are restarted
									// below, the player's forward weapon and the copy's slot 2
									// weapon fire at the same rate.
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].fireRate = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].fireRate;
									// The angle step is negated, so the copy's spread turns the
									// opposite way to the player's.
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].deltaAngle = -dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].deltaAngle;
									// deltaRadius, radiusShot, numShots and bulletsPerShot are
									// copied as they are. In this branch only initialAngle and
									// deltaAngle are changed on the way over.
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].deltaRadius = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].deltaRadius;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].radiusShot = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].radiusShot;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].numShots = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].numShots;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].bulletsPerShot = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].bulletsPerShot;
									// The copy's pixel also takes over the player's move
									// variables, not just the weapon.
									mim.p.getPixelAtID(10 - j, 10 - i).me.setMVs(dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.moveVars);
									// In this branch angularA is set by plain assignment. The slot
									// k branch below also calls setAngular with both angularA and
									// angularV before assigning angularA.
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].angularA = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].angularA;
									// Both sides are stopped and then fired in the same frame, so
									// the player's weapon and its copy restart their firing cycles
									// together.
									dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.fireWeaps = false;
									// fireWeaps is cleared and stopfire is called on the player's
									// pixel as well. The player's own ship is changed by this step
									// too, not only the copy.
									dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.stopfire();
									mim.p.getPixelAtID(10 - j, 10 - i).me.fireWeaps=false;
									mim.p.getPixelAtID(10 - j, 10 - i).me.stopfire();
									// The player's weapon that gets restarted is the forward one,
									// which is slot k. The copy restarts its slot 2 weapon, which
									// just received the settings.
									dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].fire();
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].fire();
								}
								else if (mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k] != null && dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k] != null){
									// This slot k branch runs when both sides have a weapon in
									// slot k and the forward-slot case did not apply. For example,
									// it runs when the copy pixel already has its own slot k
									// weapon, so nothing has to be moved into slot 2.
									if (mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet != null && dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].modelBullet != null)	{
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.clone(dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].modelBullet);
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.velocity = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].modelBullet.velocity;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.angularA = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].modelBullet.angularA;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.angularV = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].modelBullet.angularV;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.minSpd2 = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].modelBullet.minSpd2;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.maxSpd2 = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].modelBullet.maxSpd2;
									}
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].velocity = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].velocity;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].acceleration = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].acceleration;
									// Same half-turn as above. For example, an initialAngle of 0
									// becomes 180.
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].initialAngle = (dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].initialAngle+180)%360;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].fireRate = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].fireRate;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].deltaAngle = -dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].deltaAngle;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].deltaRadius = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].deltaRadius;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].radiusShot = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].radiusShot;
									// angle is copied in this branch only. The slot 2 branch above
									// leaves the copy's slot 2 angle unchanged.
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].angle = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].angle;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].numShots = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].numShots;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].bulletsPerShot = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].bulletsPerShot;
									// setMVs runs once for each slot that reaches a branch. A
									// pixel with several matching slots has the player pixel's
									// moveVars written to the copy pixel several times.
									mim.p.getPixelAtID(10 - j, 10 - i).me.setMVs(dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.moveVars);
									// setAngular receives the player's slot k angularA and
									// angularV together, and both values apply to the copy's slot
									// k weapon.
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].setAngular(dm.getPlayer().e.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].angularA, dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].angularV);
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].angularA = dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].angularA;
									// On a pixel with several matching slots, this stop-and-fire
									// sequence repeats for each slot, in order 0 to 4, on the same
									// two pixels within one frame.
									dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.fireWeaps = false;
									dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.stopfire();
									mim.p.getPixelAtID(10 - j, 10 - i).me.fireWeaps=false;
									mim.p.getPixelAtID(10 - j, 10 - i).me.stopfire();
									dm.getPlayer().e.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].fire();
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].fire();
								}
							}
							}	  
	
						}
					}
				}
			}
			else{
				// Co-op: play1 is copied onto mim here, and play2 onto mim2 in the loop after.
				for (int i = 0; i < 21; i++){
   					// The co-op pass for player 1 is the single-player pass with dm.getPlayer()
   					// replaced by the captured play1. The pairing of IDs, the slot rules and the
   					// angle changes are the same.
   					for (int j = 0; j < 21; j++)
	                {	
	
						// Cells where the copy has no pixel are skipped before the player's pixel
						// is even looked up. Which cells are filled depends on what spawnBoss
						// built from data.
						if (mim.p.getPixelAtID(10 - j, 10 - i) != null){
							for (int k = 0; k < 5; k++){
							if (play1.p.getPixelAtID(-10 +j, -10 + i) != null && play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k] != null && mim.p.getPixelAtID(10 - j, 10 - i).me != null && play1.p.getPixelAtID(-10 +j, -10 + i).me != null)	{
								// As in the single-player pass, weapons[forwardside] in this
								// branch is the same weapon as weapons[k].
								if (play1.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k] != null && play1.p.getPixelAtID(-10 +j, -10 + i).me.forwardside == k && mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k] == null && mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2] != null){
									// Forward-slot case for player 1, with the same slot 2 target
									// and the same rules as the solo-player block above.
									if (mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet != null && play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10 + i).me.forwardside].modelBullet != null)	{
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.clone(play1.p.getPixelAtID(-10 +j, -10+ i).me.weapons[play1.p.getPixelAtID(-10 +j, -10 + i).me.forwardside].modelBullet);
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.velocity = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].modelBullet.velocity;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.angularA = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].modelBullet.angularA;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.angularV = play1.p.getPixelAtID(-10 +j, -10+ i).me.weapons[play1.p.getPixelAtID(-10 +j, -10 + i).me.forwardside].modelBullet.angularV;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.minSpd2 = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].modelBullet.minSpd2;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.maxSpd2 = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].modelBullet.maxSpd2;
									}
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].velocity = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].velocity;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].acceleration = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].acceleration;
									// For example, an initialAngle of 350 on player 1's forward
									// weapon gives (350+180)%360 = 170 on the copy's slot 2
									// weapon.
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].initialAngle = (play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].initialAngle+180)%360;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].fireRate = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].fireRate;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].deltaAngle = -play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].deltaAngle;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].deltaRadius = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].deltaRadius;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].radiusShot = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].radiusShot;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].numShots = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].numShots;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].bulletsPerShot = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].bulletsPerShot;
									// The move variables come from play1's pixel at the paired ID,
									// so each copy pixel can carry different move variables from
									// its neighbours.
									mim.p.getPixelAtID(10 - j, 10 - i).me.setMVs(play1.p.getPixelAtID(-10 +j, -10 + i).me.moveVars);
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].angularA = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].angularA;
									// The player's side is stopped before the copy's, and the
									// player's weapon is fired before the copy's, all within the
									// same frame.
									play1.p.getPixelAtID(-10 +j, -10 + i).me.fireWeaps = false;
									play1.p.getPixelAtID(-10 +j, -10 + i).me.stopfire();
									mim.p.getPixelAtID(10 - j, 10 - i).me.fireWeaps=false;
									mim.p.getPixelAtID(10 - j, 10 - i).me.stopfire();
									play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play1.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].fire();
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].fire();
								}
								else if (mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k] != null && play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k] != null){
									if (mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet != null && play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].modelBullet != null)	{
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.clone(play1.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].modelBullet);
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.velocity = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].modelBullet.velocity;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.angularA = play1.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].modelBullet.angularA;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.angularV = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].modelBullet.angularV;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.minSpd2 = play1.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].modelBullet.minSpd2;
										 mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.maxSpd2 = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].modelBullet.maxSpd2;
									}
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].velocity = play1.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].velocity;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].acceleration = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].acceleration;
									// An initialAngle of -90 gives (-90+180)%360 = 90. In C# the
									// remainder keeps the sign of the left operand, so an angle of
									// -270 gives -90, and values below -180 stay negative. Values
									// from 0 up to but not including 360 always land in that same
									// range.
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].initialAngle = (play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].initialAngle+180)%360;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].fireRate = play1.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].fireRate;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].deltaAngle = -play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].deltaAngle;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].deltaRadius = play1.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].deltaRadius;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].radiusShot = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].radiusShot;
									// angle goes across unchanged, with no half-turn, unlike
									// initialAngle two lines above.
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].angle = play1.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].angle;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].numShots = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].numShots;
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].bulletsPerShot = play1.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].bulletsPerShot;
									mim.p.getPixelAtID(10 - j, 10 - i).me.setMVs(play1.p.getPixelAtID(-10 +j, -10 + i).me.moveVars);
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].setAngular(play1.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].angularA, play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].angularV);
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].angularA = play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].angularA;
									play1.p.getPixelAtID(-10 +j, -10 + i).me.fireWeaps = false;
									play1.p.getPixelAtID(-10 +j, -10 + i).me.stopfire();
									mim.p.getPixelAtID(10 - j, 10 - i).me.fireWeaps=false;
									mim.p.getPixelAtID(10 - j, 10 - i).me.stopfire();
									// Only slot k is restarted on each side here, after both
									// pixels were stopped.
									play1.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].fire();
									mim.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].fire();
								}
							}
							}	  
	
						}
					}
				}
				// Same pairing for the second player and mim2. This loop only runs when play2
				// exists, so mim2 was spawned.
				for (int i = 0; i < 21; i++){
   					for (int j = 0; j < 21; j++)
	                {	
	
						// Cells are looked up through mim2's p, so player 2's weapon settings land
						// only on the second copy and never on mim.
						if (mim2.p.getPixelAtID(10 - j, 10 - i) != null){
							for (int k = 0; k < 5; k++){
							if (play2.p.getPixelAtID(-10 +j, -10 + i) != null && play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k] != null && mim2.p.getPixelAtID(10 - j, 10 - i).me != null && play2.p.getPixelAtID(-10 +j, -10 + i).me != null)	{
								if (play2.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k] != null && play2.p.getPixelAtID(-10 +j, -10 + i).me.forwardside == k && mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k] == null && mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2] != null){
									// Forward-slot case for player 2; the copy's slot 2 receives
									// the settings.
									if (mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet != null && play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10 + i).me.forwardside].modelBullet != null)	{
										 mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.clone(play2.p.getPixelAtID(-10 +j, -10+ i).me.weapons[play2.p.getPixelAtID(-10 +j, -10 + i).me.forwardside].modelBullet);
										 mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.velocity = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].modelBullet.velocity;
										 mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.angularA = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].modelBullet.angularA;
										 mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.angularV = play2.p.getPixelAtID(-10 +j, -10+ i).me.weapons[play2.p.getPixelAtID(-10 +j, -10 + i).me.forwardside].modelBullet.angularV;
										 mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.minSpd2 = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].modelBullet.minSpd2;
										 mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].modelBullet.maxSpd2 = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].modelBullet.maxSpd2;
									}
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].velocity = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].velocity;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].acceleration = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].acceleration;
									// The same half-turn applies to player 2. For example, an
									// initialAngle of 45 becomes 225 on mim2's slot 2 weapon.
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].initialAngle = (play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].initialAngle+180)%360;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].fireRate = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].fireRate;
									// For example, a deltaAngle of 15 on player 2's forward weapon
									// becomes -15 on mim2's slot 2 weapon.
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].deltaAngle = -play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].deltaAngle;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].deltaRadius = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].deltaRadius;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].radiusShot = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].radiusShot;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].numShots = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].numShots;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].bulletsPerShot = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].bulletsPerShot;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.setMVs(play2.p.getPixelAtID(-10 +j, -10 + i).me.moveVars);
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].angularA = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].angularA;
									// play2's pixel is stopped and restarted the same way, so in
									// co-op both players' ships have their matching weapons
									// restarted by this wave.
									play2.p.getPixelAtID(-10 +j, -10 + i).me.fireWeaps = false;
									play2.p.getPixelAtID(-10 +j, -10 + i).me.stopfire();
									mim2.p.getPixelAtID(10 - j, 10 - i).me.fireWeaps=false;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.stopfire();
									play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[play2.p.getPixelAtID(-10 +j, -10+ i).me.forwardside].fire();
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[2].fire();
								}
								else if (mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k] != null && play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k] != null){
									if (mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet != null && play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].modelBullet != null)	{
										 mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.clone(play2.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].modelBullet);
										 mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.velocity = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].modelBullet.velocity;
										 mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.angularA = play2.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].modelBullet.angularA;
										 mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.angularV = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].modelBullet.angularV;
										 mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.minSpd2 = play2.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].modelBullet.minSpd2;
										 mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].modelBullet.maxSpd2 = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].modelBullet.maxSpd2;
									}
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].velocity = play2.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].velocity;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].acceleration = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].acceleration;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].initialAngle = (play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].initialAngle+180)%360;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].fireRate = play2.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].fireRate;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].deltaAngle = -play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].deltaAngle;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].deltaRadius = play2.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].deltaRadius;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].radiusShot = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].radiusShot;
									// angle is again copied without change in this branch, as it
									// was for player 1.
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].angle = play2.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].angle;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].numShots = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].numShots;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].bulletsPerShot = play2.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].bulletsPerShot;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.setMVs(play2.p.getPixelAtID(-10 +j, -10 + i).me.moveVars);
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].setAngular(play2.p.getPixelAtID(-10 +j, -10+ i).me.weapons[k].angularA, play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].angularV);
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].angularA = play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].angularA;
									play2.p.getPixelAtID(-10 +j, -10 + i).me.fireWeaps = false;
									play2.p.getPixelAtID(-10 +j, -10 + i).me.stopfire();
									mim2.p.getPixelAtID(10 - j, 10 - i).me.fireWeaps=false;
									mim2.p.getPixelAtID(10 - j, 10 - i).me.stopfire();
									play2.p.getPixelAtID(-10 +j, -10 + i).me.weapons[k].fire();
									// After this last call, every weapon that met one of the
									// branches, on either player, has been restarted together with
									// its copy's weapon. All of this happens within the one frame
									// after the bosses spawned.
									mim2.p.getPixelAtID(10 - j, 10 - i).me.weapons[k].fire();
								}
							}
							}	  
	
						}
					}
				}
			}
			
		}
		// Bullets are cleared before the copies are activated, so no bullets from the bomb phase
		// are still on screen when the bosses start.
		dm.bgod.clear(false);
		// Activation comes after all weapon settings are written, so the copy never runs on its
		// spawn defaults.
		mim.activate();
		// mim2 is non-null only when play2 existed at spawn time, so from here on this null check
		// stands in for the co-op check.
		if (mim2 != null){
			mim2.activate();
		}
		// helpMimic gets an index: 0 for the first player's copy, 1 for the second.
		dm.wm.StartCoroutine(G_Waves.helpMimic(mim, 0));
		// helpMimic is started on dm.wm and not on the copy. Stopping the copy's own coroutines
		// does not stop it.
		if (mim2 != null){
			dm.wm.StartCoroutine(G_Waves.helpMimic(mim2, 1));
		}
		// moveMimic is started once for both copies. It receives mim2 and play2 as null in
		// single-player and solo runs.
		dm.wm.StartCoroutine(G_Waves.moveMimic(mim, mim2, play1, play2));
		// The wave's coroutine ends one frame after starting helpMimic and moveMimic. From then
		// on, those two routines drive the copies.
		yield return null;
	}
}
