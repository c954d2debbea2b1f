// Stand-in for the Unity engine's runtime services: Application (scenes through the host's
// builders), Time, Input (set by the host), Debug (to the console), PlayerPrefs (kept in a text
// file), Resources (files beside the program, registered prefabs, else blank art), Screen and the
// device's facts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Several of these services give fixed values or do nothing where Unity would ask the device
	/// or operating system; the notes below mark those places.
	/// </summary>
	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		/// <summary>
		/// Always reports Android, whatever machine runs the program; Unity reports the platform
		/// actually running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static NetworkReachability internetReachability = NetworkReachability.NotReachable;
		public static int targetFrameRate = -1;
		public static string loadedLevelName = "";
		public static bool isQuitting;
		/// <summary>
		/// The working directory, not a per-application folder as in Unity.
		/// </summary>
		public static string persistentDataPath { get { return Directory.GetCurrentDirectory(); } }
		public static void LoadLevel(string name) { EngineHost.RequestScene(name); }
		public static AsyncOperation LoadLevelAsync(string name) { return EngineHost.RequestScene(name); }
		/// <summary>
		/// Only sets isQuitting and logs; unlike in Unity, the program keeps running.
		/// </summary>
		public static void Quit()
		{
			isQuitting = true;
			Debug.Log("Application.Quit");
		}
		/// <summary>
		/// Only logs the address; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float unscaledDeltaTime;
		public static float time;
		public static float timeScale = 1f;
		public static float realtimeSinceStartup;
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount { get { return EngineHost.frameCount; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
		public int tapCount;
		public float deltaTime;
		public Touch(int fingerId, Vector2 position, TouchPhase phase)
		{
			this.fingerId = fingerId;
			this.position = position;
			this.phase = phase;
			deltaPosition = Vector2.zero;
			tapCount = 1;
			deltaTime = EngineHost.FrameTime;
		}
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, Menu = 319,
		Mouse0 = 323, Mouse1, Mouse2
	}

	/// <summary>What the host set for the coming frame: touches and keys last one frame.</summary>
	public static class Input
	{
		internal static Touch[] nextTouches = new Touch[0];
		internal static readonly HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();
		static Touch[] frameTouches = new Touch[0];
		static readonly HashSet<KeyCode> frameKeys = new HashSet<KeyCode>();

		internal static void BeginFrame()
		{
			frameTouches = nextTouches;
			nextTouches = new Touch[0];
			frameKeys.Clear();
			frameKeys.UnionWith(nextKeys);
			nextKeys.Clear();
		}
		internal static void EndFrame() { }

		public static Touch[] touches { get { return (Touch[])frameTouches.Clone(); } }
		public static int touchCount { get { return frameTouches.Length; } }
		public static Touch GetTouch(int index) { return frameTouches[index]; }
		public static bool multiTouchEnabled = true;
		/// <summary>
		/// GetKeyDown and GetKey read the same one-frame set, so a key counts as held only in the
		/// frame the host set it, unlike Unity, where GetKey stays true while the key is down.
		/// GetKeyUp and the mouse-button queries always give false.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return frameKeys.Contains(key); }
		public static bool GetKey(KeyCode key) { return frameKeys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return false; }
		public static bool GetMouseButtonDown(int button) { return false; }
		public static bool GetMouseButton(int button) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }
		public static Vector3 mousePosition { get { return frameTouches.Length > 0 ? (Vector3)frameTouches[0].position : Vector3.zero; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void Log(object message, Object context) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
		/// <summary>
		/// These draw nothing; Unity draws the line or ray in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	/// <summary>
	/// Kept in memory and in a text file, one "key\tkind\tvalue" line each (the file named by the
	/// PLAYERPREFS environment variable, else playerprefs.txt in the working directory), written on each change.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string FilePath
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? Path.Combine(Directory.GetCurrentDirectory(), "playerprefs.txt"); }
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath))
					{
						string[] p = line.Split('\t');
						if (p.Length != 3) continue;
						string key = Unescape(p[0]), v = Unescape(p[2]);
						values[key] = p[1] == "i" ? int.Parse(v) : p[1] == "f" ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : (object)v;
					}
				return values;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return b.ToString();
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			// Unlike Unity, which writes on Save or at quit, every set writes the whole file at
			// once.
			Save();
		}

		public static void Save()
		{
			File.WriteAllLines(FilePath, Values.Select(kv => Escape(kv.Key) + "\t" + (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t"
				+ Escape(Convert.ToString(kv.Value, System.Globalization.CultureInfo.InvariantCulture))));
		}

		/// <summary>Forgets what is in memory, so the next read comes from the file again.</summary>
		public static void Reload() { values = null; }

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
		public static void DeleteAll() { Values.Clear(); Save(); }
	}

	public class TextAsset : Object
	{
		readonly string content;
		public TextAsset() : this("") { }
		public TextAsset(string text) { content = text; }
		public string text { get { return content; } }
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(content); } }
	}

	/// <summary>
	/// Load(path): Resources/&lt;path&gt;.xml or .txt beside the program is a TextAsset; a prefab that the
	/// host registered under the path is that prefab; anything else is art: a blank placeholder of the
	/// asked type named after the path.
	/// </summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path, Type type)
		{
			Object prefab;
			if (EngineHost.prefabs.TryGetValue(path, out prefab) && type.IsInstanceOfType(prefab)) return prefab;
			string key = path + "|" + type.FullName;
			Object found;
			if (loaded.TryGetValue(key, out found)) return found;
			// Unlike Unity, which gives null for a path with no asset, a missing path gives a
			// placeholder. It is cached by path and type, so repeat loads return the same object.
			found = LoadText(path, type) ?? Placeholder(path, type);
			loaded[key] = found;
			return found;
		}

		static Object LoadText(string path, Type type)
		{
			if (!type.IsAssignableFrom(typeof(TextAsset))) return null;
			foreach (string ext in new[] { ".xml", ".txt" })
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
				if (File.Exists(file)) return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
			}
			return null;
		}

		static Object Placeholder(string path, Type type)
		{
			string name = Path.GetFileName(path);
			if (type == typeof(Object) || type == typeof(GameObject)) return Art.Model(name);
			if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject model = Art.Model(name);
				return model.GetComponent(type) ?? model.AddComponent(type);
			}
			if (type.IsAbstract || type == typeof(TextAsset)) return null;
			Object o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}

		/// <summary>
		/// Frees nothing; the operation is already finished when returned.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { AsyncOperation op = new AsyncOperation(); op.Finish(); return op; }
	}

	/// <summary>Blank art: a model or effect is an empty prefab with the engine parts the scripts read off it.</summary>
	public static class Art
	{
		public static GameObject Model(string name)
		{
			GameObject go = new GameObject(name);
			go.isAsset = true;
			go.AddComponent<Animator>();
			return go;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed values until something assigns them; Unity reports the real screen. Setting
		/// sleepTimeout has no effect here.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class SystemInfo
	{
		/// <summary>This machine's name stands for the phone's id.</summary>
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
		/// <summary>
		/// A fixed string, not the device's model as in Unity.
		/// </summary>
		public static string deviceModel { get { return "stand-in"; } }
	}
}
