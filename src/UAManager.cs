using UnityEngine;

/// <summary>
/// Start only declares a local; the component does nothing.
/// </summary>
public class UAManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
		string up;
	}
}
