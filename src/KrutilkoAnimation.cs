/*
 * Drives a spinning hub that a Player or BonusActive object starts by touching it. Start builds a
 * shadow, a rotating radius marker and the visible mesh as a child, then hides its own renderer.
 * After the trigger, FixedUpdate winds the spin speed up over about two seconds and grows the
 * capsule collider. During wind-up it spawns three fire-and-spark child pairs. After five seconds,
 * or once the level-end view shows, the spin winds down and each fire is told to reverse while its
 * sparks are destroyed. OnTriggerEnter sets StartOn, which all of this depends on.
 */
using UnityEngine;

public class KrutilkoAnimation : MonoBehaviour {
	
	private float angle;
	private float angleMax;
	private float delta;
	private float initCounter;
	private float playCounter;
	private float radiusDelta;
	public bool setStartTime;
	public float startTime;
	public float lightDeltaY;
	
	private bool initFire;
	
	public bool stateDirection;
	// 0 - go; 1 - back
	public GameObject explosionParticle;
	public GameObject explosionLight;
	public GameObject explosionLightGO;
	public GameObject explosionRadius;
	public GameObject explosionRadiusGO;
	public GameObject underShadow;
	public GameObject ShadowGO;
	public GameObject mainMesh;
	private GameObject mainMeshGO;
	public Color ShadowColor;
	
	public bool explosionLightGO1;
	public bool explosionLightGO2;
	public bool explosionLightGO3;
	public bool destroyLightGO1;
	public bool destroyLightGO2;
	public bool destroyLightGO3;

	public bool Pause;
	
	public bool StartOn;
	private bool radiusDir; //0 - min; 1 - max
	
	private Color FireColor1;
	private Color FireColor2;
	private Color FireColor3;
	private Color IskriColor1;
	private Color IskriColor2;
	private Color IskriColor3;
	
	public CapsuleCollider capsCollider;
	
	private float strelkiColorB; // for non yellow strelki
	
	void Start () {
		// Y is set to 0 first, so the shadow sits at -0.8 and the radius marker at -0.7. Y is
		// lowered to -0.5 later, before the mesh is created.
		transform.position = new Vector3(transform.position.x, 0, transform.position.z);
		
		FireColor1 = new Color(1f,0.12f,0.5f,0.5f);
		FireColor2 = new Color(0.2f,1f,0.2f,0.5f);
		FireColor3 = new Color(1f,1f,0.2f,0.5f);
		
		IskriColor1 = new Color(1f,0.5f,0.7f,1f);
		IskriColor2 = new Color(0.5f,1f,0.5f,1f);
		IskriColor3 = new Color(1f,1f,0.5f,1f);
		
		angle = 0;
		delta = 0.35f;
		angleMax = 25;
		initCounter = 0;
		playCounter = 0;
		initFire = false;
		stateDirection = false;
		StartOn = false;
		
		lightDeltaY = -0.2f;
		
		setStartTime = false;
		startTime = 0;
		
		explosionLightGO1 = false;
		explosionLightGO2 = false;
		explosionLightGO3 = false;
		destroyLightGO1 = false;
		destroyLightGO2 = false;
		destroyLightGO3 = false;
		
		
		capsCollider = GetComponent<CapsuleCollider>();
		// The radius grows from 0 to 0.35 during wind-up and returns to 0 when the last fire
		// reverses.
		capsCollider.radius = 0;
		
		float deltaScale = 0.3f;
		ShadowGO = Instantiate(underShadow, new Vector3(transform.position.x, -0.8f, transform.position.z), transform.rotation) as GameObject;
		ShadowGO.transform.localScale = new Vector3(transform.localScale.x*deltaScale, ShadowGO.transform.localScale.y, transform.localScale.z*deltaScale);
		
		
		deltaScale = 2.5f;
		explosionRadiusGO = Instantiate(explosionRadius, transform.position + new Vector3(0,-0.7f,0), new Quaternion(0, 0, 0, 0)) as GameObject;
		explosionRadiusGO.transform.localScale = new Vector3(explosionRadiusGO.transform.localScale.x*deltaScale, explosionRadiusGO.transform.localScale.y, explosionRadiusGO.transform.localScale.z*deltaScale);
		
		// These two level and setting combinations get a blue channel of 0, giving a yellow marker
		// instead of white. FixedUpdate checks the same condition to pulse this marker's alpha.
		if ( (Application.loadedLevelName == "__world1-level16" && PlayerPrefs.GetString("lightVersionOn")=="Off") || (Application.loadedLevelName == "__world1-level8" && PlayerPrefs.GetString("lightVersionOn")=="On"))
		{
			strelkiColorB = 0;
		}else{
			strelkiColorB = 1;
		}
		explosionRadiusGO.renderer.material.color = new Color(1f, 1f, strelkiColorB, 0.7f);
		ShadowColor = ShadowGO.renderer.material.color;
		
		transform.position = new Vector3(transform.position.x, -0.5f, transform.position.z);
		deltaScale = 2.25f;
		mainMeshGO = Instantiate(mainMesh, transform.position, transform.rotation) as GameObject;
		mainMeshGO.transform.localScale = new Vector3(deltaScale, 0.1f, -deltaScale);
		mainMeshGO.transform.eulerAngles +=new Vector3(0,16.5f,0);
		mainMeshGO.transform.parent = transform;
		// The hub's own renderer is hidden. The child mesh is what is seen, and it turns with the
		// hub because it is parented to it.
		renderer.enabled = false;
		
		
	}
	
