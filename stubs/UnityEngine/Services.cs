// Stand-in of the Unity engine's static services: the host sets the screen and each frame's input,
// and reads back the scene and address that the scripts asked for. PlayerPrefs live in memory.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width, height;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown, mouseHeld, mouseUp;
		public static Touch[] touches = new Touch[0];
		public static readonly List<KeyCode> keys = new List<KeyCode>();
		public static bool multiTouchEnabled;

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseHeld;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseUp;
		}

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}
	}

	public static class GUI
	{
		/// <summary>True when this frame's press falls inside rect, whose y counts from the top.</summary>
		public static bool Button(Rect rect, string text)
		{
			return Input.mouseDown && rect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public static class PlayerPrefs
	{
		public static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

		public static bool HasKey(string key)
		{
			return saved.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			object value;
			return saved.TryGetValue(key, out value) && value is int number ? number : 0;
		}

		public static void SetInt(string key, int value)
		{
			saved[key] = value;
		}

		public static string GetString(string key)
		{
			object value;
			return saved.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetString(string key, string value)
		{
			saved[key] = value;
		}

		public static void DeleteAll()
		{
			saved.Clear();
		}
	}

	public static class Application
	{
		/// <summary>The scene asked for this frame, which the host loads at the frame's end.</summary>
		public static string requestedLevel;
		public static string openedURL;
		static readonly List<string> levels = new List<string>();

		public static string loadedLevelName { get; private set; }

		public static int loadedLevel
		{
			get { return levels.IndexOf(loadedLevelName); }
		}

		public static void LoadLevel(string name)
		{
			requestedLevel = name;
		}

		public static void LoadLevel(int index)
		{
			requestedLevel = levels[index];
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
		}

		/// <summary>Called by the host once it has loaded a scene; build indexes follow first loads.</summary>
		public static void Loaded(string name)
		{
			if (!levels.Contains(name))
				levels.Add(name);
			loadedLevelName = name;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
