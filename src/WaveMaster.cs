/*
 * Runs the sequence of enemy waves and bosses for a play session. begin resets the counters and
 * calls nextWave, which arms a delayed trueLaunch. trueLaunch picks a wave id, from getWave's
 * difficulty-and-state machine or from the boss row in order during a rush, records it and hands
 * it to launchWave, which starts a wave coroutine chosen by the id divided by 100. phaseUp moves
 * the shared state counter forward and forces boss launches. bossDeath decides what follows a boss
 * and grants unlocks and achievements. The waves table, state, lastWave and bossCount are shared
 * by all these paths, while running and invoking gate whether a new launch may be scheduled.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class WaveMaster : MonoBehaviour {

	private DungeonMaster dm;
	public PixelPatterns pix;
	/// <summary>
	/// While false, nextWave and trueLaunch schedule and launch nothing; begin sets it and clear
	/// unsets it.
	/// </summary>
	public bool running;
	/// <summary>
	/// Set by launchWave and cleared by setActiveWaveFalse once the delay last given to nextWave
	/// has passed.
	/// </summary>
	public bool activeWave = false;
	/// <summary>
	/// Set when nextWave arms trueLaunch through Invoke and reset when trueLaunch runs, so repeated
	/// nextWave calls in between schedule only one launch.
	/// </summary>
	bool invoking;

	public List<int> waveHistory;
	/// <summary>
	/// Jagged table of wave ids. getWave picks from rows 0 to 18 by phase, row 19 holds the bosses
	/// and row 20 the rare specials. getExtraWave reads row 21 plus difficulty, and row 28 lists
	/// the ids that go through launchExtra.
	/// </summary>
	int[][] waves;
	bool wavesInit = false;
	/// <summary>
	/// Phase counter. getWave reads it to choose a row or a boss, phaseUp and getWave both advance
	/// it, and nextWave checks it to time the boss warning; begin resets it to 0.
	/// </summary>
	public int state = 0;



	int last2Wave;
	/// <summary>
	/// Id most recently returned by getWave; getWave re-rolls rather than return it twice in a row,
	/// and begin resets it and last2Wave to -1.
	/// </summary>
	public int lastWave;

	public int bossNum = 0;
	/// <summary>
	/// Row of waves that getWave used last, with 19 meaning a boss pick.
	/// </summary>
	int lastDiff = 0;

	/// <summary>
	/// Bosses still alive in the current boss wave. upBoss adds one, bossDeath removes one and
	/// moves on only when it reaches zero, and clear zeroes it.
	/// </summary>
	public int bossCount = 0;
	bool playmilk = false;



	public int difficult;

	/// <summary>
	/// Boss id that getRandBoss refuses to return; begin resets it to 0.
	/// </summary>
	public int lastBoss = 0;


	/// <summary>
	/// When true, bossDeath stops right after logging, so no follow-up wave, achievement or unlock
	/// runs.
	/// </summary>
	public bool tutting = false;

	/// <summary>
	/// Rush progress; trueLaunch uses it as the index into row 19 for the next boss.
	/// </summary>
	public int bossesCleared = 0;
	public float bossClearTime = 0;
	/// <summary>
	/// bossDeath grants achievement 98 when a boss ends less than 5 seconds after this Time.time
	/// value.
	/// </summary>
	public float bossStart = 0;


	/// <summary>
	/// Armed by phaseUp on effective difficulty 1 when the first boss is forced; bossDeath then
	/// starts one huechange and clears it.
	/// </summary>
	bool setHue = false;




	/// <summary>
	/// Returns the id getWave picked last, or -1 right after begin.
	/// </summary>
	public int getLW(){

		return lastWave;

	}
	/// <summary>
	/// Returns the id picked before lastWave, or -1 until two waves have been picked since begin.
	/// </summary>
	public int getL2W(){

		return last2Wave;

	}



	/// <summary>
	/// Caches the static DungeonMaster.dm in dm without starting anything; begin does the same.
	/// </summary>
	public void setDM(){

		dm = DungeonMaster.dm;

	}

	public void begin(){

		lastBoss = 0;

		bossNum = 0;
		dm = DungeonMaster.dm;

		// Stopping coroutines and pending Invokes first drops any wave, warning or launch left
		// over from an earlier run.
		StopAllCoroutines();
		CancelInvoke();

		if(waveHistory == null)
		{
			waveHistory = new List<int>();

		}

		running = true;
		// CancelInvoke above may have dropped a pending trueLaunch, which normally resets this
		// flag; left true, nextWave would refuse to schedule the first wave.
		invoking = false;


		// The table is built once and kept across runs.
		if(waves == null){
			waves = initWaves();
		}


		// With state 0 the first getWave takes its opening case, which moves state to 1 itself.
		state = 0;
		last2Wave = -1;
		lastWave = -1;
		lastDiff = 0;


		nextWave(1f);


		dm.toAppropriateColor();



	}

	/// <summary>
	/// Builds the wave table from literal rows. Each call makes new arrays, so edits to a returned
	/// table never reach waves. Row 19 holds 20 boss ids, and its last three, 813, 829 and 6, are
	/// the ones bossDeath chains into each other.
	/// </summary>
	public int[][] initWaves(){
		return new int[][]{//Square Series
			new int[]{153,200,301,324,325,341,342,343,344,345,},

			//yellows
			new int[]{101,110,112,132,134,135,136,138,140,141,219,351,354,355,357,358,701,706,911,932,933,},

			//+reds
			new int[]{101,110,132,133,134,135,136,138,140,214,219,313,351,354,355,358,363,700,706,911,933,},

			//+blues
			new int[]{100,132,133,134,136,140,142,208,210,214,219,313,351,354,358,363,365,446,700,702,933,922,},

			//+reds
			new int[]{100,101,104,131,133,137,140,142,143,150,208,209,210,212,213,220,307,308,313,317,320,322,365,363,440,702,905,912,914,922,},

			//+yellows
			new int[]{100,131,137,139,142,143,150,206,208,209,210,212,213,220,307,308,313,317,318,320,322,365,440,702,905,908,912,914,922,},

			//+blues
			new int[]{100,131,137,139,143,150,206,208,209,210,212,213,220,307,308,317,318,320,322,440,904,905,908,912,914,922,926,},

			//+mix of colors...
			new int[]{104,139,145,150,206,217,306,307,309,310,312,314,317,318,320,321,329,338,350,352,364,441,800,512,904,908,913,918,926,939,},

			//+small copy
			new int[]{145,154,163,206,217,306,309,310,312,314,315,318,320,321,332,338,339,350,352,364,441,512,531,904,908,913,918,923,926,939,},

			//+better shuffle
			new int[]{145,154,163,206,217,306,309,310,312,314,315,316,318,321,332,338,339,350,352,364,441,442,512,531,908,913,918,923,925,926,928,938,939,},

			//+1 copy and faster that one
			new int[]{146,154,306,311,315,316,326,332,334,338,346,352,360,442,443,515,518,528,531,800,801,938,906,913,918,925,},

			//+broadsides more
			new int[]{146,311,316,326,332,334,336,339,346,360,442,443,515,518,528,531,534,703,800,801,906,919,925,938,},

			//+faster?
			new int[]{146,311,326,330,332,334,336,339,340,346,360,443,515,518,528,534,703,800,801,906,919,925,},

			//odd shots appear 2x
			new int[]{323,327,330,334,336,340,347,360,366,367,445,516,518,525,527,529,532,535,703,919,929,935,937,941,943,},

			//donuts appear
			new int[]{323,330,327,336,340,347,366,367,445,516,525,527,529,532,535,703,921,927,929,930,935,937,941,943,},

			//1 copy slower and stripes move more
			new int[]{323,330,327,335,336,340,347,348,366,367,445,516,524,525,527,529,532,535,703,704,825,921,927,929,930,935,937,941,943,},

			//1 additional of faster donut, lasers more
			new int[]{172,330,335,337,348,349,361,517,521,526,530,704,705,707,803,816,820,822,825,921,927,930,931,936,937,940,942,944,},

			//a little bit faster,  -529+930
			new int[]{172,335,337,348,349,361,517,521,526,530,704,705,707,803,816,820,822,825,927,930,931,936,940,942,944,},

			//1 less faster donut
			new int[]{172,337,348,349,361,517,526,530,704,705,707,803,808,816,820,822,825,931,936,940,942,944,514,},





			//GALAXIANS (boss set)
			new int[]{827,   4,158,  3,814,811,812,637,  5,815,624,636,638,173,633,626,828,813,829,6},

			//SPECIAL SET 1
			new int[]{625,666},

			//bonus lvl waves set
			new int[]{101,209,210,318,220,308,309,310,314,150,316,320,110,206,208,306,312,321,213,307,328,329,327,217,311,315,326,330,323},

			//colosseum
			new int[]{141,355},

			new int[]{141,147,355,804},

			new int[]{104,141,147,804,449,450},

			new int[]{104,328,329,449,450,451,452,804},

			new int[]{328,329,449,450,451,452,804},

			new int[]{328,802},

			new int[]{139},

		};






	}

	/// <summary>
	/// Returns a freshly built table from initWaves, not the waves field.
	/// </summary>
	public int[][] getWavesArray(){
		return initWaves();
	}

	/// <summary>
	/// Returns the number of boss ids in row 19, 20 with the shown table, building the table first
	/// if needed.
	/// </summary>
	public int TotalBosses(){

		if(!wavesInit){

			waves = initWaves();
			wavesInit = true;

		}
		return waves[19].Length;

	}


	/// <summary>
	/// Clears activeWave after the given delay unless StopAllCoroutines cancels it first.
	/// </summary>
	IEnumerator setActiveWaveFalse(float time){

		yield return new WaitForSeconds(time);
		activeWave = false;

	}

	public bool isInvoking(){
		return invoking;
	}

	/// <summary>
	/// Schedules the next launch after time seconds. Several wave coroutines can call this close
	/// together; the invoking flag lets only the first arm trueLaunch.
	/// </summary>
	public void nextWave(float time){

		if(G_Waves.isCoward){
			return;
		}
		if(G_Waves.isMimic){
			return;
		}

		// These two steps run even when not running or already invoking, so the countdown and the
		// activeWave reset always follow the latest call.
		DungeonMaster.dm.setTimeUntil(time);

		StartCoroutine(setActiveWaveFalse(time));


		if(!running){
			return;
		}
		if(invoking){
			return;
		}

		invoking = true;
		Invoke("trueLaunch",time);





		// A rush still gets its launch scheduled above, but no boss warning.
		if(dm.inRush){
			return;
		}

		// The warning fires 3 seconds before the launch, keyed on difficulty minus one and on the
		// state trueLaunch will read. At difficulty 1 with state 3 and time 5, bossWarning runs at
		// 2 seconds and trueLaunch at 5. This switch uses difficulty without diffMod, unlike
		// getWave.
		switch(DungeonMaster.dm.difficulty -1){
		case 0:
			switch(state){
			case 3:
				Invoke("bossWarning",time - 3f);break;
			case 6:
				Invoke("bossWarning",time - 3f);break;
			case 9:
				Invoke("bossWarning",time - 3f);break;
			case 12:
				Invoke("bossWarning",time - 3f);break;
			case 15:
				Invoke("bossWarning",time - 3f);break;
			}
			break;
		case 1:
			switch(state){
			case 3:
				Invoke("bossWarning",time - 3f);break;
			case 6:
				Invoke("bossWarning",time - 3f);break;
			case 9:
				Invoke("bossWarning",time - 3f);break;
			}
			break;
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
			switch(state){
			case 3:
				Invoke("bossWarning",time - 3f);break;
			}
			break;
		case 7:
			switch(state){
			case 4:
				Invoke("bossWarning",time - 3f);break;
			case 7:
				Invoke("bossWarning",time - 3f);break;
			case 10:
				Invoke("bossWarning",time - 3f);break;
			}
			break;
		}




	}


	/// <summary>
	/// Skips the remaining wait and launches at once outside edit mode. It stops all coroutines and
	/// pending Invokes, ends active patterns through pix.end and calls trueLaunch directly, which
	/// also drops the pending setActiveWaveFalse.
	/// </summary>
	public void fillTheVoid(){



		if(dm.edit){
			return;
		}

		print("Art thou fulfilled?? " + dm.getGameTime());
		StopAllCoroutines();
		CancelInvoke();

		pix.end();

		trueLaunch();

	}

	/// <summary>
	/// phaseUp calls this after moving state onto a boss case, so the getWave inside trueLaunch
	/// returns a boss. Work stops here, and the board clear, launch and time freeze follow one
	/// frame later in launchBoss2.
	/// </summary>
	public void launchBoss(){
		StopAllCoroutines();
		CancelInvoke();

		pix.end();

		StartCoroutine(launchBoss2());
	}

	public IEnumerator launchBoss2(){
		yield return null;

		DungeonMaster.dm.clearBoard();

		trueLaunch();
		// Time freezes 0.99 seconds after the boss wave is launched.
		DungeonMaster.dm.freezeTimeIn(0.99f);

	}







	/// <summary>
	/// Calls bossDeath after time seconds through a coroutine on this object, so a
	/// StopAllCoroutines before then cancels it.
	/// </summary>
	public void bossDeathIn(float time, bool left){

		StartCoroutine(bossDeathInCo(time, left));

	}

	IEnumerator bossDeathInCo(float time, bool left){

		yield return new WaitForSeconds(time);

		bossDeath(left);

	}



	/// <summary>
	/// Handles one boss ending, with left telling a boss that left apart from one that was killed.
	/// Calls made while no boss is counted are ignored.
	/// </summary>
	public void bossDeath(bool left){

		if(bossCount <= 0){
			return;
		}

		print("Boss pixel collected or Boss left");



		// In the colosseum only a boss that left counts down; elsewhere every call does.
		if(!dm.inColosseum || left){
			bossCount--;
		}

		G_Waves.isCoward = false;
		G_Waves.isMimic = false;
		dm.stopAmbiance();


		// Everything below runs only for the last boss of the wave and only while the game is
		// playing.
		if(bossCount <= 0){//launch next boss


			if(DungeonMaster.dm.isPlaying()){





			print("Killed boss " + dm.curWave);



			if(tutting){
				print("tutting fool!");
				return;
			}

			// Anything still pending is cancelled because the code below picks the follow-up
			// itself.
			CancelInvoke();
			StopAllCoroutines();

			int bossWave = dm.curWave;

			print(dm.curWave);

			// The follow-up depends on the boss id. A rush waits 2 seconds for the next boss, 813
			// leads straight into 829, and 829 leads into 6. For 6 outside the colosseum while
			// boss index 19 is locked, the timer is stopped and StopAllPlayers is scheduled 3
			// seconds later instead of a launch. Any other boss leads to trueLaunch.
			if(dm.inRush){

				nextWave(2f);

			}else if(bossWave == 813){

				launchWave(829);

			}else if(bossWave == 829){

				launchWave(6);

			}else if(bossWave == 6 && !dm.inColosseum && dm.steam.bossesUnlocked[19] == 0){

				print("Credits??");
				dm.menu.fromGame = true;

				// float.Parse reads the timer label's text and throws if that text is not a number
				// in the current culture.
				dm.StopTimer(true,float.Parse(dm.timer.text));

				dm.Invoke("StopAllPlayers",3f);

			}else{
				trueLaunch();
			}

			bossNum = 0;

			if(left){
				dm.steam.achieve(96);
			}
			if(Time.time - bossStart < 5f){
				dm.steam.achieve(98);
			}

			if(!dm.edit){
				// Outside edit mode, ending the last id of row 19 on difficulty 1 grants
				// achievement 16.
				if(bossWave == waves[19][waves[19].Length -1] && dm.difficulty == 1){
					dm.steam.achieve(16);
				}
			}

			// Time stays frozen when 813 or 829 hands over to the next boss, and in the colosseum,
			// where a boss that left wins the colosseum instead.
			if(!dm.inColosseum && bossWave != 813 && bossWave != 829){
				DungeonMaster.dm.unfreezeTime();
			}else if(dm.inColosseum && left){
				dm.WinColosseum();
			}

			// bossKilledYet is cleared by trueLaunch for each rush boss, so one boss raises
			// dm.wm's bossesCleared and clear time only once.
			if(dm.inRush && left && !dm.bossKilledYet){
				dm.wm.bossesCleared++;
				dm.bossKilledYet = true;
				dm.wm.bossClearTime = dm.getGameTime();

			}

			dm.steam.setBossDef(1,dm.difficulty);
			DungeonMaster.dm.toAppropriateColor();

			// A new song can start only after a boss that left, and only when timeForNewSong
			// allows it.
			if(left){
				if(dm.timeForNewSong()){
					dm.StartCoroutine(dm.newMusicPls());
				}
			}

			// On a first run, the first boss beaten while category 1 has no unlocks grants unlock
			// (1, difficulty + 1). It also grants (2, 1) at difficulty 4 when getLockNum is below
			// 5, or (1, 7) at difficulty 5 when it is below 7.
			if(DungeonMaster.dm.firstRun){
				if(!tutting){
					if(dm.getUnlockCount(1) < 1){//if no unlocks here
						
						dm.addUnlock(1,dm.difficulty+1);
						
						if(dm.difficulty == 4){
							if(dm.steam.getLockNum() < 5){
								dm.addUnlock(2,1);
							}
						}
						if(dm.difficulty == 5){
							if(dm.steam.getLockNum() < 7){
								dm.addUnlock(1,7);
							}
						}

					
					}
					
				}
			}

			print("get boss wave " + bossWave);



			//boss unlock check
			if(!dm.inRush){
				// The boss's position in waveNumOfBosses indexes its unlocked flag. An unseen boss
				// becomes a category 3 unlock, and the splash shows unless this is a first run
				// outside the tutorial whose category 1 unlock count is still zero.
				if(dm.steam.getBossesunlocked(dm.menu.waveNumOfBosses.IndexOf(bossWave)) == 0){//boss unlock
					dm.addUnlock(3,bossWave);
					if(!DungeonMaster.dm.firstRun || tutting || dm.getUnlockCount(1) >= 1){
						dm.StartCoroutine(UnlockSplash());
					}
				}
			}

			if(setHue){
				StartCoroutine(huechange(100,0.04f));
				setHue = false;
			}
			}




		}




	}

	/// <summary>
	/// Animates the unlock banner on lvlComplete using unscaled time, so it plays while game time
	/// is frozen. Three children slide in from 18 units beside their resting x over fly seconds and
	/// creep toward the mirrored start for drift seconds. They then fly out to that mirrored point
	/// and are reset and hidden.
	/// </summary>
	public IEnumerator UnlockSplash(){

		float fly = 0.4f;
		float drift = 2f;

		Transform unlock = dm.menu.lvlComplete.transform.GetChild(0);
		Transform newMode = dm.menu.lvlComplete.transform.GetChild(1);
		Transform BGS = dm.menu.lvlComplete.transform.GetChild(2);
		Transform[] objs = new Transform[]{unlock, newMode, BGS};

		// These positions are the resting targets; pos copies them before the children are pushed
		// out to their start points.
		unlock.localPosition = new Vector3(0.3f, -2.23f, 0);
		newMode.localPosition = new Vector3(0.67f, -1.7f, 0);
		BGS.localPosition = new Vector3(1.49f, -1.9f, 1f);

		Vector3[] pos = new Vector3[]{unlock.localPosition, newMode.localPosition, BGS.localPosition};

		//display nothing
		unlock.localPosition = new Vector3(pos[0].x + 18, pos[0].y, pos[0].z);
		newMode.localPosition = new Vector3(pos[1].x - 18, pos[1].y, pos[1].z);
		BGS.localPosition = new Vector3(pos[2].x + 18, pos[2].y, pos[2].z);

		Vector3[] startPos = new Vector3[]{unlock.localPosition, newMode.localPosition, BGS.localPosition};

		dm.menu.lvlComplete.SetActive(true);

		dm.menu.lcUnlock.color = dm.subUI;

		dm.menu.lvlComplete.transform.GetChild(1).GetComponent<TextMesh>().text = "NEW COLOSSEUM CHALLENGER";
		dm.menu.lvlComplete.transform.position = new Vector3(1.07f, -1.35f, 0);
		dm.menu.lvlComplete.transform.GetChild(1).GetComponent<TextMesh>().color = dm.mainUI;


		// The banner names the most recent category 3 unlock by finding its id in waveNumOfBosses.
		if(dm.unlockItems[3].Count > 0){

			int namePos = dm.menu.waveNumOfBosses.IndexOf(dm.unlockItems[3][dm.unlockItems[3].Count - 1]);

			if(namePos > -1){
				unlock.GetComponent<TextMesh>().text = dm.menu.namesOfBosses[namePos];
			}else{
				unlock.GetComponent<TextMesh>().text = "NOT A BOSS";
			}
		}else{
			unlock.GetComponent<TextMesh>().text = "NOTHING";
		}

		SetLCAlpha(1);
		dm.ePool.FadeBar(objs[1].position.y, 1, 0.5f, 0.45f, 0.15f, 0.2f);
		
		float start = Time.unscaledTime;

		while(Time.unscaledTime - start < fly){

			//Fly in

			float p = (Time.unscaledTime - start)/fly;
			// Alpha follows the first child's distance from centre. (8 - |x|) / 6 is 0 at |x| = 8,
			// 1 at |x| = 2 and a little above 1 at the target x of 0.3.
			SetLCAlpha((8 - Mathf.Abs(objs[0].localPosition.x))/6);

			for(int i = 0; i < 3; i++){
				// Linear blend by p from start to target; for the first child at p = 0.5, x is
				// 18.3 * 0.5 + 0.3 * 0.5 = 9.3.
				objs[i].localPosition = new Vector3((startPos[i].x * (1-p)) + (pos[i].x * p), pos[i].y, pos[i].z);

			}

			yield return null;

		}

		dm.ePool.Bounce(dm.menu.lvlComplete, 1.05f);
		dm.ePool.SquareSpray(objs[0].position.x - 0.5f, objs[0].position.y, 0.5f, 0.25f, 0, 10, 10, -30, 30, 0.15f, 0.3f);
		
		// Snapping to the targets closes the gap left by the last frame, where p stayed below 1.
		for(int i = 0; i < 3; i++){
			objs[i].localPosition = pos[i];
		}



		start = Time.unscaledTime;
		while(Time.unscaledTime - start < drift){

			for(int i = 0; i < 3; i++){
				// Each frame moves a small fraction toward the mirrored start point, half as fast
				// for the background child. Over 2 seconds the first child covers roughly 4
				// percent of its 18.6 unit path, about 0.7 units.
				objs[i].localPosition = Vector3.Lerp(objs[i].localPosition, new Vector3(-startPos[i].x, startPos[i].y, startPos[i].z), Time.unscaledDeltaTime * (i == 2? 0.01f : 0.02f));
			}

			yield return null;

		}

		Vector3[] newPos = new Vector3[]{objs[0].localPosition, objs[1].localPosition, objs[2].localPosition};

		start = Time.unscaledTime;
		while(Time.unscaledTime - start < fly){
			
			//Fly out
			
			float p = (Time.unscaledTime - start)/fly;
			SetLCAlpha((8 - Mathf.Abs(objs[0].localPosition.x))/6);

			for(int i = 0; i < 3; i++){
				
				// Flies from wherever drifting left each child to the mirrored start on the far
				// side.
				objs[i].localPosition = new Vector3((newPos[i].x * (1-p)) + (-startPos[i].x * p), pos[i].y, pos[i].z);
				
			}
			
			yield return null;
			
		}
		
		// Positions return to the targets so the next splash starts from the same layout.
		for(int i = 0; i < 3; i++){
			objs[i].localPosition = pos[i];
		}


		SetLCAlpha(1);
		dm.menu.lvlComplete.SetActive(false);

		yield break;
	}

	/// <summary>
	/// Sets the banner alpha only when a is above -1, and always returns lcUnlock's alpha, so
	/// calling with no argument just reads it. The end background tint is scaled by 0.137, so a = 1
	/// gives a tint alpha of 0.137.
	/// </summary>
	public float SetLCAlpha(float a = -1){

		if(a > -1){

			Color ncol = dm.menu.lcUnlock.color;
			ncol.a = a;
			dm.menu.lcUnlock.color = ncol;

			ncol = dm.menu.lcNewMode.color;
			ncol.a = a;
			dm.menu.lcNewMode.color = ncol;

			ncol = dm.menu.endBG.GetColor("_TintColor");
			ncol.a = a * 0.137f;	//0.137 Is the max we can see in alpha til it looks like wrong color
			dm.menu.endBG.SetColor("_TintColor", ncol);

		}

		return dm.menu.lcUnlock.color.a;

	}

	/// <summary>
	/// Fades the banner in 0.05 steps every 0.05 seconds, about 20 steps or one second from alpha
	/// 1; WaitForSeconds here follows scaled time. Afterwards the banner is hidden and alpha
	/// restored to 1 for its next display.
	/// </summary>
	public IEnumerator FadeoutLC(){

		float amt = 0.05f;
		float lca = SetLCAlpha();

		while(lca > 0){

			lca = SetLCAlpha(lca - amt);

			yield return new WaitForSeconds(0.05f);


		}

		SetLCAlpha(0);

		dm.menu.lvlComplete.SetActive(false);

		SetLCAlpha(1);



		yield break;

	}

	/// <summary>
	/// Adds one more boss that bossDeath must see end before the wave moves on.
	/// </summary>
	public void upBoss(){

		bossCount++;

	}








	//Launch next enemy wave
	void trueLaunch(){

		// Reset first so that nextWave calls made by the wave about to start can schedule the
		// following one.
		invoking = false;


		if(!running){
			return;
		}

		int wave;

		if(DungeonMaster.dm.inRush){
			// Rush plays bosses in table order; bossesCleared is the index. After the last entry
			// of row 19 nothing comes: WinRush ends the run.
			if(bossesCleared >= waves[19].Length){
				return;
			}
			wave = waves[19][bossesCleared];

			DungeonMaster.dm.bossKilledYet = false;
		}else{

			wave = getWave();

		}



		// bossDeath reads curWave back to decide what follows a boss.
		DungeonMaster.dm.curWave = wave;

		waveHistory.Add(wave);




		// Ids listed in row 28 go through launchExtra; all others launch directly.
		if(System.Array.IndexOf(waves[28],wave) >= 0){//if extra wave
			launchExtra(wave);
		}else{
			launchWave(wave);
		}
	}

	/// <summary>
	/// With a 1 in 5 chance an extra wave from getExtraWave starts now and the chosen wave follows
	/// 1 second later; otherwise the chosen wave starts alone.
	/// </summary>
	void launchExtra(int w){    //20% of extra wave , ofsets and mixes waves

		if(UnityEngine.Random.value < 0.2f){

			launchWave(getExtraWave());


			StartCoroutine(startWaveIn(w,1f));

		}else{
			launchWave(w);
		}





	}

	IEnumerator startWaveIn(int wave, float time){

		yield return new WaitForSeconds(time);

		launchWave(wave);



	}

	void bossWarning(){

		DungeonMaster.dm.ePool.warning();

	}





	/// <summary>
	/// Advances state for the effective difficulty, difficulty plus diffMod, and calls launchBoss
	/// on reaching a boss case so the next getWave picks a boss. At effective difficulty 1 with
	/// state 2, state becomes 3, setHue is armed and launchBoss runs; getWave then reads case 3,
	/// picks a boss and moves state to 4. Nothing happens in a rush.
	/// </summary>
	public void phaseUp(bool vis){

		if(DungeonMaster.dm.inRush){

			return;

		}

		difficult = DungeonMaster.dm.difficulty + dm.diffMod;

		int hue = 100;
		float changeSpeed = 0.04f;






		switch (difficult){//state up every time
		case 1://normal
			// State 0 is left alone because getWave's opening case moves it to 1 itself.
			switch(state){
			case 0:break;
			case 1:state++; ;break;
			case 2:state = 3; setHue = true;launchBoss();break;
			case 3:state = 4;break;
			case 4:state++; break;
			case 5:state = 6;launchBoss();break;
			case 7:state++;break;
			case 8:state = 9;launchBoss();break;
			}
			break;
		case 2://easier
			print("easier state: " + state);
			switch(state){
			case 0:;break;
			case 1:StartCoroutine(huechange(hue,changeSpeed));  state++;  ;break;
			case 2:toggleColors(20f);launchBoss();state = 3;break;
			case 4:StartCoroutine(huechange(hue,changeSpeed));  state++;  ;break;
			case 5:toggleColors(20f);launchBoss();state = 6;break;
			case 7:state++;StartCoroutine(huechange(hue,changeSpeed));break;
			case 8:state = 9;toggleColors(20f);launchBoss();break;
			}
			break;
		case 3://easy
			print("easy state: " + state);
			switch(state){
			case 0:;break;
			case 1: state++;StartCoroutine(huechange(hue,changeSpeed)); ;break;
			case 2: state = 3; changeSpeed = 0.2f; toggleColors(20f);launchBoss();break;
			case 4: state++; changeSpeed = 0.1f; 
				StartCoroutine(huechange(hue,changeSpeed));break;
			case 5: state = 6; hue = 60; changeSpeed = 0.1f; toggleColors(20f);launchBoss();break;
			case 7: state++; hue = 75; changeSpeed = 0.08f;StartCoroutine(huechange(hue,changeSpeed));break;
			case 8: state = 9; hue = 90; changeSpeed = 0.06f; toggleColors(20f);launchBoss();break;
			}
			break;
		case 4://normal
			print("Normal state: " + state);
			switch(state){
			case 0:;break;
			case 1: state++;StartCoroutine(huechange(hue,changeSpeed)); ;break;
			case 2: state = 3; changeSpeed = 0.2f; launchBoss();break;
			case 4: state++; changeSpeed = 0.1f; 
				StartCoroutine(huechange(hue,changeSpeed));break;
			case 5: state = 6; hue = 60; changeSpeed = 0.1f; launchBoss();break;
			case 7: state++; hue = 75; changeSpeed = 0.08f;StartCoroutine(huechange(hue,changeSpeed));break;
			case 8: state = 9; hue = 90; changeSpeed = 0.06f; launchBoss();break;
			}
			break;
		case 5://normaler
			print("Normaler state: " + state);
			switch(state){
			case 0:;break;
			case 1: state++;StartCoroutine(huechange(hue,changeSpeed)); ;break;
			case 2: state = 3; changeSpeed = 0.2f; launchBoss();break;
			case 4: state++; changeSpeed = 0.1f; 
				StartCoroutine(huechange(hue,changeSpeed));break;
			case 5: state = 6; hue = 60; changeSpeed = 0.1f; launchBoss();break;
			case 7: state++; hue = 75; changeSpeed = 0.08f;StartCoroutine(huechange(hue,changeSpeed));break;
			case 8: state = 9; hue = 90; changeSpeed = 0.06f; launchBoss();break;
			}
			break;
		case 6://normalest
			print("Normalest state: " + state);
			switch(state){
			case 0:;break;
			case 1: state++;StartCoroutine(huechange(hue,changeSpeed)); ;break;
			case 2: state = 3; changeSpeed = 0.2f; launchBoss();break;
			case 4: state++; changeSpeed = 0.1f; 
				StartCoroutine(huechange(hue,changeSpeed));break;
			case 5: state = 6; hue = 60; changeSpeed = 0.1f; launchBoss();break;
			case 7: state++; hue = 75; changeSpeed = 0.08f;StartCoroutine(huechange(hue,changeSpeed));break;
			case 8: state = 9; hue = 90; changeSpeed = 0.06f; launchBoss();break;
			}
			break;
		// getWave moves state on from 4, 7 and 10 itself on this tier, so here 7 and 10 keep their
		// value and anything past 10 falls back to 5.
		case 7://hardest
			switch(state){
			case 0:;break;
			case 1: state++;break;
			case 2: state++;break;
			case 3: StartCoroutine(huechange(hue,changeSpeed)); state++; break;
			case 4: state++; break;
			case 5: StartCoroutine(huechange(hue,changeSpeed)); state++; break;
			case 6: toggleColors(20f); StartCoroutine(huechange(hue,changeSpeed)); state++; break;
			case 7: StartCoroutine(huechange(hue,changeSpeed)); break;
			case 8: state++; break;
			case 9: state++; break;
			case 10: toggleColors(20f); StartCoroutine(huechange(hue,changeSpeed)); break;
			default:state = 5;break;
			}
			break;
		}

			// Casting dm to bool uses Unity's object check, false when dm is missing or destroyed.
			// The color is reapplied after every phase except effective difficulty 1 at state 5.
			if((bool)dm && !dm.edit){
				if(!(difficult == 1 && state == 5)){
					dm.toAppropriateColor();
				}
			}

	}


	/// <summary>
	/// Draws a random offset of 15 to 199 steps with a random sign and lets ColorModes.validHue
	/// adjust it against the current hue and color mode. It then calls minusHue or plusHue once per
	/// step, b seconds apart. An offset of -40 with b = 0.04 makes 40 minusHue calls over about 1.6
	/// seconds, and an offset of 0 does nothing.
	/// </summary>
	public IEnumerator huechange(int a, float b){



		a = UnityEngine.Random.Range(15,200) * ((UnityEngine.Random.value < 0.5f)?1:-1);

		a = ColorModes.validHue(a, DungeonMaster.dm.getHue(), DungeonMaster.dm.getColorMode());

		for(int i = 0; i < Mathf.Abs(a); i++){
		if(a < 0){
			DungeonMaster.dm.minusHue();	
		}
		if(a > 0){
			DungeonMaster.dm.plusHue();		
		}
		
		yield return new WaitForSeconds(b);
		}
	}

	/// <summary>
	/// Reapplies the appropriate color after time seconds; toggleColors is its only starter shown.
	/// </summary>
	public IEnumerator toggleIn(float time){

		yield return new WaitForSeconds(time);

		dm.toAppropriateColor();

	}

	public void toggleColors(float time){

		StartCoroutine(toggleIn(time));

	}





	//BELOW ARE THE "PRESETS" OF WAVES
	int getExtraWave(){
		// The row is 21 plus difficulty, so difficulty 1 reads row 22. RoundToInt gives the end
		// entries half the weight of middle ones: with 4 entries, index 0 needs a value below 1/6
		// while index 1 takes 1/6 to 1/2.
		int wave = 21 + DungeonMaster.dm.difficulty;
		return waves[wave][Mathf.RoundToInt((waves[wave].Length - 1) * UnityEngine.Random.value) ];

	}



	/// <summary>
	/// Picks the next id from effective difficulty and state. Tiers 1 to 5 share one shape: state 0
	/// opens from row 0, states 1 and 2 draw from two rows, state 3 gives the tier's fixed first
	/// boss until it is unlocked and then a random one, states 4 and 5 use a harder row, and state
	/// 6 gives a boss and raises difficulty. Between these, phaseUp moves state; outside 1 to 7
	/// this returns 0.
	/// </summary>
	int getWave(){

		int wave = 100;


		difficult = DungeonMaster.dm.difficulty + DungeonMaster.dm.diffMod;



		int ran;

		switch (difficult){
		case 1://normal
			ran = UnityEngine.Random.Range(0,200);
			if(ran <= 1){
				wave = waves[20][0];
			}
			ran = UnityEngine.Random.Range(0,333);
			if(ran <= 1){
				wave = waves[20][1];
			}

			switch (state){
			// Row 0 holds 10 ids, so (10 - 5) * Random.value rounds to an index from 0 to 5 and
			// this opening only draws from the first six.
			case 0:lastDiff = 0;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 5) * Random.value) ];state = 1;break;
			case 1:lastDiff = 1;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 2:lastDiff = 2;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			// Until boss index 0 is unlocked the first boss of row 19 is chosen; afterwards any of
			// indexes 0 to 2 except lastBoss.
			case 3:lastDiff = 19;if(dm.steam.getBossesunlocked(0) == 0){wave = waves[lastDiff][0];}else{wave = getRandBoss(0,2);}state++;break;
			case 4:lastDiff = 3;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 5:lastDiff = 3;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			// UpDifficulty resets state to 1 and raises diffMod, so the next call runs one tier
			// higher, here case 2 with rows 4 to 6.
			case 6:lastDiff = 19;wave = getRandBoss(0,2);UpDifficulty();break;//up difficulty
			default: wave = 100;state = 1;break;

			}
			// A repeat of lastWave runs the whole selection again, so any state change made by the
			// case above has already happened once before the re-roll.
			if(wave != lastWave){
				last2Wave = lastWave;
				lastWave = wave;
				return wave;
			}else{

				return getWave();

			}
		case 2://easy
			ran = UnityEngine.Random.Range(0,200);
			if(ran <= 1){
				wave = waves[20][0];
			}
			ran = UnityEngine.Random.Range(0,333);
			if(ran <= 1){
				wave = waves[20][1];
			}
			
			switch (state){
			// This opening uses (10 - 3), giving indexes 0 to 7 of row 0.
			case 0:lastDiff = 0;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 3) * Random.value) ];state = 1;break;
			case 1:lastDiff = 4;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 2:lastDiff = 5;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 3:lastDiff = 19;if(dm.steam.getBossesunlocked(2) == 0){wave = waves[lastDiff][3];}else{wave = getRandBoss(3,6);}state++;break;
			case 4:lastDiff = 6;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 5:lastDiff = 6;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 6:lastDiff = 19;wave = getRandBoss(3,6);UpDifficulty();break;//up difficulty
			default: wave = 100;state = 1;break;
			}
			if(wave != lastWave){
				last2Wave = lastWave;
				lastWave = wave;
				return wave;
			}else{
				
				return getWave();
				
			}
		case 3://easier
			ran = UnityEngine.Random.Range(0,200);
			if(ran <= 1){
				wave = waves[20][0];
			}
			ran = UnityEngine.Random.Range(0,333);
			if(ran <= 1){
				wave = waves[20][1];
			}
			// On tiers 3 to 6, solo play skips the row 0 opening.
			if(DungeonMaster.dm.solo && state == 0){
				state++;
			}
			
			switch (state){
			case 0:lastDiff = 0;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length -1) * Random.value) ];state = 1;break;
			case 1:lastDiff = 7;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 2:lastDiff = 8;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 3:lastDiff = 19;if(dm.steam.getBossesunlocked(5) == 0){wave = waves[lastDiff][8];}else{wave = getRandBoss(7,10);}state++;break;
			case 4:lastDiff = 9;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 5:lastDiff = 9;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 6:lastDiff = 19;wave = getRandBoss(7,10);UpDifficulty();break;//up difficulty
				
			}

			if(wave != lastWave){
				last2Wave = lastWave;
				lastWave = wave;
				return wave;
			}else{
				
				return getWave();
				
			}
		case 4://normal
			ran = UnityEngine.Random.Range(0,200);
			if(ran <= 1){
				wave = waves[20][0];
			}
			ran = UnityEngine.Random.Range(0,333);
			if(ran <= 1){
				wave = waves[20][1];
			}
			if(DungeonMaster.dm.solo && state == 0){
				state++;
			}
			
			switch (state){
			case 0:lastDiff = 0;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length-1) * Random.value) ];state = 1;break;
			case 1:lastDiff = 10;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 2:lastDiff = 11;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 3:lastDiff = 19;if(dm.steam.getBossesunlocked(9) == 0){wave = waves[lastDiff][11];}else{wave = getRandBoss(11,13);}state++;break;
			case 4:lastDiff = 12;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 5:lastDiff = 12;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 6:lastDiff = 19;wave = getRandBoss(11,13);UpDifficulty();break;//up difficulty
				
			}

			if(wave != lastWave){
				last2Wave = lastWave;
				lastWave = wave;
				return wave;
			}else{
				
				return getWave();
				
			}
		case 5://hard
			ran = UnityEngine.Random.Range(0,200);
			if(ran <= 1){
				wave = waves[20][0];
			}
			ran = UnityEngine.Random.Range(0,333);
			if(ran <= 1){
				wave = waves[20][1];
			}
			if(DungeonMaster.dm.solo && state == 0){
				state++;
			}
			
			switch (state){
			case 0:lastDiff = 0;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];state = 1;break;
			case 1:lastDiff = 13;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 2:lastDiff = 14;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 3:lastDiff = 19;if(dm.steam.getBossesunlocked(11) == 0){wave = waves[lastDiff][14];}else{wave = getRandBoss(14,16);}state++;break;
			case 4:lastDiff = 15;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 5:lastDiff = 15;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 6:lastDiff = 19;wave = getRandBoss(14,16);UpDifficulty();break;//up difficulty
				
			}

			if(wave != lastWave){
				last2Wave = lastWave;
				lastWave = wave;
				return wave;
			}else{
				
				return getWave();
				
			}
		case 6://hardplus
			ran = UnityEngine.Random.Range(0,200);
			if(ran <= 1){
				wave = waves[20][0];
			}
			ran = UnityEngine.Random.Range(0,333);
			if(ran <= 1){
				wave = waves[20][1];
			}
			if(DungeonMaster.dm.solo && state == 0){
				state++;
			}
			
			switch (state){
			case 0:lastDiff = 0;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];state = 1;break;
			case 1:lastDiff = 16;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 2:lastDiff = 17;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			// Tier 6 never raises difficulty: state 3 returns index 17 of row 19, and state 6
			// picks from indexes 14 to 16 and goes back to state 4, so rows 18 and bosses cycle
			// from then on.
			case 3:lastDiff = 19;wave = getRandBoss(17,17);state++;break;
			case 4:lastDiff = 18;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 5:lastDiff = 18;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 6:lastDiff = 19;wave = getRandBoss(14,16);state = 4;break;//back to 13 pattern
				
			}

			if(wave != lastWave){
				last2Wave = lastWave;
				lastWave = wave;
				return wave;
			}else{
				
				return getWave();
				
			}
		// Tier 7 draws no random boss. After rows 1, 4 and 5 it alternates rows 7 and 8 with fixed
		// picks from row 10: index 0 at states 4 and 7, and index 3 at state 10, which sends state
		// back to 8.
		case 7://hardest
			switch (state){
			case 0:lastDiff = 0;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 5) * Random.value) ];state = 1;break;
			case 1:lastDiff = 1;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 2:lastDiff = 4;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 3:lastDiff = 5;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 4:lastDiff = 10;wave = waves[lastDiff][0];state++;break;
			case 5:lastDiff = 7;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 6:lastDiff = 8;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 7:lastDiff = 10;wave = waves[lastDiff][0];state++;break;
			case 8:lastDiff = 7;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 9:lastDiff = 8;wave = waves[lastDiff][Mathf.RoundToInt((waves[lastDiff].Length - 1) * Random.value) ];break;
			case 10:lastDiff = 10;wave = waves[lastDiff][3];state = 8;break;
			default: wave = 100;state = 1;break;
			}
			if(wave != lastWave){
				last2Wave = lastWave;
				lastWave = wave;
				return wave;
			}else{
				
				return getWave();
				
			}

		default:
			return 0;

		}

	}

	/// <summary>
	/// Raising diffMod moves every later getWave and phaseUp one tier up; fakePhaseAdder receives
	/// 6.
	/// </summary>
	void UpDifficulty(){

		DungeonMaster.dm.diffMod++;
		DungeonMaster.dm.fakePhaseAdder(6);
		state = 1;

	}

	/// <summary>
	/// Returns a random boss id from row 19 between indexes start and end, both included, drawing
	/// again while it equals lastBoss; j only counts draws for the log.
	/// </summary>
	public int getRandBoss(int start, int end){

		int l = waves[19][UnityEngine.Random.Range(start,end + 1)];
				int j = 1;
				while(l == lastBoss){

					print("boss " + l + " == " + lastBoss + " " + j + " times!");
					l = waves[19][UnityEngine.Random.Range(start,end + 1)];
					j++;


				}
				print("returning boss " + l);
			return l;

	}





	/// <summary>
	/// Stops the run; a second call while stopped does nothing unless stoppit is true. With running
	/// false, nextWave and trueLaunch bail, so wave coroutines kept alive when stoppit is false can
	/// finish but schedule nothing new.
	/// </summary>
	public void clear(bool stoppit){

		if(!running && !stoppit){
			return;
		}


		running = false;


		bossCount = 0;

		waveHistory.Clear();

		if(stoppit){
			StopAllCoroutines();
		}


		CancelInvoke();

		pix.end();

	}




	//These are wave launching from an ID number
	public void launchWave(int id){

		// Waves are recorded only when recData is on, outside coop and edit mode. activeWave then
		// stays true until setActiveWaveFalse clears it.
		if(dm.recData && !dm.coop && !dm.edit){
			dm.dat.recordWave(id);
		}

		activeWave = true;





		// Integer division routes by hundreds, so 512 / 100 is 5 and goes to Za_Waves. Ids below
		// 100, including -1 which divides to 0, and ids from 1000 up fall to the inner switch on
		// the id itself, where unknown ids are only logged and 15 does nothing.
		switch(id/100){

		case 1://yellow,101
			StartCoroutine(A_Waves.launchWave(id));
			break;
		case 2://blue,202
			StartCoroutine(B_Waves.launchWave(id));
			break;
		case 3://red, 301
			StartCoroutine(D_Waves.launchWave(id));
			break;
		case 4:
			StartCoroutine(L_Waves.launchWave(id));
			break;
		case 5://green
			StartCoroutine(Za_Waves.launchWave(id));
			break;
		case 6://splash
			StartCoroutine(H_Waves.launchWave(id));
			break;
		case 7://charge
			StartCoroutine(E_Waves.launchWave(id));
			break;
		case 8://grid
			StartCoroutine(G_Waves.launchWave(id));
			break;
		case 9://tutorial
			StartCoroutine(T_Waves.launchWave(id));
			break;


		default:

			switch(id){//General region
			case -1:

				StartCoroutine(testWave2());

				break;
			case 0:

				StartCoroutine(testWave());

				break;
			case 1:

				StartCoroutine(testWave2());

				break;
				
			case 2://boss wave
				
				StartCoroutine(testBoss());
				
				break;
			case 3://orbs, Easy or Easier or Achilles
				
				StartCoroutine(theChariot());
				
				break;
			case 4://shapeups, Normal or Achilles
				
				StartCoroutine(theRadiance());
				
				break;
			case 5://red radial, Hard or Achilles
				
				StartCoroutine(theBlade());
				
				break;
			case 6:
				
				StartCoroutine(theGalaxy());
				
				break;
				
			case 15:
				
				break;
			
				
			default:
				

				print("Wave number " + id + " not found");

				break;

			}

			break;
		}
		
	}




	//Original Test wave
	IEnumerator testWave(){



		// Spawns one enemy, waits a frame between activate and fire, then asks for the next wave
		// in 2 seconds.
		Enemy e = pix.lonePix.spawn(6,new Vector2(0,0),Vector2.right,0,25);
		e.activate();
		yield return null;
		e.fire();


		nextWave(2f);

	}

	IEnumerator testWave2(){
		// Spawns five enemies at y -5 in three groups one second apart, then schedules the next
		// wave.
		Enemy e = pix.lonePix.spawn(1,new Vector3(0,-5,0),Vector2.up,1,1);
		e.activate();

		yield return new WaitForSeconds(1f);
		e = pix.lonePix.spawn(3,new Vector3(1,-5,0),Vector2.up,1,1);
		e.activate();
		e = pix.lonePix.spawn(2,new Vector3(-1,-5,0),Vector2.up,1,1);
		e.activate();

		yield return new WaitForSeconds(1f);
		e = pix.lonePix.spawn(5,new Vector3(2,-5,0),Vector2.up,1,1);
		e.activate();
		e = pix.lonePix.spawn(6,new Vector3(3,-5,0),Vector2.up,1,1);
		e.activate();

		yield return new WaitForSeconds(1f);



		nextWave(2f);



	}



	IEnumerator testBoss(){

		//boss wave num marker
		DungeonMaster.dm.bossWave(1);

		// testBoss schedules no next wave itself after placing pattern 1 from the right moving
		// left.
		yield return new WaitForSeconds(3f);



		pix.placePattern(1,new Vector3(9,2,0),-Vector2.right);



		yield break;
	}

	IEnumerator theChariot(){

		DungeonMaster.dm.SetBossScale(99);

		DungeonMaster.dm.bossWave(0);

		DungeonMaster.dm.setColorMode(20,false);



		yield return new WaitForSeconds(3f);

		// The pattern starts at a random spawn point and is aimed back through the origin; the
		// boss shows two seconds later.
		Vector2 spawn = E_Waves.RandomSpawnPoint(4f);

		pix.placePattern(2,spawn,-spawn.normalized);//Diag one




		yield return new WaitForSeconds(2f);

		DungeonMaster.dm.showBoss(0);




		yield break;
	}

	IEnumerator theRadiance(){
		
		DungeonMaster.dm.SetBossScale(48);
		// Range with int arguments returns 0, 1 or 2, so the pattern enters from the top, bottom
		// or right and bossWave receives 0, 2 or 4.
		int side = Mathf.RoundToInt(UnityEngine.Random.Range(0,3));
		
		DungeonMaster.dm.bossWave(side * 2); //0 / 2 / 4
		
		DungeonMaster.dm.setColorMode(15,false);
		
		yield return new WaitForSeconds(3f);
		
		if(side == 0){
			pix.placePattern(3,new Vector3(0,DungeonMaster.yBound + 5f,0),-Vector2.up);
		}else if(side == 2){
			pix.placePattern(3,new Vector3(0,-DungeonMaster.yBound - 5f,0),Vector2.up);
		}else if(side == 1){
			pix.placePattern(3,new Vector3(DungeonMaster.xBound + 5f,0,0),-Vector2.right);
		}else{
			pix.placePattern(3,new Vector3(-DungeonMaster.xBound - 5f,0,0),Vector2.right);
		}
		
		
		yield return new WaitForSeconds(2f);
		
		DungeonMaster.dm.showBoss(1);


		

		float boss4time = Time.time;

		yield return new WaitForSeconds(2f);

		// boss4time is taken before the 2 second wait, so the barrage of pattern 4 at random 0 to
		// 2 second gaps runs about 38 seconds of scaled time, about 38 placements on average.
		while(Time.time - boss4time < (40)){//40 seconds of barrage

			pix.placePattern(4);

			yield return new WaitForSeconds(UnityEngine.Random.value * 2f);

		}
		
		
		
		yield break;
	}

	IEnumerator theBlade(){
		
		DungeonMaster.dm.SetBossScale(103);
		// side is 0, 1 or 2, giving bossWave 1, 3 or 5; 0 and 1 enter at x 7 from the top and
		// bottom, 2 at x -7 from the bottom.
		int side = Mathf.RoundToInt(UnityEngine.Random.Range(0,3));
		
		DungeonMaster.dm.bossWave(side * 2 + 1);//1 / 3 / 5
		
		DungeonMaster.dm.setColorMode(25,false);
		
		yield return new WaitForSeconds(3f);
		
		if(side == 3){
			pix.placePattern(5,new Vector3(-7,DungeonMaster.yBound + 5f, 0), -Vector2.up);
		}else if(side == 2){
			pix.placePattern(5,new Vector3(-7,-DungeonMaster.yBound - 5f, 0), Vector2.up);
		}else if(side == 0){
			pix.placePattern(5,new Vector3(7,DungeonMaster.yBound + 5f, 0), -Vector2.up);
		}else if(side == 1){
			pix.placePattern(5,new Vector3(7,-DungeonMaster.yBound - 5f, 0), Vector2.up);
		}
		
		
		yield return new WaitForSeconds(2f);
		
		DungeonMaster.dm.showBoss(4);
		
		
		yield break;
	}

	IEnumerator theGalaxy(){

		DungeonMaster.dm.SetBossScale(106);

		yield return new WaitForSeconds(3f);


		// bossDeath reads curWave, so this lets it recognise id 6 when this boss ends.
		dm.curWave = 6;//Necessary for Galaxies
		DungeonMaster.dm.bossWave(8);

		DungeonMaster.dm.shrekPlayers();
		DungeonMaster.dm.clearBoard();


		//SummonGalactics
		DungeonMaster.dm.setColorMode(37,false);
		DungeonMaster.dm.switchMusic(0);



		yield return new WaitForSeconds(3f);

		DungeonMaster.dm.ePool.beginClockwork();
		pix.placePattern(6,Vector2.zero,Vector2.zero);



		yield return new WaitForSeconds(2f);

		DungeonMaster.dm.showBoss(21);


		yield break;
	}


	/// <summary>
	/// Calls showSplash after 6 seconds.
	/// </summary>
	IEnumerator splash(){
		yield return new WaitForSeconds(6f);
		DungeonMaster.dm.showSplash();		
	}






	//Example of launching a pattern
	IEnumerator exampleWave(){

		// Shows the call shapes: a pattern with its three extra arguments, a second one 3 seconds
		// later from the other side, a single enemy that must be activated, and nextWave to chain
		// onward.
		pix.placePattern(200,new Vector3(7,0,0),-Vector2.right, 3, 1,1);

		yield return new WaitForSeconds(3f);

		pix.placePattern(0,new Vector3(-7,0,0),Vector2.right, 3, 1,1);

		Enemy e = pix.lonePix.spawn(6,new Vector3(0,-5,0),Vector2.up,1,1);

		e.activate();

		nextWave(2f);

		yield break;

	}

}
