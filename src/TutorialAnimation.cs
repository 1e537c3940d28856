/*
 * Drives a per-scene tutorial hint: this object slides along x with a damped back-and-forth swing,
 * then hint text and optional arrow objects fade in, and once the player acts the object fades
 * out, then the texts, and everything is destroyed. Start chooses the resting x, direction,
 * strings read from PlayerPrefs and arrow prefabs by scene name, spawning text copies through the
 * InitText methods at the positions held in the helpTextDelta fields. FixedUpdate runs a state
 * machine in animState (0 wait, 1–5 swing, 6 text fade-in, 7 wait, 8 hide self, 9 hide text and
 * destroy) and calls AnimMove while swinging. The _On flags record which text copies exist, so
 * ChangeTextAlpha and DestroyText touch only those.
 */
using UnityEngine;

public class TutorialAnimation : MonoBehaviour {
	/// <summary>
	/// World units per second along x; Start sets 20 and the swing halves it twice, to 10 and then
	/// 5.
	/// </summary>
	public	float	moveSpeed;
	/// <summary>
	/// Final resting x; the swing overshoots it on both sides before settling here.
	/// </summary>
	public	float	endPosX;
	/// <summary>
	/// Current x target for AnimMove; AnimMove assigns it exactly on arrival, which is what lets
	/// the exact == checks in FixedUpdate succeed.
	/// </summary>
	public	float	endPosXCur;
	/// <summary>
	/// Overshoot past endPosX for the first two swing legs; deltaPos2 is the overshoot for the next
	/// two.
	/// </summary>
	public	float	deltaPos1;
	public	float	deltaPos2;
	/// <summary>
	/// Alpha of this object's own material, faded out in state 8.
	/// </summary>
	public	float	mainAlpha;
	/// <summary>
	/// Alpha step per fixed update, shared by all three fades.
	/// </summary>
	public	float	mainAlphaDelta;
	/// <summary>
	/// Alpha shared by every text copy and arrow; it starts at 0, so they spawn invisible.
	/// </summary>
	public	float	textAlpha;
	/// <summary>
	/// Multiplier applied to the text prefab's scale when a copy is spawned.
	/// </summary>
	public	float	textScaleCoef;
	public	float	textDeltaZ;
	/// <summary>
	/// World position (not an offset) for the next text copy; each InitText call reads the current
	/// values, so Start sets them before every call.
	/// </summary>
	public	float	helpTextDeltaX;
	public	float	helpTextDeltaY;
	public	float	helpTextDeltaZ;
	/// <summary>
	/// Time.time when a press on ZippoAnimated began, 0 while none is held.
	/// </summary>
	public	float	zippoUpTime;
	/// <summary>
	/// Steps the text pulse from 0 to 50 and then wraps to 0.
	/// </summary>
	public	float	zippoUpCounter;

	/// <summary>
	/// Scale of the first text copy after textScaleCoef, the base the pulse scales from; set only
	/// in the __world1-level1 branch.
	/// </summary>
	public	Vector3	textLocalScale;

	public	int		animState;

	/// <summary>
	/// false moves toward smaller x, true toward larger x; reversed after each swing leg.
	/// </summary>
	public	bool	moveDirection;
	/// <summary>
	/// Latches once the fade-out has been triggered, so the trigger code runs only once.
	/// </summary>
	public	bool	mouseDown;
	/// <summary>
	/// Chooses the trigger: true means any left press, false means the rocket's first launch.
	/// </summary>
	public	bool	mouseDownOn;
	/// <summary>
	/// True while a press that began on ZippoAnimated is held.
	/// </summary>
	public	bool	strChangeDir;

	/// <summary>
	/// Lets FixedUpdate record its first tick's time once, so the 0.2 s delay counts from the first
	/// fixed update rather than from game start.
	/// </summary>
	public	bool	startTimeDeltaSet;
	public	float	startTimeDelta;

	public	GameObject	tutorialText;
		
	/// <summary>
	/// Spawned text copies; each stays null until its InitText method runs, which also sets the
	/// matching _On flag.
	/// </summary>
	GameObject	tutorialTextGO1;
	GameObject	tutorialTextGO2;
	GameObject	tutorialTextGO3;
	GameObject	tutorialTextGO4;

