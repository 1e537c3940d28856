/*
 * Plays the start-menu intro as a timed state machine run from FixedUpdate, and ends by loading
 * the first level asynchronously. Start reads the screen metrics, places the intro scene and
 * creates a full-screen fade quad. Each state then pans the scene, swaps prefabs or flashes that
 * quad. Every state shares blackScreenAlpha and blackScreenEnd: OnAlphaUp raises the alpha and
 * sets blackScreenEnd once the quad is fully black, and states wait on that flag and clear it. A
 * click in Update, or the final state, calls LoadLevelOne once, guarded by loadOn, which also
 * halts the state machine.
 */
using UnityEngine;

public class MainIntroAnimation : MonoBehaviour
{
	public Transform CraneTR;
	public Transform CameraTR;
	public Transform ManTR;
	public Transform SkyTR;
	public Transform BgTR;
	public Transform EtTR;
	public Transform FactoryTR;

	public bool craneDir;
	public bool drag;
	public bool loadOn;
	public bool firstLoad;
	public bool repeatIskra;
	public bool introEyesOn;
	public bool blackScreenEnd;

	public float blackScreenAlpha;
	public float blackScreenAlphaDelta;

	public int state;
	public float dragDelta;

	public Vector3 skyStartPos;
	public Vector3 manStartPos;
	public Vector3 bgStartPos;
	public Vector3 camStartPos;
	public Vector3 doorStartPos;

	public float bgStartPosX;
	public float bgEndPos;
	public float craneCounter;
	public float craneCoef;
	public float startTime;
	public float deltaTime;
	public float stateStartTime2;
	public float stateStartTime3;

	public GameObject blackScreen;
	public GameObject blackScreenGO;
	public GameObject door;
	private GameObject doorGO;
	public GameObject intro;
	public GameObject LoadingNewBg;
	private GameObject LoadingNewBgGO;
	private GameObject Intro3GO;
	private GameObject Intro3BlackGO;
	private GameObject Intro4GO;
	private GameObject currentGO;
	
	public float deviceRatio;
	public float sizeZ;
	
	public AudioClip introFon;
	public AudioClip introShoroh;
	public AudioClip introSteps;
	public AudioClip introDoor;
	public AudioClip introEyes;
	public AudioClip introZippo;
	public AudioClip introZippoStrike;

	void Start ()
	{
		deviceRatio = PlayerPrefs.GetFloat("DeviceResolutionRatio");
		sizeZ = PlayerPrefs.GetFloat("DeviceResolutionSizeZ");

		// A zero in either stored value replaces both with defaults, so the layout math below
		// always uses a matching pair.
		if(deviceRatio == 0f || sizeZ == 0f)
		{
			sizeZ = 10f;
			deviceRatio = 1.5f;
		}

		if(PlayerPrefs.GetString("sound") == "On")
		{
			audio.volume = 1f;
		}
		else
		{
			audio.volume = 0f;
		}
		
		audio.PlayOneShot(introFon);
		audio.PlayOneShot(introShoroh);
		
		intro = GameObject.Find("intro");
		CameraTR = intro.transform;
		CraneTR = intro.transform.FindChild("crane");
		ManTR = intro.transform.FindChild("man");
		BgTR = intro.transform.FindChild("bg");
		SkyTR = intro.transform.FindChild("sky");
		EtTR = intro.transform.FindChild("et");
		FactoryTR = intro.transform.FindChild("factory");

		// Places the intro relative to half the screen width, sizeZ*deviceRatio/2, so the state 0
		// pan starts to its left.
		intro.transform.position = new Vector3(sizeZ*deviceRatio/2f-21.5f, intro.transform.position.y, intro.transform.position.z);

		blackScreenAlpha = 1f;
		blackScreenAlphaDelta = 0.1f;
		// The fade quad starts fully opaque, and FixedUpdate fades it out before the scene shows.
		blackScreenGO = Instantiate(blackScreen, transform.position+new Vector3(0f, 10.5f, 0f), intro.transform.rotation) as GameObject;
		blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, blackScreenAlpha);

		craneDir = false;
		blackScreenEnd = false;
		firstLoad = false;
		loadOn = false;
		repeatIskra = false;
		introEyesOn = false;

		dragDelta = 0.01f;
		state = 0;
		stateStartTime2 = 0f;
		stateStartTime3 = 0f;

		skyStartPos = SkyTR.localPosition;
		bgStartPos = BgTR.localPosition;
		manStartPos = ManTR.localPosition;
		camStartPos = intro.transform.position;

		// The pan stops when the intro's x reaches this value. With the defaults it starts at 7.5
		// - 21.5 = -14 and ends at 0.5 - 7.5 = -7, a span of 7.
		bgEndPos = 0.5f - sizeZ*deviceRatio/2f;

