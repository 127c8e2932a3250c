using UnityEngine;

public class gui : MonoBehaviour
{
    public string str;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    //Positioning and design of the button
    void OnGUI()
    {
        if (GUI.Button(new Rect(100, 100, 100, 100), "Banner"))
        {
            str ="tester";
            Debug.Log("Btn Click");
        }
        if (GUI.Button(new Rect(100, 300, 100, 100), "ShowBanner"))
        {
            str = "";
        }

        GUI.Label(new Rect(400, 100, 100, 100), "" + str);

    }
}
