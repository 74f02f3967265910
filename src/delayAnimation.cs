/*
 * Starts the default animation after a random delay, so copies of this object don't play in step.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
using Boo.Lang.Runtime;


[Serializable]

public class delayAnimation : MonoBehaviour {
	public virtual System.Collections.IEnumerator  Start (){
		// The 2.5f argument picks the float overload, giving a delay from 0 to 2.5 seconds.
		float startAftrThsTime = Random.Range(0,2.5f);
		yield return new WaitForSeconds(startAftrThsTime);
		//play animation.
		GetComponent<Animation>().Play();
	}
	public   void Main(){}
}
