/*
 * Scrolls its object down each frame at 20 units per second, scaled by the ratio of the camera
 * size to the default; Awake stores 10.24 as that size in GameManager.
 */
using UnityEngine;

public class MenuSceneMoveTrack : MonoBehaviour
{
    private float verticleDistance = -1f;
    
    private void Awake ()
	    {
        GameManager.Instance.CameraOrthographicSize = 10.24f;
    }
    
    private void OnDisable ()
	    {
	        
	    }
    
    private void Update ()
	    {        
        const float trackSpeed = 20f;
        float distance = verticleDistance * trackSpeed * Time.deltaTime;
        distance = distance * GameManager.Instance.CameraOrthographicSize / Constants.DEFAULT_CAMERA_ORTHOGRAPHIC_SIZE;
        transform.Translate (new Vector3 (0f, distance, 0f));

    }
}
