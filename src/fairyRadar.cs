/*
 * On each trigger entry, the fairy cross-fades to "afraid" and this object's sound starts for
 * Enemy-tagged objects; anything else switches it to "idle".
 */
using System;
using UnityEngine;

[Serializable]
public class fairyRadar : MonoBehaviour
{
	public GameObject animatedFairy;
	public virtual void  OnTriggerEnter( Collider other)
	{
		if (other.gameObject.tag == "Enemy")
		{
			animatedFairy.GetComponent<Animation>().CrossFade("afraid");
			if (!this.GetComponent<AudioSource>().isPlaying)
				this.GetComponent<AudioSource>().Play();
		}
		else
		{
			animatedFairy.GetComponent<Animation>().CrossFade("idle");
		}
	}
}
