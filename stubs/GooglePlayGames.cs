// Stand-in for the Google Play Games plug-in (sign-in service, not rebuilt here): no Google service is
// reached. Sign-in succeeds and each leaderboard keeps its best reported score.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		private static readonly PlayGamesPlatform instance = new PlayGamesPlatform ();
		private readonly Dictionary<string, long> leaderboards = new Dictionary<string, long> ();

		/// <summary>
		/// Makes this platform the one that Social's calls go to.
		/// </summary>
		public static PlayGamesPlatform Activate ()
		{
			Social.Active = instance;
			return instance;
		}

		public ILocalUser localUser {
			get { return this; }
		}

		public void Authenticate (Action<bool> callback)
		{
			callback (true);
		}

		public void ReportScore (long score, string board, Action<bool> callback)
		{
			long best;
			if (!leaderboards.TryGetValue (board, out best) || score > best) {
				leaderboards[board] = score;
			}
			callback (true);
		}

		/// <summary>
		/// Writes each leaderboard and its score.
		/// </summary>
		public void ShowLeaderboardUI ()
		{
			foreach (KeyValuePair<string, long> board in leaderboards) {
				Debug.Log ("Leaderboard " + board.Key + ": " + board.Value);
			}
		}
	}
}
