/*
 * Keeps one instance alive across scene loads, destroys later duplicates, and shares its transform
 * through the static Btntransform.
 */
using UnityEngine;

public class BTNMySound : MonoBehaviour {

	public static Transform Btntransform;
	public static BTNMySound current;
	// Use this for initialization
	void Start () {
		if (current!=null && current!=this) {
			Destroy(this.gameObject);	
		}
		else
		{
				DontDestroyOnLoad (this.gameObject);
				current = this;
			Btntransform=transform;
		}
	}
	
}