	void FixedUpdate () {
		
		float deltaAnim;
		float alphaOpacity;
		if ( (Application.loadedLevelName == "__world1-level16" && PlayerPrefs.GetString("lightVersionOn")=="Off") || (Application.loadedLevelName == "__world1-level8" && PlayerPrefs.GetString("lightVersionOn")=="On") ){
			if (explosionRadiusGO){
				// Alpha moves by the fixed time step each call and bounces between 0.5 and 1. For
				// example, with a 0.02 s step the alpha climbs from 0.7 to 1 in about 15 calls,
				// then reverses.
				deltaAnim = Time.deltaTime/1;
				
				alphaOpacity = explosionRadiusGO.renderer.material.color.a;
				explosionRadiusGO.transform.eulerAngles += new Vector3(0,deltaAnim*5,0);
				if(radiusDir == false){
					if ( (alphaOpacity + deltaAnim) < 1)
					{
						explosionRadiusGO.renderer.material.color = new Color(1f, 1f, strelkiColorB, alphaOpacity + deltaAnim);	
					}else{
						radiusDir = true;
					}
				}else
				if (radiusDir == true){
					if ((alphaOpacity - deltaAnim) > 0.5)
					{
						explosionRadiusGO.renderer.material.color = new Color(1f, 1f, strelkiColorB, alphaOpacity - deltaAnim);	
					}else{
						radiusDir = false;
					}
				}
			}
		}else{
			if (explosionRadiusGO){
				// On other levels the marker only turns, at half the speed and with no pulsing.
				deltaAnim = Time.deltaTime/2;
				explosionRadiusGO.transform.eulerAngles += new Vector3(0,deltaAnim*5,0);
			}
		}
		
		if(StartOn == true)
		{
			// startTime is latched on the first physics step after StartOn, and all later timing
			// is measured from it.
			if(setStartTime == false){
				setStartTime = true;
				startTime = Time.time;
			}
			if(initFire == false){
				
				// initCounter is elapsed seconds times 40 and is updated after these checks. The
				// three pairs therefore appear at about 0.075 s, 0.25 s and 0.425 s. The else-if
				// chain spawns at most one pair per step.
				if(initCounter >= 3 && explosionLightGO1 == false){
					
					explosionLightGO = Instantiate(explosionLight, transform.position, transform.rotation) as GameObject;
					explosionLightGO.transform.Rotate(0,0,180);
					explosionLightGO.transform.parent = transform;
					explosionLightGO.transform.localPosition = explosionLightGO.transform.localPosition + new Vector3(0.080f, lightDeltaY, -0.235f);
					// These child names are the keys FindChild uses during unwind to reverse each
					// fire and destroy its sparks.
					explosionLightGO.name = "KrutilkoFire1";
					explosionLightGO.renderer.material.SetColor("_TintColor", FireColor1);
					
					explosionLightGO = Instantiate(explosionParticle, transform.position, transform.rotation) as GameObject;
					explosionLightGO.transform.parent = transform;
					explosionLightGO.transform.localEulerAngles = new Vector3(0,270,180);
					explosionLightGO.transform.localPosition = explosionLightGO.transform.localPosition + new Vector3(0.088f, lightDeltaY, -0.066f);
					explosionLightGO.name = "KrutilkoIskri1";
					explosionLightGO.renderer.material.SetColor("_TintColor", IskriColor1);
					
					explosionLightGO1 = true;
				
				}else
				if(initCounter >= 10 && explosionLightGO2 == false){
					explosionLightGO = Instantiate(explosionLight, transform.position, transform.rotation) as GameObject;
					explosionLightGO.transform.Rotate(0,250,180);
					explosionLightGO.transform.parent = transform;
					explosionLightGO.transform.localPosition = explosionLightGO.transform.localPosition + new Vector3(0.185f, lightDeltaY, 0.155f);
					explosionLightGO.name = "KrutilkoFire2";
					explosionLightGO.renderer.material.SetColor("_TintColor", FireColor2);
					
					explosionLightGO = Instantiate(explosionParticle, transform.position, transform.rotation) as GameObject;
					explosionLightGO.transform.parent = transform;
					explosionLightGO.transform.localEulerAngles = new Vector3(0,160,180);
					explosionLightGO.transform.localPosition = explosionLightGO.transform.localPosition + new Vector3(0.024f, lightDeltaY, 0.105f);
					explosionLightGO.name = "KrutilkoIskri2";
					explosionLightGO.renderer.material.SetColor("_TintColor", IskriColor2);
					
					explosionLightGO2 = true;
					
				}else
				if(initCounter >= 17 && explosionLightGO3 == false){
					explosionLightGO = Instantiate(explosionLight, transform.position, transform.rotation) as GameObject;
					explosionLightGO.transform.Rotate(0,130,180);
					explosionLightGO.transform.parent = transform;
					explosionLightGO.transform.localPosition = explosionLightGO.transform.localPosition + new Vector3(-0.227f, lightDeltaY, 0.085f);
					explosionLightGO.name = "KrutilkoFire3";
					explosionLightGO.renderer.material.SetColor("_TintColor", FireColor3);
					
					explosionLightGO = Instantiate(explosionParticle, transform.position, transform.rotation) as GameObject;
					explosionLightGO.transform.parent = transform;
					explosionLightGO.transform.localEulerAngles = new Vector3(0,40,180);
					explosionLightGO.transform.localPosition = explosionLightGO.transform.localPosition + new Vector3(-0.103f, lightDeltaY, -0.033f);
					explosionLightGO.name = "KrutilkoIskri3";
					explosionLightGO.renderer.material.SetColor("_TintColor", IskriColor3);
					
					explosionLightGO3 = true;
					initFire = false;
					
				}
				// For example, 0.25 s after start the counter is 10, which releases the second
				// pair.
				initCounter = (Time.time - startTime)*40;
			}
			
			if(stateDirection == false){
				if(angle + delta < angleMax){
					// angle is the per-step turn in degrees and grows at 12.5 per second toward
					// angleMax of 25. The loop exits once angle + delta reaches 25: after the
					// midpoint delta is 0.7, so that happens near 24.3, about 1.94 s in.
					angle = (Time.time - startTime) * 12.5f;
					if(angle < angleMax/2)
					{
						// The radius scales linearly up to half of angleMax. For example, at angle
						// 6.25 it is 0.35 × 6.25 / 12.5 = 0.175, and it is full from 12.5 on.
						capsCollider.radius = 0.35f * angle / (angleMax/2);
					}else{
						capsCollider.radius = 0.35f;
						
					}if(angle > angleMax/2){
						delta = 0.7f;
					}
				}else{
					// Speed is clamped to the maximum and the unwind phase begins. The unwind
					// phase then waits at full speed.
					angle = angleMax;
					stateDirection = true;
					playCounter = 0;
				}
			}else{
				// Full speed holds until five seconds after startTime, or until the level-end view
				// appears. playCounter counts the waiting steps.
				if ((Time.time - startTime > 5.0f) || (ButtonsTouch.levelEndView == true)){
					if(initFire == false){
						if(angle - delta > 0){
							// Speed drops by delta, 0.7, per step, so going from 25 to 0 takes
							// about 36 steps.
							angle = angle - delta;
							
							if(angle < angleMax/2){
								delta = 0.7f;
							}if(destroyLightGO1 == false){
								// OnAnimInvers is the message KrutilkoFireAnimation handles. It
								// plays the fire backward and then destroys it.
								transform.FindChild("KrutilkoFire1").SendMessage("OnAnimInvers");
								Destroy(transform.FindChild("KrutilkoIskri1").gameObject);
								destroyLightGO1 = true;
							}else
							if(angle < angleMax*2/3 && destroyLightGO2 == false){
								transform.FindChild("KrutilkoFire2").SendMessage("OnAnimInvers");
								Destroy(transform.FindChild("KrutilkoIskri2").gameObject);
								destroyLightGO2 = true;
							}else
							if(angle < angleMax/3 && destroyLightGO3 == false){
								transform.FindChild("KrutilkoFire3").SendMessage("OnAnimInvers");
								Destroy(transform.FindChild("KrutilkoIskri3").gameObject);
								destroyLightGO3 = true;
								capsCollider.radius = 0;
							}
						}else{
							// Once another decrement would reach zero, the speed is set to 0 and
							// the hub stops turning.
							angle = 0;
						}
					}
				}else{
					playCounter++;
				}
			}
			if (angle > 0){
				// Because angle is a speed, each step adds a further -angle degrees around Y,
				// which also turns the parented mesh and fires.
				transform.Rotate(0, -angle, 0);
			}
		}
		
		
	}
	
	void OnTriggerEnter(Collider other) {
		// Contacts count only after RocketMove.firstLaunchOn is set.
		if(RocketMove.firstLaunchOn == true)
		{
			if(other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("BonusActive")){
				if(StartOn == false)
				{
					// The first qualifying contact starts the sequence, plays a sound through
					// bgPlane and renames this object.
					StartOn = true;
					GameObject.Find("bgPlane").SendMessage("PlaySoundOneShot","krutilkoActive");
					name = "krutilkoEmpty";
				}else
				if(other.gameObject.CompareTag("Player") && other.name != "RocketL"){
					// Later contacts from a Player other than RocketL tell the rocket's sparkle
					// child to end and tell the rocket OnSparcleFireEnd.
					other.transform.FindChild("RocketSparcle(Clone)").SendMessage("OnDestroy");
					other.gameObject.SendMessage("OnSparcleFireEnd");
				}
			}
		}
	}
}
