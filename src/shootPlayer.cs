/*
 * Spawns a rocket clone moving along transform.forward at speed every fireRate seconds, starting
 * at once.
 */
using UnityEngine;

public class shootPlayer : MonoBehaviour {
	public Rigidbody rocketPrefab;
	public float speed = 10.0f;
	public int fireRate = 5;
	// Use this for initialization
	void Start () {
		// fireRate is read only here, so changing it after Start has no effect.
		InvokeRepeating("LaunchProjectile", 0, fireRate);
	
	}
	
	void LaunchProjectile() {
		Rigidbody rocketClone = (Rigidbody) Instantiate(rocketPrefab, transform.position, transform.rotation);
		rocketClone.velocity = transform.forward * speed;
	}
}
