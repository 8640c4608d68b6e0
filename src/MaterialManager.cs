/*
 * Sets up shared texture-atlas data once in Awake: single-colour quad meshes cut from a
 * 64-unit-wide atlas, two fixed grid quads, and static buffers for a 40-vertex bullet-trail mesh.
 * Other code reads these quads, UVs and buffers through the static instance. setColorMode and
 * setBulletX both move material texture offsets through the shared curOff, so the bullet offset
 * stays relative to the current colour mode.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MaterialManager : MonoBehaviour {
	
	
	public static MaterialManager mm;
	public float TexUnit = 1.0f/64.0f;

	public Mesh Quad;
	public Material[] mats;
	public List<Mesh> meshes;

	public static Vector2[] bullTrailE,bullTrailF;
	public static Vector3[] btNormals,btEmpty;
	public static int[] bt_tris;
	public static bool btComplete = false;

	public static Color gridE,gridF;
	Mesh[] gridQuads;

	void Awake () {
		mm = this;



		TexUnit = 1.0f/64.0f;
		// Half a unit puts each UV at the centre of its atlas cell.
		Vector2 offset = new Vector2(0.5f*TexUnit, 0.5f*TexUnit);

		gridE = new Color(1,1,11,0.01f);
		gridF = new Color(1,0,10,0.01f);

		Vector2 v;
		Mesh newMesh;
		// Each z adds two meshes: row 0 at even indices and row 1 at odd ones. For example, z=3
		// gives index 6 with UV (3.5/64, 0.5/64) and index 7 with UV (3.5/64, 1.5/64).
		for(int z = 0; z<32; z++){
			newMesh = new Mesh ();
			newMesh.vertices = Quad.vertices;
			newMesh.triangles = Quad.triangles;
			v = Vector2.right*z*TexUnit+offset;
			newMesh.uv = new Vector2[]{v,v,v,v};
			meshes.Add(newMesh);

			newMesh = new Mesh ();
			newMesh.vertices = Quad.vertices;
			newMesh.triangles = Quad.triangles;
			newMesh.normals = Quad.normals;
			v = Vector2.right*z*TexUnit+Vector2.up*TexUnit+offset;
			newMesh.uv = new Vector2[]{v,v,v,v};
			meshes.Add(newMesh);
		}
		gridQuads = new Mesh[2];

		gridQuads[0] = new Mesh ();
		gridQuads[0].vertices = Quad.vertices;
		gridQuads[0].triangles = Quad.triangles;
		gridQuads[0].normals = Quad.normals;
		v = Vector2.right*0.2f + Vector2.up*0.5f;
		gridQuads[0].uv = new Vector2[]{v,v,v,v};

		gridQuads[1] = new Mesh ();
		gridQuads[1].vertices = Quad.vertices;
		gridQuads[1].triangles = Quad.triangles;
		gridQuads[1].normals = Quad.normals;
		v = Vector2.right*0.4f + Vector2.up*0.5f;
		gridQuads[1].uv = new Vector2[]{v,v,v,v};

		//BT

		bullTrailE = new Vector2[40];
		bullTrailF = new Vector2[40];
		// getUV reads the meshes list, so this must run after the loop above; colour 16 reads
		// indices 32 and 33.
		Vector2 bte = getUV(16,false);
		Vector2 btf = getUV(16,true);
		btNormals = new Vector3[40];
		btEmpty = new Vector3[40];
		
		for(int i=0; i < 40; i++){
			bullTrailE[i] = bte;
			bullTrailF[i] = btf;
			btNormals[i] = Vector3.forward;
			btEmpty[i] = Vector3.zero;
		}
		
		bt_tris = new int[240];
		// Each even i writes two triangles at i*6 that join vertex pair (i, i+1) to (i+2, i+3);
		// the last pass, i=36, fills entries 216 to 221.
		for(int i=0; i<38; i += 2){
			bt_tris[i*6] = i;
			bt_tris[i*6+1] = i+1;
			bt_tris[i*6+2] = i+2;
			bt_tris[i*6+3] = i+1;
			bt_tris[i*6+4] = i+3;
			bt_tris[i*6+5] = i+2;
		}
		// Joins the last pair (38, 39) back to the first pair (0, 1).
		bt_tris[228] = 38;
		bt_tris[229] = 39;
		bt_tris[230] = 0;
		bt_tris[231] = 39;
		bt_tris[232] = 1;
		bt_tris[233] = 0;
		
		btComplete = true;
	}

	/// <summary>
	/// Builds the same buffers as Awake, but spread across frames by the yields.
	/// </summary>
	IEnumerator bulletTrailStatics (){
		yield return null;

		bullTrailE = new Vector2[40];
		bullTrailF = new Vector2[40];
		Vector2 bte = getUV(16,false);
		Vector2 btf = getUV(16,true);
		btNormals = new Vector3[40];
		btEmpty = new Vector3[40];

		for(int i=0; i < 40; i++){
			bullTrailE[i] = bte;
			bullTrailF[i] = btf;
			btNormals[i] = Vector3.forward;
			btEmpty[i] = Vector3.zero;
		}
		yield return null;

		bt_tris = new int[240];
		for(int i=0; i<38; i += 2){
			bt_tris[i*6] = i;
			bt_tris[i*6+1] = i+1;
			bt_tris[i*6+2] = i+2;
			bt_tris[i*6+3] = i+1;
			bt_tris[i*6+4] = i+3;
			bt_tris[i*6+5] = i+2;
		}
		bt_tris[228] = 38;
		bt_tris[229] = 39;
		bt_tris[230] = 0;
		bt_tris[231] = 39;
		bt_tris[232] = 1;
		bt_tris[233] = 0;

		btComplete = true;
	}

	public Mesh getQuad(int color, bool friend){
		if(color < 0)
			color = 0;
		// This only logs; an index past the end still throws below.
		if(color*2 >= meshes.Count)
			Debug.Log(color);
		// friend picks the even, row-0 mesh; for example, colour 2 with friend false gives index
		// 5.
		return meshes [2 * color + (friend ? 0 : 1)];
	}

	public Mesh getGridQuad(bool friend){
		return friend?gridQuads [0]:gridQuads[1];
	}

	public Color getGridCol(int col){
		Color c = Color.red;
		// Any other value falls through and stays red.
		switch(col){
		case 0:
			c = Color.red;
			break;
		case 1:
			c = Color.green;
			break;
		case 2:
			c = Color.cyan;
			break;
		case 3:
			c = Color.magenta;
			break;
		}
		return c;
	}

	public Vector2 getUV(int color, bool friend = false){
		if (color < 0)
			color = 0;
		return meshes [2 * color + (friend ? 0 : 1)].uv [0];
	}

	public Material getMat(int layer){
		return mats [layer];
	}
	
	public void setBulletX(float pos){
		if(pos > 1 || pos < 0)
			Debug.Log ("aCK");
		// pos from 0 to 1 slides material 6 up to 15 units from the current colour-mode offset.
		mats [6].mainTextureOffset = curOff + Vector2.right * pos * TexUnit*15;
		// For example, pos 0.5 gives btex = 7.5/64 + 16/64.
		btex = (pos * TexUnit*15)+(TexUnit*16);
	}

	public float btex = 0;

	public void setHue(Matrix4x4 hueShift){
		for(int i=0; i<mats.Length; i++){
			mats[i].SetMatrix("_hueShift",hueShift);
		}
	}

	public void setColorMode (int colorMode){
		// Odd modes shift 32 units right, and each step of colorMode/2 shifts 2 units up; for
		// example, mode 3 gives (0.5, 2/64).
		Vector2 newOffset = new Vector2 (TexUnit * 32f * (colorMode % 2), 2f * TexUnit * (colorMode / 2));
		for (int i = 0; i < mats.Length; i++) {
			// Materials 4 and 6 keep their own shift relative to the old curOff, such as the one
			// set by setBulletX.
			if(i==4 || i==6){
				Vector2 oldOffset = mats[i].mainTextureOffset - curOff;
				mats[i].mainTextureOffset = newOffset + oldOffset;
			}else{
				mats[i].mainTextureOffset = newOffset;
			}
		}
		curOff = newOffset;
	}

	Vector2 curOff;

	public bool debug = false;

	public Vector2 getOffset(){
		return curOff;
	}
}
