/*
 * Singleton holding a list of track objects; Instance and AllocatedTrackList stay null until Awake
 * runs.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Manager.
/// </summary>
public class Manager : MonoBehaviour
{
	private static Manager instance;
	private List<GameObject> allocatedTrackList;
	
	public static Manager Instance {
		get {
			return instance;	
		}
	}
		
	private void Awake ()
	{
		
		allocatedTrackList = new List<GameObject> ();
		instance = this;
	}
	
	public List<GameObject> AllocatedTrackList {
		get { return allocatedTrackList; }
	}
	
}
