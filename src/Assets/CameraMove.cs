/*
 * Records the main camera's starting orthographic size and position in statics on start, and sets
 * RocketOn to true.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour {
	public static bool RocketOn;
	public static float StartFieldOfView;
	public static Vector3 StartCamPos;
    public static Vector3 CurCamPos;

	void Start(){
		StartFieldOfView = Camera.mainCamera.orthographicSize;
		StartCamPos = Camera.mainCamera.transform.position;
		CurCamPos = StartCamPos;
		RocketOn = true;
	}
}