		bgStartPosX = intro.transform.position.x;

		startTime = Time.time;
		// Here deltaTime is a fixed 0.5 s delay before panning begins, not the frame time.
		deltaTime = 0.5f;

		craneCounter = 50f;
	}
	
	void Update ()
	{
		// loadOn lets the click reach LoadLevelOne only once and also stops every state in
		// FixedUpdate.
		if(Input.GetMouseButtonDown(0)&&!loadOn)
		{
			loadOn = true;
			LoadLevelOne();
		}
	}
	
	void FixedUpdate ()
	{
		// Splits each 2 s cycle in half: timeState is 0 in the first second and 1 in the second,
		// so the crane turns one way and then back at 3 degrees per second.
		int timeState = (int)((Time.time-startTime)%2f);
		craneCoef = (Time.time-startTime)%2f;

		if(!firstLoad&&!loadOn)
		{
			// Opening fade: alpha drops by 0.1 per fixed step until the next step would go below
			// zero. It is then forced to 0, and firstLoad ends this block.
			if(blackScreenAlpha-blackScreenAlphaDelta>=0f)
			{
				blackScreenAlpha -= blackScreenAlphaDelta;
				blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, blackScreenAlpha);
			}
			else
			{
				blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, 0f);
				firstLoad=true;
			}
		}

		if(!loadOn)
		{
			if(state == 0)
			{
				if(CraneTR)
				{
					if(timeState==0)
					{
						CraneTR.eulerAngles -= new Vector3(0f, 3f*Time.deltaTime, 0f);
					}
					else
					{
						CraneTR.eulerAngles += new Vector3(0f, 3f*Time.deltaTime, 0f);
					}
				}
				
				if(EtTR)
				{
					// Et shows only for the last 0.5 s of each 1.5 s, and the factory for the last
					// 0.2 s of each 1.2 s, so both blink.
					if(Time.time%1.5f>=1f)
					{
						EtTR.renderer.enabled = true;
					}
					else
					{	
						EtTR.renderer.enabled = false;
					}
				}

				if(FactoryTR)
				{
					if(Time.time%1.2f>=1f)
					{
						FactoryTR.renderer.enabled = true;
					}
					else
					{	
						FactoryTR.renderer.enabled = false;
					}
				}

				// The full span is covered 4 s after the 0.5 s delay. With the default span of 7,
				// at 2.5 s dragDelta = 7 * 2 / 4 = 3.5.
				dragDelta = Mathf.Abs(bgStartPosX-bgEndPos)*(Time.time-startTime-deltaTime)/4f;
				if(CameraTR.position.x<bgEndPos&&Time.time-startTime>deltaTime)
				{
					// CameraTR is the intro root, so its children move with it. Offsetting man,
					// background and sky by -1/4, 1/8 and 1/5 of dragDelta makes them drift
					// against each other.
					CameraTR.position = camStartPos + new Vector3(dragDelta, 0f, 0f);
					ManTR.localPosition = manStartPos - new Vector3(dragDelta/4f, 0f, 0f);
					BgTR.localPosition = bgStartPos + new Vector3(dragDelta/8f, 0f, 0f);
					SkyTR.localPosition = skyStartPos + new Vector3(dragDelta/5f, 0f, 0f);
				}
				else
				{
					// Tested on its own so that the first 0.5 s, before the end is reached, never
					// advances the state.
					if(CameraTR.position.x>=bgEndPos)
					{
						state = 1;
						audio.PlayOneShot(introSteps);
						startTime = Time.time;
					}
				}

				// Starts darkening during the last unit of travel, so the fade overlaps the end of
				// the pan and goes on in state 1.
				if(CameraTR.position.x>bgEndPos-1f)
				{
					OnAlphaUp();
				}
			}
			else if(state == 1)
			{
				if(blackScreenEnd)
				{
					// Once the screen is fully black, the door prefab is spawned at a fixed world
					// position and the intro root is destroyed, so the swap stays hidden.
					if(!door)
					{
						door = Resources.Load("intro2") as GameObject;
						doorGO = Instantiate(door, new Vector3(3.5f, -1.2f, -1.976f), intro.transform.rotation) as GameObject;
						doorStartPos = doorGO.transform.position;
						stateStartTime2 = Time.time;
						state = 2;
					}
				
					if(intro)
					{
						Destroy(intro.gameObject);
					}
				}
				else
				{
					OnAlphaUp();
				}
			}
			else if(state == 2)
			{
				// Holds black for 1 s, then fades out. When the fade ends while blackScreenEnd is
				// still set from state 1, the door sound and animation start; clearing the flag
				// keeps them from repeating.
				if(blackScreenAlpha-blackScreenAlphaDelta>=0f&&Time.time-stateStartTime2>1f)
				{
					blackScreenAlpha-=blackScreenAlphaDelta;
					blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, blackScreenAlpha);
				}
				else if(blackScreenAlpha-blackScreenAlphaDelta<0f&&blackScreenEnd)
				{
					blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, 0f);
					audio.PlayOneShot(introDoor);
					doorGO.animation.Play();
					blackScreenEnd = false;
				}

				if(Time.time-stateStartTime2>2.5f)
				{
					state = 3;
					if(!blackScreenEnd)
					{
						blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, 0f);
						blackScreenEnd = false;
					}
				}
				else
				{
					// The door slides left at 3 / 1.5 = 2 units per second and reaches 5 units at
					// the 2.5 s cutoff.
					dragDelta = (3f)*(Time.time-stateStartTime2)/1.5f;
					doorGO.transform.position = doorStartPos + new Vector3(-dragDelta, 0f, 0f);
				}
			}
			else if(state == 3)
			{
				// Fades to black, then replaces the door with the Intro3 pair, scaled to
				// sizeZ*deviceRatio by sizeZ. Spawning Intro3BlackGO stamps stateStartTime3, so
				// the 0.5 s wait counts from the spawn.
				if(blackScreenEnd)
				{
					if(doorGO)
					{
						Destroy(doorGO);
					}

					if(door)
					{
						door = null;
					}

					if(!Intro3GO)
					{
						currentGO = null;
						currentGO = Resources.Load("Intro3") as GameObject;
						Intro3GO = Instantiate(currentGO, transform.position + new Vector3(0f, 3f, 0f), transform.rotation) as GameObject;
						Intro3GO.transform.localScale = new Vector3(sizeZ*deviceRatio, Intro3GO.transform.localScale.y, sizeZ);
					}

					if(!Intro3BlackGO)
					{
						currentGO = null;
						currentGO = Resources.Load("Intro3Black") as GameObject;
						Intro3BlackGO = Instantiate(currentGO, transform.position + new Vector3(0f, 8f, 0f), transform.rotation) as GameObject;
						Intro3BlackGO.transform.localScale = new Vector3(sizeZ*deviceRatio, Intro3BlackGO.transform.localScale.y, sizeZ);
						stateStartTime3 = Time.time;
					}

					// Clears the quad at once, with no fade, as introZippo plays.
					if(Time.time-stateStartTime3>0.5f)
					{
						blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, 0f);
						blackScreenEnd = false;
						blackScreenAlpha = 0f;
						audio.PlayOneShot(introZippo);
						state = 4;
						stateStartTime3 = Time.time;
					}
				}
				else
				{
					OnAlphaUp();
				}
			}
			else if(state == 4)
			{
				// States 4 to 8 flash the quad: 0.2 s after a cut to clear it snaps back to full
				// black with blackScreenEnd set. Hiding or showing Intro3BlackGO changes what the
				// next clear reveals.
				if(Time.time-stateStartTime3>0.2f)
				{
					blackScreenAlpha = 1f;
					blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, blackScreenAlpha);
					blackScreenEnd = true;
					Intro3BlackGO.renderer.enabled = false;
					state = 5;
					stateStartTime3 = Time.time;
				}
			}
			else if(state == 5)
			{
				// Fades out at 0.1 per step. stateStartTime3 then times the 1.5 s hold in state 6
				// before OnAlphaUp darkens the screen again.
				if(blackScreenAlpha-blackScreenAlphaDelta>=0f)
				{
					blackScreenAlpha-=blackScreenAlphaDelta;
					blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, blackScreenAlpha);
				}
				else
				{
					blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, 0f);
					blackScreenAlpha = 0f;
					blackScreenEnd = false;
					state = 6;
					stateStartTime3 = Time.time;
				}

			}
			else if(state == 6)
			{
				if(Time.time-stateStartTime3>1.5f)
				{
					if(blackScreenEnd)
					{
						Intro3BlackGO.renderer.enabled = true;
						state = 7;
						stateStartTime3 = Time.time;
					}
					else
					{
						OnAlphaUp();
					}
				}
			}
			else if(state == 7)
			{
				if(Time.time-stateStartTime3>0.5f)
				{
					blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, 0f);
					blackScreenEnd = false;
					blackScreenAlpha = 0f;
					state = 8;
					audio.PlayOneShot(introZippoStrike);
					stateStartTime3 = Time.time;
				}
			}
			else if(state == 8)
			{
				if(Time.time-stateStartTime3>0.2f)
				{
					blackScreenAlpha = 1f;
					blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, blackScreenAlpha);
					blackScreenEnd = true;
					stateStartTime3 = Time.time;

					// repeatIskra makes the clear-then-black flash of states 7 and 8 run twice.
					// The first pass sets it and returns to 7. The second destroys the Intro3 pair
					// and resets alpha to 0 in the same step, so the black set above never
					// renders.
					if(repeatIskra)
					{
						Intro3BlackGO.renderer.enabled = false;
						state = 9;
						Destroy(Intro3BlackGO);
						Destroy(Intro3GO);
						blackScreenAlpha = 0f;
						blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, blackScreenAlpha);
						blackScreenEnd = false;
					}
					else
					{
						state = 7;
						repeatIskra = true;
					}
				}
			}
			else if(state == 9)
			{
				if(Time.time-stateStartTime3>0.5f)
				{
					if(!Intro4GO)
					{
						currentGO = null;
						currentGO = Resources.Load("Intro4") as GameObject;
						Intro4GO = Instantiate(currentGO, transform.position + new Vector3(0f, 4f, -2f), transform.rotation) as GameObject;
					}
					
					// State 8 left alpha at 0, so this fade ends on its first pass and state 10
					// begins in the same step that Intro4 spawns.
					if(blackScreenAlpha-blackScreenAlphaDelta>=0f)
					{
						blackScreenAlpha-=blackScreenAlphaDelta;
						blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, blackScreenAlpha);
					}
					else
					{
						blackScreenAlpha = 0f;
						blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, blackScreenAlpha);
						state = 10;
						stateStartTime3 = Time.time;
					}
				}
			}
			else if(state == 10)
			{
				// introEyesOn limits the Intro4 animation and the eyes clip to a single start, 1 s
				// into state 10. At 4 s the final state begins.
				if(Time.time-stateStartTime3>1f&&!introEyesOn)
				{
					Intro4GO.animation.Play();
					audio.PlayOneShot(introEyes);
					introEyesOn = true;
				}

				if(Time.time-stateStartTime3>4f)
				{
					state = 11;
				}
			}
			else if(state == 11)
			{
				if(blackScreenEnd)
				{
					if(!loadOn)
					{
						loadOn = true;
						LoadLevelOne();
					}
				}
				else
				{
					OnAlphaUp();
				}
			}
		}
	}

	/// <summary>
	/// Raises the quad's alpha by blackScreenAlphaDelta on each call. When the next step would pass
	/// 1, it clamps to 1 and sets blackScreenEnd, the flag that the waiting states poll every step.
	/// </summary>
	private void OnAlphaUp()
	{
		if(blackScreenAlpha+blackScreenAlphaDelta<=1f)
		{
			blackScreenAlpha+=blackScreenAlphaDelta;
			blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, blackScreenAlpha);
		}
		else
		{
			blackScreenAlpha = 1f;
			blackScreenGO.renderer.material.color = new Color(1f, 1f, 1f, blackScreenAlpha);
			blackScreenEnd = true;
		}
	}

	/// <summary>
	/// Covers the screen with a loading background scaled to sizeZ*deviceRatio by sizeZ and
	/// destroys every GameObject whose name and tag are not on the keep list. It then forces
	/// collection, unloads unused assets and starts the asynchronous load of the first level.
	/// </summary>
	private void LoadLevelOne()
	{
		float LoadingNewBgPosX = 0f;
		float LoadingNewBgPosY = 4f;
		float LoadingNewBgPosZ = -2.168436f;
		LoadingNewBgGO = Instantiate(LoadingNewBg, new Vector3(LoadingNewBgPosX, LoadingNewBgPosY, LoadingNewBgPosZ), transform.rotation) as GameObject;
		LoadingNewBgGO.transform.localScale = new Vector3(sizeZ*deviceRatio, LoadingNewBgGO.transform.localScale.y, sizeZ);
		Object[] allObjects = GameObject.FindObjectsOfType(typeof(GameObject));
		foreach (Object obj in allObjects){
			GameObject go =(GameObject) obj;
			if(go.name!="bgPlane"&&go.name!="__Directional light"&&go.name!="__Main Camera" && go.tag!="loadingAnimation"&&go.tag!="loadingViewGO"&&go.tag!="GameMusicTag")
			{
				Destroy(go);
			}
		}
		// Collects, waits for finalizers, then collects again, so objects released by finalizers
		// are also reclaimed before assets are unloaded.
		System.GC.Collect();
		System.GC.WaitForPendingFinalizers();
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
		Application.LoadLevelAsync("__world1-level1");
	}
}
