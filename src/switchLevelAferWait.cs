/*
 * Loads scene index loadThisLevel once, waitThisLong seconds after this object starts.
 */
using UnityEngine;
using System.Collections;

public class switchLevelAferWait : MonoBehaviour {

	public int waitThisLong = 10;
	public int loadThisLevel = 1;
	
	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds(waitThisLong);
	    Application.LoadLevel(loadThisLevel);
	}
	
	
}
