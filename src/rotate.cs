using UnityEngine;

/// <summary>
/// Rotates the thing.
/// </summary>
[System.Serializable]
public class rotate : MonoBehaviour
{
    public float x;
   
    public float y;

    public float z;


    public rotate()
    {
        x = 10; y = 15; z = 25;//sets x,y,z values. 
    }//constructor ends here.

    /// <summary>
    /// Speeds are degrees per second; multiplying by deltaTime keeps rotation rate independent of
    /// frame rate, e.g. 60 fps turns x by 10/60 degrees per frame.
    /// </summary>
    public virtual void LateUpdate()//function to implement rotation
    {
        transform.Rotate(Time.deltaTime * x, Time.deltaTime * y, Time.deltaTime * z);//rotates transform around the x, y and z axes by the inputted speeds.
    }//LateUpdate method ends here.

    public virtual void Main()
    {
    }
}
