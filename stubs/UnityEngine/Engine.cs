// Stand-in for the Unity engine (UnityEngine), not the engine itself: the frame loop that calls
// the behaviours, level loading, time and the log. The host (the example or a test) builds each
// scene in code through Engine.sceneBuilder and runs the frames with Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Called with the level's index when a level loads; it builds that scene's objects.
		/// </summary>
		public static Action<int> sceneBuilder;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		private static readonly List<KeyValuePair<IEnumerator, float>> coroutines = new List<KeyValuePair<IEnumerator, float>> ();
		private static bool inFrame;

		/// <summary>
		/// Runs one frame: time advances, sleeping behaviours of active objects wake (every Awake and
		/// OnEnable before any Start), Start runs before a behaviour's first Update, coroutines go on,
		/// and then a level asked for with Application.LoadLevel loads.
		/// </summary>
		public static void Frame ()
		{
			Time.time += Time.deltaTime;
			inFrame = true;
			foreach (MonoBehaviour behaviour in behaviours.ToArray ())
				if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
					Wake (behaviour);
			foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
				if (behaviour.awoken && !behaviour.started && behaviour.gameObject.activeInHierarchy) {
					behaviour.started = true;
					IEnumerator routine = Invoke (behaviour, "Start") as IEnumerator;
					if (routine != null)
						Step (routine);
				}
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray ())
				if (behaviour.started && behaviour.gameObject.activeInHierarchy)
					Invoke (behaviour, "Update");
			foreach (KeyValuePair<IEnumerator, float> coroutine in coroutines.ToArray ()) {
				if (Time.time >= coroutine.Value) {
					coroutines.Remove (coroutine);
					Step (coroutine.Key);
				}
			}
			inFrame = false;
			int level = Application.levelToLoad;
			Application.levelToLoad = -1;
			if (level >= 0)
				Load (level);
		}

		/// <summary>
		/// The old scene's objects go and the builder makes the new one; its behaviours wake at the
		/// next frame, after the builder has set their fields.
		/// </summary>
		public static void Load (int level)
		{
			objects.Clear ();
			behaviours.Clear ();
			coroutines.Clear ();
			Application.loadedLevel = level;
			if (sceneBuilder != null)
				sceneBuilder (level);
		}

		private static void Step (IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				coroutines.Add (new KeyValuePair<IEnumerator, float> (routine, Time.time + (wait == null ? 0f : wait.seconds)));
			}
		}

		private static void Wake (MonoBehaviour behaviour)
		{
			behaviour.awoken = true;
			Invoke (behaviour, "Awake");
			Invoke (behaviour, "OnEnable");
		}

		internal static void ActiveChanged (GameObject gameObject, bool active)
		{
			foreach (Component component in gameObject.components.ToArray ()) {
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour == null)
					continue;
				if (behaviour.awoken)
					Invoke (behaviour, active ? "OnEnable" : "OnDisable");
				else if (active && inFrame)
					Wake (behaviour);
			}
			for (int i = 0; i < gameObject.transform.childCount; i++) {
				GameObject child = gameObject.transform.GetChild (i).gameObject;
				if (child.activeSelf)
					ActiveChanged (child, active);
			}
		}

		internal static object Invoke (MonoBehaviour behaviour, string methodName)
		{
			MethodInfo method = behaviour.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return method == null ? null : method.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		internal static int levelToLoad = -1;

		/// <summary>
		/// The level loads at the end of the frame.
		/// </summary>
		public static void LoadLevel (int index)
		{
			levelToLoad = index;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("Application.OpenURL(" + url + ")");
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime = 0.02f;
		public static float fixedDeltaTime = 0.02f;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Every record of the stand-in comes here: it is printed and kept in lines.
	/// </summary>
	public static class Debug
	{
		public static readonly List<string> lines = new List<string> ();

		public static void Log (object message)
		{
			string line = message == null ? "Null" : message.ToString ();
			lines.Add (line);
			Console.WriteLine (line);
		}
	}

	/// <summary>
	/// Integers kept in a small file in the working folder, so that a saved value is there at the
	/// next start.
	/// </summary>
	public static class PlayerPrefs
	{
		private const string file = "PlayerPrefs.txt";
		private static Dictionary<string, int> values;

		private static Dictionary<string, int> Values
		{
			get {
				if (values == null) {
					values = new Dictionary<string, int> ();
					if (File.Exists (file))
						foreach (string line in File.ReadAllLines (file)) {
							int at = line.LastIndexOf ('=');
							values [line.Substring (0, at)] = int.Parse (line.Substring (at + 1));
						}
				}
				return values;
			}
		}

		public static int GetInt (string key)
		{
			int value;
			Values.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			Values [key] = value;
		}

		public static void Save ()
		{
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, int> pair in Values)
				lines.Add (pair.Key + "=" + pair.Value);
			File.WriteAllLines (file, lines);
		}
	}
}
