// Does the editor's part: the build list, one scene layout for every build index, and commands
// typed on standard input, a line each (see README). Unity itself is not here: stubs/UnityEngine.cs.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static readonly string[] BuildList = { null, "main menui", null, "Level1", "Level2", "Level3", "Level4", "Level5", "Level6" };
	static readonly string[] StartHidden = { "HealthFullMsg", "GetEnergyPack", "HeadShotmsg", "SAvepanel", "LoadingImg", "zoomManager", "comingSoon" };

	public static void Main ()
	{
		Start ();
		Console.WriteLine (Status ());
		string line;
		while (Application.isPlaying && (line = Console.ReadLine ()) != null) {
			string value = Command (line);
			if (value != null)
				Console.WriteLine (value);
			Console.WriteLine (Status ());
		}
	}

	/// <summary>Makes the objects that live across loads, then loads the main menu.</summary>
	public static void Start ()
	{
		Engine.Reset (BuildList, Layout);
		new GameObject ("GameManager").AddComponent<GameManager> ();
		var sound = Hidden<SoundManager> ("SoundManager");
		sound.m1 = Sources (sound.gameObject, 2);
		sound.s1 = Sources (sound.gameObject, 7);
		sound.gameObject.SetActive (true);
		Application.LoadLevel ("main menui");
		Frames ();
	}

	static T Hidden<T> (string name) where T : Component
	{
		var host = new GameObject (name);
		host.SetActive (false);
		return host.AddComponent<T> ();
	}

	static AudioSource[] Sources (GameObject host, int count)
	{
		return Enumerable.Range (0, count).Select (i => host.AddComponent<AudioSource> ()).ToArray ();
	}

	/// <summary>The scene of every build index, built hidden, wired, then shown.</summary>
	static void Layout (int index)
	{
		var gui = Hidden<GUIManager> ("GUIManager");
		foreach (var field in typeof (GUIManager).GetFields ())
			if (field.FieldType == typeof (GameObject)) {
				var panel = new GameObject (field.Name);
				panel.SetActive (!field.Name.EndsWith ("Obj") && !StartHidden.Contains (field.Name));
				field.SetValue (gui, panel);
			} else if (field.FieldType.IsSubclassOf (typeof (Component)))
				field.SetValue (gui, new GameObject (field.Name).AddComponent (field.FieldType));
		gui.joystick.AddComponent<CnControls.SimpleJoystick> ();

		var zoom = Hidden<zoommanager> ("zoommanager");
		zoom.Slider = new GameObject ("Slider");
		zoom.Slider.AddComponent<Scrollbar> ();
		new GameObject ("Player").AddComponent<Camera> ();

		var guns = Hidden<Guns> ("Guns");
		guns.gameObject.AddComponent<GunHanddle> ();
		guns.gun1 = new GameObject ("gun1");
		guns.gun2 = new GameObject ("gun2");
		guns.gun3 = new GameObject ("gun3");
		foreach (var gun in new[] { guns.gun1, guns.gun2, guns.gun3 })
			gun.AddComponent<AudioSource> ();

		var spawner = Hidden<shootergenerator> ("shootergenerator");
		spawner.Timestep = 6;
		spawner.transform.position = new Vector3 (0, 0, 20);
		spawner.transform.rotation = new Quaternion (0, 0.7071068f, 0, 0.7071068f); // a quarter turn about y
		spawner.shooter = new GameObject ("shooter");
		Engine.Asset (spawner.shooter);
		spawner.shooter.AddComponent<Animator> ();
		spawner.shooter.AddComponent<shooter_enemy_AI> ().Timestep = 1;

		var scripts = new Component[] { gui, zoom, guns, spawner, Hidden<energymenager> ("energymenager"), Hidden<ScoreManager> ("ScoreManager"), Hidden<ads_code> ("ads_code") };
		foreach (var script in scripts)
			script.gameObject.SetActive (true);
	}

	/// <summary>Runs the frames after a command: a scene load and the new scene's first frame included.</summary>
	static void Frames ()
	{
		while (Engine.Frame ()) {
		}
	}

	/// <summary>Runs one command and its frames; returns what it has to print before the status line, if anything.</summary>
	public static string Command (string line)
	{
		string value = null;
		line = line.Trim ();
		try {
			if (line == "Escape")
				Engine.Press (KeyCode.Escape);
			else if (line.StartsWith ("wait "))
				for (int frames = (int) Math.Round (float.Parse (line.Substring (5), CultureInfo.InvariantCulture) / Engine.Step); frames > 0; frames--)
					Engine.Frame ();
			else if (line != "")
				value = Run (line);
			Frames ();
		} catch (Exception error) {
			value = "error: " + (error.InnerException ?? error).Message;
		}
		return value;
	}

	static string Run (string line)
	{
		int equals = line.IndexOf (" = ");
		string assign = equals < 0 ? null : line.Substring (equals + 3).Trim ();
		string[] words = (equals < 0 ? line : line.Substring (0, equals)).Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string[] path = words [0].Replace ("[", ".").Replace ("]", "").Split ('.');
		Type type = TypeNamed (path [0]);
		if (type == null || path.Length < 2)
			throw new ArgumentException ("unknown type or command " + words [0]);
		object target = null;
		if (type.IsSubclassOf (typeof (Component)))
			target = Engine.Find (type) ?? throw new ArgumentException ("no live " + type.Name);
		string[] arguments = words.Skip (1).ToArray ();
		var method = type.GetMethods ().FirstOrDefault (m => m.Name == path [1] && m.GetParameters ().Length == arguments.Length);
		if (method != null && path.Length == 2 && assign == null) {
			object result = method.Invoke (target, method.GetParameters ().Select ((p, i) => Parse (arguments [i], p.ParameterType)).ToArray ());
			return method.ReturnType == typeof (void) ? null : Show (result);
		}
		for (int i = 1; i < path.Length - 1; i++)
			target = Walk (target, type, path [i], null);
		object value = Walk (target, type, path [path.Length - 1], assign);
		return assign == null ? Show (value) : null;
	}

	static Type TypeNamed (string name)
	{
		return Assembly.GetExecutingAssembly ().GetTypes ().FirstOrDefault (t => t.Name == name);
	}

	/// <summary>Gets, or sets to assign, a field or property of target (static ones of type when target is
	/// null); also reads an element of an array and a component of a GameObject by its type's name.</summary>
	static object Walk (object target, Type type, string name, string assign)
	{
		var member = (target?.GetType () ?? type).GetMember (name).FirstOrDefault (m => m is FieldInfo || m is PropertyInfo);
		if (member is FieldInfo field) {
			if (assign == null)
				return field.GetValue (target);
			field.SetValue (target, Parse (assign, field.FieldType));
		} else if (member is PropertyInfo property) {
			if (assign == null)
				return property.GetValue (target);
			property.SetValue (target, Parse (assign, property.PropertyType));
		} else if (target is IList list && int.TryParse (name, out int index) && assign == null)
			return list [index];
		else if (target is GameObject host && TypeNamed (name) is Type part && assign == null)
			return host.GetComponent (part);
		else
			throw new ArgumentException ("unknown member " + name);
		return null;
	}

	static object Parse (string text, Type type)
	{
		return type.IsEnum ? Enum.Parse (type, text) : Convert.ChangeType (text, type, CultureInfo.InvariantCulture);
	}

	static string Show (object value)
	{
		if (value is string || value == null)
			return value as string ?? "null";
		if (value is IEnumerable list)
			return string.Join (",", list.Cast<object> ().Select (Show));
		if (value is UnityEngine.Object named)
			return ((named as Component)?.gameObject ?? named).name;
		return Convert.ToString (value, CultureInfo.InvariantCulture);
	}

	/// <summary>The level, the game's state and the names of GUIManager's objects that are shown.</summary>
	public static string Status ()
	{
		var shown = typeof (GUIManager).GetFields ().Where (f => f.FieldType == typeof (GameObject) && ((GameObject) f.GetValue (GUIManager.Instance)).activeSelf);
		return "level " + Application.loadedLevel + " " + GameManager.Instance.mainstate + " | " + string.Join (",", shown.Select (f => f.Name));
	}
}
