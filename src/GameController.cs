using UnityEngine;

/// <summary>
/// Game controller.
/// </summary>
public class GameController : MonoBehaviour
{
	public tk2dTextMesh scoreText;
	public tk2dTextMesh fuelText;
	public tk2dTextMesh distanceText;
	public tk2dTextMesh missileText;
	
	public tk2dUIProgressBar scoreProgressBar;
	
	
	public GameObject[] ThemeFirstTracks;

	private void Start ()
	{
		SoundManager.Instance.PlayGameSceneBackSound ();                
		// Keeps the screen awake during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		GameObject.Find("BackGroundSound").GetComponent<AudioSource>().enabled = false;
		missileText.text = GameManager.Instance.Missiles.ToString ();
        
		
	}
	
	/// <summary>
	/// Sets the score.
	/// </summary>
	/// <param name="score">Score.</param>
	public void SetScore (int score)
	{
		SoundManager.Instance.PlayScoreSound ();
		// Adds to the running score rather than replacing it.
		GameManager.Instance.Score += score;
		scoreText.text = GameManager.Instance.Score.ToString ();
	}
	
	/// <summary>
	/// Sets the missiles.
	/// </summary>
	/// <param name="missile">Missile.</param>
	public void SetMissiles (int missile)
	{
		SoundManager.Instance.PlayScoreSound ();
		GameManager.Instance.Missiles += missile;
		missileText.text = GameManager.Instance.Missiles.ToString ();
	}
	
	/// <summary>
	/// Sets the fuel.
	/// </summary>
	/// <param name="fuel">Fuel.</param>
	public void SetFuel (float fuel)
	{

		// Reads and clamps GameManager.Instance.Fuel to 0..500, so callers set that value before
		// calling.
		GameManager.Instance.Fuel = Mathf.Clamp (GameManager.Instance.Fuel, 0.0f, Constants.INITIAL_FUEL);
	
	   
			// Runs on every fuel update, so the warning starts or stops as fuel crosses 20.
			playFuelWarningSound();



        
		SetScoreProgress ();
		fuelText.text = GameManager.Instance.Fuel.ToString ();
        
	}
	
	
	/// <summary>
	/// Sets the distance.
	/// </summary>
	/// <param name="distance">Distance.</param>
	public void SetDistance (int distance)
	{
		// Each call adds at most 1 to the distance: negative steps count as 0 and larger steps
		// count as 1.
		distance = Mathf.Clamp (distance, 0, 1);
		GameManager.Instance.Distance += distance;
		distanceText.text = GameManager.Instance.Distance.ToString ();
	}
	
	/// <summary>
	/// Plays the fuel warning sound.
	/// </summary>
	private void playFuelWarningSound ()
	{
		if (GameManager.Instance.Fuel <= 20.0f) {
			SoundManager.Instance.PlayFuelWarningSound ();
		}
		if (GameManager.Instance.Fuel > 20.0f) {
			SoundManager.Instance.StopFuelWarningSound ();
		}
	}
	
	/// <summary>
	/// Sets the score progress.
	/// </summary>
	private void SetScoreProgress ()
	{
		// The bar shows fuel as a fraction of the 500 maximum, so 250 gives 0.5.
		scoreProgressBar.Value = GameManager.Instance.Fuel / Constants.INITIAL_FUEL;
	}
}
