using System;
using UnityEngine;

[Serializable]
public partial class Float : MonoBehaviour 
{
    
    public Float()
    {
    	height = 0.6f;
    	speed = 5;
    }

    public virtual void Start()
    {
    	Phase = Random.value;
    	originalPosition = this.transform.position.y;
    	return;
    }
    
    public virtual void Update()
    {
    	this.transform.position = new Vector3(this.transform.position.x, originalPosition + Mathf.Sin((Time.time + Phase) * speed) * height/5, this.transform.position.z);
    	return;
    }
    
    public virtual void Main()
    {
    	return;
    }
    
}
