/*
 * On start, one of two clips is picked with equal chance and played on this object's AudioSource,
 * replacing whatever was playing.
 */
using System;
using UnityEngine;

[Serializable]
public class helperAudio : MonoBehaviour
{
	public AudioClip startAudio1;
	public AudioClip startAudio2;
	public virtual void  Start()
	{
		// The integer Range excludes its maximum, so randAudio is 0 or 1.
		int randAudio = UnityEngine.Random.Range(0, 2);
		if (randAudio == 0)
		{
			this.GetComponent<AudioSource>().Stop();
			this.GetComponent<AudioSource>().clip = startAudio1;
			this.GetComponent<AudioSource>().Play();
		}
		if (randAudio == 1)
		{
			this.GetComponent<AudioSource>().Stop();
			this.GetComponent<AudioSource>().clip = startAudio2;
			this.GetComponent<AudioSource>().Play();
		}
	}
}
