using UnityEngine;

[System.Serializable]
public class shootCenter : MonoBehaviour
{
    public float pheonixSpeed;

    public Rigidbody pheonix;

    public float fireRate;

    private float lastShot;

    public float ainimationSpeed;

    public float speed;

    public GameObject animatedHands;

    public shootCenter()//set parameters: speeds, fireRate limit and animation speed.
    {
        pheonixSpeed = 10f;
        fireRate = 0.5f;
        ainimationSpeed = 4f;
        speed = 10f;

    }//constructor ends here.

    public virtual void FirePheonix()
    {

        if (Time.time > (fireRate + lastShot))//checks and sets "off time duration for being able to fire another projectile"
        {
            playMagicCastAnim(); //plays the magic anim when being casted
            Rigidbody ObjInstance = (Rigidbody)Instantiate(pheonix, transform.position, transform.rotation);
            ObjInstance.velocity = transform.forward * pheonixSpeed;
            lastShot = Time.time;
            }
    }
    
    /// <summary>
    /// //plays the necssary animations to show that the character in "game land" is firing a spell/projectile
    /// </summary>
    public virtual void playMagicCastAnim()//this function is to make the hands look like they are  firing a projectile
    {
        animatedHands.GetComponent<Animation>()["fire"].speed = ainimationSpeed;//animated hands gameobject...plays its fire animation, instantiate fire anim
        animatedHands.GetComponent<Animation>().Play("fire");//plays the fire animation attached to "animated hands" game object
        animatedHands.GetComponent<Animation>().CrossFade("idle"); // at the end, cross fades to the idle animation
    }
    public virtual void Main()
    {
    }
}
