// Stand-in for the Unity engine, not Unity itself: only the members this project calls, behaving as
// Unity does for them, plus a frame loop (GameObject.PlayFrames) for the start and the tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		static readonly List<GameObject> all = new List<GameObject> ();
		readonly List<MonoBehaviour> components = new List<MonoBehaviour> ();
		public string name;
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) { this.name = name; all.Add (this); }

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		// Finds active objects only.
		public static GameObject Find (string name) => all.FirstOrDefault (g => g.activeSelf && g.name == name);

		public T AddComponent<T> () where T : MonoBehaviour, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			if (activeSelf)
				component.Wake ();
			return component;
		}

		public void SetActive (bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			if (value)
				components.ForEach (c => c.Wake ());
		}

		// Not Unity's: plays frames of 0.1 s. Each calls Update on the active components, advances game
		// time by the step times Time.timeScale, then runs the Invokes that are due.
		public static void PlayFrames (float seconds)
		{
			for (int frame = 0; frame < Math.Round (seconds / 0.1); frame++) {
				foreach (GameObject g in all.ToArray ())
					foreach (MonoBehaviour c in g.components)
						if (g.activeSelf)
							c.Send ("Update");
				MonoBehaviour.time += 0.1 * Time.timeScale;
				foreach (var due in MonoBehaviour.invokes.Where (i => i.time <= MonoBehaviour.time).ToList ()) {
					MonoBehaviour.invokes.Remove (due);
					due.behaviour.Send (due.method);
				}
			}
		}
	}

	public class MonoBehaviour
	{
		internal static double time;
		internal static readonly List<(double time, MonoBehaviour behaviour, string method)> invokes = new ();
		bool awoken;
		public GameObject gameObject;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();

		public void Invoke (string methodName, float seconds) => invokes.Add ((time + seconds, this, methodName));

		// Awake the first time the object is active, OnEnable each time it becomes active.
		internal void Wake ()
		{
			if (!awoken)
				Send ("Awake");
			awoken = true;
			Send ("OnEnable");
		}

		internal void Send (string message) =>
			GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	// Kept in PlayerPrefs.txt in the working folder, one key=value line each.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs => prefs ??= File.Exists ("PlayerPrefs.txt")
			? File.ReadAllLines ("PlayerPrefs.txt").Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1]))
			: new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0) => Prefs.GetValueOrDefault (key, defaultValue);

		public static void SetInt (string key, int value)
		{
			Prefs [key] = value;
			File.WriteAllLines ("PlayerPrefs.txt", Prefs.Select (p => p.Key + "=" + p.Value));
		}
	}
}

namespace UnityEngine.UI
{
	public class Text { public string text; }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}
