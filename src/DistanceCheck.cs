using UnityEngine;

public class DistanceCheck : MonoBehaviour
{
    public Transform target;
    public GameObject shieldAttackBtn;
    public float distance = 60f;
    void Update()
    {
        // While the shield is out GameMangr owns the button.
        if (!GameMangr.ShieldAttackBtnStatusFar)
        {
            shieldAttackBtn.SetActive(Vector3.Distance(transform.position, target.position) <= distance);
        }
    }
}
