using UnityEngine;

public class Return : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// When the shield enters here, stop ShieldMove (state 0) and flag its return to GameMangr.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Shield")
        {
            print("sdsdsds");
            ShieldMove.shieldTowardsPlayer = 0;

           
                GameMangr.shieldReturnBackStatus = 1;
                    
           
        }

    }
}
