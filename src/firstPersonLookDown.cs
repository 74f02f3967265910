/*
 * Exposes a vrCamParent Transform field; the Update body is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class firstPersonLookDown : MonoBehaviour
{
	public Transform vrCamParent;
	public virtual void  Update()
	{
	}
}
