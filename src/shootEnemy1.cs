/*
 * Spawns a rocket clone moving forward at speed every fireEverScnds seconds.
 */
using UnityEngine;

public class shootEnemy1 : MonoBehaviour {
	public Rigidbody rocketPrefab;
	public float speed = 10.0f;
	public int fireEverScnds = 5;
	// Use this for initialization
	void Start () {
		// The random first delay of 0 to 10 seconds makes each copy of this component start at a
		// different time.
		float waitToLaunch = Random.Range(0f, 10f);
		InvokeRepeating("LaunchProjectile", waitToLaunch, fireEverScnds);
	
	}
	
	void LaunchProjectile() {
		Rigidbody rocketClone = (Rigidbody) Instantiate(rocketPrefab, transform.position, transform.rotation);
		rocketClone.velocity = transform.forward * speed;
	}
}
