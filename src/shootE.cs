/*
 * Fires rocket clones forward from this object on left-mouse release or the A button, and plays a
 * fire animation on the hand model. Update decides when a release should fire, and FireRocket
 * applies the cooldown before spawning a clone.
 */
using UnityEngine;
using System.Timers;

public class shootE : MonoBehaviour
{
	// These are setup as public so you can attach it onto a canon
	public Rigidbody rocket;
	public float speed = 10f;
	public bool isAudioHand;
	public bool isCastingMagic;
	
	public float fireRate = .5f;
	private float lastShot;
	
	public float animationSpeed = 4f;
	public float countSecondsFromStart;
	
	
	public GameObject animatedHands;
	public float chargeTime=0;
	public bool isCharging = false;
	
	void Update() 
	{
		
		// chargeTime grows in seconds only while isCharging is set, so 0.3 seconds of such frames
		// adds 0.3.
		if (isCharging == true)
		chargeTime += 1 * Time.deltaTime;
			
		
		if (Input.GetMouseButtonUp(0) || Input.GetButtonDown("Button A"))
		{
			
			// A release after half a second or more of charging fires nothing and leaves
			// chargeTime and isCharging unchanged.
			if (chargeTime >= 0.5)
					return;
				
			
			
		FireRocket();
			isCharging = false;
			chargeTime = 0;
		}
	}
	 
	public void FireRocket() 
	{ 
		
			
	// With fireRate 0.5 and lastShot 2.0, a call at 2.4 does nothing and a call at 2.6 fires.
	if(Time.time > fireRate + lastShot)
		{
		
		playMagicCastAnim();
		
		Rigidbody rocketClone;
		
		
		
			rocketClone = (Rigidbody) Instantiate(rocket, transform.position, transform.rotation);
			rocketClone.velocity = transform.forward * speed;
			if(isAudioHand)
			GetComponent<AudioSource>().Play();
			
			lastShot = Time.time;
		 

		}
		
			// This runs on every call, whether or not a rocket was fired.
			countSecondsFromStart = 0;
	
	}
	
	public void playMagicCastAnim ()
	{
		animatedHands.GetComponent<Animation>()["fire"].speed = animationSpeed;
		animatedHands.GetComponent<Animation>().Play ("fire");
		animatedHands.GetComponent<Animation>().CrossFade("idle");
	}
	
	
	}
