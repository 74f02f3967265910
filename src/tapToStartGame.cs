/*
 * Runs the start screen. After a delay it accepts one left click, which plays a sound, spawns a
 * scare object and loads scene 2 six seconds later. Escape quits.
 */
using UnityEngine;
using System.Collections;

public class tapToStartGame : MonoBehaviour {

	
	public bool userHasHMDon;
	
	public GameObject inYourFaceScare;
	
	public Transform instantiateScareHere;
	
	public bool scareOnce;
	
	public int waitForLoadRoomAppear = 5;
	
	public bool startGameOnce;
	
	public float waitGoBtnLive = 5; 
	
	void Awake()
	{
	   startGameOnce = false;
		scareOnce = false;							//will trigger get this scare going once
		
		// WaitForSeconds uses scaled time, so resetting timeScale to 1 makes the waits below last
		// real seconds.
		Time.timeScale=1; 
		
		
	}
	
	
	// Use this for initialization
	void Start () {
		 userHasHMDon = false;

		}
	
			void Update()
		
	{
		
		// A new userReady coroutine starts every frame, and the first of them sets userHasHMDon
		// waitGoBtnLive seconds after the first Update.
		StartCoroutine(userReady());
		
		// The two flags let this branch run only once per scene load.
		if (Input.GetMouseButtonDown(0) && userHasHMDon && !scareOnce && !startGameOnce)
		{
			
			GetComponent<AudioSource>().Play();
			
			StartCoroutine(scareNStartGame());										//after couple seconds starts game
			
			scareOnce = true;
			startGameOnce = true;
		}
		
		if(Input.GetKeyDown( KeyCode.Escape ) )
			Application.Quit(); 
	}
	
	IEnumerator userReady()
	{
		yield return new WaitForSeconds (waitGoBtnLive);
		
		userHasHMDon = true;
		
	}
	
	IEnumerator scareNStartGame() 
	{
		
		Instantiate(inYourFaceScare, instantiateScareHere.transform.position, instantiateScareHere.transform.rotation);
		// The scare object stays up for 6 seconds before scene 2 loads.
		yield return new WaitForSeconds (6);
		Application.LoadLevel(2);
	}
}
