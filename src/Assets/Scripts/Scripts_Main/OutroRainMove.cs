/*
 * Moves forward at 30 units per second and destroys itself once z drops below -10.
 */
using UnityEngine;

public class OutroRainMove : MonoBehaviour {
	private Transform rainTR;

	void Start () {
		rainTR = transform;
	}

	void FixedUpdate () {
		rainTR.position += rainTR.forward * Time.deltaTime * 30.0f;
		if (rainTR.position.z < - 10.0f) {
			Destroy(gameObject);
		}
	}
}
