/*
 * Checks the player's spell scripts on one hand object: click, hold and release casters that clone
 * the fireball or phoenix prefab. It also checks the charge each caster builds while the button is
 * held, and the fire rate that drops casts made too soon after the last one.
 */
using UnityEngine;
using Xunit;

public class SpellTests : Level
{
	readonly GameObject hand, hands;
	readonly Rigidbody rocket, pheonix;

	public SpellTests()
	{
		hand = Make();
		// Turned 90 degrees about y, the hand faces +x, so cast velocities are checked on x.
		hand.transform.rotation = Quaternion.Euler(0, 90, 0);
		hand.AddComponent<AudioSource>();
		hands = Make();
		hands.AddComponent<Animation>();
		rocket = Prefab("projectileFire").AddComponent<Rigidbody>();
		pheonix = Prefab("projectilePheonix").AddComponent<Rigidbody>();
	}

	static int Fireballs { get { return Count("projectileFire(Clone)"); } }

	shoot ClickCaster()
	{
		shoot cast = hand.AddComponent<shoot>();
		cast.rocket = rocket;
		cast.pheonix = pheonix;
		cast.animatedHands = hands;
		return cast;
	}

	/// <summary>A shootE hand a second into play.</summary>
	shootE ReleaseCaster()
	{
		shootE cast = hand.AddComponent<shootE>();
		cast.rocket = rocket;
		cast.animatedHands = hands;
		Host.Run(1);
		return cast;
	}
	static int Phoenixes { get { return Count("projectilePheonix(Clone)"); } }

	[Fact]
	public void ShootCastsAFireballOnAClickAndThePhoenixOnATwoSecondHold()
	{
		ClickCaster();
		Host.Run(3);
		Click();
		Assert.Equal(1, Fireballs);
		// The fireball leaves along +x at speed 10, and the fire animation plays at four times
		// speed before going back to idle.
		Assert.Equal(10, GameObject.FindWithTag("projectileFire").GetComponent<Rigidbody>().velocity.x, 3);
		Assert.Equal(4, hands.GetComponent<Animation>()["fire"].speed);
		Assert.True(hands.GetComponent<Animation>().IsPlaying("idle"));
		Host.Run(1);
		// 105 frames of 0.02 seconds make a 2.1 second hold, long enough for a phoenix instead of
		// a fireball.
		Click(105);
		Assert.Equal((1, 1), (Fireballs, Phoenixes));
		Click();
		Assert.Equal((2, 1), (Fireballs, Phoenixes));
	}

	[Fact]
	public void ShootDShowsTheChargedPhoenixAtTwoAndCastsAFireballUnderHalf()
	{
		shootD cast = hand.AddComponent<shootD>();
		cast.rocket = rocket;
		cast.pheonix = pheonix;
		cast.animatedHands = hands;
		cast.pheonixStatic = Make();
		cast.pheonixStatic.SetActive(false);
		Host.Run(1);
		Click();
		Assert.Equal((1, 0), (Fireballs, Phoenixes));
		Host.Run(1);
		Input.SetMouseButton(true);
		// Past a 2 second hold the charged phoenix model shows; the release casts the phoenix and
		// hides the model.
		Host.Run(2.1f);
		Assert.True(cast.pheonixStatic.activeSelf);
		Input.SetMouseButton(false);
		Host.Step(0.02f);
		Assert.Equal((1, 1), (Fireballs, Phoenixes));
		Assert.False(cast.pheonixStatic.activeSelf);

		// A release between 0.5 and 2 casts nothing, and the charge keeps building.
		Host.Run(1);
		Click(30);
		Host.Run(0.5f);
		Assert.Equal((1, 1), (Fireballs, Phoenixes));
		Assert.InRange(cast.chargeTime, 1f, 1.2f);
	}

	[Fact]
	public void FireRateHoldsBetweenCasts()
	{
		shoot click = ClickCaster();
		Host.Run(1);
		Click();
		Click();
		// The second click comes 0.04 seconds after the first cast, too soon for another one.
		Assert.Equal(1, Fireballs);
		Object.Destroy(click);

		shootE release = ReleaseCaster();
		Click();
		Input.PressButton("Button A");
		Host.Step(0.02f);
		// Button A casts like a release, and half a second later another cast is allowed.
		Assert.Equal(2, Fireballs);
		Host.Run(0.5f);
		Input.PressButton("Button A");
		Host.Step(0.02f);
		Assert.Equal(3, Fireballs);
		Object.Destroy(release);

		shootCenter center = hand.AddComponent<shootCenter>();
		center.pheonix = pheonix;
		center.animatedHands = hands;
		center.pheonixSpeed = 25;
		Host.Run(1);
		center.FirePheonix();
		center.FirePheonix();
		// A second call in the same frame casts nothing; after 0.6 seconds a call casts again.
		Assert.Equal(1, Phoenixes);
		Assert.Equal(25, GameObject.FindWithTag("projectilePheonix").GetComponent<Rigidbody>().velocity.x, 3);
		Host.Run(0.6f);
		center.FirePheonix();
		Assert.Equal(2, Phoenixes);
	}

	[Fact]
	public void ShootEFiresNothingAtAChargeOfHalfOrMore()
	{
		// A charge of 0.5 is already too much for a fireball on release.
		ReleaseCaster().chargeTime = 0.5f;
		Click();
		Assert.Equal(0, Fireballs);
	}

	[Fact]
	public void ShootCChargesWhileHeldAndCastsAMovingCopyOnRelease()
	{
		shootC cast = hand.AddComponent<shootC>();
		cast.projectile = rocket;
		Host.Run(1);
		Input.SetMouseButton(true);
		Host.Run(1);
		// One second of holding builds about 0.5 charge.
		Assert.InRange(cast.chargeDamage, 0.45f, 0.55f);
		Input.SetMouseButton(false);
		Host.Step(0.02f);
		Assert.Equal(1, Fireballs);
		Assert.Equal(20, GameObject.FindWithTag("projectileFire").GetComponent<Rigidbody>().velocity.x, 3);
		Click();
		// A quick click right after the release casts nothing.
		Assert.Equal(1, Fireballs);
	}
}
