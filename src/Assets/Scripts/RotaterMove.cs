using UnityEngine;

/// <summary>
/// Lets the player move pieces by dragging, in two modes chosen by tag. A "RotaterTag" object spins
/// around its vertical axis while one of its two handles is dragged. A "Reflector" is lifted,
/// follows the pointer and keeps spinning while carried, and plays a short scale pulse when it gets
/// OnPrismAnim. Update picks touch or mouse input, which raycasts and calls OnRaycastHit to start a
/// drag. FixedUpdate applies the drag, and OnStopDrag ends it.
/// </summary>
public class RotaterMove : MonoBehaviour {
	
	/// <summary>
	/// Shared between the input handlers and OnRaycastHit, which reads the most recent
	/// Physics.Raycast result instead of taking parameters, so it must run right after hit is
	/// filled.
	/// </summary>
	private RaycastHit hit;
	private Ray ray;	
	/// <summary>
	/// Set by OnRaycastHit and cleared by OnStopDrag; FixedUpdate moves the object only while it is
	/// true.
	/// </summary>
	public bool drag;
	public bool anim;
	public bool animOn;
	public bool trigerOn;
	public bool prismRotateDirection;
	public string compName;
	public bool audioVolumeDown;
	public Quaternion OldRotation;
	public Vector3 OldCoord, NewCoord, VecFrom, VecTo, OldPos, startLocalScale, startLocalPos, lightLocalScale;
	private Vector3 Amendment;
	private float distance;
	public float angle, angleOld, curAngle;
	/// <summary>
	/// Animation step counter; FixedUpdate advances it once per physics step while anim is true,
	/// and it is handled for values 0 to 7.
	/// </summary>
	public int prismAnimState;
	/// <summary>
	/// With 0.14, states stretch an axis to 1.14 times the start scale, or 1.07 times for the half
	/// steps.
	/// </summary>
	public float scaleCoef = 0.14f;
	/// <summary>
	/// The light's scale factor drops by 0.1 per step: 0.95, 0.85 and so on down to 0.45 over
	/// states 1 to 6, while alpha loses alphaLight each time.
	/// </summary>
	public float scaleLight = 0.95f;
	public float alphaLight = 0.15f;
	public GameObject rocket, rocketGO, rocketAimGO, prismShadow, prismShadowGO, prismLight, prismLightGO, RotaterAudio, RotaterAudioGO, RotaterMesh, RotaterMeshGO;
	private bool multiTouchOn;
	/// <summary>
	/// The finger that started the current drag; FixedUpdate follows only this finger.
	/// </summary>
	private int touchFingerID;
		
	void Start () {
		// Only the exact value "On" selects touch input; any other value, or a missing key, uses
		// the mouse for the object's whole lifetime.
		if(PlayerPrefs.GetString("multiTouchOn") == "On") {
			multiTouchOn = true;
		} else {
			multiTouchOn = false;
		}
		transform.position = new Vector3(transform.position.x, 0, transform.position.z);
		if(tag == "RotaterTag") {			
			// Handle offset of 1.7 units along the object's facing in the ground plane, converting
			// degrees to radians. Yaw 0 gives (0, 1.7), so the handles sit at z±1.7; yaw 90 puts
			// them at x±1.7.
			float coordXadd = 1.7f * Mathf.Sin(Mathf.PI * (transform.eulerAngles.y / 180));
			float coordZadd = 1.7f * Mathf.Cos(Mathf.PI * (transform.eulerAngles.y / 180));
			// Two handles on opposite sides, turned ±90 degrees from the object. The input code
			// identifies them by these names.
			rocketGO = Instantiate(rocket, new Vector3(transform.position.x + coordXadd, -0f, transform.position.z + coordZadd), new Quaternion(0f,0f,0f,0f)) as GameObject;
			rocketGO.transform.eulerAngles = new Vector3(0f,transform.eulerAngles.y + 90,0f);
			rocketGO.name = "RocketR1";
			rocketGO = Instantiate(rocket, new Vector3(transform.position.x - coordXadd, -0f, transform.position.z - coordZadd), new Quaternion(0f,0f,0f,0f)) as GameObject;
			rocketGO.transform.eulerAngles = new Vector3(0f,transform.eulerAngles.y - 90,0f);
			rocketGO.name = "RocketR2";
			// The visible mesh is a child, and this object's own renderer is hidden.
			RotaterMeshGO = Instantiate(RotaterMesh, transform.position + new Vector3(0,0.1f,0), transform.rotation) as GameObject;
			RotaterMeshGO.transform.eulerAngles += new Vector3(90f,90f,0);
			RotaterMeshGO.transform.parent = transform;
			renderer.enabled = false;
		} else if(tag == "Reflector") {
			// The base scale for the pulse animation and the position a bumped reflector snaps
			// back to.
			startLocalScale = transform.localScale;
			startLocalPos = transform.position;
			prismRotateDirection = false;
			prismShadowGO = Instantiate(prismShadow, new Vector3(transform.position.x,-0.8f,transform.position.z), transform.rotation) as GameObject;
			prismShadowGO.transform.eulerAngles = prismShadowGO.transform.eulerAngles + new Vector3(90f,180f,0f);
			prismShadowGO.transform.localScale = prismShadowGO.transform.localScale * transform.localScale.x / 2;
			prismShadowGO.transform.parent = transform;
			prismShadowGO.transform.localPosition = prismShadowGO.transform.localPosition + new Vector3(0f,0.008f,0);	
			RotaterMeshGO = Instantiate(RotaterMesh, transform.position + new Vector3(0, 0.5f, 0), transform.rotation) as GameObject;
			RotaterMeshGO.transform.eulerAngles += new Vector3(90f,180f,0);
			RotaterMeshGO.transform.parent = transform;
			// A "Prism" and other reflectors get different mesh sizes and heights.
			if(name == "Prism") {
				RotaterMeshGO.transform.localScale = new Vector3(0.18f,0.002f,0.16f);
				RotaterMeshGO.transform.localPosition += new Vector3(0,0.023f,0);
			} else {
				RotaterMeshGO.transform.localScale = new Vector3(0.181f,0.0016f,0.098f);
				RotaterMeshGO.transform.localPosition += new Vector3(0,0.009f,0);
			}
			renderer.enabled = false;
			// The "PrismRail" shadow keeps its x scale and shrinks to 80% along z.
			if(name == "PrismRail") {
				prismShadowGO.transform.localScale = new Vector3(prismShadowGO.transform.localScale.x * 1f,
				                                                 prismShadowGO.transform.localScale.y, prismShadowGO.transform.localScale.z * 0.8f);
			}
		}
		compName = string.Empty;
		drag = false;
		anim = false;
		animOn = false;
		trigerOn = false;		
		audioVolumeDown = false;
	}
	
