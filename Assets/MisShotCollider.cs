/*
 * Resets the shared combo shot counter to zero whenever a spawned fireball clone enters this
 * trigger.
 */
using UnityEngine;

public class MisShotCollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
    {      
        if (other.gameObject.name == "Sphere_fireball(Clone)")
        {
			ScoreCalculate.comboShotCounter = 0;
        }
    }
}
