/*
 * Dresses a world scene's background according to the first eight characters of the scene name. In
 * __world1 it loads a box texture and creates two tinted underLight copies, each parented to a
 * randomly placed "Empty" pivot. A 0.05 s repeating tick then spins the pivots, so the lights
 * orbit, and makes the first light's alpha flicker. In __world2 it adds a clock animation sized
 * from the resolution values saved in PlayerPrefs. In __world3 it keeps spawning electro flashes
 * at fixed points. In __world4 it only applies the inspector texture.
 */
using UnityEngine;

public class SetWorldTexture : MonoBehaviour {
	public Texture mainTexture;
	public GameObject clockWorldAnim;
	public GameObject magnetoWorldAnim;
	public GameObject electroWorldAnim;
	public GameObject currentGO;

	// blue
	public GameObject Boxworld_bl;
	private GameObject Boxworld_bl_GO;
	private bool Boxworld_bl_GO_enabled;
	/// <summary>
	/// Holds +1 or -1, chosen at random in Start. It sets the sign of every rotation step in
	/// BoxworldBlikRotate.
	/// </summary>
	private float Boxworld_bl_dir;

	// Under Light
	public GameObject underLight;
	private GameObject Boxworld_bl_small_GO1;
	private GameObject Boxworld_bl_small_GO2;
	private GameObject Boxworld_bl_small_GO3;
	private Color Boxworld_bl_small_Color1;
	private Color Boxworld_bl_small_Color2;
	private Color Boxworld_bl_small_Color3;
	private GameObject EmptyGO1;
	private GameObject EmptyGO2;

	// Use this for initialization
	void Start () {
		// Substring(0,8) throws ArgumentOutOfRangeException when the scene name is shorter than
		// eight characters.
		if(Application.loadedLevelName.Substring(0,8) == "__world1") {

			float getDeviceResolutionRatio = PlayerPrefs.GetFloat("DeviceResolutionRatio");
			float getDeviceResolutionSizeZ = PlayerPrefs.GetFloat("DeviceResolutionSizeZ");

			// GetFloat returns 0 for a missing key. If either value is absent, both fall back to a
			// size of 10 and a ratio of 1.5.
			if(getDeviceResolutionRatio == 0 || getDeviceResolutionSizeZ == 0) {
				getDeviceResolutionSizeZ = 10;
				getDeviceResolutionRatio = 1.5f;
			}


			if(Random.value > 0.5f) {
				Boxworld_bl_dir = 1;
			} else {
				Boxworld_bl_dir = -1;
			}

			mainTexture = Resources.Load("Boxworld_2") as Texture;
			renderer.material.mainTexture = mainTexture;

			Boxworld_bl_GO_enabled = false;

			if(Boxworld_bl_GO_enabled) {
				Boxworld_bl_GO = Instantiate(Boxworld_bl, transform.position + new Vector3(0f, 0.1f, 0f), transform.rotation) as GameObject; // blue
				Boxworld_bl_GO.transform.localScale = new Vector3(getDeviceResolutionSizeZ*getDeviceResolutionRatio + 3.8f, 0.1f, getDeviceResolutionSizeZ*getDeviceResolutionRatio + 3.8f);
				Boxworld_bl_GO.transform.eulerAngles += new Vector3(0, Random.Range(0, 360), 0);
			}

			float GOposY = 0.15f;
			// The first light is scaled up 5 times and tinted purple at alpha 0.8. Its colour is
			// kept in a field so that the flicker can rebuild it later with a new alpha.
			Boxworld_bl_small_GO1 = Instantiate(underLight, transform.position + new Vector3(0f, GOposY, 0f), transform.rotation) as GameObject;
			Boxworld_bl_small_GO1.transform.localScale *= 5;
			Boxworld_bl_small_Color1 = new Color(100f/255f, 40f/255f, 180f/255f, 0.8f);
			Boxworld_bl_small_GO1.renderer.material.color = Boxworld_bl_small_Color1;

			// The pivot is placed 2 to 6 units off on X and 1 to 4 on Z. Parenting keeps the
			// light's world position, so the light sits away from the pivot and circles it when
			// the pivot turns.
			EmptyGO1 = Instantiate(Resources.Load("Empty") as GameObject, transform.position + new Vector3(2f + Random.value * 4f, GOposY, 1f + Random.value * 3f), transform.rotation) as GameObject;
			Boxworld_bl_small_GO1.transform.parent = EmptyGO1.transform;
			EmptyGO1.transform.eulerAngles += new Vector3(0, Random.Range(0, 360), 0);

			GOposY = 0.12f;
			// The second light lands within ±5 on X and ±4 on Z of this object. Its pivot lands
			// within 3 to 13 on X and 1 to 9 on Z, so its orbit radius is random too.
			Boxworld_bl_small_GO2 = Instantiate(underLight, transform.position + new Vector3((Random.value - 0.5f) * 10f, GOposY, (Random.value - 0.5f) * 8f), transform.rotation) as GameObject;
			Boxworld_bl_small_GO2.transform.localScale *= 4;
			Boxworld_bl_small_Color2 = new Color(180f/255f, 40f/255f, 140f/255f, 0.3f);
			Boxworld_bl_small_GO2.renderer.material.color = Boxworld_bl_small_Color2;

			EmptyGO2 = Instantiate(Resources.Load("Empty") as GameObject, transform.position + new Vector3(8f + (Random.value - 0.5f) * 10f, GOposY, 5f + (Random.value - 0.5f) * 8f), transform.rotation) as GameObject;
			Boxworld_bl_small_GO2.transform.parent = EmptyGO2.transform;
			EmptyGO2.transform.eulerAngles += new Vector3(0, Random.Range(0, 360), 0);

			// The tick runs 20 times a second. With a direction of 1, pivot 1 turns 10 degrees per
			// second one way and pivot 2 about 13.3 the other.
			InvokeRepeating("BoxworldBlikRotate", 0.05f, 0.05f);
		} else if(Application.loadedLevelName.Substring(0,8) == "__world2") {

			float getDeviceResolutionRatio = PlayerPrefs.GetFloat("DeviceResolutionRatio");
			float getDeviceResolutionSizeZ = PlayerPrefs.GetFloat("DeviceResolutionSizeZ");
			
			if(getDeviceResolutionRatio == 0 || getDeviceResolutionSizeZ == 0) {
				getDeviceResolutionSizeZ = 10;
				getDeviceResolutionRatio = 1.5f;
			}
			
			clockWorldAnim = Resources.Load("bgClockWorldAnim") as GameObject;
			currentGO = Instantiate(clockWorldAnim, transform.position - new Vector3(0f, 0.25f, 0f), transform.rotation) as GameObject;
			// With the default values this gives X = 10 × 1.5 = 15 and Z = 10. Y keeps the
			// prefab's own scale.
			currentGO.transform.localScale = new Vector3(getDeviceResolutionSizeZ*getDeviceResolutionRatio + 0f, currentGO.transform.localScale.y, getDeviceResolutionSizeZ);
			clockWorldAnim = null;

			mainTexture = Resources.Load("Clockworld_bg2") as Texture;
			renderer.material.mainTexture = mainTexture;
		} else if(Application.loadedLevelName.Substring(0,8) == "__world3") {
			// The first flash comes after 2.1 s and then every 4 s; the second after 4 s and then
			// every 7 s. Each call makes a new instance, and currentGO keeps only the latest.
			InvokeRepeating("InitElectroBlik1", 2.1f, 4.0f);
			InvokeRepeating("InitElectroBlik2", 4f, 7.0f);

			mainTexture = Resources.Load("Back_electro") as Texture;
			renderer.material.mainTexture = mainTexture;
		} else if(Application.loadedLevelName.Substring(0,8) == "__world4") {

			renderer.material.mainTexture = mainTexture;
		}

	}
	
