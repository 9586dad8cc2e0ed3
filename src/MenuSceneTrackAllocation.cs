/*
 * Each frame, once this track falls below one height it spawns a single next track, chosen by
 * TrackId, at its EndPoint child; once it falls below a second height it destroys itself.
 */
using UnityEngine;

public class MenuSceneTrackAllocation : MonoBehaviour
{
    private bool firstTime;
    private GameObject carCollection;
    
    private void Start ()
			{
        firstTime = true;
    }
    
   
    
    private void Update ()
			{
        float trackNextLocation = Utility.GetPosition(-Constants.WINDOWS_TRACK_HEIGHT);        
        if (transform.position.y < trackNextLocation && firstTime) {
            // Cleared so that each track spawns its next track only once.
            firstTime = false;
            GameObject track = GameObject.Find("MenuSceneTrackCollection").GetComponent<MenuSceneTrackCollection>().tracks[TrackId.instance.trackId];

			
			  Instantiate (track, transform.FindChild ("EndPoint").position, Quaternion.identity);
		
		  }
        
        float deleteTrackLocation = Utility.GetPosition(-Constants.WINDOWS_TRACK_LENGTH);        
        if (transform.position.y < deleteTrackLocation) {
            Destroy (gameObject);
        }
    }
}
