/*
 * Turns a drag into a throw. Each frame, Update maps the drag depth from
 * Ballpowercalculate.powvalz to a forward speed and the holder's x offset to a sideways speed. A
 * mouse ray that hits a collider arms the release, and mouse-up fires. OnRelease checks a
 * one-second rate, pause and single-shot gates, then spawns the ball, sets its velocity, counts
 * laps and hands the camera to it. A coroutine later repositions Main_cube. State is shared
 * through statics with cupcollider, Timmer, fireBallScript and SmoothFollow.
 */
using UnityEngine;
using System.Collections;

public class BallFireScript : MonoBehaviour {

public Transform FirePoint;
	public Transform ball;
	/// <summary>
	/// Minimum number of seconds between shots, compared against Time.timeSinceLevelLoad in
	/// OnRelease.
	/// </summary>
	private float firerate = 1f;
	public float fireBallForce;
	private float lastfired;
	private Transform Fireball;
	/// <summary>
	/// Set when a mouse ray hits a collider and cleared on mouse-up; static, so every instance
	/// shares it.
	/// </summary>
	public static bool canReleaseBall ;
	
	private GameObject Ball;
	
 
	public float val;
	public float gmval;
	
	public float gmvaly;
	public float gmvalz;
	
	public static int rendercheck;
	
	public Transform target;
	/// <summary>
	/// Shots fired since Start; OnRelease fires only while this is zero or less.
	/// </summary>
	public static int dest_check;
	
	public AudioSource DragAudio;

	public static bool isBallDestroy;

	public GameObject BallHolder;
	
	/// <summary>
	/// Lap number, starting at 1; it goes up each time ball_Counter reaches the next multiple of
	/// ten.
	/// </summary>
	public int _LapPointCounter=1;
	
	public GUIStyle lblacc;

	private bool onlyonce;
	private float yspeed;
	private float xspeed;

	public static float fireBallCharge=1f;
	public float force;

	/// <summary>
	/// Static throw total that Start does not reset, so it carries over across scene loads.
	/// </summary>
	public static int ball_Counter;

	
    void Start()
	{

		// Clears the shot gate and flags for a new round; statics would otherwise keep the
		// previous scene's values.
		dest_check=0;
		BallHolder.GetComponent<Drag_Shape> ().enabled = true;
		isBallDestroy = false;

		BallHolder.GetComponent<LineRenderer> ().enabled = false;

	}
	
	void Awake()
	{
		
		Ball = BallHolder;
	}
	
