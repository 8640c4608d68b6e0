// Stand-in for Unity's engine API (written from the game's callers, no Unity code):
// Animator. No clips run: it remembers the state last played (`playing`, the stand-in's
// own, for the start and tests) and the parameters set.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public string playing { get; private set; }

		public void Play(string stateName) { playing = stateName; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetTrigger(string name) { parameters[name] = true; }
	}
}
