/*
 * Turns a bonus pickup into a HUD star when a blast reaches it. A qualifying trigger contact sets
 * ActiveOn, and the next FixedUpdate places a star and a marker in a row along the top of the
 * screen, spawns a BonusActive at the pickup, plays a sound through bgPlane and destroys the
 * pickup. The static bonusNum, reset in Start, fixes each new star's slot.
 */
using UnityEngine;

public class BonusOn : MonoBehaviour {
	
	public GameObject menuStar;
	public GameObject menuNoStar;
	public GameObject BonusActive;
	GameObject currentGO;
	
	public static float bonusNum;
	public static bool bonusPlaceOn;
	bool ActiveOn;
	bool ExplosionOff;
	
	public GameObject underLight;
	public GameObject underShadow;
	
	float scaleKoef;
	public float sizeKoef;
	
	public bool iPadEnabledBool;
	public float deviceRatio;
	public float sizeZ;
	
	public bool dir;
	
	void Start () {
		deviceRatio = PlayerPrefs.GetFloat("DeviceResolutionRatio");
		sizeZ = PlayerPrefs.GetFloat("DeviceResolutionSizeZ");
		
		// PlayerPrefs.GetFloat yields 0 for a missing key, so absent settings fall back to sizeZ
		// 10 and ratio 1.5.
		if (deviceRatio == 0 || sizeZ == 0)
		{
			sizeZ = 10;
			deviceRatio = 1.5f;
        }
		
		bonusNum = 0;
		scaleKoef = 0;
		ActiveOn = false;
		ExplosionOff = false;
		
		if (UnityEngine.Random.value > 0.5f)
		{
			dir = false;
		}
		else
		{
			dir = true;
		}
		
		sizeKoef = 1.2f;
		
		transform.position = new Vector3(transform.position.x, 0, transform.position.z);
		transform.localScale = new Vector3(transform.localScale.x * sizeKoef, transform.localScale.y * sizeKoef, transform.localScale.z * sizeKoef);
	}
	
	void FixedUpdate () 
	{
		if (ActiveOn==true)
		{
			float xStart;
			float Xup, Yup, Zup; 
			float bonusMenuXYZ;
			
			// With the defaults, -(10*1.5/2 - 1) = -6.5, so the second star (bonusNum 1) lands at
			// -6.5 + 1.3 = -5.2.
			xStart = -(sizeZ * deviceRatio / 2.0f - 1.0f);
			
			Xup = 1.3f;
			Yup = 1.7f;
			Zup = 2.1f;
			
			bonusMenuXYZ = 0;
			
			if (PlayerPrefs.GetString ("ResizeGameHud") == "Yes") 
			{						
				Xup = 1.2f;
				
				currentGO = Instantiate (menuStar, new Vector3(xStart+bonusNum*Xup, Yup, Zup), transform.rotation) as GameObject;
		        currentGO.transform.localScale = currentGO.transform.localScale * 0.9f;
				currentGO = Instantiate (BonusActive, new Vector3(xStart+bonusNum*Xup, 1.6f, Zup), transform.rotation) as GameObject;
		        currentGO.transform.localScale = currentGO.transform.localScale * 0.9f;
			} 
			else 
			{
			    currentGO = Instantiate (menuStar, new Vector3(xStart+bonusNum*Xup, Yup, Zup), transform.rotation) as GameObject;
			    currentGO = Instantiate (BonusActive, new Vector3(xStart+bonusNum*Xup, 1.6f, Zup), transform.rotation) as GameObject;
			}
			
			// Applies to the HUD marker in either branch, so a resized HUD ends at 0.9 * 1.2 =
			// 1.08 of prefab scale.
			currentGO.transform.localScale = currentGO.transform.localScale * 1.2f;

			currentGO = Instantiate (BonusActive, transform.position + new Vector3(0,1.2f,0), transform.rotation) as GameObject;
			
			GameObject.Find("bgPlane").SendMessage ("PlaySoundOneShot", "starActive");
			
		    bonusNum++;
		    ActiveOn = false;
		    ExplosionOff = true;
		   Destroy (gameObject);
		}
	}
	
	void OnActive()
	{
		ActiveOn = true;
	}
	
	void OnTriggerEnter(Collider other) 
	{
		if (RocketMove.firstLaunchOn == true)
		{
		   if (other.gameObject.CompareTag("Bomb") || other.gameObject.CompareTag("BonusActive") || other.name=="BombClasterPreflab(Clone)")
		   {
				// ExplosionOff keeps a collected pickup from activating again.
				if (ExplosionOff==false)
				{
				    ActiveOn = true;
				}
		   }
		}
	}
}
