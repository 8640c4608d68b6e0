/*
 * Each frame, the TextMesh shows dm.num while dm.edit is true; otherwise it shows dm.curWave.
 */
using UnityEngine;
using UnityEngine.UI;

public class textUpdater : MonoBehaviour {
	public DungeonMaster dm;
	
	public TextMesh t;
	
	void Update () {
		if (dm.edit) {
		t.text = dm.num.ToString();
		}
		else {
			t.text = dm.curWave.ToString();
		}
	}
}
