/*
 * Holds two MonoBehaviours. DrawObj stores four corner points and one texture coordinate and emits
 * them as GL immediate-mode vertices; it can also run a coroutine that logs three messages two
 * seconds apart. RenderTest builds one mesh of 10,000 quads in a 250-by-40 grid at Start. When
 * UnityRender is true it instantiates a quad per cell and combines them; otherwise it fills the
 * vertex, normal, uv and index arrays directly.
 */
using UnityEngine;
using System.Collections;

public class DrawObj : MonoBehaviour {
	Vector3[] points;
	Vector2 tex;
	public void setPts(Vector3[] pts) {
		points = pts;
	}
	public void setTex(Vector2 t) {
		tex = t;
	}
	
	/// <summary>
	/// A single TexCoord precedes all four vertices, so they share tex; setPts must have supplied
	/// at least four points, and the GL calls only draw inside a GL.Begin/GL.End block.
	/// </summary>
	public void draw() {
		GL.TexCoord2(tex.x,tex.y);
		GL.Vertex3(points[0].x,points[0].y,points[0].z);
		GL.Vertex3(points[1].x,points[1].y,points[1].z);
		GL.Vertex3(points[2].x,points[2].y,points[2].z);
		GL.Vertex3(points[3].x,points[3].y,points[3].z);
	}

	public void testCoroutine() {
		StartCoroutine(testRoutine());
	}
	IEnumerator testRoutine() {
		Debug.Log("hi");
		yield return new WaitForSeconds(2);
		Debug.Log("sup");
		yield return new WaitForSeconds(2);
		Debug.Log("yo");
	}

}


public class RenderTest : MonoBehaviour {
	public Transform Quad;
	public Transform drawObj;
	public MeshFilter mf;
	public bool UnityRender;
	public Material mat;


	Vector3[] pts;
	int[] tris;
	Vector3[] normals;
	Vector2[]tex;

	DrawObj[] objs;
	CombineInstance[] combines;

	// Use this for initialization
	void Start () {
		Vector3 anchor = new Vector3(-17.0f/2,-39.0f/8,1);
		float localWidth = 0.068f;
		float localHeight = 3.0f/12;
		if(UnityRender) {
			Quad.localScale = new Vector3(localWidth,localHeight,1);
			combines = new CombineInstance[10000];
			// Each index maps to column i%250 and row i/250; for example i=251 gives column 1, row
			// 1, offset (0.068, 0.25, 0) from the anchor.
			for(int i = 0; i < 10000; i++) {
				Transform nQ = Instantiate(Quad);
				nQ.position = anchor +
					new Vector3((i%250)*localWidth,
					            (i/250)*localHeight,0);

				
				combines[i].mesh = nQ.GetComponent<MeshFilter>().sharedMesh;
				combines[i].transform = nQ.localToWorldMatrix;
			}
			mf.mesh = new Mesh();
			mf.mesh.CombineMeshes(combines);
		}else {
			float higherXShift = localWidth * 0.5f;
			float higherYShift = localHeight * 0.5f;
			// Four vertices and six indices per quad give 40,000 and 60,000 entries; 40,000
			// vertices stays under the 65,535 limit of a 16-bit index buffer.
			pts = new Vector3[40000];
			normals = new Vector3[40000];
			tex = new Vector2[40000];
			tris = new int[60000];
			mf.mesh = new Mesh();
			mf.mesh.MarkDynamic();
			for(int i = 0; i < 10000; i++) {
				Vector3 localPos = anchor +
					new Vector3((i%250)*localWidth, (i/250)*localHeight, 0);
				
				// The corners run top-left, top-right, bottom-right, bottom-left, half a cell from
				// the cell center.
				pts[i*4] = localPos + new Vector3(-higherXShift,higherYShift,0);
				pts[i*4+1] = localPos+ new Vector3(higherXShift,higherYShift,0);
				pts[i*4+2] = localPos+ new Vector3(higherXShift,-higherYShift,0);
				pts[i*4+3] = localPos + new Vector3(-higherXShift,-higherYShift,0);
				
				// All four vertices share the cell's fractional grid position; i=251 gives (0.004,
				// 0.025).
				Vector2 tVal =  new Vector2((i%250)/250.0f, 
				                            (i/250)/40.0f);
				
				tex[i*4] = tVal;
				tex[i*4+1] = tVal;
				tex[i*4+2] = tVal;
				tex[i*4+3] = tVal;
				
				
				normals[i*4] = Vector3.forward;
				normals[i*4+1] = Vector3.forward;
				normals[i*4+2] = Vector3.forward;
				normals[i*4+3] = Vector3.forward;
				
				
				// Triangles (0,1,2) and (0,2,3) split each quad along one diagonal.
				tris[i*6] = i*4;
				tris[i*6+1] = i*4+1;
				tris[i*6+2] = i*4+2;
				
				tris[i*6+3] = i*4;
				tris[i*6+4] = i*4+2;
				tris[i*6+5] = i*4+3;
				
			}
			
			// Vertices are assigned before triangles because the mesh checks the indices against
			// the current vertex count.
			mf.mesh.vertices = pts;
			mf.mesh.normals = normals;
			mf.mesh.uv = tex;
			mf.mesh.triangles = tris;
		}
	}
	
	void OnPostRender() {
		int up;
	}
}
