// The engine's part for one small level: builds it in code as the level would hold it, steps its frames,
// plays the player's mouse and delivers the contacts that the physics would. The scripts in src/ do the rest.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// The position is set while the object is still a root, and the parent setter keeps the world
	/// position, so the point given stays its world point once parented.
	/// </summary>
	static GameObject Make(string name, string tag, Vector3 position, GameObject parent = null)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.position = position;
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Host.Prefab keeps the object out of the scene, so Step never reaches it and components added
	/// here get no Awake; Instantiate copies it into the scene.
	/// </summary>
	static GameObject Prefab(string name, string tag)
	{
		GameObject go = Host.Prefab(name);
		go.tag = tag;
		go.AddComponent<Collider>();
		return go;
	}

	static GameObject Sign(string name, GameObject player)
	{
		// The sign sits 1 up and 2 ahead of the player and is parented to it; its renderer starts
		// disabled, and the game-over report reads that flag as whether the sign shows.
		GameObject sign = Make(name, "Untagged", player.transform.position + new Vector3(0, 1, 2), player);
		sign.AddComponent<Renderer>().enabled = false;
		return sign;
	}

	static enemy Enemy(string name, Vector3 position, float secondsToWait, float speed, GameObject explosion)
	{
		GameObject go = Make(name, "Enemy", position);
		go.AddComponent<Collider>();
		go.AddComponent<AudioSource>();
		go.AddComponent<Renderer>().enabled = false;
		// AddComponent calls Awake at once, since the object is in the scene, before the fields
		// below are set; Start waits for the first Host.Step, when they are all filled.
		enemy e = go.AddComponent<enemy>();
		e.myMesh = go;
		e.animatedMesh = Make(name + " mesh", "Untagged", position, go);
		e.animatedMesh.AddComponent<Animation>();
		e.secondsToWait = secondsToWait;
		e.mySpeed = speed;
		e.explosionPrefab = e.smallHitExplPrefab = explosion;
		e.blastSound = new AudioClip { name = "blast" };
		return e;
	}

	static void Main()
	{
		GameObject player = Make("player", "Player", new Vector3(0, 1, 0));
		player.AddComponent<Collider>();
		gameOver level = player.AddComponent<gameOver>();
		level.gameOverObject = Sign("game over sign", player);
		level.victory = Sign("victory sign", player);
		level.credits = Sign("credits", player);
		level.gauntletNarms = Make("gauntlet and arms", "Untagged", player.transform.position, player);

		GameObject tower = Make("tower", "Untagged", new Vector3(0, 0, -5));
		tower.AddComponent<AudioSource>();
		tower.AddComponent<towerHealth>().playerHealthObject = player;

		GameObject explosion = Prefab("explosion", "Untagged");
		explosion.AddComponent<destroyAftrWait>().waitBeforeDestroy = 1;
		GameObject hand = Make("hand", "Untagged", player.transform.position, player);
		hand.AddComponent<AudioSource>();
		shootD cast = hand.AddComponent<shootD>();
		cast.isAudioHand = true;
		cast.animatedHands = level.gauntletNarms;
		cast.animatedHands.AddComponent<Animation>();
		cast.pheonixStatic = Make("static phoenix", "Untagged", hand.transform.position, hand);
		cast.pheonixStatic.SetActive(false);
		foreach (string spell in new[] { "fireball", "phoenix" })
		{
			// Fireball copies get the tag projectileFire and phoenix copies get projectilePheonix;
			// the shot scan in the frame loop finds copies by the projectile prefix.
			GameObject shot = Prefab(spell, spell == "fireball" ? "projectileFire" : "projectilePheonix");
			shot.AddComponent<destroyMe>().bigExplosion = explosion;
			if (spell == "fireball") cast.rocket = shot.AddComponent<Rigidbody>();
			else cast.pheonix = shot.AddComponent<Rigidbody>();
		}

		enemy imp = Enemy("imp", new Vector3(-2, 1, 12), 0.5f, 1.5f, explosion);
		enemy harpy = Enemy("harpy", new Vector3(3, 1, 20), 2, 3, explosion);
		var enemies = new List<enemy> { imp, harpy };
		// Each enemy's health as last printed, so a hit line can show before and after.
		var health = enemies.ToDictionary(e => e, e => e.myHealth);
		// Pairs already delivered. Destroy takes effect only at the end of a later Step, so a shot
		// that hits is still beside the enemy next frame and would be sent the contact again.
		var contacts = new HashSet<(GameObject, GameObject)>();
		var seen = new HashSet<GameObject>();
		bool over = false;

		Console.WriteLine("The level: the player at the origin, the tower behind, an imp and a harpy out ahead.");
		// The loop ends after 20 s of game time, which is 1000 steps of 0.02 s at time scale 1, or
		// as soon as anything calls Application.LoadLevel.
		for (int frame = 1; Time.time < 20 && Application.levelLoads == 0; frame++)
		{
			float t = Time.time;
			// The player: holds the button on the imp until the phoenix shows, then clicks a fireball at the harpy.
			if (t > 0.1f && t < 0.12f) { hand.transform.LookAt(imp.transform); Input.SetMouseButton(true); }
			if (cast.pheonixStatic.activeSelf && imp) Input.SetMouseButton(false);
			// The press and the release are two windows apart, so the button is held for about two
			// Steps, which makes a click; this is skipped once the harpy is destroyed.
			if (t > 3f && t < 3.02f && harpy) { hand.transform.LookAt(harpy.transform); Input.SetMouseButton(true); }
			if (t > 3.04f && t < 3.06f) Input.SetMouseButton(false);
			Host.Step(0.02f);

			foreach (GameObject shot in Host.All().Where(g => g.name.EndsWith("(Clone)") && g.tag.StartsWith("projectile")).ToList())
			{
				if (seen.Add(shot)) Console.WriteLine("{0,5:F2} s  the hand casts a {1}", Time.time, shot.name.Replace("(Clone)", ""));
				// Being closer than 1 m stands in for a physics contact; the bool test drops
				// enemies that are already destroyed.
				foreach (enemy e in enemies.Where(e => e && (e.transform.position - shot.transform.position).magnitude < 1))
					if (contacts.Add((shot, e.gameObject)))
					{
						// The pair is recorded before Host.Collide, which sends nothing if either
						// side is inactive or has collisions off, so such a contact is not tried
						// again.
						Host.Collide(shot, e.gameObject);
						Console.WriteLine("{0,5:F2} s  the {1} hits the {2}: health {3} -> {4}", Time.time, shot.name.Replace("(Clone)", ""), e.name, health[e], e.myHealth);
						health[e] = e.myHealth;
					}
			}
			foreach (enemy e in enemies.ToList())
			{
				// A destroyed enemy tests false, but its name still reads from its GameObject, so
				// the death line can name it.
				if (!e)
				{
					Console.WriteLine("{0,5:F2} s  the {1} dies in an explosion", Time.time, e.name);
					enemies.Remove(e);
					continue;
				}
				float distance = (e.transform.position - player.transform.position).magnitude;
				// Every 50th frame, which is once a second at 0.02 s steps.
				if (e.isTimeToGo && !gameOver.isGameOver && frame % 50 == 0)
					Console.WriteLine("{0,5:F2} s  the {1} closes in, {2:F1} m away", Time.time, e.name, distance);
				// The pair is recorded only once the enemy is within 1.5 m, so each enemy attacks
				// the player once.
				if (distance < 1.5f && contacts.Add((e.gameObject, player)))
				{
					Host.Collide(e.gameObject, player);
					Console.WriteLine("{0,5:F2} s  the {1} reaches the player and attacks", Time.time, e.name);
				}
			}
			if (gameOver.isGameOver && !over)
			{
				over = true;
				Console.WriteLine("{0,5:F2} s  game over: the sign shows ({1}), the arms are gone ({2})", Time.time,
					level.gameOverObject.GetComponent<Renderer>().enabled, !level.gauntletNarms.activeSelf);
			}
		}
		Console.WriteLine("{0,5:F2} s  level {1} reloaded", Time.time, Application.loadedLevel);
	}
}
