/*
 * Hides four enemy meshes for waitBeforeAttack seconds, then shows them and starts a group motion
 * in Update. On the first active frame, checkStopTime sets isRising for riseTime seconds. During
 * that time the object climbs and turns by rotateSpeed1, and it always turns by rotateSpeed2 times
 * reverse.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class enemyCircleAttack : MonoBehaviour
{
	public float waitBeforeAttack = 55;
 	
	public bool isGrpRiseTime;

	public float rotateSpeed1 = 5.0f; 
	public float rotateSpeed2 = 5.0f; 
	public float riseSpeed = 5.0f;
	
	public bool isRising;
	public float riseTime = 10.0f;
	
	//is there a better way to assign a 1 or a -1 value Int8?		
	public int reverse = -1;
			
	public GameObject enemymesh1;
	public GameObject enemymesh2;
	public GameObject enemymesh3;
	public GameObject enemymesh4;
	
	
	
	public bool doneOnce;
	
	
public IEnumerator Start()
{
	isGrpRiseTime = false;		
	hideEnemyMeshes();
	yield return new WaitForSeconds (waitBeforeAttack);

	showEnemyMeshes();	

	isGrpRiseTime = true;
	yield return new WaitForSeconds(1.8f);
}

public void Update()
{

	if(isGrpRiseTime)
	{
		
		// doneOnce makes sure the rise timer starts only once.
		if(!doneOnce) 
			StartCoroutine(checkStopTime());
		
		if(isRising) 
		{
			transform.Translate(Vector3.up * riseSpeed * Time.deltaTime,Space.World);
			transform.Rotate(Vector3.up * rotateSpeed1 * Time.deltaTime, Space.World);
			
		}
			// Runs every frame, rising or not. With the defaults 5 and -1, the two rotations
			// cancel while rising (5 + 5 × -1 = 0). Afterwards the object spins at -5 degrees per
			// second.
			transform.Rotate(Vector3.up * rotateSpeed2 * reverse * Time.deltaTime, Space.World);

		
			
	}
}



public IEnumerator checkStopTime()
	{
		doneOnce = true;
		isRising = true;
		
		yield return new WaitForSeconds(riseTime);
		isRising = false;
			
	}
	
	
	
public void hideEnemyMeshes()
{	
	enemymesh1.SetActive(false);
	enemymesh2.SetActive(false);
	enemymesh3.SetActive(false);
	enemymesh4.SetActive(false);
}
public void showEnemyMeshes()
{
	enemymesh1.SetActive(true);
	enemymesh2.SetActive(true);
	enemymesh3.SetActive(true);
	enemymesh4.SetActive(true);
}
}
