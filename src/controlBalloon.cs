/*
 * While the left mouse button is held, pushes the rigidbody up on each physics step and keeps the
 * flame particles and sound running. Releasing the button stops both.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityScript.Lang;
using Boo.Lang.Runtime;


[Serializable]

public class controlBalloon : MonoBehaviour { 
	public  float thrust  = 5;
	public  ParticleEmitter flameThrustParticle;
	
	public virtual void  FixedUpdate (){
		if(Input.GetMouseButton(0)){
			GetComponent<Rigidbody>().AddForce(0,5,0 * thrust);
				}
		else	
			flameThrustParticle.emit = false;
	}
	
	public virtual void  Update (){
		if(Input.GetMouseButton(0)){
			if(flameThrustParticle)
				flameThrustParticle.emit = true;
			// The sound is restarted only when it isn't playing, so holding the button doesn't
			// restart it every frame.
			if(GetComponent<AudioSource>().isPlaying == false)
				GetComponent<AudioSource>().Play(); 
		}
		// True only on the frame of release, so the sound stops once.
		if(Input.GetMouseButtonUp(0)){
				flameThrustParticle.emit = false;
				GetComponent<AudioSource>().Stop();  
		}
	}
	public   void Main(){}
}
