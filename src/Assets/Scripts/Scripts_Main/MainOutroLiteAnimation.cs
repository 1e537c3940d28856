/*
 * Scrolls this object along x as an endless strip. When it is not held, it drifts toward negative
 * x and wraps between -81.5 and 15.5. While a press that first hit the "bgSettingsMenu" collider
 * is held, it eases toward the pointer's world x. PlayerPrefs "multiTouchOn" picks whether input
 * comes from one tracked touch or from the mouse. Both input paths only switch infoAutoDrag and
 * record start positions; the shared code after them moves the transform. When the strip passes
 * between -71.5 and -66.5, it spawns a "Tutorial_R_D" prefab once.
 */
using UnityEngine;

public class MainOutroLiteAnimation : MonoBehaviour {
	// GO
	private GameObject gameMenuGO;
	private GameObject outroScreenGO;
	private GameObject manGO;

	// f
	private float manOnTime;
	private float manOffTime;

	private bool manSendMessage;

	private Transform outroScreenTR;
	private Ray ray;
	private RaycastHit hit;
	/// <summary>
	/// Holds the fingerId of the touch that began the drag. Only that finger's end releases the
	/// drag, and only its position steers the ray.
	/// </summary>
	private int touchIntroFingerID;

	// MULTITOUCH
	// info
	private float infoAutoDragCoeff;
	private float infoScaleCoef;
	private float infoObjectsDeltaX;
	private float infoObjectsDeltaY;
	private float infoObjectsDeltaZ;
	private float infoTouchPosZ;
	private float infoMainPosZ;
	private bool infoAutoDrag;

	private float posMaxX;
	private float posMinX;

	private bool multiTouchOn;

	void Start () {
		if (PlayerPrefs.GetString("multiTouchOn") == "On") { multiTouchOn = true; }
		else { multiTouchOn = false; }
		
		Time.timeScale = 1;

		infoAutoDrag = true;

		outroScreenTR = transform;
		manSendMessage = true;
		manOnTime = Time.time + Random.value * 2.0f + 3.0f;
		
		posMaxX = 15.5f;
		posMinX = -81.5f;
		
		/////////// create man
		GameObject levelTextHelp = Resources.Load("Tutorial_R_O") as GameObject;
		manGO = Instantiate(
			levelTextHelp,
			new Vector3(15.0f, 0.9f, -4.0f),
			new Quaternion(0.0f, 0.0f, 0.0f, 0.0f)
			) as GameObject;
		manGO.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
		levelTextHelp = null;
		
		Destroy(manGO.gameObject);
		manGO = null;
	}
	
	void Update () {
		// manSendMessage is cleared on the first spawn, so this runs once per scene.
		if (manSendMessage) {
			if (transform.position.x < (posMinX + 15.0f) &&
			    transform.position.x > (posMinX + 10.0f)) {
				manOnTime = Time.time + (Random.value * 4.0f + 5.0f);
				manOffTime = Time.time + 2.0f;
				manSendMessage = false;
				// create man
				GameObject levelTextHelp = Resources.Load("Tutorial_R_D") as GameObject;
				manGO = Instantiate(
					levelTextHelp,
					new Vector3(15.0f, 0.9f, -4.0f),
					new Quaternion(0.0f, 0.0f, 0.0f, 0.0f)
					) as GameObject;
				manGO.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
				levelTextHelp = null;
				}
			}
		
		
		// START menu screen divide on screens like Mirror
		if (multiTouchOn) {
			if (Input.touchCount > 0) {
				foreach (Touch curTouch in Input.touches) {
					// Press Touch screen
					if (infoAutoDrag && curTouch.phase == TouchPhase.Began) {
						// Began is only acted on while no drag is active, so a second finger
						// cannot take over a drag already in progress.
						ray = Camera.main.ScreenPointToRay(curTouch.position);
						if (Physics.Raycast(ray, out hit, 100.0f)) {
							if (hit.collider.name == "bgSettingsMenu"){
								touchIntroFingerID = curTouch.fingerId;
								infoAutoDrag = false;
								infoAutoDragCoeff = 0.0f;
								// infoTouchPosZ and infoMainPosZ store x values: the hit point and
								// the strip position when the press began.
								infoTouchPosZ = hit.point.x;
								infoMainPosZ = outroScreenTR.position.x;
								}
							}
						}
					// Release Touch screen  .. released finger
					else if (touchIntroFingerID == curTouch.fingerId) {
						if (curTouch.phase == TouchPhase.Ended || curTouch.phase == TouchPhase.Canceled) {
							if (!infoAutoDrag) { infoAutoDrag = true; }
							}
						}
					}
				}
			}
		// Standard one touch and mouse
		else {
			// Press Touch screen
			if (Input.GetMouseButtonDown(0)) {
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(ray, out hit, 100.0f)) {
					if (hit.collider.name == "bgSettingsMenu"){
						infoAutoDrag = false;
						infoAutoDragCoeff = 0.0f;
						infoTouchPosZ = hit.point.x;
						infoMainPosZ = outroScreenTR.position.x;
						}
					}
				}
			// Release Touch screen
			else if (Input.GetMouseButtonUp(0)) {
				infoAutoDrag = true;
				}
			}
		// END menu screen divide on screens like Mirror
		
