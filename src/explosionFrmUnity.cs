/*
 * When the object starts, it pushes each rigidbody within radius of its position outward once,
 * using power as the force; the final 3.0 adds upward lift.
 */
using System;
using UnityEngine;

[Serializable]
public class explosionFrmUnity : MonoBehaviour
{
	public float radius;
	public float power;
	public explosionFrmUnity()
	{
		this.radius = 5.0f;
		this.power = 10.0f;
	}
	public virtual void  Start()
	{
		Vector3 explosionPos = transform.position;
		Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
		for (int i = 0; i < colliders.Length; i++)
		{
			// A collider whose own object lacks a Rigidbody is skipped, and an object with several
			// colliders in range is pushed once per collider.
			Rigidbody rb = colliders[i].GetComponent<Rigidbody>();
			if (rb != null)
				rb.AddExplosionForce(power, explosionPos, radius, 3.0f);
		}
	}
}
