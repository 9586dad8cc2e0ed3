// Stand-in for Unity's engine (UnityEngine), which is not rebuilt here: the social API, answered by
// the active platform.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	/// <summary>
	/// With no active platform, sign-in answers false and nothing is reported.
	/// </summary>
	public static class Social
	{
		public static ISocialPlatform Active;

		public static ILocalUser localUser {
			get { return Active == null ? new NoUser () : Active.localUser; }
		}

		public static void ReportScore (long score, string board, Action<bool> callback)
		{
			if (Active == null) {
				callback (false);
			} else {
				Active.ReportScore (score, board, callback);
			}
		}

		public static void ShowLeaderboardUI ()
		{
			if (Active != null) {
				Active.ShowLeaderboardUI ();
			}
		}

		private class NoUser : ILocalUser
		{
			public void Authenticate (Action<bool> callback)
			{
				callback (false);
			}
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }

		void ReportScore (long score, string board, Action<bool> callback);

		void ShowLeaderboardUI ();
	}

	public interface ILocalUser
	{
		void Authenticate (Action<bool> callback);
	}
}
