/*
 * Shows one wizard that faces the player every frame and idles for waitToShoot seconds. It then
 * plays its attack, broadcasts LaunchProjectile to itself and its children, and removes itself
 * five seconds later.
 */
using UnityEngine;
using System.Collections;

public class enemyBossWizardAppear : MonoBehaviour {
	public GameObject vanishEffect;
	Transform playerObject;
	public float waitToShoot = 5.0f;	
	public GameObject animatedMesh;
	public float attackAnimSpeed=1;

	// Use this for initialization
	void Start () {
		GetComponent<AudioSource>().Play();
		animatedMesh.GetComponent<Animation>()["idle"].speed=attackAnimSpeed;
		animatedMesh.GetComponent<Animation>().CrossFade("idle");
		StartCoroutine("Attack");
	}
	
	IEnumerator Attack(){
		yield return new WaitForSeconds(waitToShoot);
		animatedMesh.GetComponent<Animation>()["attack"].speed=attackAnimSpeed;
		
		animatedMesh.GetComponent<Animation>().CrossFade("attack");
		BroadcastMessage("LaunchProjectile");
		yield return new WaitForSeconds(5);
		// The wizard's lifetime is waitToShoot plus 5 seconds, which is 10 with the default.
		Destroy(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		Transform target = GameObject.FindWithTag ("Player").transform;
		
		transform.LookAt (target);
	}
}
