// Stand-in for Unity's engine API (no Unity code): Component (its GameObject, transform, name, tag,
// GetComponent...) and Behaviour (enabled, isActiveAndEnabled).
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		/// <summary>
		/// A tag that is not defined just gives false here. Unity reports an error for a tag
		/// missing from the project's tag list.
		/// </summary>
		public bool CompareTag(string t) { return gameObject.tag == t; }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentInChildren<T>(includeInactive); }
	}

	public class Behaviour : Component
	{
		internal bool enabledField = true;
		public bool enabled
		{
			get { return enabledField; }
			set { if (enabledField != value) { enabledField = value; EnabledChanged(); } }
		}
		internal virtual void EnabledChanged() { }
		public bool isActiveAndEnabled { get { return enabledField && gameObject.activeInHierarchy; } }
	}
}
