/*
 * Slides the object down its own axis at ten units per second, after a small tilt at start.
 */
using UnityEngine;

public class FallDown : MonoBehaviour {
	void Start () {
		transform.Rotate(Vector3.right * 10*Time.deltaTime);
	}

	
	void Update () {
		transform.Translate(Vector3.down * 10 * Time.deltaTime);
	}

	void rotate() {
		transform.Rotate (Vector3.right * 10 * Time.deltaTime);
	}
}
