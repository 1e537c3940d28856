/*
 * Shows touch input on screen. Start places three text objects. Update moves the ones for fingerId
 * 0, 1 and 2 to where each touch ray hits a collider, and labels each with that touch's phase.
 * Touches with other ids or no hit change nothing. All three labels read "NoneSTR" only when no
 * touch is down.
 */
using UnityEngine;

public class MultiTouchTest : MonoBehaviour {
	public Ray ray;
	private RaycastHit hit;
	
	public GameObject levelNumber;
	public string touchPhase;
	
	private GameObject levelNumberGO1;
	private GameObject levelNumberGO2;
	private GameObject levelNumberGO3;
	private GameObject levelNumberGO4;
	private GameObject levelNumberGO5;

	void Start() {
		// With multitouch disabled only the first touch is reported, so ids 1 and 2 would never
		// appear.
		Input.multiTouchEnabled = true;
		levelNumberGO1 = Instantiate(
			levelNumber,
			new Vector3(0.0f, 0.0f, 0.0f),
			new Quaternion(0,0,0,0)
			) as GameObject;
		levelNumberGO1.transform.Rotate(90.0f, 0.0f, 0.0f);
		levelNumberGO1.transform.localScale = levelNumberGO1.transform.localScale * 0.7f;

		levelNumberGO2 = Instantiate(
			levelNumber,
			new Vector3(0.0f, 0.0f, -2.0f),
			new Quaternion(0,0,0,0)
			) as GameObject;
		levelNumberGO2.transform.Rotate(90.0f, 0.0f, 0.0f);
		levelNumberGO2.transform.localScale = levelNumberGO2.transform.localScale * 0.7f;

		levelNumberGO3 = Instantiate(
			levelNumber,
			new Vector3(0.0f, 0.0f, -4.0f),
			new Quaternion(0,0,0,0)
			) as GameObject;
		levelNumberGO3.transform.Rotate(90.0f, 0.0f, 0.0f);
		levelNumberGO3.transform.localScale = levelNumberGO3.transform.localScale * 0.7f;
	}

	void Update() {
		if (Input.touchCount > 0) {
			foreach (Touch curTouch in Input.touches) {
				ray = Camera.main.ScreenPointToRay(curTouch.position);
				if (Physics.Raycast(ray, out hit, 100.0f)) {
					// ChangePhase writes the shared touchPhase field, which is read straight
					// after, so the call must stay between the move and the text update.
					if (curTouch.fingerId == 0) {
						levelNumberGO1.transform.position = new Vector3(hit.point.x, 1.0f, hit.point.z);
						ChangePhase(curTouch);
						levelNumberGO1.GetComponent<TextMesh>().text = "___T1-" + touchPhase;
					} else if (curTouch.fingerId == 1) {
						levelNumberGO2.transform.position = new Vector3(hit.point.x, 1.0f, hit.point.z);
						ChangePhase(curTouch);
						levelNumberGO2.GetComponent<TextMesh>().text = "___T2-" + touchPhase;
					} else if (curTouch.fingerId == 2) {
						levelNumberGO3.transform.position = new Vector3(hit.point.x, 1.0f, hit.point.z);
						ChangePhase(curTouch);
						levelNumberGO3.GetComponent<TextMesh>().text = "___T3-" + touchPhase;
					}
				}
			}
		} else {
			// Labels keep their last position; only the text is reset.
			levelNumberGO1.GetComponent<TextMesh>().text = "NoneSTR";
			levelNumberGO2.GetComponent<TextMesh>().text = "NoneSTR";
			levelNumberGO3.GetComponent<TextMesh>().text = "NoneSTR";
		}
	}

	/// <summary>
	/// Maps a touch phase to the name shown in the label. The name is stored in touchPhase rather
	/// than returned.
	/// </summary>
	void ChangePhase(Touch curTouch) {
		if (curTouch.phase == TouchPhase.Began) {
			touchPhase = "Began";
		} else if (curTouch.phase == TouchPhase.Canceled) {
			touchPhase = "Canceled";
		} else if (curTouch.phase == TouchPhase.Ended) {
			touchPhase = "Ended";
		} else if (curTouch.phase == TouchPhase.Moved) {
			touchPhase = "Moved";
		} else if (curTouch.phase == TouchPhase.Stationary) {
			touchPhase = "Stationary";
		} else {
			touchPhase = "None";
		}
	}
}
