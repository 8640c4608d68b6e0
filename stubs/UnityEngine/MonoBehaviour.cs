// Stand-in for Unity's engine API (no Unity code): MonoBehaviour — the game callbacks (found by
// reflection, private too, cached per type), coroutines, Invoke/CancelInvoke and print.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal Script script;
		internal bool awoken, on, started, startQueued;
		internal readonly int[] slots = { -1, -1, -1 };
		internal List<Coroutine> routines;

		public MonoBehaviour() { script = Script.For(GetType()); }

		internal override void EnabledChanged() { Engine.EnabledChanged(this); }

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Coroutines.Start(this, routine, null); }
		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			var m = Script.Find(GetType(), methodName, value == null ? 0 : 1);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			return Coroutines.Start(this, routine, methodName);
		}
		// As in Unity, only the coroutines started by that name.
		public void StopCoroutine(string methodName) { Coroutines.StopWhere(this, c => c.methodName == methodName); }
		public void StopCoroutine(Coroutine routine) { Coroutines.StopWhere(this, c => c == routine); }
		public void StopAllCoroutines() { Coroutines.StopWhere(this, c => true); }

		public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }
		public void CancelInvoke() { Engine.CancelInvoke(this); }
	}

	// The callbacks one MonoBehaviour type answers, compiled once per type.
	internal sealed class Script
	{
		static readonly Dictionary<Type, Script> scripts = new Dictionary<Type, Script>();
		readonly Type type;
		readonly Dictionary<string, Func<MonoBehaviour, object>> byName = new Dictionary<string, Func<MonoBehaviour, object>>();
		internal readonly Func<MonoBehaviour, object> awake, onEnable, start, onDisable, onDestroy;
		internal readonly Func<MonoBehaviour, object>[] phases;

		Script(Type t)
		{
			type = t;
			awake = Method("Awake"); onEnable = Method("OnEnable"); start = Method("Start");
			onDisable = Method("OnDisable"); onDestroy = Method("OnDestroy");
			phases = new[] { Method("FixedUpdate"), Method("Update"), Method("LateUpdate") };
		}

		internal static Script For(Type t)
		{
			lock (scripts)
			{
				if (!scripts.TryGetValue(t, out var s)) scripts[t] = s = new Script(t);
				return s;
			}
		}

		internal static MethodInfo Find(Type t, string name, int parameters)
		{
			for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == parameters && !m.IsGenericMethodDefinition) return m;
			return null;
		}

		// A parameterless method by name as a call on any instance of the type (null when there is none).
		internal Func<MonoBehaviour, object> Method(string name)
		{
			lock (byName)
			{
				if (byName.TryGetValue(name, out var f)) return f;
				var m = Find(type, name, 0);
				if (m != null)
				{
					var p = Expression.Parameter(typeof(MonoBehaviour), "mb");
					Expression call = Expression.Call(Expression.Convert(p, type), m);
					call = m.ReturnType == typeof(void) ? Expression.Block(call, Expression.Constant(null)) : Expression.Convert(call, typeof(object));
					f = Expression.Lambda<Func<MonoBehaviour, object>>(call, p).Compile();
				}
				return byName[name] = f;
			}
		}
	}
}
