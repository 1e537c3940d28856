/*
 * Replaces the hidden system cursor with this object, kept across scene loads. Each frame it moves
 * to the mouse's world point just below the camera, and it switches texture on left press and
 * release.
 */
using UnityEngine;

public class MouseCursorMove : MonoBehaviour {
	public Texture mainTexUp;
	public Texture mainTexDown;
	private RaycastHit hit;

	void Start () {
		Screen.showCursor = false;
		DontDestroyOnLoad(transform.gameObject);
	}
	
	void Update () {
		Vector3 targetPos;
		targetPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		targetPos = new Vector3(targetPos.x, Camera.main.transform.position.y - 0.5f, targetPos.z);
		transform.position = targetPos - new Vector3(-0.12f, 0.0f, 0.34f);

		if (Input.GetMouseButtonDown(0)) { renderer.material.mainTexture = mainTexDown; }
		else if (Input.GetMouseButtonUp(0)) { renderer.material.mainTexture = mainTexUp; }
	}
}