	bool		tutorialTextGO1_On;
	bool		tutorialTextGO2_On;
	bool		tutorialTextGO3_On;
	bool		tutorialTextGO4_On;

	/// <summary>
	/// Arrow objects spawned from Resources prefabs in some scenes and null in the others, which
	/// ChangeTextAlpha and DestroyText check for.
	/// </summary>
	public	GameObject	tutorialStr1;
	public	GameObject	tutorialStr2;
	public	GameObject	tutorialStrGO;
	
	public Color mainColor;
	public Color textColor;
	 
	public	Transform	mainTransform;

	/// <summary>
	/// Resolution values read from PlayerPrefs in Start, with fallbacks when unset.
	/// </summary>
	public	float	deviceRatio;
	public	float	sizeZ;
	
	void	Start () {
		// Caches the transform for AnimMove and the per-state position checks.
		mainTransform	=	transform;
		// Shrinks to 70% and moves by (0, -1, -0.85) before any scene-specific mirroring, so
		// mirrored scenes negate the already shifted x.
		mainTransform.localScale	*=	0.7f;
		mainTransform.position	-=	new Vector3(0f, 1f, 0.85f);

		deviceRatio	=	PlayerPrefs.GetFloat("DeviceResolutionRatio");
		sizeZ	=	PlayerPrefs.GetFloat("DeviceResolutionSizeZ");
		
		// GetFloat returns 0 for a missing key, so a 0 in either value counts as unset, and both
		// fall back together to 10 and 1.5.
		if	((deviceRatio == 0) || (sizeZ == 0)) {
			sizeZ	=	10.0f;
			deviceRatio	=	1.5f;
		}
		
		moveSpeed	=	20f;
		animState	=	0;

		zippoUpTime		=	0f;
		zippoUpCounter	=	0f;
			
		deltaPos1	=	0.2f;
		deltaPos2	=	0.1f;
		
		textScaleCoef	=	0.6f;
		textDeltaZ	=	0.6f;
		
		startTimeDelta	=	0f;
		startTimeDeltaSet	=	false;
		
		mouseDown	=	false;
		mouseDownOn	=	false;
		strChangeDir	=	false;
		
		tutorialTextGO1_On	=	false;
		tutorialTextGO2_On	=	false;
		tutorialTextGO3_On	=	false;
		tutorialTextGO4_On	=	false;
		
		// mainAlpha is forced to 1, so the object starts fully opaque whatever alpha its material
		// had.
		mainColor = renderer.material.color;
		mainAlpha	=	1;
		
		textAlpha	=	0;
		mainAlphaDelta	=	0.1f;
		
		//set the color
		renderer.material.color = new Color(mainColor.r, mainColor.g, mainColor.b, mainAlpha);

		// Text and arrows reuse this object's color, with textAlpha (0) as alpha.
		textColor	=	mainColor;
		
		// Each branch keys on the scene name: it sets the resting x and start direction, spawns
		// text copies and in some scenes arrow prefabs. If no name matches, no text is created,
		// and endPosX and moveDirection keep the values they already had.
		if	(Application.loadedLevelName == "__world1-level1") {
			endPosX	=	2.1f;
			moveDirection	=	false;
			mouseDownOn	=	false;
			
			// The first copy's position; X and Z change below before the second copy is spawned,
			// while Y stays 1.5.
			helpTextDeltaX	=	-2.8f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	-1.8f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial01");
						
			helpTextDeltaX	=	-3.7f;
			helpTextDeltaZ	=	-5.4f;
			
			InitText2();
			tutorialTextGO2.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial16");
			
			// Captured after InitText1, so the pulse base already includes textScaleCoef.
			textLocalScale	=	tutorialTextGO1.transform.localScale;
			
			// The loaded prefab is needed only for Instantiate, so the field is cleared
			// afterwards; the arrow takes alpha textAlpha (0) so it fades in with the text.
			tutorialStrGO	=	Resources.Load("Tutorial_str4") as GameObject;
			tutorialStr1	=	Instantiate(tutorialStrGO, new Vector3(-4.7f, 0.5f, -2.8f), transform.rotation) as GameObject;
			// Here the arrow gets an absolute scale, where other scenes multiply the prefab's
			// scale.
			tutorialStr1.transform.localScale	=	new Vector3(3.1f, 0.005f, 3.8f);
			tutorialStr1.transform.eulerAngles	=	new Vector3(0, 180, 0);
			tutorialStr1.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);
			
			tutorialStrGO	=	null;
		} else	if	(Application.loadedLevelName == "__world1-level2") {
			endPosX	=	2.5f;
			moveDirection	=	false;
			
			helpTextDeltaX	=	-5.0f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	-2.5f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial02");
		} else	if	(Application.loadedLevelName == "__world1-level4") {
			endPosX	=	2.0f;
			moveDirection	=	false;
			
			helpTextDeltaX	=	-5.8f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	-2.8f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial04");
			
			helpTextDeltaX	=	-5.0f;
			helpTextDeltaZ	=	0.7f;
			
			InitText2();
			tutorialTextGO2.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial03");
		} else	if	(Application.loadedLevelName == "__world1-level3") {
			endPosX	=	3.0f;
			moveDirection	=	false;
			
			helpTextDeltaX	=	-5.2f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	-2.5f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial05");
		} else	if	(Application.loadedLevelName == "__world1-level5") {
			endPosX	=	4.0f;
			moveDirection	=	false;
			mouseDownOn	=	false;
			
			helpTextDeltaX	=	-5.7f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	-2.7f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial06");
		} else	if	(Application.loadedLevelName == "__world1-level6") {
			endPosX	=	4.2f;
			moveDirection	=	false;
			
			helpTextDeltaX	=	-3.5f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	0.5f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial08");
		} else	if	((Application.loadedLevelName == "__world1-level8") && (PlayerPrefs.GetString("lightVersionOn") == "On")) {
			endPosX	=	4.2f;
			moveDirection	=	false;
			
			helpTextDeltaX	=	-5.2f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	0.3f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial10");
		} else	if	(Application.loadedLevelName == "__world1-level7") {
			endPosX	=	-0.5f;
			moveDirection	=	true;
			
			// Negating x of both position and scale flips the object to the other side
			// horizontally; moveDirection true makes it swing toward larger x.
			mainTransform.position	=	new Vector3(-mainTransform.position.x, mainTransform.position.y, mainTransform.position.z);
			mainTransform.localScale	=	new Vector3(-mainTransform.localScale.x, mainTransform.localScale.y, mainTransform.localScale.z);
			
			helpTextDeltaX	=	-2.7f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	0.1f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial07");
		} else	if	(Application.loadedLevelName == "__world1-level13") {
			endPosX	=	4.0f;
			moveDirection	=	false;
			
			helpTextDeltaX	=	-5.2f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	0.6f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial09");
			
			tutorialStrGO	=	Resources.Load("Tutorial_str6") as GameObject;
			tutorialStr1	=	Instantiate(tutorialStrGO, new Vector3(-1.45f, -1.0f, -3.85f), transform.rotation) as GameObject;
			tutorialStr1.transform.localScale	*=	1.55f;
			tutorialStr1.transform.eulerAngles	=	new Vector3(0, 80, 0);
			tutorialStr1.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);

