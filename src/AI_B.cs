/*
 * Walks the object through waypoint in array order. Each frame it aims at the current waypoint at
 * the object's own height and moves there through the CharacterController at speed units per
 * second. Within 1 unit it snaps onto the waypoint and advances; past the last one it restarts
 * only when loop is set. Start must cache the controller before Update runs.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityScript.Lang;
using Boo.Lang.Runtime;


//AIwayPoint script, for waypoint controlled npc
[Serializable]

public class AI_B : MonoBehaviour {
	public  Transform[] waypoint;
	public  float speed  = 50;
	
	private  int currentWaypoint  = 0;
	public  bool loop  = true;
	
	public  Transform player;
	private  CharacterController character;
	
	public virtual void  Start (){
		character=gameObject.GetComponent<CharacterController>();
	}
	
	public virtual void  Update (){
		if(currentWaypoint<waypoint.Length){
			Vector3 target = waypoint[currentWaypoint].position;
			//keep object grounded
			target.y=transform.position.y;
			
			Vector3 moveDirection  = target - transform.position;
			if(moveDirection.magnitude <1){
				transform.position = target;
				currentWaypoint++;
			}else{
				transform.LookAt(target);
				character.Move(moveDirection.normalized * speed * Time.deltaTime);
			}	
		}else{
			// With loop off the index stays past the end, so later frames do nothing.
			if(loop)currentWaypoint=0;
		}	
	}
	public   void Main(){}
}
