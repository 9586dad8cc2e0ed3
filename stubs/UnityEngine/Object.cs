// Stand-in for Unity's engine (UnityEngine), which is not rebuilt here: the objects, components and
// transforms that the game's scripts call, with Unity's lifecycle run by Engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of every engine object.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Copies a GameObject, or the GameObject of a component, with its whole hierarchy.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			return Engine.Clone (original, null);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone (original, position);
		}

		/// <summary>
		/// Destroys a GameObject at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			Destroy (obj, 0f);
		}

		public static void Destroy (Object obj, float delay)
		{
			Engine.Destroy ((GameObject)obj, delay);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			Owner (target).kept = true;
		}

		/// <summary>
		/// Every component of type T on an active GameObject.
		/// </summary>
		public static T[] FindObjectsOfType<T> () where T : Object
		{
			return Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<T> ()).ToArray ();
		}

		internal static GameObject Owner (Object obj)
		{
			return obj as GameObject ?? ((Component)obj).gameObject;
		}
	}

	/// <summary>
	/// An object in a scene: a name, a tag, a transform and components.
	/// </summary>
	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept, destroyed;
		private bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = Attach (new Transform ());
			Engine.Created (this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = Attach (new T ());
			if (activeInHierarchy) {
				Engine.Wake (component);
			}
			return component;
		}

		internal T Attach<T> (T component) where T : Component
		{
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		/// <summary>
		/// The first component that is a T, so a base type finds a derived component.
		/// </summary>
		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) {
				Engine.Activate (this, !was);
			}
		}

		/// <summary>
		/// The first active GameObject of that name.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public void SendMessage (string methodName)
		{
			SendMessage (methodName, null);
		}

		/// <summary>
		/// Calls the method of that name on every script of this object, value converted to its parameter.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			if (!Engine.Broadcast (this, methodName, value)) {
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	/// <summary>
	/// Base of everything attached to a GameObject.
	/// </summary>
	public class Component : Object
	{
		internal bool awoken, live, started;

		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer> (); }
		}

		public Collider2D collider2D {
			get { return GetComponent<Collider2D> (); }
		}

		public bool CompareTag (string tag)
		{
			return gameObject.tag == tag;
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	/// <summary>
	/// Position in the world, kept as an offset from the parent, scale and children.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		private Transform parentTransform;
		private readonly List<Transform> children = new List<Transform> ();

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
				position = world;
			}
		}

		public Vector3 up {
			get { return new Vector3 (0f, 1f, 0f); }
		}

		public void Translate (Vector3 translation)
		{
			position += translation;
		}

		/// <summary>
		/// The direct child of that name.
		/// </summary>
		public Transform FindChild (string name)
		{
			return children.Find (child => child.name == name);
		}

		public IEnumerator GetEnumerator ()
		{
			return children.ToList ().GetEnumerator ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// Base of the game's scripts: Engine calls their Awake, OnEnable, Start, Update, OnDisable and OnDestroy.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Runs the routine at once up to its first yield, then on later frames.
		/// </summary>
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			return Engine.StartCoroutine (this, routine, null);
		}

		public Coroutine StartCoroutine (string methodName, object value)
		{
			MethodInfo method = GetType ().GetMethod (methodName, Engine.Flags);
			object[] args = method.GetParameters ().Length == 0 ? null : new[] { value };
			return Engine.StartCoroutine (this, (IEnumerator)method.Invoke (this, args), methodName);
		}

		/// <summary>
		/// Stops the coroutines started under that name.
		/// </summary>
		public void StopCoroutine (string methodName)
		{
			Engine.StopCoroutines (this, methodName);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator routine;
		internal int frame;
		internal double resumeAt;
	}
}
