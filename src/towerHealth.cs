/*
 * Ends the game when something tagged giantWeapon or bossWorm enters the tower's trigger. It sets
 * the flag, plays a sound and broadcasts restartGame through playerHealthObject.
 */
using UnityEngine;

public class towerHealth : MonoBehaviour {
	
	
	/// <summary>
	/// Static values survive scene loads, so Start clears this one each time.
	/// </summary>
	public static bool towerDestroyed;
	
	// Use this for initialization
	void Start () {
		towerDestroyed = false;
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "giantWeapon" || other.gameObject.tag == "bossWorm")
		{
			towerDestroyed = true;
			GetComponent<AudioSource>().Play();
			playerHealthObject.BroadcastMessage("restartGame");
			gameOver.isGameOver = true;
		}
	}
	public GameObject playerHealthObject;
}
