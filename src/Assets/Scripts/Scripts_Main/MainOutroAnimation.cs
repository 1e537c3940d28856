/*
 * Runs an outro scene. FixedUpdate first fades an overlay from opaque to clear. It then keeps
 * spawning rain, random lightning with sounds, repeating background music and flashing coloured
 * lamps. A click, or 12 seconds after Start, makes it fade the overlay back to opaque. When that
 * fade-out ends it sets loadOn, which halts every effect, and calls OnEndAnimation to load the
 * main menu. Update only raises endLoad, and firstLoad must clear before the fade-out branch runs,
 * so a click during the fade-in waits until the fade-in ends.
 */
using UnityEngine;

public class MainOutroAnimation : MonoBehaviour {
	// bool
	public bool loadOn;

	// f
	public float deviceRatio;
	public float sizeZ;
	/// <summary>
	/// These next-event times are compared directly against Time.time, so each holds an absolute
	/// time on that clock, not an interval.
	/// </summary>
	public float rainOnTime;
	public float boomOnTime;
	public float musicOnTime;
	public float startTime;

	public bool firstLoad;
	public bool endLoad;

	// f
	public bool blackScreenEnd;
	public float blackScreenAlpha;
	public float blackScreenAlphaDelta;

	// f
	public float lightTime;
	public float lightOpacity;
	public float lightOpacityDelta;
	public bool lightOpacityDirection;
	public bool lightBoomOn;

	// GO
	public GameObject outroText;
	public GameObject outroTextGO;
	public GameObject outroGO;
	public GameObject outroLightGO;
	public GameObject outroRain;
	public GameObject outroRainGO;
	public GameObject boomWhiteScreen;
	public GameObject boomWhiteScreenGO;
	public GameObject LoadingNewBg;
	private GameObject LoadingNewBgGO;
	public GameObject blackScreen;
	private GameObject blackScreenGO;

	// C
	public Color boomColor;

	// aS
	public AudioClip rocketBoom;
	public AudioClip fonMusic;
	// lighting
	public AudioClip lightingBoom1;
	public AudioClip lightingBoom2;
	public AudioClip lightingBoom3;

	void Start () {
		Time.timeScale = 1;
		deviceRatio = PlayerPrefs.GetFloat("DeviceResolutionRatio");
		sizeZ = PlayerPrefs.GetFloat("DeviceResolutionSizeZ");
		// A missing pref reads as 0, so if either value is absent both fall back to 10 and 1.5,
		// which scales every plane below to 15 by 10.
		if (deviceRatio == 0 || sizeZ == 0) {
			sizeZ = 10.0f;
			deviceRatio = 1.50f;
		}

		// Any value other than "On", including an unset key, mutes the source, and with it every
		// clip this script plays through audio.
		if (PlayerPrefs.GetString("sound") == "On") { audio.volume = 1; }
		else { audio.volume = 0; }

		firstLoad = true;
		endLoad = false;
		musicOnTime = Time.time;

		blackScreenAlpha = 1.0f;
		blackScreenAlphaDelta = 0.1f;
		blackScreenGO = Instantiate(
			blackScreen,
			transform.position + new Vector3(0.0f, 7.0f, 0.0f),
			transform.rotation
			) as GameObject;
		blackScreenGO.renderer.material.color = new Color(
			1.0f,
			1.0f,
			1.0f,
			blackScreenAlpha
			);

		// outroGO scales "bgPlane" and is then reassigned to "bgPlane2", so the lamp tint in
		// FixedUpdate acts on "bgPlane2" and "bgPlane3".
		outroGO = GameObject.Find("bgPlane");
		outroGO.transform.localScale = new Vector3(
			sizeZ * deviceRatio,
			outroGO.transform.localScale.y,
			sizeZ
			);
		outroGO = GameObject.Find("bgPlane2");
		outroGO.transform.localScale = new Vector3(
			sizeZ * deviceRatio,
			outroGO.transform.localScale.y,
			sizeZ
			);
		outroLightGO = GameObject.Find("bgPlane3");
		outroLightGO.transform.localScale = new Vector3(
			sizeZ * deviceRatio,
			outroLightGO.transform.localScale.y,
			sizeZ
			);

		// To Be Continued Text
		float outroTextScale = 0.55f;
		// With the fallback sizes, x is 15 / 2 - 0.5 = 7.
		outroTextGO = Instantiate(
			outroText,
			new Vector3(
				((sizeZ * deviceRatio) / 2.0f - 0.5f),
				2.0f,
				-6.7f
				),
			transform.rotation
			) as GameObject;
		outroTextGO.transform.Rotate(90.0f, 180.0f, 0.0f);
		outroTextGO.transform.localScale = outroTextGO.transform.localScale * outroTextScale;
		outroTextGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strToBeContinued");

		lightOpacity = 0.1f;
		lightOpacityDelta = 5.0f;
		lightOpacityDirection = true;
		lightBoomOn = false;
		// The first lamp flash comes between 1 and 1.5 on the Time.time clock, and the first
		// lightning between 1 and 2.
		lightTime = (Random.value / 2.0f) + 1.0f;

		rainOnTime = 0.1f;
		boomOnTime = (Random.value * 1.0f) + 1.0f;

		outroGO.renderer.material.color = new Color(
			1.0f,
			1.0f,
			1.0f,
			lightOpacity
			);

		boomColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		startTime = Time.time;
	}

