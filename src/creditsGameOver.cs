/*
 * Shows this object's renderer when showCredits is called; nothing here hides it again.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityScript.Lang;
using Boo.Lang.Runtime;


[Serializable]

public class creditsGameOver : MonoBehaviour {
	
	public virtual void  showCredits (){
		GetComponent<Renderer>().enabled = true;
	}
	public   void Main(){}
}
