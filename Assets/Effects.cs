/*
 * Shows the art of an effect (one texture per EFFECTS value) for displayTime seconds.
 */
using UnityEngine;

public class Effects : MonoBehaviour {

	public static Effects SharedInstance;
	public Texture[] effectTextures;
	public float displayTime = 1.5f;
	Texture shown;
	float shownAt;

	void Awake () {
		SharedInstance = this;
	}

	public void DisplayEffect (EFFECTS effect) {
		shown = effectTextures[(int)effect];
		shownAt = Time.time;
	}

	void OnGUI () {
		if (shown != null && Time.time - shownAt < displayTime)
			GUI.DrawTexture(ScaleRect.scaledRect(90, 280, 300, 200), shown);
	}
}
