/*
 * Connects app lifecycle events to the game. Unity's pause and focus callbacks are routed to
 * logging handlers. Going to the background during a single-player round of the Cube_prototype
 * scene raises the shared pause flags and calls Timmer's pause routine.
 */
using UnityEngine;

public class ApplicationManager : MonoBehaviour {

	public static string VendorId = "NULL";

	public void applicationDidBecomeActive() {
		Debug.Log ("UNITY :: applicationDidBecomeActive");
	}

	public void applicationWillResignActive() {
		Debug.Log ("UNITY :: applicationWillResignActive "); 
	}

	public void applicationDidReceiveMemoryWarning() {
		Debug.Log ("UNITY :: applicationDidReceiveMemoryWarning "); 
	}

	public void applicationWillTerminate() {
		Debug.Log("UNITY :: applicationWillTerminate ");
	}

	public void applicationWillEnterForeground() {
		Debug.Log("UNITY :: applicationWillEnterForeground ");
	}
	
	public void applicationDidEnterBackground() {
		Debug.Log("UNITY :: applicationDidEnterBackground ");
		if (Application.loadedLevelName == "Cube_prototype") {
			if (!startGame.multiPlayer) {
				Timmer.pause_popup = true;
				cupcollider.ispause = true;
				Timmer.SharedInstance.Pausefunction ();
				Debug.Log ("pause=" + cupcollider.ispause);
			}
		}
	}
	
	void OnApplicationPause(bool pauseStatus) {
		// Only the move into pause is handled; resuming (pauseStatus false) does nothing here.
		if (pauseStatus) {
			applicationDidEnterBackground();
		}
	}
	
	void OnApplicationFocus(bool pauseStatus) {
		if (pauseStatus) {
			applicationWillEnterForeground();
		}
	}

	void OnApplicationQuit() {
		// Flushes stored preferences before the app exits.
		PlayerPrefs.Save ();
	}
}