	void Update () {
		if(multiTouchOn) {
			MultiTouchCommands();
		} else {
			MouseOneTouchCommands();
		}
	}
	
	void FixedUpdate() {
		if(drag) {
			if(tag == "RotaterTag") {
				if(multiTouchOn) {
					foreach(Touch touch in Input.touches) {
						if(touch.fingerId == touchFingerID) {
							ray = Camera.main.ScreenPointToRay (touch.position);
						}
					}
				} else {
					ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				}
				// distance is not assigned in this class, so it stays 0 and GetPoint returns the
				// ray's origin. Zeroing y keeps the comparison in the ground plane.
				NewCoord = ray.GetPoint(distance);
				NewCoord.y = 0;
				VecFrom = OldCoord - transform.position;
				VecTo = NewCoord - transform.position;
				// Vector3.Angle is unsigned, from 0 to 180. The cross product gives a side vector,
				// and the dot test below maps one side to 180–360. Example: VecFrom (0,0,1) gives
				// Amendment (1,0,0); VecTo (1,0,0) gives 90, then 270, so the yaw becomes
				// curAngle−270, the same as curAngle+90, and the object turns toward the pointer.
				angle = Vector3.Angle(VecFrom, VecTo);
				Amendment = Vector3.Cross(Vector3.up, VecFrom);
				if(Vector3.Dot(VecTo, Amendment) > 0) {
					angle = 360 - angle; // проверка направления контрольной точки
				}
				if(RotaterAudioGO != null) {
					// The sound is at full volume while the angle changes by more than one degree
					// per step; otherwise it fades at 5 units per second.
					if(Mathf.Abs(angleOld - angle) > 1f) {
						RotaterAudioGO.audio.volume = 1.0f;
						audioVolumeDown = false;
					} else {
						audioVolumeDown = true;
					}
					if(audioVolumeDown) {
						RotaterAudioGO.audio.volume -= Time.deltaTime * 5.0f;
					}
				}
				angleOld = angle;
				// The yaw is set relative to the angle at drag start rather than added to each
				// step, so small errors don't build up.
				transform.eulerAngles = new Vector3(transform.eulerAngles.x, curAngle - angle, transform.eulerAngles.z);
			} else if(tag == "Reflector") {
				if(prismRotateDirection) {
					// Turns 2 degrees per physics step while carried; the direction flips on each
					// pickup.
					transform.eulerAngles = transform.eulerAngles + new Vector3(0,2,0);
				} else {
					transform.eulerAngles = transform.eulerAngles - new Vector3(0,2,0);
				}
				if(multiTouchOn) {
					foreach(Touch touch in Input.touches) {
						if(touch.fingerId == touchFingerID) {
							ray = Camera.main.ScreenPointToRay (touch.position);
						}
					}
				} else {
					ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				}
				NewCoord = ray.GetPoint(distance);
				// Only the pointer movement since the last step is added, and OldCoord advances to
				// match. The height stays at the lifted value.
				transform.position = new Vector3(transform.position.x + (NewCoord.x - OldCoord.x),
					transform.position.y, transform.position.z + (NewCoord.z - OldCoord.z));
				OldCoord = NewCoord;
			}
		}
		// One state per physics step: 0 stretches x and shows the light, 2 stretches y, 4 and 6 do
		// half stretches, the odd states restore the scale, and 7 removes the light and ends the
		// animation.
		if(anim) {
			if(prismAnimState >= 1 && prismAnimState <= 6 && prismLightGO != null) {
				prismLightGO.transform.localScale = lightLocalScale * scaleLight;
				Color c = prismLightGO.renderer.material.color;
				c.a = c.a - alphaLight;
				prismLightGO.renderer.material.color = c;
				scaleLight = scaleLight - 0.1f;
			}
			switch (prismAnimState) {
			case 0:
				transform.localScale = new Vector3(startLocalScale.x * (1 + scaleCoef), startLocalScale.y, startLocalScale.z);
				prismShadowGO.renderer.enabled = false;
				// An existing light is reused; lightLocalScale is taken only from a newly created
				// one.
				if(prismLightGO == null) {
					prismLightGO = Instantiate(prismLight, new Vector3(transform.position.x, -0.7f, transform.position.z), transform.rotation) as GameObject;
					prismLightGO.transform.eulerAngles = prismLightGO.transform.eulerAngles + new Vector3(90f,180f,0f);
					lightLocalScale = prismLightGO.transform.localScale;
				}
                prismLightGO.transform.localScale = lightLocalScale * transform.localScale.y / 1.5f;
				prismLightGO.transform.parent = transform;
				break;
			case 1:
				transform.localScale = new Vector3(startLocalScale.x, startLocalScale.y, startLocalScale.z);
				break;
			case 2:
				transform.localScale = new Vector3(startLocalScale.x, startLocalScale.y * (1 + scaleCoef), startLocalScale.z);
				break;
			case 3:
				transform.localScale = new Vector3(startLocalScale.x, startLocalScale.y, startLocalScale.z);
				break;
			case 4:
				// Takes the current y, which state 3 has already reset to the start value.
				transform.localScale = new Vector3(startLocalScale.x * (1 + scaleCoef/2), transform.localScale.y, startLocalScale.z);
				break;
			case 5:
				transform.localScale = new Vector3(startLocalScale.x, startLocalScale.y, startLocalScale.z);
				animOn = false;
				break;
			case 6:
				transform.localScale = new Vector3(startLocalScale.x, startLocalScale.y * (1 + scaleCoef/2), startLocalScale.z);
				break;
			case 7:
				prismShadowGO.renderer.enabled = true;
				Destroy(prismLightGO);
				transform.localScale = startLocalScale;
				anim = false;
				break;
			}
			// After state 7, anim is false, so the counter stops here.
			prismAnimState++;
		}
	}
	
