using UnityEngine;

public class N2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spins about Y at 500 degrees per second, independent of frame rate.
        transform.Rotate(Vector3.up * -500 * Time.deltaTime);
    }

  
}
