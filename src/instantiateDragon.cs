/*
 * After timeBeforeAppear seconds (35 by default), spawns one copy of dragonPrefab at this object's
 * position and rotation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class instantiateDragon : MonoBehaviour
{
	public GameObject dragonPrefab;
	public float timeBeforeAppear;
	public instantiateDragon()
	{
		this.timeBeforeAppear = 35;
	}

	public virtual IEnumerator  Start()
	{
		yield return new WaitForSeconds(timeBeforeAppear);
		UnityEngine.Object.Instantiate(dragonPrefab, transform.position, transform.rotation);
	}
}
