using System;
using UnityEngine;

[Serializable]
public class eyeballLook : MonoBehaviour
{
	public Transform playerObject;
	public virtual void  Start()
	{
		Transform player = GameObject.FindWithTag("Player").transform;
	}
	public virtual void  Update()
	{
		// Faces playerObject every frame, so that field must be assigned in the inspector.
		transform.LookAt(playerObject);
	}
}
