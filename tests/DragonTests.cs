/*
 * Plays a whole dragon boss fight on the stepped host and checks each stage against the clock. The
 * spawner clones the dragon prefab after its delay, and the clone flies in, halts to breathe fire
 * at the player at the origin, reacts to a hit, then speeds off toward one of the three escape
 * points until it is destroyed. Times in the test add up from the start, and the clone and its
 * flame are found by tag.
 */
using UnityEngine;
using Xunit;

public class DragonTests : Level
{
	[Fact]
	public void TheDragonComesClosesInBreathesFireAndEscapes()
	{
		GameObject player = Make("Player");
		GameObject[] escapes = { Make("drgnEscp1", new Vector3(100, 0, 0)), Make("drgnEscp2", new Vector3(-100, 0, 0)), Make("drgnEscp3", new Vector3(0, 50, 100)) };
		GameObject flame = Prefab("flame");
		flame.AddComponent<projectileDragonFlame>().target = player.transform;

		GameObject dragon = Prefab("bossDragon");
		dragon.AddComponent<Collider>();
		enemyBossDragon boss = dragon.AddComponent<enemyBossDragon>();
		boss.mySpeed = 5;
		boss.animatedMesh = Make(default, default, dragon);
		boss.animatedMesh.AddComponent<Animation>();
		Make(default, default, dragon).AddComponent<shootDragon>().rocketPrefab = flame;
		instantiateDragon spawner = Make(default, new Vector3(0, 0, 30)).AddComponent<instantiateDragon>();
		spawner.dragonPrefab = dragon;
		spawner.timeBeforeAppear = 2;

		// With a 2 second delay, no clone exists at 1.9 seconds and one does after 0.2 more.
		Host.Run(1.9f);
		Assert.Equal(0, Count("bossDragon(Clone)"));
		Host.Run(0.2f);
		boss = GameObject.FindWithTag("bossDragon").GetComponent<enemyBossDragon>();
		Animation anim = boss.animatedMesh.GetComponent<Animation>();
		Host.Run(4);
		Assert.InRange(boss.transform.position.z, 9, 12);
		while (!anim.IsPlaying("fly breath fire")) Host.Step(0.02f);
		Assert.InRange(boss.transform.position.sqrMagnitude, 25, 30);
		Assert.Equal(0, boss.mySpeed);
		Host.Run(1.1f);
		projectileDragonFlame fire = GameObject.FindWithTag("flame").GetComponent<projectileDragonFlame>();
		float near = fire.transform.position.magnitude;
		Host.Run(0.2f);
		// The flame closes 2 units on the player in 0.2 seconds, about 10 units per second.
		Assert.Equal(near - 2, fire.transform.position.magnitude, 1);
		boss.SendMessage("beingAttacked");
		Assert.True(anim.IsPlaying("fly hit"));

		Host.Run(5);
		Assert.True(boss.escapeTime && boss.GetComponent<Collider>().isTrigger);
		Assert.Equal(20, boss.mySpeed);
		Assert.Contains(boss.escapeTarget.gameObject, escapes);
		float away = (boss.escapeTarget.position - boss.transform.position).magnitude;
		Host.Run(1);
		Assert.True((boss.escapeTarget.position - boss.transform.position).magnitude < away - 10);
		Host.Run(34);
		// A destroyed Unity object converts to false, so this checks that the dragon is gone.
		Assert.False(boss);
	}
}
