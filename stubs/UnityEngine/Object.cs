// Stand-in for the Unity engine's object model: Object (with Unity's "destroyed equals null"),
// GameObject, Component, Behaviour, MonoBehaviour and Transform. The Host runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName = string.Empty;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull (Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool (Object o) { return !IsNull(o); }
		public static bool operator == (Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode () { return base.GetHashCode(); }
		public override string ToString () { return name; }

		internal Object ShallowCopy () { return (Object)MemberwiseClone(); }

		public static void Destroy (Object obj, float t = 0) { Host.Destroy(obj, t); }
		public static void DontDestroyOnLoad (Object obj) { Host.Root(obj is Component ? ((Component)obj).gameObject : (GameObject)obj).keep = true; }
		public static Object Instantiate (Object original) { return Host.Instantiate(original, null); }
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) { return Host.Instantiate(original, t => { t.position = position; t.eulerAngles = rotation.eulerAngles; }); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, keep, prefab;

		public GameObject (string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null ? !prefab : transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) { active = value; }

		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent (Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			Host.Serialize(c);
			components.Add(c);
			Host.Added(c);
			return c;
		}

		public T GetComponent<T> () where T : class { return GetComponent(typeof(T)) as T; }
		public Component GetComponent (Type type) { return components.Find(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T[] GetComponents<T> () where T : class { return components.OfType<T>().ToArray(); }

		public static GameObject Find (string name) { return Host.objects.Find(o => o.name == name && o.activeInHierarchy); }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent (Type type) { return gameObject.GetComponent(type); }

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public Animation animation { get { return gameObject.animation; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<Host.Routine> routines = new List<Host.Routine>();

		public Coroutine StartCoroutine (IEnumerator routine) { return Host.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine (string methodName, object value)
		{
			var m = Host.Method(GetType(), methodName);
			return StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null));
		}

		public static void print (object message) { Debug.Log(message); }
	}

	public sealed class Coroutine
	{
	}

	public sealed class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 eulerAngles;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Vector3 position
		{
			// World position here is the parent's position plus localPosition, ignoring the
			// parent's rotation and scale, unlike Unity, which applies the parent's full
			// transform; the setter inverts the same sum.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// rotation reads and writes the eulerAngles field with no parent rotation composed, unlike
		/// Unity, where rotation and eulerAngles are world values.
		/// </summary>
		public Quaternion rotation { get { return Quaternion.Euler(eulerAngles); } set { eulerAngles = value.eulerAngles; } }
		public Transform GetChild (int index) { return children[index]; }
		/// <summary>
		/// Only direct children are searched, and a name holding '/' is compared literally, unlike
		/// Unity's Transform.Find, which reads it as a path.
		/// </summary>
		public Transform FindChild (string name) { return children.Find(c => c.name == name); }
	}
}
