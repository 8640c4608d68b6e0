// Stand-in for Unity's engine API (no Unity code): PlayerPrefs — int/float values by key, kept in
// the file PlayerPrefs.txt under Host.DataPath (read on first use, written on each change and on Save),
// numbers in the invariant culture.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string FilePath { get { return Path.Combine(Host.DataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (var line in File.ReadAllLines(FilePath))
					{
						var parts = line.Split('\t');
						if (parts.Length != 3) continue;
						string key = Unescape(parts[1]), text = Unescape(parts[2]);
						switch (parts[0])
						{
							case "i": values[key] = int.Parse(text, CultureInfo.InvariantCulture); break;
							case "f": values[key] = float.Parse(text, CultureInfo.InvariantCulture); break;
							default: values[key] = text; break;
						}
					}
				return values;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			var sb = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}

		static T Get<T>(string key, T defaultValue) { return Values.TryGetValue(key, out var v) && v is T t ? t : defaultValue; }
		/// <summary>
		/// Each Set rewrites the whole file at once, and so does a successful DeleteKey. Unity
		/// instead keeps changes in memory until Save or until the application quits.
		/// </summary>
		static void Set(string key, object value) { Values[key] = value; Save(); }

		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
		public static void DeleteAll() { Values.Clear(); Save(); }

		public static void Save()
		{
			var sb = new StringBuilder();
			foreach (var kv in Values)
			{
				string kind = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string text = kv.Value is IFormattable f ? f.ToString(kv.Value is float ? "R" : null, CultureInfo.InvariantCulture) : (string)kv.Value;
				sb.Append(kind).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(text)).Append('\n');
			}
			Directory.CreateDirectory(Host.DataPath);
			File.WriteAllText(FilePath, sb.ToString());
		}

		internal static void Unload() { values = null; }
	}
}
