/*
 * Sets up a bomb as a flattened mesh with a child shadow and a separate rotating radius marker,
 * pulses its scale on some devices, and blows it up one physics step after it is triggered. Start
 * builds the visuals and records startLocalScale, FixedUpdate animates the marker and the pulse,
 * and OnBomb only raises ExplosionOn, so the explosion sprite is spawned and both marker and bomb
 * are destroyed in the next FixedUpdate. Once RocketMove.firstLaunchOn is set, trigger contacts
 * damage the player, pass OnBomb on to other bombs, and set this bomb off on a BonusActive hit.
 */
using UnityEngine;

public class BombExplosion : MonoBehaviour {
	Vector3 delta;
	public Vector3 dir;
	
	public Vector3 startLocalScale;
	bool ExplosionOn;
	bool ScaleMoveOn;
	float ExplosionTimer;
	int ScaleCounter;
	
	public float sizeKoef;
	public float sizeClasterBomb;
	public float sizeClasterBombKoef;
	public float curClasterBomb;
	public float k;
	
	public float alpha;
	
	public GameObject explosionRadius;
	GameObject explosionRadiusGO;
	public GameObject explosionPNG;
	public GameObject underShadow;
	
	public GameObject currentGO;
	
	bool iPadEnabledBool;
	bool iPhone4EnabledBool;
	bool radiusDir;
	
	public GameObject BombMesh;
	public GameObject BombMeshGO;
	public float eyesFrameMax;
	public float eyesFrameCur;
	public float eyesAnimTime;
	public bool eyesAnimOn;
	public bool eyesAnimUpdate;
	
	public float sizeX;
	public float sizeZ;
	float strelkiColorB;
	
	void Start () {
		// iPad enables the scale pulse; iPhone4EnabledBool is set only for an "iPhone" DeviceName
		// whose screen exceeds 500 pixels on either side, e.g. 640x960 but not 320x480.
		if (PlayerPrefs.GetString ("DeviceName")=="iPad") {
			iPadEnabledBool = true;
			ScaleMoveOn = true;
		} 
		else
		{
			iPadEnabledBool = false;
			ScaleMoveOn = false;
		}
		
		if (PlayerPrefs.GetString ("DeviceName")=="iPhone") {
			if (Screen.width > 500 || Screen.height > 500)
			{
				iPhone4EnabledBool = true;
			}
			else
			{
				iPhone4EnabledBool = false;
			}
		} 
		else
		{
			iPhone4EnabledBool = false;
		}
		
		
		transform.position = new Vector3(transform.position.x, -0.2f, transform.position.z);
		delta = new Vector3(0.001f, 0.0f, 0.0f);
		ExplosionOn = false;
		radiusDir = false;
		ExplosionTimer = 1;
		ScaleCounter = 0;
		
		sizeClasterBomb = 6.0f;
		curClasterBomb = 0;
		sizeKoef = 1.2f;
		sizeClasterBombKoef = 0.6f;
		
		Texture t;
		t = Resources.Load("barel_boom_new_upd") as Texture;
		t = null;
		
		// Bomb keeps its proportions, scaled by 1.2; BombClaster gets a fixed 2.04 x 0.0001 x 1.2
		// scale whatever its prefab scale.
		if (name=="Bomb")
		{
	        transform.localScale = new Vector3(transform.localScale.x * sizeKoef, transform.localScale.y * sizeKoef, transform.localScale.z * sizeKoef);
		}
		else if (name=="BombClaster")
		{
			transform.localScale = new Vector3(1.7f * sizeKoef, 0.0001f, 1.0f * sizeKoef);
		}
		
		
		
		// sizeKoef is reused as a scratch factor: 0.8 sizes the shadow to the bomb's footprint,
		// then 2.3 widens the marker relative to its own prefab scale.
		sizeKoef = 0.8f;
        currentGO = Instantiate (underShadow, transform.position - new Vector3(0,0.8f,0), new Quaternion(0,0,0,0)) as GameObject;
		currentGO.transform.localScale = new Vector3(transform.localScale.x * sizeKoef, currentGO.transform.localScale.y, transform.localScale.z * sizeKoef);
		// The shadow is destroyed along with its parent, but the unparented marker must be
		// destroyed explicitly at the blast.
		currentGO.transform.parent = transform;
		sizeKoef = 2.3f;
        explosionRadiusGO = Instantiate (explosionRadius, transform.position - new Vector3(0,0.7f,0), new Quaternion(0,0,0,0)) as GameObject;
		explosionRadiusGO.transform.localScale = new Vector3(explosionRadiusGO.transform.localScale.x * sizeKoef, explosionRadiusGO.transform.localScale.y, explosionRadiusGO.transform.localScale.z * sizeKoef);
		
		if (Application.loadedLevelName == "__world1-level4")
		{
			strelkiColorB = 0.0f;
		}
		else
		{
			strelkiColorB = 1.0f;	
		}
		explosionRadiusGO.renderer.material.color = new Color(1, 1, strelkiColorB, 0.7f);
		
		// Taken after the name-based scaling; the pulse offsets from and resets to this value.
		startLocalScale = transform.localScale;
		
		// The bomb's own mesh is hidden and removed, so the child BombMeshGO, 1.53 x 0.085 x 1.87
		// after the 0.85 factor, is what gets drawn.
		transform.renderer.enabled = false;
		
		BombMeshGO = Instantiate(BombMesh, transform.position, new Quaternion(0,180,0,0)) as GameObject;
		BombMeshGO.transform.localScale = new Vector3(1.8f, 0.1f, 2.2f);
		BombMeshGO.transform.parent = transform;
		BombMeshGO.transform.localScale *= 0.85f;
		Destroy (GetComponent<MeshFilter>());
		Destroy (GetComponent<MeshRenderer>());
	}
	
