/*
 * Drives the dragon boss. At start it picks one of the three escape points tagged drgnEscp1 to
 * drgnEscp3, waits out secondsToWait, then flies at the player. Once FixedUpdate finds it in range
 * it stops and runs the attack coroutine once, which breathes fire, broadcasts LaunchProjectile
 * and then starts escape. Escape speeds the dragon up, makes its collider a trigger and steers it
 * toward the chosen point until it is destroyed 35 seconds later. Update's facing and movement
 * follow the dragonStopped and escapeTime flags set along that path.
 */
using UnityEngine;
using System.Collections;

public class enemyBossDragon : MonoBehaviour {
	public bool isHarpy;
	public float attackAnimSpeed=4;
	public GameObject animatedMesh;
	
	public GameObject explosionPrefab;
	public GameObject smallHitExplPrefab;
	
	public AudioClip blastSound;
	public float mySpeed=0.5f;
	public bool doneOnce=false;
	public GameObject animatedEnemy;
	public bool isDead=false;
	public float secondsToWait;
	public bool isTimeToGo=false;
	public GameObject myMesh;
	
	public float horizSpeed = 4;
	public bool isHoriz;
	[System.NonSerialized]
	public static bool bossTrigger=false;
	public bool isDemoLastEnemy=false;
	
	public bool escapeTime=false;
	public Transform escapeTarget;
	public Transform escapeTarget1;
	public Transform escapeTarget2;
	public Transform escapeTarget3;
	public float fireBallTime=1;
	int myRndmEscapPnt;

	
	GameObject player;
	

	public float flameAttackThisFar=30;
	private float distanceToTarget;
	private bool dragonStopped=false;
	public bool doneAttackOnce=false;
	public bool escapeDone;
	
	IEnumerator Start(){		
		
	Transform escapeTarget1 = GameObject.FindWithTag ("drgnEscp1").transform;
	Transform escapeTarget2 = GameObject.FindWithTag ("drgnEscp2").transform;
	Transform escapeTarget3 = GameObject.FindWithTag ("drgnEscp3").transform;
	// The int overload excludes the upper bound, so this yields 0, 1 or 2, one per escape point.
	myRndmEscapPnt = Random.Range(0,3);

	if(myRndmEscapPnt == 0)
			escapeTarget=escapeTarget1;
	if(myRndmEscapPnt == 1)
			escapeTarget=escapeTarget2;
	if(myRndmEscapPnt == 2)
			escapeTarget=escapeTarget3;
		

		isTimeToGo = false;
		yield return new WaitForSeconds( secondsToWait );
		if( myMesh ){
			myMesh.GetComponent< Renderer >().enabled = true;
		}
		isTimeToGo = true;
		bossTrigger = false;
	}
	
	void FixedUpdate(){


//new flying kamikadze	
	if(!dragonStopped){
		Transform target = GameObject.FindWithTag ("Player").transform;
		// This is the squared distance, so flameAttackThisFar is compared against the square: the
		// default 30 stops the dragon at about 5.5 units.
		float myDistanceToPlayer = (target.position - transform.position).sqrMagnitude;
		if( myDistanceToPlayer < flameAttackThisFar ) {
			mySpeed=0;
			if(!doneAttackOnce)
				StartCoroutine ("attack");
			// Once set, this flag stays set in this class, so the range check and the forward
			// approach in Update stop for good.
			dragonStopped = true;
		}
	}
		
	}
	
	void Update () {
		// Facing the player is dropped during escape so the Slerp below can steer instead.
		if (!escapeTime) {
			Transform target = GameObject.FindWithTag ("Player").transform;
			transform.LookAt (target);
		}
		if (!isDead && isTimeToGo && !gameOver.isGameOver && !dragonStopped ) {
			transform.Translate (Vector3.forward * mySpeed * Time.deltaTime);
			if (isHoriz && !isDemoLastEnemy) {
				transform.Translate (Vector3.right * horizSpeed * Time.deltaTime);
			}
		}

		//flying
		if (escapeTime) {
			Quaternion rotation = Quaternion.LookRotation (escapeTarget.position - transform.position);
			// Turns a fraction of the way each frame (2 × deltaTime) rather than snapping, giving
			// a curved flight at the escape speed of 20.
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, 2.0f* Time.deltaTime);
			transform.Translate (Vector3.forward * mySpeed * Time.deltaTime);
		}
		
		//flying end


	}
	
	virtual public void  enemyDeath() {
		if(!doneOnce){
			isDead = true;
			if(isDemoLastEnemy){
				bossTrigger=true;
			}
			AudioSource.PlayClipAtPoint (blastSound , transform.position);
		}
				doneOnce = true;
				Instantiate(explosionPrefab, transform.position, transform.rotation);
				GetComponent<Collider>().enabled = false;
				Destroy(gameObject);
	}


	IEnumerator attack(){
		doneAttackOnce=true;
		// Without an animated mesh the coroutine ends here, so no projectile is launched and
		// escape never starts.
		if( animatedMesh ){
			animatedMesh.GetComponent<Animation>()["fly breath fire"].speed=attackAnimSpeed;
			
			animatedMesh.GetComponent<Animation>().CrossFade("fly breath fire");
			yield return new WaitForSeconds(fireBallTime);
			// Sends LaunchProjectile to this object and its children, fireBallTime seconds into
			// the fire-breath clip.
			BroadcastMessage ("LaunchProjectile");
			yield return new WaitForSeconds(2);
			animatedMesh.GetComponent<Animation>()["fly"].speed=attackAnimSpeed;
			animatedMesh.GetComponent<Animation>().CrossFade("fly");
			
			yield return new WaitForSeconds( 3 );
			// Escape begins fireBallTime plus 5 seconds after the attack started.
			StartCoroutine ("escape");
		}
	}
	
	virtual public void beingAttacked(){
		if( animatedMesh ){
			animatedMesh.GetComponent<Animation>()["fly hit"].speed=attackAnimSpeed;
			
			animatedMesh.GetComponent<Animation>().CrossFade("fly hit");
		}
	}
	
	IEnumerator escape(){
		mySpeed=20;
		escapeTime=true;
		escapeDone=true;
		// As a trigger, the collider stops producing physical collisions, so the fleeing dragon
		// passes through objects.
		GetComponent<Collider>().isTrigger = true;
		animatedMesh.GetComponent<Animation>()["fly"].speed=attackAnimSpeed;
		
		animatedMesh.GetComponent<Animation>().CrossFade("fly");
		
		yield return new WaitForSeconds(35);
		Destroy (gameObject);


	}
	
	void Main () {
	
	}
}