	void Update () {
		// The loadOn guard keeps a later click or the timeout from restarting the fade once the
		// scene has ended.
		if (Input.GetMouseButtonDown(0) || Time.time > (startTime + 12.0f)) {
			if (!loadOn) endLoad = true;
		}
	}

	void FixedUpdate () {
		// первончальное проявление экрана в черный
		if (firstLoad && !loadOn) {
			// Inside FixedUpdate, Time.deltaTime is the fixed step. At 0.02 s the alpha moves 0.04
			// per step, so the fade takes about 25 steps, or half a second.
			blackScreenAlphaDelta = Time.deltaTime * 2.0f;
			if (blackScreenAlpha - blackScreenAlphaDelta >= 0.0f) {
				blackScreenAlpha -= blackScreenAlphaDelta;
				blackScreenGO.renderer.material.color = new Color(
					1.0f,
					1.0f,
					1.0f,
					blackScreenAlpha
					);
			} else {
				// Clamping to exactly 0 before clearing firstLoad makes the fade-out start from a
				// known value.
				blackScreenAlpha = 0.0f;
				blackScreenGO.renderer.material.color = new Color(
					1.0f,
					1.0f,
					1.0f,
					blackScreenAlpha
					);
				firstLoad = false;
			}
		}
		// итоговое потухание экрана До Черного
		if (endLoad && !loadOn && !firstLoad) {
			blackScreenAlphaDelta = Time.deltaTime * 2.0f;
			if (blackScreenAlpha + blackScreenAlphaDelta <= 1.0f) {
				blackScreenAlpha += blackScreenAlphaDelta;
				blackScreenGO.renderer.material.color = new Color(
					1.0f,
					1.0f,
					1.0f,
					blackScreenAlpha
					);
			} else {
				blackScreenAlpha = 1.0f;
				blackScreenGO.renderer.material.color = new Color(
					1.0f,
					1.0f,
					1.0f,
					blackScreenAlpha
					);
				// loadOn is set before OnEndAnimation, so this branch, every effect below and
				// Update's endLoad trigger all stop on later steps.
				endLoad = false;
				loadOn = true;
				OnEndAnimation();
			}
		}
		if (!loadOn) {
			// играем музыку
			if (Time.time > musicOnTime) {
				audio.PlayOneShot(fonMusic);
				// Each replay is scheduled 5 seconds after the previous schedule, not after the
				// clip ends.
				musicOnTime += 5.0f;
				}
			// добавляем дождь
			if (Time.time > rainOnTime) {
				// With the fallback sizes, x falls between -7.5 and 12.5. The scale factor below
				// is 0.1 to 1.1, and the next drop comes within 0.1 s.
				outroRainGO = Instantiate(
					outroRain,
					new Vector3(
						Random.value * (sizeZ * deviceRatio + 5.0f) - (sizeZ * deviceRatio / 2.0f) ,
						1.5f,
						7.0f
						),
					transform.rotation
					) as GameObject;
				outroRainGO.transform.eulerAngles = new Vector3(
					0.0f,
					200.0f,
					0.0f
					);
				outroRainGO.transform.localScale = outroRainGO.transform.localScale * (Random.value + 0.1f);
				rainOnTime = Time.time + Random.value * 0.1f;
				}
			// молния
			if (Time.time > boomOnTime) {
				GameObject.Find("__Directional light").SendMessage("OnOutroBoom");
				boomWhiteScreenGO = Instantiate(
					boomWhiteScreen,
					new Vector3(0, 3.0f, -2.168436f),
					new Quaternion(0, 0, 0, 0)
					) as GameObject;
				boomOnTime = Time.time + Random.value * 5.0f;
				// lighting boom sound
				int boom = (int)(Random.value * 3.0f);
				// Random.value can return 1.0, which gives 3; the final else sends both 2 and 3 to
				// the third clip.
				if (boom == 0) {
					audio.PlayOneShot(lightingBoom1);
				} else if (boom == 1) {
					audio.PlayOneShot(lightingBoom2);
				} else {
					audio.PlayOneShot(lightingBoom3);
				}
				}
		
			// лампочки мигают
			if (lightOpacityDirection && Time.time > lightTime) {
				// Rising steps are 25 times the fixed step (0.5 per 0.02 s step), so a flash peaks
				// in about two steps. lightBoomOn lets the rocket sound play once per rise.
				lightOpacityDelta = Time.deltaTime * 25.0f;
				if (!lightBoomOn) {
					audio.PlayOneShot(rocketBoom);
					lightBoomOn = true;
				}
				if (lightOpacity + lightOpacityDelta < 1.0f) {
					lightOpacity += lightOpacityDelta;
					outroGO.renderer.material.color = new Color(
						boomColor.r,
						boomColor.g,
						boomColor.b,
						lightOpacity);
					outroLightGO.renderer.material.color = new Color(
						boomColor.r,
						boomColor.g,
						boomColor.b,
						lightOpacity);
				} else {
					lightOpacity = 1.0f;
					outroGO.renderer.material.color = new Color(
						boomColor.r,
						boomColor.g,
						boomColor.b,
						lightOpacity);
					outroLightGO.renderer.material.color = new Color(
						boomColor.r,
						boomColor.g,
						boomColor.b,
						lightOpacity);
					lightOpacityDirection = false;
					}
				}
			else if (!lightOpacityDirection) {
				// Falling is five times slower, about ten steps from 1 down to the 0.05 floor.
				lightOpacityDelta = Time.deltaTime * 5.0f;
				if (lightOpacity - lightOpacityDelta > 0.05f) {
					lightOpacity -= lightOpacityDelta;
					outroGO.renderer.material.color = new Color(
						boomColor.r,
						boomColor.g,
						boomColor.b,
						lightOpacity);
					outroLightGO.renderer.material.color = new Color(
						boomColor.r,
						boomColor.g,
						boomColor.b,
						lightOpacity);
					}
				else {
					lightOpacity = 0.05f;
					outroGO.renderer.material.color = new Color(
						boomColor.r,
						boomColor.g,
						boomColor.b,
						lightOpacity);
					outroLightGO.renderer.material.color = new Color(
						boomColor.r,
						boomColor.g,
						boomColor.b,
						lightOpacity);
					lightOpacityDirection = true;
					lightBoomOn = false;
					// At the floor, the next flash waits up to 0.67 s and takes one of four tints:
					// red, green, magenta or white.
					lightTime = Time.time + (Random.value / 1.5f);
					int col = (int)(Random.value * 4.0f);
					if (col == 0) { boomColor = new Color(1.0f, 30.0f/255.0f, 30.0f/255.0f, 1.0f); }
					else if (col == 1) { boomColor = new Color(30.0f/255.0f, 1.0f, 30.0f/255.0f, 1.0f); }
					else if (col == 2) { boomColor = new Color(1.0f, 30.0f/255.0f, 1.0f, 1.0f); }
					else { boomColor = new Color(1.0f, 1.0f, 1.0f, 1.0f); }
					}
				}
			}
		}
		
