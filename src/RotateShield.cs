using UnityEngine;

public class RotateShield : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spins about Y at 3000 degrees per second, about 8.3 turns.
        transform.Rotate(Vector3.up * -3000 * Time.deltaTime);
    }
}
