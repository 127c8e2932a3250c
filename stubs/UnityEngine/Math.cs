// Stand-in for the Unity engine's math types: vectors, rotations kept as Euler angles, rects,
// a scale-and-move GUI matrix, colours, Mathf and Random. Only the members the game calls.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public override string ToString () { return string.Format("({0:0.###}, {1:0.###})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static float Angle (Vector3 from, Vector3 to)
		{
			float d = from.magnitude * to.magnitude;
			return d < 1e-10f ? 0 : (float)(Math.Acos(Mathf.Clamp(Dot(from, to) / d, -1, 1)) * 180 / Math.PI);
		}
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta || m == 0 ? target : current + d / m * maxDistanceDelta;
		}
		public override string ToString () { return string.Format("({0:0.###}, {1:0.###}, {2:0.###})", x, y, z); }
	}

	// Rotations are kept as the Euler angles they were made from (Unity's order: z, then x, then y).
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
		/// <summary>
		/// The angles are kept as given, so Euler(-90, 0, 0).eulerAngles reads back -90; Unity
		/// returns angles between 0 and 360 (here 270).
		/// </summary>
		public static Quaternion Euler (Vector3 euler) { return new Quaternion { eulerAngles = euler }; }

		// Rounded, so that quarter turns are exact.
		static double Cos (float degrees) { return Math.Round(Math.Cos(degrees * Math.PI / 180), 12); }
		static double Sin (float degrees) { return Math.Round(Math.Sin(degrees * Math.PI / 180), 12); }

		internal static Vector3 Rotate (Vector3 euler, Vector3 v)
		{
			double cx = Cos(euler.x), sx = Sin(euler.x), cy = Cos(euler.y), sy = Sin(euler.y), cz = Cos(euler.z), sz = Sin(euler.z);
			double x = v.x * cz - v.y * sz, y = v.x * sz + v.y * cz, z = v.z;
			double y2 = y * cx - z * sx, z2 = y * sx + z * cx;
			return new Vector3((float)(x * cy + z2 * sy), (float)y2, (float)(-x * sy + z2 * cy));
		}

		internal static Vector3 InverseRotate (Vector3 euler, Vector3 v)
		{
			double cx = Cos(euler.x), sx = Sin(euler.x), cy = Cos(euler.y), sy = Sin(euler.y), cz = Cos(euler.z), sz = Sin(euler.z);
			double x = v.x * cy - v.z * sy, z = v.x * sy + v.z * cy, y = v.y;
			double y2 = y * cx + z * sx, z2 = -y * sx + z * cx;
			return new Vector3((float)(x * cz + y2 * sz), (float)(-x * sz + y2 * cz), (float)z2);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public float yMin { get { return y; } }
		public float yMax { get { return y + height; } }
		public bool Contains (Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString () { return string.Format("({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height); }
	}

	// The GUI matrix: a scale and a move (the game builds it with no rotation).
	public struct Matrix4x4
	{
		internal Vector3 move, scale;
		public static Matrix4x4 identity { get { return new Matrix4x4 { scale = Vector3.one }; } }
		/// <summary>
		/// The rotation q is dropped, unlike in Unity's TRS.
		/// </summary>
		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) { return new Matrix4x4 { move = pos, scale = s }; }
		internal Rect Apply (Rect r) { return new Rect(r.x * scale.x + move.x, r.y * scale.y + move.y, r.width * scale.x, r.height * scale.y); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public static class Mathf
	{
		public static float Abs (float f) { return Math.Abs(f); }
		public static int Min (int a, int b) { return Math.Min(a, b); }
		public static float Sin (float f) { return (float)Math.Sin(f); }
		public static float Clamp (float v, float min, float max) { return v < min ? min : v > max ? max : v; }
		public static int Clamp (int v, int min, int max) { return v < min ? min : v > max ? max : v; }
		public static float Clamp01 (float v) { return Clamp(v, 0, 1); }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01(t); }
		public static int RoundToInt (float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
	}

	public static class Random
	{
		/// <summary>
		/// A fixed seed gives the same numbers on every run; Unity seeds its generator differently
		/// each time the app starts.
		/// </summary>
		static System.Random random = new System.Random(1);
		public static int Range (int min, int max) { return random.Next(min, max); }
		public static float value { get { return (float)random.NextDouble(); } }
	}
}
