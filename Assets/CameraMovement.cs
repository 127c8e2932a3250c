/*
 * Once the main camera's animation stops, records its position and rotation in a new GameObject's
 * transform; the null check makes this happen only once.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{
	public static Transform CameraOriginalPosition = null;


	void Update()
	{
		if (
			!Camera.mainCamera.animation.isPlaying &&
			CameraOriginalPosition == null
			)
		{
			CameraOriginalPosition = new GameObject().transform;
			CameraOriginalPosition.position = Camera.main.transform.position;
			CameraOriginalPosition.eulerAngles = Camera.main.transform.eulerAngles;
		}
	}
}
