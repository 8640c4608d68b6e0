// Stand-in for Unity's engine API (no Unity code): GameObject — components, active state, tag/layer,
// lookup by name/tag.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>(2);
		internal bool active = true;
		internal int slot = -1;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			this.components.Add(transform);
			Engine.AddObject(this);
			foreach (var type in components) AddComponent(type);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get
			{
				for (var t = transform; t != null; t = t.parentT) if (!t.gameObject.active) return false;
				return !destroyed;
			}
		}

		public void SetActive(bool value)
		{
			// A destroyed object ignores this call here, while Unity throws a
			// MissingReferenceException for use of a destroyed object.
			if (active == value || destroyed) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) Engine.ActiveChanged(this, !was);
		}

		public bool CompareTag(string t) { return tag == t; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			var c = (Component)Cloner.Make(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour mb && activeInHierarchy) Engine.Wake(mb);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (var c in components) if (c is T found && !c.destroyed) return found;
			return default;
		}
		public Component GetComponent(Type type)
		{
			foreach (var c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}
		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			if (!includeInactive && !activeInHierarchy) return default;
			var mine = GetComponent<T>();
			if (mine != null) return mine;
			foreach (var child in transform.children)
				if (includeInactive || child.gameObject.active)
				{
					var found = child.gameObject.GetComponentInChildren<T>(includeInactive);
					if (found != null) return found;
				}
			return default;
		}

		// Active objects only, as in Unity.
		public static GameObject Find(string name)
		{
			// The name is compared whole. A slash path, which Unity's Find follows down the
			// hierarchy, matches nothing here.
			foreach (var go in Engine.Live()) if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
	}
}
