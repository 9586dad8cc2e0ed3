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
        float trackNextLocation = -19.2f;
        trackNextLocation = Utility.GetPosition(trackNextLocation);        
        // firstTime makes each track spawn its successor at its EndPoint only once, after it
        // scrolls below -19.2 passed through Utility.GetPosition.
        if (base.transform.position.y < trackNextLocation && firstTime) {
            firstTime = false;
            GameObject track = GameObject.Find("MenuSceneTrackCollection").GetComponent<MenuSceneTrackCollection>().tracks[TrackId.instance.trackId];

			
			  Instantiate (track, base.transform.FindChild ("EndPoint").transform.position, Quaternion.identity);
		
		  }
        
        float deleteTrackLocation = -57.6f;
        deleteTrackLocation = Utility.GetPosition(deleteTrackLocation);        
        // Destroys itself once below -57.6 passed through Utility.GetPosition.
        if (base.transform.position.y < deleteTrackLocation) {
            Destroy (base.gameObject);
        }
    }
}
