/*
 * Bobs the object up and down around its starting height on a sine wave; Start stores that height
 * and a random phase, which Update reads every frame.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public partial class Float : MonoBehaviour 
{
    public float height;
    public float speed;
    public float Phase;
    public float originalPosition;
    
    public Float()
    {
    	height = 0.6f;
    	speed = 5;
    }

    public virtual void Start()
    {
    	// A random time offset of 0 to 1 second keeps several floating objects out of step.
    	Phase = Random.value;
    	originalPosition = this.transform.position.y;
    	return;
    }
    
    public virtual void Update()
    {
    	// The swing is height/5, so the default 0.6 moves ±0.12 units, and speed 5 gives a period
    	// of about 1.26 seconds.
    	this.transform.position = new Vector3(this.transform.position.x, originalPosition + Mathf.Sin((Time.time + Phase) * speed) * height/5, this.transform.position.z);
    	return;
    }
    
    public virtual void Main()
    {
    	return;
    }
    
}
