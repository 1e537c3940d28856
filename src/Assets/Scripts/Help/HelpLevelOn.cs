/*
 * Runs the in-level help effect: a button touch starts a white fade, and when it ends a light
 * marker fades in at lightPos, pulses, and fades out. Start resets the state, sets lightPosY,
 * collects the scene's GameObjects into allRocketsGO and calls OnSetRocketsPosition. That call
 * fills the per-level arrays, which OnSetObjMassLenght sizes. FixedUpdate runs the two phases in
 * order, sharing opac and delta, and calls OnChangeRocketsPosition at the white peak.
 * OnButtonHelpTouch starts a new run only when no white fade is running.
 */
using UnityEngine;

public partial class HelpLevelOn : MonoBehaviour {

	/// <summary>
	/// Set false in Start and true on each accepted touch. Being static, it is shared by all
	/// instances.
	/// </summary>
	public	static	bool		helpUse;

	public	GameObject			underLight;
	private	GameObject			underLightGO;
	
	public	GameObject			helpWhiteScreen;
	private	GameObject			helpWhiteScreenGO;
	
	private	bool		helpOn;
	private	bool		lightOn;
	private	bool		dir;
	private	bool		lightLSDir;
	private	float		opac;
	private	float		delta;
	private	float		startTime;
	private	Vector3		lightPos;
	private	Vector3		lightLSMin;
	private	Vector3		lightLSMax;
	private	Vector3		lightLSDelta;
	private	int			lightState;


	public	Object[]	allRocketsGO;
	public	int			objNumAll;
	public	int			objNumCurrent;

	public	string  [] objType;
	public	float	[] objPosX;
	public	float	[] objPosZ;
	public	float	[] objAngle;
	public	float	[] objRailPos;
	public	float	[] objLightOn;

	private	float		lightPosY;

	void Start(){
		helpUse		= false;
		helpOn		= false;
		dir			= false;
		lightOn		= false;
		lightLSDir	= false;
		opac		= 0.0f;
		delta		= 0;
		lightState  = 0;
		// Default light position, kept when the level branch sets no lightPos.
		lightPos	= new Vector3(0,100,0);
		// Must be assigned before OnSetRocketsPosition, because the level branches build lightPos
		// from it.
		lightPosY	= 1.5f;

		allRocketsGO = FindObjectsOfType( typeof(GameObject) );
	
		OnSetRocketsPosition();
	}

