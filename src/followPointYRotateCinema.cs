/*
 * Any trigger entry plays this object's sound, then loads build index 1 five seconds later; the
 * transform and speed fields are never read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class followPointYRotateCinema : MonoBehaviour
{
	public Transform target;
	public Transform playerCameraTarget;
	public float speed;
	public virtual IEnumerator  OnTriggerEnter()
	{
		// Each further entry starts another independent sound-and-load sequence.
		this.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(5);
		Application.LoadLevel(1);
	}
}
