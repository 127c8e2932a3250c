// Stand-in for the store-bought SwipeControl script: a drag inside its mouse rect moves
// currentValue by one for each partWidth dragged (left is forward), between 0 and maxValue;
// smoothValue eases towards it.
using UnityEngine;

public class SwipeControl : MonoBehaviour
{
	public bool skipAutoSetup;
	public bool clickEdgeToSwitch;
	public int maxValue;
	public int currentValue;
	public int startValue;
	public float partWidth;
	public float smoothValue;
	Rect mouseRect;
	bool dragging;
	float pressX;
	int pressValue;

	public void SetMouseRect (Rect rect)
	{
		mouseRect = rect;
	}

	public void Setup ()
	{
		currentValue = startValue;
		smoothValue = currentValue;
	}

	void Update ()
	{
		Vector3 mouse = Input.mousePosition;
		if (Input.GetMouseButtonDown(0) && mouseRect.Contains(mouse)) {
			dragging = true;
			pressX = mouse.x;
			pressValue = currentValue;
		}
		if (dragging && Input.GetMouseButton(0))
			currentValue = Mathf.Clamp(pressValue + Mathf.RoundToInt((pressX - mouse.x) / partWidth), 0, maxValue);
		if (Input.GetMouseButtonUp(0))
			dragging = false;
		smoothValue = Mathf.Lerp(smoothValue, currentValue, Time.deltaTime * 10);
	}
}
