/*
 * Hides this object's renderer on start and shows it again three seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class hideThenShow : MonoBehaviour
{
	public virtual IEnumerator  Start()
	{
		this.GetComponent<Renderer>().enabled = false;
		yield return new WaitForSeconds(3);
		this.GetComponent<Renderer>().enabled = true;
	}
}
