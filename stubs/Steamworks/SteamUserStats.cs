// Stand-in for the Steamworks.NET API (SteamUserStats: achievements and leaderboards), written from
// the game's callers. Synchronous where the real service answers through call results: a board is
// found or made at once and a download hands back its entries. Boards keep the best score of each
// user (higher is better) and hold the users of this machine; the user has no friends list, so a
// friends download gives the user's own entry.

namespace Steamworks {
	public struct SteamLeaderboard_t {
		public ulong m_SteamLeaderboard;
	}

	public struct LeaderboardEntry_t {
		public CSteamID m_steamIDUser;
		public int m_nGlobalRank;
		public int m_nScore;
	}

	public enum ELeaderboardDataRequest {
		k_ELeaderboardDataRequestGlobal,
		k_ELeaderboardDataRequestGlobalAroundUser,
		k_ELeaderboardDataRequestFriends,
	}

	public static class SteamUserStats {
		public static bool GetAchievement(string name, out bool achieved) {
			achieved = SteamStore.Achieved(name);
			return true;
		}

		public static bool SetAchievement(string name) {
			SteamStore.Achieve(name);
			return true;
		}

		public static bool StoreStats() {
			SteamStore.Save();
			return true;
		}

		public static bool ResetAllStats(bool bAchievementsToo) {
			if (bAchievementsToo)
				SteamStore.ClearAchievements();
			SteamStore.Save();
			return true;
		}

		public static SteamLeaderboard_t FindOrCreateLeaderboard(string name) {
			return new SteamLeaderboard_t { m_SteamLeaderboard = SteamStore.Board(name) };
		}

		public static bool UploadLeaderboardScore(SteamLeaderboard_t board, int score) {
			SteamStore.Upload(board.m_SteamLeaderboard, score);
			return true;
		}

		public static int GetLeaderboardEntryCount(SteamLeaderboard_t board) {
			return SteamStore.Ranked(board.m_SteamLeaderboard).Count;
		}

		// Global: ranks start..end (from 1). Around the user: start..end relative to the user's
		// rank (e.g. -1..1), moved to stay on the board; nothing when the user has no entry.
		// Friends: the user's own entry.
		public static LeaderboardEntry_t[] DownloadLeaderboardEntries(SteamLeaderboard_t board, ELeaderboardDataRequest request, int start, int end) {
			var ranked = SteamStore.Ranked(board.m_SteamLeaderboard);
			int mine = ranked.FindIndex(e => e.m_steamIDUser.m_SteamID == SteamStore.LocalID) + 1;
			if (request == ELeaderboardDataRequest.k_ELeaderboardDataRequestFriends) {
				start = end = mine;
			} else if (request == ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser) {
				if (mine == 0)
					return new LeaderboardEntry_t[0];
				int size = end - start;
				start = System.Math.Max(1, System.Math.Min(mine + start, ranked.Count - size));
				end = start + size;
			}
			start = System.Math.Max(start, 1);
			end = System.Math.Min(end, ranked.Count);
			if (end < start)
				return new LeaderboardEntry_t[0];
			return ranked.GetRange(start - 1, end - start + 1).ToArray();
		}
	}
}
