using System;
using UnityEngine;

[Serializable]
public class eyeballLook : MonoBehaviour
{
	public Transform playerObject;
	public virtual void  Start()
	{
		playerObject = GameObject.FindWithTag("Player").transform;
	}
	public virtual void  Update()
	{
		// Faces the Player found at Start every frame.
		transform.LookAt(playerObject);
	}
}
