using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty level: the engine reset and the scripts' static flags as a level start sets them.</summary>
public abstract class Level
{
	protected Level()
	{
		Host.Reset();
		gameOver.isGameOver = false;
		towerHealth.towerDestroyed = false;
		enemy.bossTrigger = false;
		enemyBossWorm.attackable = false;
		enemyGiantBoss.areWeThereYet = false;
		bossCyclopseEyeHealth.myEyeIsHit = false;
		enemyBossWizard.reverseCircle = false;
		howToPlayShow.showOnlyTwice = 0;
	}

	/// <summary>An object in the scene with the tag, at the position, under the parent.</summary>
	protected static GameObject Make(string tag = "Untagged", Vector3 position = default, GameObject parent = null)
	{
		var go = new GameObject(tag) { tag = tag };
		go.transform.position = position;
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>The Player with gameOver, its hidden signs and its arms, as a level holds it.</summary>
	protected static gameOver Player()
	{
		gameOver level = Make("Player").AddComponent<gameOver>();
		level.gameOverObject = Shown(false, level.gameObject);
		level.victory = Shown(false, level.gameObject);
		level.credits = Shown(false, level.gameObject);
		level.gauntletNarms = Make(default, default, level.gameObject);
		return level;
	}

	/// <summary>A child object with a renderer, shown or hidden.</summary>
	protected static GameObject Shown(bool shown, GameObject parent = null)
	{
		GameObject go = Make(default, default, parent);
		go.AddComponent<Renderer>().enabled = shown;
		return go;
	}

	/// <summary>An object kept out of the scene for Instantiate.</summary>
	protected static GameObject Prefab(string tag = "Untagged")
	{
		GameObject go = Host.Prefab(tag);
		go.tag = tag;
		return go;
	}

	protected static int Count(string name)
	{
		int n = 0;
		foreach (GameObject g in Host.All()) if (g.name == name) n++;
		return n;
	}

	/// <summary>A press held for the frames, then the release.</summary>
	protected static void Click(int frames = 1)
	{
		Input.SetMouseButton(true);
		for (int i = 0; i < frames; i++) Host.Step(0.02f);
		Input.SetMouseButton(false);
		Host.Step(0.02f);
	}
}
