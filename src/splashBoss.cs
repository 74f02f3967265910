/*
 * Turns on this object's particle emitter when something tagged bossWorm enters its trigger.
 */
using UnityEngine;

public class splashBoss : MonoBehaviour {

	void OnTriggerEnter(Collider other) 
	{
		if(other.gameObject.tag == "bossWorm")
			
			GetComponent<ParticleEmitter>().enabled = true;
	}
	
}
