// The example host: it plays the Unity engine's part for the game's scripts. It makes each scene's
// objects, sends the engine's messages, passes taps, keys and triggers, one command a line, and
// prints what each command changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
	// The objects that the win and fail screens find, with the x at which each one stands.
	static readonly Dictionary<string, float> results = new Dictionary<string, float> {
		{ "home", 0.6f }, { "retry", 0.3f }, { "nextlevel", 0.8f }, { "completetext", 0.2f }, { "lBorad", 0.01f },
		{ "Achievements", 0.1f }, { "fb", 0.15f }, { "BG", 0 }, { "title", 0 }, { "innerbox", 0 }, { "score", 0 },
		{ "totalscore", 0 }, { "scorebox", 0 }, { "totalscorebox", 0 }, { "leveltext", 0 }, { "google", 0 },
		{ "1star", 0 }, { "2star", 0 }, { "3star", 0 } };

	/// <summary>
	/// Builders keyed by scene name; Load runs the matching one, and a name with no entry still
	/// loads, as an empty scene.
	/// </summary>
	readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
	/// <summary>
	/// All types of menu's assembly; Field finds a type here by its short name and State reads
	/// their public static fields.
	/// </summary>
	readonly Type[] gameTypes = typeof(menu).Assembly.GetTypes();

	public Host()
	{
		// GetScreenRect scales positions by this size, so play at (0.4, 0.34) starts at pixel
		// (512, 244.8).
		Screen.width = 1280;
		Screen.height = 720;
		scenes["Menu"] = () => {
			Script<menu>("menu");
			// Only these five get a 100 by 40 inset, so a tap by name presses their centre, play
			// at (562, 264.8); other textures keep a zero-sized rect and are pressed at their
			// position.
			foreach (GUITexture button in new[] { Texture("play", 0.4f, 0.34f), Texture("settings", 0.4f, 0.19f),
				Texture("store", 0.4f, 0.25f), Texture("lBoard", 0.82f, 0.05f), Texture("Achievements", 0.74f, 0.05f) })
				button.pixelInset = new Rect(0, 0, 100, 40);
		};
		scenes["levels"] = () => Script<levels>("levels");
		scenes["Loading"] = () => Script<Loading>("Loading");
		for (int i = 1; i <= 10; i++)
			scenes["LEVEL" + i] = () => {
				multitouch controls = Script<multitouch>("controls");
				controls.GDrivee = Texture("GDrivee", 0.85f, 0.1f);
				controls.Gbrake = Texture("Gbrake", 0.05f, 0.1f);
				// A bare object with no components, which scripts can find by name and the show
				// command can activate.
				new GameObject("NewPlayareabtns");
				Script<backcheck>("plane");
			};
		scenes["pausescreen"] = () => {
			Script<pausescreen>("pausescreen");
			Texture("retry", 0.5f, 0.4f);
			Texture("mute", 0.5f, 0.55f);
			Texture("home", 0.5f, 0.7f);
			Texture("mgames", 0.5f, 0.85f);
			Texture("close", 0.4f, 0.4f);
			foreach (string name in new[] { "pausetitle", "airporttitle", "planeparking3d", "blackbg" })
				Texture(name, 0, 0);
		};
		scenes["gameWin"] = () => Results(Script<gameWin>("gameWin"));
		scenes["levelfail"] = () => {
			// levelfail also gets five bare objects for its fields, made after the shared result
			// objects.
			levelfail fail = Results(Script<levelfail>("levelfail"));
			fail.title1 = new GameObject("title1");
			fail.hom = new GameObject("hom");
			fail.mg = new GameObject("mg");
			fail.replay = new GameObject("replay");
			fail.crashplane = new GameObject("crashplane");
		};
	}

	static void Main()
	{
		Host host = new Host();
		string line;
		while ((line = Console.ReadLine()) != null)
			host.Run(line);
	}

	/// <summary>
	/// Takes one command: scene name, tap name or tap x y, key code, enter name, show name, or set
	/// Type.field value; then loads any requested scene and prints an opened URL and each state
	/// entry that is new or changed.
	/// </summary>
	public void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		Dictionary<string, object> before = State();
		// Cleared first so that only a URL opened by this command prints.
		Application.openedURL = null;
		string arg = words.Length > 1 ? words[1] : "";
		// Searches all objects, inactive ones too, unlike GameObject.Find, so show can reach a
		// hidden object.
		GameObject target = GameObject.scene.Find(o => o.name == arg);
		FieldInfo field = Field(arg);
		KeyCode key;
		if (words[0] == "scene")
			Load(arg);
		else if (words[0] == "tap" && (words.Length == 3 || (target != null && target.guiTexture != null)))
		{
			// Coordinates count from the bottom; GDrivee at (0.85, 0.1) with no inset is pressed
			// at (1088, 72).
			Rect rect = words.Length == 3 ? new Rect(Number(words[1]), Number(words[2]), 0, 0) : target.guiTexture.GetScreenRect();
			Input.mousePosition = new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0);
			// Two frames: the press, with down and held set, then the release, with only up set.
			Input.mouseDown = Input.mouseHeld = true;
			Frame();
			Input.mouseDown = Input.mouseHeld = false;
			Input.mouseUp = true;
			Frame();
			Input.mouseUp = false;
		}
		else if (words[0] == "key" && Enum.TryParse(arg, out key))
		{
			Input.keys.Add(key);
			Frame();
			Input.keys.Clear();
		}
		else if (words[0] == "enter" && arg != "")
			Send("OnTriggerEnter", new GameObject(arg).AddComponent<Collider>());
		else if (words[0] == "show" && target != null)
			target.SetActive(true);
		else if (words[0] == "set" && words.Length == 3 && field != null)
			field.SetValue(null, Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
		else
			Console.WriteLine("unknown command or name: " + line);
		// A scene asked for during Start, as Loading does, is loaded here after a scene command.
		LoadRequested();
		if (Application.openedURL != null)
			Console.WriteLine("opened " + Application.openedURL);
		foreach (KeyValuePair<string, object> item in State())
			if (!before.ContainsKey(item.Key) || !Equals(before[item.Key], item.Value))
				Console.WriteLine(item.Key + " " + Show(item.Value));
	}

	void Load(string name)
	{
		GameObject.scene.Clear();
		// Recorded before building so the new scene's Awake and Start see its name and index.
		Application.Loaded(name);
		Action build;
		if (!scenes.TryGetValue(name, out build))
		{
			Console.WriteLine("scene " + name + " is not part of this project; nothing runs in it");
			return;
		}
		Console.WriteLine("scene " + name);
		build();
		// Every active object gets Awake before any gets Start.
		Send("Awake");
		Send("Start");
	}

	void LoadRequested()
	{
		// Loops because a loaded scene can ask for another in its Start.
		while (Application.requestedLevel != null)
		{
			string name = Application.requestedLevel;
			Application.requestedLevel = null;
			Load(name);
		}
	}

	void Frame()
	{
		Send("Update");
		Send("OnGUI");
		LoadRequested();
	}

	static void Send(string message, object value = null)
	{
		// Copies the list first, so objects made during a message join the scene but miss that
		// message.
		foreach (GameObject o in GameObject.scene.ToArray())
			if (o.activeInHierarchy)
				o.SendMessage(message, value);
	}

	static T Script<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static GUITexture Texture(string name, float x, float y)
	{
		GUITexture texture = Script<GUITexture>(name);
		texture.gameObject.transform.position = new Vector3(x, y, 0);
		return texture;
	}

	static T Results<T>(T script)
	{
		foreach (KeyValuePair<string, float> item in results)
			Texture(item.Key, item.Value, 0);
		return script;
	}

	/// <summary>
	/// Only a Type.field name naming a public static field gives a result; anything else gives
	/// null.
	/// </summary>
	FieldInfo Field(string name)
	{
		string[] parts = name.Split('.');
		Type type = gameTypes.FirstOrDefault(t => t.Name == parts[0]);
		return parts.Length == 2 && type != null ? type.GetField(parts[1], BindingFlags.Public | BindingFlags.Static) : null;
	}

	// What a command may change: PlayerPrefs, the time scale, the volume and the game's statics.
	Dictionary<string, object> State()
	{
		Dictionary<string, object> state = PlayerPrefs.saved.ToDictionary(p => "PlayerPrefs." + p.Key, p => p.Value);
		state["Time.timeScale"] = Time.timeScale;
		state["AudioListener.volume"] = AudioListener.volume;
		foreach (Type type in gameTypes)
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
				if (field.FieldType == typeof(bool) || field.FieldType == typeof(int) || field.FieldType == typeof(float) || field.FieldType == typeof(string))
					state[type.Name + "." + field.Name] = field.GetValue(null);
		return state;
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static string Show(object value)
	{
		// Strings are quoted, bools lowercase, numbers in invariant culture: 0.5f prints 0.5.
		return value is string ? "\"" + value + "\"" : value is bool ? value.ToString().ToLowerInvariant() : Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
