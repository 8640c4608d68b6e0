// Stand-in for Unity's engine API (no Unity code): Application (LoadLevel through Host's scenes, Quit,
// OpenURL printed, dataPath), Screen/Resolution (values kept), Cursor, SystemInfo, Debug (to standard
// error), Resources.Load (blank placeholders), LayerMask.NameToLayer.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		// As in Unity, the level is loaded at the end of the current frame.
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static void Quit() { Host.QuitRequested = true; }
		public static void OpenURL(string url) { Console.WriteLine(url); }
		public static string dataPath { get { return Host.DataPath; } }
	}

	public struct Resolution
	{
		public int width, height, refreshRate;
		public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
	}

	public static class Screen
	{
		static readonly int[,] sizes = { { 1280, 720 }, { 1366, 768 }, { 1600, 900 }, { 1920, 1080 } };
		public static Resolution[] resolutions
		{
			get
			{
				var list = new Resolution[sizes.GetLength(0)];
				for (int i = 0; i < list.Length; i++) list[i] = new Resolution { width = sizes[i, 0], height = sizes[i, 1], refreshRate = 60 };
				return list;
			}
		}
		public static int width { get; private set; } = 1920;
		public static int height { get; private set; } = 1080;
		public static bool fullScreen { get; set; } = true;
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
		internal static void Reset() { SetResolution(1920, 1080, true); }
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class SystemInfo
	{
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}

	public static class Resources
	{
		static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();
		public static T Load<T>(string path) where T : Object
		{
			if (!loaded.TryGetValue((path, typeof(T)), out var asset))
			{
				asset = (Object)Cloner.Make(typeof(T));
				asset.name = path;
				loaded[(path, typeof(T))] = asset;
			}
			return (T)asset;
		}
	}

	public struct LayerMask
	{
		static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
		// The project's own layers take the free numbers from 8 up as they are first named.
		public static int NameToLayer(string layerName)
		{
			int i = names.IndexOf(layerName);
			if (i >= 0) return i;
			names.Add(layerName);
			return names.Count - 1;
		}
	}
}
