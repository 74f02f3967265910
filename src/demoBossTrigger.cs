/*
 * Start and Update have empty bodies, so attaching this component changes nothing.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityScript.Lang;
using Boo.Lang.Runtime;


[Serializable]

public class demoBossTrigger : MonoBehaviour {
	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
		
	}
	public   void Main(){}
}
