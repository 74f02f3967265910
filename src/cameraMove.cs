using System;
using UnityEngine;
using Random = UnityEngine.Random;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]

public class cameraMove : MonoBehaviour {
	public  float flySpeed  = 15;
	public  Transform stopPosition;
	public  bool readyToGo;
	
	public  bool timeToStop;
	public  float timeToEase  = 7;
	//used in update to determine when to ease that camera in moveTowards;
	public  float flyingTime;
	
	/// <summary>
	/// As a coroutine, Start holds the camera still for the first second.
	/// </summary>
	public virtual System.Collections.IEnumerator  Start (){
		readyToGo = false;
		yield return new WaitForSeconds(1);
		readyToGo = true;
		timeToStop = false;
	}
	
	public virtual void  Update (){
		if(Time.timeSinceLevelLoad >= 8)//8 being the length of the anim in secs.
			timeToStop = true;
		
		if(readyToGo  &&  timeToStop == false){
			// From timeToEase seconds on, speed drops by 0.1 per frame, so 15 reaches zero after
			// about 150 frames.
			if(flySpeed >= -0.001  &&  Time.timeSinceLevelLoad >=timeToEase)
				flySpeed-= 0.1f;
			transform.position = Vector3.MoveTowards(transform.position, stopPosition.position, flySpeed * Time.deltaTime);
		}
		
		// Either rule stops the flight, and nothing after Start clears timeToStop again.
		if(flySpeed <= 0)
			timeToStop = true;
	}
	public   void Main(){}
}
