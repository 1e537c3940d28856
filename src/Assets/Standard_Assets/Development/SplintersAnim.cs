/*
 * Drives a splinter burst and a sweeping highlight. Start hides this renderer and creates two
 * children: a splinter mesh using a 5×2 sprite sheet and a highlight mesh. Until OnStartAnim
 * arrives, FixedUpdate slides the highlight texture back and forth while fading its alpha.
 * OnStartAnim removes the collider and the highlight, and then the 10 splinter frames play at half
 * the FixedUpdate rate before the object destroys itself.
 */
using UnityEngine;

public class SplintersAnim : MonoBehaviour {
	private bool ActiveOn;
	private bool update;
	private float curFrame;
	private float maxFrame;
	public GameObject SplintersMesh;
	private GameObject SplintersMeshGO;

	public GameObject SplintersMeshBlick;
	private GameObject SplintersMeshBlickGO;
	private float maxOffset;
	private float minOffset;
	private float tiling;
	private bool offsetDir;

	// Use this for initialization
	void Start () {
		ActiveOn = false;
		update = false;
		// 10 frames fill the 5-column, 2-row grid set by the 1/5 × 1/2 texture scale.
		maxFrame = 10;
		maxOffset = 0.2f;
		minOffset = -0.3f;
		tiling = 0.8f;
		offsetDir = false;
		
		renderer.material.SetTextureScale("_MainTex", new Vector2(1f/5f, 1f/2f));
		renderer.enabled = false;
		// Forces height 0.5, whatever the placed height.
		transform.position = new Vector3(transform.position.x, 0.5f, transform.position.z);

		SplintersMeshGO = Instantiate(SplintersMesh, transform.position, transform.rotation) as GameObject;
		SplintersMeshGO.transform.localScale *= 0.75f;
		SplintersMeshGO.renderer.material.SetTextureScale("_MainTex", new Vector2(1f/5f, 1f/2f));
		SplintersMeshGO.transform.parent = transform;
		SplintersMeshGO.transform.localPosition = new Vector3(-0.01f, 0f, 0.03f);

		SplintersMeshBlickGO = Instantiate(SplintersMeshBlick, transform.position, transform.rotation) as GameObject;
		SplintersMeshBlickGO.transform.parent = transform;
		SplintersMeshBlickGO.transform.localPosition = new Vector3(0.0012730360f, 1.000000f, 0.03874091f);
		SplintersMeshBlickGO.transform.localScale = new Vector3(0.1100000f, 1.0000000f, 0.3519093f);
		SplintersMeshBlickGO.renderer.material.SetTextureScale("_MainTex", new Vector2(1*1.0f, 1*tiling));
		SplintersMeshBlickGO.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, minOffset));
		SplintersMeshBlickGO.renderer.material.color = new Color(1, 1, 1, 0);
	}
	
	void FixedUpdate () {

		if(ActiveOn) {

			if(update) {
				if(curFrame != maxFrame - 1) {
					curFrame++;
					// Frames 1 to 4 come from the upper row (V offset 0.5) and frames 5 to 9 from
					// the lower row (V 0). For example, frame 7 gives X = 2 × 2 / 10 = 0.4, which
					// is the third column.
					if(curFrame < 5) {
						SplintersMeshGO.renderer.material.SetTextureOffset("_MainTex", new Vector2(2.0f*curFrame/maxFrame, 1.0f/2.0f));
					} else {
						SplintersMeshGO.renderer.material.SetTextureOffset("_MainTex", new Vector2(2.0f*(curFrame-5.0f)/maxFrame, 1-1.0f/1.0f));
					}
				} else {
					// Once frame 9 is showing, the next active tick destroys the whole object,
					// children included.
					Destroy(gameObject);
				}
			}
			update = !update;
		}

		// Блик
		if(SplintersMeshBlickGO == true) {
			var getSplintersMeshBlickGOoffsetY = SplintersMeshBlickGO.renderer.material.mainTextureOffset.y;
			float offsetY;
			float newColor;
			
			// Moving down, the offset drops by deltaTime/3 until it reaches minOffset (-0.3).
			// Alpha rises while the offset is above the midpoint (-0.05) and falls below it. With
			// a 0.02 step, one sweep down takes about 75 ticks.
			if(offsetDir) {
				offsetY = Time.deltaTime/3;
				if(getSplintersMeshBlickGOoffsetY - offsetY > minOffset) {
				SplintersMeshBlickGO.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, getSplintersMeshBlickGOoffsetY - offsetY));
				} else {
				offsetDir = false;
				}
				
				var getSplintersMeshBlickGOcolorA = SplintersMeshBlickGO.renderer.material.color.a;
				newColor = offsetY*2;
				if(getSplintersMeshBlickGOoffsetY - offsetY > (maxOffset + minOffset)/2) {
					SplintersMeshBlickGO.renderer.material.color = new Color(1, 1, 1, getSplintersMeshBlickGOcolorA + newColor);
				} else {
					SplintersMeshBlickGO.renderer.material.color = new Color(1, 1, 1, getSplintersMeshBlickGOcolorA - newColor);
				}
				
			} else {
				// Moving up is slower, at deltaTime/10 per tick, about 250 ticks at a 0.02 step.
				// Alpha is left unchanged until maxOffset (0.2) is reached; then it snaps to 0 and
				// the direction flips.
				offsetY = Time.deltaTime/10;
				if(getSplintersMeshBlickGOoffsetY + offsetY < maxOffset) {
				SplintersMeshBlickGO.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, getSplintersMeshBlickGOoffsetY + offsetY));
				} else {
					SplintersMeshBlickGO.renderer.material.color = new Color(1, 1, 1, 0);
					offsetDir = true;
				}
			}
		}
	}

	void OnStartAnim() {
		ActiveOn = true;
		// Removing the collider and the highlight means further hits cannot restart the animation,
		// and the highlight sweep stops.
		Destroy(GetComponent<BoxCollider>());
		Destroy(SplintersMeshBlickGO.gameObject);
	}
}
