/*
 * Hitting a Glass_outerCollider object retunes the shared SmoothFollow camera settings and briefly
 * turns this object's collider into a trigger.
 */
using UnityEngine;
using System.Collections;

public class cube_collider : MonoBehaviour {
	
	public GameObject fireball;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision collision){

		if (collision.gameObject.tag == "Glass_outerCollider"){

			SmoothFollow.rotationDamping = 2;
			SmoothFollow.height = 10.0f;
			SmoothFollow.distance = 5.0f;

			// As a trigger, the collider stops blocking, so the object passes through for the 0.5
			// second wait.
			transform.collider.isTrigger = true;
			StartCoroutine(WaitAndPrint(0.5f));
		}
	}

	IEnumerator WaitAndPrint(float waitTime) {
        yield return new WaitForSeconds(waitTime);
 
        // Restores solid collisions once the wait ends.
        transform.collider.isTrigger = false;
    }

}
