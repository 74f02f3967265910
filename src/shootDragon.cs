using UnityEngine;

[System.Serializable]
public class shootDragon : MonoBehaviour {

	public GameObject rocketPrefab;

	public shootDragon()
	{

	}//Constructor with no parameters, used for class use...

	//function to call in other scripts...
	public virtual void LaunchProjectile () {
	
		// The spawned object is returned but not kept, so its motion must come from components on
		// rocketPrefab.
		Instantiate (rocketPrefab, transform.position, transform.rotation);//Instantiates the object at the dragon's position.
	}

    public virtual void Main()
    {
    }
}
