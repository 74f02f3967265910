/*
 * Drives a basic enemy. After an initial delay it turns toward the object tagged Player every
 * frame and moves at it, optionally sliding sideways. Collisions with tagged projectiles subtract
 * health, and reaching zero goes through enemyDeath, which spawns an explosion and destroys the
 * object. Touching the player plays the attack sound and animation. The static bossTrigger flag is
 * shared by every instance of this class.
 */
using UnityEngine;
using System.Collections;

public class enemy : MonoBehaviour {
	public bool isHarpy;
	public float attackAnimSpeed=4;
	public GameObject animatedMesh;
	
	public int myHealth=100;
	public GameObject explosionPrefab;
	public GameObject smallHitExplPrefab;
	
	public AudioClip blastSound;
	
	public float mySpeed=0.5f;
	public bool doneOnce=false;
	public bool isDead=false;
	public float secondsToWait;
	public bool isTimeToGo=false;
	public GameObject myMesh;
	
	public float horizSpeed = 4;
	public bool isHoriz;
	[System.NonSerialized]
	public static bool bossTrigger=false;
	public bool isDemoLastEnemy=false;
	GameObject player;
	
	/// <summary>
	/// The enemy stays put for secondsToWait seconds, because Update only moves it once isTimeToGo
	/// is set at the end of this wait.
	/// </summary>
	IEnumerator Start(){
		isTimeToGo = false;
		yield return new WaitForSeconds( secondsToWait );
		if( myMesh ){
			myMesh.GetComponent< Renderer >().enabled = true;
		}
		isTimeToGo = true;
		bossTrigger = false;
	}
	
	void Update () {
		Transform target = GameObject.FindWithTag ("Player").transform;
		
		// Because LookAt runs first, the local-forward Translate below heads straight at the
		// player, and the rightward Translate strafes across that line.
		transform.LookAt (target);
		if (!isDead && isTimeToGo && !gameOver.isGameOver) {
			transform.Translate (Vector3.forward * mySpeed * Time.deltaTime);
		if (isHoriz && !isDemoLastEnemy) {
				transform.Translate (Vector3.right * horizSpeed * Time.deltaTime);
			}
		}
	}
	
	void  OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag == "projectileFire") {
			// Each fire hit reverses the strafing direction.
			if (isHoriz)
				horizSpeed *= -1;
			// With the default 100 health, the first fire hit leaves 50 and plays the hit
			// reaction, and the second reaches 0 and kills. A pheonix hit of 110 kills in one.
			myHealth = myHealth - 50;
			if (myHealth > 0) {
				Instantiate (smallHitExplPrefab, transform.position, transform.rotation);
				StartCoroutine ("beingAttacked");
			}
		} else if (collision.gameObject.tag == "projectilePheonix"){
			myHealth = myHealth - 110;
		}else if (collision.gameObject.tag == "Player") {
			attack();
		}
		
		if (myHealth <= 0){
			enemyDeath();
		}
	}
	
	virtual public void  enemyDeath() {
		// doneOnce guards only the death flag, boss trigger and sound. The explosion, collider
		// disable and destroy run on every call.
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
	
	virtual public void  attack() {
		if( animatedMesh ){
			if(!GetComponent<AudioSource>().isPlaying)
				GetComponent<AudioSource>().Play();
			// The crossfade happens only if the animation has an attack state.
			if (animatedMesh.GetComponent<Animation>()["attack"]){
				animatedMesh.GetComponent<Animation>()["attack"].speed=attackAnimSpeed;
				animatedMesh.GetComponent<Animation>().CrossFade("attack");
			}
		}
	}
	
	/// <summary>
	/// Plays the beaten clip for half a second, then returns to idle, both at attackAnimSpeed.
	/// </summary>
	virtual public IEnumerator  beingAttacked() {
	if( animatedMesh ){
				animatedMesh.GetComponent<Animation>()["beaten"].speed=attackAnimSpeed;
				animatedMesh.GetComponent<Animation>().CrossFade("beaten");
				print ("played beaten animation");
				yield return new WaitForSeconds(0.5f);
				animatedMesh.GetComponent<Animation>()["idle"].speed=attackAnimSpeed;
				animatedMesh.GetComponent<Animation>().CrossFade("idle");
		}
	}
	
	void Main () {
	
	}
}
