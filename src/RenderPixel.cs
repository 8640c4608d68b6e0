using UnityEngine;

/// <summary>
/// Render pixel.
/// Fields: Quad  mesh, meshrenderer, meshfilter
/// 
/// Attach this to a gameobject in the scene with empty mesh => instantiate pool
/// methods are setTex (identity), setTexFromVec (uvmat), setLayer, setMat
/// </summary>
public class RenderPixel : MonoBehaviour {
		public MaterialManager  mm;
		public GameObject		go;
		public MeshRenderer 	mr;
		public MeshFilter		mesher;
		public Mesh				m;
		public Transform		t;
		public int 				curColor;
		public bool				curFr;
		public Vector2			curUV;
		public bool				dynamic;
	
		/// <summary>
		/// Does nothing until MaterialManager has built its shared trail data. Triangles and
		/// normals are set only when the mesh is first made; uvs are written when the mesh is first
		/// made or the friend flag changes.
		/// </summary>
		public void setMesh(Vector3[] pts, bool friend) {
				if(!MaterialManager.btComplete) return;
				bool needInit = false;
				if(m == null){ 
						m = new Mesh();
						needInit = true;
				}
				m.vertices = pts;
				if(needInit) {
						m.triangles 	= MaterialManager.bt_tris;
						m.normals       = MaterialManager.btNormals;
				}
				if(needInit || friend != curFr) {
						m.uv = friend ? MaterialManager.bullTrailF : MaterialManager.bullTrailE;
						curFr = friend;
				}
				mesher.mesh = m;
		}
		public void updateMesh() {// in case pointer to pts has changed
				if(m == null)
						return;
				mesher.mesh = m;
		}
		public void setMeshFriend(bool friend) {
				if(m == null)
						return;
				m.uv = friend ? MaterialManager.bullTrailF : MaterialManager.bullTrailE;
				curFr = friend; 
		}
	
		public void setTex() {
        		if(mm == null) mm = MaterialManager.mm;
				m = mm.getQuad (curColor, curFr);
				dynamic = false;
				mesher.mesh = m;
		}
		public void g_setTex(Vector2 v) {
			mesher.mesh.uv = new Vector2[4] {v,v,v,v};
		}
		public void setTexFromVec(Vector2 uv) {
				if(mm == null) mm = MaterialManager.mm;
				// The horizontal texel column picks the colour index; indexes outside 0 to 31 are
				// logged but still passed on.
				int i = Mathf.FloorToInt(uv.x / mm.TexUnit);
				if(i < 0 || i >= 32)
						Debug.Log(i + " " + uv);
				// A uv in the first row selects the friendly texture.
				bool f = uv.y <= mm.TexUnit;
				m = mm.getQuad (i, f);
				dynamic = false;
				curColor = i;
				curFr = f;
				mesher.mesh = m;
		}
    
		public void setTex(int color, bool friend) {//Color is the index of the texture to grab along the horizontal axis
        		if(mm == null) mm = MaterialManager.mm;
				m = mm.getQuad (color, friend);
				dynamic = false;
				curColor = color;
				curFr = friend;
            	// Caches the first uv of the shared quad.
            	curUV = m.uv[0];
				mesher.mesh = m;
		}
		/// <summary>
		/// The first call makes a private copy of the quad so writing uvs does not change the
		/// shared mesh; later calls reuse that copy.
		/// </summary>
		public void setTex(Vector2 uv) {
				if (!dynamic) {
						if(mm == null) mm = MaterialManager.mm;
                
						dynamic = true;
                		m = new Mesh();
                		m.vertices = mm.Quad.vertices;
                		m.triangles = mm.Quad.triangles;
                		m.normals = mm.Quad.normals;
						//meshFilter ref should be identical
				}
               	m.uv = new Vector2[4] { uv,uv,uv,uv};
				mesher.mesh = m;
		}
		public void setLayer(int layer) {//Set the material to display on the same mesh
        		if(mm == null) mm = MaterialManager.mm;
				setMat (mm.getMat(layer));
		}
		public void setMat(Material mat) {
				mr.material = mat;
		}
		
		public void setFriendlyGrid() {//Sets for display purposes, but does not mutate the pixel
        		if(mm == null) mm = MaterialManager.mm;
				m = mm.getGridQuad (true);
				dynamic = false;
				mesher.mesh = m;
		}
		
		public void setUnfriendlyGrid() {//Sets for display purposes, but does not mutate the pixel
        		if(mm == null) mm = MaterialManager.mm;
				m = mm.getGridQuad (false);
				dynamic = false;
				mesher.mesh = m;
		}
		
		public void setFriendly() {//Sets for owner pixels, to set for display, call setTex instead
				if(curFr) return;
				curFr = true;
				setTex();
		}
		public void setUnfriendly() {//Sets for owner pixels, to set for display, call setTex instead
				if(!curFr)return;
				curFr = false;
				setTex();
		}
	
		public void resetT() {
		if(t == null)
			t = transform;
			t.localScale = Vector3.one;
			t.eulerAngles = Vector3.zero;
			// Parks the pixel far off screen while it is pooled.
			t.localPosition = new Vector3(9999, 0f, 0f);
		}

		public void setGOLayer(int l) {
			go.layer = l;
		}
}
