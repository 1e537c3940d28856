/*
 * Shows a loading screen that survives a scene change. Start spawns a rocket, a spark strip, a
 * spark flash and two text meshes, all kept with DontDestroyOnLoad. FixedUpdate first slides the
 * flash and the spark to the right while the flash steps through ten texture frames, then destroys
 * both spark objects. Once no level is loading, it destroys the texts, the rocket and this object.
 */
using UnityEngine;

public class LoadingAnimation : MonoBehaviour {

	public GameObject buttonText;
	public GameObject LoadingNewRocket;          //Ракета загрузки
	public GameObject LoadingNewSparcle;
	public GameObject LoadingNewSparcleAnimation;      // Вспышки для загрузки
	public GameObject LoadingNewSparcleOff;  //Выключенная Вспышка для загрузки
	public GameObject LoadingNewRocketGO;         //ГО ракеты
	public GameObject LoadingNewSparcleGO;        //ГО Спарки
	public GameObject LoadingNewSparcleAnimationGO;   // рандомная вспыщка
	public GameObject LoadingNewSparcleOffGO;
	public GameObject LoadingNewTextGO;       // Надпись загрузки
	public GameObject LoadingMainTextGO;
	public GameObject LoadingMainText2GO;
	public bool sparcleFire;            //Надо спарку запустить на ракету??
	public float sparcleSpeed;          //Спарка_Скорость
	public float rocketSpeed;
	public float sparcleCurFrame;
		
	// Use this for initialization
	void Start () 
	{
		sparcleFire = false;
		sparcleSpeed = 0.2f;
		rocketSpeed = 0.25f;
		sparcleCurFrame = 0;
				
		float overButtonX = 0;      //кнопочки - коорд. Х
		float overButtonY = 5;      //коорд. Y
		float overButtonZ = -2.168436f;
		float sparcleZ = -2.45f;
		float overButtonScaleZ = 0.9f;     //Кнопочки - скейл
		// Each spawned object is also passed to DontDestroyOnLoad, because otherwise it would
		// vanish when the next scene replaces this one.
		DontDestroyOnLoad(transform.gameObject);
		LoadingNewRocketGO = Instantiate(LoadingNewRocket, new Vector3(overButtonX+2.5f, overButtonY+1, overButtonZ-0.02f), transform.rotation) as GameObject;
		DontDestroyOnLoad(LoadingNewRocketGO.transform.gameObject);
		LoadingNewSparcleGO = Instantiate(LoadingNewSparcle, new Vector3(overButtonX-0.55f, overButtonY+0.5f, sparcleZ), transform.rotation) as GameObject;
		DontDestroyOnLoad(LoadingNewSparcleGO.transform.gameObject);
		LoadingNewSparcleAnimationGO = Instantiate(LoadingNewSparcleAnimation, new Vector3(overButtonX-2.8f, overButtonY+1.5f, sparcleZ), transform.rotation) as GameObject;
		DontDestroyOnLoad(LoadingNewSparcleAnimationGO.transform.gameObject);
		LoadingNewTextGO = Instantiate(buttonText, new Vector3(overButtonX, overButtonY+1, -1), transform.rotation) as GameObject;
		DontDestroyOnLoad(LoadingNewTextGO.transform.gameObject);
		LoadingNewTextGO.tag = "loadingViewGO";
		LoadingNewTextGO.transform.Rotate(90,180,0);
		LoadingNewTextGO.transform.localScale *= overButtonScaleZ;
		// The text comes from PlayerPrefs; if the key is absent, GetString returns an empty
		// string.
		LoadingNewTextGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strLoading");
		
		overButtonScaleZ = 0.6f;
		LoadingMainTextGO = Instantiate(buttonText, new Vector3(overButtonX, overButtonY+1, -4.3f), transform.rotation) as GameObject;
		DontDestroyOnLoad(LoadingMainTextGO.transform.gameObject);
		LoadingMainTextGO.tag = "loadingViewGO";
		LoadingMainTextGO.transform.Rotate(90,180,0);
		LoadingMainTextGO.transform.localScale *= overButtonScaleZ;
		LoadingMainTextGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strLoadingTutorial");
		LoadingMainTextGO.GetComponent<TextMesh>().alignment = TextAlignment.Center;
		transform.localScale += new Vector3(0, 0, 0.01f);
				
	}

	void FixedUpdate () 
	{
		// While sparcleFire is false the sweep phase runs; setting it to true switches every later
		// step to the teardown branch.
		if (!sparcleFire) 
		{
			// The flash starts at x = -2.8 and moves 0.2 per step, so it reaches 1.6 on the 22nd
			// step and the next check ends the sweep.
			if(LoadingNewSparcleAnimationGO.transform.position.x<1.5f)
			{																			
				LoadingNewSparcleAnimationGO.transform.position=new Vector3(LoadingNewSparcleAnimationGO.transform.position.x+sparcleSpeed,LoadingNewSparcleAnimationGO.transform.position.y,LoadingNewSparcleAnimationGO.transform.position.z);
				// The spark moves 1.05 times as far as the flash on each step, so it slowly pulls
				// ahead.
				LoadingNewSparcleGO.transform.position += new Vector3(sparcleSpeed*1.05f,0,0);
				// Maps flash x from -2.8 onto a texture offset starting at 0, for example x = 1.6
				// gives 4.4 / 8.6 ≈ 0.51, so the spark texture scrolls with the flash.
				LoadingNewSparcleGO.renderer.material.SetTextureOffset("_MainTex", new Vector2((LoadingNewSparcleAnimationGO.transform.position.x+2.8f)/8.6f,0)); 
				
				// The frame counter runs 1 to 9 and then wraps to 0, which gives offsets 0.1 to
				// 0.9 and then 0.
				if(sparcleCurFrame<9)
				{
					sparcleCurFrame++;
					LoadingNewSparcleAnimationGO.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.1f*sparcleCurFrame,0)); 
				}
				else 
				{
					sparcleCurFrame=0;
					LoadingNewSparcleAnimationGO.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.1f*sparcleCurFrame,0)); 
				}
				if(LoadingNewSparcleAnimationGO.renderer.material.mainTextureOffset.x==1) 
				{
					print ("Yep");
				}
			}
			else 
			{
				sparcleFire=true;
				Destroy(LoadingNewSparcleGO);
				Destroy(LoadingNewSparcleAnimationGO);
			}
				
			
		}
		else 
		{	
			// Teardown waits until the level load has finished; the object destroys itself last,
			// which stops further FixedUpdate calls.
			if(!Application.isLoadingLevel )		
			{
				Destroy(LoadingNewTextGO);
				Destroy(LoadingMainTextGO);
				Destroy(LoadingNewRocketGO);
				Destroy(gameObject);
			}
		}           //Ракета действие закончилось - спарк+надпись - выключены.
	}
}
