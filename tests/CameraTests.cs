using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The camera job: the 3:4 play area is letterboxed or pillarboxed to fit the screen.
/// </summary>
public class CameraTests
{
	[Theory]
	[InlineData (1080, 1920, 0f, 0.125f, 1f, 0.75f)]
	[InlineData (2048, 1536, 0.21875f, 0f, 0.5625f, 1f)]
	public void CameraRectFitsTheScreen (int width, int height, float x, float y, float w, float h)
	{
		Engine.RegisterScene ("Camera", () => {
			GameObject camera = new GameObject ("Main Camera");
			camera.AddComponent<Camera> ();
			camera.AddComponent<ControllingCameraAspectScript> ();
		});
		Screen.SetResolution (width, height, true);
		Application.LoadLevel ("Camera");
		Engine.Play (Engine.FrameTime);
		Screen.SetResolution (1536, 2048, true);

		Rect rect = GameObject.Find ("Main Camera").GetComponent<Camera> ().rect;
		Assert.Equal (new[] { x, y, w, h }, new[] { rect.x, rect.y, rect.width, rect.height });
	}
}
