/*
 * Each frame points the object's forward axis at target, tilting as well as turning.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityScript.Lang;
using Boo.Lang.Runtime;


[Serializable]

public class billboardSimple : MonoBehaviour {
	public  Transform target;
	
	public virtual void  Update (){
		transform.LookAt(target);
	}
	public   void Main(){}
}
