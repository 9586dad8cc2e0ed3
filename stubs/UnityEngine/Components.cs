// Stand-in for Unity's engine (UnityEngine), which is not rebuilt here: the camera, sprite, sound and
// 2D physics components that the game's scripts call. Nothing is drawn; the speaker writes lines.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>
		/// The part of the screen drawn to, from 0 to 1.
		/// </summary>
		public Rect rect = new Rect (0f, 0f, 1f, 1f);
	}

	public class Sprite : Object
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	/// <summary>
	/// Play and Stop write a line naming the object: the stand-in's speaker.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Debug.Log ("Sound " + name + " plays");
		}

		public void Stop ()
		{
			if (isPlaying) {
				Debug.Log ("Sound " + name + " stops");
			}
			isPlaying = false;
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}

	/// <summary>
	/// What a collider met: the other object.
	/// </summary>
	public class Collision2D
	{
		public Collision2D (Collider2D other)
		{
			collider = other;
		}

		public Collider2D collider { get; private set; }

		public GameObject gameObject {
			get { return collider.gameObject; }
		}

		public Transform transform {
			get { return collider.transform; }
		}
	}
}
