using UnityEngine;
using Steamworks;

/// <summary>
/// Progress that lasts between runs (scores, totals, unlocks, tutorial flags) kept in PlayerPrefs,
/// achievements and leaderboards through Steam. Score rows are difficulty - 1 (row 6 boss rush,
/// whose boss count sits in row 7); columns are the mode, coop 1 + passive 2. Per-boss values are
/// indexed as menuScript.waveNumOfBosses.
/// </summary>
public class SteamAchivStuff : MonoBehaviour {

	public int[] bossesUnlocked = new int[20];

	//leaderboard download, read by the menu once readyToUse
	public bool readyToUse;
	public int leaderboardLength;
	private LeaderboardEntry_t[] entries = new LeaderboardEntry_t[0];
	private LeaderboardEntry_t[] entriesMine = new LeaderboardEntry_t[0];

	//counted within a run only
	private int shieldPix, speedPix, rotations;

	//achievement thresholds: counts (or minutes of play) reached unlock the entries beside them
	private static readonly int[] pixSteps = {100, 500, 1000, 2500, 5000, 10000, 25000, 50000};
	private static readonly int[] playMinutes = {1000, 1500, 2000, 2500, 3000};
	private static readonly int[] playAchivs = {113, 126, 114, 125, 115};
	private static readonly float[] surviveTimes = {1000, 400, 400, 200, 200, 200}; //one run, rows 0..5
	private static readonly int[] surviveAchivs = {15, 108, 109, 110, 111, 112};

	void Awake(){
		for(int i = 0; i < bossesUnlocked.Length; i++){
			bossesUnlocked[i] = PlayerPrefs.GetInt("BossUnlocked" + i);
		}
	}

	//achievements: id is the Achievement enum's index
	public void achieve(int id){
		string name = ((Achievement)id).ToString();
		bool done;
		SteamUserStats.GetAchievement(name, out done);
		if(done)
			return;
		SteamUserStats.SetAchievement(name);
		SteamUserStats.StoreStats();
		int others = System.Enum.GetValues(typeof(Achievement)).Length - 1;
		if(id != 0 && countAchieved(1, others) == others)
			achieve(0); //all the others
	}

	private int countAchieved(int first, int count){
		int n = 0;
		for(int i = first; i < first + count; i++){
			bool done;
			SteamUserStats.GetAchievement(((Achievement)i).ToString(), out done);
			if(done)
				n++;
		}
		return n;
	}

	//achieves first + k for every steps[k] that value has reached
	private void achieveSteps(float value, int first, int[] steps){
		for(int k = 0; k < steps.Length; k++){
			if(value >= steps[k])
				achieve(first + k);
		}
	}

	//unlocks
	//an index outside the table (a wave not in the boss list: -1) is no boss to unlock
	public int getBossesunlocked(int i){
		return i < 0 || i >= bossesUnlocked.Length ? 1 : bossesUnlocked[i];
	}

	public void setBossUnlocked(int i, int v){
		bossesUnlocked[i] = v;
		PlayerPrefs.SetInt("BossUnlocked" + i, v);
		for(int j = 0; j < bossesUnlocked.Length; j++){
			if(bossesUnlocked[j] != 1)
				return;
		}
		achieve(34);
	}

	public int getLockNum(){
		return PlayerPrefs.GetInt("LockNum");
	}

	//counting up stops at 7 (boss rush); force lets 8, everything, through
	public void setLockNum(int n, bool force){
		PlayerPrefs.SetInt("LockNum", force ? n : Mathf.Min(n, 7));
	}

	public int getTuts(int i){
		return PlayerPrefs.GetInt("Tut" + i);
	}

	public void setTuts(int i, int v){
		PlayerPrefs.SetInt("Tut" + i, v);
		if(v == 1)
			achieve(i); //1 and 2 are the two tutorials
	}

	//scores
	public float getHighScore(int row, int col){
		return PlayerPrefs.GetFloat("HighScore" + row + "_" + col);
	}

	//a score (not a reset to 0) goes on the board of its row and column too (hundredths, higher
	//is better)
	public void setHighScore(int row, int col, float value, int bosses){
		PlayerPrefs.SetFloat("HighScore" + row + "_" + col, value);
		if(value > 0)
			SteamUserStats.UploadLeaderboardScore(board(row, col), Mathf.RoundToInt(value * 100));
	}

