/*
 * A hit from an object tagged projectileFire makes the renderer visible for about 1.3 seconds
 * (waits of 0.1, 0.4 and 0.8), then hides it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class forceFieldWizard : MonoBehaviour
{
	public virtual IEnumerator  OnCollisionEnter( Collision other)
	{
		// Overlapping hits each run their own sequence, so an earlier one can hide the renderer
		// while a later one is still timing.
		if (other.gameObject.tag == "projectileFire")
		{
			this.GetComponent<Renderer>().enabled = true;
			yield return new WaitForSeconds(0.1f);
			this.GetComponent<Renderer>().enabled = false;
			this.GetComponent<Renderer>().enabled = true;
			yield return new WaitForSeconds(0.4f);
			this.GetComponent<Renderer>().enabled = false;
			this.GetComponent<Renderer>().enabled = true;
			yield return new WaitForSeconds(0.8f);
			this.GetComponent<Renderer>().enabled = false;
		}
	}
}
