using UnityEngine;

[System.Serializable]
public class projectileDragonFlame : MonoBehaviour
{
public Transform target;//target which dragonBall will aim at

/// <summary>
/// Units per second that the flame flies forward.
/// </summary>
public float moveSpeed; //moveSpeed of dragonBall

public projectileDragonFlame()//sets the moveSpeed here.
{
moveSpeed = 10;
}//constructor ends here.
    
    public virtual void Start()
    {
    }//Start ends here.

    /// <summary>
    /// Re-aims every frame, so the projectile keeps tracking a moving target; target must be
    /// assigned or LookAt has nothing to face.
    /// </summary>
    public virtual void Update()//function to set dragonBall to aim at target gameobject and update rotation.
    {
        transform.LookAt (target);  
        transform.Translate (Vector3.forward * moveSpeed * Time.deltaTime);
        }//Update method ends here.

    public virtual void Main()
    {
    }
}
