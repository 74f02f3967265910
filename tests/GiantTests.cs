/*
 * Tests the final giant boss. It stays hidden for its wait time, walks toward its waypoint and
 * attacks once it arrives. A fireball in its eye then kills it, after which the victory sign shows
 * and the next level loads. A second test lets the weapon reach the tower instead, which ends the
 * game and starts the level loads. A fireball in the eye does not count before the giant reaches
 * the waypoint, or once the tower has fallen.
 */
using UnityEngine;
using Xunit;

public class GiantTests : Level
{
	readonly gameOver level;
	readonly enemyGiantBoss giant;
	readonly GameObject waypoint, eye, tower;

	public GiantTests()
	{
		level = Player();
		GameObject go = Make("bossGiant", new Vector3(0, 0, 30));
		go.AddComponent<Rigidbody>();
		go.AddComponent<Animation>();
		go.AddComponent<AudioSource>();
		giant = go.AddComponent<enemyGiantBoss>();
		giant.giantWaitTime = 2;
		giant.isFinalBoss = true;
		giant.broadcastDefeatToThis = level.gameObject;
		giant.giantMesh = Shown(true, go);
		giant.weaponMesh = Shown(true, go);
		giant.weaponMesh.tag = "giantWeapon";
		waypoint = Make("waypointGiant", new Vector3(0, 0, 10));
		giant.target = waypoint.transform;
		eye = Make(default, default, go);
		eye.AddComponent<AudioSource>();
		eye.AddComponent<bossCyclopseEyeHealth>().firePrefab = Make();
		tower = Make();
		tower.AddComponent<AudioSource>();
		tower.AddComponent<towerHealth>().playerHealthObject = level.gameObject;
	}

	void ShootEye() { Host.Trigger(eye, Make("projectileFire")); }

	/// <summary>
	/// Steps frames until the giant is within one unit of the waypoint, then delivers the contact
	/// the giant reacts to by going kinematic and attacking.
	/// </summary>
	void WalkToWaypoint()
	{
		while ((giant.transform.position - waypoint.transform.position).magnitude > 1) Host.Step(0.02f);
		Host.Collide(giant.gameObject, waypoint);
	}

	[Fact]
	public void TheGiantWalksToItsWaypointAttacksAndDiesToAFireballInTheEye()
	{
		GameObject tree = Make();
		tree.AddComponent<AudioSource>();
		tree.AddComponent<treeSound>();
		Host.Run(1.9f);
		Assert.False(giant.giantMesh.GetComponent<Renderer>().enabled || giant.weaponMesh.GetComponent<Renderer>().enabled);
		Assert.Equal(30, giant.transform.position.z);
		Host.Run(1.1f);
		Assert.True(giant.giantMesh.GetComponent<Renderer>().enabled && giant.GetComponent<AudioSource>().isPlaying);
		// After its 2 second wait it appears and walks for about one second, moving z from 30 to
		// about 28.
		Assert.InRange(giant.transform.position.z, 27.5f, 28.5f);
		Host.Trigger(tree, giant.gameObject);
		Assert.True(tree.GetComponent<AudioSource>().isPlaying);
		ShootEye();
		Assert.False(bossCyclopseEyeHealth.myEyeIsHit);

		WalkToWaypoint();
		Assert.True(giant.GetComponent<Rigidbody>().isKinematic && enemyGiantBoss.areWeThereYet);
		Assert.True(giant.GetComponent<Animation>().IsPlaying("attack_2"));
		ShootEye();
		Assert.True(eye.GetComponent<bossCyclopseEyeHealth>().firePrefab.activeSelf && eye.GetComponent<AudioSource>().isPlaying);
		Host.Step(0.02f);
		// The death starts on the frame after the hit and turns off the giant's collisions.
		Assert.True(giant.GetComponent<Animation>().IsPlaying("deathCyclops"));
		Assert.False(giant.GetComponent<Rigidbody>().detectCollisions);
		Host.Run(7.9f);
		Assert.False(level.victory.GetComponent<Renderer>().enabled);
		Host.Run(0.2f);
		// The victory sign shows about 8 seconds after the eye is hit, and the giant's sound has
		// stopped by then.
		Assert.True(level.victory.GetComponent<Renderer>().enabled);
		Assert.False(giant.GetComponent<AudioSource>().isPlaying);
		Host.Run(5);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TheWeaponDestroysTheTowerAndTheGameEnds()
	{
		GameObject cam = Make();
		cam.AddComponent<Animation>();
		cam.AddComponent<camShaker>();
		endDemo end = tower.AddComponent<endDemo>();
		end.beContinued = Shown(false);
		end.timeTillMaceHits = 1;
		Host.Run(3);
		WalkToWaypoint();
		Host.Trigger(tower, giant.weaponMesh);
		// A trigger from the weapon on the tower sets both static flags, shows the game over sign
		// and hides the arms.
		Assert.True(towerHealth.towerDestroyed && gameOver.isGameOver);
		Assert.True(tower.GetComponent<AudioSource>().isPlaying);
		Assert.True(level.gameOverObject.GetComponent<Renderer>().enabled);
		Assert.False(level.gauntletNarms.activeSelf);
		Host.Step(0.02f);
		Assert.True(cam.GetComponent<Animation>().IsPlaying("camShakeAnim"));

		ShootEye();
		Assert.False(bossCyclopseEyeHealth.myEyeIsHit);
		Host.Run(1);
		Assert.True(end.beContinued.GetComponent<Renderer>().enabled);
		Host.Run(3);
		// With the tower down, level 0 loads first, and a second level load follows two seconds
		// later.
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Application.levelLoads);
		Host.Run(2);
		Assert.Equal(2, Application.levelLoads);
	}
}
