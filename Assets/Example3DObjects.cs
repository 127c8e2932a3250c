/*
 * Lays the obj transforms out along X between minXPos and maxXPos and slides them with a shared
 * SwipeControl's smoothed value. Start configures the swipe control once, creating it on this
 * object if the static field is empty. Update then repositions every object each frame from
 * swipeCtrl.smoothValue.
 */
using UnityEngine;

public class Example3DObjects : MonoBehaviour {
public static SwipeControl swipeCtrl;

/// <summary>
/// Start reads obj[0], so the array must not be empty; with one entry maxValue becomes 0 and Start
/// divides by it.
/// </summary>
public Transform[] obj = new Transform[0];
public GUIStyle leftArrow;
public GUIStyle rightArrow;
public GUIStyle backArrow;
public float minXPos;
public float maxXPos = 115;
private float xDist;
private float xDistFactor;
private float swipeSmoothFactor = 1;

private float rememberYPos;
public int  TempX;
public int TempY;
	// Use this for initialization
	void Start () {
		xDist = maxXPos - minXPos;
		xDistFactor = 1f / xDist;
		
		leftArrow.normal.background        = Resources.Load("final png 1024x768/level icons/arrow_L_1") as Texture2D;
		leftArrow.active.background        = Resources.Load("final png 1024x768/level icons/arrow_R_2") as Texture2D;
		rightArrow.normal.background        = Resources.Load("final png 1024x768/level icons/arrow_R_1") as Texture2D;
		rightArrow.active.background        = Resources.Load("final png 1024x768/level icons/arrow_L_2") as Texture2D;

		
		if(!swipeCtrl )
			swipeCtrl = gameObject.AddComponent<SwipeControl>();
		
		swipeCtrl.skipAutoSetup = true;
		swipeCtrl.clickEdgeToSwitch = false;
		swipeCtrl.SetMouseRect(new Rect(0,0,Screen.width,Screen.height));
		swipeCtrl.maxValue = obj.Length-1;
		swipeCtrl.currentValue = swipeCtrl.maxValue;
		swipeCtrl.startValue = Mathf.RoundToInt(swipeCtrl.maxValue * 0.5f);
		
		// Splits the screen width across the swipe steps; for example, five objects on a 1024-wide
		// screen give maxValue 4 and 256 per step.
		swipeCtrl.partWidth = Screen.width / swipeCtrl.maxValue;
		swipeCtrl.Setup();
		
		// This is the fraction of the X range covered by one swipe step.
		swipeSmoothFactor = 1f / swipeCtrl.maxValue;
		
		rememberYPos = obj[0].position.y;
		
	}
	
	// Update is called once per frame
	void Update () {
		for (int i = 0; i < obj.Length; i++)
		{
			// Example with minXPos 0, maxXPos 115 and five objects: spacing is 115 × 0.25 = 28.75,
			// so object i sits at 28.75·i − 28.75·smoothValue. A smoothValue of 2 puts object 2 at
			// minXPos. Y and Z are kept.
			obj[i].transform.position = new Vector3(minXPos + (i * (xDist * swipeSmoothFactor)) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist, obj[i].transform.position.y, obj[i].transform.position.z);
			
		}
		
		
	}

	void OnGUI()
	{
	}
	}