	/// <summary>
	/// The fixed world position set right after Instantiate replaces the offset spawn point.
	/// </summary>
	void InitElectroBlik1() {
		currentGO = Instantiate(electroWorldAnim, transform.position - new Vector3(0f, 0.25f, 0f), transform.rotation) as GameObject;
		currentGO.transform.position = new Vector3(-2.4f, -1f, -6.8f);
	}

	void InitElectroBlik2() {
		currentGO = Instantiate(electroWorldAnim, transform.position - new Vector3(0f, 0.25f, 0f), transform.rotation) as GameObject;
		currentGO.transform.position = new Vector3(3.16f, -1f, -6.4f);
	}

	void InitMagnetoBlik1() {
		currentGO = Instantiate(magnetoWorldAnim, transform.position - new Vector3(0f, 0.25f, 0f), transform.rotation) as GameObject;
		currentGO.transform.position = new Vector3(3.16f, -1f, -6.4f);
		currentGO.name = "MagnetoBlik1";
	}
	
	void InitMagnetoBlik2() {
		currentGO = Instantiate(magnetoWorldAnim, transform.position - new Vector3(0f, 0.25f, 0f), transform.rotation) as GameObject;
		currentGO.transform.position = new Vector3(3.16f, -1f, -6.4f);
		currentGO.name = "MagnetoBlik2";
	}

	void BoxworldBlikRotate() {

		if(Boxworld_bl_GO_enabled) {
			Boxworld_bl_GO.transform.eulerAngles += new Vector3(0, Boxworld_bl_dir, 0);
		}
		// Halving and dividing by 1.5 give pivot 1 steps of 0.5 degrees and pivot 2 steps of about
		// 0.667 degrees, with opposite signs, each tick.
		EmptyGO1.transform.eulerAngles += new Vector3(0, -Boxworld_bl_dir/2, 0);
		EmptyGO2.transform.eulerAngles += new Vector3(0, Boxworld_bl_dir/1.5f, 0);

		var getBoxworld_bl_small_Color1A = Boxworld_bl_small_GO1.renderer.material.color.a;
		// Each tick the alpha moves part of the way toward a random target between 0.5 and 1. With
		// deltaTime at 0.02, t is 0.1, so it closes 10% of the gap. Only the first light flickers;
		// the second stays at 0.3.
		getBoxworld_bl_small_Color1A = Mathf.Lerp(getBoxworld_bl_small_Color1A, Random.Range(0.5f, 1f), Time.deltaTime * 5f);
		Boxworld_bl_small_GO1.renderer.material.color = new Color(Boxworld_bl_small_Color1.r, Boxworld_bl_small_Color1.g, Boxworld_bl_small_Color1.b, getBoxworld_bl_small_Color1A);
	}
}
