/*
 * When a Shield-tagged collider enters this trigger, waits 0.1 seconds and then updates shared
 * static state held in other classes.
 */
using UnityEngine;

public class shieldCollide2 : MonoBehaviour
{ // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Shield")
          
     {
            print("InShield");
            Invoke("OffImage", 0.1f);
        }
    }
    void OffImage()
    {

        // The count is reset only on Level 9 when ShieldCountL3 is 3 or more.
        if (PlayerPrefs.GetInt("Level") == 9 && GameMangr.ShieldCountL3 >= 3)
        {
            LevelSelection.count = 0;
        }
        ShieldMove.shieldTowardsPlayer = 2;
    }
}
