using UnityEngine;
using System.Collections;

[System.Serializable]
public class projectileMove : MonoBehaviour
{
    public GameObject flameLavaBallMesh;//flameLavaBall mesh gameobject

    public float lavaBallApprTime;//time variable to set projectile time


    public  projectileMove()//sets the time here.
    {
        lavaBallApprTime = 0.3f;
    }//constructor ends here.

    /// <summary>
    /// Start runs as a coroutine, so the mesh stays hidden for lavaBallApprTime seconds after spawn
    /// (0.3 by default) before its renderer is enabled.
    /// </summary>
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(lavaBallApprTime);//waits before showing the lava model.

        flameLavaBallMesh.GetComponent<Renderer>().enabled=true;//sets the flame lavaball mesh to appear after lavaBallApprTime seconds.

    }//Start method ends here.


    public virtual void Update()
    {

        // Searches by tag every frame; if no object is tagged Player the result is null and the
        // next line throws.
        GameObject player = GameObject.FindWithTag("Player");//finds player
        transform.LookAt(player.transform);//looks at player
        }//Update method ends here.

    public virtual void Main()
    {
    }
}
