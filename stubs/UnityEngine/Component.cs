// Stand-in for Unity's engine API (no Unity code): Component, Behaviour (enabled), Transform hierarchy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
	}

	public class Behaviour : Component
	{
		internal bool enabledField = true;
		public virtual bool enabled { get { return enabledField; } set { enabledField = value; } }
	}
}
