/*
 * The helper spends three seconds idle, then plays iCanHelpYou and shows a speech bubble for
 * showSpeechBubbleTime seconds. It then sets isTimeToFindNextItem, so that Update flies it toward
 * the static flyIsFindingThisNow while it keeps facing playerCameraTarget.
 * flyFoundItemWaitingForPlayer stops the flight and announces the find. The next Player collision
 * hides the found-it bubble and resumes flying.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class helperFlying : MonoBehaviour
{
	public int myCurrentRecipe;
	public float flySpeed;
	public GameObject flySpeechBubble;
	public GameObject flyFoundItSpeechBubble;
	public int showSpeechBubbleTime;
	public bool isTimeToFindNextItem;
	public AudioClip iCanHelpYou;
	public AudioClip iFoundItAudio;
	public Transform playerCameraTarget;
	/// <summary>
	/// Static and shared by every instance; Start resets it to false.
	/// </summary>
	[NonSerialized]
	public static bool isLastItemOfRecipe;
	/// <summary>
	/// Fifteen ingredient targets per recipe, assigned in the Inspector.
	/// </summary>
	public Transform R1ingredient1;
	public Transform R1ingredient2;
	public Transform R1ingredient3;
	public Transform R1ingredient4;
	public Transform R1ingredient5;
	public Transform R1ingredient6;
	public Transform R1ingredient7;
	public Transform R1ingredient8;
	public Transform R1ingredient9;
	public Transform R1ingredient10;
	public Transform R1ingredient11;
	public Transform R1ingredient12;
	public Transform R1ingredient13;
	public Transform R1ingredient14;
	public Transform R1ingredient15;
	public Transform R2ingredient1;
	public Transform R2ingredient2;
	public Transform R2ingredient3;
	public Transform R2ingredient4;
	public Transform R2ingredient5;
	public Transform R2ingredient6;
	public Transform R2ingredient7;
	public Transform R2ingredient8;
	public Transform R2ingredient9;
	public Transform R2ingredient10;
	public Transform R2ingredient11;
	public Transform R2ingredient12;
	public Transform R2ingredient13;
	public Transform R2ingredient14;
	public Transform R2ingredient15;
	/// <summary>
	/// Static destination that Update reads; since every instance's Start writes R1ingredient1
	/// here, the value is shared by all helpers.
	/// </summary>
	[NonSerialized]
	public static Transform flyIsFindingThisNow;
	/// <summary>
	/// Field defaults only; values saved in the Inspector are applied afterwards and override them.
	/// </summary>
	public helperFlying()
	{
		this.myCurrentRecipe = 1;
		this.flySpeed = 50;
		this.showSpeechBubbleTime = 5;
	}

	public virtual void  Start()
	{
		transform.LookAt(playerCameraTarget);
		StartCoroutine(flySaySomethingToStart());
		// Resetting here means each scene begins on recipe 1, even if the Inspector holds another
		// value.
		myCurrentRecipe = 1;
		flyIsFindingThisNow = R1ingredient1;
		isLastItemOfRecipe = false;
	}
	public virtual void  Update()
	{
		if (isTimeToFindNextItem)
		{
			// At flySpeed 50 with a 0.02-second frame, each step covers at most 1 unit, and
			// MoveTowards stops exactly on the target.
			transform.position = Vector3.MoveTowards(transform.position, flyIsFindingThisNow.position, flySpeed * Time.deltaTime);
			transform.LookAt(playerCameraTarget);
		}
	}
	public virtual IEnumerator  flySaySomethingToStart()
	{
		yield return new WaitForSeconds(3);
		// Stopping first cuts off any clip already playing before the clip is swapped.
		this.GetComponent<AudioSource>().Stop();
		this.GetComponent<AudioSource>().clip = iCanHelpYou;
		this.GetComponent<AudioSource>().Play();
		flySpeechBubble.GetComponent<Renderer>().enabled = true;
		yield return new WaitForSeconds(showSpeechBubbleTime);
		flySpeechBubble.GetComponent<Renderer>().enabled = false;
		// Movement begins only once the intro bubble has been hidden.
		isTimeToFindNextItem = true;
	}
	/// <summary>
	/// The helper then stays put until a Player collision sets isTimeToFindNextItem again.
	/// </summary>
	public virtual void  flyFoundItemWaitingForPlayer()
	{
		this.GetComponent<AudioSource>().Stop();
		this.GetComponent<AudioSource>().clip = iFoundItAudio;
		this.GetComponent<AudioSource>().Play();
		isTimeToFindNextItem = false;
		flyFoundItSpeechBubble.GetComponent<Renderer>().enabled = true;
	}
	public virtual void  OnCollisionEnter( Collision collision)
	{
		// The flag is also false during the opening three-second wait, so Player contact then
		// starts the flight early.
		if (collision.gameObject.tag == "Player" && !isTimeToFindNextItem)
		{
			flyFoundItSpeechBubble.GetComponent<Renderer>().enabled = false;
			isTimeToFindNextItem = true;
		}
	}
}
