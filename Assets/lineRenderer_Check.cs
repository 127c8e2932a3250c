/*
 * Every frame except while Timmer.pauseStop is 1, draws a line from "dummy_fix_position" to this
 * object. It also publishes the angle between this object's position direction and the world x
 * axis.
 */
using UnityEngine;

public class lineRenderer_Check : MonoBehaviour
{

    private LineRenderer lineRenderer;
    public int lengthOfLineRenderer = 5;
    public GameObject temp,temp1;
    public static float angle;
    // Use this for initialization
    void Start()
    {
        lengthOfLineRenderer = 6; 
    }

    // Update is called once per frame
    void Update()
    {
        // Scaling by lengthOfLineRenderer leaves the angle unchanged; the result is in degrees
        // from 0 to 180.
        angle = Vector3.Angle(this.transform.position.normalized * lengthOfLineRenderer, new Vector3(1, 0, 0));
        if (Timmer.pauseStop == 1)
        {
        }
        else
        {

            lineRenderer = GetComponent<LineRenderer>();
            lineRenderer.SetPosition(0, GameObject.Find("dummy_fix_position").transform.position);
            lineRenderer.SetPosition(1, this.transform.position);

        }
    }
}
