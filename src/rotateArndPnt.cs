using UnityEngine;

[System.Serializable]
public class rotateArndPnt : MonoBehaviour
{
    public Transform rotateAroundThis;

    public float rotationSpeed; //variable to set game obj speed

    public rotateArndPnt()
    {
        rotationSpeed = 20f;
    }//sets speed to 20

    /// <summary>
    /// Runs at the fixed timestep, where Time.deltaTime returns the fixed step, so 20 gives 20
    /// degrees per second around the world up axis.
    /// </summary>
    public virtual void FixedUpdate()//this function rotates around object passed into it at rotationSpeed degrees per second
    {
        transform.RotateAround(rotateAroundThis.position, Vector3.up, rotationSpeed * Time.deltaTime);//transform rotates around object position
    }

    public virtual void Main()
    {
    }
}
