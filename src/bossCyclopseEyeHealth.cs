/*
 * Marks the boss eye as hit when a projectileFire trigger enters, but only while
 * enemyGiantBoss.areWeThereYet is true and towerHealth.towerDestroyed is false. A hit sets the
 * shared flag, shows the fire object and plays the sound.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]

public class bossCyclopseEyeHealth : MonoBehaviour {
	/// <summary>
	/// Static, so all instances share one flag, and each instance's Start clears it.
	/// </summary>
	[NonSerialized]public static bool myEyeIsHit;
	public  GameObject firePrefab;
	
	public virtual void  Start (){
		myEyeIsHit = false;
        firePrefab.SetActive(false);
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if(other.gameObject.tag == "projectileFire" && enemyGiantBoss.areWeThereYet == true && towerHealth.towerDestroyed == false){
			myEyeIsHit = true;
	    	firePrefab.SetActive(true);
			GetComponent<AudioSource>().Play();  			
		}
	}
	public   void Main(){}

}
