/*
 * Drives one rocket object in a Unity scene. Start derives type flags from the object's name,
 * spawns the child visuals (mesh, shadow, sparkle, eyes, aim markers, gear) and picks textures.
 * Update animates the eyes, schedules blinks and routes mouse or touch input to turning.
 * FixedUpdate runs the pulse and the frame texture animations, and once StartMove is set it flies
 * the rocket through Move. Launch arrives as messages, after which OnTriggerEnter reacts by tag
 * and OnDamage explodes the rocket. Static fields are shared by all instances, so one launch stops
 * input and eye animation on every rocket, and same-named gear and rail rockets stay in step by
 * exchanging angle deltas.
 */
using UnityEngine;

public class RocketMove : MonoBehaviour {
	/// <summary>
	/// Static per-colour flags. The first rocket of a colour to run RocketTextureSet after
	/// GameMusicPlay.NewLevelLoad sets its flag and preloads that colour's frames, so later rockets
	/// of that colour skip the preload.
	/// </summary>
	public static bool loadResoursesOk_y;
	public static bool loadResoursesOk_o;
	public static bool loadResoursesOk_r;
	/// <summary>
	/// Static. OnSparcleFireEnd sets it true and every Start resets it, and OnTriggerEnter ignores
	/// all contacts while it is false.
	/// </summary>
	public static bool firstLaunchOn;
	/// <summary>
	/// Static. Once it is true, Update stops calling the input handlers on every rocket, and
	/// OnParticleCollision acts only while it is false.
	/// </summary>
	public static bool sparcleSendMessage;
	/// <summary>
	/// Static. Once OnParticleCollision sets it, every rocket stops gazing and blinking, and the
	/// end of the zippo animation no longer re-shows the eyes.
	/// </summary>
	public static bool eyeClipOff;
	/// <summary>
	/// Static texture set index, where 0 means not chosen yet. The first RocketTextureSet picks 1
	/// to 3 and every later rocket reuses that value.
	/// </summary>
	public static int rocketTextureNum;
	/// <summary>
	/// Flipped on each Update, so the eye reset and the blink and gaze timers run on every second
	/// frame. The pulsing shadow only steps when FixedUpdate happens to see it true.
	/// </summary>
	public bool updateFix;
	private Transform rocketTransform;
	private Transform shadowTransform;
	/// <summary>
	/// Flight speed. It starts at 1, grows in Move by acceleration squared each step and is capped
	/// at 100.
	/// </summary>
	public float speed;
	public float acceleration;
	/// <summary>
	/// Heading in the convention alpha = 90 - yaw, recomputed after every turn: yaw 0 gives 90 and
	/// yaw 90 gives 0. OnTriggerEnter uses it to compute the turn at a reflector.
	/// </summary>
	public float alpha;
	public float sizeKoef;
	public float rotateAlfha;
	/// <summary>
	/// Degrees turned per frame while spinning, equal to 60 * autoRotateAlfhaCoef * deltaTime, so a
	/// coefficient of 1.5 gives 90 degrees per second.
	/// </summary>
	public float autoRotateAlfha;
	public float autoRotateAlfhaCoef;
	/// <summary>
	/// Yaw of the reflected ray from Move, signed in -180..180 (+X is +90, -X is -90).
	/// OnTriggerEnter converts it to the alpha convention before turning.
	/// </summary>
	public float dirAlfha;
	/// <summary>
	/// Starting yaw of gear and auto-rail rockets. Sync messages carry angles relative to it, so
	/// each receiver turns by the same amount from its own starting angle.
	/// </summary>
	public float alphaStartGear;
	/// <summary>
	/// FixedUpdate step count within one 61-step pulse cycle.
	/// </summary>
	public float scaleCounter;
	public float angleFloat;
	/// <summary>
	/// Pulse divisors: each step changes the rocket by 1/370 and the shadow by 1/250 of their rest
	/// scale.
	/// </summary>
	private float sizeKoefDelta;
	private float shadowKoefDelta;
	/// <summary>
	/// Number of FixedUpdate steps in each half of the pulse, 30 growing and 30 shrinking.
	/// </summary>
	private float fpsKoef;
    public float singleRotateStartAlfha;
    public bool singleRotateDirection;
	/// <summary>
	/// Set on launch by OnStart, OnSparcleFireEnd or a contact with an object named Fire. From then
	/// on FixedUpdate calls Move every step, and input and gaze stop.
	/// </summary>
	public bool StartMove;
	/// <summary>
	/// Set and cleared by OnPause and OnPauseEnd. It only halts the pulse, not the texture
	/// animations or flight.
	/// </summary>
	public bool Pause;
	public bool MaxSpeedOn;
	/// <summary>
	/// While this is true and the aim object exists, Update fades the aim's material alpha by
	/// AimAlphaDelta per frame and destroys it once the alpha would drop below zero. At 0.05, a
	/// fully opaque aim lasts 20 frames.
	/// </summary>
	public bool AimDestroy;
	public float AimAlphaDelta;
	/// <summary>
	/// True while the rocket is turned by touch or mouse, while RocketAuto spins, or while
	/// RocketLaunched waits to flip. It blocks new touches, gaze and bonus activation.
	/// </summary>
	public bool rotateOn;
	/// <summary>
	/// Spin direction for the pointer-free branch of RocketRotate; each touch start toggles it.
	/// </summary>
	public bool rotateDirection;
	/// <summary>
	/// Move sets it when the ray ahead hits a Reflector more than 0.5 units away and clears it when
	/// the ray hits anything else. OnTriggerEnter turns at a reflector only while it is true.
	/// </summary>
	public bool rotateDistanceOk;
	public bool collisionTest;
	/// <summary>
	/// These flags are fixed in Start from exact name matches, so renaming the object later (for
	/// example to RocketL) does not change them.
	/// </summary>
	public bool rocketRotateTypeOn;
	public bool rocketTypeGear;
	public bool rocketTypeLR;
	public bool rocketTypeAuto;
	public bool rocketTypeRailAuto;
	/// <summary>
	/// Set when a gaze at another rocket is due; rocketEyeFindCounter then holds the gaze for about
	/// 21 frames.
	/// </summary>
	public bool rocketEyeFind;
	public float rocketEyeFindCounter;
	/// <summary>
	/// ScaleMoveRocketType allows the pulse. Launch clears ScaleMoveOn, and ScaleMoveOff makes the
	/// one-time scale restore after that run once.
	/// </summary>
	private bool ScaleMoveRocketType;
	private bool ScaleMoveOn;
	private bool ScaleMoveOff;
	private Vector3 dir;
	private Vector3 startLocalScale;
	private Vector3 startLocalScaleDelta;
	private Vector3 startLocalPos;
	private Vector3 prismCollisionLocalPos;
	private Vector3 prismCollisionFirePos;
	private Vector3 shadowLocalScale;
	private Vector3 shadowLocalScaleChild;
	private RaycastHit hit;
	private RaycastHit reflectorHit;
	private Ray ray;
	private Ray reflectorRay;
	private string compName;
	public GameObject explosionLight;
	public GameObject explosionPNG;
	public GameObject underLight;
	public GameObject underShadow;
	public GameObject currentGO;
	public GameObject rocketBlock;
	public GameObject RocketSparcle;
	public GameObject RocketSparcleGO;
	public GameObject RocketFire;
	public GameObject RocketStrelkiSingle;
	public GameObject PrismCollisionFire;
	public GameObject RocketEyeBlack;
	public GameObject RocketEyeBlackGO1;
	public GameObject RocketEyeBlackGO2;
	public float RocketEyeBlackDeltaX;
	public GameObject RocketEyeWhite;
	public GameObject RocketEyeWhiteGO1;
	public GameObject RocketEyeWhiteGO2;
	public Transform RocketEyeWhiteGO1_TR;
	public Transform RocketEyeWhiteGO2_TR;
	private Vector3 RocketEyeWhiteLocalScale;
	private Vector3 RocketEyeBlackPosForward;
	private Vector3 RocketEyeBlackPosBack;
	private Vector3 RocketEyeColorPosForward;
	private Vector3 RocketEyeColorPosBack;
	public GameObject RocketEyeBr;
	public GameObject RocketEyeBrGO;
	public GameObject RocketEyeColor;
	public GameObject RocketEyeColorGO1;
	public GameObject RocketEyeColorGO2;
	public GameObject RocketEye;
	public GameObject RocketEyeGO1;
	public GameObject RocketEyeGO2;
	public GameObject RocketZippo;
	private Vector3 RocketEyeLocalScale;
	/// <summary>
	/// Blink and gaze deadlines in seconds since RocketClipDeltaTime, which is Time.time at Start.
	/// Update moves each deadline forward when it passes.
	/// </summary>
	public float RocketClipTime;
	public float RocketFindTime;
	public float RocketClipDeltaTime;
	public float RocketClipCounter;
	/// <summary>
	/// Requests a blink; it stays set until Update can start the animation.
	/// </summary>
	public bool RocketClipOn;
	public bool RocketClipAfterTouchZippo;
	/// <summary>
	/// Random index into allRocketsGO of the rocket being looked at.
	/// </summary>
	public int rocketFindType;
	public float boomDistance;
	public float boomClipCounter;
	private GameObject ShadowGO;
	private GameObject GearGO;
	private GameObject GearType;
	private GameObject RocketAim;
	private GameObject RocketAimGO;
	private BoxCollider rocketBoxCollider;
	private Vector3 rocketBoxColliderSize;
	private Vector3 rocketBoxColliderSizeMax;
	private Vector3 rocketBoxColliderCenter;
	public Touch RocketTouch;
	/// <summary>
	/// Finger whose Ended or Canceled phase ends the current turn. It stays at 0 until a touch
	/// start records a finger.
	/// </summary>
	public int RocketTouchFingerID;
	/// <summary>
	/// Same-named siblings set and clear it through OnRocketGearStartSync and OnRocketGearEndSync;
	/// while it is set, this rocket ignores new touches.
	/// </summary>
	public bool rocketGearSync;
	/// <summary>
	/// Player-tagged objects, filled whenever the array is empty and then reused.
	/// </summary>
	public GameObject[] allRocketsGO;
	private GameObject bgPlaneGO;
	/// <summary>
	/// The pulse and the spark particles run only when one of these device flags is set.
	/// </summary>
	private bool iPadEnabledBool;
	private bool iPhone4EnabledBool;
	private bool multiTouchOn;
	public GameObject RocketAim_A;
	public GameObject RocketAim_B;
	private GameObject RocketAim_GO_A;
	private GameObject RocketAim_GO_B;
	private Vector3 RocketAim_GO_A_LocalPos;
	private Vector3 RocketAim_GO_A_LocalScale;
	private Vector3 RocketAim_GO_B_LocalScale;
	private bool RocketAim_GO_B_DirLS;
	/// <summary>
	/// Point under the pointer, flattened to y 0, that a turning rocket faces.
	/// </summary>
	public Vector3 NewCoord;
	/// <summary>
	/// Angle toward the aim point computed in RocketRotate, from which the rocket's yaw is derived.
	/// </summary>
	public float angleRotateRocket;
	private float distance;
	/// <summary>
	/// Explosion texture number, from 1 to 7.
	/// </summary>
	public int boomNumLoad;
	public GameObject RocketLightIskri;
	private GameObject RocketLightIskriGO;
	public GameObject RocketLightIskriStar;
	private GameObject RocketLightIskriStarGO;
	private Texture explosionTexture;
	public GameObject RocketMesh;
	private GameObject RocketMeshGO;
	private bool rocketMeshRotateDir;
	private string RocketMeshType;
	private string RocketMeshTypeGlobal;
	/// <summary>
	/// rocketAnimOn runs a blink or flip animation and rocketAnimZippo runs the approach animation.
	/// rocketAnimZippoStart requests the approach animation while ZippoAnimated is within 2 units.
	/// </summary>
	public bool rocketAnimOn;
	public bool rocketAnimZippo;
	public bool rocketAnimZippoStart;
	public string rocketAnimType;
	/// <summary>
	/// Resources path prefix of the current frame textures; frame numbers are appended zero-padded
	/// to four digits.
	/// </summary>
	public string rocketAnimResourcesPath;
	public float rocketAnimCurFrame;
	public float rocketAnimCounter;
	/// <summary>
	/// Holder for the eyes, parented to the rocket, so eye offsets are given in rocket space.
	/// </summary>
	private GameObject EmptyGO;
	public GameObject RocketMeshBr;
	private GameObject RocketMeshBrGO;
	/// <summary>
	/// Atlas size and frame windows per mesh type, set in Start and RocketAnimStartSet.
	/// maxOnZippoFrame and minOnZippoFrame bound the approach animation.
	/// </summary>
	private float animScaleX;
	private float animScaleZ;
	private float maxFrame;
	private float minFrame;
	private float maxOnZippoFrame;
	private float minOnZippoFrame;
	/// <summary>
	/// The ten flight frames 0000 to 0009, preloaded so the flight loop reads them from this array
	/// instead of calling Resources.Load each step.
	/// </summary>
	public Texture[] RocketFlyAnimMas;
	
