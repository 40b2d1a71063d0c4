// Stand-in for the Unity engine's player loop, scenes, time and input (Application, Time, Input,
// AsyncOperation, WaitForSeconds): a plain replacement, not the engine. Its own members for the
// host are AddScene (the scene registry), Frame (one frame) and Input.ReleaseKey.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsEditor,
		Android
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string persistentDataPath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "Games");
		public static int loadedLevel = -1;
		public static event Action quitting;

		internal class Invocation
		{
			public MonoBehaviour target;
			public string methodName;
			public float time;
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
		}

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Invocation> invokes = new List<Invocation> ();
		static List<Routine> routines = new List<Routine> ();
		static List<string> sceneNames = new List<string> ();
		static List<Action> sceneBuilds = new List<Action> ();
		static bool building = false;
		static int pendingLevel = -1;
		static AsyncOperation loading;

		/// <summary>
		/// Registers a scene's build action; the build index is the order of first registration.
		/// </summary>
		public static void AddScene (string name, Action build)
		{
			int i = sceneNames.IndexOf (name);
			if (i < 0) {
				sceneNames.Add (name);
				sceneBuilds.Add (build);
			} else {
				sceneBuilds [i] = build;
			}
		}

		public static void LoadLevel (int index)
		{
			pendingLevel = index;
		}

		public static AsyncOperation LoadLevelAsync (string name)
		{
			loading = new AsyncOperation ();
			loading.level = sceneNames.IndexOf (name);
			return loading;
		}

		public static void Quit ()
		{
			if (quitting != null) {
				quitting ();
			}
		}

		/// <summary>
		/// Runs one frame of the given length: Start, Update, OnGUI, due Invokes, coroutine steps,
		/// the loading of a scene, then a scene change if one is due.
		/// </summary>
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Running ()) {
				if (!b.started) {
					b.started = true;
					b.Call ("Start");
				}
			}
			foreach (MonoBehaviour b in Running ()) {
				b.Call ("Update");
			}
			foreach (MonoBehaviour b in Running ()) {
				b.Call ("OnGUI");
			}
			foreach (Invocation i in invokes.ToArray ()) {
				if (i.time <= Time.time) {
					invokes.Remove (i);
					if (!i.target.gameObject.destroyed) {
						i.target.Call (i.methodName);
					}
				}
			}
			foreach (Routine r in routines.ToArray ()) {
				if (r.owner.gameObject.destroyed) {
					routines.Remove (r);
				} else if (Ready (r.steps.Current)) {
					Step (r);
				}
			}
			if (loading != null && !loading.isDone) {
				loading.progress = Math.Min (0.9f, loading.progress + 0.3f);
				if (loading.progress >= 0.9f && loading.allowSceneActivation) {
					loading.progress = 1f;
					loading.isDone = true;
					pendingLevel = loading.level;
				}
			}
			Input.released.Clear ();
			if (pendingLevel >= 0) {
				int level = pendingLevel;
				pendingLevel = -1;
				ChangeScene (level);
			}
		}

		static List<MonoBehaviour> Running ()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (GameObject go in objects.ToArray ()) {
				foreach (Component c in go.components.ToArray ()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && b.awoken && go.activeInHierarchy) {
						list.Add (b);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Statics survive; every object of the old scene is destroyed, then the new one is built,
		/// and its scripts get Awake once the build has ended.
		/// </summary>
		static void ChangeScene (int level)
		{
			foreach (GameObject go in objects.ToArray ()) {
				if (go.transform.parent == null) {
					Object.Destroy (go);
				}
			}
			objects.Clear ();
			invokes.Clear ();
			routines.Clear ();
			loading = null;
			loadedLevel = level;
			building = true;
			sceneBuilds [level] ();
			building = false;
			AwakeAll ();
		}

		internal static void AwakeAll ()
		{
			if (building) {
				return;
			}
			foreach (GameObject go in objects.ToArray ()) {
				foreach (Component c in go.components.ToArray ()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && !b.awoken && go.activeInHierarchy) {
						b.awoken = true;
						b.Call ("Awake");
					}
				}
			}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r)
		{
			try {
				if (!r.steps.MoveNext ()) {
					routines.Remove (r);
				}
			} catch (Exception e) {
				Debug.Log (e);
				routines.Remove (r);
			}
		}

		static bool Ready (object wait)
		{
			if (wait is WaitForSeconds) {
				return Time.time >= ((WaitForSeconds)wait).until;
			}
			if (wait is WWW) {
				return ((WWW)wait).isDone;
			}
			if (wait is AsyncOperation) {
				return ((AsyncOperation)wait).isDone;
			}
			return true;
		}
	}

	public class AsyncOperation
	{
		public float progress = 0f;
		public bool isDone = false;
		public bool allowSceneActivation = true;
		internal int level;
	}

	public class WaitForSeconds
	{
		internal float until;

		public WaitForSeconds (float seconds)
		{
			until = Time.time + seconds;
		}
	}

	public static class Time
	{
		public static float time = 0f;
		public static float deltaTime = 0f;
		public static float timeScale = 1f;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static List<KeyCode> released = new List<KeyCode> ();

		public static bool GetKeyUp (KeyCode key)
		{
			return released.Contains (key);
		}

		/// <summary>
		/// The host releases a key for the next frame.
		/// </summary>
		public static void ReleaseKey (KeyCode key)
		{
			released.Add (key);
		}
	}
}
