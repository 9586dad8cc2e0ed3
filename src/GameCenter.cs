using UnityEngine;

using GooglePlayGames;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Game center.
/// </summary>

public class GameCenter : MonoBehaviour 
{
	/// <summary>
	/// Set only by the Authenticate callback. Until that fires, score reports and the leaderboard
	/// UI are skipped without notice.
	/// </summary>
	public static bool isAuthenticated;
	
	// Use this for initialization
	void Start () 
	{		
		// Must run before Social.localUser is used so the calls go to Google Play Games.
		PlayGamesPlatform.Activate ();
		
		Social.localUser.Authenticate((bool success)=>{                                      
			if (success) {
				isAuthenticated = true;
				Debug.Log("Authentication successful");
			} else {
				isAuthenticated = false;
				Debug.Log("Authentication failed");
			}
		} );
	}
	
	/// <summary>
	/// Reports the score.
	/// </summary>
	/// <param name="score">Score.</param>
	/// <param name="leaderboardID">Leaderboard ID.</param>
	public static void ReportScore(long score,string leaderboardID)
	{               
		if (isAuthenticated) {
			Debug.Log("Reporting score " + score + " on leaderboard " + leaderboardID);
			// Only logs the result; a failed report is not sent again.
			Social.ReportScore (score,leaderboardID,(bool success) => {
				Debug.Log(success ? "Reported score successfully" : "Failed to report score");
			});                              
		}				
	}
	
	/// <summary>
	/// Show the leader board.
	/// </summary>
	public static void ShowLeaderBoard ()
	{
		if (isAuthenticated) {
			Social.ShowLeaderboardUI ();
		}
	}
}
