/*
 * Fits the camera viewport to a 3:4 play area once at start, with bars top and bottom on narrower
 * screens and left and right on wider ones.
 */
using UnityEngine;

/// <summary>
/// Controlling camera aspect script.
/// </summary>
public class ControllingCameraAspectScript : MonoBehaviour
{
	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start ()
	{
		float overlayPlayableAspectRatio = (3f / 4f);
		float currentDeviceAspectRatio = (float)Screen.width / Screen.height; 
		float ratio = currentDeviceAspectRatio / overlayPlayableAspectRatio;
	
		Camera mainCamera = GetComponent<Camera>();
				
		// Example: a 9:16 screen gives 0.5625 / 0.75 = 0.75, so the viewport is full width, 0.75
		// high and starts at y 0.125.
		if (ratio < 1) {
			Rect rect = mainCamera.rect;		
			rect.width = 1f;
			rect.height = ratio;
			rect.x = 0f;
			rect.y = (1f - ratio) / 2f;			
			mainCamera.rect = rect;
		} else {
			// Example: a 4:3 screen gives ratio 1.78, so the width is 0.5625 and x is 0.21875.
			float newratio = 1f / ratio;
			Rect rect = mainCamera.rect;
			rect.width = newratio;
			rect.height = 1f;
			rect.x = (1f - newratio) / 2f;
			rect.y = 0f;
			mainCamera.rect = rect;
		}
		
	}
}
