using UnityEngine;
using System;

/// <summary>
/// The network facts the game asks for: whether the phone is online, and the game server's address.
/// </summary>
public class NetworkUtil {

	/// <summary>
	/// The game server's address, from the GAME_SERVER_URL setting. Empty when it is not set, so
	/// every request fails at once and the game goes on with its local data.
	/// </summary>
	public static string HTTP_SERVER_URL {
		get { return Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? ""; }
	}

	public static bool CheckNetworkAvailable() {
		return Application.internetReachability != NetworkReachability.NotReachable;
	}
}
