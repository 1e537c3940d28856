/*
 * Destroys its own game object about three seconds after start.
 */
using UnityEngine;

public class EmitLife : MonoBehaviour {
	float life;
	void Start () {
		life = 3f;
	}
	void FixedUpdate () {
		life -= Time.deltaTime;
		if (life <= 0){
			Destroy (gameObject);
		}
	}
}
