/*
 * Declares a texture field and empty Start and Update callbacks.
 */
using UnityEngine;

public class QR : MonoBehaviour {

	Texture2D aTexture;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
