// Stand-in for Unity's engine API (written from the game's callers, no Unity code):
// Animator. No clips run: it keeps the parameters set.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void Play(string stateName) { }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetTrigger(string name) { parameters[name] = true; }
	}
}
