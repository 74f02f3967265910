/*
 * While enemyBossWorm.attackable is true, a projectileFire trigger sets the shared wormHit flag
 * and broadcasts DamageWorm to wormParent and its children.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]

public class bossWormHeadHealth : MonoBehaviour {
	/// <summary>
	/// Nothing here ever clears this flag.
	/// </summary>
	[NonSerialized]public static bool wormHit;
	public  GameObject wormParent;
	
	public virtual void  Start (){
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if(enemyBossWorm.attackable)
			if(other.gameObject.tag == "projectileFire"){
				wormHit = true;
	    		wormParent.BroadcastMessage("DamageWorm");
			 
			}
	}
	public   void Main(){}
}