	void OnTriggerEnter (Collider other) {
		// A reflector that is not being carried returns to startLocalPos when hit by one of these
		// objects, but only during active play.
		if(tag == "Reflector" && !drag) {
			if(other.gameObject.tag == "Player-Del" || other.gameObject.tag == "Bomb"
			   || other.gameObject.tag == "Reflector" || other.gameObject.name == "ReloadButton" || other.gameObject.name == "PauseButton") {
				if(!ButtonsTouch.pause && !ButtonsTouch.levelEndView && CameraMove.RocketOn && !RocketMove.firstLaunchOn) {
					transform.position = startLocalPos;
				}
			}
		}
	}

	void OnPrismAnim() {	
		// Ignored while animOn is true. Otherwise it restarts from state 0 with a fresh light and
		// the full light scale.
		if(!animOn) {
			GameObject.Find("bgPlane").SendMessage("PlaySoundOneShot",  "prismActive");
			anim = true;
			prismAnimState = 0;
			if(prismLightGO != null) {
				Destroy(prismLightGO);
			}
			scaleLight = 0.95f;
		}
	}
	
	/// <summary>
	/// Sent by another Prism when it is picked up. This one's collider becomes a trigger, and its
	/// ground position becomes its return point.
	/// </summary>
	void OnTrigerSet() {
		MeshCollider meshC = GetComponent<MeshCollider>();
		meshC.isTrigger = true;
		startLocalPos = transform.position;
		startLocalPos.y = 0;
	}	
	