	/// <summary>
	/// Builds the rocket. It reads the input and device settings, sets the type flags by name,
	/// spawns the shadow, sparkle, eyes and per-type extras, and records the rest scale, collider
	/// and shadow values. It then creates the brow mesh and calls RocketTextureSet, which needs
	/// both meshes to exist. Finally it hides the rocket's own mesh, so everything visible
	/// afterwards comes from child objects.
	/// </summary>
	void Start () {
		// PlayerPrefs.GetString returns an empty string for a missing key, so any value other than
		// exactly "On" selects the mouse handler.
		if(PlayerPrefs.GetString("multiTouchOn") == "On") multiTouchOn = true;
		else multiTouchOn = false;
		
		if(PlayerPrefs.GetString("DeviceName") == "iPad") iPadEnabledBool = true;
		else iPadEnabledBool = false;
		
		// A device counts as iPhone4 when the saved device name is "iPhone" and either screen side
		// exceeds 500 pixels.
		if(PlayerPrefs.GetString("DeviceName") == "iPhone") {
			if(Screen.width > 500 || Screen.height > 500) iPhone4EnabledBool = true;
			else iPhone4EnabledBool = false;
		} else iPhone4EnabledBool = false;
		
		// Flattens the rocket onto y 0 before its rest position is recorded.
		transform.position = new Vector3(transform.position.x,0f,transform.position.z);
		rocketTransform = transform;
		bgPlaneGO = GameObject.Find("bgPlane");
		
		speed = 1f;
		acceleration = 0.5f;
		alpha = -rocketTransform.eulerAngles.y + 90f;
		autoRotateAlfhaCoef = 2f;
		singleRotateStartAlfha = 0f;
		scaleCounter = 0f;
		rocketEyeFindCounter = 0f;
		AimAlphaDelta = 0.05f;
		sizeKoefDelta = 370f;
		shadowKoefDelta = 250f;
		fpsKoef = 30f;
		
		// Resetting the static flags here means each newly started rocket clears the shared launch
		// state for every rocket.
		sparcleSendMessage = false;
		firstLaunchOn = false;
		rotateDistanceOk = false;
		collisionTest = false;
		singleRotateDirection = false;
		
		ScaleMoveOn = true;
		ScaleMoveOff = false;
		AimDestroy = false;
		updateFix = false;
		MaxSpeedOn = false;
		rocketGearSync = false;
		rocketAnimZippo = false;
		
		ScaleMoveRocketType = false;
		rocketTypeRailAuto = false;
		// Type flags come from exact name matches, so an instance whose name differs (for example
		// with a "(Clone)" suffix) gets none of them.
		if(name == "RocketRailAuto1" || name == "RocketRailAuto2" || name == "RocketRailAuto3" || name == "RocketRailAuto4") rocketTypeRailAuto = true;
		// The pulse is allowed for every name except RocketAuto, RocketR1, RocketR2, RocketRail
		// and the auto-rail names.
		if(!(name == "RocketAuto" || name == "RocketR1" || name == "RocketR2" || name == "RocketRail" || rocketTypeRailAuto)) ScaleMoveRocketType = true;
		
		rocketRotateTypeOn = false;
		if(name == "Rocket" || name == "RocketAuto" || name == "RocketGear1" || name == "RocketGear2" || name == "RocketGear3") rocketRotateTypeOn = true;
		
		rocketTypeGear = false;
		if(name == "RocketGear1" || name == "RocketGear2" || name == "RocketGear3") rocketTypeGear = true;
		
		rocketTypeLR = false;
		if(name == "Rocket" || name == "RocketLaunched" || rocketTypeRailAuto) rocketTypeLR = true;
		
		rocketTypeAuto = false;
		if(name == "RocketAuto") rocketTypeAuto = true;
		
		eyeClipOff = false;
		RocketClipAfterTouchZippo = false;
		rocketEyeFind = false;
		
		// The 1.2 enlargement is recorded here, but startLocalScale is taken again after the later
		// 0.9 depth scaling.
		sizeKoef = 1.2f;
		rocketTransform.localScale = new Vector3(rocketTransform.localScale.x*sizeKoef,
												 rocketTransform.localScale.y*sizeKoef,
												 rocketTransform.localScale.z*sizeKoef);
		startLocalScale = rocketTransform.localScale;
		startLocalPos = rocketTransform.position;
		//----------------------------------------------------------
		RocketMeshGO = Instantiate(RocketMesh, transform.position, transform.rotation) as GameObject;
		RocketMeshGO.transform.eulerAngles+= new Vector3(0f,180f,180f);
		//----------------------------------------------------------
		sizeKoef = 0.7f;
		// The shadow sits at y -0.8, with a width of 0.49 (0.7 * 0.7) and a depth of 0.7 times the
		// rocket's scale.
		ShadowGO = Instantiate(underShadow, new Vector3(transform.position.x,-0.8f,transform.position.z), transform.rotation) as GameObject;
		ShadowGO.transform.localScale = new Vector3(transform.localScale.x*sizeKoef*0.7f,ShadowGO.transform.localScale.y,transform.localScale.z*sizeKoef);
		ShadowGO.transform.parent = transform;
		//----------------------------------------------------------
		sizeKoef = 1.35f;
		// The sparkle is parented and moved back by 0.151 for RocketAuto or 0.1235 otherwise. It
		// is then given a fixed scale that replaces the 1.35 scaling, with a negative z that
		// mirrors it along its depth.
		currentGO = Instantiate(RocketSparcle, new Vector3(transform.position.x,0.05f,transform.position.z), transform.rotation) as GameObject;
		currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x*sizeKoef,
													 currentGO.transform.localScale.y,
													 -currentGO.transform.localScale.z*sizeKoef);
		currentGO.transform.parent = transform;
		if (name == "RocketAuto") {
			currentGO.transform.localPosition-= new Vector3(0.0394f,0f,0.151f);
		} else {
			currentGO.transform.localPosition-= new Vector3(0.0394f,0f,0.1235f);
		}
		currentGO.transform.localScale = new Vector3(0.44f,0.01926707f,-0.4046086f);
		RocketSparcleGO = currentGO;
		// InitSparcleNow is sent as soon as the sparkle exists; SendMessage requires a receiver on
		// that object.
		RocketSparcleGO.SendMessage("InitSparcleNow");
		//----------------------------------------------------------
		boomNumLoad = Random.Range(1,8);
		if(boomNumLoad == 8) boomNumLoad = 1;
		explosionTexture = Resources.Load("boom_n_"+boomNumLoad.ToString()) as Texture;
		//----------------------------------------------------------
		float H_local = 1f;
		float A = 0.75f;
		float B = 0.623f;
		float C = 0.142773f;
		float D = -0.1343619f;
		float E = 0.1f;
		sizeKoef = 1.0f;
		EmptyGO = Instantiate(Resources.Load("Empty") as GameObject, transform.position, transform.rotation) as GameObject;
		EmptyGO.transform.localScale = new Vector3(1.0f,1.0f,1.02f);
		EmptyGO.transform.parent = transform;
		
		// Each eye white is turned 90 degrees about Y and parented to EmptyGO before its offset is
		// added, so the offset applies in rocket space.
		RocketEyeWhiteGO1 = Instantiate(RocketEyeWhite, new Vector3(transform.position.x,E+0.01f,transform.position.z), transform.rotation) as GameObject;
		RocketEyeWhiteGO1.transform.Rotate(0f,90f,0f);
		RocketEyeWhiteGO1.transform.parent = EmptyGO.transform;
		RocketEyeWhiteGO1.transform.localPosition += new Vector3(C,0f,B);
		
		RocketEyeWhiteGO2 = Instantiate(RocketEyeWhite, new Vector3(transform.position.x,E+0.01f,transform.position.z), transform.rotation) as GameObject;
		RocketEyeWhiteGO2.transform.Rotate(0f,90f,0f);
		RocketEyeWhiteGO2.transform.parent = EmptyGO.transform;
		RocketEyeWhiteGO2.transform.localPosition += new Vector3(D,0f,B);
		
		// Rest scale of the eye whites. Zippo proximity, blinks and the end of each animation
		// scale from it.
		RocketEyeWhiteLocalScale = RocketEyeWhiteGO2.transform.localScale;
		RocketEyeWhiteGO1_TR = RocketEyeWhiteGO1.transform;
		RocketEyeWhiteGO2_TR = RocketEyeWhiteGO2.transform;
		

		RocketEyeBlackDeltaX = -0.14f;
		
		// The pupil is shrunk to 0.85 and placed at the same spot as its white. It is then
		// reparented to the white and shifted -0.14 along the white's local x, so it turns with
		// the white when Update sets its angle.
		RocketEyeBlackGO1 = Instantiate(RocketEyeBlack, new Vector3(transform.position.x,E+0.02f,transform.position.z), transform.rotation) as GameObject;
		RocketEyeBlackGO1.transform.localScale *= 0.85f;
		RocketEyeBlackGO1.transform.Rotate(0f,90f,0f);
		RocketEyeBlackGO1.transform.parent = EmptyGO.transform;
		RocketEyeBlackGO1.transform.localPosition += new Vector3(C,0f,B);
		RocketEyeBlackGO1.transform.parent = RocketEyeWhiteGO1_TR;
		RocketEyeBlackGO1.transform.localPosition += new Vector3(RocketEyeBlackDeltaX,0f,0f);
		
		RocketEyeBlackGO2 = Instantiate(RocketEyeBlack, new Vector3(transform.position.x,E+0.02f,transform.position.z), transform.rotation) as GameObject;
		RocketEyeBlackGO2.transform.localScale *= 0.85f;
		RocketEyeBlackGO2.transform.Rotate(0f,90f,0f);
		RocketEyeBlackGO2.transform.parent = EmptyGO.transform;
		RocketEyeBlackGO2.transform.localPosition += new Vector3(D,0f,B);
		RocketEyeBlackGO2.transform.parent = RocketEyeWhiteGO2_TR;
		RocketEyeBlackGO2.transform.localPosition += new Vector3(RocketEyeBlackDeltaX,0f,0f);
		// Forward and back positions are stored for the second pupil only; the back position
		// removes the -0.14 shift.
		RocketEyeBlackPosForward = RocketEyeBlackGO2.transform.localPosition;
		RocketEyeBlackPosBack = RocketEyeBlackGO2.transform.localPosition-new Vector3(RocketEyeBlackDeltaX,0f,0f);

		
		float RocketEyeScale = 0.85f;
		float RocketEyeScaleKoef = -0.24f;
		
