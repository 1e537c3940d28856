/*
 * Builds and drives a horizontally scrolling selection screen, either the world page or one of
 * four level pages, choosing the layout from the loaded scene name in Start. Start reads progress
 * and localised strings from PlayerPrefs and spawns world cards or rows of level tiles as children
 * of this object. It also spawns background stars, a moon and navigation dots that are not
 * children. Each Update routes mouse or single-finger touch through OnButtonTouchDown and
 * OnButtonTouchUp, which tell taps from drags by how far the pointer has travelled. A drag moves
 * this transform, and the release sets a snap target that Update eases toward while it moves the
 * dot and the background. A tap that ends on the collider it started on can load a scene, after
 * DestroyObjectsOnLoadScene has prepared the screen.
 */
using UnityEngine;

/// <summary>
/// Attach to the object whose x position is the scroll offset. Cards and tiles are parented to it,
/// so shifting that x scrolls them all. The backdrop, moon, dots and total-stars text are left
/// unparented, so they either stay put or are moved by code.
/// </summary>
public class ScrollViewWorld : MonoBehaviour {
	
	/// <summary>
	/// Shared ray, rebuilt from the current pointer on each press, drag frame and release; the code
	/// right after each rebuild reads it.
	/// </summary>
	public Ray ray;
	
	/// <summary>
	/// Name of the collider hit on press; empty means no press is being tracked. MultiTouchCommands
	/// accepts a new finger only while it is empty, and OnButtonTouchUp clears it at the end.
	/// </summary>
	public string CompName;
	/// <summary>
	/// Name of the collider hit on release; a tap counts only when it equals CompName. On level
	/// pages it is also the scene name passed to LoadLevelAsync, and DestroyObjectsOnLoadScene
	/// reads it, so it must be set before that call.
	/// </summary>
	public string CompNameUp;
	
	private Vector3 posCorrect;
	public Vector3 touchDistance      = new Vector3(0, 0, 0);
	/// <summary>
	/// Pointer point from the previous drag frame; NewCoord.x - OldCoord.x is the per-frame scroll
	/// step.
	/// </summary>
	public Vector3 OldCoord;
	public Vector3 NewCoord;
	public float   touchCounter;
	/// <summary>
	/// Total pointer path length since the press, summed frame by frame and compared with
	/// touchDistanceMax to tell a tap (below it) from a drag.
	/// </summary>
	public float   touchDistanceFloat;
	public float   touchDistanceMax;
	
	/// <summary>
	/// Number of pages: 4 worlds on the world page, 3 pages of 15 levels on a level page, 1 in the
	/// light version. It is a float so it can be compared with the float counter k.
	/// </summary>
	public float   levelCount;
	/// <summary>
	/// Horizontal spacing between pages; page n sits at x = n * worldDistance, so the scroll
	/// position that centres page n is -n * worldDistance.
	/// </summary>
	public float   worldDistance;
	public float   dragDistance;
	/// <summary>
	/// Snap target chosen on a drag release, a multiple of -worldDistance; Update eases toward it.
	/// </summary>
	public float   dragFinalPoint;
	/// <summary>
	/// Easing divisor: each Update frame covers 1/scrollDragCoef of the remaining gap, so with 5 a
	/// gap of 1.0 becomes 0.8, then 0.64, then 0.512.
	/// </summary>
	public float   scrollDragCoef;
	/// <summary>
	/// Gap below which easing stops and the position is set exactly to its target.
	/// </summary>
	public float   eps;
	/// <summary>
	/// Spacing of the navigation dots; dot n sits at x = (n - centerPos) * deltaNavi.
	/// </summary>
	public float   deltaNavi;
	/// <summary>
	/// Offset that centres the dot row: with 4 pages and 1.5 the dots land at -1.2, -0.4, 0.4 and
	/// 1.2.
	/// </summary>
	public float   centerPos;
	/// <summary>
	/// Index of the page nearest the current scroll position, clamped to the page range.
	/// </summary>
	public float   curNaviPos;
	/// <summary>
	/// Float loop counter shared by the layout loops in Start; each loop resets it.
	/// </summary>
	public float   k;
	/// <summary>
	/// Sign of the last horizontal pointer move, +1 or -1. Frames without x movement leave it
	/// unchanged, and it picks the snap rule on release.
	/// </summary>
	public float   mouseDragDirection;
	/// <summary>
	/// Sets the snap threshold worldDistance / (2 * dragDelta): 0.5 units on the world page (7 /
	/// 14) and about 0.91 on level pages (14.5 / 16).
	/// </summary>
	public float   dragDelta;
	/// <summary>
	/// Scratch scale factor: 1.25 for the layout, later overwritten by ViewAllStarsInfo and by the
	/// star-total loop, so any code that reads it depends on call order.
	/// </summary>
	public float   scaleCoef;
	public float   scaleCoefWorldText;
	
	private RaycastHit hit;
	private RaycastHit hitUp;
	/// <summary>
	/// Never assigned, so it stays 0 and ray.GetPoint(distance) yields the ray's origin; drag steps
	/// follow that origin point under the pointer.
	/// </summary>
	private float      distance;
	
	public float   	test1;
	public float   	test2;
	
	public bool  starMoveDirection;
	public float starMoveDelta = 0.5f;
	public float starMoveStep  = 0.001f;
	
	/// <summary>
	/// True from an accepted press until its release. While it is set, Update moves the page with
	/// the pointer, and the mouse path handles a release only while it is set.
	/// </summary>
	public bool  mouseDrag;
	/// <summary>
	/// True while Update eases the page toward 0, the last page or dragFinalPoint; a new press
	/// clears it.
	/// </summary>
	public bool  worldDrag;
	/// <summary>
	/// Remembers whether easing was running when a press arrived, so that a tap can resume it in
	/// OnButtonTouchUp.
	/// </summary>
	public bool  worldDragPause;
	
	/// <summary>
	/// Set once a scene load starts; after that, further taps start no second load.
	/// </summary>
	public bool loadOn;
	public bool IpadEnabled;
	
	public bool   htcEnabledBool;
	
	/// <summary>
	/// Built as worldOpen plus a 1-based number, e.g. worldOpen3; it serves both as the PlayerPrefs
	/// key and as the switch label.
	/// </summary>
	private string currentWorld;
	/// <summary>
	/// Key prefix such as __world2-level; appending a level number gives both the progress key and
	/// the scene name of that level.
	/// </summary>
	private string currentWorldPrefsLevel;
	
	public GameObject buttonLeftGO;
	public GameObject buttonRigthGO;
	
	public GameObject WorldPlatformLock;
	public GameObject WorldPlatformOpen;
	public GameObject WorldPic1;
	public GameObject WorldPic2;
	public GameObject WorldPic3;
	public GameObject WorldPic4;
	public GameObject WorldPic5;
	public GameObject WorldLock;
	public GameObject WorldBG;
	public GameObject WorldBGNew;
	public GameObject WorldBGNewGO;
	
	public GameObject bgChooseMenuStars;
	public GameObject bgChooseMenuStarsGO;
	public GameObject bgChooseMenuMoon;
	public GameObject bgChooseMenuMoonGO;
	public float      moonScaleCoef;
	/// <summary>
	/// Current moon scale factor, interpolated from moonScaleCoef at the first page to 1 at the
	/// last.
	/// </summary>
	public float      moonScaleCoefCur;
	public float      moonMovePos;
	/// <summary>
	/// Moon x at the first page (its spawn x) and at the last page; moonMovePos is the offset
	/// between them for the current scroll.
	/// </summary>
	public float      moonMovePosStart;
	public float      moonMovePosFinish;
	/// <summary>
	/// The moon prefab's own scale, kept so that each frame scales from it instead of compounding.
	/// </summary>
	public Vector3    moonLocalScale;
	
	public GameObject loadingViewGO;
	public GameObject loadingViewScreenGO;
	
	public GameObject NavigationDark;
	public GameObject NavigationLight;
	/// <summary>
	/// The lit dot moved by SetNavigationLightPosition. It exists only when dots are built, and the
	/// light version of a level page skips building them.
	/// </summary>
	private GameObject     activeNavigationGO;
	
	public GameObject levelClose;
	public GameObject levelComplete;
	public GameObject levelOpen;
	public GameObject levelStar;
	public GameObject levelNoStar;
	public GameObject levelNumber;
	public GameObject menuStar;
	public GameObject menuNoStar;
	public GameObject levelGradient;
	public GameObject levelGradientGO;
	
