/*
 * Drives one enemy through waiting, walking in, being hit, attacking and dying, using collisions
 * delivered by the host. The enemy is built fresh for each test with its renderer off. Static
 * flags such as gameOver.isGameOver and enemy.bossTrigger are set in tests and reset by the base
 * constructor.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : Level
{
	readonly GameObject player;
	readonly enemy foe;

	public EnemyTests()
	{
		player = Make("Player");
		GameObject go = Make("Enemy", new Vector3(0, 0, 10));
		go.AddComponent<Renderer>().enabled = false;
		go.AddComponent<Collider>();
		go.AddComponent<AudioSource>();
		foe = go.AddComponent<enemy>();
		foe.myMesh = go;
		foe.animatedMesh = Make("mesh", default, go);
		foe.animatedMesh.AddComponent<Animation>();
		foe.secondsToWait = 1;
		foe.mySpeed = 2;
		foe.explosionPrefab = Prefab("explosion");
		foe.smallHitExplPrefab = Prefab("small");
		foe.blastSound = new AudioClip();
	}

	[Fact]
	public void WaitsHiddenThenWalksInAndDiesToTwoFireballs()
	{
		Host.Run(0.9f);
		Assert.Equal(10, foe.transform.position.z, 3);
		Assert.False(foe.GetComponent<Renderer>().enabled);
		Host.Run(1.1f);
		Assert.True(foe.GetComponent<Renderer>().enabled);
		// After its 1 second wait the enemy shows and walks at speed 2 for about a second, so z
		// falls from 10 to about 8.
		Assert.InRange(foe.transform.position.z, 7.9f, 8.3f);

		Host.Collide(Make("projectileFire"), foe.gameObject);
		// The first fireball leaves health at 50 and spawns one small hit explosion; the second
		// fireball kills.
		Assert.Equal(50, foe.myHealth);
		Assert.Equal(1, Count("small(Clone)"));
		Assert.True(foe.animatedMesh.GetComponent<Animation>().IsPlaying("beaten"));
		Host.Run(0.6f);
		Assert.True(foe.animatedMesh.GetComponent<Animation>().IsPlaying("idle"));

		Host.Collide(Make("projectileFire"), foe.gameObject);
		Assert.True(foe.isDead);
		Assert.False(foe.GetComponent<Collider>().enabled);
		Assert.Equal(1, Count("explosion(Clone)"));
		Assert.Equal(1, Count("One shot audio"));
		Host.Step(0.02f);
		// One frame after death the enemy object is destroyed.
		Assert.False(foe);
	}

	[Fact]
	public void StrafesAndFlipsSidewaysOnAFireballHit()
	{
		foe.isHoriz = true;
		Host.Run(2);
		Assert.InRange(foe.transform.position.x, -4.1f, -3f);
		Host.Collide(Make("projectileFire"), foe.gameObject);
		Assert.Equal(-4, foe.horizSpeed);
	}

	[Fact]
	public void OnePhoenixHitKills()
	{
		Host.Collide(Make("projectilePheonix"), foe.gameObject);
		// A single phoenix hit drops health to -10 and kills at once.
		Assert.Equal(-10, foe.myHealth);
		Assert.True(foe.isDead);
	}

	[Fact]
	public void TouchingThePlayerAttacksWithItsSound()
	{
		Host.Collide(foe.gameObject, player);
		Assert.True(foe.animatedMesh.GetComponent<Animation>().IsPlaying("attack"));
		// The attack clip plays at four times normal speed.
		Assert.Equal(4, foe.animatedMesh.GetComponent<Animation>()["attack"].speed);
		Assert.True(foe.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void StandsStillWhileTheGameIsOver()
	{
		Host.Run(1.5f);
		gameOver.isGameOver = true;
		float z = foe.transform.position.z;
		Host.Run(1);
		Assert.Equal(z, foe.transform.position.z);
	}

	[Fact]
	public void TheDemosLastEnemySetsTheBossTrigger()
	{
		foe.isDemoLastEnemy = true;
		Host.Run(1.5f);
		Host.Collide(Make("projectilePheonix"), foe.gameObject);
		// bossTrigger is static, so it outlives the enemy that set it.
		Assert.True(enemy.bossTrigger);
	}
}
