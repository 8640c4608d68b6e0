// Stand-in for the Steamworks service's own records (no Steamworks.NET API): the achievements of the
// local user and the leaderboards of this machine, kept in steam.txt under UnityEngine.Host.DataPath,
// one record a line, tab-separated: "user ID NAME", "achievement NAME", "score BOARD ID SCORE".

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Steamworks {
	internal static class SteamStore {
		// An individual account's id is this base plus a 32-bit account number.
		public static readonly ulong LocalID = 76561197960265728UL + Account(Environment.UserName);

		static string loadedFrom;
		static readonly HashSet<string> achievements = new HashSet<string>();
		static readonly Dictionary<ulong, string> names = new Dictionary<ulong, string>();
		static readonly List<string> boards = new List<string>();
		static readonly List<List<LeaderboardEntry_t>> scores = new List<List<LeaderboardEntry_t>>();

		static uint Account(string name) {
			uint h = 2166136261;
			foreach (char c in name)
				h = (h ^ c) * 16777619;
			return h;
		}

		static string Path() {
			return System.IO.Path.Combine(UnityEngine.Host.DataPath, "steam.txt");
		}

		// (Re)reads the file whenever the data folder is not the one last read.
		static void Load() {
			if (loadedFrom == Path())
				return;
			loadedFrom = Path();
			achievements.Clear();
			names.Clear();
			boards.Clear();
			scores.Clear();
			names[LocalID] = Environment.UserName;
			if (!File.Exists(loadedFrom))
				return;
			foreach (string line in File.ReadAllLines(loadedFrom)) {
				string[] f = line.Split('\t');
				if (f[0] == "user" && f.Length == 3)
					names[ulong.Parse(f[1])] = f[2];
				else if (f[0] == "achievement" && f.Length == 2)
					achievements.Add(f[1]);
				else if (f[0] == "score" && f.Length == 4)
					scores[(int)Board(f[1]) - 1].Add(new LeaderboardEntry_t { m_steamIDUser = new CSteamID(ulong.Parse(f[2])), m_nScore = int.Parse(f[3]) });
			}
		}

		// Forgets what was read, so the next call reads the file again (as a new start of the program).
		internal static void Unload() {
			loadedFrom = null;
		}

		public static void Save() {
			Load();
			var lines = new List<string>();
			foreach (var n in names)
				lines.Add("user\t" + n.Key + "\t" + n.Value);
			foreach (string a in achievements)
				lines.Add("achievement\t" + a);
			for (int b = 0; b < boards.Count; b++)
				foreach (var e in scores[b])
					lines.Add("score\t" + boards[b] + "\t" + e.m_steamIDUser.m_SteamID + "\t" + e.m_nScore);
			Directory.CreateDirectory(UnityEngine.Host.DataPath);
			File.WriteAllLines(loadedFrom, lines);
		}

		public static string NameOf(ulong id) {
			Load();
			string name;
			return names.TryGetValue(id, out name) ? name : "[unknown]";
		}

		public static bool Achieved(string name) {
			Load();
			return achievements.Contains(name);
		}

		public static void Achieve(string name) {
			Load();
			achievements.Add(name);
		}

		public static void ClearAchievements() {
			Load();
			achievements.Clear();
		}

		// A board's handle is its place in the list, from 1.
		public static ulong Board(string name) {
			Load();
			int i = boards.IndexOf(name);
			if (i < 0) {
				boards.Add(name);
				scores.Add(new List<LeaderboardEntry_t>());
				i = boards.Count - 1;
			}
			return (ulong)(i + 1);
		}

		// Keeps the better of the user's old and new score; a new best counts as the latest.
		public static void Upload(ulong board, int score) {
			Load();
			var list = scores[(int)board - 1];
			int i = list.FindIndex(e => e.m_steamIDUser.m_SteamID == LocalID);
			if (i >= 0 && list[i].m_nScore >= score)
				return;
			if (i >= 0)
				list.RemoveAt(i);
			list.Add(new LeaderboardEntry_t { m_steamIDUser = new CSteamID(LocalID), m_nScore = score });
			Save();
		}

		// Best first; equal scores in the order they were reached.
		public static List<LeaderboardEntry_t> Ranked(ulong board) {
			Load();
			var ranked = scores[(int)board - 1].OrderByDescending(e => e.m_nScore).ToList();
			for (int i = 0; i < ranked.Count; i++) {
				var e = ranked[i];
				e.m_nGlobalRank = i + 1;
				ranked[i] = e;
			}
			return ranked;
		}
	}
}
