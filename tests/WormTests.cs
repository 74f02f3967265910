/*
 * Tests the boss worm by stepping simulated time through Host and asserting its state. The
 * constructor builds one worm with its components, two appear positions at x = 20 and x = -20, and
 * a child head whose health component points back to the worm. Each head hit triggers the head
 * with a projectileFire object, and the static enemyBossWorm.attackable flag gates when the next
 * hit is made.
 */
using UnityEngine;
using Xunit;

public class WormTests : Level
{
	readonly gameOver level;
	readonly enemyBossWorm worm;
	readonly GameObject head;

	public WormTests()
	{
		level = Player();
		GameObject go = Make("bossWorm");
		go.AddComponent<Animation>();
		go.AddComponent<AudioSource>();
		worm = go.AddComponent<enemyBossWorm>();
		worm.attackAfterSeconds = 2;
		worm.broadcastDefeatToThis = level.gameObject;
		worm.dragonMeshObject = Shown(true, go);
		worm.particleEmitterA = go.AddComponent<ParticleEmitter>();
		// Every emitter slot points to the same emitter, and the three splash slots point to one
		// object, so the single AudioSource added below serves all of them.
		worm.particleEmitterB = worm.particleEmitterC = worm.particleEmitterD = worm.particleHeadEmerge = worm.particleEmitterA;
		worm.spashObjectA = worm.spashObjectB = worm.spashObjectC = Make();
		worm.spashObjectA.AddComponent<AudioSource>();
		worm.appearPositionB = Make(default, new Vector3(20, 0, 0)).transform;
		worm.appearPositionC = Make(default, new Vector3(-20, 0, 0)).transform;
		head = Make(default, default, go);
		head.AddComponent<bossWormHeadHealth>().wormParent = go;
	}

	void HitHead() { Host.Trigger(head, Make("projectileFire")); }

	/// <summary>Until the worm can be hit again.</summary>
	void AwaitAttackable()
	{
		// This first step runs even when attackable is already true, so time always moves on
		// before the flag is checked.
		Host.Step(0.02f);
		while (!enemyBossWorm.attackable) Host.Step(0.02f);
	}

	[Fact]
	public void TheWormRisesAndTakesThreeHeadHitsToDeathAndVictory()
	{
		GameObject splash = Make();
		splash.AddComponent<splashBoss>();
		splash.AddComponent<ParticleEmitter>().enabled = false;
		Host.Trigger(splash, worm.gameObject);
		Assert.True(splash.GetComponent<ParticleEmitter>().enabled);

		Host.Run(1);
		Assert.False(worm.dragonMeshObject.GetComponent<Renderer>().enabled);
		Host.Run(1.1f);
		Assert.True(worm.dragonMeshObject.GetComponent<Renderer>().enabled);
		Assert.True(worm.GetComponent<Animation>().IsPlaying("Appear"));
		// The hit lands while the worm is still appearing. The asserts below expect
		// numberTimesHeadHit to stay 0, and attackable to turn true between 5.8 and 6.0 seconds.
		HitHead();
		Host.Run(3.7f);
		Assert.False(enemyBossWorm.attackable);
		Host.Run(0.2f);
		Assert.True(enemyBossWorm.attackable);
		Assert.Equal(0, worm.numberTimesHeadHit);

		HitHead();
		AwaitAttackable();
		// After the first counted hit, the worm reappears at appearPositionB.
		Assert.Equal(20, worm.transform.position.x);
		HitHead();
		AwaitAttackable();
		Assert.Equal(-20, worm.transform.position.x);
		HitHead();
		// After the third hit, the Death animation plays by 6 seconds and victory shows 0.2
		// seconds later. Level 1 is loaded within a further 5 seconds.
		Host.Run(6);
		Assert.True(worm.GetComponent<Animation>().IsPlaying("Death"));
		Assert.False(level.victory.GetComponent<Renderer>().enabled);
		Host.Run(0.2f);
		Assert.True(level.victory.GetComponent<Renderer>().enabled);
		Host.Run(5);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void AFirstAttackerVanishesOnItsSecondHit()
	{
		worm.isFirstAttacker = true;
		AwaitAttackable();
		HitHead();
		AwaitAttackable();
		HitHead();
		// The worm must still exist at 4.9 seconds after the second hit and be gone by 5.1
		// seconds.
		Host.Run(4.9f);
		Assert.True(worm && enemyBossWorm.attackable);
		Host.Run(0.2f);
		Assert.False(worm);
	}

	[Fact]
	public void WithTheTowerDestroyedTheThirdHitBringsNoDeath()
	{
		AwaitAttackable();
		HitHead();
		AwaitAttackable();
		HitHead();
		AwaitAttackable();
		// The flag is set only before the third hit, so the first two hits run as normal.
		towerHealth.towerDestroyed = true;
		HitHead();
		Host.Run(10);
		Assert.False(worm.isDead || worm.GetComponent<Animation>().IsPlaying("Death"));
		Assert.Equal(0, Application.levelLoads);
	}
}