			tutorialStrGO	=	null;
		} else	if	(Application.loadedLevelName == "__world1-level10") {
			endPosX	=	0f;
			moveDirection	=	true;
			
			mainTransform.position	=	new Vector3(-mainTransform.position.x, mainTransform.position.y, mainTransform.position.z);
			mainTransform.localScale	=	new Vector3(-mainTransform.localScale.x, mainTransform.localScale.y, mainTransform.localScale.z);
			
			helpTextDeltaX	=	-5.5f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	0.7f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial11");
			
			tutorialStrGO	=	Resources.Load("Tutorial_str1") as GameObject;
			tutorialStr1	=	Instantiate(tutorialStrGO, new Vector3(3.5f, -1.0f, -4.0f), transform.rotation) as GameObject;
			tutorialStr1.transform.localScale	*=	0.9f;
			tutorialStr1.transform.eulerAngles	=	new Vector3(0, 270, 0);
			tutorialStr1.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);

			tutorialStrGO	=	null;
		} else	if	(Application.loadedLevelName == "__world1-level16") {
			endPosX	=	4.2f;
			moveDirection	=	false;
			
			helpTextDeltaX	=	-5.2f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	0.3f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial10");
		} else	if	(Application.loadedLevelName == "__world1-level25") {
			endPosX	=	4.0f;
			moveDirection	=	false;
			
			helpTextDeltaX	=	-5.5f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	-1.0f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial12");
			
			tutorialStrGO	=	Resources.Load("Tutorial_str5") as GameObject;
			tutorialStr1	=	Instantiate(tutorialStrGO, new Vector3(-0.7f, 0.0f, -4.15f), transform.rotation) as GameObject;
			tutorialStr1.transform.localScale	*=	0.9f;
			tutorialStr1.transform.eulerAngles	=	new Vector3(0, 170, 0);
			tutorialStr1.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);

			tutorialStrGO	=	null;
		} else	if	(Application.loadedLevelName == "__world2-level1") {
			endPosX	=	0.5f;
			moveDirection	=	false;
			
			helpTextDeltaX	=	-5.3f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	0.4f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial13");
			
			tutorialStrGO	=	Resources.Load("Tutorial_str2") as GameObject;
			tutorialStr1	=	Instantiate(tutorialStrGO, new Vector3(-4.4f, 1.5f, -1.8f), transform.rotation) as GameObject;
			tutorialStr1.transform.localScale	*=	0.9f;
			tutorialStr1.transform.eulerAngles	=	new Vector3(0, 220, 0);
			tutorialStr1.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);
			
			tutorialStrGO	=	null;
			
			// A second copy of the same arrow prefab; OnChangeOrangeRocketStr toggles between
			// these two.
			tutorialStrGO	=	Resources.Load("Tutorial_str2") as GameObject;
			tutorialStr2	=	Instantiate(tutorialStrGO, new Vector3(4.5f, 1.5f, -1.0f), transform.rotation) as GameObject;
			tutorialStr2.transform.localScale	*=	0.9f;
			tutorialStr2.transform.eulerAngles	=	new Vector3(0, 40, 0);
			tutorialStr2.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);
			
			tutorialStrGO	=	null;
		} else	if	(Application.loadedLevelName == "__world3-level1") {
			endPosX	=	2.7f;
			moveDirection	=	false;
			
			helpTextDeltaX	=	-3.3f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	0.8f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial14");
		} else	if	(Application.loadedLevelName == "__world3-level2") {
			endPosX	=	4.5f;
			moveDirection	=	false;
			
			helpTextDeltaX	=	-3.7f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	-3.7f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strTutorial15");
		} else	if	(Application.loadedLevelName == "__MainOutroLite") {
			endPosX	=	-1.5f;
			moveDirection	=	true;
			
			mainTransform.position	=	new Vector3(-mainTransform.position.x, mainTransform.position.y, mainTransform.position.z);
			mainTransform.localScale	=	new Vector3(-mainTransform.localScale.x, mainTransform.localScale.y, mainTransform.localScale.z);

			// Set before InitText1, so this copy spawns at 0.7 of the prefab scale instead of 0.6.
			textScaleCoef	=	0.7f;

			helpTextDeltaX	=	0.2f;
			helpTextDeltaY	=	1.5f;
			helpTextDeltaZ	=	-4.0f;
			
			InitText1();
			tutorialTextGO1.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strBuyFullVersion");
			tutorialTextGO1.GetComponent<TextMesh>().alignment = TextAlignment.Center;	
		}
		
		// The first swing target overshoots endPosX by deltaPos1 in the travel direction, e.g.
		// endPosX 2.1 moving toward smaller x gives 1.9.
		if	(!moveDirection) {
			endPosXCur	=	endPosX - deltaPos1;
		} else {
			endPosXCur	=	endPosX + deltaPos1;
		}
	}

	void	FixedUpdate () {
		if	(!startTimeDeltaSet) {
			startTimeDeltaSet	=	true;
			startTimeDelta		=	Time.time;
		}
		
		// The swing starts 0.2 s after the first fixed update.
		if	((Time.time - startTimeDelta) > 0.2f) {
			if	(animState == 0) {
				animState	=	1;
			}
		}
		
		// States 1–4 each wait for AnimMove to reach endPosXCur, then move the target to the other
		// side of endPosX and reverse direction; states 2 and 4 also halve the speed. For endPosX
		// 2.1, starting toward smaller x, the targets are 1.9, 2.3, 2.0, 2.2 and finally 2.1, at
		// speeds 20, 20, 10, 10 and 5.
		switch	(animState) {
			case 1:
				Vector3	mainPosition	=	mainTransform.position;
				
				// Exact float equality works because AnimMove assigns endPosXCur itself on the
				// step that would reach or pass it.
				if	(mainPosition.x == endPosXCur) {
					animState++;
					
					if	(!moveDirection) {
						endPosXCur	=	endPosX + deltaPos1;
					} else {
						endPosXCur	=	endPosX - deltaPos1;
					}
					
					moveDirection	=	!moveDirection;
				}
			break;
			
			case 2:
				Vector3	mainPosition2	=	mainTransform.position;
				
				if	(mainPosition2.x == endPosXCur) {
					animState++;
					moveSpeed	/=	2;
					
					if	(!moveDirection) {
						endPosXCur	=	endPosX + deltaPos2;
					} else {
						endPosXCur	=	endPosX - deltaPos2;
					}
					
					moveDirection	=	!moveDirection;
				}
			break;
			
			case 3:
				Vector3	mainPosition3	=	mainTransform.position;
				
				if	(mainPosition3.x == endPosXCur) {
					animState++;
					
					if	(!moveDirection) {
						endPosXCur	=	endPosX + deltaPos2;
					} else {
						endPosXCur	=	endPosX - deltaPos2;
					}
					
					moveDirection	=	!moveDirection;
				}
			break;
			
			case 4:
				Vector3	mainPosition4	=	mainTransform.position;
				
				if	(mainPosition4.x == endPosXCur) {
					animState++;
					moveSpeed	/=	2;
					
					// The last leg aims at endPosX itself, which state 5 waits for.
					endPosXCur	=	endPosX;
					
					moveDirection	=	!moveDirection;
				}
			break;
			
			case 5:
				Vector3	mainPosition5	=	mainTransform.position;
				
				if	(mainPosition5.x == endPosX) {
					animState++;
				}
			break;
			
			case 6:
				// Fades text and arrows in by mainAlphaDelta per step and sets the last step to
				// exactly 1; at 0.1 per step this takes about ten steps.
				if	((textAlpha + mainAlphaDelta) < 1.0f) {
					textAlpha	+=	mainAlphaDelta;
					ChangeTextAlpha();
				} else {
					textAlpha	=	1.0f;
					ChangeTextAlpha();
					
					animState	=	7;
				}
			break;
		
			case 7:
				// Holds the fully shown hint until mouseDown is set below.
				if	(mouseDown) {
					animState	=	8;
				}
			break;
			
			case 8:
				// Fades this object out first, stopping at 0, and only then starts the text fade
				// in state 9.
				if	((mainAlpha - mainAlphaDelta) > 0f) {
					mainAlpha	-=	mainAlphaDelta;
					renderer.material.color = new Color(mainColor.r, mainColor.g, mainColor.b, mainAlpha);
				} else {
					mainAlpha	=	0f;
					animState	=	9;
					
					renderer.material.color = new Color(mainColor.r, mainColor.g, mainColor.b, mainAlpha);
				}
			break;
			
			case 9:
				if	((textAlpha - mainAlphaDelta) > 0f) {
					textAlpha	-=	mainAlphaDelta;
					ChangeTextAlpha();
				} else {
					// Once the text alpha would reach 0, the texts and arrows are destroyed along
					// with this object, ending the tutorial.
					DestroyText();
					
					Destroy(gameObject);
				}
			break;
		}
		
		// Movement runs only in states 1–5, after the switch, so a state that just advanced moves
		// toward its new target in the same tick.
		if	((animState < 6) && (animState != 0)) {
			AnimMove();
		}
		
		if	(mouseDownOn) {
			// Jumping to state 6 skips the rest of the swing, and the object snaps to endPosX;
			// mouseDown latches so this runs once.
			if	(Input.GetMouseButtonDown(0) && !mouseDown) {
				mouseDown	=	true;
				animState	=	6;
				
				if	(mainTransform.position.x != endPosX) {
					mainTransform.position	=	new Vector3(endPosX, mainTransform.position.y, mainTransform.position.z);
				}
			}
		} else {
			if	(Application.loadedLevelName != "__MainOutroLite") {
				// Same skip as the press path, triggered instead by the rocket's first launch;
				// __MainOutroLite has no such trigger.
				if	(RocketMove.firstLaunchOn && !mouseDown) {
					mouseDown	=	true;
					animState	=	6;
					
					if	(mainTransform.position.x != endPosX) {
						mainTransform.position	=	new Vector3(endPosX, mainTransform.position.y, mainTransform.position.z);
					}				
				}
				
				// In __world1-level1 only, before the first launch: a press whose ray hits the
				// collider named ZippoAnimated within 100 units starts the hold timer, and
				// releasing clears it.
				if	(Application.loadedLevelName == "__world1-level1") {
					if	(!RocketMove.firstLaunchOn) {
						if	(Input.GetMouseButtonDown(0)) {
							Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
					        RaycastHit hit;
					        if (Physics.Raycast(ray, out hit, 100)) {
								if	(hit.collider.name == "ZippoAnimated") {
									strChangeDir	=	true;
									zippoUpTime	=	Time.time;
								}
							}
						} else	if	(Input.GetMouseButtonUp(0)) {
							if	(strChangeDir) {
								strChangeDir	=	false;	
								zippoUpTime	=	0f;
							}
						}
					}
				}
				
				// After a 3 s hold the first text copy pulses: counter 0–24 grows the scale factor
				// from 1.002 to 1.05, counter 25–49 shrinks it from 1.05 to 1.002, and at 50 the
				// base scale is restored and the cycle restarts.
				if	((zippoUpTime != 0) && ((Time.time - zippoUpTime) > 3.0f)) {
					float	minCounter	=	50f;
					float	maxCounter	=	500f;
		
					if	(zippoUpCounter < (minCounter / 2)) {
						tutorialTextGO1.transform.localScale	=	textLocalScale * ((zippoUpCounter + 1) / maxCounter + 1);
						
						zippoUpCounter++;
					} else	if (zippoUpCounter < minCounter) {
						tutorialTextGO1.transform.localScale	=	textLocalScale * ((minCounter - zippoUpCounter) / maxCounter + 1);

						zippoUpCounter++;
					} else {
						tutorialTextGO1.transform.localScale	=	textLocalScale;
						zippoUpCounter	=	0f;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Steps x by moveSpeed × deltaTime toward endPosXCur and snaps to it on the step that would
	/// reach or pass it. Example: speed 20 with a 0.02 s step moves 0.4, so from x 2.1 toward 1.9,
	/// 2.1 - 0.4 = 1.7 is not above 1.9 and x is set to 1.9.
	/// </summary>
	void	AnimMove () {
		if	(!moveDirection) {
			if	((mainTransform.position.x - moveSpeed * Time.deltaTime) > endPosXCur) {
				mainTransform.position	-=	new Vector3(moveSpeed * Time.deltaTime, 0, 0);
			} else {
				mainTransform.position	=	new Vector3(endPosXCur, mainTransform.position.y, mainTransform.position.z);
			}
		} else {
			if	((mainTransform.position.x + moveSpeed * Time.deltaTime) < endPosXCur) {
				mainTransform.position	+=	new Vector3(moveSpeed * Time.deltaTime, 0, 0);
			} else {
				mainTransform.position	=	new Vector3(endPosXCur, mainTransform.position.y, mainTransform.position.z);
			}
		}
	}

	/// <summary>
	/// Spawns a copy of the tutorialText prefab at the current helpTextDelta position, rotated 90°
	/// about x and 180° about y from this object's rotation, scaled by textScaleCoef, tagged
	/// levelTutorial and tinted with the current textAlpha; setting the flag lets the fade and
	/// cleanup code reach it.
	/// </summary>
	void	InitText1 () {
		tutorialTextGO1	=	Instantiate(tutorialText, new Vector3(helpTextDeltaX, 
																	helpTextDeltaY, 
																	helpTextDeltaZ), transform.rotation) as GameObject;
		
		tutorialTextGO1.transform.Rotate(90.0f, 180.0f, 0);

		tutorialTextGO1.transform.localScale	*=	textScaleCoef;
		tutorialTextGO1.tag	=	"levelTutorial";

		tutorialTextGO1.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);
		
		tutorialTextGO1_On	=	true;
	}
	
	/// <summary>
	/// Same as InitText1, filling the second text slot and its flag.
	/// </summary>
	void	InitText2 () {
		tutorialTextGO2	=	Instantiate(tutorialText, new Vector3(helpTextDeltaX, 
																	helpTextDeltaY, 
																	helpTextDeltaZ), transform.rotation) as GameObject;
		
		tutorialTextGO2.transform.Rotate(90.0f, 180.0f, 0);

		tutorialTextGO2.transform.localScale	*=	textScaleCoef;
		tutorialTextGO2.tag	=	"levelTutorial";

		tutorialTextGO2.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);
		
		tutorialTextGO2_On	=	true;
	}
	
	/// <summary>
	/// Same as InitText1, filling the third text slot and its flag.
	/// </summary>
	void	InitText3 () {
		tutorialTextGO3	=	Instantiate(tutorialText, new Vector3(helpTextDeltaX, 
																	helpTextDeltaY, 
																	helpTextDeltaZ), transform.rotation) as GameObject;
		
		tutorialTextGO3.transform.Rotate(90.0f, 180.0f, 0);

		tutorialTextGO3.transform.localScale	*=	textScaleCoef;
		tutorialTextGO3.tag	=	"levelTutorial";

		tutorialTextGO3.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);
		
		tutorialTextGO3_On	=	true;
	}
	
	/// <summary>
	/// Same as InitText1, filling the fourth text slot and its flag.
	/// </summary>
	void	InitText4 () {
		tutorialTextGO4	=	Instantiate(tutorialText, new Vector3(helpTextDeltaX, 
																	helpTextDeltaY, 
																	helpTextDeltaZ), transform.rotation) as GameObject;
		
		tutorialTextGO4.transform.Rotate(90.0f, 180.0f, 0);

		tutorialTextGO4.transform.localScale	*=	textScaleCoef;
		tutorialTextGO4.tag	=	"levelTutorial";

		tutorialTextGO4.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);

		tutorialTextGO4_On	=	true;
	}
	
	/// <summary>
	/// Applies textAlpha to every existing text copy and arrow; an arrow tests false when null or
	/// already destroyed.
	/// </summary>
	void	ChangeTextAlpha () {
		if	(tutorialTextGO1_On) {
			tutorialTextGO1.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);			
		}
		
		if	(tutorialTextGO2_On) {
			tutorialTextGO2.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);
		}

		if	(tutorialTextGO3_On) {
			tutorialTextGO3.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);
		}

		if	(tutorialTextGO4_On) {
			tutorialTextGO4.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);
		}
		
		if	(tutorialStr1) {
			tutorialStr1.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);
		}
			
		if	(tutorialStr2) {
			tutorialStr2.renderer.material.color	=	new Color(textColor.r, textColor.g, textColor.b, textAlpha);
		}
	}
	
	/// <summary>
	/// Destroys every spawned copy and arrow and clears the flags, so the alpha code no longer
	/// touches them.
	/// </summary>
	void	DestroyText () {
		if	(tutorialTextGO1_On) {
			Destroy(tutorialTextGO1.gameObject);
			tutorialTextGO1_On	=	false;
		}

		if	(tutorialTextGO2_On) {
			Destroy(tutorialTextGO2.gameObject);
			tutorialTextGO2_On	=	false;
		}

		if	(tutorialTextGO3_On) {
			Destroy(tutorialTextGO3.gameObject);
			tutorialTextGO3_On	=	false;
		}

		if	(tutorialTextGO4_On) {
			Destroy(tutorialTextGO4.gameObject);
			tutorialTextGO4_On	=	false;
		}
		
		if	(tutorialStr1) {
			Destroy(tutorialStr1.gameObject);
		}
		
		if	(tutorialStr2) {
			Destroy(tutorialStr2.gameObject);
		}
	}
	
	/// <summary>
	/// Swaps which of the two arrows is rendered; does nothing unless both exist, and in Start only
	/// the __world2-level1 branch creates both.
	/// </summary>
	void	OnChangeOrangeRocketStr () {
		if	(tutorialStr1 != null && tutorialStr2 != null) {
			if	(tutorialStr1.renderer.enabled) {
				tutorialStr1.renderer.enabled	=	false;
				tutorialStr2.renderer.enabled	=	true;
			} else {
				tutorialStr1.renderer.enabled	=	true;
				tutorialStr2.renderer.enabled	=	false;
			}		
		}
	}
}
