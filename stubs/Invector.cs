// Stand-in for the Invector third-person controller asset (Invector.CharacterController): its four
// components as plain MonoBehaviours with the fields the game sets. No movement or combat.
using UnityEngine;

namespace Invector.CharacterController
{
    public class vThirdPersonController : MonoBehaviour
    {
        public float maxStamina, staminaRecovery;
    }

    public class vMeleeCombatInput : MonoBehaviour { }
    public class vFootStepFromTexture : MonoBehaviour { }
    public class vMeleeManager : MonoBehaviour { }
}
