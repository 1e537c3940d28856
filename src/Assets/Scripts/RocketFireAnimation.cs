using UnityEngine;

public class RocketFireAnimation : MonoBehaviour {

	// the rocket's flame (its child RocketFire) is off until RocketMove launches the rocket
	void Start () {
		particleEmitter.emit = false;
	}

	void OnRocketStartMove () {
		particleEmitter.emit = true;
	}
}
