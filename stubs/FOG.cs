// Stand-in for the maker's online API client (FOG.API and APIMode): sign-in, users and links, with
// only the members that the game calls. No server is reached and no browser is opened: a guest is
// signed in, and each link is written to the log.
using System;
using UnityEngine;

/// <summary>
/// Which API the game targets; the game names none of its values.
/// </summary>
public enum APIMode
{
}

namespace FOG
{
	public static class API
	{
		public static APIMode apiMode;
		public static double customID;
		public static bool customDebug;
		public static FOGUser user;

		public static string applicationID;
		public static string applicationKey;
		public static string gameID;
		public static string gameName;

		/// <summary>
		/// Keeps its arguments and calls back at once: with a game ID a guest is signed in, and
		/// without one it fails.
		/// </summary>
		public static void Initialise(string applicationID, string applicationKey, string gameID, Action<bool> callback)
		{
			API.applicationID = applicationID;
			API.applicationKey = applicationKey;
			API.gameID = gameID;
			bool success = !string.IsNullOrEmpty(gameID);
			if (success)
			{
				user = new FOGUser();
			}
			callback(success);
		}

		public static void setGameName(string name)
		{
			gameName = name;
		}

		public static void GetUser(double userId, Action<FOGUser> callback)
		{
			FOGUser found = new FOGUser();
			found.userId = userId;
			callback(found);
		}

		public static void GoToURL(string url)
		{
			Debug.Log("FOG.API: opening " + url);
		}

		public static void GoToExternalURL(string url)
		{
			Debug.Log("FOG.API: opening external " + url);
		}

		public static void GoToFog()
		{
			Debug.Log("FOG.API: opening the FOG site");
		}

		public static void GoToMore()
		{
			Debug.Log("FOG.API: opening more games for " + gameName);
		}
	}
}
