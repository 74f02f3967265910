/*
 * Checks the player's gameOver script. An enemy's touch or an enemy projectile ends the game and
 * reloads, and a victory message loads the next level. The start screen and the how-to-play sign
 * follow their own timings.
 */
using UnityEngine;
using Xunit;

public class LevelFlowTests : Level
{
	readonly gameOver level;

	public LevelFlowTests() { level = Player(); }

	/// <summary>
	/// A sign counts as shown when its renderer is on and it has been detached from the player.
	/// </summary>
	bool SignShown(GameObject sign) { return sign.GetComponent<Renderer>().enabled && sign.transform.parent == null; }

	[Fact]
	public void AnEnemysTouchEndsTheGameAndReloadsTheLevelAndVictoryLoadsTheNext()
	{
		Application.loadedLevel = 3;
		Host.Step(0.02f);
		Host.Collide(level.gameObject, Make("Enemy"));
		Assert.True(gameOver.isGameOver && SignShown(level.gameOverObject));
		Assert.False(level.gauntletNarms.activeSelf);
		Host.Run(4.9f);
		Assert.Equal(0, Application.levelLoads);
		Host.Run(0.2f);
		// The reload comes about 5 seconds after the game over and keeps level 3.
		Assert.Equal((3, 1), (Application.loadedLevel, Application.levelLoads));

		level.SendMessage("victoryLevel");
		Assert.True(SignShown(level.victory));
		Host.Run(5.1f);
		// Victory loads the level after the current one, 3 to 4.
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void TheDemoReloadsDemoMVAndTheFirstLevelNothing()
	{
		level.isDemo = true;
		Host.Collide(level.gameObject, Make("projectileBeholder"));
		Host.Run(5.1f);
		Assert.Equal("demoMV", Application.loadedLevelName);

		level.isFirstLevel = true;
		level.SendMessage("restartGame");
		Host.Run(8);
		// On the first level a restart loads nothing more, so the count stays at the one load
		// above.
		Assert.Equal(1, Application.levelLoads);
	}

	[Fact]
	public void VictoryDoesNothingWithTheTowerDestroyed()
	{
		towerHealth.towerDestroyed = true;
		level.SendMessage("victoryLevel");
		Host.Run(6);
		Assert.False(level.victory.GetComponent<Renderer>().enabled);
		Assert.Equal(0, Application.levelLoads);
	}

	[Fact]
	public void ATapAfterTheWaitScaresOnceAndLoadsLevelTwo()
	{
		tapToStartGame start = Make().AddComponent<tapToStartGame>();
		start.gameObject.AddComponent<AudioSource>();
		start.inYourFaceScare = Prefab("scare");
		start.instantiateScareHere = Make(default, new Vector3(0, 2, 1)).transform;
		Host.Run(1);
		Click();
		Assert.False(start.GetComponent<AudioSource>().isPlaying);
		Host.Run(4.1f);
		// A click before 5 seconds does nothing; the first one after that starts the sound and the
		// scare, and the next one adds no second scare.
		Click();
		Click();
		Assert.True(start.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1, Count("scare(Clone)"));
		// The scare clone takes the spawn point's height of 2.
		Assert.Equal(2, GameObject.FindWithTag("scare").transform.position.y);
		Host.Run(6);
		Assert.Equal((2, 1), (Application.loadedLevel, Application.levelLoads));
		Input.PressKey(KeyCode.Escape);
		Host.Step(0.02f);
		Assert.True(Application.quit);
	}

	[Fact]
	public void HowToPlayShowsOnTheFirstTwoStartsOnly()
	{
		for (int start = 1; start <= 3; start++)
		{
			GameObject sign = Shown(false, level.gameObject);
			sign.AddComponent<howToPlayShow>();
			Host.Run(1.6f);
			// howToPlayShow.showOnlyTwice is static, so the third sign stays hidden; each sign is
			// hidden again 1.5 seconds later.
			Assert.Equal(start <= 2, SignShown(sign));
			Host.Run(1.5f);
			Assert.False(sign.GetComponent<Renderer>().enabled);
		}
	}
}
