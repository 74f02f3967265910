using UnityEngine;

public class switchLevels : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
		// Escape always goes to build index 1, whatever level is open.
		if(Input.GetKeyDown( KeyCode.Escape))
				Application.LoadLevel( 1 );
	}
}