		int RocketEyeColorRnd = (int)(Random.value*5f);
		//----------------------------------------------------------
		RocketClipTime = Random.Range(1,20)*(Random.value/2f+1f);
		// The first gaze deadline is 1 to 4 whole seconds.
		RocketFindTime = Random.Range(1,5);
		RocketClipDeltaTime = Time.time;
		//----------------------------------------------------------
		if (name == "RocketLaunched") {
			sizeKoef = 0.8f;
			float H = -15;
			// The RocketStrelkiSingle pair appears only in the four named world1 levels. One is
			// turned -90 and the other +90 degrees, offset by scale.z/15 backward and forward.
			if(Application.loadedLevelName == "__world1-level1" ||
				Application.loadedLevelName == "__world1-level2" ||
				Application.loadedLevelName == "__world1-level3" ||
				Application.loadedLevelName == "__world1-level4") {
					currentGO = Instantiate(RocketStrelkiSingle, new Vector3(transform.position.x,-0.7f,transform.position.z), transform.rotation) as GameObject;
					currentGO.transform.Rotate(0,-90,0);
					currentGO.transform.parent = transform;
					currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x*sizeKoef,
																 currentGO.transform.localScale.y,
																 currentGO.transform.localScale.z*sizeKoef);
				
					currentGO.transform.localPosition = currentGO.transform.localPosition+new Vector3(0,0,-transform.localScale.z/H);
					currentGO.transform.parent = null;
				
					currentGO = Instantiate(RocketStrelkiSingle, new Vector3(transform.position.x,-0.7f,transform.position.z), transform.rotation) as GameObject;
					currentGO.transform.Rotate(0,90,0);
					currentGO.transform.parent = transform;
					currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x*sizeKoef,
																 currentGO.transform.localScale.y,
																 currentGO.transform.localScale.z*sizeKoef);
					currentGO.transform.localPosition = currentGO.transform.localPosition+new Vector3(0,0,transform.localScale.z/H);
					currentGO.transform.parent = null;
			}
			
			sizeKoef = 0.34f;

			// Two rocketBlock pieces are turned by ±90 degrees, scaled to 0.9 and offset sideways
			// by scale.z/27 and back by scale.z/230.
			float F = 27;
			float G = -230;
			currentGO = Instantiate(rocketBlock, new Vector3(transform.position.x,-0.7f,transform.position.z), transform.rotation) as GameObject;
			currentGO.transform.eulerAngles+= new Vector3(0,90,0);
			currentGO.transform.localScale *= 0.9f;
			currentGO.transform.parent = transform;
			currentGO.transform.localPosition = currentGO.transform.localPosition+new Vector3(-transform.localScale.z/F,0,transform.localScale.z/G);
			currentGO.transform.parent = null;
			
			
			currentGO = Instantiate(rocketBlock, new Vector3(transform.position.x,-0.7f,transform.position.z), transform.rotation) as GameObject;
			currentGO.transform.eulerAngles-= new Vector3(0,90,0);
			currentGO.transform.localScale *= 0.9f;
			currentGO.transform.parent = transform;
			currentGO.transform.localPosition = currentGO.transform.localPosition+new Vector3(transform.localScale.z/F,0,transform.localScale.z/G);
			currentGO.transform.parent = null;
			sizeKoef = 0.8f;
			
		}

		 
		// Final rest scale, with the depth cut to 0.9. The pulse step is that scale divided by 370
		// on x and z, so 30 growing steps add about 8.1 percent.
		sizeKoef = 0.9f;
		transform.localScale = new Vector3(transform.localScale.x,
										   transform.localScale.y,
										   transform.localScale.z*sizeKoef);
	
		startLocalScale = transform.localScale;
		startLocalScaleDelta = 	new Vector3(startLocalScale.x/sizeKoefDelta,
											0,
											startLocalScale.z/sizeKoefDelta);
		// Shadow scale while it is parented to the rocket. It is kept because RocketLaunched
		// detaches its shadow below, and shadowLocalScale is read after that.
		shadowLocalScaleChild = ShadowGO.transform.localScale;
		
		sizeKoef = 0.8f;
		// At rest the collider is 1.7 times wider, 0.8 times as deep and shifted 0.1 back. The
		// original size and centre are kept: the size is restored while turning or after a
		// particle hit, and OnParticleCollision applies the centre to every rocket.
		rocketBoxCollider = GetComponent("BoxCollider") as BoxCollider;
		rocketBoxColliderSize = rocketBoxCollider.size;
		rocketBoxColliderSizeMax = new Vector3(rocketBoxColliderSize.x*1.7f,
											   rocketBoxColliderSize.y,
											   rocketBoxColliderSize.z*0.8f);
		rocketBoxCollider.size = rocketBoxColliderSizeMax;
		
		rocketBoxColliderCenter = rocketBoxCollider.center;
		rocketBoxCollider.center-=new Vector3(0f,0f,0.1f);
		
		// RocketAuto spins from the start, toward increasing yaw, at 1.5 times the base rate (90
		// degrees per second).
		if(name == "RocketAuto") {
			rotateOn = true;
			rotateDirection = true;
			autoRotateAlfhaCoef = 1.5f;
		} else if(name == "Rocket") {
			InitRocketAim();
			rotateOn = false;
			rotateDirection = false;
		} else if(name == "RocketR1" || name == "RocketR2") {
			rotateOn = false;
			rotateDirection = false;
			Object[] allObjectsInScene = Object.FindObjectsOfType(typeof(GameObject));
			float deltaX = 1.7f*Mathf.Sin(1*Mathf.PI*((transform.eulerAngles.y-90f)/180f));
			float deltaZ = 1.7f*Mathf.Cos(1*Mathf.PI*((transform.eulerAngles.y-90f)/180f));
			foreach (Object go in allObjectsInScene) {
				GameObject fl_clone = (GameObject) go;
				if(fl_clone.CompareTag("RotaterTag")){
					if(fl_clone.transform.position == transform.position+new Vector3(deltaX,0f,deltaZ)) {
						transform.parent = fl_clone.transform;
					} else if(fl_clone.transform.position == transform.position-new Vector3(deltaX,0f,deltaZ)) {
						transform.parent = fl_clone.transform;
						fl_clone.name = "RotaterFull";
					}
				}
			}
		} else if(name == "RocketLaunched") {
			rotateOn = false;
			rotateDirection = false;
			// The launched rocket's shadow is detached until OnSparcleFireEnd reattaches it.
			ShadowGO.transform.parent = null;
		}
		else if(rocketTypeGear) {
			rotateOn = false;
			rotateDirection = false;
			InitRocketAim();
			alphaStartGear = transform.eulerAngles.y;
			if(name == "RocketGear1") {
				GearType = Resources.Load("UnderGear1") as GameObject;
			} else if(name == "RocketGear2") {
				GearType = Resources.Load("UnderGear2") as GameObject;
			} else if(name == "RocketGear3") {
				GearType = Resources.Load("UnderGear3") as GameObject;
			}
			float gearSizeKoef = 2f;
			GearGO = Instantiate(GearType, new Vector3(transform.position.x,-0.9f,transform.position.z), transform.rotation) as GameObject;
			GearGO.transform.localScale = GearGO.transform.localScale*gearSizeKoef;
		}
		else if(name == "RocketRail" || rocketTypeRailAuto) {
			// Only the auto-rail rockets get an aim marker and a starting yaw for syncing; a plain
			// RocketRail gets neither.
			if(rocketTypeRailAuto) {
				alphaStartGear = transform.eulerAngles.y;
				InitRocketAim();
			}
			rotateOn = false;
			rotateDirection = false;
		}
		
		// Rest shadow scale, read after any detach. It is in world terms for RocketLaunched and
		// relative to the rocket for the others.
		shadowLocalScale = ShadowGO.transform.localScale;
		shadowTransform = ShadowGO.transform;
		currentGO = null;
		RocketMeshGO.transform.parent = transform;
		// A second mesh sits 0.15 above the first with the same flip and is parented to the
		// rocket. It is hidden during texture animations and in flight.
		RocketMeshBrGO = Instantiate(RocketMeshBr, transform.position+new Vector3(0f,0.15f,0f), transform.rotation) as GameObject;
		RocketMeshBrGO.transform.eulerAngles+= new Vector3(0f,180f,180f);
		RocketMeshBrGO.transform.parent = transform;
		
	
		// RocketTextureSet sets RocketMeshType, which the switch below reads.
		RocketTextureSet();
		// Atlas size and zippo frame window per mesh type. For names without a coloured mesh type,
		// no case matches and the values stay 0.
		switch(RocketMeshType) {
			case "Rocket_y_1":
				animScaleX = 10f; animScaleZ = 10f; maxOnZippoFrame = 99; minOnZippoFrame = 93;
				break;
			case "Rocket_o_1":
				animScaleX = 10f; animScaleZ = 7f; maxOnZippoFrame = 77; minOnZippoFrame = 71;
				break;
			case "Rocket_r_1":
				animScaleX = 10f; animScaleZ = 9f; maxOnZippoFrame = 83; minOnZippoFrame = 78;
				break;
			case "Rocket_y_2":
				animScaleX = 10f; animScaleZ = 10f; maxOnZippoFrame = 110; minOnZippoFrame = 105;
				break;
			case "Rocket_o_2":
				animScaleX = 10f; animScaleZ = 7f; maxOnZippoFrame = 99; minOnZippoFrame = 93;
				break;
			case "Rocket_r_2":
				animScaleX = 10f; animScaleZ = 9f; maxOnZippoFrame = 87; minOnZippoFrame = 82;
				break;
			case "Rocket_y_3":
				animScaleX = 10f; animScaleZ = 10f; maxOnZippoFrame = 79; minOnZippoFrame = 74;
				break;
			case "Rocket_o_3":
				animScaleX = 10f; animScaleZ = 7f; maxOnZippoFrame = 89; minOnZippoFrame = 84;
				break;
			case "Rocket_r_3":
				animScaleX = 10f; animScaleZ = 9f; maxOnZippoFrame = 87; minOnZippoFrame = 82;
				break;
		}
		// The rocket's own mesh is hidden and its mesh components removed, leaving its collider
		// and child objects.
		transform.renderer.enabled = false;
		Destroy(GetComponent("MeshFilter"));
		Destroy(GetComponent("MeshRenderer"));
		rocketAnimOn = false;
		rocketAnimType = "Rotate";
		rocketAnimCurFrame = 0f;
		currentGO = null;
	}
	/// <summary>
	/// Runs each frame. It fades a dying aim and, while ZippoAnimated is dragged, points the eyes
	/// at it and requests the approach animation. Otherwise it resets the eyes or aims them at
	/// another rocket and schedules blinks and gazes on alternate frames. Before launch it then
	/// routes input.
	/// </summary>
	void Update () {
		updateFix=!updateFix;
		if(AimDestroy && RocketAimGO) {
			if(RocketAimGO.renderer.material.color.a-AimAlphaDelta<0f) Destroy(RocketAimGO.gameObject);
			else RocketAimGO.renderer.material.color -= new Color(0f,0f,0f,AimAlphaDelta);
		}
	
		// Before launch, while ZippoAnimated is being dragged, the eyes follow it; RocketLaunched
		// does so only when it is not waiting to flip.
		if(!StartMove && FireMove.zippoDragStatic) {
			if((name == "RocketLaunched" && !rotateOn) || name != "RocketLaunched") {
				if(!RocketZippo) RocketZippo = GameObject.Find("ZippoAnimated");
				// Marks that a fresh blink deadline must be set once the drag ends.
				RocketClipAfterTouchZippo = true;
				// Takes the unsigned angle between +X and the flat vector toward a point 0.5 right
				// and 0.5 back of the zippo. Since up x right is (0,0,-1), a vector with negative
				// z becomes 360 - angle, giving 0..360. After subtracting 180, the eyes get yaw
				// -angle: a zippo straight at +Z gives 90 - 180 = -90, so the eye yaw is 90.
				Vector3 zippo_to_rocket_V3 = RocketZippo.transform.position+new Vector3(0.5f,0f,-0.5f) - transform.position;
				zippo_to_rocket_V3 = new Vector3(zippo_to_rocket_V3.x,0f,zippo_to_rocket_V3.z);
				angleFloat = Vector3.Angle(zippo_to_rocket_V3, Vector3.right);
				Vector3 perp = Vector3.Cross(Vector3.up,Vector3.right);
				if (Vector3.Dot(zippo_to_rocket_V3,perp) > 0) angleFloat = 360f - angleFloat;
				angleFloat-=180;
				RocketEyeWhiteGO1_TR.eulerAngles = new Vector3(0f,-angleFloat,0f);
				RocketEyeWhiteGO2_TR.eulerAngles = new Vector3(0f,-angleFloat,0f);
				
				// The eyes widen as the zippo nears, by a factor of 1 + (5 - d)/18 that never
				// drops below 1. At d = 2 the factor is 1.17, and at d of 5 or more it is 1.
				// Closer than 2 units requests the approach animation.
				float deltaZippo = Vector3.Distance(zippo_to_rocket_V3, Vector3.zero);
				float sizeFactor = 1+(5-deltaZippo)/18;
				if(sizeFactor < 1) sizeFactor = 1;
				RocketEyeWhiteGO1_TR.localScale = RocketEyeWhiteLocalScale*sizeFactor;
				RocketEyeWhiteGO2_TR.localScale = RocketEyeWhiteLocalScale*sizeFactor;
				if(deltaZippo<2) rocketAnimZippoStart = true; else rocketAnimZippoStart = false;
			}
		} else {
			rocketAnimZippoStart = false;
			// After launch, or once eye animation is switched off globally, any gaze is cancelled.
			if(StartMove || eyeClipOff) {
				rocketEyeFindCounter = 0f;
				rocketEyeFind = false;
			}
			
			if(!rocketEyeFind) {
				// On alternate frames, an eye white that drifted more than 0.01 degrees from local
				// yaw 90 snaps back, and each snap also multiplies its scale by 1.001.
				if(updateFix) {
					if(RocketEyeWhiteGO1_TR.localEulerAngles.y>90.01f || RocketEyeWhiteGO1_TR.localEulerAngles.y<89.99f) {
						RocketEyeWhiteGO1_TR.localEulerAngles = new Vector3(0,90,0);
						RocketEyeWhiteGO1_TR.localScale*=1.001f;
					}
					if(RocketEyeWhiteGO2_TR.localEulerAngles.y>90.01f || RocketEyeWhiteGO2_TR.localEulerAngles.y<89.99f) {
						RocketEyeWhiteGO2_TR.localEulerAngles = new Vector3(0,90,0);
						RocketEyeWhiteGO2_TR.localScale*=1.001f;
					}
				}
			} else if(!rocketTypeAuto && !eyeClipOff) {
				if(rocketEyeFindCounter == 0) {
					if(allRocketsGO.Length==0) allRocketsGO = GameObject.FindGameObjectsWithTag("Player");
					rocketFindType = Random.Range(0, allRocketsGO.Length);
					if(rocketFindType == allRocketsGO.Length) rocketFindType--;
					GameObject findEyeRocketGO = allRocketsGO[rocketFindType];
					Vector3 vectFindEye_temp = new Vector3(0f,0f,0f);
					if(findEyeRocketGO.transform.position != transform.position) {
						vectFindEye_temp = findEyeRocketGO.transform.position;
					} else {
						if(rocketFindType>=1) findEyeRocketGO = allRocketsGO[rocketFindType-1];
						else findEyeRocketGO = allRocketsGO[rocketFindType+1];
						vectFindEye_temp = findEyeRocketGO.transform.position;
					}
					Vector3 rocketStart_to_rocketFind_V3 = vectFindEye_temp - transform.position;
					rocketStart_to_rocketFind_V3 = new Vector3(rocketStart_to_rocketFind_V3.x,0f,rocketStart_to_rocketFind_V3.z);
					angleFloat = Vector3.Angle(rocketStart_to_rocketFind_V3, Vector3.right);
					Vector3 perp_temp = Vector3.Cross(Vector3.up,Vector3.right);
					if (Vector3.Dot(rocketStart_to_rocketFind_V3, perp_temp) > 0) angleFloat = 360f - angleFloat;
					// Same angle construction as the zippo case, but offset by 90 instead of 180
					// degrees.
					angleFloat-=90;
					RocketEyeWhiteGO1_TR.eulerAngles = new Vector3(0f,-angleFloat,0f);
					RocketEyeWhiteGO2_TR.eulerAngles = new Vector3(0f,-angleFloat,0f);
					// The gaze holds while the counter climbs from 1 to 21. Then the flag drops
					// and the snap-back branch resets the eyes.
					rocketEyeFindCounter++;
				} else if(rocketEyeFindCounter>20) {
					rocketEyeFindCounter = 0f;
					rocketEyeFind = false;
				} else {
					rocketEyeFindCounter++;
				}
			}
					
			// When a drag ends, the next blink is due 0.5 to 2.5 seconds from now.
			if(RocketClipAfterTouchZippo) {
				RocketClipTime = Time.time-RocketClipDeltaTime+0.5f + Random.value*2f;
				RocketClipAfterTouchZippo = false;
			}
			
			if(updateFix && !eyeClipOff) {
				// Once a blink is due, the next deadline moves 10 to 28.5 seconds later and a
				// blink is requested.
				if(Time.time-RocketClipDeltaTime>RocketClipTime) {
					RocketClipTime+=Random.Range(10,20)*(Random.value/2f+1f);
					RocketClipOn = true;
					RocketClipCounter = 0f;
				}
						
				// A gaze starts every 1 to 4 seconds, but only when the rocket is not turning and
				// another Player object exists. While the rocket turns the deadline still
				// advances, so gazes do not pile up.
				if(Time.time-RocketClipDeltaTime>RocketFindTime && !rotateOn) {
					RocketFindTime+=Random.Range(1,5);
					if(allRocketsGO.Length==0) allRocketsGO = GameObject.FindGameObjectsWithTag("Player");
					if(allRocketsGO.Length>1) rocketEyeFind = true;
				} else if(Time.time-RocketClipDeltaTime>RocketFindTime && rotateOn) {
					RocketFindTime+=Random.Range(1,5);
				}
			}
			
			// The blink plays only when no animation is running and the name is not RocketR1,
			// RocketR2 or RocketL. Otherwise RocketClipOn stays set and the check repeats next
			// frame.
			if(RocketClipOn &&
				name != "RocketR1" && name != "RocketR2" &&
				name != "RocketL" && 
				!rocketAnimOn && !rocketAnimZippo) {
				// The sound goes through bgPlane, which is looked up by name if the cached
				// reference is missing.
				if(bgPlaneGO)
					bgPlaneGO.SendMessage("PlaySoundOneShot",("rocketEyeClip"));
				else 
					GameObject.Find("bgPlane").SendMessage("PlaySoundOneShot",("rocketEyeClip"));
				RocketAnimStartSet("Rotate");
			}
		}
		
		// Input is read only before launch and before the shared sparkle flag is set. After that
		// flag, a RocketLaunched still waiting to flip is driven straight to RocketRotate.
		if(!StartMove && !sparcleSendMessage) {
			if(multiTouchOn) MultiTouchCommands();
			else MouseOneTouchCommands();
		} else if(!StartMove && name == "RocketLaunched" && rotateOn) RocketRotate();
	}
	/// <summary>
	/// Starts a blink or flip texture animation that FixedUpdate plays. It sets the atlas size for
	/// the mesh type, then the frame window: yellow and orange rockets pick one of two halves at
	/// random, and red rockets pick by type. "RotateRed" plays the later window and turns the mesh
	/// 180 degrees about Y, which FixedUpdate undoes at the end. The eyes, sparkle and
	/// RocketMeshBrGO stay hidden until then. For Rocket_y_1, the first half starts at 10 with
	/// maxFrame 54, so frames 11 to 53 are shown.
	/// </summary>
	private void RocketAnimStartSet(string type) {
		rocketAnimOn = true;
		rocketAnimCounter = 0f;
		RocketClipOn = false;
		rocketAnimType = type;
		switch(RocketMeshType) {
			case "Rocket_y_1":
				animScaleX = 10f; animScaleZ = 10f; break;
			case "Rocket_o_1":
				animScaleX = 10f; animScaleZ = 7f; break;
			case "Rocket_r_1":
				animScaleX = 10f; animScaleZ = 9f; break;
			case "Rocket_y_2":
				animScaleX = 10f; animScaleZ = 10f; break;
			case "Rocket_o_2":
				animScaleX = 10f; animScaleZ = 7f; break;
			case "Rocket_r_2":
				animScaleX = 10f; animScaleZ = 9f; break;
			case "Rocket_y_3":
				animScaleX = 10f; animScaleZ = 10f; break;
			case "Rocket_o_3":
				animScaleX = 10f; animScaleZ = 7f; break;
			case "Rocket_r_3":
				animScaleX = 10f; animScaleZ = 9f; break;
		}
		switch(RocketMeshType) {
			case "Rocket_y_1":
				if(Random.value>0.5f) {
					rocketAnimCurFrame = 10f; maxFrame = 54;
				} else {
					rocketAnimCurFrame = 55f; maxFrame = 93;
				}
				break;
			case "Rocket_o_1":
				if(Random.value>0.5f) {
					rocketAnimCurFrame = 10f; maxFrame = 36;
				} else {
					rocketAnimCurFrame = 37f; maxFrame = 70f;
				}
				break;
			case "Rocket_r_1":
				if(rocketAnimType == "RotateRed") {
					RocketMeshGO.transform.eulerAngles+= new Vector3(0f,180f,0f);
					rocketAnimCurFrame = 48f; maxFrame = 77;
				} else {
					rocketAnimCurFrame = 10f; maxFrame = 47;
				}
				break;
			case "Rocket_y_2":
				if(Random.value>0.5f) {
					rocketAnimCurFrame = 10f; maxFrame = 50;
				} else {
					rocketAnimCurFrame = 51f; maxFrame = 103;
				}
				break;
			case "Rocket_o_2":
				if(Random.value>0.5f) {
					rocketAnimCurFrame = 10f; maxFrame = 55;
				} else {
					rocketAnimCurFrame = 56f; maxFrame = 93;
				}
				break;
			case "Rocket_r_2":
				if(rocketAnimType == "RotateRed") {
					RocketMeshGO.transform.eulerAngles+= new Vector3(0f,180f,0f);
					rocketAnimCurFrame = 50f; maxFrame = 81;
				} else {
					rocketAnimCurFrame = 10f; maxFrame = 49;
				}
				break;
			case "Rocket_y_3":
				if(Random.value>0.5f) {
					rocketAnimCurFrame = 10f; maxFrame = 36;
				} else {
					rocketAnimCurFrame = 37f; maxFrame = 73;
				}
				break;
			case "Rocket_o_3":
				if(Random.value>0.5f) {
					rocketAnimCurFrame = 10f; maxFrame = 47;
				} else {
					rocketAnimCurFrame = 48f; maxFrame = 83;
				}
				break;
			case "Rocket_r_3":
				if(rocketAnimType == "RotateRed") {
					RocketMeshGO.transform.eulerAngles+= new Vector3(0f,180f,0f);
					rocketAnimCurFrame = 51f; maxFrame = 81;
				} else {
					rocketAnimCurFrame = 10f; maxFrame = 50;
				}
				break;
		}
		RocketEyeWhiteGO1_TR.renderer.enabled = false;
		RocketEyeWhiteGO2_TR.renderer.enabled = false;
		RocketEyeBlackGO1.transform.renderer.enabled = false;
		RocketEyeBlackGO2.transform.renderer.enabled = false;
		if(RocketSparcleGO) RocketSparcleGO.renderer.enabled = false;
		RocketMeshBrGO.renderer.enabled = false;
	}
	/// <summary>
	/// Runs per physics step: first the pulse while not paused, then whichever texture animation is
	/// active, then flight. Pause stops only the pulse.
	/// </summary>
	void FixedUpdate () {
		if(!Pause) {
			// The pulse runs only on iPad or iPhone4, and only for RocketAuto or a pulsing type
			// that is not turning. Steps 1 to 30 grow by startLocalScaleDelta and 31 to 60 shrink.
			// Step 61 snaps the rocket and shadow back to rest and resets the counter, so one
			// cycle is 61 steps and step 0 does nothing.
			if(ScaleMoveOn) {
				if(iPadEnabledBool || iPhone4EnabledBool) {
					if(rocketTypeAuto || (ScaleMoveRocketType && !rotateOn)) {
						if(scaleCounter>=1+fpsKoef*0 && scaleCounter<1+fpsKoef*1) {
							rocketTransform.localScale+=startLocalScaleDelta;
							// The shadow steps only when updateFix is true, so its drift is
							// uneven; the snap at step 61 corrects it.
							if (updateFix)
								shadowTransform.localScale += shadowLocalScale/shadowKoefDelta;
						} else if(scaleCounter>=1+fpsKoef*1 && scaleCounter<1+fpsKoef*2) {
							rocketTransform.localScale-=startLocalScaleDelta;
							if (updateFix)
								shadowTransform.localScale -= shadowLocalScale/shadowKoefDelta;
						} else if(scaleCounter==1+fpsKoef*2) {
							rocketTransform.localScale = startLocalScale;
							shadowTransform.localScale = shadowLocalScale;
							scaleCounter = 0f;
						}
						scaleCounter++;
					}
				}
			} else if(!ScaleMoveOff) {
				rocketTransform.localScale = startLocalScale;
				if(ShadowGO.transform.parent==null)
					shadowTransform.localScale = shadowLocalScale;
				else
					shadowTransform.localScale = shadowLocalScaleChild;
				ScaleMoveOff = true;
			}
		}
		
		// The blink or flip animation advances one frame every second step, since the counter
		// starts at 0 and only even counts advance. File names are the prefix plus the frame
		// padded to four digits: 5 becomes "0005", 53 becomes "0053" and 105 becomes "0105".
		if(rocketAnimOn && !rocketAnimZippo) {
			float r = animScaleX;
			float w = animScaleZ;
			if(rocketAnimCounter%2==0) {
				if(rocketAnimCurFrame+1<maxFrame) {
					rocketAnimCurFrame+=1f;
					float d1_x = rocketAnimCurFrame%r;
					int d1_y = (int)(rocketAnimCurFrame/r);
					if(rocketAnimCurFrame < 10f) {
						RocketMeshGO.renderer.material.mainTexture = Resources.Load(rocketAnimResourcesPath+"000"+rocketAnimCurFrame.ToString()) as Texture;
					} else if(rocketAnimCurFrame < 100f) {
						RocketMeshGO.renderer.material.mainTexture = Resources.Load(rocketAnimResourcesPath+"00"+rocketAnimCurFrame.ToString()) as Texture;
					} else {
						RocketMeshGO.renderer.material.mainTexture = Resources.Load(rocketAnimResourcesPath+"0"+rocketAnimCurFrame.ToString()) as Texture;
					}
					
				}
				else {
					// When the next frame would reach maxFrame, the mesh returns to frame 0000 and
					// any RotateRed flip is undone. The eyes, sparkle and RocketMeshBrGO then
					// reappear at rest scale.
					rocketAnimCounter = 0f; 	rocketAnimCurFrame = 0f; 			rocketAnimOn = false; 
					RocketMeshGO.renderer.material.mainTexture = Resources.Load(rocketAnimResourcesPath+"000"+rocketAnimCurFrame.ToString()) as Texture;
					if(rocketAnimType == "RotateRed") RocketMeshGO.transform.eulerAngles+= new Vector3(0f,180f,0f);
					RocketEyeWhiteGO1_TR.localScale = RocketEyeWhiteLocalScale;
					RocketEyeWhiteGO2_TR.localScale = RocketEyeWhiteLocalScale;
					RocketEyeWhiteGO1_TR.renderer.enabled = true;
					RocketEyeWhiteGO2_TR.renderer.enabled = true;
					RocketEyeBlackGO1.transform.renderer.enabled = true;
					RocketEyeBlackGO2.transform.renderer.enabled = true;
					if(RocketSparcleGO) RocketSparcleGO.renderer.enabled = true;
					RocketMeshBrGO.renderer.enabled = true;
				}
			}
			rocketAnimCounter ++;
		} else if(!rocketAnimOn) {
			//anim zippo
			if(rocketAnimZippoStart && !rocketAnimZippo) {
				// The approach animation runs only when no blink is running. On its first step the
				// frame is set one below the window, the sound plays and the eyes hide; the same
				// step then advances into the window.
				rocketAnimZippo = true;
				rocketAnimCurFrame = minOnZippoFrame-1;
				bgPlaneGO.SendMessage("PlaySoundOneShot",("sjatie"));
				RocketEyeWhiteGO1_TR.renderer.enabled = false;
				RocketEyeWhiteGO2_TR.renderer.enabled = false;
				RocketEyeBlackGO1.transform.renderer.enabled = false;
				RocketEyeBlackGO2.transform.renderer.enabled = false;
				if(RocketSparcleGO) RocketSparcleGO.renderer.enabled = false;
				RocketMeshBrGO.renderer.enabled = false;
			}
			// When the request drops, the frames play backward to the window's minimum, then the
			// mesh returns to 0000. The eyes reappear only if eye animation is still allowed
			// globally.
			if(!rocketAnimZippoStart && rocketAnimZippo) {
				if(rocketAnimCurFrame-1>=minOnZippoFrame) {
					rocketAnimCurFrame--;
					if(rocketAnimCurFrame < 10f) {
						RocketMeshGO.renderer.material.mainTexture = Resources.Load(rocketAnimResourcesPath+"000"+rocketAnimCurFrame.ToString()) as Texture;
					} else if(rocketAnimCurFrame < 100f) {
						RocketMeshGO.renderer.material.mainTexture = Resources.Load(rocketAnimResourcesPath+"00"+rocketAnimCurFrame.ToString()) as Texture;
					} else {
						RocketMeshGO.renderer.material.mainTexture = Resources.Load(rocketAnimResourcesPath+"0"+rocketAnimCurFrame.ToString()) as Texture;
					}
					
				} else {
					rocketAnimCurFrame = 0f; 			rocketAnimZippo = false; 
					RocketMeshGO.renderer.material.mainTexture = Resources.Load(rocketAnimResourcesPath+"000"+rocketAnimCurFrame.ToString()) as Texture;
					if(!eyeClipOff) {
						RocketEyeWhiteGO1_TR.localScale = RocketEyeWhiteLocalScale;
						RocketEyeWhiteGO2_TR.localScale = RocketEyeWhiteLocalScale;
						RocketEyeWhiteGO1_TR.renderer.enabled = true;
						RocketEyeWhiteGO2_TR.renderer.enabled = true;
						RocketEyeBlackGO1.transform.renderer.enabled = true;
						RocketEyeBlackGO2.transform.renderer.enabled = true;
						if(RocketSparcleGO) RocketSparcleGO.renderer.enabled = true;
						RocketMeshBrGO.renderer.enabled = true;
					}
				}
			} else if(rocketAnimZippo &&
				rocketAnimCurFrame+1<=maxOnZippoFrame) {
					// While requested, the animation advances one frame per step up to
					// maxOnZippoFrame and holds there. For Rocket_y_1 (window 93 to 99) it shows
					// 93 to 99, and on release 98 down to 93 before resetting.
					rocketAnimCurFrame+=1f;
					
					if(rocketAnimCurFrame < 10f) {
						RocketMeshGO.renderer.material.mainTexture = Resources.Load(rocketAnimResourcesPath+"000"+rocketAnimCurFrame.ToString()) as Texture;
					} else if(rocketAnimCurFrame < 100f) {
						RocketMeshGO.renderer.material.mainTexture = Resources.Load(rocketAnimResourcesPath+"00"+rocketAnimCurFrame.ToString()) as Texture;
					} else {
						RocketMeshGO.renderer.material.mainTexture = Resources.Load(rocketAnimResourcesPath+"0"+rocketAnimCurFrame.ToString()) as Texture;
					}
			}
		}
		
		if(StartMove) {
			rocketAnimZippoStart = false;
			// In flight above speed 20 with no blink running, the preloaded frames cycle one every
			// third step. The index wraps from 10 to 0, so frames run 1..9 and then 0. Otherwise
			// the eyes and RocketMeshBrGO are hidden.
			if(!rocketAnimOn && speed>20) {
				float maxMasLength = 10f;
				float r = animScaleX;
				float w = animScaleZ;
				if(rocketAnimCounter%3==0) {
					rocketAnimCurFrame+=1f;
					if(rocketAnimCurFrame >= maxMasLength) rocketAnimCurFrame = 0f;
					float d1_x = rocketAnimCurFrame%r;
					int d1_y = (int)(rocketAnimCurFrame/r);
					int currentFrame = (int)rocketAnimCurFrame;
					RocketMeshGO.renderer.material.mainTexture = RocketFlyAnimMas[currentFrame];
				}
				rocketAnimCounter ++;
			} else if(!rocketAnimOn) {
				RocketEyeWhiteGO1_TR.renderer.enabled = false;
				RocketEyeWhiteGO2_TR.renderer.enabled = false;
				RocketEyeBlackGO1.transform.renderer.enabled = false;
				RocketEyeBlackGO2.transform.renderer.enabled = false;
				RocketMeshBrGO.renderer.enabled = false;
			}
			// Move runs on every step after launch, regardless of Pause.
			Move();
		}
	}
	
	
	
	
	
	
	
	
	/// <summary>
	/// Turns a rotatable rocket for one frame. With an aim marker it faces the pointer; without one
	/// it spins at the auto rate, and gear rockets then send their yaw change to same-named
	/// siblings. A RocketLaunched instead flips 180 degrees once, restores its collider, leaves
	/// turning mode and plays RotateRed. While a blink runs it waits, because rotateOn stays true
	/// and Update keeps calling here.
	/// </summary>
	void RocketRotate() {
		if(rocketRotateTypeOn || rocketTypeRailAuto) {
			float deltaAngleGear;
			if(RocketAim_GO_A) {
				// With several fingers down, only the recorded finger moves the pointer; if that
				// finger is gone, the previous ray is reused.
				if(multiTouchOn) {
					foreach (Touch touch in Input.touches) {
						if(touch.fingerId==RocketTouchFingerID) ray = Camera.main.ScreenPointToRay(touch.position);
					}
				} else {
					ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				}
				// distance keeps its default 0 here, so NewCoord is the ray origin flattened to y
				// 0, and aim A is placed 4 units above it.
				NewCoord = ray.GetPoint(distance);
				NewCoord.y = 0.0F;
				RocketAim_GO_A.transform.eulerAngles = transform.eulerAngles;
				RocketAim_GO_A.transform.position = NewCoord+new Vector3(0f,4f,0f);
				
				// Computes the yaw that faces the aim: the 0..360 angle from +X, minus 180,
				// negated, minus 90. An aim at +X gives 0, then -180, then yaw 90 (forward +X); an
				// aim at +Z gives 90, then -90, then yaw 0.
				Vector3 rocketToPoint_V3 = RocketAim_GO_A.transform.position - transform.position;
				rocketToPoint_V3 = new Vector3(rocketToPoint_V3.x,0f,rocketToPoint_V3.z);
				angleRotateRocket = Vector3.Angle(rocketToPoint_V3, Vector3.right);
				Vector3 perp = Vector3.Cross(Vector3.up,Vector3.right);
				if (Vector3.Dot(rocketToPoint_V3,perp) > 0) angleRotateRocket = 360f - angleRotateRocket;
				angleRotateRocket-=180;
				transform.localEulerAngles = new Vector3(transform.localEulerAngles.x,-angleRotateRocket-90,transform.localEulerAngles.z);
				alpha = -rocketTransform.eulerAngles.y + 90f;
				// In world2 levels, auto-rail rockets other than RocketRailAuto1 pass their yaw
				// change to same-named rockets at other positions. Substring(0, 8) throws for a
				// level name shorter than 8 characters.
				if(rocketTypeRailAuto && Application.loadedLevelName.Substring(0,8)=="__world2" && name!="RocketRailAuto1") {
					deltaAngleGear = rocketTransform.localEulerAngles.y-alphaStartGear;
					if(allRocketsGO.Length==0) allRocketsGO = GameObject.FindGameObjectsWithTag("Player");
					foreach(GameObject go in allRocketsGO) {
						if(go.name == name && go.transform.position != transform.position) {
							go.SendMessage("OnRocketRailSync",deltaAngleGear);
						}
					}
				}
			} else {
				// Without an aim marker, the rocket spins at 60 * coefficient degrees per second
				// in the rotateDirection sense.
				autoRotateAlfha = 60*autoRotateAlfhaCoef*Time.deltaTime;
				if(rotateDirection) {
					rocketTransform.localEulerAngles+= new Vector3(0f,autoRotateAlfha,0f);
				} else {
					rocketTransform.localEulerAngles-= new Vector3(0f,autoRotateAlfha,0f);
				}
				alpha = -rocketTransform.eulerAngles.y + 90f;
			}
			
			// Gear rockets broadcast on every frame they turn; the position check is what
			// separates same-named siblings from this rocket.
			if(rocketTypeGear) {
				deltaAngleGear = rocketTransform.localEulerAngles.y-alphaStartGear;
				if(allRocketsGO.Length==0) allRocketsGO = GameObject.FindGameObjectsWithTag("Player");
				foreach(GameObject go in allRocketsGO) {
					if(go.name == name && go.transform.position != transform.position) {
						go.SendMessage("OnRocketGearSync",deltaAngleGear);
					}
				}
			}
			
		} else if(name == "RocketLaunched" && !rocketAnimOn) {
			transform.Rotate(0f,180f,0f);
			alpha = -transform.eulerAngles.y + 90f;
			rocketBoxCollider = GetComponent("BoxCollider") as BoxCollider;
			rocketBoxCollider.size = rocketBoxColliderSizeMax;
			rotateOn = false;
			RocketAnimStartSet("RotateRed");
		}
	}
	
	/// <summary>
	/// Advances the launched rocket one physics step and prepares reflector turns. A 100-unit
	/// forward ray checks what lies ahead, and the turn itself happens in OnTriggerEnter when the
	/// collider touches the reflector.
	/// </summary>
	void Move () { 
		Ray ray = new Ray(transform.position, transform.forward);
        if (Physics.Raycast(ray, out hit, 100f)) {
			if(hit.collider.tag=="Reflector") {
				// A reflector within 0.5 units leaves the earlier result untouched, and so does a
				// ray that hits nothing.
				if(Vector3.Distance(hit.point, transform.position)>0.5f) {
					prismCollisionFirePos = hit.point;
					// dirAlfha is the signed yaw of the reflected direction. up x (dx,0,dz) is
					// (dz,0,-dx), whose dot with +Z is -dx, so directions toward -X get a negative
					// angle: a reflection toward +X gives 90, toward -X gives -90.
					ray.direction = Vector3.Reflect(ray.direction, hit.normal);
		 			dirAlfha = Vector3.Angle(ray.direction, new Vector3(0f,0f,1f));
		 			Vector3 perp = Vector3.Cross(Vector3.up, ray.direction);
					if (Vector3.Dot(new Vector3(0f,0f,1f), perp) > 0)
						dirAlfha = -dirAlfha;
					rotateDistanceOk = true;
				}
			} else {
 				rotateDistanceOk = false;
			}
		}
		alpha = -rocketTransform.eulerAngles.y + 90f;
		
		
		// Each step, acceleration rises by 0.1 and speed grows by its square. Starting from 0.5
		// and 1, speed goes 1.36, 1.85, 2.49 and so on, until the next step would reach 100 and it
		// is pinned there.
		if(!MaxSpeedOn) {
			acceleration+=0.1f;
			if(speed + acceleration * acceleration < 100f) {
				speed+=acceleration * acceleration;
			} else {
				speed = 100f;
				MaxSpeedOn = true;
			}
		}
		
		// The rocket moves along forward on x and z only, at speed/5 units per second. Inside
		// FixedUpdate, Time.deltaTime is the fixed step, so the top speed is 20 units per second.
		dir = new Vector3(transform.forward.x * speed/5 * Time.deltaTime,
						  0,
						  transform.forward.z * speed/5 * Time.deltaTime);
		
		
		rocketTransform.position += dir;
		 
	}
	
	/// <summary>
	/// Handles the hit message. Before launch, it kills the sparkle child through its OnDestroy
	/// method and launches instead of exploding. After launch, the spark emitters are detached and
	/// stop emitting so their particles can finish. An explosion object with the preloaded texture
	/// is then spawned 1 unit up at 2.5 times its scale with a 0.2 by 1 by 0.2 collider, and the
	/// rocket destroys itself.
	/// </summary>
	void OnDamage() {
		if(!StartMove) {
			transform.FindChild("RocketSparcle(Clone)").SendMessage("OnDestroy");
			OnSparcleFireEnd();
		} else {
			if(RocketLightIskriGO) {
				RocketLightIskriGO.transform.parent = null;
				RocketLightIskriGO.particleEmitter.emit = false;
			}
			if(RocketLightIskriStarGO) {
				RocketLightIskriStarGO.transform.parent = null;
				RocketLightIskriStarGO.particleEmitter.emit = false;
			}
			currentGO = Instantiate(explosionPNG, transform.position + new Vector3(0,1f,0), transform.rotation) as GameObject;
			currentGO.transform.localScale = currentGO.transform.localScale*2.5f;
			currentGO.renderer.material.mainTexture = explosionTexture;
			var boxColliderBoom = currentGO.GetComponent("BoxCollider") as BoxCollider;
			boxColliderBoom.size = new Vector3(0.2f,1f,0.2f);
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// Launch message that skips the spark particles and the shared flag changes of
	/// OnSparcleFireEnd. A second call does nothing, because StartMove is already set.
	/// </summary>
	void OnStart() {
		if(!StartMove) {
			transform.parent = null;
			StartMove = true;
			ScaleMoveOn = false;
			transform.FindChild("RocketFire").SendMessage("OnRocketStartMove");
			if(bgPlaneGO)
				bgPlaneGO.SendMessage("PlaySoundOneShot",("rocketFlying"));
			else 
				GameObject.Find("bgPlane").SendMessage("PlaySoundOneShot",("rocketFlying"));
		}
	}
	
	/// <summary>
	/// Dispatches contacts, but only after some rocket has launched through OnSparcleFireEnd.
	/// Player objects get OnDamage, except one named Fire, which launches this rocket and renames
	/// it RocketL. Bombs get OnBomb, and an inactive Bonus is activated unless this rocket is
	/// turning. EdgeBlock and SplintersTag contacts damage this rocket.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if(firstLaunchOn) {
			if(other.gameObject.CompareTag("Player")) {
				if(other.gameObject.name!="Fire") 
					other.gameObject.SendMessage("OnDamage");
				else {
					transform.parent = null;
					StartMove = true;
					ScaleMoveOn = false;
					transform.FindChild("RocketFire").SendMessage("OnRocketStartMove");
					name = "RocketL";
				}
			} else if(other.gameObject.CompareTag("BonusActive")) {
				return;
			} else if(other.gameObject.CompareTag("Bomb")) {
				other.gameObject.SendMessage("OnBomb");
			} else if(other.gameObject.CompareTag("Bonus") && !rotateOn) {
				other.gameObject.SendMessage("OnActive");
			} else if(other.gameObject.CompareTag("ClasterBomb")) {
				other.gameObject.SendMessage("OnBomb");
			} else if(other.gameObject.CompareTag("Reflector") && 
					 (other.name == "Reflector" || other.name == "ReflectorAnim" || other.name == "Prism" || other.name == "PrismRail")
					 ) {
				// Each prism animates once per position: the last position is remembered, so
				// repeated trigger entries on the same prism do not replay it.
				if(other.name == "Prism" || other.name == "PrismRail") {
					if(firstLaunchOn && prismCollisionLocalPos != other.transform.position) {
						other.gameObject.SendMessage("OnPrismAnim");
						prismCollisionLocalPos = other.transform.position;
					}
				}
				// Turns at the reflector. The rocket steps 1/1.5 forward and spawns the hit effect
				// at the stored ray hit point. dirAlfha is converted with 90 - yaw, so rotating by
				// the difference of the alpha values adds the reflected yaw minus the current yaw:
				// heading yaw 0 (alpha 90) with a reflection to yaw 90 (converted 0) turns by +90.
				// One more unit forward follows.
				if(rotateDistanceOk) {
					transform.position+=transform.forward/1.5f;
					currentGO = Instantiate(PrismCollisionFire, prismCollisionFirePos, transform.rotation) as GameObject;
					currentGO.transform.Rotate(0,-270,0);
					
					
					dirAlfha = -dirAlfha+90f;
					rotateAlfha = alpha - dirAlfha;
					alpha = dirAlfha;
					transform.Rotate(0f,rotateAlfha,0f);
					transform.position+=transform.forward;
				}
				return;
			} else if(other.gameObject.CompareTag("EdgeBlock")) {
				gameObject.SendMessage("OnDamage");
			} else if(other.gameObject.CompareTag("SplintersTag")) {
				other.gameObject.SendMessage("OnStartAnim");
				// Splinters divide acceleration by 1.5 before the damage message.
				acceleration /= 1.5f;
				gameObject.SendMessage("OnDamage");
			}
		}
	}
	
	/// <summary>
	/// Handles the first particle hit on any rocket while the zippo has stopped. It sets the shared
	/// flags that end input and eye animation everywhere, restores this rocket's collider and
	/// sparkle, locks the zippo and removes the help text. Every Player collider becomes a 0.25 by
	/// 1 by 0.5 trigger with this rocket's original centre. The rocket itself is not launched here.
	/// </summary>
	void OnParticleCollision() {
		if(!sparcleSendMessage && FireMove.zippoStopMoveStatic) {
			if(!(name == "RocketLaunched" && rotateOn)) {
				sparcleSendMessage = true;
				eyeClipOff = true;
				rotateOn = false;
				if(rocketBoxCollider) rocketBoxCollider.size = rocketBoxColliderSize;
				RocketSparcleGO.renderer.enabled = true;
				transform.FindChild("RocketSparcle(Clone)").SendMessage("OnRocketCollision");
				GameObject.Find("ZippoAnimated").SendMessage("OnZippoLock");
				GameObject.Find("bgPlane").SendMessage("HelpTextDestroy");
				if(allRocketsGO.Length==0) allRocketsGO = GameObject.FindGameObjectsWithTag("Player");
				foreach(GameObject go in allRocketsGO) {
					BoxCollider boxColliderGO = go.GetComponent("BoxCollider") as BoxCollider;
					if(boxColliderGO) {
						boxColliderGO.isTrigger = true;
						boxColliderGO.size = new Vector3(0.25f,1f,0.5f);
						boxColliderGO.center = rocketBoxColliderCenter;
					}
				}
				
			}
		}
	}
	
	/// <summary>
	/// Launches a waiting rocket. It detaches the rocket, reattaches its shadow, starts the fire
	/// child and, on iPad or iPhone4, adds spark emitters 0.2 behind it. It then resets scale,
	/// height and tilt and sets the shared flags, including firstLaunchOn, which enables
	/// OnTriggerEnter for all rockets.
	/// </summary>
	void OnSparcleFireEnd() {
		if(!StartMove) {
			transform.parent = null;
			ShadowGO.transform.parent = transform;
			if(GearGO) GearGO.transform.parent = null;
			StartMove = true;
			ScaleMoveOn = false;
			transform.FindChild("RocketFire").SendMessage("OnRocketStartMove");
			
			if(iPadEnabledBool || iPhone4EnabledBool) {
				if(RocketLightIskri) {
					RocketLightIskriGO = Instantiate(RocketLightIskri, new Vector3(transform.position.x,-0.5f,transform.position.z), transform.rotation) as GameObject;
					RocketLightIskriGO.transform.parent = transform;
					RocketLightIskriGO.transform.localPosition-= new Vector3(0f,0f,0.2f);
				}
				if(RocketLightIskriStar) {
					RocketLightIskriStarGO = Instantiate(RocketLightIskriStar, new Vector3(transform.position.x,-0.5f,transform.position.z), transform.rotation) as GameObject;
					RocketLightIskriStarGO.transform.parent = transform;
					RocketLightIskriStarGO.transform.localPosition-= new Vector3(0f,0f,0.2f);
				}
			}
			
			
			if(bgPlaneGO)
				bgPlaneGO.SendMessage("PlaySoundOneShot",("rocketFlying"));
			else 
				GameObject.Find("bgPlane").SendMessage("PlaySoundOneShot",("rocketFlying"));
			sparcleSendMessage = true;
			rotateOn = false;
			transform.localScale = startLocalScale*1f;
			transform.position = new Vector3(transform.position.x,0f,transform.position.z);
			transform.eulerAngles = new Vector3(0f,transform.eulerAngles.y,0f);
			firstLaunchOn = true;
			
			
			
			
		}
		// The rename to RocketL happens even if the rocket was already launched, and it excludes
		// the rocket from blinks; a BombClasterPreflab clone keeps its name.
		if(name != "BombClasterPreflab(Clone)")
		name = "RocketL";
	}
	
	void OnPause() {
		Pause = true;
	}
	
	void OnPauseEnd() {
		Pause = false;
	}
	
	void RocketEyeLookForward() {
	}
	
	void RocketEyeLookBack() {
	}
	
	/// <summary>
	/// Blink curve for the eye whites, driven by RocketClipCounter. Counts 0 to 3 give scales 0.75,
	/// 0.5, 0.25 and 0; counts 4 to 7 give 0, 0.25, 0.5 and 0.75; count 8 restores 1 and ends the
	/// blink. The counter is incremented after the reset, so it ends at 1.
	/// </summary>
	void RocketOneClip() {
		float alfha_local;
		if(RocketClipCounter<4) alfha_local = (3-RocketClipCounter)/4f;
		else if(RocketClipCounter<8) alfha_local = (RocketClipCounter-4)/4f;
		else {
			alfha_local = 1f;
			RocketClipOn = false;
			RocketClipCounter = 0f;
		}
		RocketEyeWhiteGO1_TR.localScale = RocketEyeWhiteLocalScale*alfha_local;
		RocketEyeWhiteGO2_TR.localScale = RocketEyeWhiteLocalScale*alfha_local;
		RocketClipCounter++;
	}
	
	private void OnRocketAimView() {
	}
	
	/// <summary>
	/// Handles the sibling gear message. The new yaw is the sender's change plus this rocket's
	/// starting yaw, so a sender that went from 0 to 45 turns a receiver that started at 90 to 135.
	/// The unparented gear then copies the result.
	/// </summary>
	void OnRocketGearSync(float deltaAngle) {
		rocketTransform.localEulerAngles = new Vector3(rocketTransform.localEulerAngles.x,deltaAngle+alphaStartGear,rocketTransform.localEulerAngles.z);
		alpha = -rocketTransform.eulerAngles.y + 90f;
		GearGO.transform.eulerAngles = rocketTransform.eulerAngles;
	}
	
	/// <summary>
	/// Same as OnRocketGearSync for auto-rail rockets, which have no gear.
	/// </summary>
	void OnRocketRailSync(float deltaAngle) {
		rocketTransform.localEulerAngles = new Vector3(rocketTransform.localEulerAngles.x,deltaAngle+alphaStartGear,rocketTransform.localEulerAngles.z);
		alpha = -rocketTransform.eulerAngles.y + 90f;
	}
	
	/// <summary>
	/// These bracket a sibling's turn; while the flag is set, this rocket ignores new touches.
	/// </summary>
	void OnRocketGearStartSync() {rocketGearSync = true;}
	void OnRocketGearEndSync() {rocketGearSync = false;}
	
	/// <summary>
	/// Creates two aim markers at y -0.5, parented to the rocket and moved 0.27 forward. B shows
	/// while idle. A is hidden, is the target that touch and click rays must hit, and shows while
	/// turning. On iPhone, B is 1.3 times larger. The local pose is stored so the rotate-end
	/// methods can restore it.
	/// </summary>
	void InitRocketAim() {
		float zValue = -0.5f;
		float delta_z = 0.27f;
		RocketAim_GO_B_DirLS = false;
		RocketAim_GO_A = Instantiate(RocketAim_A, new Vector3(transform.position.x,zValue,transform.position.z), transform.rotation) as GameObject;
		RocketAim_GO_A.transform.parent = transform;
		RocketAim_GO_A.transform.localPosition+= new Vector3(0f,0f,delta_z);
		RocketAim_GO_A_LocalPos = RocketAim_GO_A.transform.localPosition;
		RocketAim_GO_A_LocalScale = RocketAim_GO_A.transform.localScale;
		
		RocketAim_GO_B = Instantiate(RocketAim_B, new Vector3(transform.position.x,zValue,transform.position.z), transform.rotation) as GameObject;
		if(PlayerPrefs.GetString("DeviceName") == "iPhone") RocketAim_GO_B.transform.localScale*=1.3f;
		RocketAim_GO_B.transform.parent = transform;
		RocketAim_GO_B.transform.localPosition+= new Vector3(0f,0f,delta_z);
		RocketAim_GO_B_LocalScale = RocketAim_GO_B.transform.localScale;
		
		RocketAim_GO_A.renderer.enabled = false;
		RocketAim_GO_B.renderer.enabled = true;
	}
	
	/// <summary>
	/// Picks the texture set shared by all rockets and takes the colour from the name. Yellow is
	/// for Rocket, RocketR1, RocketR2, gear and auto-rail rockets, orange for RocketAuto, and red
	/// for RocketLaunched and RocketRail. It sets frame 0000, the frame path prefix, the
	/// RocketMeshBr texture and RocketMeshType, then preloads the ten flight frames.
	/// </summary>
	void RocketTextureSet() {
		if(rocketTextureNum == 0) {
			rocketTextureNum = Random.Range(1,4);
			if(rocketTextureNum == 4) rocketTextureNum = 3;
		}
		string rocketTexNum = rocketTextureNum.ToString();
		string rocketTextName = string.Empty;
		float rocketResLengthMax;
		bool rocketAnimResLoadOn;
		float rocketResLoadCounter;
		Texture tempTex;
		if(name == "Rocket" || name == "RocketR1" || name == "RocketR2" || rocketTypeGear || rocketTypeRailAuto) {
			switch(rocketTexNum) {
			case "1":
				rocketTextName = "yellow_"; break;
			case "2":
				rocketTextName = "yellow_star_"; break;
			case "3":
				rocketTextName = "yellow_romb_"; break;
			}
			RocketMeshGO.renderer.material.mainTexture = Resources.Load("_yellow_anim_"+rocketTexNum+"/"+rocketTextName+"0000") as Texture;
			rocketAnimResourcesPath = "_yellow_anim_"+rocketTexNum+"/"+rocketTextName;
			RocketMeshBrGO.renderer.material.mainTexture = Resources.Load("Rocket_y_br") as Texture;
			RocketMeshType = "Rocket_y_"+rocketTexNum;
			RocketMeshTypeGlobal = "Rocket_y";
		} else if(name == "RocketAuto") {
			switch(rocketTexNum) {
			case "1":
				rocketTextName = "orange_"; break;
			case "2":
				rocketTextName = "orange_star_"; break;
			case "3":
				rocketTextName = "orange_romb_"; break;
			}
			RocketMeshGO.renderer.material.mainTexture = Resources.Load("_orange_anim_"+rocketTexNum+"/"+rocketTextName+"0000") as Texture;
			rocketAnimResourcesPath = "_orange_anim_"+rocketTexNum+"/"+rocketTextName;
			RocketMeshBrGO.renderer.material.mainTexture = Resources.Load("Rocket_o_br") as Texture;
			RocketMeshType = "Rocket_o_"+rocketTexNum;
			RocketMeshTypeGlobal = "Rocket_o";
		} else if(name == "RocketLaunched" || name == "RocketRail") {
			switch(rocketTexNum) {
			case "1":
				rocketTextName = "red_"; break;
			case "2":
				rocketTextName = "red_star1_"; break;
			case "3":
				rocketTextName = "red_romb_"; break;
			}
			RocketMeshGO.renderer.material.mainTexture = Resources.Load("_red_anim_"+rocketTexNum+"/"+rocketTextName+"0000") as Texture;
			rocketAnimResourcesPath = "_red_anim_"+rocketTexNum+"/"+rocketTextName;
			RocketMeshBrGO.renderer.material.mainTexture = Resources.Load("Rocket_r_br") as Texture;
			RocketMeshType = "Rocket_r_"+rocketTexNum;
			RocketMeshTypeGlobal = "Rocket_r";
		} else {
			renderer.material.mainTexture = Resources.Load("Rail_clock_green") as Texture;
		}
		int i = 0;
		RocketFlyAnimMas = new Texture[10];
		for(i=0; i<10; i++){
			RocketFlyAnimMas[i] = Resources.Load(rocketAnimResourcesPath+"000"+i.ToString()) as Texture;
		}
		// After a level load, the first rocket of each colour loads and discards frames from 10 up
		// to the type's length minus 1; for Rocket_y_1 that is 10 to 98.
		if(GameMusicPlay.NewLevelLoad) {
			rocketAnimResLoadOn = false;
			if(RocketMeshTypeGlobal == "Rocket_y" && !loadResoursesOk_y) {
				loadResoursesOk_y = true;
				rocketAnimResLoadOn = true;
			} else if(RocketMeshTypeGlobal == "Rocket_o" && !loadResoursesOk_o) {
				loadResoursesOk_o = true;
				rocketAnimResLoadOn = true;
			} else if(RocketMeshTypeGlobal == "Rocket_r" && !loadResoursesOk_r) {
				loadResoursesOk_r = true;
				rocketAnimResLoadOn = true;
			}
			if(rocketAnimResLoadOn) {
				rocketResLengthMax = 0f;
				rocketResLoadCounter = 10f;
				switch(RocketMeshType) {
							case "Rocket_y_1":
								rocketResLengthMax = 99f;
								break;
							case "Rocket_o_1":
								rocketResLengthMax = 77f;
								break;
							case "Rocket_r_1":
								rocketResLengthMax = 83f;
								break;
							case "Rocket_y_2":
								rocketResLengthMax = 110f;
								break;
							case "Rocket_o_2":
								rocketResLengthMax = 99f;
								break;
							case "Rocket_r_2":
								rocketResLengthMax = 87f;
								break;
							case "Rocket_y_3":
								rocketResLengthMax = 79f;
								break;
							case "Rocket_o_3":
								rocketResLengthMax = 89f;
								break;
							case "Rocket_r_3":
								rocketResLengthMax = 87f;
								break;
				}
				for(rocketResLoadCounter=10; rocketResLoadCounter<rocketResLengthMax; rocketResLoadCounter++) {
					if(rocketResLoadCounter<10) tempTex = Resources.Load(rocketAnimResourcesPath+"000"+rocketResLoadCounter.ToString()) as Texture;
					else if(rocketResLoadCounter<100) tempTex = Resources.Load(rocketAnimResourcesPath+"00"+rocketResLoadCounter.ToString()) as Texture;
					else tempTex = Resources.Load(rocketAnimResourcesPath+"0"+rocketResLoadCounter.ToString()) as Texture;
					tempTex = null;
				}
			}
		}
	}
	
	/// <summary>
	/// Sets the yaw directly and recomputes alpha; RocketAuto also stops spinning.
	/// </summary>
	void OnRocketSetHelpPosition(float angleOk) {
		rocketTransform.localEulerAngles = new Vector3(rocketTransform.localEulerAngles.x,angleOk,rocketTransform.localEulerAngles.z);
		alpha = -rocketTransform.eulerAngles.y + 90f;
		if(name == "RocketAuto") rotateOn = false;
	}
	
	/// <summary>
	/// Replaces the sparkle reference used by the show and hide code.
	/// </summary>
	void SparcleReInit(GameObject temp) {
		RocketSparcleGO = temp;
		}
		
	/// <summary>
	/// Handles touch input before launch. LR types start a turn when a new touch hits aim A
	/// (matched by collider position), or, for RocketLaunched without an aim, the rocket itself;
	/// the recorded finger's release stops the turn. RocketAuto keeps spinning while rotateOn is
	/// set. Gear rockets work like LR ones, but they also lift themselves, keep the gear aligned
	/// and bracket the turn with sync messages to siblings.
	/// </summary>
	void MultiTouchCommands() {
			if(rocketTypeLR) {
				if(Input.touchCount>0){
					foreach (Touch touch in Input.touches) {
						// A new touch counts only while the zippo is not dragged, the rocket is
						// not turning and no sibling is driving it.
						if(!FireMove.zippoDragStatic && touch.phase == TouchPhase.Began && !rotateOn && !rocketGearSync) {
							ray = Camera.main.ScreenPointToRay(touch.position);
							if(RocketAim_GO_A && Physics.Raycast(ray, out hit, 100f) && hit.collider.transform.position == RocketAim_GO_A.transform.position) {
								compName = hit.collider.transform.parent.name;
								if(name == "Rocket" || rocketTypeRailAuto) {
									OnRocketTouchStart();
									if(rocketTypeRailAuto && Application.loadedLevelName.Substring(0,8)=="__world2" && name!="RocketRailAuto1") {
										if(allRocketsGO.Length==0) allRocketsGO = GameObject.FindGameObjectsWithTag("Player");
										foreach(GameObject go in allRocketsGO) {
											if(go.name == name && go.transform.position != transform.position) {
												go.SendMessage("OnRocketGearStartSync");
											}
										}
									}
									
									// The touch is recorded only for Rocket and auto-rail types.
									RocketTouch = touch;
									RocketTouchFingerID = touch.fingerId;
								}
								
								
							} else if(!RocketAim_GO_A && Physics.Raycast(ray, out hit, 100f) && hit.collider.transform.position == transform.position) {
								compName = hit.collider.name;
								// RocketLaunched enters flip mode: its collider height shrinks to
								// 0.05, and RocketRotate performs the flip on the following
								// frames.
								if(name == "RocketLaunched" && !rotateOn) {
									rotateOn = true;
									singleRotateDirection = false;
									singleRotateStartAlfha = 0f;
									alpha = -transform.eulerAngles.y + 90f;
									if(bgPlaneGO)
										bgPlaneGO.SendMessage("PlaySoundOneShot",("rocketEyeClip"));
									else 
										GameObject.Find("bgPlane").SendMessage("PlaySoundOneShot",("rocketEyeClip"));
									rocketBoxCollider = GetComponent("BoxCollider") as BoxCollider;
									rocketBoxCollider.size = new Vector3(rocketBoxColliderSize.x,0.05f,rocketBoxColliderSize.z);
								}
							} else {
								compName = string.Empty;
							}
						} else if(RocketTouchFingerID == touch.fingerId) {
							// Ending the recorded finger's touch finishes the turn.
							if((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)) {
								if(rotateOn) {
									if(name == "Rocket" || rocketTypeRailAuto) OnRocketRotateEnd();
								}
							}
						}
					}
				}
				if(rotateOn) {
					RocketRotate();
				}
				// A zippo drag, pause or level-end screen finishes any turn in progress.
				if(FireMove.zippoDragStatic || ButtonsTouch.pause || ButtonsTouch.levelEndView) {
					if(rotateOn) {
						if(name == "Rocket" || rocketTypeRailAuto) OnRocketRotateEnd();
					}
				}
			} else if(rocketTypeAuto) {
				// RocketAuto spins while rotateOn is set, without any touch.
				if(rotateOn) {
					autoRotateAlfha = 60*autoRotateAlfhaCoef*Time.deltaTime;
					rocketTransform.localEulerAngles+= new Vector3(0f,autoRotateAlfha,0f);
					alpha = -rocketTransform.eulerAngles.y + 90f;
				}
			} else if(rocketTypeGear) {
				if(Input.touchCount>0){
					foreach (Touch touch in Input.touches) {
						if(!FireMove.zippoDragStatic && touch.phase == TouchPhase.Began && !rotateOn && !rocketGearSync) {
							ray = Camera.main.ScreenPointToRay(touch.position);
							if(Physics.Raycast(ray, out hit, 100f) && hit.collider.transform.position == RocketAim_GO_A.transform.position) {
								// Setting the blink deadline to now makes a blink start within the
								// next couple of frames. The rocket then lifts 3 units, restores
								// its collider and swaps aim visibility.
								RocketClipTime = Time.time-RocketClipDeltaTime;
								rotateOn = true;
								rotateDirection = !rotateDirection;
								transform.position = startLocalPos+new Vector3(0f,3f,0f);
								rocketBoxCollider.size = rocketBoxColliderSize;
								RocketAim_GO_A.renderer.enabled = true;
								RocketAim_GO_B.renderer.enabled = false;
								
								if(allRocketsGO.Length==0) allRocketsGO = GameObject.FindGameObjectsWithTag("Player");
								foreach(GameObject go in allRocketsGO) {
									if(go.name == name && go.transform.position != transform.position) {
										go.SendMessage("OnRocketGearStartSync");
									}
								}
								
								RocketTouchFingerID = touch.fingerId;
							}
						} else if(RocketTouchFingerID == touch.fingerId) {
							if((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)) {
								if(rotateOn) {
									OnRocketGearRotateEnd();
									// The end of the turn uses the cached allRocketsGO, which was
									// filled when the turn began.
									foreach(GameObject go in allRocketsGO) {
										if(go.name == name && go.transform.position != transform.position) {
											go.SendMessage("OnRocketGearEndSync");
										}
									}
								}
							}
						}
					}
				}
				if(rotateOn) {
					RocketRotate();
					GearGO.transform.eulerAngles = transform.eulerAngles;
				}
				if(FireMove.zippoDragStatic || ButtonsTouch.pause || ButtonsTouch.levelEndView) {
					if(rotateOn) {
						OnRocketGearRotateEnd();
						foreach(GameObject go in allRocketsGO) {
							if(go.name == name && go.transform.position != transform.position) {
								go.SendMessage("OnRocketGearEndSync");
							}
						}
					}
				}
			}

	}
	
	/// <summary>
	/// Mouse version of the touch handling. A button press tests aim A or the rocket itself, as in
	/// the touch path. A release finishes the turn only if the press was recorded on this rocket;
	/// aim A's parent name equals this rocket's name when compName is read, since
	/// OnRocketTouchStart detaches it afterwards.
	/// </summary>
	void MouseOneTouchCommands() {
		if(rocketTypeLR) {
			if(Input.GetMouseButtonDown(0)) {
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if(RocketAim_GO_A && Physics.Raycast(ray, out hit, 100f) && hit.collider.transform.position == RocketAim_GO_A.transform.position) {
					compName = hit.collider.transform.parent.name;
					if(name == "Rocket" || rocketTypeRailAuto) {
						OnRocketTouchStart();
					}
					
				} else if(!RocketAim_GO_A && Physics.Raycast(ray, out hit, 100f) && hit.collider.transform.position == transform.position) {
					compName = hit.collider.name;
					if(name == "RocketLaunched" && !rotateOn) {
						rotateOn = true;
						singleRotateDirection = false;
						singleRotateStartAlfha = 0f;
						alpha = -transform.eulerAngles.y + 90f;
						if(bgPlaneGO)
							bgPlaneGO.SendMessage("PlaySoundOneShot",("rocketEyeClip"));
						else 
							GameObject.Find("bgPlane").SendMessage("PlaySoundOneShot",("rocketEyeClip"));
						rocketBoxCollider = GetComponent("BoxCollider") as BoxCollider;
						rocketBoxCollider.size = new Vector3(rocketBoxColliderSize.x,0.05f,rocketBoxColliderSize.z);
					}
				} else {
					compName = string.Empty;
				}
			} else if(Input.GetMouseButtonUp(0) && compName == name) {
				// compName holds the name of the pressed rocket, so the release ends the turn only
				// when that was this one.
				if(name == "Rocket" || rocketTypeRailAuto) OnRocketRotateEnd();
			}
			if(rotateOn) RocketRotate();
		} else if(rocketTypeAuto) {
			if(rotateOn) {
				autoRotateAlfha = 60*autoRotateAlfhaCoef*Time.deltaTime;
				rocketTransform.localEulerAngles+= new Vector3(0f,autoRotateAlfha,0f);
				alpha = -rocketTransform.eulerAngles.y + 90f;
			}
		} else if(rocketTypeGear) {
			if(Input.GetMouseButtonDown(0)) {
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray, out hit, 100f) && hit.collider.transform.position == RocketAim_GO_A.transform.position) {
					compName = hit.collider.transform.parent.name;
					RocketClipTime = Time.time-RocketClipDeltaTime;
					rotateOn = true;
					rotateDirection = !rotateDirection;
					transform.position = startLocalPos+new Vector3(0f,3f,0f);
					rocketBoxCollider.size = rocketBoxColliderSize;
					RocketAim_GO_A.renderer.enabled = true;
					RocketAim_GO_B.renderer.enabled = false;
				} else {
					compName = string.Empty;
				}
			} else if(Input.GetMouseButtonUp(0) && compName == name) {
				OnRocketGearRotateEnd();
			}
			if(rotateOn) {
				RocketRotate();
				GearGO.transform.eulerAngles = transform.eulerAngles;
			}
		}
	}
	
	/// <summary>
	/// Begins a pointer turn. It toggles the spin direction, takes the current position as the rest
	/// position for auto-rail rockets, lifts the rocket 3 units and restores the original collider.
	/// It also makes a blink due now and detaches both aim markers, so they stay put while the
	/// rocket turns, with A shown.
	/// </summary>
	void OnRocketTouchStart() {
		rotateOn = true;
		rotateDirection = !rotateDirection;
		if(rocketTypeRailAuto) startLocalPos = transform.position;
		transform.position = startLocalPos+new Vector3(0f,3f,0f);
		rocketBoxCollider.size = rocketBoxColliderSize;
		RocketClipTime = Time.time-RocketClipDeltaTime;
		RocketAim_GO_A.transform.parent = null;
		RocketAim_GO_B.transform.parent = null;
		RocketAim_GO_A.renderer.enabled = true;
		RocketAim_GO_B.renderer.enabled = false;
	}
	
	/// <summary>
	/// Ends a pointer turn. Auto-rail siblings in world2 are released, and scale, collider, shadow
	/// and pulse counter return to rest. The height returns to the rest y while x and z stay. Both
	/// aim markers are realigned, reparented and put back at aim A's stored local position with
	/// their stored scales.
	/// </summary>
	void OnRocketRotateEnd() {
		RocketEyeLookForward();
		rotateOn = false;
		// Uses the same level-name rule as RocketRotate; Substring(0, 8) needs a name of at least
		// 8 characters.
		if(rocketTypeRailAuto && Application.loadedLevelName.Substring(0,8)=="__world2" && name!="RocketRailAuto1") {
			foreach(GameObject go in allRocketsGO) {
				if(go.name == name && go.transform.position != transform.position) {
					go.SendMessage("OnRocketGearEndSync");
				}
			}
		}
		transform.localScale = startLocalScale*1f;
		rocketBoxCollider.size = rocketBoxColliderSizeMax;
		ShadowGO.transform.localScale = shadowLocalScale;
		scaleCounter = 0f;
		transform.position = new Vector3(transform.position.x,startLocalPos.y,transform.position.z);
		RocketAim_GO_A.transform.rotation = transform.rotation;
		RocketAim_GO_B.transform.rotation = transform.rotation;
		RocketAim_GO_A.transform.parent = transform;
		RocketAim_GO_A.transform.localPosition = RocketAim_GO_A_LocalPos;
		RocketAim_GO_A.transform.localScale = RocketAim_GO_A_LocalScale;
		RocketAim_GO_B.transform.parent = transform;
		RocketAim_GO_B.transform.localPosition = RocketAim_GO_A_LocalPos;
		RocketAim_GO_B.transform.localScale = RocketAim_GO_B_LocalScale;
		RocketAim_GO_B_DirLS = false;
		RocketAim_GO_A.renderer.enabled = false;
		RocketAim_GO_B.renderer.enabled = true;
	}
	
	/// <summary>
	/// Works like OnRocketRotateEnd, but the rocket returns to its full rest position, and the
	/// callers release the siblings.
	/// </summary>
	void OnRocketGearRotateEnd() {
		RocketEyeLookForward();
		rotateOn = false;
		transform.localScale = startLocalScale*1f;
		rocketBoxCollider.size = rocketBoxColliderSizeMax;
		ShadowGO.transform.localScale = shadowLocalScale;
		scaleCounter = 0f;
		transform.position = startLocalPos;
		RocketAim_GO_A.transform.rotation = transform.rotation;
		RocketAim_GO_B.transform.rotation = transform.rotation;
		RocketAim_GO_A.transform.parent = transform;
		RocketAim_GO_A.transform.localPosition = RocketAim_GO_A_LocalPos;
		RocketAim_GO_A.transform.localScale = RocketAim_GO_A_LocalScale;
		RocketAim_GO_B.transform.parent = transform;
		RocketAim_GO_B.transform.localPosition = RocketAim_GO_A_LocalPos;
		RocketAim_GO_B.transform.localScale = RocketAim_GO_B_LocalScale;
		RocketAim_GO_B_DirLS = false;
		RocketAim_GO_A.renderer.enabled = false;
		RocketAim_GO_B.renderer.enabled = true;
	}
}
