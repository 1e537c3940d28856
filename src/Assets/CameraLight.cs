/*
 * Controls this object's light and adds a small shake to the main camera. Start picks a base
 * intensity from the loaded scene's name. OnBoom and OnOutroBoom knock the intensity away from
 * 0.42 and start a camera shake. FixedUpdate then steps the intensity back to 0.42, resets the
 * colour to white and plays the shake one offset per step. Both booms share cameraBoomCounter, so
 * whichever starts last restarts the shake.
 */
using UnityEngine;

public class CameraLight : MonoBehaviour {
	bool onLightBoom;
	bool onOutroBoom;
	bool onCameraBoom;
	float cameraBoomCounter;
	/// <summary>
	/// Main camera position captured in Start; the shake always ends by snapping back to this
	/// point, not to wherever the camera was when the boom began.
	/// </summary>
	Vector3 cameraStartPos;

	void Start () {
		onLightBoom = false;
		onCameraBoom = false;
		cameraBoomCounter = 0f;
		cameraStartPos = Camera.mainCamera.transform.position;
		if (Application.loadedLevelName == "__ChooseWorld")
			light.intensity = 0.38f;
		else if (Application.loadedLevelName == "__ChooseLevel1")
			light.intensity = 0.38f;
		else if (Application.loadedLevelName == "__MainMenu")
			light.intensity = 0.4f;
		else if (Application.loadedLevelName == "__LogoSyladex")
			light.intensity = 0.42f;
		else if (Application.loadedLevelName == "__LogoSelretor")
			light.intensity = 0.42f;
		else if (Application.loadedLevelName == "__LogoGame")
            light.intensity = 0.27f;
		else if ((Application.loadedLevelName.Substring(0, 7) == "__world") && (Application.loadedLevelName.Substring(9,5) == "level"))
			light.intensity = 0.42f;
	}
	
	void FixedUpdate () {
		if (onLightBoom) {
			float dT = 0.03f;
			// Climbs 0.03 per step from 0.25: 0.28, 0.31, 0.34, 0.37, 0.40, and on the sixth step
			// 0.43 passes 0.42, so it clamps and the colour returns to white.
			if ((light.intensity + dT) >= 0.42f) {
				light.intensity = 0.42f;
				light.color = new Color(1f, 1f, 1f, 1f);
				onLightBoom = false;
			}
			else
				light.intensity = (light.intensity + dT);
		}
		if (onOutroBoom) {
			float dT = 0.03f;
			// Falls from 0.55: 0.52, 0.49, 0.46, 0.43, and on the fifth step 0.40 is at or below
			// 0.42, so it clamps.
			if ((light.intensity - dT) <= 0.42f) {
				light.intensity = 0.42f;
				light.color = new Color(1f, 1f, 1f, 1f);
				onOutroBoom = false;
			}
			else
				light.intensity = (light.intensity - dT);
		}
		if (onCameraBoom) {
			// The three offsets add up to (0, 0, -0.02), so step 3 restores cameraStartPos instead
			// of undoing them.
			if (cameraBoomCounter == 0f) 
				Camera.mainCamera.transform.position = Camera.mainCamera.transform.position + new Vector3(0.02f, 0f, 0.01f);
			else if (cameraBoomCounter == 1f) 
				Camera.mainCamera.transform.position = Camera.mainCamera.transform.position - new Vector3(0.04f, 0f, 0.02f);
			else if (cameraBoomCounter == 2f) 
				Camera.mainCamera.transform.position = Camera.mainCamera.transform.position + new Vector3(0.02f, 0f, -0.01f);
			else if (cameraBoomCounter >= 3f) {
				Camera.mainCamera.transform.position = cameraStartPos;
				onCameraBoom = false;
			}
			cameraBoomCounter++;
		}
	}

	void OnBoom () {
		light.intensity = 0.25f;
		onLightBoom = true;
		cameraBoomCounter = 0f;
		onCameraBoom = true;
	}

	void OnOutroBoom() {
		light.intensity = 0.55f;
		onOutroBoom = true;
		cameraBoomCounter = 0f;
		onCameraBoom = true;
	}

	void OnChangeColor() {
        // Colour comes from the static BoomLight.boomColor and stays until a boom finishes and
        // resets it to white.
        light.color = BoomLight.boomColor;
    }
}
