/*
 * Plays menu music on this object's AudioSource, which must hold at least two clips. Start plays
 * clip 0 and launches a coroutine that repeats a cycle: wait 6 s, play clip 1 at half volume for
 * 1.5 s, return to clip 0 at full volume, then wait 2 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MenuChangeMusic : MonoBehaviour
{
    public AudioClip[] audioClip;
    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<AudioSource>().clip = audioClip[0];
        // Calling Play after assigning a clip restarts that clip from its beginning.
        gameObject.GetComponent<AudioSource>().Play();
        StartCoroutine(audioChange());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator audioChange()
    {
        yield return new WaitForSeconds(6);
        gameObject.GetComponent<AudioSource>().clip = audioClip[1];
        gameObject.GetComponent<AudioSource>().Play();
        gameObject.GetComponent<AudioSource>().volume = 0.5f;
        yield return new WaitForSeconds(1.5f);
        gameObject.GetComponent<AudioSource>().clip = audioClip[0];
        gameObject.GetComponent<AudioSource>().Play();
        gameObject.GetComponent<AudioSource>().volume = 1f;
        yield return new WaitForSeconds(2);
        // Each cycle starts again with the 6 s wait, so after the first pass clip 0 plays for
        // about 8 s between switches.
        StartCoroutine(audioChange());
    }
}
