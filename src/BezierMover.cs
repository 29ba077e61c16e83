using UnityEngine;

public class BezierMover : MonoBehaviour
{
    /// <summary>
    /// The four control points of one cubic Bezier curve.
    /// </summary>
    public Transform[] controlPoints;
    /// <summary>
    /// The share of the curve covered per second; at the end the path starts over.
    /// </summary>
    public float speed = 0.1f;
    float t;
    void Update()
    {
        t = (t + speed * Time.deltaTime) % 1;
        float u = 1 - t;
        transform.position = controlPoints[0].position * (u * u * u) + controlPoints[1].position * (3 * u * u * t)
            + controlPoints[2].position * (3 * u * t * t) + controlPoints[3].position * (t * t * t);
    }
}
