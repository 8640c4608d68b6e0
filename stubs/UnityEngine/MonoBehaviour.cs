// Stand-in for Unity's engine API (no Unity code): MonoBehaviour — game callbacks, coroutines, Invoke.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Console.Error.WriteLine(message); }
	}
}
