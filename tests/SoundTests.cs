/*
 * Checks two sound scripts: the fairy radar's reaction to enemies and to others, and a collider
 * that plays its sound on an enemy's collision.
 */
using UnityEngine;
using Xunit;

public class SoundTests : Level
{
	[Fact]
	public void TheFairyRadarIsAfraidOfEnemiesAndIdleElse()
	{
		fairyRadar radar = Make().AddComponent<fairyRadar>();
		radar.gameObject.AddComponent<AudioSource>();
		radar.animatedFairy = Make();
		Animation anim = radar.animatedFairy.AddComponent<Animation>();
		Host.Trigger(radar.gameObject, Make("Enemy"));
		Assert.True(anim.IsPlaying("afraid") && radar.GetComponent<AudioSource>().isPlaying);
		Host.Trigger(radar.gameObject, Make("Player"));
		// A player trigger puts the fairy back to idle.
		Assert.True(anim.IsPlaying("idle"));
	}

	[Fact]
	public void ColTest2PlaysOnlyForAnEnemyCollision()
	{
		GameObject wall = Make();
		AudioSource sound = wall.AddComponent<AudioSource>();
		wall.AddComponent<colTest2>();
		Host.Collide(wall, Make("Player"));
		// A player collision leaves the sound silent.
		Assert.False(sound.isPlaying);
		Host.Collide(wall, Make("Enemy"));
		Assert.True(sound.isPlaying);
	}
}
