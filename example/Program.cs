using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The player: loads MenuScene, then carries out the commands read from standard input, one a line,
/// and after each prints what the screen shows.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Scenes.Register ();
		Application.LoadLevel (Constants.MENU_SCENE);
		Show ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) {
				continue;
			}
			Console.WriteLine ("> " + line);
			if (words[0] == "wait") {
				Engine.Play (float.Parse (words[1], CultureInfo.InvariantCulture));
			} else if (words[0] == "load") {
				Application.LoadLevel (words[1]);
			} else if (GameObject.Find (words[0]) == null) {
				Console.WriteLine ("No active object " + words[0] + ": line skipped");
				continue;
			} else {
				GameObject.Find (words[0]).SendMessage (words[1], words.Length > 2 ? (object)float.Parse (words[2], CultureInfo.InvariantCulture) : null);
			}
			Show ();
		}
	}

	/// <summary>
	/// The scene's name, each top-level sprite with its position and each text mesh with its text.
	/// </summary>
	private static void Show ()
	{
		Console.WriteLine ("== " + Application.loadedLevelName);
		foreach (SpriteRenderer sprite in UnityEngine.Object.FindObjectsOfType<SpriteRenderer> ()) {
			if (sprite.transform.parent == null) {
				Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "{0} at {1:F2}, {2:F2}", sprite.name, sprite.transform.position.x, sprite.transform.position.y));
			}
		}
		foreach (tk2dTextMesh text in UnityEngine.Object.FindObjectsOfType<tk2dTextMesh> ()) {
			Console.WriteLine (text.name + ": " + text.text);
		}
	}
}
