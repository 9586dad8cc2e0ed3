// Stand-in for the ad network's plug-in (ad service, not rebuilt here): it writes what it was asked
// to do and shows nothing.
using UnityEngine;

public class Ads : MonoBehaviour
{
	public static Ads Instance;

	private void Awake ()
	{
		Instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void CacheVideo ()
	{
		Debug.Log ("Ads: caching a video ad");
	}

	public void ShowMoreApps ()
	{
		Debug.Log ("Ads: showing more apps");
	}
}
