// Stand-in for the Google Play Games plug-in: a local sign-in and leaderboard service, and the types the library files only name.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		static PlayGamesPlatform instance;
		readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
		readonly Dictionary<string, long> best = new Dictionary<string, long>();

		public static PlayGamesPlatform Activate()
		{
			if (instance == null) instance = new PlayGamesPlatform();
			Social.Active = instance;
			return instance;
		}

		public ILocalUser localUser { get { return user; } }

		/// <summary>Keeps the best score per leaderboard id for a signed-in player.</summary>
		public void ReportScore(long score, string board, Action<bool> callback)
		{
			bool ok = user.authenticated;
			if (ok && (!best.TryGetValue(board, out long old) || score > old)) best[board] = score;
			if (callback != null) callback(ok);
		}

		/// <summary>
		/// Prints to the console instead of opening Google Play's leaderboard screen.
		/// </summary>
		public void ShowLeaderboardUI(string board)
		{
			Console.WriteLine("Leaderboard " + board + ": " + (best.TryGetValue(board, out long score) ? "1. local player " + score : "no scores"));
		}
	}

	/// <summary>Signing in succeeds for the local player.</summary>
	public class PlayGamesLocalUser : ILocalUser
	{
		internal bool authenticated;

		/// <summary>
		/// Always signs in at once and calls back true; the real plug-in signs in through Google
		/// Play and can fail.
		/// </summary>
		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback(true);
		}

		public class PlayerStats { }
	}
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration { }
}

namespace GooglePlayGames.BasicApi
{
	public enum CommonStatusCodes { }
	public enum ResponseStatus { }
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }
	public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
	public struct EndpointDetails { }
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }
	public class PendingResult<R> { }
	public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class PlayerStats { }
	public class Stats_LoadPlayerStatsResultObject { }
}
