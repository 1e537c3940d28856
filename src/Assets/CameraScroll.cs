/*
 * On start, switches the main camera to the vertex-lit rendering path.
 */
using UnityEngine;

public class CameraScroll : MonoBehaviour {

	void Start () {
		Camera.mainCamera.renderingPath = RenderingPath.VertexLit;
	}
}
