using UnityEngine;

public class Fade : MonoBehaviour {

	public Texture2D fadeTexture;
	private float fadeSpeed = 0.2f;
	private int drawDepth= -1000;
	private float alpha = 1.0f;
	private int fadeDir = -1;

	void OnGUI()
	{
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		//force alpha value to stay between 0-1 and not go outside this range
		alpha = Mathf.Clamp01(alpha);
		
		GUI.color = new Color(1f,1f,1f,alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), fadeTexture);
	}
}