	void FixedUpdate() {
		float delta_time;
		float radius_alpha;
		float delta_a;
		
		if (Application.loadedLevelName == "__world1-level4")
		{
			if (explosionRadiusGO)
			{
				delta_time = Time.deltaTime / 1.0f;
				radius_alpha = explosionRadiusGO.renderer.material.color.a;
				explosionRadiusGO.transform.eulerAngles += new Vector3 (0,delta_time*5,0);
				// Alpha rises by deltaTime per step until the next step would reach 1, then falls
				// until it would reach 0.5, so it swings between about 0.5 and 1; other levels
				// only rotate, at half speed.
				if (radiusDir==false)
				{
					if (radius_alpha + delta_time < 1)
					{
						explosionRadiusGO.renderer.material.color = new Color(1, 1, strelkiColorB, radius_alpha + delta_time);
					}
					else
					{
						radiusDir = true;
					}
				}
				else
				{
					if (radius_alpha - delta_time > 0.5f)
					{
						explosionRadiusGO.renderer.material.color = new Color(1, 1, strelkiColorB, radius_alpha - delta_time);
					}
					else
					{
						radiusDir = false;
					}
				}
			}
		}
		else
		{
			if (explosionRadiusGO)
			{
				delta_time = Time.deltaTime / 2.0f;
				explosionRadiusGO.transform.eulerAngles += new Vector3 (0,delta_time*5,0);
			}
		}
		
		float tactR;			// Tact in BombMesh
		float tactRY;
		float tWidth;			// Tact Width
		// With tWidth 15, steps 2-31 widen x by startLocalScale.x/300 and narrow z by
		// startLocalScale.x/500, 32-61 undo it, 62 snaps back, 63-122 repeat, and 123 resets the
		// counter to 0, which the increment makes 1. After 30 steps x has grown by a tenth of
		// startLocalScale.x.
		if (iPadEnabledBool == true || iPhone4EnabledBool == true) 
		{
			tactR = 300;
			tactRY = 500;
			tWidth = 15;
			if (ScaleCounter >= 2 + (tWidth * 0) && ScaleCounter < 2 + (tWidth * 2)) 
			{
				transform.localScale += new Vector3 (startLocalScale.x / tactR, 0, -startLocalScale.x / tactRY);
			} 
			else if (ScaleCounter >= 2 + (tWidth * 2) && ScaleCounter < 2 + (tWidth * 4)) 
			{
				transform.localScale -= new Vector3 (startLocalScale.x / tactR, 0, -startLocalScale.x / tactRY);
			} 
			else if (ScaleCounter == 2 + (tWidth * 4)) 
			{
				transform.localScale = startLocalScale;
			} 
			else if (ScaleCounter >= 3 + (tWidth * 4) && ScaleCounter < 3 + (tWidth * 6)) 
			{
				transform.localScale += new Vector3 (startLocalScale.x / tactR, 0, -startLocalScale.x / tactRY);
			} 
			else if (ScaleCounter >= 3 + (tWidth * 6) && ScaleCounter < 3 + (tWidth * 8)) 
			{
				transform.localScale -= new Vector3 (startLocalScale.x / tactR, 0, -startLocalScale.x / tactRY);
			} 
			else if (ScaleCounter == 3 + (tWidth * 8)) 
			{
				transform.localScale = startLocalScale;
				ScaleCounter = 0;
			}
			ScaleCounter++;
		}
		
		// The sprite appears at height 1, three times its prefab scale, with a yaw of
		// Time.time*10000 mod 360 so successive blasts differ.
		if (ExplosionOn==true)
		{
			currentGO = Instantiate (explosionPNG, new Vector3(transform.position.x, 1.0f, transform.position.z), new Quaternion(0,0,0,0)) as GameObject;
			currentGO.transform.localScale = currentGO.transform.localScale * 3.0f;
			currentGO.transform.eulerAngles = currentGO.transform.eulerAngles + new Vector3(0,(int)(Time.time*10000%360),0);
			
			Destroy (explosionRadiusGO);
			Destroy (gameObject);
		}
	}
	
	void OnBomb()
	{
		transform.position += delta;
		ExplosionOn = true;
	}
	
	/// <summary>
	/// Bombs and cluster bombs hit here receive OnBomb, so blasts chain from bomb to bomb.
	/// </summary>
	void OnTriggerEnter(Collider other) {
			if (RocketMove.firstLaunchOn == true)
			{
		       if(other.gameObject.CompareTag("Player"))
		       {
		           other.gameObject.SendMessage("OnDamage");
		       }
			   else if(other.gameObject.CompareTag("Bomb"))
			   {
		           other.gameObject.SendMessage("OnBomb");
			   }
			   else if(other.gameObject.CompareTag("ClasterBomb"))
			   {
		           other.gameObject.SendMessage("OnBomb");
			   }
			   else if(other.gameObject.CompareTag("BonusActive"))
			   {
				   OnBomb ();
			   }
			}
	}
}
