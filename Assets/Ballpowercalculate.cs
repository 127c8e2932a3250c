/*
 * Each frame, copies this object's local z and world y into statics that other scripts read.
 */
using UnityEngine;

public class Ballpowercalculate : MonoBehaviour {
	public static float powvalz;
	public static float powz;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		powvalz = transform.localPosition.z;
		powz=transform.position.y;
	}
}
