// A plain stand-in of the Unity engine, not a rebuild: only what src/, stubs/ and example/ call,
// and a frame loop that calls the scripts as Unity does. The host (example/Program.cs) hands in
// the build list and the layout that builds each scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject (original.name + "(Clone)");
			copy.SetActive (false);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var component in original.components) {
				// Components are copied field by field, so arrays and objects they refer to are
				// shared with the original, unlike Unity, which gives the copy its own arrays and
				// lists of serialized fields.
				var clone = (Component) component.MemberwiseClone ();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script)
					script.awoken = script.started = false;
				copy.components.Add (clone);
			}
			copy.SetActive (original.activeSelf);
			return copy;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((target as Component)?.gameObject ?? (GameObject) target).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { rotation = new Quaternion (0, 0, 0, 1) };
			scene.Add (this);
		}

		public Transform transform { get; }
		public bool activeSelf { get { return active; } }

		public void SetActive (bool value)
		{
			// Only Awake is called here; Unity also calls OnEnable when an object is shown and
			// OnDisable when it is hidden.
			active = value;
			if (value)
				foreach (var script in components.OfType<MonoBehaviour> ().Where (s => !s.awoken).ToArray ()) {
					script.awoken = true;
					Engine.Call (script, "Awake");
				}
		}

		public Component AddComponent (Type type)
		{
			var component = (Component) Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			SetActive (active);
			return component;
		}

		public T AddComponent<T> () where T : Component { return (T) AddComponent (typeof (T)); }
		public Component GetComponent (Type type) { return components.FirstOrDefault (type.IsInstanceOfType); }
		public T GetComponent<T> () where T : class { return GetComponent (typeof (T)) as T; }

		public static GameObject Find (string name)
		{
			return scene.FirstOrDefault (g => g.active && g.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (Tuple.Create (this, methodName, Engine.time + time));
		}
	}

	/// <summary>The host's side of the engine: the build list, the scene layout and the frame loop.</summary>
	public static class Engine
	{
		public const float Step = 0.02f;
		internal static List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>> ();
		internal static float time;
		internal static string[] buildList;
		static Action<int> layout;
		static int? levelToLoad;
		static HashSet<KeyCode> pressed = new HashSet<KeyCode> ();
		internal static HashSet<KeyCode> down = new HashSet<KeyCode> ();

		/// <summary>Empties the engine for a new run: the scene, pending calls, keys and time.</summary>
		public static void Reset (string[] buildList, Action<int> layout)
		{
			Engine.buildList = buildList;
			Engine.layout = layout;
			GameObject.scene.Clear ();
			invokes.Clear ();
			pressed.Clear ();
			levelToLoad = null;
			time = 0;
			Time.timeScale = 1;
			Application.loadedLevel = 0;
			Application.isPlaying = true;
		}

		/// <summary>Takes the object out of the scene, as a prefab asset: it doesn't run, its copies do.</summary>
		public static void Asset (GameObject prefab) { GameObject.scene.Remove (prefab); }

		public static void Press (KeyCode key) { pressed.Add (key); }

		/// <summary>The first component of that type on a live object of the scene.</summary>
		public static Component Find (Type type)
		{
			return GameObject.scene.Select (g => g.GetComponent (type)).FirstOrDefault (c => c != null);
		}

		internal static void LoadLevel (int index) { levelToLoad = index; }

		internal static void Call (MonoBehaviour script, string method)
		{
			script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke (script, null);
		}

		/// <summary>Runs one frame; says whether a level was loaded at its end.</summary>
		public static bool Frame ()
		{
			down = pressed;
			pressed = new HashSet<KeyCode> ();
			Time.deltaTime = Step * Time.timeScale;
			time += Time.deltaTime;
			var running = GameObject.scene.Where (g => g.activeSelf).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToArray ();
			foreach (var script in running.Where (s => !s.started)) {
				script.started = true;
				Call (script, "Start");
			}
			foreach (var script in running)
				Call (script, "Update");
			foreach (var due in invokes.Where (i => i.Item3 <= time).ToArray ()) {
				invokes.Remove (due);
				Call (due.Item1, due.Item2);
			}
			if (levelToLoad == null)
				return false;
			// Objects that are not kept just leave the scene list; Unity also calls OnDestroy on
			// their scripts.
			GameObject.scene.RemoveAll (g => !g.kept);
			invokes.RemoveAll (i => !i.Item1.gameObject.kept);
			Application.loadedLevel = levelToLoad.Value;
			levelToLoad = null;
			layout (Application.loadedLevel);
			return true;
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return FormattableString.Invariant ($"({x}, {y}, {z})"); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public override string ToString () { return FormattableString.Invariant ($"({x}, {y}, {z}, {w})"); }
	}

	public class Animator : Component
	{
		Dictionary<string, int> values = new Dictionary<string, int> ();
		public void SetInteger (string name, int value) { values [name] = value; }
		public int GetInteger (string name) { return values.TryGetValue (name, out int value) ? value : 0; }
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// No sound is played, and isPlaying stays true until Pause or Stop, unlike Unity, where it
		/// turns false when the clip ends.
		/// </summary>
		public void Play () { isPlaying = true; }
		public void Pause () { isPlaying = false; }
		public void Stop () { isPlaying = false; }
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>Kept in a plain file, a key=value line each, so that they outlive the run.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Values go to a file in the working directory, and SetInt writes it at once, unlike
		/// Unity, which keeps them in platform storage and writes them on Save or quit.
		/// </summary>
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values {
			get {
				return values ??= File.Exists (FileName)
					? File.ReadAllLines (FileName).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1]))
					: new Dictionary<string, int> ();
			}
		}

		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int defaultValue) { return Values.TryGetValue (key, out int value) ? value : defaultValue; }
		public static void SetInt (string key, int value) { Values [key] = value; Save (); }
		public static void Save () { File.WriteAllLines (FileName, Values.Select (p => p.Key + "=" + p.Value)); }
		public static void DeleteAll () { Values.Clear (); Save (); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static bool isPlaying { get; internal set; } = true;

		public static void LoadLevel (int index) { Engine.LoadLevel (index); }

		public static void LoadLevel (string name)
		{
			Engine.LoadLevel (Array.IndexOf (Engine.buildList, name));
		}

		public static void OpenURL (string url) { Debug.Log ("open " + url); }

		public static void Quit ()
		{
			Debug.Log ("quit");
			isPlaying = false;
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key) { return Engine.down.Contains (key); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}
}

namespace UnityEngine.UI
{
	public class Image : Component { }

	public class Text : Component
	{
		public string text = "";
	}

	public class Slider : Component
	{
		public float value;
	}

	public class Scrollbar : Component
	{
		public float value;
	}
}
