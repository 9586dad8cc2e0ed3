// Stand-in for Unity's player loop and scene loading (UnityEngine is not rebuilt here). Engine is the
// host's entry, not Unity API: it registers scene builders and plays frames of 1/60 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Scene builders and the frame loop: Start, Update, coroutines, 2D collisions and destroys.
	/// </summary>
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;
		internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static double time;
		internal static bool inFrame;
		internal static string nextLevel;
		private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		private static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		private static readonly List<KeyValuePair<GameObject, double>> doomed = new List<KeyValuePair<GameObject, double>> ();
		private static HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>> ();
		private static List<GameObject> pending = new List<GameObject> ();
		private static int building, frame;

		/// <summary>
		/// Registers the builder that creates a scene's objects when the scene is loaded.
		/// </summary>
		public static void RegisterScene (string name, Action builder)
		{
			scenes[name] = builder;
		}

		/// <summary>
		/// Plays that many seconds as frames of 1/60 s.
		/// </summary>
		public static void Play (float seconds)
		{
			for (int i = (int)Math.Round (seconds / FrameTime); i > 0; i--) {
				Frame ();
			}
		}

		private static void Frame ()
		{
			inFrame = true;
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			time += Time.deltaTime;
			MonoBehaviour[] scripts = objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToArray ();
			foreach (MonoBehaviour script in scripts) {
				if (script.live && script.enabled && !script.started) {
					script.started = true;
					Call (script, "Start", null);
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (script.live && script.enabled && script.started) {
					Call (script, "Update", null);
				}
			}
			foreach (Coroutine routine in coroutines.ToArray ()) {
				if (coroutines.Contains (routine) && frame > routine.frame && time + 1e-6 >= routine.resumeAt) {
					Step (routine);
				}
			}
			Collide ();
			foreach (KeyValuePair<GameObject, double> entry in doomed.ToArray ()) {
				if (entry.Value <= time + 1e-6) {
					doomed.Remove (entry);
					DestroyNow (entry.Key);
				}
			}
			inFrame = false;
			if (nextLevel != null) {
				Load (nextLevel);
			}
		}

		/// <summary>
		/// Destroys every root object not kept by DontDestroyOnLoad and builds the named scene.
		/// </summary>
		internal static void Load (string name)
		{
			nextLevel = null;
			foreach (GameObject root in objects.Where (o => o.transform.parent == null && !o.kept).ToList ()) {
				DestroyNow (root);
			}
			Application.loadedLevelName = name;
			building++;
			scenes[name] ();
			EndBuild ();
		}

		internal static void Created (GameObject gameObject)
		{
			objects.Add (gameObject);
			if (building > 0) {
				pending.Add (gameObject);
			}
		}

		/// <summary>
		/// Wakes, in creation order, the objects made while a scene or a copy was being built.
		/// </summary>
		private static void EndBuild ()
		{
			if (--building > 0) {
				return;
			}
			List<GameObject> built = pending;
			pending = new List<GameObject> ();
			foreach (GameObject gameObject in built) {
				if (gameObject.activeInHierarchy) {
					foreach (Component component in gameObject.components.ToArray ()) {
						Wake (component);
					}
				}
			}
		}

		/// <summary>
		/// Awake once, then OnEnable, for a script whose object is active in the hierarchy.
		/// </summary>
		internal static void Wake (Component component)
		{
			MonoBehaviour script = component as MonoBehaviour;
			if (script == null || building > 0) {
				return;
			}
			if (!script.awoken) {
				script.awoken = true;
				Call (script, "Awake", null);
			}
			if (!script.live && script.enabled && script.gameObject.activeInHierarchy) {
				script.live = true;
				Call (script, "OnEnable", null);
			}
		}

		internal static void Activate (GameObject gameObject, bool on)
		{
			if (building > 0) {
				return;
			}
			foreach (Component component in gameObject.components.ToArray ()) {
				MonoBehaviour script = component as MonoBehaviour;
				if (on) {
					Wake (component);
				} else if (script != null) {
					StopCoroutines (script, null);
					if (script.live) {
						script.live = false;
						Call (script, "OnDisable", null);
					}
				}
			}
			foreach (Transform child in gameObject.transform) {
				if (child.gameObject.activeSelf) {
					Activate (child.gameObject, on);
				}
			}
		}

		internal static void Destroy (GameObject gameObject, float delay)
		{
			if (!inFrame && delay <= 0f) {
				DestroyNow (gameObject);
			} else {
				doomed.Add (new KeyValuePair<GameObject, double> (gameObject, time + delay));
			}
		}

		private static void DestroyNow (GameObject gameObject)
		{
			if (gameObject.destroyed) {
				return;
			}
			if (gameObject.activeInHierarchy) {
				Activate (gameObject, false);
			}
			Discard (gameObject);
			gameObject.transform.parent = null;
		}

		private static void Discard (GameObject gameObject)
		{
			gameObject.destroyed = true;
			objects.Remove (gameObject);
			foreach (Component component in gameObject.components) {
				if (component.awoken) {
					Call (component, "OnDestroy", null);
				}
			}
			foreach (Transform child in gameObject.transform) {
				Discard (child.gameObject);
			}
		}

		/// <summary>
		/// Copies the original's hierarchy with its components' fields, references inside it pointing at the copies.
		/// </summary>
		internal static Object Clone (Object original, Vector3? position)
		{
			GameObject source = Object.Owner (original);
			Dictionary<Object, Object> copies = new Dictionary<Object, Object> ();
			building++;
			GameObject copy = Copy (source, null, copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position ?? source.transform.position;
			foreach (KeyValuePair<Object, Object> pair in copies) {
				for (Type type = pair.Key.GetType (); pair.Key is Component && !(pair.Key is Transform) && type != typeof (Component); type = type.BaseType) {
					foreach (FieldInfo field in type.GetFields (Flags | BindingFlags.DeclaredOnly)) {
						field.SetValue (pair.Value, Remap (field.GetValue (pair.Key), copies));
					}
				}
			}
			EndBuild ();
			return copies[original];
		}

		private static GameObject Copy (GameObject source, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject (source.name) { tag = source.tag };
			copy.SetActive (source.activeSelf);
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			foreach (Component component in source.components) {
				if (!(component is Transform)) {
					copies[component] = copy.Attach ((Component)Activator.CreateInstance (component.GetType ()));
				}
			}
			foreach (Transform child in source.transform) {
				Copy (child.gameObject, copy.transform, copies);
			}
			return copy;
		}

		private static object Remap (object value, Dictionary<Object, Object> copies)
		{
			Object copy;
			if (value is Object && copies.TryGetValue ((Object)value, out copy)) {
				return copy;
			}
			Array array = value as Array;
			if (array == null) {
				return value;
			}
			array = (Array)array.Clone ();
			for (int i = 0; i < array.Length; i++) {
				array.SetValue (Remap (array.GetValue (i), copies), i);
			}
			return array;
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine coroutine = new Coroutine { owner = owner, routine = routine, name = name };
			coroutines.Add (coroutine);
			Step (coroutine);
			return coroutine;
		}

		/// <summary>
		/// Runs a coroutine to its next yield: null or a number waits a frame, WaitForSeconds scaled time.
		/// </summary>
		private static void Step (Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext ()) {
				coroutines.Remove (coroutine);
				return;
			}
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.frame = frame;
			coroutine.resumeAt = wait == null ? 0 : time + wait.seconds;
		}

		internal static void StopCoroutines (MonoBehaviour owner, string name)
		{
			coroutines.RemoveAll (c => c.owner == owner && (name == null || c.name == name));
		}

		/// <summary>
		/// Sends OnCollisionEnter2D to both objects of each pair of enabled colliders that starts to overlap.
		/// </summary>
		private static void Collide ()
		{
			Collider2D[] colliders = Object.FindObjectsOfType<Collider2D> ().Where (c => c.enabled).ToArray ();
			HashSet<Tuple<Collider2D, Collider2D>> overlapping = new HashSet<Tuple<Collider2D, Collider2D>> ();
			for (int i = 0; i < colliders.Length; i++) {
				for (int j = i + 1; j < colliders.Length; j++) {
					Collider2D a = colliders[i], b = colliders[j];
					Vector3 gap = a.transform.position - b.transform.position;
					if (Math.Sqrt (gap.x * gap.x + gap.y * gap.y) > Reach (a) + Reach (b)) {
						continue;
					}
					overlapping.Add (Tuple.Create (a, b));
					if (!touching.Contains (Tuple.Create (a, b))) {
						Broadcast (a.gameObject, "OnCollisionEnter2D", new Collision2D (b));
						Broadcast (b.gameObject, "OnCollisionEnter2D", new Collision2D (a));
					}
				}
			}
			touching = overlapping;
		}

		private static float Reach (Collider2D collider)
		{
			CircleCollider2D circle = collider as CircleCollider2D;
			return circle == null ? 0f : circle.radius;
		}

		internal static bool Broadcast (GameObject gameObject, string methodName, object value)
		{
			bool received = false;
			foreach (Component component in gameObject.components.ToArray ()) {
				received |= component is MonoBehaviour && Call (component, methodName, value);
			}
			return received;
		}

		/// <summary>
		/// Calls a script's method, private ones too, converting the value to its parameter's type.
		/// </summary>
		private static bool Call (Component target, string methodName, object value)
		{
			string key = target.GetType ().FullName + "." + methodName;
			MethodInfo method;
			if (!methods.TryGetValue (key, out method)) {
				methods[key] = method = target.GetType ().GetMethod (methodName, Flags);
			}
			if (method == null) {
				return false;
			}
			ParameterInfo[] parameters = method.GetParameters ();
			if (parameters.Length == 1 && value != null && !parameters[0].ParameterType.IsInstanceOfType (value)) {
				value = Convert.ChangeType (value, parameters[0].ParameterType);
			}
			method.Invoke (target, BindingFlags.DoNotWrapExceptions, null, parameters.Length == 0 ? null : new[] { value }, null);
			return true;
		}
	}

	/// <summary>
	/// Scene loading and the browser.
	/// </summary>
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Loads the scene now, or at the end of the frame when a script calls it mid-frame.
		/// </summary>
		public static void LoadLevel (string name)
		{
			if (Engine.inFrame) {
				Engine.nextLevel = name;
			} else {
				Engine.Load (name);
			}
		}

		/// <summary>
		/// The stand-in's browser writes the address.
		/// </summary>
		public static void OpenURL (string url)
		{
			Debug.Log ("Opening " + url);
		}
	}
}
