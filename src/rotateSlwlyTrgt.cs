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
        targetPosition.y = transform.position.y;//locks the height so the model doesn't tilt when rotating.
        transform.LookAt(targetPosition);

    }//end of the method here
    public virtual void Main()
    {
    }
}
