// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// MonoBehaviour, Debug): a plain replacement that lets the game's scripts run, not the engine.
// The frames that drive it are in Application.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Destroys a game object with its children at once, sending OnDestroy to their scripts.
		/// </summary>
		public static void Destroy (Object obj)
		{
			GameObject go = (GameObject)obj;
			foreach (Transform child in go.transform.children.ToArray ()) {
				Destroy (child.gameObject);
			}
			go.destroyed = true;
			go.transform.parent = null;
			Application.objects.Remove (go);
			foreach (Component c in go.components.ToArray ()) {
				if (c is MonoBehaviour) {
					((MonoBehaviour)c).Call ("OnDestroy");
				}
			}
		}

		/// <summary>
		/// The components of type T on every active object, in the order the objects were made.
		/// </summary>
		public static T[] FindObjectsOfType<T> () where T : Component
		{
			List<T> found = new List<T> ();
			foreach (GameObject go in Application.objects) {
				T c = go.GetComponent<T> ();
				if (c != null && go.activeInHierarchy) {
					found.Add (c);
				}
			}
			return found.ToArray ();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool destroyed = false;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Application.objects.Add (this);
		}

		public GameObject gameObject {
			get {
				return this;
			}
		}

		public bool activeSelf {
			get {
				return active;
			}
		}

		public bool activeInHierarchy {
			get {
				return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
			}
		}

		/// <summary>
		/// Scripts of an object that becomes active get their Awake now, as in Unity.
		/// </summary>
		public void SetActive (bool value)
		{
			active = value;
			if (value) {
				Application.AwakeAll ();
			}
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components) {
				if (c is T) {
					return c as T;
				}
			}
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour) {
				Application.AwakeAll ();
			}
			return c;
		}

		public void SendMessage (string methodName)
		{
			SendMessage (methodName, null);
		}

		public void SendMessage (string methodName, object value)
		{
			foreach (Component c in components.ToArray ()) {
				if (c is MonoBehaviour) {
					((MonoBehaviour)c).Call (methodName, value);
				}
			}
		}

		/// <summary>
		/// Finds an active object by name, or by a path "a/b/c" that ends in it, as Unity does; a
		/// path that starts with "/" starts at a root object.
		/// </summary>
		public static GameObject Find (string name)
		{
			string[] parts = name.TrimStart ('/').Split ('/');
			foreach (GameObject go in Application.objects) {
				Transform t = go.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.name == parts [i]) {
					t = t.parent;
					i--;
				}
				if (i < 0 && go.activeInHierarchy && (t == null || !name.StartsWith ("/"))) {
					return go;
				}
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			GameObject[] found = FindGameObjectsWithTag (tag);
			return found.Length > 0 ? found [0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			List<GameObject> found = new List<GameObject> ();
			foreach (GameObject go in Application.objects) {
				if (go.tag == tag && go.activeInHierarchy) {
					found.Add (go);
				}
			}
			return found.ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get {
				return gameObject.transform;
			}
		}

		public override string name {
			get {
				return gameObject.name;
			}
			set {
				gameObject.name = value;
			}
		}

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get {
				return parentTransform;
			}
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
			}
		}

		public Transform FindChild (string name)
		{
			foreach (Transform t in children) {
				if (t.name == name) {
					return t;
				}
			}
			return null;
		}

		public void Translate (Vector3 translation)
		{
			position = new Vector3 (position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken = false;
		internal bool started = false;

		public void StartCoroutine (IEnumerator routine)
		{
			Application.StartCoroutine (this, routine);
		}

		public void StartCoroutine (string methodName)
		{
			StartCoroutine ((IEnumerator)Method (methodName).Invoke (this, null));
		}

		MethodInfo Method (string methodName)
		{
			return GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		public void Invoke (string methodName, float time)
		{
			Application.invokes.Add (new Application.Invocation { target = this, methodName = methodName, time = Time.time + time });
		}

		/// <summary>
		/// Runs a message by name, if this script has it; an exception is printed, as Unity does.
		/// </summary>
		internal void Call (string methodName, object value = null)
		{
			MethodInfo m = Method (methodName);
			if (m == null) {
				return;
			}
			ParameterInfo[] ps = m.GetParameters ();
			try {
				m.Invoke (this, ps.Length == 0 ? null : new object[] { Convert.ChangeType (value, ps [0].ParameterType) });
			} catch (Exception e) {
				Debug.Log (e is TargetInvocationException ? e.InnerException : e);
			}
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}
}
