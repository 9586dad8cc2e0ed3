// Stand-in for the iTween plug-in (not available here): linear position and scale tweens.
using System;
using UnityEngine;

/// <summary>
/// Moves or scales a GameObject from where it is to a target over a time. A new tween of the same
/// kind on an object replaces the one running.
/// </summary>
public class iTween : MonoBehaviour
{
	private Tween move, scale;

	public static void MoveTo (GameObject target, Vector3 position, float time)
	{
		Of (target).move = new Tween { from = target.transform.position, to = position, time = time };
	}

	public static void ScaleTo (GameObject target, Vector3 scale, float time)
	{
		Of (target).scale = new Tween { from = target.transform.localScale, to = scale, time = time };
	}

	private static iTween Of (GameObject target)
	{
		return target.GetComponent<iTween> () ?? target.AddComponent<iTween> ();
	}

	private void Update ()
	{
		move = Advance (move, value => transform.position = value);
		scale = Advance (scale, value => transform.localScale = value);
	}

	private static Tween Advance (Tween tween, Action<Vector3> apply)
	{
		if (tween == null) {
			return null;
		}
		tween.elapsed += Time.deltaTime;
		apply (Vector3.Lerp (tween.from, tween.to, tween.elapsed / tween.time));
		return tween.elapsed < tween.time ? tween : null;
	}

	private class Tween
	{
		public Vector3 from, to;
		public float time, elapsed;
	}
}
