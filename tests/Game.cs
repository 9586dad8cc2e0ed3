using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Loads the start's scenes and reads what a player would see.
/// </summary>
public static class Game
{
	/// <summary>
	/// Loads MenuScene; for GamePlay, plays a menu frame first, as the game always starts at the menu.
	/// </summary>
	public static void Load (string scene)
	{
		Scenes.Register ();
		Application.LoadLevel (Constants.MENU_SCENE);
		if (scene != Constants.MENU_SCENE) {
			Engine.Play (Engine.FrameTime);
			Application.LoadLevel (scene);
		}
	}

	public static T Find<T> (string name)
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	public static GameObject Prefab (string name)
	{
		return Scenes.Prefabs.FindChild (name).gameObject;
	}

	public static Transform[] Tagged (string tag)
	{
		return UnityEngine.Object.FindObjectsOfType<Transform> ().Where (t => t.CompareTag (tag)).ToArray ();
	}

	/// <summary>
	/// What the action writes: the speaker, the browser and the plug-ins' lines.
	/// </summary>
	public static string Output (Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}
}
