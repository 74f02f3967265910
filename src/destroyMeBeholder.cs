/*
 * Reacts to collisions as a Unity coroutine: a hit by the player or by fire spawns a bigExplosion
 * copy, then either freezes the body or lets it fall and removes it.
 */
using System;
using UnityEngine;
[Serializable]
public class destroyMeBeholder : MonoBehaviour
{
	public GameObject bigExplosion;

	public Rigidbody thisObject;

	public virtual System.Collections.IEnumerator OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			Instantiate(bigExplosion, this.transform.position, this.transform.rotation);
			thisObject.isKinematic = true;
			yield return new WaitForSeconds(3);
		}
		// After a Player hit, the coroutine waits above and then fails this tag test, so only fire
		// destroys the object.
		if (collision.gameObject.tag == "projectileFire")
		{
			Instantiate(bigExplosion, this.transform.position, this.transform.rotation);
			thisObject.useGravity = true;
			yield return new WaitForSeconds(3);
			Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
