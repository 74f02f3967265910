/*
 * Touching an Enemy or projectileBeholder object ends the level as lost: gauntletNarms is
 * deactivated, a game-over object appears, and after five seconds the scene reloads, or demoMV
 * loads in demo mode. The victory coroutines show a victory or credits object and load the next
 * build index or index 1, but only while towerHealth.towerDestroyed is false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class gameOver : MonoBehaviour
{
	public bool isDemo;
	public bool isFirstLevel;
	public GameObject gameOverObject;
	public GameObject victory;
	public GameObject credits;
	[NonSerialized]
	public static bool isGameOver;
	public GameObject gauntletNarms;
	public virtual void  Start()
	{
		isGameOver = false;
	}
	public virtual void  OnCollisionEnter( Collision collision)
	{
		// Every qualifying collision starts another restartGame coroutine.
		if (collision.gameObject.tag == "Enemy" || collision.gameObject.tag == "projectileBeholder")
			StartCoroutine(restartGame());
	}
	public virtual IEnumerator restartGame()
	{
		isGameOver = true;
		gauntletNarms.active = false;
		gameOverObject.GetComponent<Renderer>().enabled = true;
		// Unparented so it stops following its former parent.
		gameOverObject.transform.parent = null;
		yield return new WaitForSeconds(5);
		// On the first level the coroutine only waits one more second and loads nothing.
		if (isFirstLevel)
		{
			yield return new WaitForSeconds(1);
		}
		else
		{
			if (!isDemo)
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			else
			{
				Application.LoadLevel("demoMV");
			}
		}
	}
	public virtual IEnumerator  victoryLevel()
	{
		if (!towerHealth.towerDestroyed)
		{
			victory.GetComponent<Renderer>().enabled = true;
			victory.transform.parent = null;
			yield return new WaitForSeconds(5);
			// Advances by build index, for example from scene 2 to scene 3.
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}
	public virtual IEnumerator  victoryFinalLevel()
	{
		if (!towerHealth.towerDestroyed)
		{
			credits.GetComponent<Renderer>().enabled = true;
			credits.transform.parent = null;
			// Credits stay for 24 seconds before build index 1 loads.
			yield return new WaitForSeconds(24);
			Application.LoadLevel(1);
		}
	}
}
