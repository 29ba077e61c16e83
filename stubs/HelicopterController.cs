// Stand-in for the flight-controller plug-in script that the player carries; the game only sets its
// flag. No flight.
using UnityEngine;

public class HelicopterController : MonoBehaviour
{
    public static int TestABc;
}
