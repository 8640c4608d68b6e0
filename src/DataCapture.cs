using UnityEngine;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Play-data recorder, used while dm.recData is on: waves launched, a tick of the player's state
/// every tickLen seconds (deepCollect), unlocks and deaths, one record a line, handed to
/// playdata.txt in the data folder by uploadData; where the player was (recHeatMaps) counted in
/// quarter-unit cells, one map a line in heatmap.txt by saveHeat. A record starts with its kind,
/// the player id, difficulty, wave and game time.
/// </summary>
public class DataCapture : MonoBehaviour {

	public bool deepCollect = true;
	public bool recHeatMaps = true;
	public float tickCounter;
	public float tickLen = 1f;

	private List<string> records = new List<string>();
	private int[,] heat;
	private bool heatRecorded;

	private string record(string kind){
		DungeonMaster dm = DungeonMaster.dm;
		return kind + "," + dm.getPlayerID() + "," + dm.difficulty + "," + dm.curWave + "," + dm.getGameTime().ToString("0.00");
	}

	private string at(Vector2 p){
		return p.x.ToString("0.00") + "," + p.y.ToString("0.00");
	}

	public void recordWave(int id){
		records.Add(record("wave") + "," + id);
	}

	//position, size, collected, destroyed, speed
	public void recordTick(PlayerMovement p){
		records.Add(record("tick") + "," + at(p.transform.position) + "," + p.getCurSize() + "," + p.pCollected + "," + p.pDestroyed + "," + p.getSpeed().ToString("0.00"));
	}

	public void recordUnlock(PlayerMovement p){
		records.Add(record("unlock") + "," + p.getCurSize() + "," + p.pCollected + "," + p.pDestroyed);
	}

	//where and by what weapon, ship size then, collected, destroyed, largest ship, new high score
	public void recordDeath(bool highScore){
		DungeonMaster dm = DungeonMaster.dm;
		if(!dm.recData)
			return;
		records.Add(record("death") + "," + at(dm.getDeathPos()) + "," + dm.getKillWeap() + "," + dm.getCSS() + "," + dm.getPCollected() + "," + dm.getPDestroyed() + "," + dm.getLargestShip() + "," + (highScore ? 1 : 0));
	}

	public void recordHeat(Vector3 pos){
		if(heat == null)
			heat = new int[(int)(DungeonMaster.xBound * 8), (int)(DungeonMaster.yBound * 8)];
		int x = Mathf.Clamp((int)((pos.x + DungeonMaster.xBound) * 4), 0, heat.GetLength(0) - 1);
		int y = Mathf.Clamp((int)((pos.y + DungeonMaster.yBound) * 4), 0, heat.GetLength(1) - 1);
		heat[x, y]++;
		heatRecorded = true;
	}

	//the map since the last save: its non-empty cells as column:row:count, from the bottom left
	public void saveHeat(){
		if(!heatRecorded)
			return;
		List<string> cells = new List<string>();
		for(int x = 0; x < heat.GetLength(0); x++){
			for(int y = 0; y < heat.GetLength(1); y++){
				if(heat[x, y] > 0)
					cells.Add(x + ":" + y + ":" + heat[x, y]);
			}
		}
		File.AppendAllText(Path.Combine(Application.dataPath, "heatmap.txt"), record("heat") + "," + string.Join(" ", cells) + "\n");
		System.Array.Clear(heat, 0, heat.Length);
		heatRecorded = false;
	}

	public void uploadData(){
		if(records.Count == 0)
			return;
		File.AppendAllLines(Path.Combine(Application.dataPath, "playdata.txt"), records);
		records.Clear();
	}

	public void resetData(){
		records.Clear();
		if(heat != null)
			System.Array.Clear(heat, 0, heat.Length);
		heatRecorded = false;
		tickCounter = 0;
	}
}
