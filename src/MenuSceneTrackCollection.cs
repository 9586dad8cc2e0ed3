/*
 * Holds the menu track prefabs, indexed by TrackId.instance.trackId.
 */
using UnityEngine;

public class MenuSceneTrackCollection : MonoBehaviour
{
	public GameObject[] tracks;
	
	private void Start ()
	{
	}
}
