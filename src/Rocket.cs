/*
 * Fires a projectile on a timer. Each Fire call sets the static FIRE flag, which makes Update move
 * the rocket forward. On any trigger hit, it spawns the explosion, clears FIRE and jumps back to
 * rocketPosition to wait for the next Fire. FIRE and ONCE are static, so all Rocket instances
 * share them.
 */
using UnityEngine;

public class Rocket : MonoBehaviour
{

    public Transform rocketPosition;

    public float speed = 5f;
    public float life = 5f;
    public GameObject explosion;
    public GameObject muzzleFX;
    public float fireRate;
   
    public float delay;

    public static bool ONCE;
    public static bool FIRE;
    private float distance;

    void Start()
    {
        FIRE = false;
        ONCE = false;
        // With delay 2 and fireRate 4, Fire runs at 2, 6 and 10 seconds, and so on.
        InvokeRepeating("Fire", delay, fireRate);
       
    }


    void Update()
    {
        if (Rocket.FIRE)
        {
            transform.position += transform.forward * speed * Time.deltaTime;
        }
    }
    void OnTriggerEnter(Collider col)
    {
        print("11111");

        Rocket.FIRE = false;
        Debug.Log("Hit objects");
        Instantiate(explosion, transform.position, transform.rotation);
        // The object is reused instead of destroyed, so the same rocket fires again on the next
        // cycle.
        gameObject.transform.position = rocketPosition.transform.position;


    }
    void Fire()
    {
        FIRE = true;
        ONCE = true;
 
    }

   


}
