/*
 * Hides the skinned mesh at Start, then on each physics step checks the distance to target. Once
 * target is within lodDistance, it shows the mesh and removes this component so the check stops.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]

public class LODsimple : MonoBehaviour {
	public  Transform target;
	public SkinnedMeshRenderer myMesh1;
	public GameObject myMesh2;
	public GameObject myMesh3;
	public  float lodDistance  = 400;
	
	public virtual	void Start () {
		this.myMesh1.GetComponent<Renderer>().enabled = false;
		 
	}

	public virtual void FixedUpdate () {

		// Squared distance skips a square root: with lodDistance 400 the threshold is 160000.
		float distanceToTarget = (this.target.transform.position - this.transform.position).sqrMagnitude;
		print ("distanceToTarget="+ distanceToTarget);
		if(this.myMesh1 != null)
			if(distanceToTarget <= this.lodDistance * this.lodDistance){
				this.myMesh1.enabled = true;
				Destroy(this);
			}


	}
	public   void Main(){}

}
