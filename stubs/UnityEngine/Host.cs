// Stand-in for Unity's engine API (no Unity code): Host is the stand-in's own host side (not Unity API),
// used by the start and the tests: register and load scenes, run frames, feed keys and typed text,
// click objects, and see the live objects and the exceptions the game's callbacks threw.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Host
	{
		public static bool QuitRequested { get; internal set; }
		public static string DataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "data");
		public static IEnumerable<GameObject> Objects { get { return Engine.Live(); } }
		public static List<Exception> Exceptions { get; } = new List<Exception>();

		public static void Reset()
		{
			Engine.Reset();
			Input.Reset();
			Screen.Reset();
			PlayerPrefs.Unload();
			Steamworks.SteamStore.Unload();
			Exceptions.Clear();
			QuitRequested = false;
		}

		public static void RegisterScene(int index, Action build) { Engine.scenes[index] = build; }
		public static void LoadScene(int index) { Engine.LoadScene(index); }

		public static void Step() { Engine.Step(); }
		public static void Wait(float seconds)
		{
			for (int n = (int)Math.Round(seconds * 60.0); n > 0; n--) Engine.Step();
		}

		public static void SetKey(KeyCode key, bool down) { Input.SetKey(key, down); }
		public static void Press(KeyCode key)
		{
			Input.SetKey(key, true);
			Step();
			Input.SetKey(key, false);
			Step();
		}
		public static void Type(string text) { Input.Type(text); }

		public static void Click(GameObject go)
		{
			foreach (var c in go.components.ToArray())
				if (c is MonoBehaviour mb)
				{
					Engine.Call(mb, mb.script.Method("OnMouseDown"));
					Engine.Call(mb, mb.script.Method("OnMouseUpAsButton"));
				}
		}

		// An exception thrown by a game callback or coroutine step: logged with its stack and kept; the frame goes on.
		internal static void Report(Exception e)
		{
			Console.Error.WriteLine(e);
			Exceptions.Add(e);
		}
	}
}
