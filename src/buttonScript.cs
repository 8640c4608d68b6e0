/*
 * Reports its index i to the DungeonMaster on click, and grows toward 1.2 times its starting scale
 * while the pointer hovers over it.
 */
using UnityEngine;

public class buttonScript : MonoBehaviour {
	public int i;
	public Transform t;
	bool exp = false;
	Vector3 baseScale;
	public DungeonMaster dm;
	
	void OnMouseDown() {
		dm.buttonPress(i);
	}

	
	void OnMouseEnter() {
		exp = true;
	}
	void OnMouseExit() {
		exp = false;
	}
	void Start() {
		t = this.transform;
		baseScale = t.localScale;
	}
	/// <summary>
	/// Scale changes by 5% per frame and is clamped at the limit. From a base of 1, it goes to
	/// 1.05, 1.1025, 1.158, then 1.216, which is clamped to 1.2.
	/// </summary>
	void Update() {
		if (exp) {
			if (t.localScale.x < baseScale.x * 1.2f) {
				t.localScale = t.localScale * 1.05f;
				if (t.localScale.x > baseScale.x * 1.2f) {
					t.localScale = baseScale * 1.2f;
				}
			}
		}
		if (!exp) {
			if (t.localScale.x > baseScale.x) {
				t.localScale = t.localScale * 0.95f;
				if (t.localScale.x < baseScale.x) {
					t.localScale = baseScale;
				}
			}
		}
	}
}
