// Stand-in for Unity's engine API (no Unity code): UnityEngine.Object — name, "null after Destroy",
// Instantiate (deep clone of a GameObject hierarchy), Destroy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		readonly int id = ++nextId;
		internal bool destroyed;
		string objName = "";

		public virtual string name { get { return objName; } set { objName = value; } }

		public int GetInstanceID() { return id; }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }
		public override int GetHashCode() { return id; }
		public override bool Equals(object other) { return ReferenceEquals(this, other) || (other == null && destroyed); }

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (ReferenceEquals(a, b)) return true;
			if (ReferenceEquals(b, null)) return !Alive(a);
			if (ReferenceEquals(a, null)) return !Alive(b);
			return false;
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		// ---- Instantiate ----
		public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Clone(original, position, rotation); }

		// The copy sits at the top of the hierarchy, where the original is in the world unless a place is given.
		static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			var go = original as GameObject ?? (original as Component)?.gameObject;
			if (go == null) throw new ArgumentException("The Object you want to instantiate is null or not part of a GameObject.");
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			var root = Cloner.CopyTree(go, map);
			root.name = go.name + "(Clone)";
			root.transform.localPos = position ?? go.transform.position;
			root.transform.localRot = rotation ?? go.transform.rotation;
			if (root.activeInHierarchy) Engine.ActivateTree(root);
			return map[original];
		}

		// ---- Destroy (at the end of the frame) ----
		public static void Destroy(Object obj)
		{
			if (!ReferenceEquals(obj, null) && !obj.destroyed) Engine.QueueDestroy(obj);
		}
	}
}
