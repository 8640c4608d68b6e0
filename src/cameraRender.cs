/*
 * A camera component whose OnPostRender callback, which Unity calls after each render, has an
 * empty body.
 */
using UnityEngine;

public class cameraRender : MonoBehaviour {
	public DungeonMaster dm;
	public Material mat;
	public Material mat1;
	
	void OnPostRender () {
		}
}
