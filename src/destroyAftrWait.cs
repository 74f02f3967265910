/*
 * Destroys its game object waitBeforeDestroy seconds after Start, reading the value when the
 * coroutine reaches the wait.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
using Boo.Lang.Runtime;


[Serializable]

public class destroyAftrWait : MonoBehaviour {
	public  float waitBeforeDestroy  = 3;
	// Use this for initialization
	public virtual System.Collections.IEnumerator  Start (){
		yield return new WaitForSeconds(waitBeforeDestroy);
		Destroy(gameObject);
	}
	public   void Main(){}
}
