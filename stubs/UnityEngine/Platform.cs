// Stand-in for the Unity engine's services: input (one pointer that is both the mouse and a
// touch, the back key, typed text), time, screen, application, PlayerPrefs kept in a file,
// Resources (registered prefabs, else placeholder PNGs), WWW (a real HTTP GET), Debug, and the
// Java bridge, which forwards calls to the C# stand-in of the Java class with that name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum iPhoneTouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum iPhoneKeyboardType { NumberPad }
	public enum RuntimePlatform { LinuxPlayer, Android }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
		public float deltaTime;
	}

	public struct iPhoneTouch
	{
		public iPhoneTouchPhase phase;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		static Vector3 mouse, delta;
		static bool down, held, up;
		static KeyCode? key;
		static Touch? touch;
		internal static bool tap;
		internal static Vector2 pressedAt, guiMouse;
		internal static string typed;
		public static bool multiTouchEnabled;

		public static Vector3 mousePosition { get { return mouse; } }
		/// <summary>
		/// The button number is ignored, so the one pointer answers for every button, unlike Unity,
		/// which tracks each mouse button apart.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return down; }
		public static bool GetMouseButton (int button) { return held; }
		public static bool GetMouseButtonUp (int button) { return up; }
		public static bool GetKeyDown (KeyCode k) { return key == k; }
		public static int touchCount { get { return touch.HasValue ? 1 : 0; } }
		public static Touch[] touches { get { return touch.HasValue ? new[] { touch.Value } : new Touch[0]; } }

		// The start's pointer for the next frame, in screen pixels with y from the top. A finger
		// lifted where it last moved to keeps that last move as its delta.
		public static void Pointer (float x, float yFromTop, TouchPhase phase)
		{
			var p = new Vector3(x, Screen.height - yFromTop, 0);
			if (phase != TouchPhase.Ended || p.x != mouse.x || p.y != mouse.y)
				delta = phase == TouchPhase.Began ? Vector3.zero : p - mouse;
			mouse = p;
			guiMouse = new Vector2(x, yFromTop);
			down = phase == TouchPhase.Began;
			held = phase != TouchPhase.Ended;
			up = tap = phase == TouchPhase.Ended;
			if (down)
				pressedAt = guiMouse;
			touch = new Touch { phase = phase, position = p, deltaPosition = delta, deltaTime = Host.FrameStep };
		}

		public static void Key (KeyCode k) { key = k; }
		public static void Type (string text) { typed = text; }

		internal static void EndFrame ()
		{
			down = up = tap = false;
			key = null;
			typed = null;
			if (touch.HasValue)
				touch = touch.Value.phase == TouchPhase.Ended ? (Touch?)null : new Touch { phase = TouchPhase.Stationary, position = mouse, deltaTime = Host.FrameStep };
		}
	}

	public static class iPhoneInput
	{
		public static int touchCount { get { return Input.touchCount; } }
		public static iPhoneTouch[] touches { get { return Input.touches.Select(t => new iPhoneTouch { phase = (iPhoneTouchPhase)t.phase, deltaPosition = t.deltaPosition }).ToArray(); } }
	}

	// The on-screen keyboard: typing reaches the focused text field (Input.Type).
	public class iPhoneKeyboard
	{
		/// <summary>
		/// Every argument is ignored and the returned object holds no text or state, unlike Unity,
		/// which opens the keyboard with the given text and options.
		/// </summary>
		public static iPhoneKeyboard Open (string text, iPhoneKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
		{
			return new iPhoneKeyboard();
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get { return time - Host.levelLoadTime; } }
	}

	public static class Screen
	{
		public static int width = 480, height = 800;
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return Environment.MachineName.ToLowerInvariant(); } }
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName { get; internal set; }
		public static string persistentDataPath { get { return Path.GetDirectoryName(Path.GetFullPath(PlayerPrefs.file)); } }
		public static void LoadLevel (string name) { Host.nextScene = name; }
		/// <summary>
		/// The URL is only printed, unlike Unity, which opens it in the browser.
		/// </summary>
		public static void OpenURL (string url) { Host.Print("open url: " + url); }
		public static void Quit () { Host.Quit(); }
	}

	public static class Debug
	{
		public static void Log (object message) { Host.Print(message == null ? "Null" : message.ToString()); }
		public static void LogError (object message) { Host.Print("error: " + message); }
	}

	// Kept in the file that PlayerPrefs.file names, one "key<TAB>int|string<TAB>value" a line.
	public static class PlayerPrefs
	{
		public static string file = "playerprefs.txt";
		static SortedDictionary<string, object> values;

		public static SortedDictionary<string, object> All
		{
			get
			{
				if (values == null) {
					values = new SortedDictionary<string, object>(StringComparer.Ordinal);
					if (File.Exists(file))
						foreach (var f in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(f => f.Length == 3))
							values[f[0]] = f[1] == "int" ? (object)int.Parse(f[2]) : f[2];
				}
				return values;
			}
		}

		public static int GetInt (string key, int defaultValue = 0) { object v; return All.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetInt (string key, int value) { All[key] = value; }
		public static void SetString (string key, string value) { All[key] = value; }
		public static bool HasKey (string key) { return All.ContainsKey(key); }
		public static void Save () { File.WriteAllLines(file, All.Select(kv => kv.Key + "\t" + (kv.Value is int ? "int" : "string") + "\t" + kv.Value)); }
	}

	public static class Resources
	{
		public static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
		static readonly Dictionary<string, Texture2D> loaded = new Dictionary<string, Texture2D>();

		public static Object Load (string path)
		{
			Object prefab;
			if (Host.prefabs.TryGetValue(path, out prefab))
				return prefab;
			Texture2D texture;
			if (!loaded.TryGetValue(path, out texture)) {
				string png = Path.Combine(folder, path + ".png");
				if (File.Exists(png)) {
					byte[] b = File.ReadAllBytes(png);
					texture = new Texture2D(b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19], b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23]) { name = path };
				}
				loaded[path] = texture;
			}
			return texture;
		}
	}

	public class WWW
	{
		public string text = string.Empty, error;

		public WWW (string url)
		{
			try {
				// The GET runs to its end, or to the 5-second timeout, inside the constructor, so
				// text or error is set on return, unlike Unity's WWW, which downloads in the
				// background.
				using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
					text = client.GetStringAsync(url).Result;
			} catch (Exception e) {
				error = e.GetBaseException().Message;
			}
			Host.Print("http get: " + url + " -> " + (error ?? text));
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		internal object instance;

		internal AndroidJavaObject ()
		{
		}

		public AndroidJavaObject (string className, params object[] args)
		{
			instance = Activator.CreateInstance(JavaClass(className), args);
		}

		internal static Type JavaClass (string name) { return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).First(t => t != null); }

		internal static T Invoke<T> (Type type, object target, string methodName, object[] args)
		{
			object result = type.GetMethods().First(m => m.Name == methodName && m.GetParameters().Length == args.Length && m.IsStatic == (target == null)).Invoke(target, args);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject { instance = result } : (T)result;
		}

		public void Call (string methodName, params object[] args) { Invoke<object>(instance.GetType(), instance, methodName, args); }
		public T Call<T> (string methodName, params object[] args) { return Invoke<T>(instance.GetType(), instance, methodName, args); }
		/// <summary>
		/// Dispose does nothing here, whereas Unity's releases the underlying Java object
		/// reference.
		/// </summary>
		public void Dispose () { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		readonly Type type;

		public AndroidJavaClass (string className) { type = JavaClass(className); }
		public T CallStatic<T> (string methodName, params object[] args) { return Invoke<T>(type, null, methodName, args); }
	}
}
