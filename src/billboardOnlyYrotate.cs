/*
 * Each frame turns the object to face the camera around the vertical axis only.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityScript.Lang;
using Boo.Lang.Runtime;


[Serializable]

public class billboardOnlyYrotate : MonoBehaviour {
	public  Camera cameraToLookAt;
	public virtual void  Update (){
		Vector3 v = cameraToLookAt.transform.position - transform.position;
	    // Subtracting the height-only difference gives the camera's position at this object's
	    // height, so LookAt never tilts.
	    v.x = v.z = 0.0f;
	    transform.LookAt( cameraToLookAt.transform.position - v ); 
	}
	public   void Main(){}
}
