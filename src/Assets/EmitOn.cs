/*
 * Stops continuous emission on the legacy particle emitter, then emits one burst.
 */
using UnityEngine;

public class EmitOn : MonoBehaviour {

	void Start () {
		particleEmitter.emit = false;
		particleEmitter.Emit();
	}
}
