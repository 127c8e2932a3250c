// Stand-in for the Unity engine's built-in components and assets: a perspective camera,
// raycasts against box colliders, rigidbodies (moved by the Host), renderers and materials,
// text meshes, animations, particle emitters, audio that prints what it plays, and textures.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main { get { return Host.All<Camera>().FirstOrDefault(c => c.tag == "MainCamera"); } }
		public static Camera mainCamera { get { return main; } }

		float Tan { get { return (float)Math.Tan(fieldOfView * Math.PI / 360); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		// Camera space: x right, y up, z the depth along the view.
		Vector3 ToCamera (Vector3 screen)
		{
			return new Vector3((screen.x / Screen.width * 2 - 1) * Tan * Aspect, (screen.y / Screen.height * 2 - 1) * Tan, 1);
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray(transform.position, Quaternion.Rotate(transform.eulerAngles, ToCamera(position)).normalized);
		}

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return transform.position + Quaternion.Rotate(transform.eulerAngles, ToCamera(position) * position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 v = Quaternion.InverseRotate(transform.eulerAngles, position - transform.position);
			return new Vector3((v.x / (v.z * Tan * Aspect) + 1) * Screen.width / 2, (v.y / (v.z * Tan) + 1) * Screen.height / 2, v.z);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
		{
			hit = new RaycastHit { distance = maxDistance };
			foreach (var c in Host.All<Collider>()) {
				float d = c.Hit(ray);
				if (d >= 0 && d <= hit.distance)
					hit = new RaycastHit { collider = c, distance = d };
			}
			return hit.collider != null;
		}
	}

	// A box the size of the object's scale, at its position, not rotated.
	public class Collider : Component
	{
		public bool isTrigger;

		internal float Hit (Ray ray)
		{
			Vector3 c = transform.position, h = transform.localScale * 0.5f;
			// near starts at 0, so a ray that starts inside the box hits it at distance 0; Unity's
			// Raycast does not report colliders that contain the ray's origin.
			float near = 0, far = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z }, lo = { c.x - h.x, c.y - h.y, c.z - h.z }, hi = { c.x + h.x, c.y + h.y, c.z + h.z };
			for (int i = 0; i < 3; i++) {
				if (Math.Abs(d[i]) < 1e-9f) {
					if (o[i] < lo[i] || o[i] > hi[i]) return -1;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool isKinematic;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class LineRenderer : Renderer
	{
		public Vector3 start, end;

		public void SetPosition (int index, Vector3 position)
		{
			// Any index but 0 sets the end point, so only two points are kept; Unity keeps
			// positionCount points and rejects indices outside them.
			if (index == 0) start = position; else end = position;
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset, mainTextureScale = new Vector2(1, 1);

		/// <summary>
		/// Both setters ignore the property name and always change the main texture's offset or
		/// scale, where Unity changes the named property.
		/// </summary>
		public void SetTextureOffset (string propertyName, Vector2 offset) { mainTextureOffset = offset; }
		public void SetTextureScale (string propertyName, Vector2 scale) { mainTextureScale = scale; }
		public override string ToString () { return string.Format("{0} offset {1} scale {2}", mainTexture ? mainTexture.name : "none", mainTextureOffset, mainTextureScale); }
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	// An animation of a set length: it plays for that long after Play.
	public class Animation : Behaviour
	{
		public float length;
		float startedAt = float.NegativeInfinity;

		public bool isPlaying { get { return Time.time < startedAt + length; } }
		public void Play () { startedAt = Time.time; }
	}

	public class ParticleEmitter : Component
	{
		public float minEmission, maxEmission;
		public bool emit = true;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;

		public void Play ()
		{
			Host.Print(string.Format("sound: {0} on {1}{2}{3}", clip == null ? "nothing" : clip.name, name, loop ? " (loop)" : string.Empty, volume < 1 ? " at volume " + volume : string.Empty));
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}
}
