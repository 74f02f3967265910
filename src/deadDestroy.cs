/*
 * Start runs as a coroutine that waits two seconds and then destroys this game object.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
using Boo.Lang.Runtime;


[Serializable]

public class deadDestroy : MonoBehaviour {
	
	public virtual System.Collections.IEnumerator  Start (){
		yield return new WaitForSeconds(2);
		Destroy(gameObject);
	}
	public   void Main(){}
}
