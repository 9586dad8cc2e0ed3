// Stand-in for the 2D Toolkit plug-in (paid, not available here): text meshes, a progress bar and a
// clipped sprite that hold what the game sets. Nothing is drawn.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
}

public class tk2dUIProgressBar : MonoBehaviour
{
	private float value;

	/// <summary>
	/// How full the bar is, from 0 to 1.
	/// </summary>
	public float Value {
		get { return value; }
		set { this.value = Mathf.Clamp (value, 0f, 1f); }
	}
}

public class tk2dClippedSprite : MonoBehaviour
{
	/// <summary>
	/// The visible part of the sprite, from 0 to 1.
	/// </summary>
	public Rect ClipRect;
}
