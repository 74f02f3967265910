/*
 * Runs the wizard boss fight. After its wait the boss clones the wizard prefab at its three
 * positions in turn, and each clone shoots once, while a ring of eight ghosts appears, turns and
 * rises. When the waves end the boss sounds, the ghosts die and the credits roll, unless the game
 * is already over. The static reverseCircle flag is read as each clone appears.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class WizardTests : Level
{
	readonly gameOver level;
	readonly enemyBossWizard boss;
	readonly enemyCircleAttackWizrd ring;

	public WizardTests()
	{
		level = Player();
		boss = Make().AddComponent<enemyBossWizard>();
		boss.gameObject.AddComponent<AudioSource>();
		boss.player = level.gameObject;
		boss.waitForAttack = 1;
		boss.timeBetweenAttack = 2;
		boss.position1 = Make(default, new Vector3(1, 0, 0)).transform;
		boss.position2 = Make(default, new Vector3(2, 0, 0)).transform;
		boss.position3 = Make(default, new Vector3(3, 0, 0)).transform;
		GameObject wizard = Prefab("wizard");
		wizard.AddComponent<AudioSource>();
		enemyBossWizardAppear appear = wizard.AddComponent<enemyBossWizardAppear>();
		appear.waitToShoot = 1;
		appear.animatedMesh = wizard;
		wizard.AddComponent<Animation>();
		GameObject staff = Prefab();
		staff.transform.parent = wizard.transform;
		staff.AddComponent<shootWizard>().rocketPrefab = Prefab("wizardFire");
		boss.wizardPrefab = wizard;

		ring = Make(default, default, boss.gameObject).AddComponent<enemyCircleAttackWizrd>();
		ring.waitBeforeAttack = 1;
		// Eight ghosts start at the same point under the ring, and only the first is the laugher.
		GameObject[] ghosts = Enumerable.Range(0, 8).Select(i => Make(default, new Vector3(5, 0, 0), ring.gameObject)).ToArray();
		foreach (GameObject ghost in ghosts)
		{
			ghost.AddComponent<Animation>();
			ghost.AddComponent<AudioSource>();
			ghost.AddComponent<wizardGhost>().isLaugher = ghost == ghosts[0];
		}
		(ring.enemymesh1, ring.enemymesh2, ring.enemymesh3, ring.enemymesh4) = (ghosts[0], ghosts[1], ghosts[2], ghosts[3]);
		(ring.enemymesh5, ring.enemymesh6, ring.enemymesh7, ring.enemymesh8) = (ghosts[4], ghosts[5], ghosts[6], ghosts[7]);
	}

	[Fact]
	public void WavesOfWizardsShootThenTheBossIsDefeatedAndTheCreditsRoll()
	{
		var seen = new List<GameObject>();
		var positions = new List<float>();
		var reverse = new List<bool>();
		Host.Step(0.02f);
		Assert.False(ring.enemymesh1.activeSelf);
		Host.Run(1);
		Assert.True(ring.enemymesh8.activeSelf);
		float y = ring.transform.position.y;
		Vector3 facing = ring.enemymesh1.transform.position;
		while (Time.time < 17)
		{
			Host.Step(0.02f);
			// Records each new wizard clone once, with its x position and the reverseCircle value
			// on the frame it appeared.
			foreach (GameObject copy in Host.All().Where(g => g.name == "wizard(Clone)" && !seen.Contains(g)).ToList())
			{
				seen.Add(copy);
				positions.Add(copy.transform.position.x);
				reverse.Add(enemyBossWizard.reverseCircle);
			}
			if (Time.time > 9 && Time.time < 9.03f)
			{
				// Around 9 seconds in, the laughing ghost plays its sound while the second ghost
				// is silent.
				Assert.True(ring.enemymesh1.GetComponent<AudioSource>().isPlaying);
				Assert.False(ring.enemymesh2.GetComponent<AudioSource>().isPlaying);
			}
		}
		// Six wizards appear over 17 seconds, at x 1, 2, 3, then 1, 2, 2, and each fires one shot.
		Assert.Equal(new float[] { 1, 2, 3, 1, 2, 2 }, positions);
		Assert.Equal(new[] { true, false, true, false, false, false }, reverse);
		// Over that time the ring rises 50 units and its ghosts move round it.
		Assert.Equal(50, ring.transform.position.y - y, 0);
		Assert.NotEqual(facing.x, ring.enemymesh1.transform.position.x);
		Assert.Equal(6, Count("wizardFire(Clone)"));

		Host.Run(1.1f);
		Assert.True(boss.GetComponent<AudioSource>().isPlaying);
		Assert.True(ring.enemymesh2.GetComponent<Animation>().IsPlaying("die"));
		Host.Run(6);
		Assert.False(ring.enemymesh1);
		Assert.Equal(0, Count("wizard(Clone)"));
		// About 7 seconds after the last wave, the ghosts and wizards are gone and the credits
		// show; level 1 loads 24 seconds later.
		Assert.True(level.credits.GetComponent<Renderer>().enabled);
		Host.Run(24);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void WithTheGameOverTheEndSignalsNoVictory()
	{
		Host.Run(17);
		gameOver.isGameOver = true;
		Host.Run(8);
		Assert.False(boss.GetComponent<AudioSource>().isPlaying || level.credits.GetComponent<Renderer>().enabled);
		// With the game over, the ghosts are not destroyed either.
		Assert.True(ring.enemymesh1);
	}

	[Fact]
	public void TheForceFieldFlashesOnAFireballHit()
	{
		GameObject field = Shown(false);
		field.AddComponent<forceFieldWizard>();
		Host.Collide(field, Make("projectileFire"));
		Assert.True(field.GetComponent<Renderer>().enabled);
		Host.Run(1.2f);
		Assert.True(field.GetComponent<Renderer>().enabled);
		Host.Run(0.2f);
		// A fireball shows the force field for between 1.2 and 1.4 seconds.
		Assert.False(field.GetComponent<Renderer>().enabled);
	}
}
