// Stand-in for Unity's engine API (no Unity code): coroutines — Coroutine, WaitForSeconds (scaled time),
// WaitForEndOfFrame, WaitForFixedUpdate, yielding null or a nested IEnumerator/Coroutine; the scheduler
// that resumes them at the points of the frame where Unity does.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;       // set when started by name
		internal Coroutines.Wait wait;
		internal double until;
		internal int mark;
		internal bool done, listed;
		internal Coroutine child;         // a nested IEnumerator it drives
		internal List<Coroutine> waiters;
	}

	internal static class Coroutines
	{
		internal enum Wait { None, Frame, Seconds, Fixed, EndOfFrame, Other, Ready }
		static readonly List<Coroutine> running = new List<Coroutine>();
		internal static int fixedPass, endPass;

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy || owner.destroyed)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			(owner.routines ??= new List<Coroutine>()).Add(c);
			Advance(c);
			return c;
		}

		// Runs the routine up to its next yield and notes what it waits for.
		static void Advance(Coroutine c)
		{
			while (true)
			{
				object y;
				try
				{
					if (!c.routine.MoveNext()) { End(c, true); return; }
					y = c.routine.Current;
				}
				catch (Exception e) { Host.Report(e); End(c, true); return; }
				if (c.done) return;
				c.wait = Wait.Frame;
				c.mark = Time.frameCount;
				if (y is IEnumerator nested)
				{
					y = c.child = Start(c.owner, nested, null);
					if (y == null) continue;
				}
				if (y is Coroutine other)
				{
					if (other.done) continue;
					c.wait = Wait.Other;
					(other.waiters ??= new List<Coroutine>()).Add(c);
				}
				else if (y is WaitForSeconds ws) { c.wait = Wait.Seconds; c.until = Time.timeD + ws.seconds; }
				else if (y is WaitForFixedUpdate) { c.wait = Wait.Fixed; c.mark = fixedPass; }
				else if (y is WaitForEndOfFrame) { c.wait = Wait.EndOfFrame; c.mark = endPass; }
				if (!c.listed) { c.listed = true; running.Add(c); }
				return;
			}
		}

		// finished: the routine ran out (those waiting on it go on at once); otherwise it was stopped.
		static void End(Coroutine c, bool finished)
		{
			if (c.done) return;
			c.done = true;
			c.owner.routines?.Remove(c);
			if (c.child != null && !c.child.done) End(c.child, false);
			if (c.waiters == null) return;
			foreach (var w in c.waiters)
				if (!w.done && w.wait == Wait.Other)
				{
					w.child = null;
					if (finished) { w.wait = Wait.None; Advance(w); }
					else w.wait = Wait.Ready;
				}
		}

		internal static void StopWhere(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			if (owner.routines == null) return;
			foreach (var c in owner.routines.ToArray()) if (match(c)) End(c, false);
		}

		// One pass of the frame: resumes each listed coroutine whose wait of this kind is over.
		internal static void Pass(Wait kind)
		{
			if (kind == Wait.Fixed) fixedPass++;
			if (kind == Wait.EndOfFrame) endPass++;
			int n = running.Count;
			for (int i = 0; i < n; i++)
			{
				var c = running[i];
				if (c.done || !Due(c, kind)) continue;
				c.wait = Wait.None;
				Advance(c);
			}
		}

		static bool Due(Coroutine c, Wait kind)
		{
			switch (c.wait)
			{
				case Wait.Frame: return kind == Wait.Frame && Time.frameCount > c.mark;
				case Wait.Ready: return kind == Wait.Frame;
				case Wait.Seconds: return kind == Wait.Frame && Time.frameCount > c.mark && Time.timeD + 1e-6 >= c.until;
				case Wait.Fixed: return kind == Wait.Fixed && fixedPass > c.mark;
				case Wait.EndOfFrame: return kind == Wait.EndOfFrame && endPass > c.mark;
				default: return false;
			}
		}

		internal static void Sweep() { running.RemoveAll(c => c.done); }

		internal static void Clear()
		{
			running.Clear();
			fixedPass = endPass = 0;
		}
	}
}
