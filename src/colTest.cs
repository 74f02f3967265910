/*
 * Whenever any collider enters this trigger, whatever its tag, plays the attached sound and prints
 * a marker line.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]

public class colTest : MonoBehaviour {
	
	public virtual void  OnTriggerEnter (Collider other  ){
		GetComponent<AudioSource>().Play();
		print("*********************************************************************");
	}

	public   void Main(){}
}
