/*
 * Scores a ball that enters a glass, once per ball (onlyonce). isScoreAdded lets the cup count
 * it. Consecutive cups make a combo (a miss resets comboShotCounter) that scores double. A
 * praise texture from GameManager.textures, and combo_X2 on a combo, show for displayTime
 * seconds; showpopup stays false until that display is over.
 */
using UnityEngine;

public class ScoreCalculate : MonoBehaviour {

	public static ScoreCalculate SharedInstance;
	public static bool onlyonce;
	public static bool isScoreAdded;
	public static bool showpopup = true;
	public static int comboShotCounter;
	public static int arcadeScore;
	public int cupScore = 10;
	public float displayTime = 1.5f;
	Texture2D praise;
	float shownAt;

	void Awake () {
		SharedInstance = this;
		showpopup = true;
	}

	public void CalculateScore () {
		if (onlyonce)
			return;
		onlyonce = true;
		isScoreAdded = true;
		comboShotCounter++;
		arcadeScore += comboShotCounter > 1 ? 2 * cupScore : cupScore;
		praise = GameManager.textures[(comboShotCounter - 1) % GameManager.textures.Count];
		shownAt = Time.time;
		showpopup = false;
	}

	void Update () {
		if (!showpopup && Time.time - shownAt >= displayTime)
			showpopup = true;
	}

	void OnGUI () {
		if (showpopup)
			return;
		GUI.DrawTexture(ScaleRect.scaledRect(90, 200, 300, 100), praise);
		if (comboShotCounter > 1)
			GUI.DrawTexture(ScaleRect.scaledRect(140, 310, 200, 80), GameManager.textures1[0]);
	}
}
