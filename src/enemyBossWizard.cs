/*
 * Runs the final wizard fight as one timed coroutine. After waitForAttack plus timeBetweenAttack
 * seconds it spawns wizardPrefab six times at the three set positions, toggling the static
 * reverseCircle flag between spawns. Five seconds after the last spawn, unless the game is over,
 * it plays its sound, broadcasts finalBossDefeated, and six seconds later sends victoryFinalLevel
 * to the player.
 */
using UnityEngine;
using System.Collections;

public class enemyBossWizard : MonoBehaviour {
	public GameObject player;
	public GameObject wizardPrefab;
	public Transform position1;
	public Transform position2;
	public Transform position3;
	public int waitForAttack = 100;
	public int timeBetweenAttack=10;
	[System.NonSerialized]
	public static bool reverseCircle=false;
	[System.NonSerialized]
	public static bool isAttackTime = false;
	[System.NonSerialized]
	public static bool isLastMage;

	IEnumerator Start () {
		isAttackTime = true;
		// With the defaults the schedule runs 100 + 6 × 10 + 5 = 165 seconds before the game-over
		// check.
		yield return new WaitForSeconds(waitForAttack);
		yield return new WaitForSeconds(timeBetweenAttack);
		Instantiate(wizardPrefab, position1.transform.position, position1.transform.rotation);
		reverseCircle=true;
		yield return new WaitForSeconds(timeBetweenAttack);
		// Every spawn uses position1's rotation; only the position changes.
		Instantiate(wizardPrefab, position2.transform.position, position1.transform.rotation);
		reverseCircle=false;
		yield return new WaitForSeconds(timeBetweenAttack);
		Instantiate(wizardPrefab, position3.transform.position, position1.transform.rotation);
		reverseCircle=true;
		
		yield return new WaitForSeconds(timeBetweenAttack);
		Instantiate(wizardPrefab, position1.transform.position, position1.transform.rotation);
		reverseCircle=false;
		yield return new WaitForSeconds(timeBetweenAttack);
		Instantiate(wizardPrefab, position2.transform.position, position1.transform.rotation);
		yield return new WaitForSeconds(timeBetweenAttack);
		Instantiate(wizardPrefab, position2.transform.position, position1.transform.rotation);
		yield return new WaitForSeconds(5);
		if (!gameOver.isGameOver) {
			GetComponent<AudioSource>().Play();
			BroadcastMessage ("finalBossDefeated");
			yield return new WaitForSeconds (6);
			player.BroadcastMessage ("victoryFinalLevel");
		}
	}
	
	void Main () {
	
	}
}
