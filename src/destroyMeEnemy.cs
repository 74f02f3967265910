/*
 * Enemy body on a timer: it is destroyed some seconds after start, and collisions spawn
 * explosions, freezing it on player contact or letting it fall and removing it on fire.
 */
using System;
using UnityEngine;
[Serializable]
public class destroyMeEnemy : MonoBehaviour
{
	public GameObject bigExplosion;

	public float destroyAftScnds = 10f;

	public Rigidbody thisObject;

	public virtual void Start()
	{
		// Scheduled once at start, so with the default of 10 the object is gone ten seconds after
		// spawning even if never hit.
		Destroy(this.gameObject, destroyAftScnds);
	}

	public virtual System.Collections.IEnumerator OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			Instantiate(bigExplosion, this.transform.position, this.transform.rotation);
			thisObject.isKinematic = true;
		}
		if (collision.gameObject.tag == "projectileFire")
		{
			Instantiate(bigExplosion, this.transform.position, this.transform.rotation);
			thisObject.useGravity = true;
			// Whichever ends first, this four-second delay or the start timer, removes the object.
			yield return new WaitForSeconds(4);
			Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
