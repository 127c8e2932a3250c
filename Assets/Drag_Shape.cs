/*
 * Lets the player drag this object with the mouse or primary touch, keeping the grab offset so the
 * object does not jump to the pointer. While dragging inside an allowed screen band, a
 * LineRenderer on Ball_holder is shown, and releasing hides it. Dragging is ignored while
 * BallFireScript.isBallDestroy is set.
 */
using UnityEngine;

public class Drag_Shape : MonoBehaviour 
{
	private Vector3 screenSpace; 
	private Vector3 offSet;

	public GameObject dragsound;
	public AudioSource DragAudio;
	public GameObject Ball_holder;
	private GameObject focus_obj;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{	
			screenSpace = Camera.main.WorldToScreenPoint(transform.position);
			// The offset is taken at press time using the object's own screen depth, so later
			// moves keep the same relative position under the pointer.
			offSet = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z));
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			focus_obj = null;
			Ball_holder.GetComponent<LineRenderer> ().enabled =  false;
		}
		if(Input.GetMouseButton(0) && !BallFireScript.isBallDestroy)
		{
			// Because 275 is above 70, this reduces to y above 275, and such positions do nothing;
			// only the band tested below moves the object.
			if(Input.mousePosition.y > 275.0f && Input.mousePosition.y > 70.0f)
			{
			}	
			
			else if(Input.mousePosition.x < (Screen.width - 20)  && Input.mousePosition.y < (Screen.height - 250) && Input.mousePosition.x > 25 && Input.mousePosition.y > 15)
			{
				Ball_holder.GetComponent<LineRenderer> ().enabled =  true; 
				// Reusing screenSpace.z from the press keeps the object at the same camera depth
				// throughout the drag.
				Vector3 newPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z);
				transform.position = Camera.main.ScreenToWorldPoint(newPosition) + offSet;
			}
		}
	}

}
