using UnityEngine;

/// <summary>
/// Sound manager.
/// </summary>
public class SoundManager : MonoBehaviour
{
	/// <summary>
	/// Scene singleton set in Awake.
	/// </summary>
	private static SoundManager instance;

	public AudioSource gameSceneBackSound;
	public AudioSource scoreSound;
	public AudioSource fuelWarningSound;
	public AudioSource accidentSound;

	public static SoundManager Instance {
		get { return instance; }
	}

	private void Awake ()
	{
		instance = this;
	}

	public void PlayGameSceneBackSound ()
	{
		gameSceneBackSound.Play ();
	}

	public void PlayScoreSound ()
	{
		scoreSound.Play ();
	}

	public void PlayAccidentSound ()
	{
		accidentSound.Play ();
	}

	/// <summary>
	/// Starts the fuel warning unless it is already playing.
	/// </summary>
	public void PlayFuelWarningSound ()
	{
		if (!fuelWarningSound.isPlaying) {
			fuelWarningSound.Play ();
		}
	}

	public void StopFuelWarningSound ()
	{
		fuelWarningSound.Stop ();
	}

	/// <summary>
	/// Stops every sound.
	/// </summary>
	public void stopAll ()
	{
		gameSceneBackSound.Stop ();
		scoreSound.Stop ();
		fuelWarningSound.Stop ();
		accidentSound.Stop ();
	}
}
