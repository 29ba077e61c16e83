/*
 * Moves the shield according to the static shieldTowardsPlayer value, which other scripts also
 * set. A value of 1 sends it toward player on levels 3 and 4, or toward L8Girl on level 9. A value
 * of 2 sends it toward the CaptainAmerica transform, and any other value leaves it still. Start
 * sets the value to 1.
 */
using UnityEngine;

public class ShieldMove : MonoBehaviour
{
    public Transform player, L8Girl;
    public Transform CaptainAmerica;
    public float walkingDistance = 10f;
    public float smoothTime = 10f;
    /// <summary>
    /// Because the field is static, its value carries across scene loads until Start sets it again.
    /// </summary>
    public static int shieldTowardsPlayer = 0;
    Vector3 smoothVelocity = Vector3.zero;

    // Start is called before the first frame update
    void Start()
    {
        shieldTowardsPlayer = 1;
    }

    // Update is called once per frame
    void Update()
    {

        
        if (shieldTowardsPlayer == 1)
        {
            // While the value is 1 on any level other than 3, 4 or 9, the shield stays where it
            // is.
            if(PlayerPrefs.GetInt("Level") == 3 || PlayerPrefs.GetInt("Level") == 4)
            {
                transform.LookAt(player);
                // MoveTowards travels at a fixed smoothTime units per second and never overshoots.
                // For example, smoothTime 10 at 60 fps moves about 0.167 units per frame.
                transform.position = Vector3.MoveTowards(transform.position, player.position, smoothTime * Time.deltaTime);
            }
            else if(PlayerPrefs.GetInt("Level") == 9)
            {
                print("weewewew");
                transform.LookAt(L8Girl);
                transform.position = Vector3.MoveTowards(transform.position, L8Girl.position, smoothTime * Time.deltaTime);
            }
        }
        // This is a separate if, not an else, so when another script sets the value to 2 during
        // the frame, the return movement starts at once.
        if (shieldTowardsPlayer == 2)
        {
            print("dsdsdsds");
            transform.LookAt(CaptainAmerica);
            transform.position = Vector3.MoveTowards(transform.position, CaptainAmerica.position, smoothTime * Time.deltaTime);
        }

    }
}
