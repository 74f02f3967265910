using UnityEngine;

//once the player gets near, scaleRate grows the object until a max size is reached, then starts shrinking it.

[System.Serializable]
public class scaleUpDown : MonoBehaviour
{
    public float scaleRate;

    public float minScale;

    public float maxScale;

    /// <summary>
    /// Set once on contact and never cleared, so pulsing continues for the rest of the object's
    /// life.
    /// </summary>
    public bool hitPlayer;//bool to see if a object has been hit by a player or not.


    public scaleUpDown ()
    {

        scaleRate = 1f;
minScale = 3f;
maxScale = 3.5f; 
    }//sets values of variables.

public virtual void OnTriggerEnter(Collider other)//function to sense if player gets near object from collider trigger... 
    {

        // Needs a trigger collider on this object and a Rigidbody on one side, or OnTriggerEnter
        // never fires.
        if(other.gameObject.tag == "Player" )//if gameobject is has tag with player...
        hitPlayer = true;//the setter method for the bool...if true...bool = true
    }//funct ends here



/// <summary>
/// Adds scaleRate per second to every axis, scaled by the frame's time.
/// </summary>
public virtual void ApplyScaleRate()//method to increase or decrease size of object depending on certain parameters.
    {
        transform.localScale = transform.localScale + Vector3.one * scaleRate * Time.deltaTime;//scales up or down
    }//funct here

    /// <summary>
    /// Flips the sign only past the bounds, so the scale overshoots by up to one frame's step.
    /// </summary>
    public virtual void pulse()
    {
        if(transform.localScale.x < minScale)//if below minScale, minScale = 3
                    {
                scaleRate = Mathf.Abs(scaleRate);
            }//makes sure scaleRate is never a negative value,grows object.
    else if (transform.localScale.x > maxScale)//if above maxScale, maxScale = 3.5
                 scaleRate = -Mathf.Abs(scaleRate);//makes scaleRate into a negative value, shrinks object

    ApplyScaleRate();//applies to scaleRate method

    }//end of pulse method

    public virtual void Update()
    {
        if(hitPlayer)
        pulse();
    }

    public virtual void Main()
    {
    }
}
