/*
 * Hides this object's renderer as soon as the component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class hideOnRun : MonoBehaviour
{
	public virtual void  Start()
	{
		this.GetComponent<Renderer>().enabled = false;
	}
}
