/*
 * Follows the helper fairy through its greeting, its flight toward the ingredient, a halt when it
 * announces the find, and the resumed flight after the player touches it. Voice clips and speech
 * bubbles mark each stage.
 */
using UnityEngine;
using Xunit;

public class FairyTests : Level
{
	[Fact]
	public void TheFairyGreetsFliesToTheIngredientHaltsOnItAndResumesOnThePlayersTouch()
	{
		helperFlying fairy = Make().AddComponent<helperFlying>();
		AudioSource voice = fairy.gameObject.AddComponent<AudioSource>();
		fairy.flySpeed = 5;
		fairy.flySpeechBubble = Shown(false);
		fairy.flyFoundItSpeechBubble = Shown(false);
		fairy.iCanHelpYou = new AudioClip();
		fairy.iFoundItAudio = new AudioClip();
		fairy.playerCameraTarget = Make(default, new Vector3(10, 0, 0)).transform;
		fairy.R1ingredient1 = Make(default, new Vector3(0, 0, 100)).transform;
		Host.Step(0.02f);
		// On the first frame it turns to face the camera target along +x.
		Assert.Equal(1, fairy.transform.forward.x, 3);
		Host.Run(2.9f);
		Assert.False(voice.isPlaying);
		Host.Run(0.2f);
		// The greeting starts between 2.92 and 3.12 seconds in and shows the speech bubble.
		Assert.True(voice.isPlaying && voice.clip == fairy.iCanHelpYou);
		Assert.True(fairy.flySpeechBubble.GetComponent<Renderer>().enabled);
		Host.Run(5);
		Assert.False(fairy.flySpeechBubble.GetComponent<Renderer>().enabled);
		Host.Run(1);
		Assert.InRange(fairy.transform.position.z, 4, 6);

		fairy.SendMessage("flyFoundItemWaitingForPlayer");
		Assert.True(voice.clip == fairy.iFoundItAudio && fairy.flyFoundItSpeechBubble.GetComponent<Renderer>().enabled);
		float z = fairy.transform.position.z;
		Host.Run(1);
		Assert.Equal(z, fairy.transform.position.z);
		Host.Collide(fairy.gameObject, Make("Player"));
		Assert.False(fairy.flyFoundItSpeechBubble.GetComponent<Renderer>().enabled);
		Host.Run(1);
		// Flying resumes at flySpeed 5, so z grows by 5 in one second.
		Assert.Equal(z + 5, fairy.transform.position.z, 1);
	}
}
