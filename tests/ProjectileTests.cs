/*
 * Checks the projectile scripts. Enemy guns clone their rigidbody prefab on a timer, and the
 * player's fireball and an enemy ball explode or vanish depending on what they hit. An explosion
 * pushes the bodies near it.
 */
using UnityEngine;
using Xunit;

public class ProjectileTests : Level
{
	readonly GameObject explosion = Prefab("explosion");

	[Fact]
	public void EnemyGunsLaunchTheirCopiesAtTheirTimes()
	{
		GameObject rocket = Prefab("lava");
		shootPlayer gun = Make(default, new Vector3(0, 0, 9)).AddComponent<shootPlayer>();
		gun.rocketPrefab = rocket.AddComponent<Rigidbody>();
		gun.transform.LookAt(Vector3.zero);
		Host.Step(0.02f);
		Assert.Equal(1, Count("lava(Clone)"));
		// The gun at z=9 faces the origin, so the copy flies along -z at speed 10; a second copy
		// follows within 5 seconds.
		Assert.Equal(-10, GameObject.FindWithTag("lava").GetComponent<Rigidbody>().velocity.z, 3);
		Host.Run(5);
		Assert.Equal(2, Count("lava(Clone)"));

		// Clears the scene so the counts below see only the random gun's copies.
		Host.Reset();
		shootEnemy1 random = Make().AddComponent<shootEnemy1>();
		random.rocketPrefab = rocket.GetComponent<Rigidbody>();
		random.fireEverScnds = 3;
		while (Count("lava(Clone)") == 0) Host.Step(0.02f);
		// The first random shot comes within about 10 seconds, and shots then come every 3
		// seconds.
		Assert.InRange(Time.time, 0, 10.05f);
		Host.Run(2.9f);
		Assert.Equal(1, Count("lava(Clone)"));
		Host.Run(0.2f);
		Assert.Equal(2, Count("lava(Clone)"));
	}

	[Fact]
	public void DestroyMeLeavesOtherHitsAloneAndBlowsUpOnABoss()
	{
		destroyMe shot = Make("projectileFire").AddComponent<destroyMe>();
		shot.bigExplosion = explosion;
		Host.Step(0.02f);
		Host.Collide(shot.gameObject, Make("Enemy"));
		Host.Step(0.02f);
		// An ordinary enemy hit leaves the fireball in place with no explosion; a boss hit
		// destroys it and spawns one.
		Assert.True(shot && Count("explosion(Clone)") == 0);
		Host.Collide(shot.gameObject, Make("bossWorm"));
		Host.Step(0.02f);
		Assert.False(shot);
		Assert.Equal(1, Count("explosion(Clone)"));

		destroyMe miss = Make("projectileFire").AddComponent<destroyMe>();
		Host.Run(3.9f);
		Assert.True(miss);
		Host.Run(0.2f);
		// A fireball that hits nothing is destroyed about 4 seconds after it starts.
		Assert.False(miss);
	}

	[Fact]
	public void DestroyMeEnemyStopsOnThePlayerAndFallsToAFireball()
	{
		destroyMeEnemy ball = Make("projectileBeholder").AddComponent<destroyMeEnemy>();
		ball.bigExplosion = explosion;
		ball.thisObject = ball.gameObject.AddComponent<Rigidbody>();
		ball.thisObject.useGravity = false;
		Host.Step(0.02f);
		Host.Collide(ball.gameObject, Make("Player"));
		Assert.True(ball.thisObject.isKinematic);
		Assert.Equal(1, Count("explosion(Clone)"));

		Host.Collide(ball.gameObject, Make("projectileFire"));
		// A fireball hit turns gravity on for the ball and adds a second explosion, and the ball
		// is gone about 4 seconds later.
		Assert.True(ball.thisObject.useGravity);
		Assert.Equal(2, Count("explosion(Clone)"));
		Host.Run(3.9f);
		Assert.True(ball);
		Host.Run(0.2f);
		Assert.False(ball);
	}

	[Fact]
	public void ExplosionPushesOnlyTheBodiesWithinItsRadius()
	{
		Rigidbody near = Make(default, new Vector3(2, 0, 0)).AddComponent<Rigidbody>();
		near.gameObject.AddComponent<Collider>();
		Rigidbody far = Make(default, new Vector3(8, 0, 0)).AddComponent<Rigidbody>();
		far.gameObject.AddComponent<Collider>();
		Make().AddComponent<explosionFrmUnity>();
		Host.Step(0.02f);
		Assert.True(near.velocity.x > 0 && near.velocity.y > 0);
		// The body at 2 units is pushed out and up, while the one at 8 units stays still.
		Assert.Equal(0, far.velocity.sqrMagnitude);
	}
}
