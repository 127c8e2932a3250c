/*
 * Shows a fixed image popup for 1.5 seconds, then destroys its own GameObject. It is drawn in a
 * 640x960 virtual layout scaled to the real screen.
 */
using UnityEngine;
using System.Collections;

public class EnableNetworkPopup : MonoBehaviour {

	Texture2D PopupBg;
	// Use this for initialization
	void Start () {
		PopupBg = Resources.Load("PNG NEW BEER/480_800/Main_menu_01/check network") as Texture2D ;
		StartCoroutine(destroyPopup()); 
	}

	void OnGUI()
	{
		// Scales the virtual 640x960 coordinates to the screen; on a 320x480 screen the 543x155
		// rect becomes about 271x77.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, 
		                           new Vector3 (Screen.width / 640f, Screen.height / 960f, 1));
		
		//bg
		GUI.depth = -1;
		GUI.DrawTexture(new Rect(48, 402, 543, 155),PopupBg);
	}

	IEnumerator destroyPopup()
	{

	
		yield return new WaitForSeconds (1.5f);

		Destroy (gameObject);


	}

}
