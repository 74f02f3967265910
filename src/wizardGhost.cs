/*
 * Crossfades a ghost to idle at animSpeed and, if isLaugher is set, plays its sound once after a
 * random wait of 0.2 to 6 seconds. timeToLaugh repeats this sequence when it is started as a
 * coroutine. Both boss-defeated methods crossfade to die, and finalBossDefeated also destroys the
 * object.
 */
using UnityEngine;
using System.Collections;

public class wizardGhost : MonoBehaviour {
	
	public float animSpeed = 1.0f;
	public bool isLaugher = true;
	private float waitForLaughter;

	public void finalBossDeafeated (){
		GetComponent<Animation>()["die"].speed = animSpeed;
        GetComponent<Animation>().CrossFade("die");
	}
	
	IEnumerator Start ()
	{

		
		GetComponent<Animation>()["idle"].speed = animSpeed;
        GetComponent<Animation>().CrossFade("idle");
		
		if (isLaugher)
		{
			// A result of 3.1, for example, makes the laugh sound 3.1 seconds after Start.
			waitForLaughter = Random.Range(.2f, 6.0f);
			
			yield return new WaitForSeconds(waitForLaughter);
			GetComponent<AudioSource>().Play();
		}
	}
	
	IEnumerator timeToLaugh ()
	{
		
		
		GetComponent<Animation>()["idle"].speed = animSpeed;
        GetComponent<Animation>().CrossFade("idle");
		
		
		if (isLaugher)
		{
			waitForLaughter = Random.Range(.2f, 6.0f);
		
		yield return new WaitForSeconds(waitForLaughter);
		GetComponent<AudioSource>().Play();
		}
	}
	
	public void finalBossDefeated (){
		GetComponent<Animation>()["die"].speed = animSpeed;
        GetComponent<Animation>().CrossFade("die");
		// The object is removed after the last random laugh delay, or at once if isLaugher is
		// false, because waitForLaughter then stays 0.
		Destroy(gameObject, waitForLaughter);
	}
}
