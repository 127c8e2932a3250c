// Stand-in for the Unity engine's player loop. The start registers a builder for each scene and
// drives frames and input through Host; Host sends the scripts their messages by name (Awake,
// Start, Update, coroutines, LateUpdate, OnGUI, contacts, application events), moves rigidbodies,
// destroys objects and loads scenes at the end of a frame, and keeps what each frame drew.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameStep = 0.02f;
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
		public static TextWriter output = Console.Out;
		public static bool quit;
		public static int frameCount;
		public static readonly List<string> draws = new List<string>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static float levelLoadTime;
		internal static string nextScene;
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static List<Component> unawake;

		public static void Print (string line)
		{
			output.WriteLine(line);
			output.Flush();
		}

		// Builds a scene now (the start's first scene, or a load requested by the game).
		public static void LoadScene (string name)
		{
			foreach (var o in objects.Where(o => !Root(o).keep).ToList())
				if (!o.destroyed) Remove(o);
			prefabs.Clear();
			levelLoadTime = Time.time;
			Application.loadedLevelName = name;
			Print("scene: " + name);
			unawake = new List<Component>();
			scenes[name]();
			AwakeAll();
		}

		// Makes an object a prefab: it stays out of the scene until Instantiate copies it.
		public static GameObject Prefab (GameObject o, string resourcePath = null)
		{
			o.prefab = true;
			if (resourcePath != null)
				prefabs[resourcePath] = o;
			return o;
		}

		public static void Frames (int count)
		{
			for (int i = 0; i < count && !quit; i++)
				Frame();
		}

		public static void Frame ()
		{
			// Each frame is a fixed 0.02 s of game time times timeScale, whatever the real time
			// taken; in Unity deltaTime follows the real frame time.
			Time.deltaTime = FrameStep * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live;
			while ((live = Live().Where(b => !b.started).ToList()).Count > 0)
				foreach (var b in live) {
					b.started = true;
					var routine = Send(b, "Start") as IEnumerator;
					if (routine != null)
						StartCoroutine(b, routine);
				}
			live = Live().ToList();
			foreach (var b in live)
				if (Running(b)) Send(b, "Update");
			foreach (var b in components.OfType<MonoBehaviour>().Where(b => b.gameObject.activeInHierarchy).ToList())
				foreach (var r in b.routines.ToList())
					Step(r);
			// Bodies only fall under gravity, once a frame, with no FixedUpdate, drag, mass or
			// collision; Unity's physics steps separately and stops bodies at colliders.
			foreach (var body in components.OfType<Rigidbody>().Where(c => c.gameObject.activeInHierarchy && !c.isKinematic).ToList()) {
				body.velocity = body.velocity + Physics.gravity * Time.deltaTime;
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			}
			foreach (var b in live)
				if (Running(b)) Send(b, "LateUpdate");
			draws.Clear();
			// OnGUI is sent once a frame, with the GUI state reset for each script; Unity sends it
			// several times a frame, once per GUI event such as layout and repaint.
			foreach (var b in live)
				if (Running(b)) {
					GUI.Reset();
					Send(b, "OnGUI");
				}
			GUI.EndFrame();
			Input.EndFrame();
			EndFrame();
			frameCount++;
		}

		static IEnumerable<MonoBehaviour> Live () { return components.OfType<MonoBehaviour>().Where(Running); }
		static bool Running (MonoBehaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }

		static void EndFrame ()
		{
			foreach (var d in doomed.Where(d => d.Value <= Time.time).ToList()) {
				doomed.Remove(d);
				if (d.Key is GameObject)
					Remove((GameObject)d.Key);
				else if (d.Key is Component) {
					var c = (Component)d.Key;
					c.destroyed = true;
					c.gameObject.components.Remove(c);
					components.Remove(c);
				}
			}
			if (nextScene != null) {
				string name = nextScene;
				nextScene = null;
				LoadScene(name);
			}
		}

		internal static void Destroy (Object obj, float delay)
		{
			if (obj)
				doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void Remove (GameObject o)
		{
			// No OnDisable or OnDestroy is sent to the removed scripts, though Unity sends
			// OnDestroy to each script it destroys.
			foreach (var child in o.transform.children.ToList())
				Remove(child.gameObject);
			o.transform.parent = null;
			o.destroyed = true;
			foreach (var c in o.components) {
				c.destroyed = true;
				components.Remove(c);
			}
			objects.Remove(o);
		}

		internal static GameObject Root (GameObject o)
		{
			while (o.transform.parent != null)
				o = o.transform.parent.gameObject;
			return o;
		}

		// Public GUIStyle fields and arrays start non-null, as Unity's serializer makes them.
		internal static void Serialize (Component c)
		{
			foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.GetValue(c) == null) {
					if (f.FieldType == typeof(GUIStyle))
						f.SetValue(c, new GUIStyle());
					else if (f.FieldType.IsArray)
						f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				}
		}

		internal static void Added (Component c)
		{
			components.Add(c);
			if (unawake != null)
				unawake.Add(c);
			else
				Send(c, "Awake");
		}

		static void AwakeAll ()
		{
			var list = unawake;
			unawake = null;
			foreach (var c in list)
				if (!Root(c.gameObject).prefab) Send(c, "Awake");
		}

		internal static Object Instantiate (Object original, Action<Transform> place)
		{
			var source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			bool building = unawake != null;
			if (!building)
				unawake = new List<Component>();
			var copy = Copy(source, null, map);
			copy.name = source.name + "(Clone)";
			if (place != null)
				place(copy.transform);
			// Every field declared in the game's own types, private ones too, is remapped here
			// when it points into the copied objects; Unity remaps only serialized fields.
			foreach (var c in map.Values.OfType<Component>())
				foreach (var f in Fields(c.GetType())) {
					object v = f.GetValue(c);
					Object mapped;
					if (v is Object && map.TryGetValue((Object)v, out mapped))
						f.SetValue(c, mapped);
				}
			if (!building)
				AwakeAll();
			return original is GameObject ? copy : map[original];
		}

		static GameObject Copy (GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			copy.transform.localScale = source.transform.localScale;
			foreach (var c in source.components.Where(c => !(c is Transform))) {
				var clone = (Component)c.ShallowCopy();
				clone.gameObject = copy;
				if (clone is MonoBehaviour) {
					((MonoBehaviour)clone).started = false;
					((MonoBehaviour)clone).routines = new List<Routine>();
				}
				copy.components.Add(clone);
				map[c] = clone;
				Added(clone);
			}
			foreach (var child in source.transform.children)
				Copy(child.gameObject, copy.transform, map);
			return copy;
		}

		static IEnumerable<FieldInfo> Fields (Type t)
		{
			for (; t != null && t.Assembly != typeof(Host).Assembly; t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}

		// Messages by name, private ones too, as Unity sends them.
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static MethodInfo Method (Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[key] = m;
			}
			return m;
		}

		static object Send (Component c, string message, params object[] args)
		{
			var m = Method(c.GetType(), message);
			if (m == null || c.destroyed)
				return null;
			try {
				return m.Invoke(c, m.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				var inner = e.InnerException;
				Print(string.Format("exception: {0}: {1} {2}", inner.GetType().Name, inner.Message, (inner.StackTrace ?? string.Empty).Split('\n')[0].Trim()));
				return null;
			}
		}

		// Sends a message to every live script, as Unity does for application events.
		public static void Broadcast (string message, params object[] args)
		{
			foreach (var b in Live().ToList())
				Send(b, message, args);
		}

		public static void Quit ()
		{
			Broadcast("OnApplicationQuit");
			PlayerPrefs.Save();
			Print("quit");
			quit = true;
		}

		// Stands in for the physics engine's report of a contact between two objects.
		public static void Contact (GameObject a, GameObject b, bool trigger)
		{
			// Only enabled scripts get the contact; Unity sends collision and trigger messages to
			// disabled scripts as well.
			foreach (var pair in new[] { new[] { a, b }, new[] { b, a } })
				foreach (var s in pair[0].components.OfType<MonoBehaviour>().Where(Running).ToList())
					if (trigger)
						Send(s, "OnTriggerEnter", pair[1].collider);
					else
						Send(s, "OnCollisionEnter", new Collision { gameObject = pair[1] });
		}

		public class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal float until;
			internal int frame = -1;
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			owner.routines.Add(r);
			Step(r);
			return new Coroutine();
		}

		// Runs a coroutine on to its next yield once its wait is over (a yield null waits a frame).
		static void Step (Routine r)
		{
			if (r.frame == frameCount || Time.time < r.until)
				return;
			r.frame = frameCount;
			bool more;
			try {
				more = r.body.MoveNext();
			} catch (Exception e) {
				Print(string.Format("exception: {0}: {1} {2}", e.GetType().Name, e.Message, (e.StackTrace ?? string.Empty).Split('\n')[0].Trim()));
				more = false;
			}
			if (!more) {
				r.owner.routines.Remove(r);
				return;
			}
			var wait = r.body.Current as WaitForSeconds;
			r.until = wait == null ? 0 : Time.time + wait.seconds;
		}

		// The scene's objects of that name, inactive ones too.
		public static IEnumerable<GameObject> Named (string name) { return objects.Where(o => o.name == name && !Root(o).prefab); }
		public static IEnumerable<T> All<T> () where T : Component { return components.OfType<T>().Where(c => c.gameObject.activeInHierarchy); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
