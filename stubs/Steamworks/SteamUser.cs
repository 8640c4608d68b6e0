// Stand-in for the Steamworks.NET API (SteamUser, SteamFriends, CSteamID), written from the game's
// callers: one local user, named after the account that runs the program.

namespace Steamworks {
	public struct CSteamID {
		public ulong m_SteamID;

		public CSteamID(ulong id) {
			m_SteamID = id;
		}
	}

	public static class SteamUser {
		public static CSteamID GetSteamID() {
			return new CSteamID(SteamStore.LocalID);
		}
	}

	public static class SteamFriends {
		// The local user's name; another user's name as kept with the boards of this machine.
		public static string GetFriendPersonaName(CSteamID id) {
			return SteamStore.NameOf(id.m_SteamID);
		}
	}
}
