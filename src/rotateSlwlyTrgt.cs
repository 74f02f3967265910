using UnityEngine;

[System.Serializable]
public class rotateSlwlyTrgt : MonoBehaviour
{
    public Transform targetObj;

    public rotateSlwlyTrgt()
    {

    }//empty constructor here

    /// <summary>
    /// Runs every frame; targetObj must be assigned or reading its position throws.
    /// </summary>
    public virtual void Update()//function to set crab to point at player object at all times during update.
    {
        Vector3 targetPosition = targetObj.position;
        // Flattening to y = 0 keeps the facing horizontal only when this object also sits at
        // height 0; otherwise it tilts toward the ground plane.
        targetPosition.y = 0;//locks the height so the model doesn't tilt when rotating.
        transform.LookAt(targetPosition);

    }//end of the method here
    public virtual void Main()
    {
    }
}
