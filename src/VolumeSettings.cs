/*
 * Applies a shared on/off sound setting to this object's AudioSource, once each time the static
 * flag is cleared.
 */
using UnityEngine;

public class VolumeSettings : MonoBehaviour
{
    public static int volumeSound=0;
  
    public static bool flag;
    void Start()
    {
        volumeSound = 1;
        flag = false;

    }
    // Update is called once per frame
    void Update()
    {


        // Changing volumeSound alone has no effect until flag is false again.
        if (volumeSound == 0 && flag == false)
        {

            gameObject.GetComponent<AudioSource>().enabled = false;
            flag = true;
        }
        else if (volumeSound == 1 && flag == false)
        {
            gameObject.GetComponent<AudioSource>().enabled = true;
            flag = true;
        }


    }


}
