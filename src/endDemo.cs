/*
 * Ends the demo: when a giantWeapon enters this trigger, the beContinued renderer is shown after a
 * delay, and scene 0 loads three seconds later.
 */
using System.Collections;
using System;
using UnityEngine;
[Serializable]
public class endDemo : MonoBehaviour
{
	[NonSerialized]
	public static bool gameOver;

	public bool doneOnce;

	public GameObject beContinued;

	/// <summary>
	/// Seconds waited before the renderer appears, so with 10, scene 0 loads 13 seconds after the
	/// hit.
	/// </summary>
	public int timeTillMaceHits = 10;

	public virtual void Start()
	{
		doneOnce = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// The sound plays on every trigger entry, whatever the tag.
		GetComponent<AudioSource>().Play();
		if (other.gameObject.tag == "giantWeapon") StartCoroutine(toBeContinued());
	}

	public virtual IEnumerator toBeContinued()
	{
		if (!doneOnce)
		{
			yield return new WaitForSeconds(timeTillMaceHits);
			beContinued.GetComponent<Renderer>().enabled = true;
			yield return new WaitForSeconds(3);
			Application.LoadLevel(0);
			doneOnce = true;
		}
	}

	public virtual void Main()
	{
	}
}
