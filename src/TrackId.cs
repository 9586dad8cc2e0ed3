using UnityEngine;

/// <summary>
/// Carries the track set chosen in MenuScene into GamePlay.
/// </summary>
public class TrackId : MonoBehaviour
{
	public static TrackId instance;

	/// <summary>
	/// Index of the background set, one of the Constants BG_..._INDEX values.
	/// </summary>
	public int trackId;

	private void Awake ()
	{
		instance = this;
		DontDestroyOnLoad (gameObject);
	}
}