	//rush best, read back as time in row 6 and boss count in row 7
	public void setBossRushScore(int col, float time, float bosses){
		PlayerPrefs.SetFloat("HighScore6_" + col, time);
		PlayerPrefs.SetFloat("HighScore7_" + col, bosses);
		int all = DungeonMaster.dm.wm.TotalBosses();
		if(bosses * 2 >= all)
			achieve(119);
		if(bosses >= all)
			achieve(120);
	}

	public int getPixScores(int row, int col){
		return PlayerPrefs.GetInt("PixScore" + row + "_" + col);
	}

	public void setPixScores(int row, int col, int v){
		PlayerPrefs.SetInt("PixScore" + row + "_" + col, v);
	}

	public float getHighScoreCol(int boss){
		return PlayerPrefs.GetFloat("HighScoreCol" + boss);
	}

	public void setHighScoreCol(int boss, float time){
		PlayerPrefs.SetFloat("HighScoreCol" + boss, time);
	}

	public float getCoOpColosseum(int boss){
		return PlayerPrefs.GetFloat("CoOpColosseum" + boss);
	}

	public void setCoOpColosseum(int boss, float time){
		PlayerPrefs.SetFloat("CoOpColosseum" + boss, time);
	}

	public void setBossKilledInCol(int boss, int v){
		PlayerPrefs.SetInt("BossKilledInCol" + boss, v);
		int n = 0;
		for(int i = 0; i < bossesUnlocked.Length; i++){
			n += PlayerPrefs.GetInt("BossKilledInCol" + i);
		}
		if(n >= 1)
			achieve(35);
		if(n * 2 >= bossesUnlocked.Length)
			achieve(36);
		if(n >= bossesUnlocked.Length)
			achieve(37);
	}

	public int getRevives(int boss){
		return PlayerPrefs.GetInt("Revives" + boss);
	}

	public void setRevives(int boss, int v){
		PlayerPrefs.SetInt("Revives" + boss, v);
	}

	//totals, added up run by run
	public float getTotalScores(int row, int cat){
		return PlayerPrefs.GetFloat("TotalScore" + row + "_" + cat);
	}

	//cat 0 is this run's time in any mode, 1..4 per mode, 5 collected, 6 destroyed
	public void setTotalScores(int row, int cat, float v){
		PlayerPrefs.SetFloat("TotalScore" + row + "_" + cat, getTotalScores(row, cat) + v);
		if(cat == 0 && row >= 0 && row < surviveTimes.Length && v >= surviveTimes[row])
			achieve(surviveAchivs[row]);
	}

	public void setTotal(float time, int collected, int destroyed){
		PlayerPrefs.SetFloat("GameTime", getGameTime() + time);
		PlayerPrefs.SetInt("PCollected", getP(0) + collected);
		PlayerPrefs.SetInt("PDestroyed", getP(1) + destroyed);
		for(int k = 0; k < playMinutes.Length; k++){
			if(getGameTime() >= playMinutes[k] * 60)
				achieve(playAchivs[k]);
		}
		achieveSteps(getP(0), 66, pixSteps);
		achieveSteps(getP(1), 58, pixSteps);
	}

	public float getGameTime(){
		return PlayerPrefs.GetFloat("GameTime");
	}

	//0 pixels collected, 1 pixels destroyed
	public int getP(int i){
		return PlayerPrefs.GetInt(i == 0 ? "PCollected" : "PDestroyed");
	}

	//boss defeats per difficulty; 0 holds them all
	public int getBossDef(int diff){
		return PlayerPrefs.GetInt("BossDef" + diff);
	}

	public void setBossDef(int n, int diff){
		PlayerPrefs.SetInt("BossDef" + diff, getBossDef(diff) + n);
		if(diff != 0)
			PlayerPrefs.SetInt("BossDef0", getBossDef(0) + n);
		if(diff >= 1 && diff <= 6){
			achieve(2 + diff);
			if(DungeonMaster.dm.solo){
				achieve(8 + diff);
				if(countAchieved(9, 6) == 6)
					achieve(121);
			}
		}
	}

	//counters for achievements
	public void setRestart(int n){
		PlayerPrefs.SetInt("Restarts", PlayerPrefs.GetInt("Restarts") + n);
		achieveSteps(PlayerPrefs.GetInt("Restarts"), 55, new int[]{10, 25, 50});
	}

