/*
 * Each frame moves toward target at speed units per second without overshooting, and copies
 * target's rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class followPointLerp : MonoBehaviour
{
	public Transform target;
	public float speed;
	public virtual void  Update()
	{
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, target.position, step);
		transform.rotation= target.rotation;
	}
}
