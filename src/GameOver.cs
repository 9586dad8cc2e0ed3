/*
 * When enabled, stops all sound, hides the in-game texts, saves any new best distance and score to
 * PlayerPrefs, and shows the current and best values; a new best distance is also sent to the
 * leaderboard.
 */
using UnityEngine;

/// <summary>
/// Game over.
/// </summary>
public class GameOver : MonoBehaviour
{
	public tk2dTextMesh highScore;
	public tk2dTextMesh yourScore;
	public tk2dTextMesh highDistance;
	public tk2dTextMesh yourDistance;

    public GameObject Texts;
	
	private void OnEnable ()
	{               
		SoundManager.Instance.stopAll();
        Texts.SetActive(false);
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run any positive distance
		// or score becomes the best.
		if (GameManager.Instance.Distance > PlayerPrefs.GetInt ("HighDistance")) {
			PlayerPrefs.SetInt ("HighDistance", GameManager.Instance.Distance);
			GameCenter.ReportScore(GameManager.Instance.Distance,"LEADERBOARD_ID");
		}
		
		if (GameManager.Instance.Score > PlayerPrefs.GetInt ("HighScore")) {
			PlayerPrefs.SetInt ("HighScore", GameManager.Instance.Score);
		}
		
		PlayerPrefs.Save ();
		
		highScore.text = PlayerPrefs.GetInt ("HighScore").ToString ();
		yourScore.text = GameManager.Instance.Score.ToString ();
		highDistance.text = PlayerPrefs.GetInt ("HighDistance").ToString ();
		yourDistance.text =  GameManager.Instance.Distance.ToString ();
	}
}