	public GameObject levelNumberLeftAnchor;
	public GameObject levelNumberRightAnchor;
	
	public GameObject LoadingNewBg;
	
	/// <summary>
	/// Scratch reference to the most recently spawned object, reused throughout.
	/// </summary>
	private GameObject currentGO;
	private GameObject levelStarType;
	
	public bool     iPadEnabledBool;
	/// <summary>
	/// Screen ratio and depth from PlayerPrefs; their product sizes the full-width planes and is 15
	/// with the fallbacks.
	/// </summary>
	public float    deviceRatio;
	public float	sizeZ;
	/// <summary>
	/// Assigned only on level pages; on the world page it keeps false, so it never disables
	/// dragging there.
	/// </summary>
	private bool	lightVersionOn;
	
	/// <summary>
	/// Picks the input path each frame: touch tracking by finger id, or the mouse button.
	/// </summary>
	private bool	multiTouchOn;
	/// <summary>
	/// Finger id of the touch that began the current press; touches with other ids are ignored for
	/// drag and release.
	/// </summary>
	private int	touchFingerID;	
	
	void Start () {
	    deviceRatio = PlayerPrefs.GetFloat("DeviceResolutionRatio");
		sizeZ       = PlayerPrefs.GetFloat("DeviceResolutionSizeZ");
		
		// A stored 0 means the prefs were never written; fall back to 10 and 1.5 so the width
		// product is 15 instead of 0.
		if(deviceRatio == 0 || sizeZ == 0)
		{
			sizeZ 		= 10;
			deviceRatio = 1.5f;
		}


		if(PlayerPrefs.GetString("multiTouchOn") == "On")
		{
		  multiTouchOn = true;
		}
		else
		{
		  multiTouchOn = false;
		}
		
		htcEnabledBool = false;
		loadOn         = false;
		
		CompNameUp     = string.Empty;
		
		// __ChooseWorld lays out world cards; the four __ChooseLevel scenes share one level-tile
		// layout.
		switch(Application.loadedLevelName)
		{
		    case "__ChooseWorld":
				// Because IpadEnabled is forced false, the else branch sets the values in use: 7
				// units between worlds and a scale of 1.25.
				IpadEnabled            = false;
				
				if(IpadEnabled)
				{
					worldDistance          = 4.7f;
					touchDistanceMax       = 0.4f;
					scrollDragCoef         = 5.0f;
					eps                    = 0.01f;
					scaleCoef			   = 1.0f;
				}
				else
				{
					worldDistance          = 7.0f;
					touchDistanceMax       = 0.4f;
					scrollDragCoef         = 5.0f;
					eps                    = 0.01f;
					scaleCoef			   = 1.25f;
				}
				
				levelCount             = 4;
			    dragDelta              = 7;
				touchDistance          = new Vector3(0, 0, 0);
				scaleCoefWorldText     = 0.4f;
				starMoveDelta          = 0.5f;
				starMoveStep           = 0.005f;
				starMoveDirection      = false;
				
				if(buttonLeftGO){
					buttonLeftGO.renderer.enabled = false;
				}
				
				if(buttonRigthGO){
					buttonRigthGO.renderer.enabled = false;
				}
				
				moonScaleCoef             = 0.7f;
				// The moon spawns at x 7.3, and that x becomes the start of its slide toward 2.3
				// as the page scrolls.
				bgChooseMenuMoonGO        = Instantiate(bgChooseMenuMoon, new Vector3(7.3f, -0.1f, 0.4f), transform.rotation) as GameObject;
				moonLocalScale            = bgChooseMenuMoonGO.transform.localScale;
				moonMovePosStart          = bgChooseMenuMoonGO.transform.position.x;
				moonMovePosFinish         = 2.3f;
				bgChooseMenuMoonGO.transform.localScale = moonLocalScale * moonScaleCoef;
				
				bgChooseMenuStarsGO = Instantiate(bgChooseMenuStars, new Vector3(transform.position.x, -0.14f, transform.position.z - 0.5f), transform.rotation) as GameObject;
				// Stretches the star backdrop to the device width plus 1, which is 16 by 11 with
				// the fallbacks.
				bgChooseMenuStarsGO.transform.localScale = new Vector3((sizeZ*deviceRatio+1), bgChooseMenuStarsGO.transform.localScale.y, sizeZ+1);
				// Places the backdrop and the moon for the starting scroll position before any
				// input arrives.
				BackgroundStarsMove();
				
				
				// Unlocks worlds 1 to 3 once the total stars reach each stored threshold, saving
				// right away so the flag persists. World 4 is not unlocked here.
				if(PlayerPrefs.GetInt("allStars") >= PlayerPrefs.GetInt("worldOpenStars1") && PlayerPrefs.GetInt("worldOpen1") == 0)
				{
					PlayerPrefs.SetInt("worldOpen1", 1);
					PlayerPrefs.Save();
				}
				
				if(PlayerPrefs.GetInt("allStars") >= PlayerPrefs.GetInt("worldOpenStars2") && PlayerPrefs.GetInt("worldOpen2") == 0)
				{
					PlayerPrefs.SetInt("worldOpen2", 1);
					PlayerPrefs.Save();
				}
				
				if(PlayerPrefs.GetInt("allStars") >= PlayerPrefs.GetInt("worldOpenStars3") && PlayerPrefs.GetInt("worldOpen3") == 0)
				{
					PlayerPrefs.SetInt("worldOpen3", 1);
					PlayerPrefs.Save();
				}

				
				// Four dots at (k - 1.5) * 0.8 give -1.2, -0.4, 0.4 and 1.2, and the lit dot
				// starts on the first.
				deltaNavi         = 0.8f;
				centerPos         = 1.5f;
				
				// Scaled before any children are added; because setting transform.parent keeps
				// world transforms, the children keep the sizes set below.
				transform.localScale = new Vector3(transform.localScale.x * scaleCoef, transform.localScale.y, transform.localScale.z * scaleCoef);
				
				//Navigation begin:
				for(k=0;k<levelCount;k++){
					currentGO = Instantiate(NavigationDark, new Vector3((k-centerPos) * deltaNavi, 0.0f, - 6.55f), transform.rotation) as GameObject;
					currentGO = null;
				}
				
				activeNavigationGO = Instantiate(NavigationLight, new Vector3(0 - centerPos * deltaNavi, 0.1f, -6.55f), transform.rotation) as GameObject;
				
				//Navigation end;
				
				//Выключать WorldBG при истолизации модели WorldBGNew	
				renderer.enabled = false;
				
				// The first card's new background sits at x 0 on this object; the loop below adds
				// cards 2 to 4 at multiples of worldDistance (7, 14, 21).
				WorldBGNewGO = Instantiate(WorldBGNew, new Vector3(0f, transform.position.y, -2.05f), transform.rotation) as GameObject;
				WorldBGNewGO.transform.localScale = new Vector3(WorldBGNewGO.transform.localScale.x * scaleCoef * 1.02f, WorldBGNewGO.transform.localScale.y, WorldBGNewGO.transform.localScale.z * scaleCoef);
				WorldBGNewGO.transform.localScale *= 1.32f;
				WorldBGNewGO.transform.parent = transform;
				
				
				for(k=1; k<levelCount; k++){

					// Card k is named WorldBG(k+1), e.g. WorldBG2 at x 7. OnButtonTouchUp matches
					// these names, so renaming cards breaks world selection.
					currentGO = Instantiate(WorldBG, new Vector3(k * worldDistance, transform.position.y, transform.position.z), transform.rotation) as GameObject;
					currentGO.name = "WorldBG" + (k+1).ToString();
					currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoef, currentGO.transform.localScale.y, currentGO.transform.localScale.z * scaleCoef);
					currentGO.transform.parent = transform;
					currentGO.renderer.enabled = false;
					
					WorldBGNewGO = Instantiate(WorldBGNew, new Vector3(k * worldDistance, transform.position.y, -2.05f), transform.rotation) as GameObject;
					WorldBGNewGO.transform.localScale = new Vector3(WorldBGNewGO.transform.localScale.x * scaleCoef * 1.02f, WorldBGNewGO.transform.localScale.y, WorldBGNewGO.transform.localScale.z * scaleCoef);
					WorldBGNewGO.transform.localScale *= 1.32f;
					WorldBGNewGO.transform.parent = transform;
					
					// In the light version the last card (k = 3) is renamed WorldBuyFullVersion,
					// which OnButtonTouchUp matches without loading anything, and its new
					// background is hidden.
					if(PlayerPrefs.GetString("lightVersionOn") == "On" && k == levelCount - 1){
						currentGO.name = "WorldBuyFullVersion";
						WorldBGNewGO.renderer.enabled = false;
					}
				}
				
				
				// Decorates each card from its stored flag. Unlocked worlds get a platform, title
				// and picture. Locked worlds 1 to 3 get a picture, platform, lock and locked text.
				// A locked world 4 shows a full-version card or a coming-soon card.
				for(k=0;k<levelCount;k++){
					currentWorld  = "worldOpen";
					currentWorld += (k+1).ToString();
					
					if(PlayerPrefs.GetInt(currentWorld) == 1)//World unlock
					{
						currentGO = Instantiate(WorldPlatformOpen, new Vector3(k * worldDistance, 0.1f, -3.55f - (scaleCoef-1)*1.85f), transform.rotation) as GameObject;
						currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoef, currentGO.transform.localScale.y, currentGO.transform.localScale.z * scaleCoef);
    					currentGO.transform.parent = transform;
						
						// The title is rotated to face the camera and scaled by 1.25 * 0.4 = 0.5;
						// the switch below fills it with the localised name for that world.
						currentGO = Instantiate(levelNumber, new Vector3(k * worldDistance, 0.3f, 0.35f), transform.rotation) as GameObject;
						currentGO.transform.Rotate(90, 180, 0);
						currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoef * scaleCoefWorldText, currentGO.transform.localScale.y * scaleCoef * scaleCoefWorldText, currentGO.transform.localScale.z * scaleCoef * scaleCoefWorldText);
						currentGO.transform.parent = transform;
						
						//Отдельная отрисовка локализации и картинок world;
						switch (currentWorld) {
    					case "worldOpen1":
							currentGO.GetComponent<TextMesh>().text      = PlayerPrefs.GetString("strWorld01");
							currentGO.GetComponent<TextMesh>().alignment = TextAlignment.Center;
							
							// currentGO is replaced by the picture here, so the scaling and
							// parenting after the switch apply to the picture, not the title.
							currentGO       = Instantiate(WorldPic1, new Vector3(k * worldDistance, 0.2f, -1.6f), transform.rotation) as GameObject;
     					break;
						
						case "worldOpen2":
							currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strWorld02");
							currentGO.GetComponent<TextMesh>().alignment = TextAlignment.Center;
							
     						currentGO       = Instantiate(WorldPic3, new Vector3(k * worldDistance, 0.2f, -1.85f), transform.rotation) as GameObject;
     					break;
						
						case "worldOpen3":
							currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strWorld03");
							currentGO.GetComponent<TextMesh>().alignment = TextAlignment.Center;
							
     						currentGO       = Instantiate(WorldPic2, new Vector3(k * worldDistance, 0.2f, -2.17f), transform.rotation) as GameObject;
     					break;
						
						case "worldOpen4":
							currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strWorld04");
							currentGO       = Instantiate(WorldPic4, new Vector3(k * worldDistance, 0.2f, -1.69f), transform.rotation) as GameObject;
     					break;
						
						case "worldOpen5":
							currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strWorld05");
							currentGO       = Instantiate(WorldPic5, new Vector3(k * worldDistance, 0.2f, -1.5f), transform.rotation) as GameObject;
     					break;
    					}
						//Отдельная отрисовка локализации и картинок world;
						
						currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoef, currentGO.transform.localScale.y, currentGO.transform.localScale.z * scaleCoef);
						currentGO.transform.parent = transform;
					}
					else{
						//world LOCK IMAGES
						if(currentWorld != "worldOpen4"){
							switch (currentWorld) {
								case "worldOpen1":
									currentGO       = Instantiate(WorldPic1, new Vector3(k * worldDistance, 0.2f, -1.6f), transform.rotation) as GameObject;
								break;
							
								case "worldOpen2":
									currentGO       = Instantiate(WorldPic3, new Vector3(k * worldDistance, 0.2f, -1.85f), transform.rotation) as GameObject;
								break;
							
								case "worldOpen3":
									currentGO       = Instantiate(WorldPic2, new Vector3(k * worldDistance, 0.2f, -2.17f), transform.rotation) as GameObject;
								break;
							
								case "worldOpen4":
									currentGO       = Instantiate(WorldPic4, new Vector3(k * worldDistance, 0.2f, -1.69f), transform.rotation) as GameObject;
								break;
							
								case "worldOpen5":
									currentGO       = Instantiate(WorldPic5, new Vector3(k * worldDistance, 0.2f, -1.5f), transform.rotation) as GameObject;
								break;
							}
							currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoef, currentGO.transform.localScale.y, currentGO.transform.localScale.z * scaleCoef);
							currentGO.transform.parent = transform;
							
							currentGO = Instantiate(WorldPlatformOpen, new Vector3(k * worldDistance, 0.1f, -3.55f - (scaleCoef-1)*1.85f), transform.rotation) as GameObject;
							currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoef, currentGO.transform.localScale.y, currentGO.transform.localScale.z * scaleCoef);
							currentGO.transform.parent = transform;
							
							// The lock's scale is set outright to 1.75 by 1 and then multiplied by
							// 3.5, giving 6.125 by 3.5 on x and z.
							currentGO = Instantiate(WorldLock, new Vector3(k * worldDistance, 0.25f, -2.4f), transform.rotation) as GameObject;
							currentGO.transform.localScale = new Vector3(1.75f, currentGO.transform.localScale.y, 1.0f);
							currentGO.transform.localScale *= 3.5f;
							currentGO.transform.parent = transform;
							
							currentGO = Instantiate(levelNumber, new Vector3(k*worldDistance, 0.3f, 0.35f), transform.rotation) as GameObject;
							currentGO.transform.Rotate(90, 180, 0);
							currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoef * scaleCoefWorldText, currentGO.transform.localScale.y * scaleCoef * scaleCoefWorldText, currentGO.transform.localScale.z * scaleCoef * scaleCoefWorldText);
							currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strLocked");
							currentGO.transform.parent = transform;
							
							// On iPhone a buy button is placed 2.3 units right of the card and
							// named BuyButtonWorld plus the 1-based number. OnButtonTouchDown
							// excludes the names BuyButtonWorld2 and BuyButtonWorld3, so pressing
							// them starts no drag.
							if(Application.platform == RuntimePlatform.IPhonePlayer) {
								GameObject BuyButtonWorldGO = Resources.Load("BuyButton") as GameObject;
								currentGO = Instantiate(BuyButtonWorldGO, new Vector3(k * worldDistance + 2.3f, 0.3f, -1.1f), transform.rotation) as GameObject;
								currentGO.transform.parent = transform;
								currentGO.name = "BuyButtonWorld" + (k+1).ToString();
							}
						}
						else if(PlayerPrefs.GetString("lightVersionOn") == "On"){
							// The light version turns a locked world 4 into a buy-full-version
							// card with an enlarged picture.
							currentGO = Instantiate(levelNumber, new Vector3(k*worldDistance, 0.3f, 0.35f), transform.rotation) as GameObject;
							currentGO.transform.Rotate(90, 180, 0);
							currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoef * scaleCoefWorldText, currentGO.transform.localScale.y * scaleCoef * scaleCoefWorldText, currentGO.transform.localScale.z * scaleCoef * scaleCoefWorldText);
							currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strBuyFullVersion3");
							currentGO.GetComponent<TextMesh>().alignment = TextAlignment.Center;
							currentGO.transform.parent = transform;
							
							currentGO = Instantiate(WorldPic5, new Vector3(k * worldDistance - 0.04f, 0.2f, -2.05f), transform.rotation) as GameObject;
							currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoef, currentGO.transform.localScale.y, currentGO.transform.localScale.z * scaleCoef);
							currentGO.transform.localScale *= 1.32f;
							currentGO.transform.parent = transform;
						}
						else{
							// The full version shows a locked world 4 as coming soon.
							currentGO = Instantiate(levelNumber, new Vector3(k*worldDistance, 0.3f, 0.35f), transform.rotation) as GameObject;
							currentGO.transform.Rotate(90, 180, 0);
							currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoef * scaleCoefWorldText, currentGO.transform.localScale.y * scaleCoef * scaleCoefWorldText, currentGO.transform.localScale.z * scaleCoef * scaleCoefWorldText);
							currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strComingSoon");
							currentGO.transform.parent = transform;
							
							currentGO = Instantiate(WorldPic4, new Vector3(k * worldDistance + 0.08f, 0.2f, -2.55f), transform.rotation) as GameObject;
							currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoef, currentGO.transform.localScale.y, currentGO.transform.localScale.z * scaleCoef);
							currentGO.transform.localScale *= 1.1f;
							currentGO.transform.parent = transform;
						}
					}
					
				} //for(k=0;k<levelCount;k++){
				
				// locarization test begin 
				
				GameObject ChooseWorldTextGO = GameObject.Find("ChooseWorldText");
				// Optional title object found by name; skipped when the scene has none.
				if(ChooseWorldTextGO){
					ChooseWorldTextGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strChooseWorld");
					ChooseWorldTextGO = null;
				}
				
				// locarization test end; 
				
				ViewAllStarsInfo();
				
				//Total stars option
				for(k=0;k<levelCount;k++){
					// Unlocked worlds show earned stars out of 15 in the light version or 135
					// otherwise, which is 5 or 45 levels at 3 stars each. Locked worlds 1 to 3
					// show the star threshold needed, e.g. worldOpenStars2.
					currentWorld  = "worldOpen";
					currentWorld += (k+1).ToString();
					
					if(PlayerPrefs.GetInt(currentWorld) == 1)//World unlock
					{
						// scaleCoef is reused here as the star size, so after this loop it no
						// longer holds the card scale.
						scaleCoef = 0.5f;
						currentGO = Instantiate(menuStar, new Vector3(((k)*worldDistance -1.05f), 0.2f, -4.6f), transform.rotation) as GameObject;						
						currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoef, currentGO.transform.localScale.y, currentGO.transform.localScale.z * scaleCoef);
						currentGO.transform.parent = transform;
						
						scaleCoefWorldText = 0.4f;
						
						currentGO = Instantiate(levelNumberLeftAnchor, new Vector3((k*worldDistance - 0.65f), 0.3f, -4.68f), transform.rotation) as GameObject;
						currentGO.transform.Rotate(90, 180, 0);
						currentGO.transform.parent = transform;
						currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoefWorldText, currentGO.transform.localScale.y * scaleCoefWorldText, currentGO.transform.localScale.z * scaleCoefWorldText);
					
					// The light-version check reads the pref directly because lightVersionOn is
					// not set on this page.
					if(PlayerPrefs.GetString("lightVersionOn") == "On"){
						switch (currentWorld) {
							case "worldOpen1":
								currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars1").ToString() + " " + PlayerPrefs.GetString("strWorldProgress") + " 15";
							break;
						
							case "worldOpen2":
								currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars2").ToString() + " " + PlayerPrefs.GetString("strWorldProgress") + " 15";
							break;
						
							case "worldOpen3":
								currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars3").ToString() + " " + PlayerPrefs.GetString("strWorldProgress") + " 15";
							break;
						
							case "worldOpen4":
								currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars4").ToString() + " " + PlayerPrefs.GetString("strWorldProgress") + " 15";
							break;
						
							case "worldOpen5":
								currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars5").ToString() + " " + PlayerPrefs.GetString("strWorldProgress") + " 15";
							break;
						}
						
					}
					else {
						switch (currentWorld) {
							case "worldOpen1":
								currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars1").ToString() + " " + PlayerPrefs.GetString("strWorldProgress") + " 135";
							break;
						
							case "worldOpen2":
								currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars2").ToString() + " " + PlayerPrefs.GetString("strWorldProgress") + " 135";
							break;
						
							case "worldOpen3":
								currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars3").ToString() + " " + PlayerPrefs.GetString("strWorldProgress") + " 135";
							break;
						
							case "worldOpen4":
								currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars4").ToString() + " " + PlayerPrefs.GetString("strWorldProgress") + " 135";
							break;
						
							case "worldOpen5":
								currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars5").ToString() + " " + PlayerPrefs.GetString("strWorldProgress") + " 135";
							break;
						}
					}
					}
					else
					{
					// A locked world 4 gets no star counter.
					if(currentWorld != "worldOpen4")
					{
						scaleCoef = 0.45f;
						currentGO = Instantiate(menuStar, new Vector3(((k)*worldDistance  + 1.22f), 0.2f, -4.58f), transform.rotation) as GameObject;						
						currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoef, currentGO.transform.localScale.y, currentGO.transform.localScale.z * scaleCoef);
						currentGO.transform.parent = transform;
						
						scaleCoefWorldText = 0.35f;
						
						currentGO = Instantiate(levelNumberRightAnchor, new Vector3((k*worldDistance  + 0.92f), 0.3f, -4.68f), transform.rotation) as GameObject;
						currentGO.transform.Rotate(90, 180, 0);
						currentGO.transform.parent = transform;
						currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoefWorldText, currentGO.transform.localScale.y * scaleCoefWorldText, currentGO.transform.localScale.z * scaleCoefWorldText);
						
						switch (currentWorld) {
							case "worldOpen1":
								currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strWorldClose1") + " " + PlayerPrefs.GetInt("worldOpenStars1").ToString();
							break;
						
							case "worldOpen2":
								currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strWorldClose1") + " " + PlayerPrefs.GetInt("worldOpenStars2").ToString();
							break;
						
							case "worldOpen3":
								currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strWorldClose1") + " " + PlayerPrefs.GetInt("worldOpenStars3").ToString();
							break;
						
							case "worldOpen4":
								currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strWorldClose1") + " " + PlayerPrefs.GetInt("worldOpenStars4").ToString();
							break;
						
							case "worldOpen5":
								currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strWorldClose1") + " " + PlayerPrefs.GetInt("worldOpenStars5").ToString();
							break;
						}
					}//if(currentWorld != "worldOpen4")
					}
				}
				
				//Total stars option
		 
			break;
		 
			// All four level pages share this layout, and only the key prefix differs.
			case "__ChooseLevel1":
			case "__ChooseLevel2":
			case "__ChooseLevel3":
			case "__ChooseLevel4":
				// Page spacing comes from prefs, with 14.5 when it is unset.
				worldDistance = PlayerPrefs.GetFloat("WorldDistanceX");
				
				if(worldDistance == 0)
				{
				  worldDistance = 14.5f;
				}
				
				if(PlayerPrefs.GetString("lightVersionOn") == "On")
				{
				  lightVersionOn = true;
				}
				else
				{
				  lightVersionOn = false;
				}
				
				touchDistanceMax       = 0.4f;
				scrollDragCoef         = 5.0f;
				eps                    = 0.01f;
				dragDelta              = 8;
				scaleCoef			   = 1.25f;
				
				switch (Application.loadedLevelName) {
    				case "__ChooseLevel1":
						levelCount 			= 3;
						currentWorldPrefsLevel  = "__world1-level";
     				break;
					
					case "__ChooseLevel2":
 						levelCount 			= 3;
						currentWorldPrefsLevel  = "__world2-level";
     				break;
					
					case "__ChooseLevel3":
 						levelCount 			= 3;
						currentWorldPrefsLevel  = "__world3-level";
     				break;
					
					case "__ChooseLevel4":
 						levelCount 			= 3;
						currentWorldPrefsLevel  = "__world4-level";
     				break;
    			}
				
				// The light version shows a single page with one row.
				if(lightVersionOn)
  				{
				  	levelCount = 1;
				}
				
				touchDistance          = new Vector3(0, 0, 0);
				
				starMoveDelta          = 0.5f;
				starMoveStep           = 0.005f;
				starMoveDirection      = false;
				
				if(buttonLeftGO){
					buttonLeftGO.renderer.enabled = false;
				}
				
				if(buttonRigthGO){
					buttonRigthGO.renderer.enabled = false;
				}

					
				deltaNavi         = 0.8f;
				// With 3 pages, centerPos 1 places the dots at -0.8, 0 and 0.8.
				centerPos         = 1.0f;
				
				moonScaleCoef             = 0.7f;
				bgChooseMenuMoonGO        = Instantiate(bgChooseMenuMoon, new Vector3(7.3f, -0.1f, 0.4f), transform.rotation) as GameObject;
				moonLocalScale            = bgChooseMenuMoonGO.transform.localScale;
				moonMovePosStart          = bgChooseMenuMoonGO.transform.position.x;
				moonMovePosFinish         = 2.3f;
				bgChooseMenuMoonGO.transform.localScale = moonLocalScale * moonScaleCoef;
				
				// Gradient x and width grow with the page count. With the fallbacks and 3 pages, x
				// = 10 * 1.5 * 3 / 3 = 15 and width = 15 * 3 + 3 * 2 = 51. BackgroundStarsMove
				// keeps this x offset from the scroll position.
				levelGradientGO = Instantiate(levelGradient, new Vector3((sizeZ*deviceRatio * levelCount)/3, -0.02f, -2.168436f), transform.rotation) as GameObject;
				
				levelGradientGO.transform.localScale = new Vector3( (sizeZ * deviceRatio) * levelCount + levelCount*2, 1, sizeZ);
				
				
				
				bgChooseMenuStarsGO = Instantiate(bgChooseMenuStars, new Vector3(transform.position.x, -0.14f, transform.position.z - 0.5f), transform.rotation) as GameObject;
				bgChooseMenuStarsGO.transform.localScale = new Vector3((sizeZ*deviceRatio+1), bgChooseMenuStarsGO.transform.localScale.y, sizeZ+1);
				
				// Skipped in the light version, where levelCount is 1 and the scroll fractions in
				// BackgroundStarsMove divide by (levelCount - 1) * -worldDistance, which is then
				// 0. Update skips it there too.
				if(lightVersionOn == false){
					BackgroundStarsMove();
				}
				
				// The light version gets no dots; activeNavigationGO stays unset there, and every
				// SetNavigationLightPosition call sits behind a !lightVersionOn check.
				if(lightVersionOn == false)
				{
					
					//Navigation begin:
					for(k=0;k<levelCount;k++){
						currentGO = Instantiate(NavigationDark, new Vector3((k-centerPos) * deltaNavi, 0.0f, - 6.55f), transform.rotation) as GameObject;
					}
					
					activeNavigationGO = Instantiate(NavigationLight, new Vector3(0 - centerPos * deltaNavi, 0.1f, -6.55f), transform.rotation) as GameObject;
					
					//Navigation end;
				}
				
				//Дистанция между уровнями и дистанция между рядами - РОСТ вверх.
				float RocketDistanceX = PlayerPrefs.GetFloat("RocketDistanceX");
				// Tile grid spacing: 2.7 between columns (from the pref or the fallback) and 2
				// between rows; the star distances place three star slots around each completed
				// tile.
				float RocketDistanceZ = 2.0f;
				float RocketStarDistanceY = 0.8f;
				float RocketStarDistanceY_2lv = 1.0f;
				float RocketStarDistanceY_3lv = 0.7f;
				float RocketStarDistanceZ = 0.5f;
				float RocketSubLevelCount = 3;
				
				if(RocketDistanceX == 0)
				  RocketDistanceX = 2.7f;
				
				// The light version has one row, placed at z 2.8 instead of 2.
				if(lightVersionOn){
					RocketSubLevelCount = 1;
					RocketDistanceZ = 2.8f;
				}
				
				// k is the page, l the row and i the column, and the level number is k*15 + l*5 +
				// i + 1. Page 2 (k=1), row 3 (l=2), column 4 (i=3) is level 29, read from the key
				// __worldN-level29.
				for(k=0; k<levelCount; k++){
					
					for(float l = 0; l < RocketSubLevelCount; l++){
						for(float i = 0; i < 5; i++){
    						// A stored value of 0 or 1 draws a closed tile. A value of 2 or more
    						// means completed with value - 2 stars, so 4 gives two lit stars and
    						// one dark star.
    						if(PlayerPrefs.GetInt(currentWorldPrefsLevel + (k*15 + l*5 + i + 1)) == 0){
							// Column x runs -5.4, -2.7, 0, 2.7 and 5.4 around the page's x. Row z
							// is +2, 0 and -2 from this object's z for l = 0, 1 and 2.
							currentGO = Instantiate(levelClose, new Vector3((i - 2)*RocketDistanceX + k * worldDistance, 0.1f, (1 - l)*RocketDistanceZ + transform.position.z), transform.rotation) as GameObject;
							}
							else if(PlayerPrefs.GetInt(currentWorldPrefsLevel + (k*15 + l*5 + i + 1)) == 1){
							currentGO = Instantiate(levelClose, new Vector3((i - 2)*RocketDistanceX + k * worldDistance, 0.1f, (1 - l)*RocketDistanceZ + transform.position.z), transform.rotation) as GameObject;
							}
							else{
								
								// The number label sits slightly off the tile centre and is scaled
								// to 0.9.
								currentGO = Instantiate(levelNumber, new Vector3((i - 1.99f)*RocketDistanceX + k * worldDistance + 0.27f, 0.5f, (0.92f - l)*RocketDistanceZ + transform.position.z), transform.rotation) as GameObject;
								currentGO.transform.Rotate(90, 180, 0);
								
								currentGO.GetComponent<TextMesh>().text = (k*15 + l*5 + i + 1).ToString();
								currentGO.transform.parent = transform;
								currentGO.transform.localScale = currentGO.transform.localScale * 0.9f;
						
								int starCountNow = PlayerPrefs.GetInt(currentWorldPrefsLevel + (k*15 + l*5 + i + 1)) - 2;
								
								//Левая звезда:
								if(starCountNow > 0){
									levelStarType = levelStar;
								}
								else {
									levelStarType = levelNoStar;
								}
								currentGO = Instantiate(levelStarType, new Vector3((i - 2)*RocketDistanceX + k * worldDistance - RocketStarDistanceY, 0.2f, (1 - l)*RocketDistanceZ + transform.position.z + RocketStarDistanceZ), transform.rotation) as GameObject;
								currentGO.transform.parent = transform;
								
								//Центральная звезда:
								if(starCountNow > 1){
									levelStarType = levelStar;
								}
								else {
									levelStarType = levelNoStar;
								}
								currentGO = Instantiate(levelStarType, new Vector3((i - 2)*RocketDistanceX + k * worldDistance - RocketStarDistanceY_2lv, 0.2f, (1 - l)*RocketDistanceZ + transform.position.z), transform.rotation) as GameObject;
								currentGO.transform.parent = transform;
								
								//Правая звезда:
								if(starCountNow > 2){
									levelStarType = levelStar;
								}
								else {
									levelStarType = levelNoStar;
								}
								currentGO = Instantiate(levelStarType, new Vector3((i - 2)*RocketDistanceX + k * worldDistance - RocketStarDistanceY_3lv, 0.2f, (1 - l)*RocketDistanceZ + transform.position.z - RocketStarDistanceZ), transform.rotation) as GameObject;
								currentGO.transform.parent = transform;
								
								//Покрытие звезд уровня:
								currentGO = Instantiate(levelComplete, new Vector3((i - 2)*RocketDistanceX + k * worldDistance, 0.1f, (1 - l)*RocketDistanceZ + transform.position.z), transform.rotation) as GameObject;
							}
							
						// The last object spawned for the tile (closed tile or completion cover)
						// gets the key as its name, making its collider name the scene name that
						// OnButtonTouchUp loads. The whole-number float sum prints without
						// decimals, e.g. __world1-level7.
						currentGO.name = currentWorldPrefsLevel + (k*15 + l*5 + i + 1);
						currentGO.transform.parent = transform;
						}//i
					}//l
				}//k
				
				// Reuses the variable declared in the world-page branch. The light version joins
				// two strings and moves the title 0.25 along z.
				ChooseWorldTextGO = GameObject.Find("ChooseWorldText");
				if(ChooseWorldTextGO){
					if(lightVersionOn){
						ChooseWorldTextGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strChooseLevel1") + " " + PlayerPrefs.GetString("strChooseLevel2");
						
						ChooseWorldTextGO.transform.position += new Vector3(0, 0, 0.25f);//medium option
					}
					else {
						ChooseWorldTextGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strChooseLevel");
					}
					ChooseWorldTextGO.GetComponent<TextMesh>().alignment = TextAlignment.Center;
					ChooseWorldTextGO = null;
				}
				
				
				//OFF ViewAllStarsInfo ON Title.
				if(lightVersionOn == false){
					// ViewAllStarsInfo reads scaleCoef while it still holds 1.25, then changes it
					// to 0.7.
					ViewAllStarsInfo();
				}
				
				break;
		 
		}
	}
	

	/// <summary>
	/// Each frame handles press and release, then either eases the page (worldDrag) or follows the
	/// pointer (mouseDrag). A press sets mouseDrag and clears worldDrag, and a release does the
	/// reverse, so the two do not run together.
	/// </summary>
	void Update (){
	    
		if(multiTouchOn)
		{
		    MultiTouchCommands();
		}
		else
		{
		    MouseOneTouchCommands();
		}
		
			
		if(worldDrag && !lightVersionOn){
			// Past the first page, ease back to 0; with scrollDragCoef 5, x = 1 moves to 0.8 on
			// this frame.
			if(transform.position.x > 0)
			{
				dragDistance = transform.position.x;
				if(dragDistance > eps)
				{
					transform.position = new Vector3(transform.position.x - dragDistance/scrollDragCoef, transform.position.y, transform.position.z);
				}
				else
				{
					transform.position = new Vector3(0, transform.position.y, transform.position.z);
					worldDrag = false;
				}
			}
			else
			{ 
				// Past the last page, e.g. below -21 on the world page, ease back up to that
				// bound.
				if(transform.position.x < (levelCount-1) * -worldDistance)
				{
		 			dragDistance = (levelCount-1) * -worldDistance - transform.position.x;
					
					if(dragDistance > eps)
					{
						transform.position = new Vector3(transform.position.x + dragDistance/scrollDragCoef, transform.position.y, transform.position.z);
					}
					else
					{
						transform.position = new Vector3((levelCount-1) * -worldDistance, transform.position.y, transform.position.z);
						worldDrag = false;
					}
				}
				else
				{
					// Inside the range, ease toward the snap target chosen at the last release.
					dragDistance = -transform.position.x + dragFinalPoint;
					
					if(Mathf.Abs(dragFinalPoint - transform.position.x) > eps)
					{
						transform.position = new Vector3(transform.position.x + dragDistance/scrollDragCoef, transform.position.y, transform.position.z);
					}
					else
					{
						transform.position = new Vector3(dragFinalPoint, transform.position.y, transform.position.z);
						worldDrag = false;
					}
				}
			}
			
			// The dot and the backdrop follow every easing step.
			SetNavigationLightPosition();
			BackgroundStarsMove();

		}//if(worldDrag){
		
		if(mouseDrag && !lightVersionOn){

		    // The finger recorded at press time gives the ray; if that finger is no longer listed,
		    // the previous ray is reused.
		    if(multiTouchOn)
		    {
				foreach (Touch touch in Input.touches) {
					// Construye un rayo desde la camara en la coord. de la posición.
					if(touch.fingerId == touchFingerID)
					{
          				ray = Camera.main.ScreenPointToRay(touch.position);
					}
				}
		    
		    }
		    else
		    {
		        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		    }
					
			// With distance 0 this is the ray origin under the pointer.
			NewCoord = ray.GetPoint(distance);
			
			// Sums path length, so back-and-forth movement also counts toward turning a press into
			// a drag.
			touchDistanceFloat += Vector3.Distance(OldCoord, NewCoord);
			
			// Below 0.4 units of travel the page stays still, so a tap does not nudge it.
			if(touchDistanceFloat > touchDistanceMax){
			
				// The proposed x may go up to one page of overscroll at each end; with 3 pages of
				// 14.5 that is between -43.5 and 14.5.
				if (transform.position.x + (NewCoord.x - OldCoord.x) <= worldDistance && transform.position.x + (NewCoord.x - OldCoord.x) >= levelCount * -worldDistance)	
				{
 					// Half-speed movement applies everywhere on the world page. On level pages it
 					// applies only when the move would leave [-(levelCount-1)*worldDistance, 0],
 					// which gives resistance past the ends.
 					if(Application.loadedLevelName == "__ChooseWorld" || transform.position.x + (NewCoord.x - OldCoord.x) > 0 || transform.position.x + (NewCoord.x - OldCoord.x) <= (levelCount - 1) * -worldDistance)
			        {
						//Cкорость перетаскивания по горизонтали уменьшена в 2 раза, относителньо перетаскивания по вертикали;
						transform.position = new Vector3(transform.position.x + (NewCoord.x - OldCoord.x)/2, transform.position.y, transform.position.z);
					}
					else
					{
						//Обычная скорость перетаскивания в игровом пространстве;
						transform.position = new Vector3(transform.position.x + (NewCoord.x - OldCoord.x), transform.position.y, transform.position.z);
					}
				}
				else if(transform.position.x + (NewCoord.x - OldCoord.x) > worldDistance){
					// Clamps to the overscroll bounds when a step would pass them.
					transform.position = new Vector3(worldDistance, transform.position.y, transform.position.z);
				}
				else if(transform.position.x + (NewCoord.x - OldCoord.x) < levelCount * -worldDistance){
					transform.position = new Vector3(levelCount * -worldDistance, transform.position.y, transform.position.z);
				}
			}
			
			SetNavigationLightPosition();

			
			// An unchanged x keeps the previous direction.
			if (NewCoord.x > OldCoord.x) 
			{
			    mouseDragDirection = 1;
			} 
			else if(NewCoord.x < OldCoord.x) 
			{
			    mouseDragDirection = -1;
			}
			
			BackgroundStarsMove();
			
			// Must come last, so the next frame measures only new movement.
			OldCoord = NewCoord;

		}
	}
	
	/// <summary>
	/// With 3 pages of 14.5, the left button shows at x ≤ -17.4 (1.2 pages) and the right button at
	/// x ≥ -11.6, that is (levelCount - 2.2) * -worldDistance.
	/// </summary>
	void LeftRigthButtonsEnable(){ //В данный момент не реализованны кнопки навигации между Мирами на выборе уровня.
	
		if(buttonLeftGO){
			if(transform.position.x <= 1.2f * -worldDistance){
				buttonLeftGO.renderer.enabled = true;
			}
			else{
				buttonLeftGO.renderer.enabled = false;
			}
		}
		
		if(buttonRigthGO){
			if(transform.position.x >= (levelCount-2.2f) * -worldDistance){
				buttonRigthGO.renderer.enabled = true;
			}
			else{
				buttonRigthGO.renderer.enabled = false;
			}
		}	
	} //void LeftRigthButtonsEnable(){
	
	/// <summary>
	/// Nearest page = round(x / -worldDistance), clamped to 0..levelCount-1. For example x = -10.6
	/// with 7 gives 1.51, which rounds to 2, so the lit dot moves to (2 - 1.5) * 0.8 = 0.4; only
	/// the dot's x changes.
	/// </summary>
	void SetNavigationLightPosition(){
		curNaviPos = Mathf.RoundToInt(transform.position.x / -worldDistance);
		if(curNaviPos < 0){
			curNaviPos = 0;
		}
		else if(curNaviPos > levelCount-1){
			curNaviPos = levelCount-1;
		}
		activeNavigationGO.transform.position = new Vector3((curNaviPos - centerPos) * deltaNavi, activeNavigationGO.transform.position.y, activeNavigationGO.transform.position.z);
	}
	

	/// <summary>
	/// Spawns the star total and a small star near the right edge, with the text at x =
	/// sizeZ*deviceRatio/2 - 1.3, which is 6.2 with the fallbacks. Neither is parented, so both
	/// stay fixed while the page scrolls. The text size depends on scaleCoef at call time.
	/// </summary>
	void ViewAllStarsInfo(){
		
		//Total stars option
		scaleCoefWorldText = 0.5f;
						
		currentGO = Instantiate(levelNumberRightAnchor, new Vector3(((sizeZ*deviceRatio)/2 - 1.3f), 0.3f, 2.15f), transform.rotation) as GameObject;
		currentGO.transform.Rotate(90, 180, 0);
		currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoef * scaleCoefWorldText, currentGO.transform.localScale.y * scaleCoef * scaleCoefWorldText, currentGO.transform.localScale.z * scaleCoef * scaleCoefWorldText);
		
		// The world page shows the overall total, and each level page shows that world's stars out
		// of 15 or 135.
		if(Application.loadedLevelName == "__ChooseWorld"){
			currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("allStars").ToString();
		}
		else if(Application.loadedLevelName == "__ChooseLevel1"){
			if(lightVersionOn){
				currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars1").ToString() + "/15";
			}
			else{
				currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars1").ToString() + "/135";
			}
		}
		
		else if(Application.loadedLevelName == "__ChooseLevel2"){
			if(lightVersionOn){
				currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars2").ToString() + "/15";
			}
			else{
				currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars2").ToString() + "/135";
			}
		}
		
		else if(Application.loadedLevelName == "__ChooseLevel3"){
			if(lightVersionOn){
				currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars3").ToString() + "/15";
			}
			else{
				currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars3").ToString() + "/135";
			}
		}
		
		else if(Application.loadedLevelName == "__ChooseLevel4"){
			if(lightVersionOn){
				currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars4").ToString() + "/15";
			}
			else{
				currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars4").ToString() + "/135";
			}
		}
		
		else if(Application.loadedLevelName == "__ChooseLevel5"){
			if(lightVersionOn){
				currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars5").ToString() + "/15";
			}
			else{
				currentGO.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("worldStars5").ToString() + "/135";
			}
		}
		
		//New small star;
		scaleCoef = 0.70f;
		// Leaves scaleCoef at 0.7 for any later reader.
		currentGO = Instantiate(menuStar, new Vector3(((sizeZ*deviceRatio)/2 - 0.9f), 0.3f, 2.3f), transform.rotation) as GameObject;
		currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x * scaleCoef, currentGO.transform.localScale.y, currentGO.transform.localScale.z * scaleCoef);
					
	}
	
	/// <summary>
	/// Maps the scroll position to parallax only inside [-(levelCount-1)*worldDistance, 0], and
	/// overscroll leaves everything in place. The fraction t = x / (-(levelCount-1)*worldDistance)
	/// goes from 0 at the first page to 1 at the last.
	/// </summary>
	void BackgroundStarsMove(){
		if(transform.position.x <= 0 && transform.position.x >= (levelCount - 1) * -worldDistance)
		{
			// Stars move at 1/28 of the page speed, centred on the middle page: on the world page
			// x = 0 gives (0 + 10.5) / 28 = 0.375, and x = -21 gives -0.375.
			bgChooseMenuStarsGO.transform.position = new Vector3((transform.position.x + worldDistance*(levelCount-1)/2)/28, bgChooseMenuStarsGO.transform.position.y, bgChooseMenuStarsGO.transform.position.z);
		
			// The moon grows from 0.7 to 1 times its prefab scale, so t = 0.5 gives 0.85.
			moonScaleCoefCur = moonScaleCoef + (1-moonScaleCoef) * transform.position.x/((levelCount-1) * -worldDistance);
			bgChooseMenuMoonGO.transform.localScale = moonLocalScale * moonScaleCoefCur;
			
			// The moon slides from its start x (7.3) toward 2.3, so t = 0.5 gives 7.3 - 2.5 = 4.8.
			moonMovePos = (moonMovePosFinish-moonMovePosStart) * transform.position.x/((levelCount-1) * -worldDistance);
			bgChooseMenuMoonGO.transform.position = new Vector3(moonMovePosStart + moonMovePos, bgChooseMenuMoonGO.transform.position.y, bgChooseMenuMoonGO.transform.position.z);
			
			//30 градусов поворот за 3 перетаскивания (150/3);
			float rotationMoon = 180 - (30)*(1-transform.position.x/((levelCount-1) * -worldDistance));
			
			// Yaw goes from 150 at the first page to 180 at the last.
			bgChooseMenuMoonGO.transform.eulerAngles = new Vector3(bgChooseMenuMoonGO.transform.eulerAngles.x, rotationMoon, bgChooseMenuMoonGO.transform.eulerAngles.z);
			
			// The gradient exists only on level pages; it follows the page at the x offset set in
			// Start.
			if(Application.loadedLevelName != "__ChooseWorld"){
				levelGradientGO.transform.position = new Vector3(transform.position.x + (sizeZ * deviceRatio * levelCount)/3, levelGradientGO.transform.position.y, levelGradientGO.transform.position.z);
			}
		}
	}
	
	
	// Loading world view and remove objects;
	
	void DestroyObjectsOnLoadScene(){
		
		// Prepares the screen for a scene load. From a level page, for any level except
		// __world1-level1, it shows a plain loading plane and destroys every GameObject apart from
		// the camera, the light, bgPlane and the tagged loading or music objects. It then collects
		// garbage and unloads unused assets. From the world page, or for __world1-level1, it adds
		// the large loading view and animation from Resources instead.
		float PosX = 0.0f;
		float PosY = 5.0f;
		float PosZ = -2.1684360f;
		//Loading view 	
	    if(Application.loadedLevelName != "__ChooseWorld" && CompNameUp != "__world1-level1")
		{
				// The plane is sized to the device width and depth, 15 by 10 with the fallbacks.
				currentGO = Instantiate(LoadingNewBg, new Vector3(PosX, PosY, PosZ), transform.rotation) as GameObject;
				currentGO.transform.localScale = new Vector3(sizeZ*deviceRatio, currentGO.transform.localScale.y, sizeZ);
				
				//LOADING BG
				Object[] ObjectList = FindObjectsOfType(typeof (GameObject));
					  
				// This object and its children are among those destroyed. Destroy takes effect at
				// the end of the frame, so the caller still reaches its LoadLevelAsync call.
				foreach ( Object Obj in ObjectList )
				{
					GameObject Obj_GameObject = (GameObject) Obj;
					
					if(Obj_GameObject.name != "bgPlane" && Obj_GameObject.name != "__Directional light" && Obj_GameObject.name != "__Main Camera" && Obj_GameObject.tag != "loadingAnimation" && Obj_GameObject.tag != "loadingViewGO" && Obj_GameObject.tag != "GameMusicTag")
					{
						Destroy(Obj_GameObject);
					}
				}
				// Collects, waits for finalizers and collects again, then releases assets that the
				// remaining objects no longer reference.
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				
				//searching for unused abstract Assets
				System.GC.Collect();
			
				//cleaning memory
				Resources.UnloadUnusedAssets();
		}
		else{
				//BIG LOADING BG
				GameObject LoadingWorldViewGO      = Resources.Load("LoadingWorldView") as GameObject;
				// World-page loads and the first level keep the current objects, and these
				// overlays are added at y 4 and 4.5.
				currentGO = Instantiate(LoadingWorldViewGO, new Vector3(0.0f, 4f, -2.1684360f), transform.rotation) as GameObject;		
										
				//LOADING VIEW
				GameObject LoadingWorldAnimationGO = Resources.Load("LoadingWorldAnimation") as GameObject;
				// The animation sits near the right edge, at x = 7.5 - 1.4 = 6.1 with the
				// fallbacks.
				currentGO = Instantiate(LoadingWorldAnimationGO, new Vector3((sizeZ*deviceRatio)/2 -1.4f, 4.5f, -6.1f), transform.rotation) as GameObject;
		}
	 //Loading view
	 
	}// void DestroyObjectsOnLoadScene(){
	
	/// <summary>
	/// Tracks one finger at a time: a new touch is taken only while CompName is empty, and only
	/// that finger ending or being cancelled triggers a release.
	/// </summary>
	void MultiTouchCommands() // Version 1
	{
		
	    if(Input.touchCount > 0)
		{
		    foreach (Touch touch in Input.touches) 
		    {
				// If the press hits nothing or an excluded button, CompName stays empty and the
				// next Began touch can take over.
				if(CompName == string.Empty && touch.phase == TouchPhase.Began)
				{
          			// Construye un rayo desde la camara en la coord. de la posición.
          			ray = Camera.main.ScreenPointToRay(touch.position);
					
					//Запомнили id точки при первом касании;
					touchFingerID = touch.fingerId;
					
					// Comprueba si el rayo a colisionado con algún collider.
					OnButtonTouchDown();
				}
				else if(touchFingerID == touch.fingerId)
				{
				    // A cancelled touch is handled like a release, so a drag still snaps to a
				    // page.
				    if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				    {
                        if(CompName != string.Empty)
                        {
                          OnButtonTouchUp();
                        }
				    }
				
				}
		    }
		}

	
	
	}// void MultiTouchCommands() // Version 1

	/// <summary>
	/// A release counts only if the press started a drag; presses that hit nothing or an excluded
	/// name leave mouseDrag false and get no release.
	/// </summary>
	void MouseOneTouchCommands() // Version 2
	{
		if (Input.GetMouseButtonDown(0)) {
	
          // Construye un rayo desde la camara en la coord. de la posición.
          ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		  OnButtonTouchDown();
    	}
		else if (Input.GetMouseButtonUp(0) && mouseDrag) {
			
			OnButtonTouchUp();
			
    	}	   
	}// MouseOneTouchCommands // Version 2
	
	/// <summary>
	/// Raycasts up to 100 units along the current ray. A hit on any collider outside the exclusion
	/// list starts a press: the path length is reset, the starting point stored and any easing
	/// paused. Excluded names, buttons and loading overlays, are neither dragged nor selected here,
	/// and a miss leaves all state unchanged.
	/// </summary>
	void OnButtonTouchDown()
    {
        if (Physics.Raycast(ray, out hit, 100.0f)){
			 CompName = hit.collider.name;
			
			if(CompName != "BackWorldButton" && CompName != "BackLevelButton" && CompName != "LoadingWorldView(Clone)" && CompName != "LoadingWorldAnimation(Clone)" && CompName != "BuyButtonWorld2" && CompName != "BuyButtonWorld3" && CompName != "WorldButtonBuyNo" && CompName != "WorldButtonBuyYep2" && CompName != "WorldButtonBuyYep3" && CompName != "SettingsQuestion" && CompName!="LoadingWorldView")
			{
				touchDistanceFloat = 0;
				OldCoord           = ray.GetPoint(distance);
				
				// Recording whether easing was running lets a tap resume it; a drag replaces it
				// with a new target.
				if(worldDrag)
				{
					worldDragPause = true;
				}
				else
				{
					worldDragPause = false;
				}
				
				mouseDrag          = true;
				worldDrag          = false;
			}
			else
			{
			    CompName = string.Empty;
			}
		}
    }
	
	/// <summary>
	/// Ends a press. With less than touchDistanceMax of travel it is a tap, which acts only if the
	/// release hits the same collider as the press and no load is running. Otherwise it is a drag:
	/// a snap target is chosen and Update eases there. CompName is cleared in both cases.
	/// </summary>
	void OnButtonTouchUp(){
           
	    mouseDrag = false;
	    
	    if(touchDistanceFloat < touchDistanceMax)
        {
        
            // Rebuilds the ray at the release position, so the tap must end on the collider it
            // began on.
            if(multiTouchOn)
            {
                foreach (Touch touch in Input.touches) {
                    // Construye un rayo desde la camara en la coord. de la posición.
                    if(touch.fingerId == touchFingerID)
                    {
                        ray = Camera.main.ScreenPointToRay(touch.position);
                    }
                }
            
            }
            else
            {
                ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            }
        
           // Comprueba si el rayo a colisionado con algún collider.
            if (Physics.Raycast(ray, out hitUp, 100.0f)){
                CompNameUp = hitUp.collider.name;
                
                // The same collider on press and release, e.g. WorldBG2 both times, with no load
                // underway.
                if(CompName == CompNameUp && !loadOn)
                {
					switch(Application.loadedLevelName)
					{
					    case "__ChooseWorld":
							// A world loads only if its stored unlock flag is 1, and loadOn is set
							// first so later taps are ignored. The CompNameUp passed along here is
							// a card name, so DestroyObjectsOnLoadScene takes its large-overlay
							// branch.
							if(CompName == "WorldBG1" && PlayerPrefs.GetInt("worldOpen1") == 1 ){
								loadOn = true;
								DestroyObjectsOnLoadScene();
								Application.LoadLevelAsync("__ChooseLevel1");
							}
							else if(CompName == "WorldBG2" && PlayerPrefs.GetInt("worldOpen2") == 1){
								loadOn = true;
								DestroyObjectsOnLoadScene();
								Application.LoadLevelAsync("__ChooseLevel2");
							}
							else if(CompName == "WorldBG3" && PlayerPrefs.GetInt("worldOpen3") == 1){
								loadOn = true;
								DestroyObjectsOnLoadScene();
								Application.LoadLevelAsync("__ChooseLevel3");
							
							}
							else if(CompName == "WorldBG4" && PlayerPrefs.GetInt("worldOpen4") == 1){
								
								loadOn = true;
								DestroyObjectsOnLoadScene();
								Application.LoadLevelAsync("__ChooseLevel4");
							
							}
							else if(CompName == "WorldBG5" && PlayerPrefs.GetInt("worldOpen5") == 1){
								
							}
							else if(CompName == "WorldBuyFullVersion"){
								
							}
						break;
					
						case "__ChooseLevel1":
						case "__ChooseLevel2":
						case "__ChooseLevel3":
						case "__ChooseLevel4":
							
						//Если один из уровней мира;
						if(hitUp.collider.CompareTag("loadLevelOn"))
						{
						  // Only tiles tagged loadLevelOn load. The collider name is both the
						  // progress key and the scene name, e.g. __world1-level7.
						  loadOn = true;
						  DestroyObjectsOnLoadScene();
						  
						  // The first level goes through __MainIntro instead of its own scene, and
						  // DestroyObjectsOnLoadScene has already added the large loading view for
						  // this name.
						  if(CompNameUp == "__world1-level1")
						  {
						    
						    //Set LEVEL 1 SETTINGS - ROCKET QUESTION, GAME MUSIC, ETC BEGIN:
  						  		
								RocketMove.loadResoursesOk_y = false;
								// Static flags on RocketMove and GameMusicPlay are reset before
								// the load; the other levels also reset rocketTextureNum to 0.
								RocketMove.loadResoursesOk_o = false;
								RocketMove.loadResoursesOk_r = false;
								
								GameMusicPlay.NewLevelLoad = true;
								
						  		Application.LoadLevelAsync("__MainIntro");
						  }
						  else
						  {
							  		RocketMove.rocketTextureNum = 0;
									RocketMove.loadResoursesOk_y = false;
									RocketMove.loadResoursesOk_o = false;
									RocketMove.loadResoursesOk_r = false;
									
									GameMusicPlay.NewLevelLoad = true;
									
									// The scene name comes straight from the collider name.
									Application.LoadLevelAsync(CompNameUp);
						  }
						}
						break;
					}
                }
				
				// A tap whose release hits a collider resumes easing that the press paused; a
				// release over empty space leaves it stopped.
				if(worldDragPause)
				{
					worldDrag = true;
				}
                
            } //if (Physics.Raycast(ray, out hit, 100.0f)){
    		else
    		{
    		    // A release over empty space records no name.
    		    CompNameUp = string.Empty;
    		}
        }
        else
        {
		
			// Drag release. Outside the range only dragDistance is set, and Update eases back to
			// the nearest bound without using dragFinalPoint.
			if(transform.position.x > 0)
			{
				dragDistance = transform.position.x;
			}
			else
			{ 
				if(transform.position.x < (levelCount-1) * -worldDistance)
				{
		 			dragDistance = (levelCount-1) * -worldDistance - transform.position.x;
				}
				else
				{
					// C# % keeps the sign of x, so x % worldDistance lies in (-worldDistance, 0].
					// When moving left, passing a page by more than worldDistance/(2*dragDelta)
					// snaps to the next one. With 7 and 7 the threshold is -0.5, so x = -7.3 gives
					// -0.3 and returns to -7. By contrast, x = -9 gives -2, a distance of 5 and a
					// target of -14.
					if(mouseDragDirection < 0)
					{
						if(transform.position.x % worldDistance > -worldDistance/(2*dragDelta)){
							dragDistance = transform.position.x % worldDistance;
						}
						else{
							dragDistance = worldDistance + transform.position.x % worldDistance;
						}
					}
    				else
    		    	{
					 // Moving right mirrors this with a threshold of -7 + 0.5 = -6.5. So x = -9
					 // gives -2 and snaps to -7, while x = -13.8 gives -6.8, a distance of 0.2 and
					 // a target of -14.
					 if(transform.position.x % worldDistance > -worldDistance - -worldDistance/(2*dragDelta)){
     							dragDistance = transform.position.x % worldDistance;
     						}
					 else{
							dragDistance = worldDistance + transform.position.x % worldDistance;
     						}						
    		    	}

					// The target, x - dragDistance, is a multiple of -worldDistance.
					dragFinalPoint = transform.position.x - dragDistance;
				}
			}
			// Easing starts for every drag release.
			worldDrag = true;
        }
		// Cleared so that MultiTouchCommands accepts the next finger.
		CompName = string.Empty;
    }
}
