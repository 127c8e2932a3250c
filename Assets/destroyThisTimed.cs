/*
 * Destroys its game object destroyTime seconds after start, but only when autoDestroy is set.
 */
using UnityEngine;
using System;

[Serializable]
public class destroyThisTimed : MonoBehaviour
{
	public float destroyTime = 5f;
	public bool autoDestroy = true;

	public void Start()
	{
		if (autoDestroy)
			Destroy(gameObject, destroyTime);
	}

	public void Update()
	{
	}

	public void Main()
	{
	}
}
