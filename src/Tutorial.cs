/*
 * Runs a one-time step-by-step tutorial: the first launch shows the panel and step 0, then stores
 * a PlayerPrefs flag so later launches skip it; next() hides the current step's text and button
 * and shows the following step.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
    public GameObject[]  UserText;
    public GameObject[] userButton;
    public GameObject tutorialObj;
    int nextCOunter;
    void Start()
    {
        if(PlayerPrefs.GetInt("Tutorail_Text")!=1)
        {
            tutorialObj.gameObject.SetActive(true);
          nextCOunter=0;
            UserText[nextCOunter].gameObject.SetActive(true);
            userButton[nextCOunter].gameObject.SetActive(true);
            PlayerPrefs.SetInt("Tutorail_Text", 1);
        }

    }
    void Update()
    {

    }
    public void next()
    {

        print("nextCOunter" + nextCOunter);
        UserText[nextCOunter].gameObject.SetActive(false);
        userButton[nextCOunter].gameObject.SetActive(false);
        nextCOunter = nextCOunter + 1;
        print("AfternextCOunter" + nextCOunter);
        // Steps run from 0 to 8; after step 8 the counter becomes 9 and the whole panel closes, so
        // both arrays need nine entries.
        if (nextCOunter < 9)
        {
            UserText[nextCOunter].gameObject.SetActive(true);
            userButton[nextCOunter].gameObject.SetActive(true);
        }
        else
        {
            tutorialObj.gameObject.SetActive(false);
        }

    }
   

}
