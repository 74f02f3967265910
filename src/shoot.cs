using UnityEngine;

[System.Serializable]
public class shoot : MonoBehaviour
{
    public Rigidbody rocket;

    public float speed;//speed of magic fireball created

    public bool isAudioHand;

    public bool isCastingMagic;//bool to set if mage is casting

    public float fireRate;

    private float lastShot;

    public float ainimationSpeed;

    public float countSecondsFromStart;

    public GameObject animatedHands;

    public Rigidbody pheonix; // Fire pheonix


    public shoot()
    {
        speed = 10f;
        fireRate = 0.5f;
        ainimationSpeed = 4f;

    }//constructor parameters here.

    /// <summary>
    /// While held, countSecondsFromStart adds up the frame times, so on release it holds the hold
    /// length.
    /// </summary>
    public virtual void Update()//on update using a mouse press makes a fireball.
    {
        if ( Input.GetMouseButton(0))
        {
            countSecondsFromStart += Time.deltaTime;
        }

        if ( Input.GetMouseButtonUp(0) && ( countSecondsFromStart <= 2 ))
        {
            FireRocket();
        }
        // Not an else: FireRocket resets the counter to 0 first, so a rocket release does not also
        // launch a phoenix.
        if (Input.GetMouseButtonUp(0) && ( countSecondsFromStart >= 2 ))
        {
            FirePheonix();
        }

    }//method end here

    public virtual void FireRocket()//function to fire a rocket (magic fireball)
    {
        // Cooldown: a rocket fires only when more than fireRate seconds (0.5 by default) have
        // passed since the last one.
        if ( Time.time > ( fireRate + lastShot ))
        {
            playMagicCastAnim(); //plays the magic anim when being casted
            Rigidbody ObjInstance = ( Rigidbody )Instantiate( rocket, transform.position, transform.rotation );
            ObjInstance.velocity = transform.forward * speed;
            if ( isAudioHand == true )
            GetComponent<AudioSource>().Play();
            lastShot = Time.time;
        }
        countSecondsFromStart = 0;
    }//FireRocket method ends here

    /// <summary>
    /// No cooldown check here, unlike FireRocket.
    /// </summary>
    public virtual void FirePheonix()//function to fire a phoenix
    {
        playMagicCastAnim();//plays a "magical" anim
        Rigidbody ObjInstance = ( Rigidbody )Instantiate( pheonix, transform.position, transform.rotation );
        ObjInstance.velocity = transform.forward * speed;
        countSecondsFromStart = 0;
    }//end of this extravagance->haha gg.

    /// <summary>
    /// Plays "fire" at ainimationSpeed, then crossfades to "idle", so the idle blend starts right
    /// away; both clips must exist on animatedHands.
    /// </summary>
    public virtual void playMagicCastAnim()//plays the magical cast animation for shooting...either fireball or phoenix.
    {
        animatedHands.GetComponent<Animation>()["fire"].speed = ainimationSpeed;
        animatedHands.GetComponent<Animation>().Play("fire");
        animatedHands.GetComponent<Animation>().CrossFade("idle");
    }

    public virtual void Main()
    {
    }
}
