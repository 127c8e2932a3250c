// Stand-in for the SmoothFollow camera script: each frame after the others it puts the camera
// distance behind (towards +z, where the player stands) and height above its target.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public static float distance = 10f;
	public static float height = 5f;
	public static float rotationDamping = 3f;
	public Transform target;

	void LateUpdate ()
	{
		if (target)
			transform.position = target.position + new Vector3(0, height, distance);
	}
}
