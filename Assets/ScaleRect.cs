/*
 * Maps the 480 by 800 design that the GUI code is written in to the real screen.
 */
using UnityEngine;

public class ScaleRect {

	public static Rect scaledRect (float x, float y, float width, float height) {
		float sx = Screen.width / 480f, sy = Screen.height / 800f;
		return new Rect(x * sx, y * sy, width * sx, height * sy);
	}

	public static void setGUIScale () {
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 480f, Screen.height / 800f, 1));
	}
}
