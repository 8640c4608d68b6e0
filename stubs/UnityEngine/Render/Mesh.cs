// Stand-in for Unity's engine API (written from the game's callers, no Unity code):
// Mesh, MeshFilter and CombineInstance. No renderer: a mesh keeps the arrays it is given
// (the arrays themselves, not copies; the game hands over whole arrays each time) and
// CombineMeshes joins meshes the way the caller asks.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector3[] normals = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public int[] triangles = new int[0];

		public Mesh() { name = ""; }

		// A hint for the GPU upload; nothing to do here.
		public void MarkDynamic() { }

		// Joins the meshes into this one, each moved by its matrix.
		public void CombineMeshes(CombineInstance[] combine)
		{
			var v = new List<Vector3>(); var n = new List<Vector3>(); var t = new List<Vector2>(); var tri = new List<int>();
			foreach (CombineInstance c in combine)
			{
				if (c.mesh == null) continue;
				int start = v.Count;
				foreach (Vector3 p in c.mesh.vertices) v.Add(c.transform.MultiplyPoint3x4(p));
				foreach (Vector3 p in c.mesh.normals) n.Add(c.transform.MultiplyVector(p).normalized);
				t.AddRange(c.mesh.uv);
				foreach (int i in c.mesh.triangles) tri.Add(start + i);
			}
			vertices = v.ToArray(); normals = n.ToArray(); uv = t.ToArray(); triangles = tri.ToArray();
		}
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;

		public Mesh mesh
		{
			get { if (sharedMesh == null) sharedMesh = new Mesh(); return sharedMesh; }
			set { sharedMesh = value; }
		}
	}

	public struct CombineInstance
	{
		public Mesh mesh;
		public Matrix4x4 transform;
	}
}