	void MultiTouchCommands() {
		if (Input.touchCount > 0) {
            foreach(Touch touch in Input.touches) {
				// Each new touch starts a hit test unless something blocks it. Lifting or
				// cancelling the stored finger ends the drag.
				if(!FireMove.zippoDragStatic && !drag && touch.phase == TouchPhase.Began && !ButtonsTouch.pause && !ButtonsTouch.levelEndView && !RocketMove.firstLaunchOn) {
					ray = Camera.main.ScreenPointToRay (touch.position);	
					if(Physics.Raycast (ray, out hit, 100)) {
						if(hit.collider.name == "RocketR1" || hit.collider.name == "RocketR2") {
							if(hit.collider.transform.parent.position == transform.position && tag == "RotaterTag") {
								touchFingerID = touch.fingerId;
							} // ok for rotater
						}
						if(tag == "Reflector" && hit.collider.name == "Prism"
						   && hit.collider.transform.position == transform.position) {
							touchFingerID = touch.fingerId;
						} // ok for prism
						OnRaycastHit();
					}
				} else if(touchFingerID == touch.fingerId && (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)) {
					if(drag) {
						OnStopDrag();
					}
				}
			}
        }
		// The lighter drag, pause or level end cancels any drag in progress.
		if(FireMove.zippoDragStatic || ButtonsTouch.pause || ButtonsTouch.levelEndView) {
			if(drag) {
				OnStopDrag();
			}
		}
	}

	void MouseOneTouchCommands() {
		// Unlike the touch path, this also needs CameraMove.RocketOn. A mouse release calls
		// OnStopDrag even when nothing was dragged.
		if (Input.GetMouseButtonDown(0) && !ButtonsTouch.pause && !ButtonsTouch.levelEndView && CameraMove.RocketOn && !RocketMove.firstLaunchOn) {
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (ray, out hit, 100)) {
				OnRaycastHit();
			}
		} else if(Input.GetMouseButtonUp(0)) {
			OnStopDrag();
		}
	}

	void OnRaycastHit() {
		// Every instance receives the same hit, so each one checks by position and tag that the
		// hit belongs to itself.
		if(hit.collider.name == "RocketR1" || hit.collider.name == "RocketR2") {
			if(hit.collider.transform.parent.position == transform.position && tag == "RotaterTag") {
				drag = true;
				if(RotaterAudioGO != null) {
					Destroy(RotaterAudioGO.gameObject);
				}
				if(RotaterAudio != null && PlayerPrefs.GetString("sound") == "On") {				
					RotaterAudioGO = Instantiate(RotaterAudio, transform.position, new Quaternion(0f,0f,0f,0f)) as GameObject;	
				}
				rocketAimGO = hit.collider.gameObject;
				// Stores the starting pointer point and yaw, which FixedUpdate uses as the base
				// for rotation.
				OldCoord = ray.GetPoint(distance);
				OldCoord.y = 0;
				curAngle = transform.eulerAngles.y;
			}
		} // ok for rotater
		if(tag == "Reflector" && hit.collider.name == "Prism" && hit.collider.transform.position == transform.position) {
			drag = true;				
			OldCoord = ray.GetPoint(distance);
			// The piece is enlarged 1.5 times and lifted to height 2 while carried.
			transform.localScale = startLocalScale * 1.5f;
			transform.position = new Vector3(transform.position.x, 2, transform.position.z);

			prismRotateDirection = !prismRotateDirection;
			compName = hit.collider.name;
			// All other Prisms become triggers, while this one stays solid and kinematic, so
			// physics does not push it as it is moved directly.
			GameObject[] Gb = GameObject.FindGameObjectsWithTag("Reflector");	
			foreach (GameObject obj in Gb) {
				if(obj.name == "Prism" && obj.transform.position != transform.position) {
					obj.SendMessage("OnTrigerSet");
				}
			}
			startLocalPos = transform.position;
			startLocalPos.y = 0;
			
			Rigidbody rocketR = GetComponent<Rigidbody>();
			rocketR.isKinematic = true;		
			MeshCollider meshC = GetComponent<MeshCollider>();
			meshC.isTrigger = false;
		} // ok for prism
	}
	
	void OnStopDrag() {
		drag = false;
		if(RotaterAudioGO != null) {
			Destroy(RotaterAudioGO.gameObject);
		}
		if(rocketAimGO != null) {
			rocketAimGO = null;
		}
		// compName is set only on a Prism pickup. Releasing one restores physics, its scale and
		// ground height, and sets trigerOn.
		if(tag == "Reflector" && compName == "Prism") {
			Rigidbody rocketR = GetComponent<Rigidbody>();
			rocketR.isKinematic = false;
			trigerOn = true;
			transform.localScale = startLocalScale;
			transform.position = new Vector3(transform.position.x, 0, transform.position.z);
		}
	}
}
