// Stand-in for Unity's engine API (no Unity code): the runtime behind it — live objects, the callback
// order (Awake/OnEnable, Start before the first Update, FixedUpdate/Update/LateUpdate, OnDisable/OnDestroy),
// Invoke timers, Destroy at the end of the frame, scene loading and the frame loop that Host drives.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static int objectHoles;
		internal static bool building;
		static readonly Phase[] phases = { new Phase(0), new Phase(1), new Phase(2) };
		static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
		static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		internal static int pendingLevel = -1;
		static int invokePass;

		sealed class Invocation
		{
			internal MonoBehaviour mb;
			internal Func<MonoBehaviour, object> call;
			internal double due;
			internal int pass; // the Invoke pass that was running when it was made
		}

		// Behaviours that answer FixedUpdate (0), Update (1) or LateUpdate (2), in the order they were switched on.
		sealed class Phase
		{
			readonly int index;
			internal MonoBehaviour[] items = new MonoBehaviour[256];
			internal int count, holes;
			internal Phase(int index) { this.index = index; }
			internal void Add(MonoBehaviour mb)
			{
				if (mb.script.phases[index] == null || mb.slots[index] >= 0) return;
				if (count == items.Length) Array.Resize(ref items, count * 2);
				mb.slots[index] = count;
				items[count++] = mb;
			}
			internal void Remove(MonoBehaviour mb)
			{
				int s = mb.slots[index];
				if (s < 0) return;
				items[s] = null;
				mb.slots[index] = -1;
				holes++;
			}
			internal void Run()
			{
				int n = count;
				for (int i = 0; i < n; i++)
				{
					var mb = items[i];
					if (mb == null || !mb.started) continue;
					try { mb.script.phases[index](mb); }
					catch (Exception e) { Host.Report(e); }
				}
			}
			internal void Compact()
			{
				if (holes == 0) return;
				int k = 0;
				for (int i = 0; i < count; i++)
					if (items[i] != null) { items[k] = items[i]; items[k].slots[index] = k; k++; }
				Array.Clear(items, k, count - k);
				count = k;
				holes = 0;
			}
			internal void Clear() { Array.Clear(items, 0, count); count = holes = 0; }
		}

		// ---- objects ----
		internal static void AddObject(GameObject go)
		{
			go.slot = objects.Count;
			objects.Add(go);
		}

		internal static IEnumerable<GameObject> Live()
		{
			for (int i = 0; i < objects.Count; i++)
			{
				var go = objects[i];
				if (go != null && !go.destroyed) yield return go;
			}
		}

		// ---- callbacks ----
		internal static void Call(MonoBehaviour mb, Func<MonoBehaviour, object> f)
		{
			if (f == null) return;
			try
			{
				if (f(mb) is System.Collections.IEnumerator routine) mb.StartCoroutine(routine);
			}
			catch (Exception e) { Host.Report(e); }
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (nowActive) ActivateTree(go);
			else DeactivateTree(go);
		}

		internal static void ActivateTree(GameObject go)
		{
			if (building) return;
			ActivateSelf(go);
			foreach (var child in go.transform.children.ToArray())
				if (child.gameObject.active && go.activeInHierarchy) ActivateTree(child.gameObject);
		}

		static void ActivateSelf(GameObject go)
		{
			var comps = go.components;
			for (int i = 0; i < comps.Count && go.activeInHierarchy; i++)
				if (comps[i] is MonoBehaviour mb) Wake(mb);
		}

		internal static void Wake(MonoBehaviour mb)
		{
			if (building || mb.destroyed) return;
			if (!mb.awoken) { mb.awoken = true; Call(mb, mb.script.awake); }
			if (mb.enabledField && !mb.on && !mb.destroyed && mb.gameObject.activeInHierarchy) TurnOn(mb);
		}

		static void TurnOn(MonoBehaviour mb)
		{
			mb.on = true;
			foreach (var p in phases) p.Add(mb);
			if (!mb.started && !mb.startQueued) { mb.startQueued = true; pendingStart.Add(mb); }
			Call(mb, mb.script.onEnable);
		}

		static void TurnOff(MonoBehaviour mb)
		{
			mb.on = false;
			foreach (var p in phases) p.Remove(mb);
			Call(mb, mb.script.onDisable);
		}

		internal static void EnabledChanged(MonoBehaviour mb)
		{
			if (building || !mb.awoken || mb.destroyed || !mb.gameObject.activeInHierarchy) return;
			if (mb.enabledField && !mb.on) TurnOn(mb);
			else if (!mb.enabledField && mb.on) TurnOff(mb);
		}

		static void DeactivateTree(GameObject go)
		{
			foreach (var c in go.components.ToArray())
				if (c is MonoBehaviour mb)
				{
					if (mb.on) TurnOff(mb);
					mb.StopAllCoroutines();
				}
			foreach (var child in go.transform.children.ToArray())
				if (child.gameObject.active) DeactivateTree(child.gameObject);
		}

		static void RunStarts()
		{
			for (int i = 0; i < pendingStart.Count; i++)
			{
				var mb = pendingStart[i];
				mb.startQueued = false;
				if (!mb.on || mb.destroyed || mb.started) continue;
				mb.started = true;
				Call(mb, mb.script.start);
			}
			pendingStart.Clear();
		}

		// ---- Invoke ----
		internal static void Invoke(MonoBehaviour mb, string name, float time)
		{
			var call = mb.script.Method(name);
			if (call == null) { Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called."); return; }
			invokes.Add(new Invocation { mb = mb, call = call, due = Time.timeD + time, pass = invokePass });
		}

		internal static void CancelInvoke(MonoBehaviour mb) { invokes.RemoveAll(v => v.mb == (object)mb); }

		// An Invoke made by an invoked method waits for the next frame, as in Unity, so a 0 s Invoke
		// that invokes itself again can't loop within one frame.
		static void RunInvokes()
		{
			invokePass++;
			for (int i = 0; i < invokes.Count; i++)
			{
				var v = invokes[i];
				if (v.mb.destroyed) { invokes.RemoveAt(i--); continue; }
				if (v.pass == invokePass || Time.timeD + 1e-6 < v.due) continue;
				invokes.RemoveAt(i--);
				Call(v.mb, v.call);
			}
		}

		// ---- Destroy ----
		internal static void QueueDestroy(Object obj) { destroyQueue.Add(obj); }

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy) DeactivateTree(go);
				go.transform.parentT?.children.Remove(go.transform);
				go.transform.parentT = null;
				Kill(go);
			}
			else if (obj is Component c)
			{
				// Destroying a Transform is ignored here without any message, while Unity logs an
				// error for it.
				if (c is Transform) return;
				if (c is MonoBehaviour mb) End(mb);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		static void End(MonoBehaviour mb)
		{
			if (mb.on) TurnOff(mb);
			mb.StopAllCoroutines();
			if (mb.awoken) Call(mb, mb.script.onDestroy);
			foreach (var p in phases) p.Remove(mb);
			mb.destroyed = true;
		}

		static void Kill(GameObject go)
		{
			foreach (var c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb) End(mb);
				c.destroyed = true;
			}
			go.destroyed = true;
			objects[go.slot] = null;
			objectHoles++;
			foreach (var child in go.transform.children.ToArray()) Kill(child.gameObject);
		}

		// ---- scenes and frames ----
		internal static void LoadScene(int index)
		{
			if (!scenes.TryGetValue(index, out var build)) throw new ArgumentException("No scene registered for index " + index);
			foreach (var go in new List<GameObject>(Live())) if (!go.destroyed) DestroyNow(go);
			destroyQueue.Clear();
			pendingLevel = -1;
			int first = objects.Count;
			building = true;
			try { build(); }
			catch (Exception e) { Host.Report(e); }
			finally { building = false; }
			int last = objects.Count;
			for (int i = first; i < last; i++)
			{
				var go = objects[i];
				if (go != null && !go.destroyed && go.activeInHierarchy) ActivateSelf(go);
			}
		}

		internal static void Step()
		{
			Time.frameCount++;
			// Each step moves the clocks by Time.Frame (scaled by timeScale for game time),
			// whatever time the step really took. Unity's deltaTime follows the measured time
			// between frames.
			Time.dt = (float)(Time.Frame * Time.timeScale);
			Time.timeD += Time.dt;
			Time.unscaledD += Time.Frame;
			Input.BeginFrame();
			RunStarts();
			if (Time.fixedDeltaTime > 0f)
			{
				if (Time.timeD - Time.fixedD > 0.3333) Time.fixedD = Time.timeD - 0.3333;
				while (Time.fixedD + Time.fixedDeltaTime <= Time.timeD + 1e-9)
				{
					Time.fixedD += Time.fixedDeltaTime;
					Time.inFixed = true;
					try
					{
						RunStarts();
						phases[0].Run();
						Coroutines.Pass(Coroutines.Wait.Fixed);
					}
					finally { Time.inFixed = false; }
				}
			}
			RunStarts();
			phases[1].Run();
			RunInvokes();
			Coroutines.Pass(Coroutines.Wait.Frame);
			phases[2].Run();
			Coroutines.Pass(Coroutines.Wait.EndOfFrame);
			for (int i = 0; i < destroyQueue.Count; i++) DestroyNow(destroyQueue[i]);
			destroyQueue.Clear();
			Input.EndFrame();
			if (pendingLevel >= 0) LoadScene(pendingLevel);
			foreach (var p in phases) p.Compact();
			Coroutines.Sweep();
			if (objectHoles > 1024) CompactObjects();
		}

		static void CompactObjects()
		{
			objects.RemoveAll(go => go == null);
			for (int i = 0; i < objects.Count; i++) objects[i].slot = i;
			objectHoles = 0;
		}

		internal static void Reset()
		{
			foreach (var go in new List<GameObject>(Live())) if (!go.destroyed) DestroyNow(go);
			objects.Clear();
			objectHoles = 0;
			foreach (var p in phases) p.Clear();
			pendingStart.Clear();
			destroyQueue.Clear();
			invokes.Clear();
			Coroutines.Clear();
			building = false;
			pendingLevel = -1;
			Time.Reset();
		}
	}
}
