/*
 * One second after Start, begins moving each frame toward target at speed units per second while
 * facing playerCameraTarget.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class followPointYRotate : MonoBehaviour
{
	public Transform target;
	public Transform playerCameraTarget;
	bool endShowPlayerFairy;
	public float speed;
	public virtual IEnumerator  Start()
	{
		yield return new WaitForSeconds(1.0f);
		// Until this flag is set, Update leaves the transform untouched.
		endShowPlayerFairy = true;
	}
	public virtual void  Update()
	{
		if (endShowPlayerFairy)
		{
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position, target.position, step);
			transform.LookAt(playerCameraTarget);
		}
	}
}
