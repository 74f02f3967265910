/*
 * Destroys the object four seconds after it starts. A collision with an object tagged bossGiant,
 * bossWorm or bossDragon destroys it at once, after spawning bigExplosion at its position and
 * rotation.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityScript.Lang;
using Boo.Lang.Runtime;


[Serializable]

public class destroyMe : MonoBehaviour {
	public  GameObject bigExplosion;
	public  GameObject smallExplosion;
	public  GameObject prtcleToUnprnt1;
	public  GameObject prtcleToUnprnt2;

	public virtual void  Start (){
		// The timed destroy is set up front, and an earlier boss hit removes the object before it
		// fires.
		Destroy(gameObject,4);
	}

	//attach a particle emitter with: one-shot; min:max emission to 80:120;
	public virtual void  OnCollisionEnter (Collision collision  ){
		if(collision.gameObject.tag == "bossGiant" || collision.gameObject.tag == "bossWorm" || collision.gameObject.tag == "bossDragon"){
			Instantiate(bigExplosion,transform.position,transform.rotation);
			Destroy(gameObject);
		}
	}
	public   void Main(){}
}
