// Stand-in for Unity's immediate-mode GUI: controls are hit-tested through GUI.matrix, groups,
// windows and scroll views against the tap the Host reports; each draw is kept in Host.draws
// so the start can print the screen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor { LowerLeft, LowerRight }

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), active = new GUIStyleState(), onNormal = new GUIStyleState();
		public int fontSize;
		public TextAnchor alignment;

		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	public static class GUI
	{
		public delegate void WindowFunction (int id);

		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static bool enabled = true;
		public static int depth;
		public static Color color = Color.white;

		static readonly Stack<Vector2> offsets = new Stack<Vector2>();
		static Vector2 offset;
		static string nextName, focused;
		static int controls;

		internal static void Reset ()
		{
			matrix = Matrix4x4.identity;
			enabled = true;
			color = Color.white;
			offsets.Clear();
			offset = Vector2.zero;
		}

		static Rect ToScreen (Rect r) { return matrix.Apply(new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height)); }

		static void Draw (string kind, Rect r, Texture texture, string text)
		{
			Host.draws.Add(string.Format("{0} {1}{2}{3}{4}", kind, ToScreen(r), texture == null ? string.Empty : " [" + texture.name + "]",
				string.IsNullOrEmpty(text) ? string.Empty : " \"" + text + "\"", color.a < 1 ? string.Format(" alpha {0:0.00}", color.a) : string.Empty));
		}

		// True when this frame's tap was pressed and released inside the control; the tap is then used up.
		static bool Tapped (Rect r)
		{
			Rect s = ToScreen(r);
			if (!enabled || !Input.tap || !s.Contains(Input.pressedAt) || !s.Contains(Input.guiMouse))
				return false;
			Input.tap = false;
			return true;
		}

		static string ControlName ()
		{
			string name = nextName ?? "#" + controls++;
			nextName = null;
			return name;
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Draw("button", position, style.normal.background, text);
			return Tapped(position);
		}

		public static bool Button (Rect position, string text) { return Button(position, text, GUIStyle.none); }
		/// <summary>
		/// The style is ignored here, unlike in Unity, so font size and alignment change nothing.
		/// </summary>
		public static void Label (Rect position, string text, GUIStyle style) { Draw("label", position, null, text); }
		public static void Label (Rect position, string text) { Label(position, text, GUIStyle.none); }

		public static void DrawTexture (Rect position, Texture image)
		{
			if (image == null)
				throw new ArgumentNullException("texture");
			Draw("texture", position, image, null);
		}

		public static bool Toggle (Rect position, bool value, string text, GUIStyle style)
		{
			Draw("toggle", position, value ? style.onNormal.background : style.normal.background, text);
			return Tapped(position) ? !value : value;
		}

		public static string TextField (Rect position, string text, GUIStyle style)
		{
			string name = ControlName();
			if (Tapped(position))
				focused = name;
			// Typed text is only appended: there is no caret, deletion or selection as in Unity's
			// text field.
			if (focused == name && Input.typed != null) {
				text += Input.typed;
				Input.typed = null;
			}
			Draw("field", position, style.normal.background, text);
			return text;
		}

		public static void SetNextControlName (string name) { nextName = name; }
		public static void FocusControl (string name) { focused = name; }
		public static string GetNameOfFocusedControl () { return focused ?? string.Empty; }

		/// <summary>
		/// A group only shifts the controls inside it; Unity also clips them to the group's rect.
		/// </summary>
		public static void BeginGroup (Rect position)
		{
			offsets.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup () { offset = offsets.Pop(); }

		public static Rect Window (int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			Draw("window", clientRect, style.normal.background, text);
			BeginGroup(clientRect);
			// The window function runs at once inside the caller's OnGUI and the rect comes back
			// unchanged; Unity calls it after the rest of the GUI and draws windows on top.
			func(id);
			EndGroup();
			return clientRect;
		}

		// The scroll position is kept inside the content, as Unity does.
		public static Vector2 BeginScrollView (Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0, Math.Max(0, viewRect.width - position.width));
			scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0, Math.Max(0, viewRect.height - position.height));
			BeginGroup(new Rect(position.x - scrollPosition.x, position.y - scrollPosition.y, 0, 0));
			return scrollPosition;
		}

		public static void EndScrollView () { EndGroup(); }

		internal static void EndFrame () { controls = 0; }
	}
}
