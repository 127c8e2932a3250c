/*
 * The level clock. While timmer_flag is set and the round is not decided, wintime counts the
 * seconds since startTime. In challenge mode the clock counts down from countDownSeconds:
 * displaySeconds and text show what is left, hurrytextscript.condition is raised for the last
 * hurrySeconds, and at zero the round is over (winflag) with Retry and Home. pauseStop 1 blocks
 * throws; Pausefunction stops time under a popup with a Resume button.
 */
using UnityEngine;

public class Timmer : MonoBehaviour {

	public static Timmer SharedInstance;
	public static float startTime;
	public static int wintime;
	public static int countDownSeconds;
	public static int displaySeconds;
	public static string text = string.Empty;
	public static bool timmer_flag;
	public static bool GameDecision;
	public static int pauseStop;
	public static bool pause_popup;
	public static bool winflag;
	public static bool temp;
	public int hurrySeconds = 10;
	public Texture pauseBG;
	public Texture timeUpBG;
	public GUIStyle resumeStyle, retryStyle, homeStyle;

	void Awake () {
		SharedInstance = this;
	}

	void Update () {
		if (!timmer_flag || GameDecision)
			return;
		wintime = (int)(Time.time - startTime);
		if (startGame.arcade_mode)
			return;
		displaySeconds = wintime < countDownSeconds ? countDownSeconds - wintime : 0;
		text = string.Empty + displaySeconds;
		hurrytextscript.condition = displaySeconds <= hurrySeconds;
		if (displaySeconds == 0) {
			winflag = true;
			GameDecision = true;
			timmer_flag = false;
			pauseStop = 1;
		}
	}

	public void Pausefunction () {
		pauseStop = 1;
		Time.timeScale = 0;
	}

	void OnGUI () {
		if (pause_popup) {
			GUI.DrawTexture(ScaleRect.scaledRect(10, 245, 456, 222), pauseBG);
			if (GUI.Button(ScaleRect.scaledRect(176, 400, 128, 72), string.Empty, resumeStyle)) {
				pause_popup = false;
				cupcollider.ispause = false;
				pauseStop = 0;
				Time.timeScale = 1;
			}
		} else if (winflag) {
			GUI.DrawTexture(ScaleRect.scaledRect(10, 245, 456, 222), timeUpBG);
			if (GUI.Button(ScaleRect.scaledRect(100, 400, 128, 72), string.Empty, retryStyle)) {
				NewRound();
				Application.LoadLevel("Cube_prototype");
			}
			if (GUI.Button(ScaleRect.scaledRect(252, 400, 128, 72), string.Empty, homeStyle)) {
				NewRound();
				startGame.splash = 101;
				Application.LoadLevel("startgame");
			}
		}
	}

	void NewRound () {
		winflag = false;
		pauseStop = 0;
		hurrytextscript.condition = false;
	}
}
