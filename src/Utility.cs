using UnityEngine;

/// <summary>
/// Utility.
/// </summary>
public static class Utility
{
	/// <summary>
	/// Scales a position laid out for the default orthographic size to the current one, so -19.2
	/// gives -20.48 at 10.24.
	/// </summary>
	public static float GetPosition (float position)
	{
		return position * GameManager.Instance.CameraOrthographicSize / Constants.DEFAULT_CAMERA_ORTHOGRAPHIC_SIZE;
	}
}