	//shield and speed pixels on the players' ships now
	public void setShieldPix(int n){
		shieldPix += n;
		achieveSteps(shieldPix, 76, new int[]{5, 10});
	}

	public void setSpeedPix(int n){
		speedPix += n;
		achieveSteps(speedPix, 74, new int[]{5, 10});
	}

	public void setShipBig(int size){
		achieveSteps(size, 78, new int[]{50, 100});
	}

	//rotations this run; 0 starts over
	public void setRotate(int n){
		rotations = n == 0 ? 0 : rotations + n;
		achieveSteps(rotations, 94, new int[]{100, 500});
	}

	//clears every value kept here and the achievements
	public void resetMe(){
		for(int r = -1; r < 9; r++){
			for(int c = 0; c < 7; c++){
				PlayerPrefs.DeleteKey("HighScore" + r + "_" + c);
				PlayerPrefs.DeleteKey("PixScore" + r + "_" + c);
				PlayerPrefs.DeleteKey("TotalScore" + r + "_" + c);
			}
			PlayerPrefs.DeleteKey("BossDef" + r);
			PlayerPrefs.DeleteKey("Tut" + r);
		}
		for(int i = 0; i < bossesUnlocked.Length; i++){
			bossesUnlocked[i] = 0;
			PlayerPrefs.DeleteKey("BossUnlocked" + i);
			PlayerPrefs.DeleteKey("BossKilledInCol" + i);
			PlayerPrefs.DeleteKey("HighScoreCol" + i);
			PlayerPrefs.DeleteKey("CoOpColosseum" + i);
			PlayerPrefs.DeleteKey("Revives" + i);
		}
		PlayerPrefs.DeleteKey("LockNum");
		PlayerPrefs.DeleteKey("GameTime");
		PlayerPrefs.DeleteKey("PCollected");
		PlayerPrefs.DeleteKey("PDestroyed");
		PlayerPrefs.DeleteKey("Restarts");
		PlayerPrefs.Save();
		shieldPix = speedPix = rotations = 0;
		SteamUserStats.ResetAllStats(true);
	}

	//leaderboards
	private SteamLeaderboard_t board(int row, int col){
		return SteamUserStats.FindOrCreateLeaderboard("HighScore" + row + "_" + col);
	}

	//ranks from..to of the global board, or the friends board, or (aroundMe) the three entries
	//around the player; the board is row diff, column standing
	public void downLoadLeaderboard(int from, int to, int standing, int diff, bool global, bool aroundMe){
		readyToUse = false;
		SteamLeaderboard_t b = board(diff, standing);
		if(aroundMe){
			entriesMine = SteamUserStats.DownloadLeaderboardEntries(b, ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser, -1, 1);
		}else{
			entries = SteamUserStats.DownloadLeaderboardEntries(b, global ? ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobal : ELeaderboardDataRequest.k_ELeaderboardDataRequestFriends, from, to);
		}
		leaderboardLength = global ? SteamUserStats.GetLeaderboardEntryCount(b) : entries.Length;
		readyToUse = true;
	}

	//rows past the download read as empty
	private string nameOf(LeaderboardEntry_t[] list, int i){
		return i < list.Length ? SteamFriends.GetFriendPersonaName(list[i].m_steamIDUser) : string.Empty;
	}

	private int posOf(LeaderboardEntry_t[] list, int i){
		return i < list.Length ? list[i].m_nGlobalRank : 0;
	}

	private float scoreOf(LeaderboardEntry_t[] list, int i){
		return i < list.Length ? list[i].m_nScore / 100f : 0;
	}

	public string getLeaderboardName(int i){
		return nameOf(entries, i);
	}

	public int getLeaderboardPos(int i){
		return posOf(entries, i);
	}

	public float getLeaderboardScore(int i){
		return scoreOf(entries, i);
	}

	public string getLeaderboardNameMine(int i){
		return nameOf(entriesMine, i);
	}

	public int getLeaderboardPosMine(int i){
		return posOf(entriesMine, i);
	}

	public float getLeaderboardScoreMine(int i){
		return scoreOf(entriesMine, i);
	}

	public ulong getLeaderboardIDMine(int i){
		return i < entriesMine.Length ? entriesMine[i].m_steamIDUser.m_SteamID : 0;
	}
}
