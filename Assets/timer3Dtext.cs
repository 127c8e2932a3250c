/*
 * Copies Timmer.text into this object's TextMesh on every GUI pass; in arcade mode the text still
 * updates but its renderer is disabled.
 */
using UnityEngine;

public class timer3Dtext : MonoBehaviour
{

	// Use this for initialization
	void Start () {
	
		animation.Play ();
	}
	
	void OnGUI()
	{
		if(startGame.arcade_mode)
		{
			this.gameObject.GetComponent<TextMesh>().text=Timmer.text;
			this.gameObject.GetComponent<TextMesh>().renderer.enabled=false;
		}
		else
			this.gameObject.GetComponent<TextMesh>().text=Timmer.text;
	}
}
