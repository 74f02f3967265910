using UnityEngine;

[System.Serializable]
public class shootD : MonoBehaviour {

    public GameObject pheonixStatic;

    public Rigidbody rocket;

    public float speed;

    public bool isAudioHand;

    public bool isCastingMagic;

    public float fireRate;

    private float lastShot;

    public float ainimationSpeed;

    public float countSecondsFromStart;

    public GameObject animatedHands;

    public Rigidbody pheonix;

    public float chargeTime;

    public bool isCharging;


    public shootD()
    {
        speed = 10f;
        fireRate = 0.5f;
        ainimationSpeed = 4f;
        chargeTime = 0;

    }//constructor parameters here.

    public virtual void Update()//on update using a mouse press makes a fireball.
    {

        // chargeTime starts at 0 and only resets after a shot.
        if ( isCharging == true )
        chargeTime += 1 * Time.deltaTime;

        if ( Input.GetMouseButton(0)) 
        {
            isCharging = true;
            // At 2 seconds of accumulated charge the static phoenix model is shown as a charge
            // cue.
            if ( chargeTime >= 2 )
            {
                pheonixStatic.active = true; // shows a different projectile when charged.
            }
        }

        if ( Input.GetMouseButtonUp(0)) // Picks the projectile by the time the button has been pressed i.e charging.
        {
                     
            // A release between 0.5 and 2 seconds fires nothing and does not reset chargeTime or
            // isCharging, so charge keeps building.
            if ( chargeTime < 0.5f )
            {
                FireRocket();
                isCharging = false;
                chargeTime = 0;
            }

        // Nested in the release block, so the repeated button check is always true here; a rocket
        // resets chargeTime to 0 first, so both cannot fire together.
        if ( Input.GetMouseButtonUp(0) && ( chargeTime >= 2 ))
        {
        
            pheonixStatic.SetActive(false);//deactivite statuc object
            FirePheonix();
       
            isCharging = false;
            chargeTime = 0;
       
        }
        }

    }

    public virtual void FireRocket()//function to fire a rocket (magic fireball)
    {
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

    public virtual void FirePheonix()//function to fire a phoenix
    {
        playMagicCastAnim();//plays a "magical" anim
        Rigidbody ObjInstance = ( Rigidbody )Instantiate( pheonix, transform.position, transform.rotation );
        ObjInstance.velocity = transform.forward * speed;
        countSecondsFromStart = 0;
    }//end of this extravagance->haha gg.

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
