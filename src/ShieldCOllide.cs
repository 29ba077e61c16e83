/*
 * Reacts when an object tagged Shield enters this trigger. It shows the hit sound and broken
 * effect, and on level 4 it also lights the next of up to four flames. After 0.6 s, OffImage hides
 * the hit sound and broken effect, sends the shield back by setting ShieldMove.shieldTowardsPlayer
 * to 2, and checks GameMangr.ShieldCountL3 for the level 3 and level 4 outcomes.
 */
using UnityEngine;

public class ShieldCOllide : MonoBehaviour
{
    public GameObject BrokenEffect;
    public GameObject hitSound;

    public GameObject[] FireFlame;
    int flameCount;
    // Start is called before the first frame update
    void Start()
    {
        flameCount = 0;
    }

    // Update is called once per frame
    void Update()
    {
     
        
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Shield")
        {
            hitSound.gameObject.SetActive(true);
            // A second hit within 0.6 s schedules another OffImage call, and both calls run.
            Invoke("OffImage", 0.6f);
            BrokenEffect.gameObject.SetActive(true);
            // The flameCount < 4 bound means FireFlame needs four entries, and a fifth hit on
            // level 4 lights nothing.
            if(PlayerPrefs.GetInt("Level") == 4 && flameCount < 4)
            {
                FireFlame[flameCount].gameObject.SetActive(true);
                flameCount = flameCount + 1;
            }

        }
       
    }
    void OffImage()
    {
        // Level 4 reads the same ShieldCountL3 counter as level 3 but needs 4 or more, while level
        // 3 needs 2 or more.
        if(PlayerPrefs.GetInt("Level") == 4 && GameMangr.ShieldCountL3 >= 4)
        {
            GameMangr.L4Complete = 1;
        }
        ShieldMove.shieldTowardsPlayer = 2;
        hitSound.gameObject.SetActive(false);
        BrokenEffect.gameObject.SetActive(false);
       
      if (PlayerPrefs.GetInt("Level") == 3 && GameMangr.ShieldCountL3 >= 2)
        {
            LevelComplete.levelFailStatus = 1;
        }
        
    }
}