		if (infoAutoDrag) {
			// Auto Return level screen
			float sv = Time.deltaTime * infoAutoDragCoeff * 1.5f;
			// sv was taken before this step. Example: after a rightward drag the coefficient is
			// -9, so sv is negative and the strip keeps moving right. The coefficient then rises
			// by 0.5 per frame until it reaches 0.5 and is set to 1, giving a leftward drift of
			// 1.5 units per second.
			if (infoAutoDragCoeff < 0.5f) {
				infoAutoDragCoeff += 0.5f;
				}
			else if (infoAutoDragCoeff > 1.5f) {
				infoAutoDragCoeff -= 0.5f;
				}
			else {
				infoAutoDragCoeff = 1.0f;
				}
			// position at right level
			if (outroScreenTR.position.x > posMaxX) {
				// Wrapping lands 1 unit inside the opposite bound: a strip past 15.5 jumps to
				// -80.5, and one below -81.5 jumps to 14.5.
				outroScreenTR.position = new Vector3(
					posMinX + 1.0f,
					outroScreenTR.position.y,
					outroScreenTR.position.z
					);
				}
				// position at left level
			else if (transform.position.x < posMinX) {
				outroScreenTR.position = new Vector3(
					posMaxX - 1.0f,
					outroScreenTR.position.y,
					outroScreenTR.position.z
					);
				}
				// continue drag to needy position
			else {
				outroScreenTR.position -= new Vector3(sv, 0.0f, 0.0f);
				}
			}
			// Drag Level Map
		else {
			// MULTITOUCH
			if (multiTouchOn) {
				foreach (Touch curTouch in Input.touches) {
					if (curTouch.fingerId == touchIntroFingerID) {
						// If the tracked finger is absent this frame, ray keeps its previous
						// value.
						ray = Camera.main.ScreenPointToRay(curTouch.position);
						}
					}
				}
				// Standart one Touch
			else {
				// TOUCH
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				}
			// common
			if (Physics.Raycast(ray, out hit, 100.0f)) {
				// common UPDATE variables
				float inertia = 9.0f; // balance trigger
				float touchClear = 0.1f;
				
				// The target is the start position shifted by how far the pointer has moved. Start
				// 0, pressed at x 2 and now at 5 gives 3.
				float targetX = infoMainPosZ - (infoTouchPosZ - hit.point.x);
				float curX = outroScreenTR.position.x;
				// The step is proportional to the remaining distance, which gives an eased
				// approach; at 0.02 s and a distance of 3 it is 0.54. Differences within 0.1 are
				// ignored.
				float curDeltaCoeff =
					Time.deltaTime * inertia * Mathf.Abs(targetX - curX);
					
				if (targetX > curX + touchClear) {
					outroScreenTR.position +=
						new Vector3(
							curDeltaCoeff,
							0.0f,
							0.0f);
					infoAutoDragCoeff = -inertia * 1.0f;
					}
				else if (targetX < curX - touchClear) {
					outroScreenTR.position -=
						new Vector3(
							curDeltaCoeff,
							0.0f,
							0.0f);
					infoAutoDragCoeff = inertia * 1.0f;
					}
				else {
					infoAutoDragCoeff =  1.0f;
					}
				}
			}
		}
	}