		/// <summary>
		/// Called once, when the fade-out ends. The loading background is scaled like the planes,
		/// 15 by 10 under the fallback sizes.
		/// </summary>
		void OnEndAnimation () {
			float posX = 0.0f;
			float posY = 4.0f;
			float posZ = -2.168436f;
			LoadingNewBgGO = Instantiate(
				LoadingNewBg,
				new Vector3(posX, posY, posZ),
				transform.rotation
		                             	) as GameObject;

			float newBgSizeZ = sizeZ;
			float newBgSizeX = sizeZ * deviceRatio;
			LoadingNewBgGO.transform.localScale = new Vector3(
				newBgSizeX,
				LoadingNewBgGO.transform.localScale.y,
				newBgSizeZ
				);

			// CLEAR are objects
			Object[] objects = FindObjectsOfType(typeof(GameObject));
			// Keeps objects named "bgPlane", "__Directional light" or "__Main Camera", and those
			// tagged for loading views or game music. Every other GameObject found is destroyed.
			foreach (Object o in objects) {
				GameObject go = (GameObject)o;
				if (go.name != "bgPlane"
				    && go.name != "__Directional light" && go.name != "__Main Camera"
				    && go.tag != "loadingAnimation" && go.tag != "loadingViewGO"
				    && go.tag != "GameMusicTag") {
					Destroy(go);
				}
			}
			// Collecting twice around WaitForPendingFinalizers also frees objects released by
			// finalizers, before Resources.UnloadUnusedAssets drops assets that are no longer
			// referenced.
			System.GC.Collect();
			System.GC.WaitForPendingFinalizers();
			System.GC.Collect();
			Resources.UnloadUnusedAssets();

			// Save writes the flag before the asynchronous scene load begins.
			PlayerPrefs.SetString("outroViewCredits", "On");
			PlayerPrefs.Save();
			Application.LoadLevelAsync("__MainMenu");
		}
	}