    void Update()
	{
	// Maps drag depth to forward speed in bands about 0.08 wide. For example, powvalz -0.5 lies
	// between -0.54 and -0.46 and gives -19.2. Deeper drags give a more negative, faster speed.
	// Anything above -0.303 gives zero, which blocks firing. A value that matches no band leaves
	// the previous force in place.
	gmvalz=Ballpowercalculate.powvalz;

		if (gmvalz <-0.305  && gmvalz> -0.38) {
						fireBallForce =-15;
				} else if (gmvalz < -0.38f && gmvalz > -0.46f) {
						fireBallForce =-17;
				} else if (gmvalz < -0.46f && gmvalz > -0.54f) {
						fireBallForce =-19.2f;
				} else if (gmvalz < -0.54f && gmvalz > -0.62f) {
						fireBallForce =-20.2f;
				} else if (gmvalz <-0.62f && gmvalz > -0.7f) {
						fireBallForce= -21f;  
				} else if (gmvalz < -0.7f && gmvalz > -0.78f) {
						fireBallForce = -22f; 
				} else if (gmvalz < -0.78f && gmvalz > -0.86f) {
						fireBallForce = -22.8f;
				} else if (gmvalz < -0.86f   && gmvalz > -0.92f) {
						fireBallForce = -23.5f;
				} else if (gmvalz < -0.92f  && gmvalz > -1.0f) {
						fireBallForce =-24f;
				} else if (gmvalz < -1.00f  && gmvalz > -1.08f) {
						fireBallForce = -24.8f;
				} else if (gmvalz < -1.08f && gmvalz > -1.16f) {
						fireBallForce = -25.2f;

				} else if (gmvalz < -1.16f && gmvalz > -1.24f) {
						fireBallForce = -26f;
				}else if (gmvalz>-0.303f) {
					fireBallForce=0;
				}

		
		

		
				// Maps the holder's x offset to a sideways speed; from about 0.9 upward, height y
				// also picks between a small and a large value. For example, x 0.42 gives 2.08,
				// and x 0.92 gives 4.2 when y is above 2 but 18.2 when it is below.
				gmval = BallHolder.transform.position.x;
				gmvaly=BallHolder.transform.position.y;
		if (gmval > 0 && gmval < 0.15f) {
						val = 0.3f;
				} else if (gmval > 0.15f && gmval < 0.2f) {
						val = 0.6f;
				} else if (gmval > 0.2f && gmval < 0.25f) {
						val = 0.95f;

				} else if (gmval > 0.25f && gmval < 0.3f) {
						val = 0.99f;
				} else if (gmval > 0.3f && gmval < 0.32f) {
						val = 1.1f;
				} else if (gmval > 0.32f && gmval < 0.34f) {
						val = 1.15f;

				} else if (gmval > 0.34f && gmval < 0.4f) {
						val = 1.35f;
				} else if (gmval > 0.4f && gmval < 0.45f) {
						val = 2.08f;
				} else if (gmval > 0.45f && gmval < 0.5f) {
						val = 1.68f;
				} else if (gmval > 0.5f && gmval < 0.55f) {
						val = 1.25f;
				} else if (gmval > 0.55f && gmval < 0.6f) {
						val = 2.05f;
				} else if (gmval > 0.6f && gmval < 0.7f) {
						val = 2.7f;
				} else if (gmval > 0.7f && gmval < 0.8f) {
						val = 3.2f;
				} else if (gmval > 0.8f && gmval < 0.9f) {
						val = 2.15f;
				} else if (gmval > 0.9f && gmval < 0.95f && gmvaly>2) {
						val = 4.2f;
				} else if (gmval > 0.9f && gmval < 0.95f && gmvaly<2) {
						val = 18.2f;
				} else if (gmval > 0.95f && gmval < 1.1f && gmvaly>2) {
						val = 4.4f;
				} else if (gmval > 0.95f && gmval < 1.1f && gmvaly<2 ) {
						val = 21.3f;
				} else if (gmval >1.1f && gmval < 1.3f && gmvaly >2.5f) {
						val = 4.6f;
				} else if (gmval >1.1f && gmval < 1.3f && gmvaly< 2.5f) {
						val = 20.5f;
				} else if (gmval >1.1f && gmval < 1.4f && gmvaly>2) {
						val = 3.3f;
				} else if (gmval >1.1f && gmval < 1.4f  && gmvaly <2) {
						val = 21.3f;
				} else if (gmval > 1.4f && gmval < 1.6f) {
						val = 22f;
				} else if (gmval > 1.6f && gmval < 1.8f) {
						val = 3.4f;
				} else if (gmval > 1.8f && gmval < 2.1f) {
						val = 18.5f;
				} else if (gmval > 2.1 && gmval < 2.3f) {
						val = 20f;
				} else if (gmval > 2.3f && gmval < 2.5f) {
						val = 32f;
				} else if (gmval > 2.5f && gmval < 2.8f) {
						val = 26f;
				} else if (gmval > 2.8f && gmval < 3f) {
						val = 40f;
				} else if (gmval > 3f && gmval < 3.2f) {
						val = 7.95f;
				} else if (gmval > 3.2f && gmval < 4f) {
						val = 18.5f;
				} else if (gmval > 4f && gmval < 4.5f) {
						val = 20f;
				} else if (gmval > 4.5f && gmval < 5f) {
						val = 24f;
				} else if (gmval > 5f && gmval < 6f) {
						val = 25f;
				}
				// A separate chain for negative offsets with its own values; for example, x -0.42
				// gives -1.45. At x exactly 0 neither chain matches, and val keeps its last value.
				if (gmval < 0 && gmval > -0.15f) {
						val = -0.3f;
				} else if (gmval < -0.15f && gmval > -0.2f) {
						val = -0.6f;
				} else if (gmval < -0.2f && gmval > -0.3f) {
						val = -0.8f;

				} else if (gmval < -0.3f && gmval > -0.35f) {
						val = -1.1f;
				} else if (gmval < -0.35f && gmval > -0.4f) {
						val = -1.25f;
				} else if (gmval < -0.4f && gmval > -0.45f) {
						val = -1.45f;
				} else if (gmval < -0.45f && gmval > -0.5f) {
						val = -2.08f;
				} else if (gmval < -0.5f && gmval > -0.55f) {
						val = -1.6f;
				} else if (gmval < -0.55f && gmval > -0.6f) {
						val = -2.2f;
				} else if (gmval < -0.6f && gmval > -0.65f) {
						val = -3f;
				} else if (gmval < -0.65f && gmval > -0.7f) {
						val = -3.2f;
				} else if (gmval < -0.7f && gmval > -0.75f) {
						val = -3.3f;
				} else if (gmval < -0.75f && gmval > -0.8f) {
						val = -1.9f;
				} else if (gmval < -0.8f && gmval > -0.9f) {
						val = -1.9f;
				} else if (gmval < -0.9f && gmval > -1.1f) {
						val = -4.1f;
				} else if (gmval < -1.1f && gmval > -1.4f) {
						val = -4.5f;
				} else if (gmval < -1.4f && gmval > -1.6f) {
						val = -21f;
				} else if (gmval < -1.6f && gmval > -1.8f) {
						val = -4.2f;
				} else if (gmval < -1.8f && gmval > -1.85f) {
						val = -5.5f;
				} else if (gmval < -1.85f && gmval > -2.1f) {
						val = -9.2f;
				} else if (gmval < -2.1 && gmval > -2.3f) {
						val = -24f;
				} else if (gmval < -2.3f && gmval > -2.5f) {
						val = -23f;
				} else if (gmval < -2.5f && gmval > -2.8f) {
						val = -26f;
				} else if (gmval < -2.8f && gmval > -3f) {
						val = -22f;
				} else if (gmval < -3f && gmval > -3.2f) {
						val = -25f;
				}
				
		
		// Arms the release once the mouse ray hits any collider within 50 units, and snaps the
		// holder back to its rest position.
		if (canReleaseBall == false) 
		{
			
			
			RaycastHit hit;
			if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 50f))
			{
				canReleaseBall = true;
				BallHolder.transform.localPosition=new Vector3(0,-0.163f,-0.303f);
				
			}
			
		}
		
		
		
		if (canReleaseBall == true)
		{
			// Mouse-up always disarms. A throw fires only below screen y 1000 and while
			// Time.deltaTime is nonzero, which is not the case while Time.timeScale is 0.
			if (Input.GetMouseButtonUp(0))
			{
				canReleaseBall = false;
				if (Input.mousePosition.y < 1000) {
						if (Time.deltaTime != 0) {
								OnRelease ();
						}
				}
			}
		}
	}
	
	void OnRelease()
	{

		// Reset on every release, even when the gates below stop the shot.
		cupcollider.ball_state = 0;

		if (FirePoint != null && ball != null && FirePoint != null)
		{

				// A shot needs more than a second since the last one, no ball instantiated per
				// fireBallScript, dest_check at or below zero, Timmer.pauseStop at zero and a
				// nonzero force.
				if (Time.timeSinceLevelLoad - lastfired > firerate) 
				{
						if (fireBallScript.ballinstantiate == false) {
								if (dest_check <= 0 && Timmer.pauseStop == 0) {
										// Restores normal time before the throw.
										Time.timeScale = 1f;
										if (fireBallForce != 0) {
												Fireball = Instantiate (ball, FirePoint.transform.position, FirePoint.transform.rotation) as Transform;
												ball_Counter++;
												// Example: with _LapPointCounter at 1, the tenth
												// throw makes ball_Counter 10 and moves to lap 2;
												// the next step comes at 20.
												if (ball_Counter>=_LapPointCounter*10)
												{
													_LapPointCounter++;
												}
												cupcollider.collision_detected=false;
												isBallDestroy = true;
												dest_check++;
												rendercheck = 1;
												// Resets the holder and hides the aim line;
												// resetposition then moves Main_cube after half a
												// second.
												BallHolder.transform.localPosition = new Vector3 (0, -0.163f, -0.303f);
												BallHolder.GetComponent<LineRenderer> ().enabled = false;
												StartCoroutine (resetposition (0.5f));
												Fireball.rigidbody.mass = 1f; 

												// Sets the follow camera to 10 units behind and 5
												// up, with no rotation damping, for the flight.
												SmoothFollow.rotationDamping = 0;
												SmoothFollow.height = 5f;
												SmoothFollow.distance = 10;
								
												fireBallScript.ballinstantiate = false;
												
												// Lets the ball respond to physics; a velocity set
												// on a kinematic body would not move it.
												Fireball.rigidbody.isKinematic = false;
													
												lastfired = Time.timeSinceLevelLoad;
										
												// Gravity is a global setting, so this makes it 40
												// downward for every body in the scene.
												Physics.gravity = new Vector3 (0, -40, 0);
										
														
												// Velocity combines the sideways val, a fixed upward
												// 32 and the depth-based forward force.
												Fireball.rigidbody.velocity = new Vector3 (val, 32, fireBallForce);

												Camera.main.GetComponent<SmoothFollow> ().target = Fireball;
								
											}}}}
		}
		// Cleared after every release; Update sets it again on the next frame from the drag depth.
		fireBallForce = 0;
	}
	
	/// <summary>
	/// Waits waitTime seconds, then moves the object named Main_cube to a fixed start position,
	/// found by name at that moment.
	/// </summary>
	IEnumerator resetposition(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		GameObject.Find ("Main_cube").transform.position = new Vector3 (0f, 1.571453f, -3.901618f);
	}
}
