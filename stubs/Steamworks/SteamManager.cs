// Stand-in for the Steamworks.NET API's SteamManager script (global namespace), written from the
// game's callers: the service is always signed in here, with the one local user of SteamUser.

public static class SteamManager {
	public static bool Initialized { get { return true; } }
}
