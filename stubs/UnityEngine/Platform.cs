// Stand-in for the Unity engine: time, input fed by the host (Engine), the application, the screen,
// saved preferences (in memory for the run), the log, and the Android bridge, which prints its calls.
using System;
using System.Collections.Generic;
using System.Net;

namespace UnityEngine {

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public enum KeyCode { Escape = 27 }

	public struct Touch {
		public Vector2 position, deltaPosition;
	}

	public static class Input {
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static bool mouseButton;
		internal static Touch[] touchList = new Touch[0];

		public static float GetAxis (string axisName) {
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}

		public static bool GetMouseButton (int button) { return button == 0 && mouseButton; }
		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains(key); }
		public static int touchCount { get { return touchList.Length; } }
		public static Touch[] touches { get { return touchList; } }
		public static Touch GetTouch (int index) { return touchList[index]; }
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application {
		// Set by the host.
		public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;
		public static int loadedLevel { get; internal set; }

		// As in Unity 4, the level is loaded at the end of the frame.
		public static void LoadLevel (int index) {
			Engine.pendingLevel = index;
		}

		public static void Quit () {
			Engine.quit = true;
		}

		// There is no browser: the address is printed.
		public static void OpenURL (string url) {
			Console.WriteLine("open " + url);
		}
	}

	public static class Screen {
		// Set by the host.
		public static int width = 1280, height = 720;
	}

	public static class PlayerPrefs {
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt (string key) { return Get(key, 0); }
		public static float GetFloat (string key) { return Get(key, 0f); }
		public static string GetString (string key) { return Get(key, ""); }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetFloat (string key, float value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }
		public static bool HasKey (string key) { return values.ContainsKey(key); }
		public static void DeleteAll () { values.Clear(); }

		static T Get<T> (string key, T missing) {
			object value;
			return values.TryGetValue(key, out value) && value is T ? (T)value : missing;
		}
	}

	public static class Debug {
		// The player's log.
		public static void Log (object message) {
			Console.Error.WriteLine(message);
		}
	}

	public static class WWW {
		public static string EscapeURL (string s) {
			return WebUtility.UrlEncode(s);
		}
	}

	// There is no Android here: static calls are printed.
	public class AndroidJavaObject {
		readonly string className;

		public AndroidJavaObject (string className) {
			this.className = className;
		}

		public T GetStatic<T> (string fieldName) {
			return (T)(object)new AndroidJavaObject(className + "." + fieldName);
		}

		public void CallStatic (string methodName, params object[] args) {
			Console.WriteLine("android " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base(className) {
		}
	}
}
