/*
 * Checks object pools across a range of waves when T is pressed while DungeonMaster.dm is playing
 * with its edit flag set. Wave ids in the first start waves are skipped. Each unseen id in the
 * next len waves is launched, waited on until it ends plus 20 seconds, and checked for leftover
 * bullets, enemies or effects and for pool totals that differ from fixed counts. Bullets and
 * enemies are cleared between waves, and the report goes to waveTestData.txt under the data path.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WaveTester : MonoBehaviour {
	public WaveMaster wm;
	public DungeonMaster dm;
	bool testing;
	public int start;
	public int len;

	// Update is called once per frame
	void Update () {
		// The testing flag keeps a second run from starting while one is in progress.
		if(!testing && Input.GetKeyDown(KeyCode.T) && DungeonMaster.dm.isPlaying() && DungeonMaster.dm.edit) {
			runTest();
		}

	}

	public void runTest() {
		testing = true;
		StartCoroutine(waveBulletTest(start,len));
	}

	IEnumerator waveBulletTest(int start = 0, int len = 3) {
		int[][] waves = wm.getWavesArray();

		
		string output = string.Empty;

		List<int> alreadyTested = new List<int>();
		
		// Marks ids used by earlier waves so they are not relaunched; start 2 marks every id in
		// waves 0 and 1.
		for(int i = 0; i < start; i++) {
			for(int j = 0; j < waves[i].Length; j++) {
				if(!alreadyTested.Contains(waves[i][j])) {
					alreadyTested.Add(waves[i][j]);
				}
			}
		}

		// Min clamps the range to the array; with 10 waves, start 8 and len 3, only waves 8 and 9
		// run.
		for(int i = start; i < Mathf.Min(waves.Length,start+len); i++) {

			
			for(int j = 0; j < waves[i].Length; j++) {
				// An id repeated within or across the tested waves runs only once.
				if(!alreadyTested.Contains(waves[i][j])) {
					alreadyTested.Add(waves[i][j]);

					wm.launchWave(waves[i][j]);
					// Yields one frame at a time until the wave reports it is no longer active.
					while(wm.activeWave) {
						yield return null;
					}
					
					yield return new WaitForSeconds(20);
					
					
					
					int numActiveBullets = dm.bgod.numActive();
					
					if(numActiveBullets >0) {
						Debug.Log("Wave " + waves[i][j] + " didn't clear bullets. Active count is " + numActiveBullets);
						output = output + "Wave " + waves[i][j] + " didn't clear bullets. Active count is " + numActiveBullets;
						output += "\n";
						
					}
					
					int actE = dm.egod.getActiveCount();
					int avE = dm.egod.getAvailCount();
					
					if(actE > 0) {
						Debug.Log("Wave " + waves[i][j] + " didn't clear Enemies. Active count is " + actE);
						output = output + "Wave " + waves[i][j] + " didn't clear Enemies. Active count is " + actE;
						output += "\n";
						
						
					}
					
					// The active plus available enemy count must stay 1000; any other total means
					// pooled objects leaked or were duplicated.
					if(avE + actE != 1000) {
						Debug.Log("Enemy Pool lost! Enemy num is " + (avE+actE));
						output = output + "Enemy Pool lost! Enemy num is " + (avE+actE);
						output += "\n";
						
					}
					
					int actBG = dm.ePool.activeBGCount();
					int avBG = dm.ePool.availBGCount();
					
					int actFG = dm.ePool.activeFGCount();
					int avFG = dm.ePool.availCount();
					
					if(actFG > 0) {
						Debug.Log("Wave " + waves[i][j] + " has lingering Effects: " + actFG);
						
						output = output + "Wave " + waves[i][j] + " has lingering Effects: " + actFG;
						output += "\n";
						
					}
					
					// As with enemies, active plus available background and foreground effect
					// counts are compared against fixed totals.
					if(actBG + avBG != 8000) {
						Debug.Log("Wave " + waves[i][j] + " lost BG Effects: " + (actBG + avBG) );
						
						output = output + "Wave " + waves[i][j] + " lost BG Effects: " + (actBG + avBG);
						output += "\n";
						
						
					}
					
					if(actFG + avFG != 7000) {
						Debug.Log("Wave " + waves[i][j] + " lost FG Effects: " + (actFG + avFG));
						
						output =output + "Wave " + waves[i][j] + " lost FG Effects: " + (actFG + avFG);
						output += "\n";
						
					}
					
					
					// Clearing here lets the next wave start without leftovers from this one.
					dm.bgod.clear (false);
					dm.egod.clear();
					
					yield return null;
				}
			}
		}
		
		// Resetting the flag lets T start another run.
		testing = false;
		
		
		Debug.Log("Test Complete!");
		output += "Test Complete!";
		
		string path = Application.dataPath + "/waveTestData.txt";
		// WriteAllText replaces any report from an earlier run.
		System.IO.File.WriteAllText(path,output);
	}

}
