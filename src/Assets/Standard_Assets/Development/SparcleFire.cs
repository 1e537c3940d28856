/*
 * Plays a one-shot 6-frame spark sprite sheet on a mesh copy. InitSparcleNow must run first: it
 * creates that copy, hides this renderer and sends the copy to the parent through SparcleReInit.
 * OnRocketCollision then sets startFire. After that, FixedUpdate plays the sound once (if the
 * "sound" pref is "On") and steps the frames. On the last frame it sends OnSparcleFireEnd to the
 * parent and destroys the copy and this object. If startFire is set before InitSparcleNow, the
 * mesh field is still null when frames advance.
 */
using UnityEngine;

public class SparcleFire : MonoBehaviour {
	public bool startFire;

	public bool update;
	public float curFrame;

	public int uvAnimationTileX;
	public float sizeX;
	public float sizeZ;

	public AudioClip sparcleSound;
	public bool playSound;

	public GameObject RocketSparcleMesh;
	private GameObject RocketSparcleMeshGO;

	// Use this for initialization
	void Start () {
		startFire = false;
		update = true;
		playSound = false;

		curFrame = 0;
		sizeX = 6;
		sizeZ = 1;
		// 6 columns × 1 row gives 6 frames, indexed 0 to 5.
		uvAnimationTileX = (int)(sizeX * sizeZ);

		renderer.material.SetTextureScale("_MainTex", new Vector2(1f/sizeX, 1f/sizeZ));
		// With a single row, 1 - 1/sizeZ is 0, which selects the first frame in the top-left cell.
		renderer.material.SetTextureOffset("_MainTex", new Vector2(0f, 1f - 1f/sizeZ));		
	}

	void InitSparcleNow() {

		sizeX = 6;
		sizeZ = 1;

		RocketSparcleMeshGO = Instantiate(RocketSparcleMesh, transform.position, transform.rotation) as GameObject;
		RocketSparcleMeshGO.renderer.material.SetTextureScale("_MainTex", new Vector2(1f/sizeX, 1f/sizeZ));
		RocketSparcleMeshGO.renderer.material.SetTextureOffset("_MainTex", new Vector2(0f, 1f - 1f/sizeZ));
		// The copy is first parented to this object's parent, so its scale and position are set
		// relative to that parent. It is then re-parented under this object and keeps its world
		// placement.
		RocketSparcleMeshGO.transform.parent = transform.parent;
		RocketSparcleMeshGO.transform.localScale = transform.localScale*2.0f;
		RocketSparcleMeshGO.transform.localPosition = new Vector3(-0.0387136500f, 0.0200000000f, -0.2236983000f);
		renderer.enabled = false;
		RocketSparcleMeshGO.name = "RocketSparcleMeshGO";

		RocketSparcleMeshGO.transform.parent = transform;

		transform.parent.SendMessage("SparcleReInit", RocketSparcleMeshGO);

	}

	void FixedUpdate () {
		if(startFire) {

			if(!playSound) {
				if(PlayerPrefs.GetString("sound") == "On") {
					audio.PlayOneShot(sparcleSound);
				}
				playSound = true;
			}

			if(update) {

				// The frame advances until it reaches 5. For example, frame 3 gives u = 3 and v =
				// 0, so the offset is (0.5, 0).
				if(curFrame != uvAnimationTileX - 1) {
					curFrame++;
					float u = curFrame % sizeX;
					int v = (int)(curFrame / sizeX);
					RocketSparcleMeshGO.renderer.material.SetTextureOffset("_MainTex", new Vector2(u/sizeX, 1f - 1f/sizeZ - v/sizeZ));
				} else {
					transform.parent.SendMessage("OnSparcleFireEnd");

					Destroy(RocketSparcleMeshGO.gameObject);
					Destroy(this.gameObject);
				}
			}
			// Toggling this flag means a frame advances only on every second FixedUpdate, which
			// halves the playback rate.
			update = !update;
		}
	}

	/// <summary>
	/// Before the fire starts, particle hits are passed on to the parent; after that they are
	/// ignored.
	/// </summary>
	void OnParticleCollision () {
		if(!startFire) {
			transform.parent.SendMessage("OnParticleCollision");
		}
	}

	void OnRocketCollision () {
		if(!startFire) {
			startFire = true;
		}
	}

	void OnDestroy () {
		Destroy(gameObject);
	}

	void OnSparcleReflection() {
		// Mirrors the spark across the parent's local X axis by negating its X position and
		// flipping its Z scale.
		transform.localPosition = new Vector3(-transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, -transform.localScale.z);
	}
}
