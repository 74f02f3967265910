/*
 * Plays this object's audio source whenever it collides with something tagged Enemy.
 */
using UnityEngine;

public class colTest2 : MonoBehaviour {

	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.tag == "Enemy")
			GetComponent<AudioSource>().Play ();
	}
}