	void FixedUpdate(){
		if(helpOn){
			if(!helpWhiteScreenGO){
				// Created on the first step after a touch, at height 4 over this object's x and z,
				// with alpha 0; the fade starts on the next step.
				helpWhiteScreenGO = Instantiate(helpWhiteScreen,new Vector3( transform.position.x, 4.0f, transform.position.z ),transform.rotation) as GameObject;
				helpWhiteScreenGO.renderer.material.color = new Color( 1, 1, 1, opac );
			}else{
				// At time scale 1 the step is 8 × deltaTime, which inside FixedUpdate is the fixed
				// step. With 0.02 s that gives 0.16, so alpha goes 0.16, 0.32 … 0.96 and clamps to
				// 1 on the seventh step. Any other scale uses 0.15.
				if(Time.timeScale==1){
					delta	= Time.deltaTime*8.0f;
				}else{
					delta	= 0.15f;
				}

				if(!dir){
					if(opac+delta<1.0f){
							opac +=			delta;
						helpWhiteScreenGO.renderer.material.color = new Color( 1, 1, 1, opac );
					}else{
							   opac  =	1.0f;
						helpWhiteScreenGO.renderer.material.color = new Color( 1, 1, 1, opac );
							   dir =	true;

						// Runs once, when alpha reaches 1, before the fade back.
						OnChangeRocketsPosition();
					}
				}else{
					if(opac-delta>0.0f){
							opac -=			delta;
						helpWhiteScreenGO.renderer.material.color = new Color( 1, 1, 1, opac );
					}else{
							   opac  =	0.0f;
						helpWhiteScreenGO.renderer.material.color = new Color( 1, 1, 1, opac );
							   dir =	false;
							helpOn =	false;
							// Hands over to the light phase, which creates its object on this same
							// step.
							lightOn =	true;

						Destroy(helpWhiteScreenGO);
					}
				}
			}
		}

		if(lightOn){
			if(!underLightGO){
						opac = 0.0f;
				underLightGO = Instantiate(underLight,lightPos,transform.rotation) as GameObject;
				underLightGO.renderer.material.color = new Color( 1, 1, 1, opac );
				// The int overload of Random.Range excludes the upper bound, giving 0 to 89
				// degrees.
				underLightGO.transform.eulerAngles	= new Vector3( 0, Random.Range(0, 90), 0 );
				underLightGO.transform.localScale	*= 2;
									  lightLSMin	 = underLightGO.transform.localScale;
									  lightLSMax	 = lightLSMin * 1.5f;
									  lightLSDir	 = false;
			}else{
				if(Time.timeScale==1){
					delta				= Time.deltaTime*8.0f;
					// Refreshed only at time scale 1; otherwise it keeps its last value, which is
					// zero until such a step runs. With a 0.02 s step it is (0.1, 0, 0.1).
					lightLSDelta 	    = new Vector3( 1.0f, 0, 1.0f );
					lightLSDelta	   *= Time.deltaTime * 5.0f;
				}else{
					delta				= 0.15f;
				}

				if(lightState==0){
					if(opac+delta<1.0f){
							opac +=			delta;
						underLightGO.renderer.material.color = new Color( 1, 1, 1, opac );
					}else{
							   opac  =	1.0f;
						underLightGO.renderer.material.color = new Color( 1, 1, 1, opac );
								  lightState = 1;
								  startTime  = Time.time;
					}
				}else if(lightState==1){
					// Pulsing stops after 3 s, or sooner once FireMove.lockZippoStatic is true.
					if((Time.time > startTime + 3.0f)||(FireMove.lockZippoStatic)){
						lightState = 2;
					}else{
						if(!lightLSDir){
							if(underLightGO.transform.localScale.x + lightLSDelta.x < lightLSMax.x){
							   underLightGO.transform.localScale    += lightLSDelta;
							}else{
									   lightLSDir					 = true;
							}
						}else{
							if(underLightGO.transform.localScale.x - lightLSDelta.x > lightLSMin.x){
							   underLightGO.transform.localScale    -= lightLSDelta;
							}else{
									   lightLSDir					 = false;
							}
						}

						underLightGO.transform.eulerAngles			+= new Vector3( 0, delta*5, 0 );
					}
				}else if(lightState==2){

					if(opac-delta>0.0f){
							opac -=			delta;
						underLightGO.renderer.material.color = new Color( 1, 1, 1, opac );
					}else{
							   opac  =	0.0f;
						underLightGO.renderer.material.color = new Color( 1, 1, 1, opac );
							lightOn = false;
							lightState = 0;

						Destroy(underLightGO);
					}
				}
			}
		}

	}

	void OnButtonHelpTouch(){
		// Touches during the white fade are ignored. A touch during the light phase restarts the
		// white fade and destroys the current light.
		if(!helpOn){
				helpOn		= true;
				helpUse		= true;
				dir			= false;
				lightOn		= false;
				lightLSDir	= false;
				opac		= 0.0f;
				delta		= 0;
				lightState  = 0;

			if(helpWhiteScreenGO){
				Destroy(helpWhiteScreenGO);
			}
			if(underLightGO){
				Destroy(underLightGO);
			}
		}
	}

	/// <summary>
	/// Replaces all six arrays with new zero-filled ones of length objNumAll, discarding earlier
	/// contents.
	/// </summary>
	void OnSetObjMassLenght(){
		objType		= new string [objNumAll];
		objPosX		= new float  [objNumAll];
		objPosZ		= new float	 [objNumAll];
		objAngle	= new float  [objNumAll];
		objRailPos	= new float  [objNumAll];
		objLightOn	= new float  [objNumAll];
	}

}
