/*
 * A component whose Start and Update bodies are both empty.
 */
using System;
using UnityEngine;

[Serializable]
public class gameOver1 : MonoBehaviour
{
	public virtual void  Start()
	{
	}
	public virtual void  Update()
	{
	}
}
