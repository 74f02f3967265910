using UnityEngine;

[System.Serializable]
public class shootC : MonoBehaviour {

    public Rigidbody projectile;

    public int speed;

    public float fireRate;

    private float nextFire;

    public float chargeDamage;

    public float chargeRate;

    public int charging;

    public shootC()
    {
        speed = 20;
        fireRate = 0.5f;
        chargeRate = 0.5f;
    }//sets values here.

	/// <summary>
	/// Button down starts a charge; release casts a projectile at speed and resets the charge.
	/// </summary>
	public virtual void Update () {//updates the value of vars at interval depending on what is called.

                if(Input.GetMouseButtonDown(0))
        {
            charging =1;
            chargeDamage = 0;
        }//sets to charge active means "come to dad" beam is active

        if(charging == 1)
        chargeDamage = chargeDamage + (chargeRate * Time.deltaTime);//with beam aspects of "come to dad" spell.

        if(Input.GetMouseButtonUp(0))//then after charged up..
        {
        if(Time.time >= nextFire)
        {
            Rigidbody ObjInstance = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
            ObjInstance.velocity =transform.forward *speed;
        }

        // The cooldown restarts on every release, even one blocked by it.
        nextFire = Time.time + fireRate;
            Debug.Log("Fired, Charge Reset!");
            chargeDamage = 0;
            charging = 0;
        }
    }

    public virtual void Main()
    {
    }
}
