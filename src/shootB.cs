using UnityEngine;

[System.Serializable]
public class shootB : MonoBehaviour
{
    public float fireRate;

    public float chargeRate;

    public float lastShot;

    public bool isShootingSmall;

    public shootB()
    {
        chargeRate = 3;
        lastShot = 1;//thus far unused

    }//constructor here

    public virtual void Update()//on update shooting fireballs
    {

        // ShootingTime is already Time.time plus chargeRate, so Time.time - chargeRate is always
        // below it and only the little fireball branch can print.
        float ShootingTime = Time.time + chargeRate;
        if (Input.GetMouseButtonUp(0) && Time.time - chargeRate > ShootingTime)// "big fireball fireRate variable setter method
            print("big fireball");//prints "big fireBall" to console
        if (Input.GetMouseButtonUp(0) && Time.time - chargeRate < ShootingTime)//"little fireball setter method"
            print("little fireball");//prints "little fireball" to console

    }
    public virtual void Main()
    {
    }
}
