using System;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityScript.Lang;
using Boo.Lang.Runtime;


[Serializable]

public class camShaker : MonoBehaviour {
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		//when tower destroyed, make this Game Object shake.
		if(towerHealth.towerDestroyed == true){		
			// Runs every frame while the flag stays true and needs a clip named camShakeAnim.
			GetComponent<Animation>().Play("camShakeAnim");
		}
	}
	public   void Main(){}
}
