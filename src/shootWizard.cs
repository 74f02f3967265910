/*
 * Places a copy of rocketPrefab at this object's position and rotation, without setting any
 * velocity.
 */
using UnityEngine;
using System.Timers;

public class shootWizard : MonoBehaviour
{
	void LaunchProjectile ()
	{
		Instantiate(rocketPrefab, transform.position, transform.rotation);
    }

public GameObject rocketPrefab;
}
