using UnityEngine;

public class SpaceShipForward : MonoBehaviour
{
    public static bool flag = false; 
    // Start is called before the first frame update
    void Start()
    {
        // The flag is static, so reset it each time the scene starts.
        flag = false;
        Invoke("FlagTrue", 5);
    }

    // Update is called once per frame
    void Update()
    {
        if(!flag)
        {
            // Moves 5 units per second along local Z until FlagTrue, about 25 units in all.
            transform.Translate(0 , 0, Time.deltaTime * 5);
        }
    }
    void FlagTrue()
    {
        flag = true;
    }
}
