using UnityEngine;

public class treeSound : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		// Plays only for colliders tagged bossGiant.
		if (other.gameObject.tag == "bossGiant")
		GetComponent<AudioSource>().Play();
	}
}
