/*
 * Once at Start, sets the normalized playback speed of the idleMage animation state to idleSpeed.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]

public class animationSpeed : MonoBehaviour { 
	public  float idleSpeed  = 0.5f;
	
	public virtual void  Start (){
		GetComponent<Animation>()["idleMage"].normalizedSpeed = idleSpeed;
	}

	public   void Main(){}
}
