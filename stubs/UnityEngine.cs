// Stand-in for the Unity engine: what the scripts call, and MonoBehaviour.Frame for its loop.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public record struct Vector3 (float x, float y, float z);

	public class GameObject {
		public string name, tag;
		public Transform transform = new ();
		public bool activeSelf = true;
		List<Component> components = new ();

		public GameObject (string name) => this.name = name;

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => (T) components.Find (c => c is T);
		/// <summary>
		/// This only flips the flag, so scripts on an inactive object still get Update; Unity stops
		/// updating scripts on an inactive object.
		/// </summary>
		public void SetActive (bool value) => activeSelf = value;
		/// <summary>
		/// Call looks up only non-public instance methods, so a public handler is skipped, and a
		/// missing receiver is ignored silently. Unity's SendMessage also reaches public methods
		/// and by default logs an error when no method receives the message.
		/// </summary>
		public void SendMessage (string method, object value) => components.ForEach (c => c.Call (method, value));
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		internal object Call (string method, params object[] args) => GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (this, args);
	}

	public class Transform { public Vector3 position, localEulerAngles; }

	public class Collider : Component { public bool enabled = true; }

	public class BoxCollider : Collider { }

	public class MonoBehaviour : Component {
		static List<MonoBehaviour> scripts = new ();
		static List<(MonoBehaviour owner, string name, IEnumerator routine, float due)> waiting = new ();
		bool started;

		public MonoBehaviour () => scripts.Add (this);

		public void StartCoroutine (string method) => Resume (method, (IEnumerator) Call (method));
		public void StopCoroutine (string method) => waiting.RemoveAll (c => c.owner == this && c.name == method);

		void Resume (string name, IEnumerator routine) {
			if (routine.MoveNext ()) waiting.Add ((this, name, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		// Stand-in only: Start once on each new script, Update on each, then the coroutines due.
		public static void Frame (float seconds) {
			Time.time += Time.deltaTime = seconds;
			foreach (var script in scripts.ToArray ()) if (!script.started) { script.started = true; script.Call ("Start"); }
			foreach (var script in scripts.ToArray ()) script.Call ("Update");
			foreach (var c in waiting.ToArray ()) if (c.due <= Time.time && waiting.Remove (c)) c.owner.Resume (c.name, c.routine);
		}
	}

	public record WaitForSeconds (float seconds);

	public static class Time { public static float time, deltaTime; }

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new ();
		public static void SetInt (string key, int value) => ints [key] = value;
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
	}

	public static class Debug {
		public static void Log (object message) => System.Console.WriteLine (message);
	}
}
