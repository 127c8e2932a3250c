/*
 * Controls a fired ball: it spawns a shadow, reacts to trigger contacts and later resets the
 * scene. Entering a glass's outer trigger stops the ball, scores the shot and makes Update glide
 * the ball toward that glass's base collider. Ground, tabletop and camera-trigger contacts start a
 * delayed coroutine. The coroutine detaches the follow camera, restores its saved pose, moves
 * Main_cube back, destroys the ball and shadow by clone name, and clears static flags shared with
 * BallFireScript and ScoreCalculate. LateUpdate keeps the shadow under the ball.
 */
using UnityEngine;
using System.Collections;

public class fireBallScript : MonoBehaviour
{
    Transform player;
    Transform mainCamera;
    public Vector3 shadowPosition = Vector3.zero;
    public GameObject ballShadow;
    public static bool ballinstantiate;
    public static bool iscollidetoTable;

    public bool moveToward;
    public Vector3 targetposition;
    public int bounce_count;
    void Start()
    {
        // Load In Ball Shadow
        GameObject shadowPrefab = Resources.Load("ballshadow") as GameObject;
        // The copy is named "ballshadow(Clone)", which is the name the reset coroutines look up
        // when destroying it.
        ballShadow = Instantiate(shadowPrefab) as GameObject;

        mainCamera = Camera.main.transform;

        moveToward = false;
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Glass_outerCollider")
        {
            moveToward = true;

            // The target is the base collider under the same parent as the outer trigger, so the
            // ball settles into the glass it entered.
            targetposition = other.gameObject.transform.parent.FindChild("Glass_baseCollider").position;

            // Clearing the velocity removes the launch motion before Update starts moving the ball
            // by hand.
            this.rigidbody.velocity = Vector3.zero;
            ScoreCalculate.SharedInstance.CalculateScore();
        }

        if (other.transform.tag == "Table_collider")
        {
            // Update stores ID_1 in PlayerPrefs when this mark coincides with
            // cupcollider.collision_detected.
            bounce_count = 1;
            iscollidetoTable = true;

        }
        if (other.collider.tag == "BG")
        {
        }

        if (other.collider.tag == "BGGround")
        {
            StartCoroutine(table(0.2f));
        }
        if (other.gameObject.name == "Box01")
        {
            cupcollider.consecutive_balls = 0;
        }
        // Camera-trigger contact waits 3 s before resetting, and Tabletop waits 2 s but only when
        // the camera branch did not match; BGGround waits 0.2 s.
        if (other.transform.tag == "cameraCollider")
        {
            cupcollider.consecutive_balls = 0;
            cupcollider.collision_detected = false;
            StartCoroutine(WaitAndPrint(3.0f));
        }
        else if (other.transform.name == "Tabletop")
        {
            StartCoroutine(table(2f));
        }
    }
    IEnumerator WaitAndPrint(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        mainCamera = Camera.main.transform;

        mainCamera.GetComponent<SmoothFollow>().target = null;

        mainCamera.transform.position = CameraMovement.CameraOriginalPosition.position;
        mainCamera.transform.eulerAngles = CameraMovement.CameraOriginalPosition.eulerAngles;
        GameObject.Find("Main_cube").transform.position = new Vector3(0, 1.571453f, -3.901618f);

        iscollidetoTable = false;
        Destroy(GameObject.Find("Sphere_fireball(Clone)"));

        Destroy(GameObject.Find("ballshadow(Clone)"));

        BallFireScript.isBallDestroy = false;
        iscollidetoTable = false;
        ScoreCalculate.onlyonce = false;
        ScoreCalculate.isScoreAdded = false;

        // Each completed reset lowers BallFireScript.dest_check by one.
        BallFireScript.dest_check--;


    }
    IEnumerator table(float wait)
    {
        yield return new WaitForSeconds(wait);

        mainCamera = Camera.main.transform;

        mainCamera.GetComponent<SmoothFollow>().target = null;

        mainCamera.transform.position = CameraMovement.CameraOriginalPosition.position;
        mainCamera.transform.eulerAngles = CameraMovement.CameraOriginalPosition.eulerAngles;
        GameObject.Find("Main_cube").transform.position = new Vector3(0, 1.571453f, -3.901618f);

        iscollidetoTable = false;
        Destroy(GameObject.Find("Sphere_fireball(Clone)"));

        Destroy(GameObject.Find("ballshadow(Clone)"));

        BallFireScript.isBallDestroy = false;
        iscollidetoTable = false;
        ScoreCalculate.onlyonce = false;
        ScoreCalculate.isScoreAdded = false;

        BallFireScript.dest_check--;

    }
    void Update()
    {
        if(bounce_count == 1 && cupcollider.collision_detected)
        {
            PlayerPrefs.SetInt("ID_1", 1);
        }
        if (moveToward == true)
        {
            // The step is 10 units per second, about 0.167 per frame at 60 fps, and MoveTowards
            // never passes the target.
            this.gameObject.transform.position = Vector3.MoveTowards(transform.position, targetposition, Time.deltaTime * 10.0f);
        }

        // While ball_state is 1, the camera is pinned to its saved pose every frame.
        if (cupcollider.ball_state == 1)
        {
            mainCamera = Camera.main.transform;

            mainCamera.GetComponent<SmoothFollow>().target = null;

            mainCamera.transform.position = CameraMovement.CameraOriginalPosition.position;
            mainCamera.transform.eulerAngles = CameraMovement.CameraOriginalPosition.eulerAngles;
        }

    }
    void LateUpdate()
    {
        shadowPosition.x = transform.position.x;
        // The shadow keeps its own height, so a ball at (1, 3, 2) over a shadow at y 0.1 puts the
        // shadow at (1, 0.1, 2).
        shadowPosition.y = ballShadow.transform.position.y;
        shadowPosition.z = transform.position.z;
        ballShadow.transform.position = shadowPosition;
    }
}
