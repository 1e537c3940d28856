/*
 * Builds the interface of each scene this component is in and turns presses on named colliders
 * into game actions, keeping settings, unlocks, stars and scores in PlayerPrefs. Start reads the
 * stored screen sizes and fits scene objects to them; in level scenes it also spawns the border
 * blocks, HUD stars, clock and tutorial prefabs. Update then runs the credits scroller, the level
 * clock, the win animation and a short camera shake before it routes input. A press goes through
 * OnButtonTouchDown, which stores the hit collider's name in CompName and spawns pressed visuals.
 * The release goes through OnButtonTouchUp, which acts only if it lands on a collider of the same
 * name. Windows are grouped by tag ("gameMenu", "settingsMenu", "settingsQuestionTag") so a sweep
 * over all objects can remove them, and gameMenuGO is a scratch reference that most builders
 * overwrite.
 */
using UnityEngine;

public class ButtonsTouch : MonoBehaviour {
	public string				memoryTest;
	public float				memoryCount;
	//--------------------------------------------------------------
	public static bool 	pause;
	/// <summary>
	/// Static flag set by WinViewOn and LoseViewOn and cleared only by Start; while it is true,
	/// OnButtonTouchDown refuses the in-level help button.
	/// </summary>
	public static bool 	levelEndView;
	public static bool 	animationOn;
	/// <summary>
	/// Static flag set when InfoViewInit has finished building the credits and cleared by
	/// SettingsViewDestroy.
	/// </summary>
	public static bool	infoOn;
	//--------------------------------------------------------------
	public Ray			ray;
	/// <summary>
	/// Collider name captured on press; empty means no press is pending. OnButtonTouchDown clears
	/// it for unrecognised names and OnButtonTouchUp clears it at its end. The multi-touch path
	/// starts a new press only while it is empty.
	/// </summary>
	public string 		CompName;
	/// <summary>
	/// Collider name under the release point; a button action runs only when it equals CompName.
	/// </summary>
	public string		CompNameUp;
	public string		level;
	/// <summary>
	/// Scene name built by WinViewOn and NextLevelLoad as "__world" + world + "-level" + (level +
	/// 1), e.g. "__world2-level10" after "__world2-level9".
	/// </summary>
	public string		nextLevel;
	public Vector3		test;
	//--------------------------------------------------------------
	private Vector3 posCorrect;
	/// <summary>
	/// Prefab scale of the new-record label, kept so the shrink animation in Update can snap back
	/// to it exactly.
	/// </summary>
	private Vector3 newRecordStartLS;
	//--------------------------------------------------------------
	public bool cameraReturn;
	/// <summary>
	/// Switches PauseViewInit to its failed-level variant; LoseViewOn sets it and nothing after
	/// Start clears it.
	/// </summary>
	public bool loseViewOn;
	public bool settingsViewOn;
	/// <summary>
	/// Set when a scene load starts. It stops the level clock in Update and blocks every release
	/// action in OnButtonTouchUp, so a second load cannot be started from the same screen.
	/// </summary>
	public bool loadOn;
	public bool loadLevelOn;
	/// <summary>
	/// Latched once the level-name label has been destroyed, 4.5 seconds into the level.
	/// </summary>
	public bool levelStrDestr;
	public float loadLevelTime;
	//--------------------------------------------------------------
	public GameObject	buttonTouchCylinder;
	public GameObject	buttonTouchCylinderBig;
	public GameObject	buttonTouchCube;
	public GameObject	buttonTouchImage;
	public GameObject	buttonTouchImageBig;
	public GameObject	buttonTouchImageCube;
	/// <summary>
	/// Pressed-state visuals spawned by OnButtonTouchDown for the current press and destroyed by
	/// OnButtonTouchUp on release.
	/// </summary>
	private GameObject 	currentTouchButton;
	private GameObject 	currentTouchButtonImage;
	public GameObject	buttonText;					//Текст кнопок
	public GameObject	bgMenu;				//Цвет фоновой плоскости для всех окон
	public GameObject	bgSettingsMenu;				//Фон меню настроек
	public GameObject	newRocord;					//Надпись - НОВЫЙ РЕКОРД!
	//--------------------------------------------------------------
	public GameObject	newRocordGO;
	public GameObject	menuStar;					//Звезда в меню заработанных бонусов
	public GameObject	menuStarAnim;				//Звезда в меню заработанных бонусов для анимации
	public GameObject	menuNoStar;					//Звезда в меню пауза и в меню заработанных бонусов
	public GameObject	menuButton;					//Кнопки всех окон
	//--------------------------------------------------------------
	public GameObject	settingsButtonMain;			//Нормальная кнопка настроек (без эффекта выключить)
	public GameObject	settingsButtonOff;			//Эффект кнопки выключить
	public GameObject	settingsMusicImage;			//Картинка музыки
	public GameObject	settingsSoundImage;			//Картинка звука
	public GameObject	settingsVibroImage;			//Картинка вибро
	//--------------------------------------------------------------
	public GameObject	backSettingsButton;			//Кнопка выйти из настроек
	//--------------------------------------------------------------
	public GameObject	levelTime;					//Таймер уровня мира
	public GameObject	levelTimeInit;				//Стартовый таймер уровня мира
	public GameObject	timerImage;					//Картинка с таймером
	public GameObject	levelString;				//Строка уровня мира
	public GameObject	helpText;					//Строка подсказки
	public GameObject	EdgeLevelBlock;				//Рамка Внутри мира
	public GameObject	PhysicsEdgeBlock;			//Рамка вне мира
	public GameObject 	BonusActive;  
	public GameObject	BonusActiveGO;
	public GameObject 	BonusActiveNoAnim; 
	public GameObject 	BonusActiveNoAnimLight; 
	public GameObject	BonusActiveNoAnimLightGO; 
	private GameObject	gameMenuGO; 
	private GameObject	creditsMainGO; 
	public GameObject 	explosionLight;
	public GameObject 	helpButton;					//Кнопка демо-запуска
	public GameObject 	LoadingNewBg;
	public GameObject 	loadingViewScreenWhite;
	//--------------------------------------------------------------
	private RaycastHit	hit;
	/// <summary>
	/// Raycast result of the release. SettingsChangeStatusButton reads its collider position, so
	/// OnButtonTouchUp must fill it before calling that method.
	/// </summary>
	private RaycastHit	hitUp;
	/// <summary>
	/// Stars collected in the level, rounded from BonusOn.bonusNum in WinViewOn; it picks the
	/// rating text and how many stars the win animation reveals.
	/// </summary>
	private int levelStars;
	private int levelScore;
	/// <summary>
	/// Best score saved for this level before the current win; 0 means there is no record, which
	/// also suppresses the new-record stamp.
	/// </summary>
	private int levelScoreOld;
	/// <summary>
	/// Whether the level clock's start time has been taken; Start clears it so each scene measures
	/// from its own first Update.
	/// </summary>
	private bool startTimeDeltaSet;
	/// <summary>
	/// Time.time at the first Update of a level scene; elapsed level time is levelTimeFloat minus
	/// this value.
	/// </summary>
	public float startTimeDelta;
	public float levelTimeFloat;
	public string levelTimeStr;
	private float startPlaneZ;
	private float startScaleZ;
	//--------------------------------------------------------------
	private bool levelWinAnimOn;
	private bool levelWinStartAnim;
	private bool levelWinSoundOn;
	private bool levelWinCamDrag;
	/// <summary>
	/// Frame counter for the four-frame camera shake that follows the new-record stamp.
	/// </summary>
	private float levelWinCamDragCount;
	/// <summary>
	/// Shrink factor for the new-record label; it starts at 1 and drops by 0.1 each frame while the
	/// label shrinks.
	/// </summary>
	private float lsCoef;
	/// <summary>
	/// Win animation step: 0 to 2 reveal the earned stars one by one, 3 handles the new-record
	/// label, and 4 means finished.
	/// </summary>
	private int levelWinAnimState;
	//--------------------------------------------------------------
	private float infoScaleCoef;
	private float infoObjectsDeltaX;
	private float infoObjectsDeltaY;
	private float infoObjectsDeltaZ;
	/// <summary>
	/// Credits drag anchors: the world z of the grabbing touch on the background, and the credits
	/// root's z at that moment.
	/// </summary>
	private float infoTouchPosZ;
	private float infoMainPosZ;
	/// <summary>
	/// True while the credits scroll by themselves; false while a finger or the mouse drags them.
	/// </summary>
	private bool infoAutoDrag;
	/// <summary>
	/// Signed speed factor for the credits. Dragging sets it to plus or minus 14 so the list keeps
	/// momentum after release, and auto scrolling eases it back to 1.
	/// </summary>
	public float infoAutoDragCoeff;
	//--------------------------------------------------------------
	public AudioClip	buttonClickSound;
	public AudioClip	newRecordSound;
	//--------------------------------------------------------------
	private GameObject textMainMenuPlay;
	private GameObject textMainMenuMore1;
	private GameObject textMainMenuMore2;
	/// <summary>
	/// Depth shift applied to a button's label on press and removed on release, so the label looks
	/// pushed in; the two shifts must stay paired.
	/// </summary>
	private Vector3 textPosDelta;
	//--------------------------------------------------------------
	public bool iPadEnabledBool;
	private bool lightVersionOn;
	/// <summary>
	/// Width-to-depth ratio of the visible area; with sizeZ it gives the visible width
	/// sizeZ*deviceRatio, which sizes backgrounds and pins edge buttons.
	/// </summary>
	public float deviceRatio;
	/// <summary>
	/// Visible depth in world units. Start falls back to 10, with ratio 1.5, when either stored
	/// value is 0; that gives a width of 15 and edges at x plus or minus 7.5.
	/// </summary>
	public float sizeZ;
	//--------------------------------------------------------------
	private bool multiTouchOn;
	/// <summary>
	/// Finger id of the touch that started the current button press; only that finger's end or
	/// cancel releases it.
	/// </summary>
	private int touchFingerID;
	/// <summary>
	/// Finger id of the touch that is dragging the credits.
	/// </summary>
	private int touchIntroFingerID;
	//--------------------------------------------------------------
	private bool helpLaunchOn;
	public GameObject helpLaunchGray;
	private GameObject helpLaunchGrayGO;
	public GameObject helpLaunchCountBack;
	private GameObject helpLaunchCountBackGO;
	private GameObject helpLaunchCountGO;
	private bool helpLaunchCountUse;
	//--------------------------------------------------------------
	private string questionType;
	//--------------------------------------------------------------
	void Start () {
		//---------------------------------------------------------
		if (PlayerPrefs.GetString("DeviceName") == "iPad"){
			// The stored device name sets this flag; the settings builder runs the same test on
			// its own.
			iPadEnabledBool = true;
		} else{
			iPadEnabledBool = false;	
		}
		//------------------------
		if (PlayerPrefs.GetString("multiTouchOn") == "On"){
			// Touch input is used only when the stored setting is exactly "On"; otherwise Update
			// reads the mouse.
			multiTouchOn = true;
		} else{
			multiTouchOn = false;	
		}
		//------------------------
		deviceRatio = PlayerPrefs.GetFloat("DeviceResolutionRatio");
		sizeZ = PlayerPrefs.GetFloat("DeviceResolutionSizeZ");
		// PlayerPrefs returns 0 for a missing key, so 0 in either value means the sizes were never
		// stored, and both are replaced together. The sizes must be settled before
		// PortationForCurrentDevice runs just below, because it scales and places scene objects by
		// them.
		if (deviceRatio == 0 || sizeZ == 0){
			sizeZ = 10;
			deviceRatio = 1.5f;
		}
		//------------------------
		PortationForCurrentDevice();
		//------------------------
		helpLaunchOn = false;
		helpLaunchCountUse = false;
		//------------------------
		Time.timeScale = 1.0f;
		// Time.timeScale carries over between scene loads, and the pause, win and lose views leave
		// it at 0. So it is reset above, along with the static pause flag, before anything in the
		// new scene runs.
		pause = false;
		cameraReturn = false;
		loseViewOn = false;
		settingsViewOn = false;
		levelEndView = false;
		infoAutoDrag = true;
		infoOn = false;
		levelStrDestr = false;
		//------------------------
		posCorrect = new Vector3(0, 0.5f, 0);
		// A press moves a label 0.05 toward negative z, and the release moves it back by the same
		// amount.
		textPosDelta = new Vector3(0, 0, 0.05f);
		//------------------------
		levelWinCamDragCount = 0;
		// Win animation state is reset so a reloaded level starts from state 0 and full scale.
		lsCoef = 1.0f;
		levelWinAnimState = 0;
		// Cleared so that state 3 of the win animation shows no stamp until WinViewOn has read the
		// saved best.
		levelScoreOld = 0;
		//------------------------
		infoAutoDragCoeff = 0;
		//------------------------
		levelTimeStr = string.Empty;
		// The question type stays empty until a dialog is requested; each request sets it first.
		questionType = string.Empty;
		//------------------------
		loadOn = false;
		loadLevelOn = false;
		levelWinAnimOn = false;
		levelWinCamDrag = false;
		levelWinStartAnim = false;
		//------------------------
		if (Application.loadedLevelName.Substring(0,7) == "__world" && Application.loadedLevelName.Substring(9,5) == "level"){
			//----------------------------------------------------
			gameMenuGO = Instantiate(
				loadingViewScreenWhite,
				new Vector3(0, 4f, -2.168436f),
				transform.rotation) as GameObject;	
			//----------------------------------------------------
			gameMenuGO = Instantiate(
				explosionLight,
				new Vector3(transform.position.x, 4f, transform.position.z),
				transform.rotation) as GameObject;
			// This block runs only in level scenes, whose names hold "__world" at index 0 and
			// "level" at index 9, as in "__world1-level12". Both clones above go through the
			// scratch field, so only the explosionLight clone, made second, is turned 90 degrees
			// about x and renamed here.
			gameMenuGO.transform.Rotate(90, 0, 0);
			gameMenuGO.name = "__Spotlight";
			//----------------------------------------------------
			//---------Edges----------
			//----------------------------------------------------
			for (int j = 0; j < 2; j++){
				// Builds eight border blocks around this object's plane. j picks the type (0 the
				// inner EdgeLevelBlock ring, 1 the thicker PhysicsEdgeBlock ring). i picks the
				// pair (0 bars along x placed at plus and minus z, 1 bars along z placed at plus
				// and minus x), and k picks the side.
				for (int i = 0; i < 2; i++){
					//-------------------------------------------
					for (int k = 0; k < 2; k++){
						//---------------------------------------
						if (j == 0){
							//----------------------------
							gameMenuGO = Instantiate(
							EdgeLevelBlock,
							new Vector3(transform.position.x, 0, transform.position.z),
								transform.rotation) as GameObject;
							//----------------------------
						} else{
							//----------------------------
							gameMenuGO = Instantiate(
							PhysicsEdgeBlock,
							new Vector3(transform.position.x, 0, transform.position.z),
								transform.rotation) as GameObject;
							//----------------------------	
						}
						//---------------------------------------
						float delta = 0;
						// delta is the side sign; it multiplies the outward offset below.
						if (k == 0){
							delta = 1;
						} else{
						 	delta = -1;
						}
						//---------------------------------------
						if (i == 0){
							// Bars along x reach 2 units past the plane on each side for the inner
							// ring and 6 for the outer, with depth 1 or 5. For a plane scaled 10
							// by 6, the inner bar is 14 by 1 and moves 3+0.5+1 = 4.5 in z; the
							// outer bar is 22 by 5 and moves 3+2.5+0 = 5.5.
							gameMenuGO.transform.localScale = new Vector3(
								transform.localScale.x+4+j*8,
								gameMenuGO.transform.localScale.y,
								1+j*4
							);
							gameMenuGO.transform.position += new Vector3(
								0,
								0,
								transform.localScale.z/2+gameMenuGO.transform.localScale.z/2+1-j
							)  * delta;
						} else{
							// Bars along z are 1 or 5 wide and exactly as deep as the plane. Their
							// x offset is half the plane width, plus half the bar width, plus 1
							// for the inner ring and 0 for the outer.
							gameMenuGO.transform.localScale = new Vector3(
								1+j*4,
								gameMenuGO.transform.localScale.y,
								transform.localScale.z
							);
							gameMenuGO.transform.position += new Vector3(
								transform.localScale.x/2+gameMenuGO.transform.localScale.x/2+1-j,
								0,
								0
							)  * delta;
						}
						//---------------------------------------	
					}	
				}
			}
			//----------------------------------------------------
			//-----------Plane---------
			//----------------------------------------------------
			gameMenuGO = Instantiate(
				PhysicsEdgeBlock,
				new Vector3(transform.position.x, -3, transform.position.z),
				transform.rotation) as GameObject;
			// A PhysicsEdgeBlock under the level at y -3, scaled to 1.5 times the plane, forms a
			// base beneath everything.
			gameMenuGO.transform.localScale = new Vector3(
				transform.localScale.x*1.5f,
				3.5f,
				transform.localScale.z*1.5f
			);
			//----------------------------------------------------
			//----------Stars---------
			//----------------------------------------------------
			float delta_x = -(sizeZ*deviceRatio/2-1.0f);
			// Three empty HUD stars start 1 unit inside the left edge of the visible width. With
			// the default width of 15, the first sits at x -6.5 and the others follow 1.3 apart;
			// with a resized HUD they are 1.2 apart at 0.9 scale.
			float star_delta_x = 1.3f;
			float star_y = 1.5f;
			float star_z = 2.1f;
			float star_i = 0;
			if (PlayerPrefs.GetString("ResizeGameHud") == "Yes"){
				star_delta_x = 1.2f;
				star_i = 0;
				while (star_i < 3){
					gameMenuGO = Instantiate(
						menuNoStar,
						new Vector3(delta_x+star_i*star_delta_x, star_y, star_z),
						transform.rotation) as GameObject;
					//----------------------------------------
					gameMenuGO.transform.localScale = gameMenuGO.transform.localScale*0.9f;
					//----------------------------------------
					star_i++;
				}
			} else{
				star_i = 0;
				while (star_i < 3){
					gameMenuGO = Instantiate(
						menuNoStar,
						new Vector3(delta_x+star_i*star_delta_x, star_y, star_z),
						transform.rotation) as GameObject;
					star_i++;
				}	
			}
			//----------------------------------------------------
			//-------Time Image-------
			//----------------------------------------------------
			gameMenuGO = Instantiate(
				timerImage,
				new Vector3(-1.2f,	1.5f,	2.15f),
				transform.rotation) as GameObject;
			// With a resized HUD, the timer icon shrinks to 0.9 scale and moves 0.1 to the right,
			// as the timer text does below.
			if (PlayerPrefs.GetString("ResizeGameHud") == "Yes"){
				gameMenuGO.transform.localScale = gameMenuGO.transform.localScale*0.9f;
				gameMenuGO.transform.position += new Vector3(0.1f,0,0);
			}
			//----------------------------------------------------
			int strX = Application.loadedLevelName.Length-14;
			// The level number is everything after the 14-character prefix "__world1-level", so
			// "__world1-level12" gives "12"; the parsing expects a one-digit world number.
			string strWorldNum = Application.loadedLevelName.Substring(14,strX);
			levelString = Instantiate(
				buttonText,
				new Vector3(
					sizeZ*deviceRatio/2-1.7f,
					1.5f, 
					-6.7f
				),
				transform.rotation
			) as GameObject;
			// Every label in this class gets this same 90, 180, 0 rotation after creation, so the
			// text lies in the x-z plane.
			levelString.transform.Rotate(90, 180, 0);
			levelString.transform.localScale = levelString.transform.localScale*0.5f;
			// Label text is the localised word for level plus the number; Update destroys this
			// label 4.5 seconds after the clock starts.
			levelString.GetComponent<TextMesh>().text = 
				PlayerPrefs.GetString("strLevel") +" " + strWorldNum;	
			//----------------------------------------------------
			//-------Time Current-----
			//----------------------------------------------------
			levelTime = Instantiate(
				levelTimeInit,
				new Vector3(-0.6f,	1.5f,	1.9f),
				transform.rotation) as GameObject;
			// The clock text starts as "00:00"; Update rewrites it whenever the shown second
			// changes.
			levelTime.transform.Rotate(90, 180, 0);
			levelTime.GetComponent<TextMesh>().text = "00:00";
			if (PlayerPrefs.GetString("ResizeGameHud") == "Yes"){
				levelTime.transform.localScale = levelTime.transform.localScale*0.9f;
				//---------------------------
				levelTime.transform.position += new Vector3(0.1f,0,0);
				//---------------------------
			}
			//----------------------------------------------------
			startTimeDelta = 0;
			// The start time itself is taken in Update on the component's first frame, not here.
			startTimeDeltaSet = false;
			//----------------------------------------------------
			//----Level text for user-----
			//----------------------------------------------------
			if (PlayerPrefs.GetString("lightVersionOn") == "On"){
				//----Step-by-step instruction
				if (
					Application.loadedLevelName == "__world1-level1" ||
					Application.loadedLevelName == "__world1-level3"
				){
					// Tutorial prefabs depend on the build: the lightVersionOn "On" branch and the
					// other branch list different levels for each of the two prefabs. Both are
					// placed at x equal to the plane's x scale and at 40 percent of its z scale
					// toward negative z.
					GameObject levelTextHelp = Resources.Load("Tutorial_R_D") as GameObject;
					gameMenuGO = Instantiate(
						levelTextHelp,
						new Vector3(
							transform.localScale.x,
							1.4f, 
							-transform.localScale.z*4/10
						),
						transform.rotation
					) as GameObject;
					//---Object re-write
					levelTextHelp = null;
					gameMenuGO = null;
					//----
				} else if (
					Application.loadedLevelName == "__world1-level2" ||
					Application.loadedLevelName == "__world1-level4" ||
					Application.loadedLevelName == "__world1-level5" ||
					Application.loadedLevelName == "__world1-level8"
				){
					GameObject levelTextHelp = Resources.Load("Tutorial_R_U") as GameObject;
					gameMenuGO = Instantiate(
						levelTextHelp,
						new Vector3(
							transform.localScale.x,
							1.4f, 
							-transform.localScale.z*4/10
						),
						transform.rotation
					) as GameObject;
					//---Object re-write
					levelTextHelp = null;
					gameMenuGO = null;
					//----
				}
			} else{
				if (
					Application.loadedLevelName == "__world1-level1" ||
					Application.loadedLevelName == "__world1-level3" ||
					Application.loadedLevelName == "__world1-level10" ||
					Application.loadedLevelName == "__world1-level25" ||
					Application.loadedLevelName == "__world3-level2"
				){
					GameObject levelTextHelp = Resources.Load("Tutorial_R_D") as GameObject;
					gameMenuGO = Instantiate(
						levelTextHelp,
						new Vector3(
							transform.localScale.x,
							1.4f, 
							-transform.localScale.z*4/10
						),
						transform.rotation
					) as GameObject;
					//---Object re-write
					levelTextHelp = null;
					gameMenuGO = null;
					//----
				} else if (
					Application.loadedLevelName == "__world1-level2" ||
					Application.loadedLevelName == "__world1-level4" ||
					Application.loadedLevelName == "__world1-level5" ||
					Application.loadedLevelName == "__world1-level6" ||
					Application.loadedLevelName == "__world1-level7" ||
					Application.loadedLevelName == "__world1-level13" ||
					Application.loadedLevelName == "__world1-level16" ||
					Application.loadedLevelName == "__world2-level1" ||
					Application.loadedLevelName == "__world3-level1"
				){
					GameObject levelTextHelp = Resources.Load("Tutorial_R_U") as GameObject;
					gameMenuGO = Instantiate(
						levelTextHelp,
						new Vector3(
							transform.localScale.x,
							1.4f, 
							-transform.localScale.z*4/10
						),
						transform.rotation
					) as GameObject;
					//---Object re-write
					levelTextHelp = null;
					gameMenuGO = null;
					//----
				}
			}
			//----------------------------------------------------
			if(
				Application.platform == RuntimePlatform.IPhonePlayer &&
				PlayerPrefs.GetString("lightVersionOn") != "On" &&
				PlayerPrefs.GetInt("RateAppOff") != 100500
			){
				// The rating prompt is checked only on the iPhone player, when lightVersionOn is
				// not "On" and RateAppOff does not hold the value the rating buttons write.
				// LevelWinNeed reads 0 until it is first stored, so it is set to 20 and saved. The
				// dialog opens once LevelWinCol, the win count kept by WinViewOn, exceeds it, e.g.
				// at the start of a level after 21 wins.
				int LevelWinNeed = PlayerPrefs.GetInt("LevelWinNeed");
				if (LevelWinNeed == 0){
					LevelWinNeed = 20;
					PlayerPrefs.SetInt("LevelWinNeed",LevelWinNeed);
					PlayerPrefs.Save();
				}
				if (PlayerPrefs.GetInt("LevelWinCol") > LevelWinNeed){
					// questionType must be set before OnViewSettingsQuestion, which picks the
					// prefabs, text key and button names from it.
					questionType = "rate_app";
					OnViewSettingsQuestion();
				}
			}
			//----------------------------------------------------
		}
		//----------------------------------------------------
		if (Application.loadedLevelName == "__MainMenu"){
			//-----------------------------
			float clBallTextSize = 0.7f;
			//----Text of play button
			textMainMenuPlay = Instantiate(
				buttonText,
				new Vector3(0, 1.0f, -4.09f),
				transform.rotation
			) as GameObject;
			// Main menu labels are kept in fields so the press handlers can push them and
			// OnChangeSysLangOk can change their text later.
			textMainMenuPlay.transform.Rotate(90, 180, 0);
			textMainMenuPlay.transform.localScale = 
				textMainMenuPlay.transform.localScale*clBallTextSize;
			textMainMenuPlay.GetComponent<TextMesh>().text = 
				PlayerPrefs.GetString("strPlayGame");
			//----Text of more games button
			clBallTextSize = 0.65f;
			// The more-games label is two lines, 0.3 apart in z, at 0.65 scale.
			textMainMenuMore1 = Instantiate(
				buttonText,
				new Vector3(0, 1.0f, -6.17f),
				transform.rotation
			) as GameObject;
			textMainMenuMore1.transform.Rotate(90, 180, 0);
			textMainMenuMore1.transform.localScale = 
				textMainMenuMore1.transform.localScale*clBallTextSize;
			//----
			if (PlayerPrefs.GetString("lightVersionOn") == "On"){
				textMainMenuMore1.GetComponent<TextMesh>().text =
					PlayerPrefs.GetString("strMoreGames1");
			} else{
				textMainMenuMore1.GetComponent<TextMesh>().text =
						PlayerPrefs.GetString("strMoreGames1");
			}
			//----
			textMainMenuMore2 = Instantiate(
				buttonText,
				new Vector3(0, 1.0f, -6.47f),
				transform.rotation
			) as GameObject;
			textMainMenuMore2.transform.Rotate(90, 180, 0);
			textMainMenuMore2.transform.localScale = 
				textMainMenuMore2.transform.localScale*clBallTextSize;
			//----
			if (PlayerPrefs.GetString("lightVersionOn") == "On"){
				textMainMenuMore2.GetComponent<TextMesh>().text =
					PlayerPrefs.GetString("strMoreGames2");
			} else{
				textMainMenuMore2.GetComponent<TextMesh>().text =
						PlayerPrefs.GetString("strMoreGames2");
			}
			//-----------------------------
			//Показывать окно как мы создавали(и далее по подсказкам)
			//Нажали на информацию
			if (PlayerPrefs.GetString("outroViewCredits") == "On"){
				// The credits request is one-shot: the flag is cleared and saved before the
				// credits open, so the next main menu load does not open them again.
				PlayerPrefs.SetString("outroViewCredits","Off");
				PlayerPrefs.Save();
				InfoViewInit();
			}
			//-----------------------------
		}
		//----------------------------------------------------
	}
	//------------------------------------------------------------
	void Update(){
		// In the main menu this frame drives the credits list; in every other scene it drives the
		// level clock and the win animation. The button input at the end of the method runs in all
		// scenes.
		if (Application.loadedLevelName == "__MainMenu"){
			//--------------Credits
			if(creditsMainGO){
				//--------------Touch---------
				if (multiTouchOn){
					// A new touch on the credits background, the clone named
					// "bgSettingsMenu(Clone)", switches to manual drag and records the finger and
					// the anchors. The end or cancel of that same finger returns to auto
					// scrolling. During a drag, new touches from other fingers fall through to the
					// finger-id test and are ignored.
					if (Input.touchCount > 0){
							foreach (Touch touch in Input.touches){
								if (infoAutoDrag && 
									(touch.phase == TouchPhase.Began)
								){
									//----------------------------------
									ray = Camera.main.ScreenPointToRay(
										touch.position);
									//----------------------------------
									if(
										(Physics.Raycast(ray, out hit, 100)) &&
										(hit.collider.name == "bgSettingsMenu(Clone)")
									){
										//----------------------------------
										touchIntroFingerID = touch.fingerId;
										//----------------------------------
										infoAutoDrag = false;
										// The factor is zeroed on grab; dragging then overwrites
										// it on every frame in which the hit point is off target.
										infoAutoDragCoeff = 0;
										//----------------------------------
										infoTouchPosZ = hit.point.z;
										infoMainPosZ = creditsMainGO.transform.position.z;
										//----------------------------------
									}
								} else if (touchIntroFingerID == touch.fingerId){
									if (
										(touch.phase == TouchPhase.Ended) ||
										(touch.phase == TouchPhase.Canceled)
									){
										if (!infoAutoDrag){
											infoAutoDrag = true;	
										}
									}
								}
							}
					}
				} else{
					//--------------Mouse---------
					if (Input.GetMouseButtonDown(0)) {
						//----------------------------------
						ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						//----------------------------------
						if(
							(Physics.Raycast(ray, out hit, 100)) &&
							(hit.collider.name == "bgSettingsMenu(Clone)")
						){
							//----------------------------------
							infoAutoDrag = false;
							infoAutoDragCoeff = 0;
							//----------------------------------
							infoTouchPosZ = hit.point.z;
							infoMainPosZ = creditsMainGO.transform.position.z;
							//----------------------------------
						}
					} else if (Input.GetMouseButtonUp(0)){
						// A mouse release anywhere resumes auto scrolling, while the touch path
						// waits for the grabbing finger.
						infoAutoDrag = true;	
					}
				}
				//--------------Auto drag
				if (infoAutoDrag){
					//---------------
					float clVarFloat = Time.deltaTime*infoAutoDragCoeff/2;
					// Auto scroll moves by deltaTime*factor/2 using the factor from the previous
					// frame. It then eases the factor toward 1 by 0.5 per frame and snaps it to 1
					// once it lies between 0.5 and 1.5. After a drag toward positive z, the factor
					// 14 falls through 13.5, 13 and so on down to 1.5, then becomes 1, so the list
					// coasts and settles at 0.5 units per second. A factor of -14 scrolls
					// backwards while it rises.
					if (infoAutoDragCoeff < 0.5f){
						infoAutoDragCoeff += 0.5f;
					} else if (infoAutoDragCoeff > 1.5f){
						infoAutoDragCoeff -= 0.5f;
					} else{
						infoAutoDragCoeff = 1;
					}
					//---------------
					if (creditsMainGO.transform.position.z > 64){
						creditsMainGO.transform.position = new Vector3(
							creditsMainGO.transform.position.x,
							creditsMainGO.transform.position.y,
							-11f
						);
					} else if (creditsMainGO.transform.position.z < -12){
						creditsMainGO.transform.position = new Vector3(
							creditsMainGO.transform.position.x,
							creditsMainGO.transform.position.y,
							63f
						);
					} else{
						creditsMainGO.transform.position += new Vector3(
							0,
							0,
							clVarFloat
						);
					}
					
				//--------------Card drag
				} else{
					//---------------
					if (multiTouchOn){
						// The drag ray follows the grabbing finger; if that finger is missing from
						// this frame's touches, the last ray assigned is reused.
						foreach (Touch touch in Input.touches){
							if (touch.fingerId == touchIntroFingerID){
								ray = Camera.main.ScreenPointToRay(
									touch.position);
							}
						}	
					} else{
						//---------------
						ray = Camera.main.ScreenPointToRay(
							Input.mousePosition);	
						//---------------
					}
					//---------------
					if(Physics.Raycast(ray, out hit, 100)) {
						//---------------
						float dragCoeff = 7;
						// The credits root chases a target z: its start z moved by however far the
						// hit point has travelled since the grab. Each step is 7*deltaTime times
						// the remaining distance, with a 0.1 dead zone; e.g. 2 units away at
						// deltaTime 0.02, the step is 0.28. Every moving frame stores plus or
						// minus 14 as the factor, which auto scrolling eases down after release.
						float distProc = 0.1f;
						//---------------
						float targetPosZ = infoMainPosZ - (infoTouchPosZ - hit.point.z);
						float currentPosZ = creditsMainGO.transform.position.z;
						float dragStep = 
							Time.deltaTime*dragCoeff*Mathf.Abs(targetPosZ-currentPosZ);
						if (targetPosZ > currentPosZ + distProc){
							//---
							creditsMainGO.transform.position += new Vector3(0, 0, dragStep);
							//---
							infoAutoDragCoeff = dragCoeff*2;
							//---
						} else if (targetPosZ < currentPosZ - distProc){
							//---
							creditsMainGO.transform.position -= new Vector3(0, 0, dragStep);
							//---
							infoAutoDragCoeff = -dragCoeff*2;
							//---
						} else{
							// Inside the dead zone the factor is 1, so releasing a still drag
							// gives plain auto scrolling.
							infoAutoDragCoeff = 1;	
						}
						//---
					}
					//---------------
				}
				//--------------
			}
			//--------------
		} else{
			//-------------------TIMER-----------
			if (Application.loadedLevelName.Substring(0,7) == "__world" && 
				Application.loadedLevelName.Substring(9,5) == "level" &&
				!loadOn
			){
				//-------------
				if (!startTimeDeltaSet){
					// The clock starts on the first Update of each level scene, because Start
					// cleared startTimeDeltaSet.
					startTimeDeltaSet = true;
					startTimeDelta = Time.time;	
				}
				//---------Level time
				if (!RocketMove.firstLaunchOn){
					//--------
					if (levelTime){
						//-------------
						levelTimeFloat = Time.time;
						//-------------
						string secStr = string.Empty;
						// The clock shows whole elapsed seconds as mm:ss with zero padding: 125.7
						// s truncates to 125, giving "02:05". It refreshes only while
						// RocketMove.firstLaunchOn is false but measures from startTimeDelta, so
						// time before that still counts. levelTimeFloat keeps its last value
						// whenever refreshing stops.
						if (((int)(levelTimeFloat-startTimeDelta)%60) <= 9){
							secStr = "0" + ((int)(levelTimeFloat-startTimeDelta)%60).ToString();
						} else{
							secStr = (((int)(levelTimeFloat-startTimeDelta)%60)).ToString();
						}
						string minStr = string.Empty;
						if (((int)(Time.time-startTimeDelta)/60) <= 9){
							minStr = "0" + ((int)(levelTimeFloat-startTimeDelta)/60).ToString();
						} else{
							minStr = (((int)(levelTimeFloat-startTimeDelta)/60)).ToString();
						}
						//-------------
						if (levelTimeStr != (minStr + ":" + secStr)){
							levelTimeStr = minStr + ":" + secStr;
							levelTime.GetComponent<TextMesh>().text = levelTimeStr;	
						}
						//-------------Demo-Launch
						if (PlayerPrefs.GetString("lightVersionOn") != "On" && 
							Application.platform != RuntimePlatform.IPhonePlayer 
						){
							// Outside the iPhone player, and when lightVersionOn is not "On", the
							// help button unlocks after 7 minutes. Once elapsed time passes 420 s,
							// the gray overlay is destroyed and the button waiting as
							// "HelpButtonWait" is renamed "HelpButton", a name OnButtonTouchDown
							// accepts. helpLaunchOn latches, so this happens only once.
							float timeForOn = 7*60;
							if (!helpLaunchOn){
								if ((levelTimeFloat-startTimeDelta) > timeForOn){
									//-------------
									helpLaunchOn = true;
									//-------------------
									if (helpLaunchGrayGO){
										Destroy(helpLaunchGrayGO.gameObject);	
									}
									gameMenuGO = null;
									gameMenuGO = GameObject.Find("HelpButtonWait");
									if (gameMenuGO){
										gameMenuGO.name = "HelpButton";
									}
									gameMenuGO = null;
									//-------------------
								} else{
									float curTime = (levelTimeFloat-startTimeDelta);
									// Until then the overlay texture pans: x repeats every 4 s
									// over 0 to 0.5, and y grows to 0.5 at 420 s. At 210 s, x =
									// (52.5 - 52)/2 = 0.25 and y = 210/840 = 0.25. The overlay
									// comes from InitHelpLaunchGray, which
									// PortationForCurrentDevice runs under the same build and
									// platform conditions.
									helpLaunchGrayGO.renderer.material.mainTextureOffset = 
										new Vector2(
											((curTime/4 - (int)(curTime/4))/2),
											curTime/(timeForOn*2)
										);
								}
							}
						}
						//-------------
					}
					//--------
				}
				//--------
				if (!levelStrDestr){
					// The level label is removed once, 4.5 seconds after the clock started.
					if ((Time.time-startTimeDelta) > 4.5f){
						Destroy(levelString);
						levelStrDestr = true;
					}
				}
				//--------
				if (levelWinAnimOn){
					// The win animation takes one step per frame, so it advances even while
					// Time.timeScale is 0 under the win view. States 0 to 2 go to
					// LevelWinAnimStateCode and state 3 handles the new-record label. State 4
					// matches no case and leaves the animation idle.
					switch (levelWinAnimState){
					case 0: case 1: case 2: 
						LevelWinAnimStateCode();
						break;
					case 3:
						//--------
						//--------newRecord
						if (!levelWinStartAnim){
							//--------
							if (levelScoreOld != 0){
								// The stamp shows only when a previous best exists and the new
								// score beats it; otherwise the animation ends here and its state
								// returns to 0.
								if (levelScore > levelScoreOld){
									//-----
									newRocordGO = Instantiate(
									newRocord,
									new Vector3(
										4.1f, 
										5f,
										-1.3f
									),
									transform.rotation) as GameObject;
									//-----
									newRecordStartLS = newRocordGO.transform.localScale;
									// The stamp starts at four times its prefab scale and is
									// tagged "gameMenu", so sweeps of the window remove it.
									newRocordGO.transform.localScale = 
										newRocordGO.transform.localScale*4;
									newRocordGO.tag = "gameMenu";
									//-----
									levelWinStartAnim = true;
								} else{
									//-----
									levelWinAnimOn = false;
									levelWinAnimState = 0;
									//-----	
								}
							} else{
								//-----
								levelWinAnimOn = false;
								levelWinAnimState = 0;
								//-----	
							}
							//--------
						} else{
							//-----
							lsCoef -= 0.1f;
							//-----
							if ((newRocordGO.transform.localScale.x*lsCoef) > newRecordStartLS.x){
								// Each frame lsCoef drops by 0.1 and multiplies the current scale,
								// so the shrink compounds: from 4x it goes to 3.6x, 2.88x, 2.016x
								// and 1.21x. On the fifth frame, 0.5 would give about 0.6x, below
								// the prefab scale, so the else branch snaps the label back.
								newRocordGO.transform.localScale = 
									newRocordGO.transform.localScale*lsCoef;				
							} else{
								//-----
								if (PlayerPrefs.GetString("sound") == "On"){
									// The record sound plays only when the sound setting is "On".
									audio.PlayOneShot(newRecordSound);	
								}
								//-----
								newRocordGO.transform.localScale = newRecordStartLS;
								levelWinAnimOn = false;
								levelWinCamDrag = true;
								levelWinCamDragCount = 0;
								// The finished stamp starts the camera shake and moves the state
								// to 4, which ends the animation.
								levelWinAnimState = 4;
								//-----
							}
							//-----
						}
						//--------
						break;
					}					
				}
				//--------
				//-----------------Camera 
				if (levelWinCamDrag){
					// Four one-frame nudges: plus (0.1, 0, 0.02), back again, plus (0.05, 0,
					// -0.02), back again, so the camera ends where it started.
					if (levelWinCamDragCount == 0){
						Camera.mainCamera.transform.position += new Vector3(0.1f,0,0.02f);	
					} else if (levelWinCamDragCount == 1){
						Camera.mainCamera.transform.position -= new Vector3(0.1f,0,0.02f);
					} else if (levelWinCamDragCount == 2){
						Camera.mainCamera.transform.position += new Vector3(0.05f,0,-0.02f);
					} else if (levelWinCamDragCount >= 3){
						Camera.mainCamera.transform.position -= new Vector3(0.05f,0,-0.02f);
						//--------------
						levelWinCamDrag = false;
						//--------------
					}
					//-------
					levelWinCamDragCount++;
					//-------
				}
			}
		}
		//--------------Touch---------
		if (multiTouchOn){
			//----------
			if (Input.touchCount > 0){
				//----------
					foreach (Touch touch in Input.touches){
						// A touch may start a press only while none is pending. This raycast only
						// checks that something is hit before the finger is recorded;
						// OnButtonTouchDown casts the same ray again and may still clear CompName
						// for an unknown name.
						if (CompName == string.Empty && 
							touch.phase == TouchPhase.Began
						){
							ray = Camera.main.ScreenPointToRay(
								touch.position);
							if(Physics.Raycast(ray, out hit, 100)) {
								touchFingerID = touch.fingerId;
								OnButtonTouchDown();
							}
						} else if (touchFingerID == touch.fingerId){
							if (
								(touch.phase == TouchPhase.Ended) ||
								(touch.phase == TouchPhase.Canceled)
							){
								if (CompName != string.Empty){
									// Only the finger that started the press ends it, and only
									// when the press was a recognised button.
									OnButtonTouchUp();
								}
							}
						}
					}
			}
			//----------
		} else{
			//-------Mouse---
			if (Input.GetMouseButtonDown(0)) {
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// On the mouse path every click goes to OnButtonTouchDown, which clears CompName
				// when nothing known is hit.
				OnButtonTouchDown();
			} else if (Input.GetMouseButtonUp(0)){
				// Every mouse release calls OnButtonTouchUp, even without a recognised press. With
				// an empty CompName it only destroys absent visuals and casts a ray, and an action
				// needs a hit collider whose name equals CompName.
				OnButtonTouchUp();
			}
		}
	}
	//------------------------------------------------------------
	void PauseViewOn(){
		//--------------
		Object[] objects1 = GameObject.FindObjectsOfType(typeof(GameObject));
		// Toggles the pause view based on the current value of the static pause flag, which is
		// flipped only at the end. Every active object tagged "Player" in the snapshot above gets
		// OnPause or OnPauseEnd, with no receiver required.
		GameObject go;
        foreach(Object gameO1 in objects1){
            go = (GameObject)gameO1;
            if (
				(go.CompareTag("Player"))
            ){
				//--------------
				if (pause){
					go.SendMessage("OnPauseEnd",SendMessageOptions.DontRequireReceiver);	
				} else{
					go.SendMessage("OnPause",SendMessageOptions.DontRequireReceiver);	
				}
				//--------------
			}
        }
		//-------
		if (pause){
			//-------
			if(cameraReturn){
				// Closing after the camera had been reset: it returns to CameraMove.CurCamPos with
				// orthographic size CameraMove.StartFieldOfView/2.
				Camera.mainCamera.orthographicSize = 
					CameraMove.StartFieldOfView/2;
				Camera.mainCamera.transform.position = 
					CameraMove.CurCamPos;
			}
			//-------
			GameObject go2;
			// The snapshot taken at the start still holds the view built by the earlier opening
			// call, so it is enough to remove every "gameMenu" object.
			foreach(Object gameO1 in objects1){
				go2 = (GameObject)gameO1;
				if (go2.CompareTag("gameMenu")){
					Destroy(go2);
				}
			}
			//-------
			Time.timeScale = 1.0f;
		} else{
			//-------
			if (Camera.mainCamera.orthographicSize == CameraMove.StartFieldOfView){
				// Opening: if the camera is already at the start size, nothing needs restoring
				// later. Otherwise it jumps to the start size and position, and cameraReturn tells
				// the closing call to move it back.
				cameraReturn = false;
			} else{
				Camera.mainCamera.orthographicSize = 
					CameraMove.StartFieldOfView;
				Camera.mainCamera.transform.position = 
					CameraMove.StartCamPos;
				cameraReturn = true;
			}
			//-------
			PauseViewInit();
			// The view is built before time is frozen. Update keeps running at timeScale 0, so
			// button input still works.
			Time.timeScale = 0;
		}
		// Flipped last because both branches above test the value from before the toggle.
		pause = !pause;
		objects1 = null;
	}
	//------------------------------------------------------------
	void PauseViewInit(){
		//--------------
		float delta_y = 4;
		// Builds the pause window, or the failed-level window when loseViewOn is set, 4 units
		// above the plane. Every piece is tagged "gameMenu" so PauseViewOn, WinViewOn and
		// LoseViewOn can sweep it away.
		float scale = 0.9f;
		//--------------Plane---------
		gameMenuGO = Instantiate(
			bgMenu,
			new Vector3(
				transform.position.x, 
				delta_y, 
				transform.position.z
			),
			transform.rotation
		) as GameObject;
		// The background covers the full visible area: width sizeZ*deviceRatio by depth sizeZ.
		gameMenuGO.transform.localScale = new Vector3(
			sizeZ*deviceRatio,
			gameMenuGO.transform.localScale.y,
			sizeZ
		);
		gameMenuGO.tag = "gameMenu";
		//--------------Text----------
		gameMenuGO = Instantiate(
			buttonText,
			new Vector3(0, delta_y+1.0f, 1.5f),
			transform.rotation
		) as GameObject;
		gameMenuGO.tag = "gameMenu";
		gameMenuGO.transform.Rotate(90, 180, 0);
		if (!loseViewOn){
			gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strPause");
		} else{
			gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strLevelFailed");
		}
		//--------------Buttons-Buttons-------
		float X_correct = 0.5f;
		// With X_var at 0, every button and label is centred on x = 0, so the grid below becomes
		// one column.
		float X_name_delta = 0.23f;
		float X_var = 0f;
		float scale2 = 0.95f;
		float Z_var = 0.1f;
		float Z_var_name = 0.2f;
		//----------------------------
		int row = 2;
		// A 2x2 loop. Each button's name comes from index i*2+j and its depth from j*2+i, at z =
		// -0.2 - 1.9*(j*2+i). That puts continue or skip at -0.2, retry at -2.1, choose level at
		// -4.0 and main menu at -5.9.
		int col = 2;
		//----------------------------
		int i;
		int j;
		for (i = 0; i < row; i++){
			for (j = 0; j < col; j++){
				//---------------------
				gameMenuGO = Instantiate(
					menuButton,
						new Vector3(
							-X_var,
							delta_y+0.5f,
							-Z_var_name-2f*scale2*(j*2+i)
						),
						transform.rotation
				) as GameObject;
				gameMenuGO.transform.localScale = new Vector3(
					gameMenuGO.transform.localScale.x*scale,
					gameMenuGO.transform.localScale.y,
					gameMenuGO.transform.localScale.z*scale
				);
				gameMenuGO.tag = "gameMenu";
				switch (i*2+j){
				case 0:
					// In the lose view the first button becomes the skip button, named
					// "MenuNextLevelButton"; the release handler loads the next level for that
					// name.
					if (!loseViewOn){
						gameMenuGO.name = "MenuPauseButton";
					} else{
						gameMenuGO.name = "MenuNextLevelButton";
					}
					break;
				case 1:
					gameMenuGO.name = "MenuChooseLevelButton";
					break;
				case 2:
					gameMenuGO.name = "MenuReloadButton";
					break;
				case 3:
					gameMenuGO.name = "MenuMainPageButton";
					break;
				}
				
				//----------
				if (j == 0){
					// Buttons with j == 0 get a one-line label named after the button plus "Text",
					// the name the press handlers search for to push it.
					gameMenuGO = Instantiate(
						buttonText,
						new Vector3(
							-X_var,
							delta_y+1.0f, 
							-Z_var_name-2f*scale2*(j*2+i)-Z_var
						),
						transform.rotation
					) as GameObject;
					gameMenuGO.transform.localScale = new Vector3(
						gameMenuGO.transform.localScale.x*X_correct,
						gameMenuGO.transform.localScale.y*X_correct,
						gameMenuGO.transform.localScale.z*X_correct
					);
					gameMenuGO.tag = "gameMenu";
					gameMenuGO.transform.Rotate(90, 180, 0);
					switch (i){
					case 0:
						if (!loseViewOn){
							gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strContinue");
							gameMenuGO.name = "MenuPauseButtonText";
						} else{
							gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strSkip");
							gameMenuGO.name = "MenuNextLevelButtonText";
						}
						break;
					case 1:
						gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strRetry");
						gameMenuGO.name = "MenuReloadButtonText";
						break;
					}	
				} else{
					// Buttons with j == 1 get two lines named after the button plus "Text1" and
					// "Text2"; with X_var at 0 this x is 0 as well.
					float X_var_and_delta = -X_var + 2*X_var*i;
					gameMenuGO = Instantiate(
						buttonText,
						new Vector3(
							X_var_and_delta,
							delta_y+1.0f, 
							-Z_var_name-2f*scale2*(j*2+i)-Z_var+X_name_delta
						),
						transform.rotation
					) as GameObject;
					gameMenuGO.transform.localScale = new Vector3(
						gameMenuGO.transform.localScale.x*X_correct,
						gameMenuGO.transform.localScale.y*X_correct,
						gameMenuGO.transform.localScale.z*X_correct
					);
					gameMenuGO.tag = "gameMenu";
					gameMenuGO.transform.Rotate(90, 180, 0);
					switch (i){
					case 0:
						gameMenuGO.GetComponent<TextMesh>().text = 
							PlayerPrefs.GetString("strChooseLevel1");
						gameMenuGO.name = 
							"MenuChooseLevelButtonText1";
						break;
					case 1:
						gameMenuGO.GetComponent<TextMesh>().text = 
							PlayerPrefs.GetString("strMainMenu1");
						gameMenuGO.name = 
							"MenuMainPageButtonText1";
						// The main-menu first line is moved back by 0.23, so its two lines sit 0.1
						// and 0.33 below the button centre, while the choose-level lines sit 0.13
						// above and 0.33 below it.
						gameMenuGO.transform.position -= new Vector3(
							0, 
							0, 
							X_name_delta
						);
						break;
					}
					gameMenuGO = Instantiate(
						buttonText,
						new Vector3(
							-X_var,
							delta_y+1.0f, 
							-Z_var_name-2f*scale2*(j*2+i)-Z_var-X_name_delta
						),
						transform.rotation
					) as GameObject;
					gameMenuGO.transform.localScale = new Vector3(
						gameMenuGO.transform.localScale.x*X_correct,
						gameMenuGO.transform.localScale.y*X_correct,
						gameMenuGO.transform.localScale.z*X_correct
					);
					gameMenuGO.tag = "gameMenu";
					gameMenuGO.transform.Rotate(90, 180, 0);
					switch (i){
					case 0:
						gameMenuGO.GetComponent<TextMesh>().text = 
							PlayerPrefs.GetString("strChooseLevel2");
						gameMenuGO.name = 
							"MenuChooseLevelButtonText2";
						break;
					case 1:
						gameMenuGO.GetComponent<TextMesh>().text = 
							PlayerPrefs.GetString("strMainMenu2");
						gameMenuGO.name = 
							"MenuMainPageButtonText2";
						break;
					}
				}
				//----------
			}
		}
	}
	//------------------------------------------------------------
	void WinViewOn(){
		//-------------
		levelEndView = true;
		// The static flag and frozen time take effect first. Any open pause view is then swept
		// away; the pause flag itself is left as it is here.
		Time.timeScale = 0;
		//--------------
		if (pause){
			Object[] objects1 = GameObject.FindObjectsOfType(typeof(GameObject));
			GameObject go;
			foreach(Object gameO1 in objects1){
				go = (GameObject)gameO1;
				if (go.CompareTag("gameMenu")){
					Destroy(go);
				}
			}
			objects1 = null;
		}
		//--------------
		levelStars = Mathf.RoundToInt(BonusOn.bonusNum);
		//--------------
		int ChangeStartTimeOne = 60;
		// Score = 1000 base + 1000 per star + a time bonus. The stars are BonusOn.bonusNum
		// rounded, and the time is levelTimeFloat - startTimeDelta as last set by Update's clock.
		int SmallOneStarScore = 1000;
		int LevelTimeSecScore = 1000;
		int TimeScorePointMax = 8000;
		//--------------Score.Start
		int TimeScorePoint = 0;
		// Up to 60 s the bonus is 8000 minus 100 per second; after that it is 2000 minus 10 for
		// every second past 60. Both rules give 2000 at 60 s, and the bonus reaches 0 at 260 s.
		// E.g. 25.3 s gives 5470 and 90 s gives 1700.
		if ((levelTimeFloat-startTimeDelta) <= ChangeStartTimeOne){
			TimeScorePoint = (int)(TimeScorePointMax - 
				(levelTimeFloat-startTimeDelta)*100f);
		} else{
			TimeScorePoint = (int)(2000f - 
				(levelTimeFloat-startTimeDelta - ChangeStartTimeOne)*10f);
		}
		//---Score.MinMax
		if (TimeScorePoint > TimeScorePointMax){
			// The bonus is clamped to 0..8000, and any value below 1 counts as 0.
			TimeScorePoint = TimeScorePointMax;
		} else if (TimeScorePoint < 1){
			TimeScorePoint = 0;
		}
		//---Score.SmallCorrect
		TimeScorePoint /= 10; 
		// Integer divide then multiply drops the last digit, e.g. 5478 becomes 5470. With 2 stars
		// and 25.3 s, the score is 1000 + 2000 + 5470 = 8470.
		TimeScorePoint *= 10; 
		//---Score.Count
		levelScore = 
			LevelTimeSecScore +
			SmallOneStarScore*levelStars +
			TimeScorePoint;
		//--------------Score.Records
		levelScoreOld = (int)PlayerPrefs.GetFloat(
			Application.loadedLevelName + "Points"
		);
		//--
		if (levelScoreOld != 0){
			// Best scores live under the scene name plus "Points", and 0 means no record. A beaten
			// record stores the new score and adds only the gain to AllScorePoints. A first win
			// adds the whole score. A score that does not beat the record stores nothing and plays
			// the plain win sound.
			if (levelScore > levelScoreOld){
				//--
				gameObject.SendMessage("PlaySoundOneShot","levelNewRecord");
				//--
				PlayerPrefs.SetFloat(
					Application.loadedLevelName + "Points",levelScore);
				//--
				float AllScorePoints = 
					PlayerPrefs.GetFloat("AllScorePoints");
				AllScorePoints += (levelScore - levelScoreOld);
				PlayerPrefs.SetFloat("AllScorePoints",AllScorePoints);
				//--------------
				if(Application.platform == RuntimePlatform.IPhonePlayer){
					// On the iPhone player, a scene object found by name is sent OnSendScore.
					GameObject.Find("GameCenter").SendMessage("OnSendScore");
				}
				//--
			} else{
				gameObject.SendMessage("PlaySoundOneShot","levelWin");	
			}
		} else{
			gameObject.SendMessage("PlaySoundOneShot","levelWin");
			//--
			PlayerPrefs.SetFloat(
				Application.loadedLevelName + "Points",levelScore);
			//--
			float AllScorePoints = 
				PlayerPrefs.GetFloat("AllScorePoints");
			AllScorePoints += levelScore;
			PlayerPrefs.SetFloat("AllScorePoints",AllScorePoints);
			//--------------
			if(Application.platform == RuntimePlatform.IPhonePlayer){
				GameObject.Find("GameCenter").SendMessage("OnSendScore");
			}
			//--
		}
		//--------------Score.End
		//-----------
		int earnedStarCol = 0;
		// The value under the bare scene name is best stars + 2; 2 marks an unlocked level with no
		// stars, and lower values are raised to 2 on unlock. earnedStarCol counts only the
		// improvement: a stored 3 (one star) and a three-star win give 5 - 3 = 2 new stars.
		if (PlayerPrefs.GetInt(Application.loadedLevelName) < (levelStars+2)) {
			earnedStarCol = levelStars + 2 - PlayerPrefs.GetInt(Application.loadedLevelName);
			PlayerPrefs.SetInt(Application.loadedLevelName, levelStars + 2);
		}
		//-----------
		int strX = 1;
		// The world is the single digit at index 7 and the level is everything from index 14, so
		// "__world2-level9" gives world 2 and next level 10.
		string strWorldNum = Application.loadedLevelName.Substring(7,strX);
		int worldNumInt = int.Parse(strWorldNum);
		int strY = Application.loadedLevelName.Length - 14;
		string strLevelNum = Application.loadedLevelName.Substring(14,strY);
		int nextLevelInt = int.Parse(strLevelNum) + 1;
		//-----------Next.level
		nextLevel = "__world" + worldNumInt + "-level" + nextLevelInt;
		//-----------
		if (PlayerPrefs.GetInt(nextLevel) < 2) {
			// The next level is marked unlocked (2) unless it already holds 2 or more.
			PlayerPrefs.SetInt(nextLevel, 2);
		}
		//-----------
		string strWorld = "worldStars" + worldNumInt;
		// World and total star counters grow only by the new stars, so a replay adds only stars
		// beyond the previous best.
		PlayerPrefs.SetInt(strWorld, PlayerPrefs.GetInt(strWorld) + earnedStarCol);
		PlayerPrefs.SetInt("allStars", PlayerPrefs.GetInt("allStars") + earnedStarCol);
		//-----------
		int LevelWinCol = PlayerPrefs.GetInt("LevelWinCol");
		// Win counter that Start uses to decide when to show the rating prompt; the single Save
		// after it writes all the changes above.
		PlayerPrefs.SetInt("LevelWinCol",LevelWinCol + 1);
		PlayerPrefs.Save();
		//-----------
		WinViewInit();
		//-----------
	}
	//------------------------------------------------------------
	void WinViewInit(){
		//---------------------------
		float Z_var = 0.1f;
		//---------------------------
		float delta_y = 4;
		// Builds the win window at y 4, with every part tagged "gameMenu": the background, title,
		// a rating line chosen by levelStars and a score line.
		float scale = 0.9f;
		gameMenuGO = Instantiate(
			bgMenu, 
			new Vector3(transform.position.x,delta_y,transform.position.z), 
			transform.rotation) as GameObject;
		gameMenuGO.transform.localScale = 
			new Vector3(
				sizeZ*deviceRatio,
				gameMenuGO.transform.localScale.y,
				sizeZ
			);
		gameMenuGO.tag = "gameMenu";
		//--------------
		gameMenuGO = Instantiate(
			buttonText, 
			new Vector3(0, delta_y+1f, 1.5f), 
			transform.rotation) as GameObject;
		gameMenuGO.tag = "gameMenu";
		gameMenuGO.transform.Rotate(90, 180, 0);
		gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strLevelCompleted");
		//------------------------
		gameMenuGO = Instantiate(
			buttonText, 
			new Vector3(0, delta_y+1f, -0), 
			transform.rotation) as GameObject;
		gameMenuGO.tag = "gameMenu";
		gameMenuGO.transform.localScale = new Vector3(
			gameMenuGO.transform.localScale.x*0.75f,
			gameMenuGO.transform.localScale.y*0.75f,
			gameMenuGO.transform.localScale.z*0.75f
		);
		gameMenuGO.transform.Rotate(90, 180, 0);
		// levelStars from 0 to 3 picks the rating key; any other value leaves the prefab's text.
		switch(levelStars){
		case 0:
			gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strDone");
			break;
		case 1:
			gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strGood");
			break;
		case 2:
			gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strPerfect");
			break;
		case 3:
			gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strMagnificent");
			break;
		}
		//-------------
		gameMenuGO = Instantiate(buttonText, new Vector3(0, delta_y+1f, -3), transform.rotation) as GameObject;
		gameMenuGO.tag = "gameMenu";
		gameMenuGO.transform.localScale = new Vector3(
			gameMenuGO.transform.localScale.x*0.75f,
			gameMenuGO.transform.localScale.y*0.75f,
			gameMenuGO.transform.localScale.z*0.75f
		);
		gameMenuGO.transform.Rotate(90, 180, 0);
		gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strScore") + ": " + levelScore;
		//-------------
		float Y_corrector = 5.5f;
		// Three buttons at x -2.4, 0 and 2.4: retry and next level at z -4.4, and main menu lower
		// at -6.2. Each gets labels named for the press handlers.
		for (int i = 0; i < 3; i++){
			//------------
			if (i == 1){
				Y_corrector = 6.2f;
			} else{
				Y_corrector = 4.4f;
			}
			//---------Buttons
			gameMenuGO = Instantiate(
				menuButton, 
				new Vector3(2.4f*(i-1), delta_y+0.5f, -Y_corrector), 
				transform.rotation) as GameObject;
			gameMenuGO.transform.localScale = new Vector3(
				gameMenuGO.transform.localScale.x*0.9f,
				gameMenuGO.transform.localScale.y,
				gameMenuGO.transform.localScale.z*0.9f
			);
			gameMenuGO.tag = "gameMenu";
			switch (i){
			case 0:
				gameMenuGO.name = "MenuReloadButton";
				break;
			case 1:
				gameMenuGO.name = "MenuMainPageButton";
				break;
			case 2:
				gameMenuGO.name = "MenuNextLevelButton";
				break;
			}
			//---------Text
			if (i == 1){
				gameMenuGO = Instantiate(
					buttonText,
					new Vector3(
						2.4f*(i-1),
						delta_y+1f, 
						(-Y_corrector - Z_var + 0.25f)
					),
					transform.rotation
				) as GameObject;
				gameMenuGO.transform.localScale = new Vector3(
					gameMenuGO.transform.localScale.x*0.55f,
					gameMenuGO.transform.localScale.y*0.55f,
					gameMenuGO.transform.localScale.z*0.55f
				);
				gameMenuGO.tag = "gameMenu";
				gameMenuGO.transform.Rotate(90, 180, 0);
				gameMenuGO.GetComponent<TextMesh>().text = 
					PlayerPrefs.GetString("strMainMenu1");
				// The main-menu label is two lines. The first is made 0.25 above and then moved
				// down to the centre line minus Z_var; the second sits 0.25 below that.
				gameMenuGO.transform.position -= new Vector3(0, 0, 0.25f);
				gameMenuGO.name = "MenuMainPageButtonText1";
				//-----
				gameMenuGO = Instantiate(
					buttonText,
					new Vector3(
						2.4f*(i-1),
						delta_y+1f, 
						(-Y_corrector - Z_var - 0.25f)
					),
					transform.rotation
				) as GameObject;
				gameMenuGO.transform.localScale = new Vector3(
					gameMenuGO.transform.localScale.x*0.55f,
					gameMenuGO.transform.localScale.y*0.55f,
					gameMenuGO.transform.localScale.z*0.55f
				);
				gameMenuGO.tag = "gameMenu";
				gameMenuGO.transform.Rotate(90, 180, 0);
				gameMenuGO.GetComponent<TextMesh>().text = 
					PlayerPrefs.GetString("strMainMenu2");
				gameMenuGO.name = "MenuMainPageButtonText2";
			} else{
				gameMenuGO = Instantiate(
					buttonText,
					new Vector3(
						2.4f*(i-1),
						delta_y+1f, 
						-Y_corrector - Z_var
					),
					transform.rotation
				) as GameObject;
				gameMenuGO.transform.localScale = new Vector3(
					gameMenuGO.transform.localScale.x*0.55f,
					gameMenuGO.transform.localScale.y*0.55f,
					gameMenuGO.transform.localScale.z*0.55f
				);
				gameMenuGO.tag = "gameMenu";
				gameMenuGO.transform.Rotate(90, 180, 0);
				switch (i){
				case 0:
					gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strRetry");
					gameMenuGO.name = "MenuReloadButtonText";
					break;
				case 2:
					gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strNext");
					gameMenuGO.name = "MenuNextLevelButtonText";
					break;
				}
			}
			//----------
		}
		//---------------Stars End
		for (int i = 0; i < 3; i++){
			// Three empty star slots at x -1.5, 0 and 1.5; LevelWinAnimStateCode puts earned stars
			// on them at (state-1)*1.5. Setting levelWinAnimOn after this loop starts that
			// animation from state 0 in Update.
			gameMenuGO = Instantiate(
				menuNoStar, 
				new Vector3(
					(i-1)*1.5f,
					delta_y+1.0f,
					-1.4f
				), 
				transform.rotation) as GameObject;
			gameMenuGO.tag = "gameMenu";
		}
		//--------------------------
		levelWinAnimOn = true;
	}
	//------------------------------------------------------------
	void LoseViewOn(){
		//--------
		Time.timeScale = 0;
		// Time stops and the fail sound is requested by message to this object, before any open
		// pause view is swept away.
		gameObject.SendMessage("PlaySoundOneShot","levelFail");
		//--------
		if (pause){
			Object[] objects1 = GameObject.FindObjectsOfType(typeof(GameObject));
			GameObject go;
			foreach(Object gameO1 in objects1){
				go = (GameObject)gameO1;
				if (go.CompareTag("gameMenu")){
					Destroy(go);
				}
			}
			objects1 = null;
		}
		//--------
		levelEndView = true;
		// loseViewOn must be set before PauseViewInit, which reads it to build the failed-level
		// title and the skip button.
		loseViewOn = true;
		//----Here view destroyed
		PauseViewInit();
	}
	//------------------------------------------------------------
	void NextLevelLoad(){
		// Routing after a level works like this. With lightVersionOn "On", level 15 of world 1
		// leads to "__MainOutroLite". Level 45 of world 1 or 2 returns to "__ChooseWorld". Level
		// 45 of world 3 shows a loading cover and loads "__MainOutro". Any other level unlocks and
		// loads the next one.
		level = Application.loadedLevelName;
		//------------
		if (PlayerPrefs.GetString("lightVersionOn") == "On" && 
			level == "__world1-level15"
		){
			Application.LoadLevelAsync("__MainOutroLite");
		} else if (
			level == "__world1-level45" || 
			level == "__world2-level45" ||
			level == "__world3-level45"
		){
			if (level == "__world3-level45"){
				//-------
				GameObject loadingWorld = Resources.Load("LoadingWorldView") as GameObject;
				// The loading cover and animation are instantiated just before the async load
				// starts.
				gameMenuGO = Instantiate(
					loadingWorld,
					new Vector3(
						0f,
						5.2f,
						-2.168436f
					),
					transform.rotation) as GameObject;
				//-------
				loadingWorld = null;
				//-------
				GameObject loadingWorldTextAnim = Resources.Load("LoadingWorldAnimation") as GameObject;
				gameMenuGO = Instantiate(
					loadingWorldTextAnim,
					new Vector3(
						sizeZ*deviceRatio/2-1.4f,
						5.5f,
						-6.1f
					),
					transform.rotation) as GameObject;
				loadingWorldTextAnim = null;
				//-------
				Application.LoadLevelAsync("__MainOutro");
			} else{
				Application.LoadLevelAsync("__ChooseWorld");	
			}
		} else{
			// Parsed as in WinViewOn: "__world1-level7" gives world 1, so "__world1-level8" is
			// unlocked and loaded.
			int strX = 1;
			string strWorldNum = Application.loadedLevelName.Substring(7,strX);
			int worldNumInt = int.Parse(strWorldNum);
			int strY = Application.loadedLevelName.Length - 14;
			string strLevelNum = Application.loadedLevelName.Substring(14,strY);
			int nextLevelInt = int.Parse(strLevelNum) + 1;
			//-----------Open.next.level
			nextLevel = "__world" + worldNumInt + "-level" + nextLevelInt;
			// Saved here too, because the lose view's skip button also reaches this path without a
			// win being recorded.
			if (PlayerPrefs.GetInt(nextLevel) < 2){
				PlayerPrefs.SetInt(nextLevel, 2);
				PlayerPrefs.Save();
			}
			//-----------
			Application.LoadLevelAsync(
				"__world" + worldNumInt + 
				"-level" + nextLevelInt
			);
		}
	}
	//------------------------------------------------------------
	void SettingsViewInit(){
		//------------Progress clear
		PlayerPrefs.SetInt("progressReloadCounter",0);
		// Opening settings zeroes both progress counters and saves them.
		PlayerPrefs.SetInt("progressOpenCounter",0);
		PlayerPrefs.Save();
		//------------
		bool clVarBool;
		// Toggle buttons are spaced 2.5 apart and centred on x = 0: x = (i - (n-1)/2)*2.5, so with
		// n = 2 they sit at -1.25 and 1.25.
		float XZ_delta_dist = 2.5f;
		// X_Length_count is set to 2 below on either path, so the loop makes the music toggle (i =
		// 0) and the sound toggle (i = 1).
		float X_Length_count = 4;
		float var_const = -1f;
		float delta_textY = 3;
		float textScale = 1f;
		//------------
		if (PlayerPrefs.GetString("DeviceName") == "iPad"){
			//-----------
			X_Length_count = 2;
		} else{
			X_Length_count = 2;
		}
		//------------Plane-Back
		InitBgSettingsMenuAndBackButton();
		//------------
		gameMenuGO = Instantiate(
			buttonText, 
			new Vector3(0, delta_textY, 0.5f), 
			transform.rotation) as GameObject;
		gameMenuGO.transform.localScale = new Vector3(
			gameMenuGO.transform.localScale.x*textScale,
			gameMenuGO.transform.localScale.y*textScale,
			gameMenuGO.transform.localScale.z*textScale
		);
		gameMenuGO.transform.Rotate(90, 180, 0);
		gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strOptions");
		gameMenuGO.tag = "settingsMenu";
		gameMenuGO.name = "settingsOptionsText";
		//------------Clear progress-buttons
		gameMenuGO = Instantiate(
			menuButton,
			new Vector3(0, 
				2.5f,
				-3.2f
			),
			transform.rotation) as GameObject;
		// The clear-progress button; its release opens the confirmation dialog with questionType
		// "settings_clear".
		gameMenuGO.tag = "settingsMenu";
		gameMenuGO.name = "settingsClearProgress";
		//---
		textScale = 0.55f;
		gameMenuGO = Instantiate(
			buttonText, 
			new Vector3(0, 
				3,
				-3.01f
			), 
			transform.rotation) as GameObject;
		gameMenuGO.transform.localScale = new Vector3(
			gameMenuGO.transform.localScale.x*textScale,
			gameMenuGO.transform.localScale.y*textScale,
			gameMenuGO.transform.localScale.z*textScale
		);
		gameMenuGO.transform.Rotate(90, 180, 0);
		gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strResetGame1");
		gameMenuGO.tag = "settingsMenu";
		gameMenuGO.name = "strClearProgressGO1";
		//---
		gameMenuGO = Instantiate(
			buttonText, 
			new Vector3(0, 
				3,
				-3.51f
			), 
			transform.rotation) as GameObject;
		gameMenuGO.transform.localScale = new Vector3(
			gameMenuGO.transform.localScale.x*textScale,
			gameMenuGO.transform.localScale.y*textScale,
			gameMenuGO.transform.localScale.z*textScale
		);
		gameMenuGO.transform.Rotate(90, 180, 0);
		gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strResetGame2");
		gameMenuGO.tag = "settingsMenu";
		gameMenuGO.name = "strClearProgressGO2";
		//------------
		for (int i = 0; i < X_Length_count; i++){
			//----------
			clVarBool = false;
			//----------Main-Buttons
			gameMenuGO = Instantiate(
				settingsButtonMain,
				new Vector3(
					(i-(X_Length_count-1)/2)*XZ_delta_dist, 
					2.5f,
					var_const
				),
				transform.rotation
			) as GameObject;
			// Each toggle button is named for the release handler. Its picture is then made at y 3
			// and replaces gameMenuGO, so the tag set after the switch goes on the picture.
			gameMenuGO.tag = "settingsMenu";
			switch (i){
			case 0:
				gameMenuGO.name = "settingsMusicButton";
				gameMenuGO = Instantiate(
					settingsMusicImage,
					new Vector3(
						(i-(X_Length_count-1)/2)*XZ_delta_dist, 
						delta_textY, 
						var_const
					),
					transform.rotation
				) as GameObject;
				// A setting stored as "Off" adds the off overlay; any other value, including an
				// unset one, shows the toggle as on.
				if (PlayerPrefs.GetString("music") == "Off"){
					clVarBool = true;
				}
				break;
			case 1:
				gameMenuGO.name = "settingsSoundButton";
				gameMenuGO = Instantiate(
					settingsSoundImage,
					new Vector3(
						(i-(X_Length_count-1)/2)*XZ_delta_dist, 
						delta_textY, 
						var_const
					),
					transform.rotation
				) as GameObject;
				if (PlayerPrefs.GetString("sound") == "Off"){
					clVarBool = true;
				}
				break;
			case 2:
				gameMenuGO.name = "settingsVibroButton";
				gameMenuGO = Instantiate(
					settingsVibroImage,
					new Vector3(
						(i-(X_Length_count-1)/2)*XZ_delta_dist, 
						delta_textY, 
						var_const
					),
					transform.rotation
				) as GameObject;
				if (PlayerPrefs.GetString("vibro") == "Off"){
					clVarBool = true;
				}
				break;
			}
			//----------
			gameMenuGO.tag = "settingsMenu";
			//----------OffButtons
			if (clVarBool){
				// The off overlay sits 1 unit above the button (y 3.5 against 2.5), which is the
				// button position plus posCorrect*2; SettingsChangeStatusButton finds it at that
				// position.
				gameMenuGO = Instantiate(
					settingsButtonOff,
					new Vector3(
						(i-(X_Length_count-1)/2)*XZ_delta_dist,
						delta_textY+0.5f,
						var_const
					),
					transform.rotation
				) as GameObject;
				gameMenuGO.tag = "settingsMenu";
				gameMenuGO.name = "settingsButtonOffImg";
			}
			//----------
		}
		//--------------
	}
	//------------------------------------------------------------
	void InitBgSettingsMenuAndBackButton(){
		//---------------------------
		float sizeZ = PlayerPrefs.GetFloat("DeviceResolutionSizeZ");
		// Reads the sizes again into locals, with the same fallback as Start, instead of using the
		// fields.
		float ratio = PlayerPrefs.GetFloat("DeviceResolutionRatio");
		float deltaZ = 0;
		if (ratio == 0 || sizeZ == 0){
			sizeZ = 10;
			ratio = 1.5f;
		}
		//---------------------------Plane-Back
		float k = 1.6f;
		// The background is at least 1.6 times as wide as it is deep, and wider when the stored
		// ratio is larger.
		if (ratio > k){
			k = ratio;
		}
		//--
		gameMenuGO = Instantiate(
			bgSettingsMenu, 
			new Vector3(transform.position.x, 2, transform.position.z), 
			transform.rotation) as GameObject;
		gameMenuGO.tag = "settingsMenu";
		gameMenuGO.transform.localScale = new Vector3(
			sizeZ*k,
			gameMenuGO.transform.localScale.y,
			sizeZ
		);
		//------
		deltaZ = sizeZ*ratio/2-1.2f;
		// The back button goes 1.2 inside the left edge of the visible width; with the defaults, x
		// = -(7.5 - 1.2) = -6.3.
		gameMenuGO = Instantiate(
			backSettingsButton, 
			new Vector3(-deltaZ, 2.5f, -6.1f), 
			transform.rotation) as GameObject;
		gameMenuGO.tag = "settingsMenu";
		gameMenuGO.name = "BackSettingsButton";
	}
	//------------------------------------------------------------
	void SettingsViewDestroy(){
		// Closes settings and credits alike, since both are tagged "settingsMenu". Destroying the
		// credits root also makes the creditsMainGO check in Update fail, which stops the
		// scroller.
		if (infoOn){
			infoOn = false;
		}
		Object[] objects1 = GameObject.FindObjectsOfType(typeof(GameObject));
		GameObject go;
        foreach(Object gameO1 in objects1){
            go = (GameObject)gameO1;
            if (go.CompareTag("settingsMenu")){
				Destroy(go);
			}
        }
		objects1 = null;
	}
	//------------------------------------------------------------
	void SettingsChangeStatusButton(){
		//---------------
		Object[] objects1 = GameObject.FindObjectsOfType(typeof(GameObject));
		// Toggles the off overlay of the released toggle button. The overlay is looked for at the
		// button's position plus posCorrect*2, i.e. (0, 1, 0); it is removed if found and created
		// there if not. This relies on hitUp from OnButtonTouchUp's release raycast and on the
		// position matching the one SettingsViewInit used.
		bool changeCountProgress = true;
		GameObject go;
        foreach(Object gameO1 in objects1){
            go = (GameObject)gameO1;
            if (
				(go.name == "settingsButtonOffImg") &&
				(go.transform.position == 
				(hitUp.collider.transform.position + posCorrect*2))
			){
				changeCountProgress = false;
				Destroy(go);
				break;
			}
        }
		objects1 = null;
		//---------------
		if (changeCountProgress){
			gameMenuGO = Instantiate(
			settingsButtonOff,
			hitUp.collider.transform.position + posCorrect*2,
			transform.rotation) as GameObject;
			gameMenuGO.tag = "settingsMenu";
			gameMenuGO.name = "settingsButtonOffImg";
		}
		//---------------
	}
	//------------------------------------------------------------
	void InfoViewInit(){
		//-----------
		infoAutoDragCoeff = 1f;
		//-----------
		infoScaleCoef = 1f;
		// Builds the scrolling credits. The "WeAre" prefab becomes the root creditsMainGO and
		// every later line is parented to it, so moving the root in Update scrolls them all.
		// infoObjectsDeltaZ is a cursor that walks toward negative z, and infoScaleCoef sets the
		// size of the next line.
		infoObjectsDeltaX = 0;
		infoObjectsDeltaY = 3;
		infoObjectsDeltaZ = -1.5f;
		float textNum1 = 1.7f;
		float textNum2 = 1f;
		float textNum3 = 0.55f;
		float textNum4 = 0.7f;
		//--------------Plane-Back
		InitBgSettingsMenuAndBackButton();
		//--------------
		GameObject clTempWAreGO = 
			Resources.Load("WeAre") as GameObject;
		creditsMainGO = 
			Instantiate(clTempWAreGO, new Vector3(
				infoObjectsDeltaX,
				infoObjectsDeltaY,
				infoObjectsDeltaZ
			), transform.rotation) as GameObject;
		// The root carries the "settingsMenu" tag, so the back button removes it along with the
		// background.
		creditsMainGO.tag = "settingsMenu";
		clTempWAreGO = null;
		//--
		GameObject clTempImageGO = 
			Resources.Load("CreditsR") as GameObject;
		//--------------
		infoScaleCoef = 0.5f;
		infoObjectsDeltaZ -= 6;
		// InfoViewInitTextGO leaves each new line in gameMenuGO, so the caller sets its text right
		// after the call. The first line lands at z -1.5 - 6 = -7.5.
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits01");
		infoObjectsDeltaZ -= 0.7f;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits02");
		infoScaleCoef = 0.6f;
		infoObjectsDeltaZ -= 0.8f;
		//--
		gameMenuGO = Instantiate(
			buttonText,
			new Vector3(
				infoObjectsDeltaX - 0.23f, 
				infoObjectsDeltaY, 
				infoObjectsDeltaZ
			), 
			transform.rotation) as GameObject;
		gameMenuGO.transform.localScale *= infoScaleCoef;
		gameMenuGO.transform.Rotate(90, 180, 0);
		gameMenuGO.tag = "settingsMenu";
		// Assigning a parent keeps the world position, so lines placed in world coordinates stay
		// where they are and then move with the root.
		gameMenuGO.transform.parent = creditsMainGO.transform;
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits03");
		//--
		gameMenuGO = Instantiate(
			buttonText,
			new Vector3(
				2.62f, 
				infoObjectsDeltaY, 
				infoObjectsDeltaZ + 0.23f
			), 
			transform.rotation) as GameObject;
		// A small "TM" mark at 0.4 scale, placed beside the strCredits03 line.
		gameMenuGO.transform.localScale *= 0.4f;
		gameMenuGO.transform.Rotate(90, 180, 0);
		gameMenuGO.tag = "settingsMenu";
		gameMenuGO.transform.parent = creditsMainGO.transform;
		gameMenuGO.GetComponent<TextMesh>().text = "TM";
		//--
		infoScaleCoef = 0.6f;
		infoObjectsDeltaZ -= 1.8f;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits04");
		infoScaleCoef = 0.7f;
		infoObjectsDeltaZ -= 1f;
		gameMenuGO = Instantiate(
			buttonText,
			new Vector3(
				infoObjectsDeltaX - 0.1f, 
				infoObjectsDeltaY, 
				infoObjectsDeltaZ
			), 
			transform.rotation) as GameObject;
		gameMenuGO.transform.localScale *= infoScaleCoef;
		gameMenuGO.transform.Rotate(90, 180, 0);
		gameMenuGO.tag = "settingsMenu";
		gameMenuGO.transform.parent = creditsMainGO.transform;
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits05");
		//--------------
		gameMenuGO = Instantiate(
			clTempImageGO,
			new Vector3(
				1.32f,
				infoObjectsDeltaY, 
				infoObjectsDeltaZ + 0.27f
			),
			transform.rotation) as GameObject;
		gameMenuGO.tag = "settingsMenu";
		// The "CreditsR" image sits beside the strCredits05 line and also moves with the root.
		gameMenuGO.transform.parent = creditsMainGO.transform;
		//--
		infoScaleCoef = 0.6f;
		infoObjectsDeltaZ -= 1.8f;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits07");
		infoScaleCoef = 0.7f;
		infoObjectsDeltaZ -= 1f;
		gameMenuGO = Instantiate(
			buttonText,
			new Vector3(
				infoObjectsDeltaX - 0.15f,
				infoObjectsDeltaY, 
				infoObjectsDeltaZ
			), 
			transform.rotation) as GameObject;
		gameMenuGO.transform.localScale *= infoScaleCoef;
		gameMenuGO.transform.Rotate(90, 180, 0);
		gameMenuGO.tag = "settingsMenu";
		gameMenuGO.transform.parent = creditsMainGO.transform;
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits08");
		//--------------
		clTempImageGO = null;
		//--------------creator info---------
		infoScaleCoef = 0.8f;
		infoObjectsDeltaZ -= 2.5f;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits10");
		gameMenuGO.GetComponent<TextMesh>().alignment = TextAlignment.Center;
		//-------------main credits
		infoScaleCoef = textNum3;
		// From here the lines follow a rhythm: small lines at scale 0.55 placed 1.7 further down,
		// each followed by one or more larger lines at 0.7 spaced 1.0 apart.
		infoObjectsDeltaZ -= (textNum1 + 0.3f);
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits11");
		//--
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits25");
		//-------
		infoScaleCoef = textNum3;
		infoObjectsDeltaZ -= textNum1;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits12");
		//--
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits26");
		//-------
		infoScaleCoef = textNum3;
		infoObjectsDeltaZ -= textNum1;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits13");
		//--
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits26");
		//-------
		infoScaleCoef = textNum3;
		infoObjectsDeltaZ -= textNum1;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits14");
		//--
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits27");
		//-------
		infoScaleCoef = textNum3;
		infoObjectsDeltaZ -= textNum1;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits15");
		//--------
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits26");
		//---
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits28");
		//-------
		infoScaleCoef = textNum3;
		infoObjectsDeltaZ -= textNum1;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits16");
		//--
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits27");
		//--
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits28");
		//--
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits29");
		//-------
		infoScaleCoef = textNum3;
		infoObjectsDeltaZ -= textNum1;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits17");
		//--
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits30");
		//-------
		infoScaleCoef = textNum3;
		infoObjectsDeltaZ -= textNum1;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits18");
		//--
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits30");
		//-------
		infoScaleCoef = textNum3;
		infoObjectsDeltaZ -= textNum1;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits19");
		//--
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits29");
		//-------
		infoScaleCoef = textNum3;
		infoObjectsDeltaZ -= textNum1;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits20");
		//--
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits29");
		//-------
		infoScaleCoef = textNum3;
		infoObjectsDeltaZ -= textNum1;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits21");
		//--
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits31");
		//-------
		infoScaleCoef = textNum3;
		infoObjectsDeltaZ -= textNum1;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits22");
		//--
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits32");
		//-------
		infoScaleCoef = textNum3;
		infoObjectsDeltaZ -= textNum1;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits23");
		//--
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= textNum2;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits33");
		//---------------------
		infoScaleCoef = textNum3;
		infoObjectsDeltaZ -= 2.5f;
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			PlayerPrefs.GetString("strCredits24");
		gameMenuGO.GetComponent<TextMesh>().alignment = TextAlignment.Center;
		//--
		infoScaleCoef = textNum4;
		infoObjectsDeltaZ -= 1.3f;
		// The last line is fixed text rather than a localised key; infoOn is set only after
		// everything exists.
		InfoViewInitTextGO();
		gameMenuGO.GetComponent<TextMesh>().text = 
			"Unity 3D";
		//------------
		infoOn = true;
		//-------------
	}
	//------------------------------------------------------------
	void InfoViewInitTextGO(){
		// Makes one credits line at the cursor position and scale set by InfoViewInit, tagged and
		// parented like the others, and leaves it in gameMenuGO for the caller.
		gameMenuGO = Instantiate(
			buttonText,
			new Vector3(
				infoObjectsDeltaX, 
				infoObjectsDeltaY, 
				infoObjectsDeltaZ
			), 
			transform.rotation) as GameObject;
		gameMenuGO.transform.localScale *= infoScaleCoef;
		gameMenuGO.transform.Rotate(90, 180, 0);
		gameMenuGO.tag = "settingsMenu";
		gameMenuGO.transform.parent = creditsMainGO.transform;
	}
	//------------------------------------------------------------
	void HelpTextDestroy(){
		//------
		Object[] objects1 = GameObject.FindGameObjectsWithTag("levelHelpText");
		// Removes every object tagged "levelHelpText" or "rocketStrelkiTag";
		// FindGameObjectsWithTag takes one tag, so each tag needs its own query.
		GameObject go;
		foreach(Object gameO1 in objects1){
			go = (GameObject)gameO1;
			if (go.CompareTag("levelHelpText") || go.CompareTag("rocketStrelkiTag")){
				Destroy(go);
			}
		}
		//------
		objects1 = GameObject.FindGameObjectsWithTag("rocketStrelkiTag");
		foreach(Object gameO1 in objects1){
			go = (GameObject)gameO1;
			if (go.CompareTag("levelHelpText") || go.CompareTag("rocketStrelkiTag")){
				Destroy(go);
			}
		}
		objects1 = null;
	}
	//------------------------------------------------------------
	void Level1HelpInit(){
		//-------------
		float textSize = 0.6f;
		// The in-level help builders share one pattern. A resized HUD uses text scale 0.5 instead
		// of 0.6, and each line is a helpText clone at y 1.5 tagged "levelHelpText" for
		// HelpTextDestroy. One switch sets the position before creation and another sets the fixed
		// text after it.
		if (PlayerPrefs.GetString("ResizeGameHud") == "Yes"){
			textSize = 0.5f;	
		}
		float var_x = -3.7f;
		float var_y = 1.5f;
		float var_z = -5.3f;
		//-------------
		GameObject levelHelpTextPrefub = helpText;
		int i = 0;
		int j = 6;
		//--
		while (i < j){
			//----------
			switch (i){
			case 0:
				var_x = -3.7f;
				// The first pair is pinned 2.8 inside the left edge, at x = -4.7 with the default
				// width of 15.
				var_x = -(sizeZ*deviceRatio/2-2.8f);
				var_z = -5.4f;
				break;
			case 1:
				var_x = -3.7f;
				var_x = -(sizeZ*deviceRatio/2-2.8f);
				var_z = -5.9f;
				break;
			case 2:
				var_x = -2.5f;
				var_z = 1f;
				break;
			case 3:
				var_x = -2.5f;
				var_z = 0.5f;
				break;
			case 4:
				var_x = 0.7f;
				var_z = -3.5f;
				break;
			case 5:
				var_x = 0.7f;
				var_z = -4f;
				break;
			}
			//----------
			gameMenuGO = Instantiate (
				levelHelpTextPrefub,
				new Vector3(var_x, var_y, var_z),
				transform.rotation
			) as GameObject;
			gameMenuGO.transform.Rotate(90, 180, 0);
			gameMenuGO.transform.localScale = 
				gameMenuGO.transform.localScale*textSize;
			gameMenuGO.tag = "levelHelpText";
			//---------
			switch (i){
			case 0:
				gameMenuGO.GetComponent<TextMesh>().text = "Put the lighter to the igniter";
				break;
			case 1:
				gameMenuGO.GetComponent<TextMesh>().text = "to launch the rocket";
				break;
			case 2:
				gameMenuGO.GetComponent<TextMesh>().text = "Collect stars to get maximum";
				break;
			case 3:
				gameMenuGO.GetComponent<TextMesh>().text = "points and unlock new worlds";
				break;
			case 4:
				gameMenuGO.GetComponent<TextMesh>().text = "Blow up everything that can be";
				break;
			case 5:
				gameMenuGO.GetComponent<TextMesh>().text = "blown up to complete the level";
				break;
			}
			//----------
			i++;
		}
	}
	//------------------------------------------------------------
	void Level2HelpInit(){
		//-------------
		float textSize = 0.6f;
		if (PlayerPrefs.GetString("ResizeGameHud") == "Yes"){
			textSize = 0.5f;	
		}
		float var_x = -3.7f;
		float var_y = 1.5f;
		float var_z = -5.3f;
		//-------------
		GameObject levelHelpTextPrefub = helpText;
		int i = 0;
		int j = 6;
		//-------------
		while (i < j){
			//----------
			switch (i){
			case 0:
				var_x = -(sizeZ*deviceRatio/2-0.8f);
				var_z = -2.3f;
				break;
			case 1:
				var_x = -(sizeZ*deviceRatio/2-0.8f);
				var_z -= 0.5f;
				break;
			case 2:
				var_x = -(sizeZ*deviceRatio/2-0.8f);
				var_z -= 0.5f;
				break;
			case 3:
				var_x = -(sizeZ*deviceRatio/2-0.8f);
				var_z -= 0.5f;
				break;
			case 4:
				var_x = 3.5f;
				var_z = -1.2f;
				break;
			case 5:
				var_x = 3.5f;
				var_z -= 0.5f;
				break;
			}
			//----------
			gameMenuGO = Instantiate (
				levelHelpTextPrefub,
				new Vector3(var_x, var_y, var_z),
				transform.rotation
			) as GameObject;
			gameMenuGO.transform.Rotate(90, 180, 0);
			gameMenuGO.transform.localScale = 
				gameMenuGO.transform.localScale*textSize;
			gameMenuGO.tag = "levelHelpText";
			//---------
			switch (i){
			case 0:
				gameMenuGO.GetComponent<TextMesh>().text = "Movable rockets can ";
				break;
			case 1:
				gameMenuGO.GetComponent<TextMesh>().text = "(and should) be rotated,";
				break;
			case 2:
				gameMenuGO.GetComponent<TextMesh>().text = "press to rotate the rocket, and press";
				break;
			case 3:
				gameMenuGO.GetComponent<TextMesh>().text = "again to rotate in the opposite direction";
				break;
			case 4:
				gameMenuGO.GetComponent<TextMesh>().text = "Let's make some";
				break;
			case 5:
				gameMenuGO.GetComponent<TextMesh>().text = "major firework";
				break;
			}
			//----------
			i++;
		}
	}
	//------------------------------------------------------------
	void Level3HelpInit(){
		//-------------
		float textSize = 0.6f;
		if (PlayerPrefs.GetString("ResizeGameHud") == "Yes"){
			textSize = 0.5f;	
		}
		float var_x = -3.7f;
		float var_y = 1.5f;
		float var_z = -5.3f;
		//-------------
		GameObject levelHelpTextPrefub = helpText;
		int i = 0;
		int j = 3;
		//-------------
		var_x = 1.5f;
		var_z = -2.3f;
		//-------------
		while (i < j){
			// z drops before each line is made, so the three lines sit at -2.8, -3.3 and -3.8.
			var_z -= 0.5f;
			//-----
			gameMenuGO = Instantiate (
				levelHelpTextPrefub,
				new Vector3(var_x, var_y, var_z),
				transform.rotation
			) as GameObject;
			gameMenuGO.transform.Rotate(90, 180, 0);
			gameMenuGO.transform.localScale = 
				gameMenuGO.transform.localScale*textSize;
			gameMenuGO.tag = "levelHelpText";
			//---------
			switch (i){
			case 0:
				gameMenuGO.GetComponent<TextMesh>().text = "Some rockets are constantly ";
				break;
			case 1:
				gameMenuGO.GetComponent<TextMesh>().text = "rotating, you just need";
				break;
			case 2:
				gameMenuGO.GetComponent<TextMesh>().text = "to find the right moment";
				break;
			}
			//----------
			i++;
		}
	}
	//------------------------------------------------------------
	void ComingSoonHelpInit(){
		//-------------
		float textSize = 1f;
		float var_x = -3.7f;
		float var_y = 1.5f;
		float var_z = -1.3f;
		//-------------
		GameObject levelHelpTextPrefub = helpText;
		int i = 0;
		int j = 1;
		//--
		while (i < j){
			// A single full-size line at x -3.7, z -1.8 with the localised coming-soon text.
			var_z -= 0.5f;
			//-----
			gameMenuGO = Instantiate (
				levelHelpTextPrefub,
				new Vector3(var_x, var_y, var_z),
				transform.rotation
			) as GameObject;
			gameMenuGO.transform.Rotate(90, 180, 0);
			gameMenuGO.transform.localScale = 
				gameMenuGO.transform.localScale*textSize;
			gameMenuGO.tag = "levelHelpText";
			//---------
			switch (i){
			case 0:
				gameMenuGO.GetComponent<TextMesh>().text = 
					PlayerPrefs.GetString("strComingSoon");
				break;
			}
			//----------
			i++;
		}
	}
	//------------------------------------------------------------
	void DestroyObjectsOnLoadScene(){
		//-------
		float var_x = 0;
		// Covers the screen with a loading background sized to the visible area. It then destroys
		// every active object except the background plane, the light, the camera and objects
		// tagged for loading or music.
		float var_y = 5f;
		float var_z = -2.168436f;
		//-------
		gameMenuGO = Instantiate(
			LoadingNewBg, 
			new Vector3(var_x,var_y,var_z), 
			transform.rotation
		) as GameObject;
		gameMenuGO.transform.localScale = 
			new Vector3(
				sizeZ*deviceRatio,
				gameMenuGO.transform.localScale.y,
				sizeZ
			);
		//-------------
		Object[] objects1 = GameObject.FindObjectsOfType(typeof(GameObject));
		// The snapshot includes the cover just made and this component's own object, so they are
		// destroyed too unless their name or tag is on the keep list. Destroy takes effect after
		// the current frame's updates, so the caller can still start the next scene load.
		GameObject go;
        foreach(Object gameO1 in objects1){
            go = (GameObject)gameO1;
			if (
				(go.name != "bgPlane") &&
				(go.name != "__Directional light") &&
				(go.name != "__Main Camera") &&
				(go.tag != "loadingAnimation") &&
				(go.tag != "loadingViewGO") &&
				(go.tag != "GameMusicTag")
			){
				Destroy(go);
			}
        }
		//-------------
		System.GC.Collect(); 
	    // Two collections with a wait for finalizers between them run before unused assets are
	    // unloaded.
	    System.GC.WaitForPendingFinalizers(); 
		System.GC.Collect(); 
		Resources.UnloadUnusedAssets();
	}
	//------------------------------------------------------------
	void LevelWinAnimStateCode(){
		//-----------
		if (levelStars > levelWinAnimState){
			//----------
			float gmGOSize_z = 5.5f;
			// Handles one frame of a star reveal. While the state is below levelStars, the first
			// frame spawns an animated bonus, a light and the final star at x = (state-1)*1.5.
			// Later frames step the bonus texture's x offset by 0.1 and shrink the light until the
			// offset reaches 0.9; then both are removed and the state advances. States at or above
			// levelStars just advance, so with 2 stars, state 2 goes straight to 3.
			float gmGOSize_y = 5.4f -0.1f;
			//--
			if (!levelWinStartAnim){
				//--
				BonusActiveGO = Instantiate(
					BonusActiveNoAnim,
					new Vector3(
						(levelWinAnimState-1)*1.5f, 
						gmGOSize_y, 
						-1.4f
					), 
					transform.rotation
				) as GameObject;
				//--
				BonusActiveNoAnimLightGO = Instantiate(
					BonusActiveNoAnimLight,										   
					new Vector3(										 
						(levelWinAnimState-1)*1.5f,										 
						gmGOSize_z + 0.2f,										 
						-1.4f
					), 
					transform.rotation
				) as GameObject;	
				// The light copies the bonus clone's scale so both start at the same size.
				BonusActiveNoAnimLightGO.transform.localScale = 
					BonusActiveGO.transform.localScale;
				//--
				gameMenuGO = Instantiate(
					menuStarAnim,
					new Vector3(
						(levelWinAnimState-1)*1.5f-0.05f,
						gmGOSize_z,
						-1.3199999f
					), 
					transform.rotation
				) as GameObject;
				// The permanent star is tagged "gameMenu" and stays with the window; the bonus and
				// the light are destroyed when their step ends.
				gameMenuGO.transform.localScale *= 1.2f;
				gameMenuGO.tag = "gameMenu";
				//--
				levelWinStartAnim = true;
			} else{
				//----------
				if (BonusActiveGO){
					Vector2 newTextOffset = 
						BonusActiveGO.renderer.material.GetTextureOffset("_MainTex");
					// From an offset of 0 this takes about nine frames, each one shrinking the
					// light to 0.8 of its previous size.
					if (newTextOffset.x < 0.9){
						newTextOffset.x = newTextOffset.x + 0.1f;
						BonusActiveGO.renderer.material.SetTextureOffset(
							"_MainTex",newTextOffset
						);
						BonusActiveNoAnimLightGO.transform.localScale *= 0.8f;
					} else{
						// levelWinStartAnim is cleared so the next state spawns fresh objects.
						levelWinStartAnim = false;
						levelWinAnimState++;	
						Destroy(BonusActiveGO);
						Destroy(BonusActiveNoAnimLightGO);
					}
				}
				//----------
			}
			//--
		} else{
			levelWinAnimState++;
		}
	}
	//------------------------------------------------------------
	void ButtonClickSoundPlay(){
		// Plays the click only when the stored sound setting is exactly "On".
		if (PlayerPrefs.GetString("sound") == "On"){
			audio.PlayOneShot(buttonClickSound);	
		}
	}
	//------------------------------------------------------------
	void PortationForCurrentDevice(){
		//----------------------------------------------------------
		float ObjectDeltaPos = 0f;
		//----MAIN.MENU------------------
		if (Application.loadedLevelName == "__MainMenu"){
			//--
			gameMenuGO = GameObject.Find("bgPlane");
			// Fits each known scene to the visible width: backgrounds are scaled to
			// sizeZ*deviceRatio and corner buttons are pinned 1.2 inside the edges. In the main
			// menu, the settings button goes to the left edge and the info button to the right,
			// landing at x -6.3 and 6.3 with the default width.
			gameMenuGO.transform.localScale =
				new Vector3(
					sizeZ*deviceRatio,
					gameMenuGO.transform.localScale.y,
					sizeZ
				);
			//--
			gameMenuGO = GameObject.Find("bgPlane4");
			gameMenuGO.transform.localScale =
				new Vector3(
					sizeZ*deviceRatio,
					gameMenuGO.transform.localScale.y,
					gameMenuGO.transform.localScale.z
				);
			//--
			gameMenuGO = GameObject.Find("bgPlane5");
			gameMenuGO.transform.localScale =
				new Vector3(
					sizeZ*deviceRatio,
					gameMenuGO.transform.localScale.y,
					gameMenuGO.transform.localScale.z
				);
			//--
			gameMenuGO = GameObject.Find("bgPlane6");
			gameMenuGO.transform.localScale =
				new Vector3(
					sizeZ*deviceRatio,
					gameMenuGO.transform.localScale.y,
					gameMenuGO.transform.localScale.z
				);
			//----
			ObjectDeltaPos = (sizeZ*deviceRatio/2-1.2f);
			//--
			ObjectDeltaPos = -(sizeZ*deviceRatio/2-1.2f);
			gameMenuGO = GameObject.Find("SettingsButton");
			gameMenuGO.transform.position = new Vector3(
				ObjectDeltaPos,
				gameMenuGO.transform.position.y,
				gameMenuGO.transform.position.z
			);
			//--
			ObjectDeltaPos = (sizeZ*deviceRatio/2-1.2f);
			gameMenuGO = GameObject.Find("InfoButton");
			gameMenuGO.transform.position = new Vector3(
				ObjectDeltaPos,
				gameMenuGO.transform.position.y,
				gameMenuGO.transform.position.z
			);
			//----
		//----Intro.outro----------------
		} else if (Application.loadedLevelName == "__MainOutroLite"){
			//--
			ObjectDeltaPos = -(sizeZ*deviceRatio/2-1.2f);
			// The lite outro pins its back and buy buttons to the two edges; its settings
			// background is scaled only if present.
			gameMenuGO = GameObject.Find("BackWorldButton");
			gameMenuGO.transform.position = new Vector3(
				ObjectDeltaPos,
				gameMenuGO.transform.position.y,
				gameMenuGO.transform.position.z
			);
			//--
			ObjectDeltaPos = (sizeZ*deviceRatio/2-1.2f);
			gameMenuGO = GameObject.Find("BuyGameButton");
			gameMenuGO.transform.position = new Vector3(
				ObjectDeltaPos,
				gameMenuGO.transform.position.y,
				gameMenuGO.transform.position.z
			);
			gameMenuGO = GameObject.Find("bgPlane");
			gameMenuGO.transform.localScale =
				new Vector3(
					sizeZ*deviceRatio,
					gameMenuGO.transform.localScale.y,
					sizeZ
				);
			gameMenuGO = GameObject.Find("bgSettingsMenu");
			if(gameMenuGO){
				gameMenuGO.transform.localScale =
					new Vector3(
						sizeZ*deviceRatio,
						gameMenuGO.transform.localScale.y,
						sizeZ
					);
			}
		//----WORLD----------------------
		} else if (Application.loadedLevelName == "__ChooseWorld"){
			//--
			gameMenuGO = GameObject.Find("ChooseWorldText");
			// The world chooser shrinks its title to 0.65 and pins the back button to the left
			// edge.
			gameMenuGO.transform.localScale = 
				gameMenuGO.transform.localScale*0.65f;
			//----
			ObjectDeltaPos = -(sizeZ*deviceRatio/2-1.2f);
			gameMenuGO = GameObject.Find("BackWorldButton");
			gameMenuGO.transform.position = new Vector3(
				ObjectDeltaPos,
				gameMenuGO.transform.position.y,
				gameMenuGO.transform.position.z
			);
			//--
			gameMenuGO = GameObject.Find("bgPlane");
			gameMenuGO.transform.localScale =
				new Vector3(
					sizeZ*deviceRatio,
					gameMenuGO.transform.localScale.y,
					sizeZ
				);
			//--
			gameMenuGO = GameObject.Find("bgPlane3");
			gameMenuGO.transform.localScale =
				new Vector3(
					sizeZ*deviceRatio,
					gameMenuGO.transform.localScale.y,
					sizeZ
				);
			//----
		//----LEVELS----------------------
		} else if (
			Application.loadedLevelName == "__ChooseLevel1" ||
			Application.loadedLevelName == "__ChooseLevel2" ||
			Application.loadedLevelName == "__ChooseLevel3" ||
			Application.loadedLevelName == "__ChooseLevel4"
		){
			//--
			gameMenuGO = GameObject.Find("ChooseWorldText");
			// The level choosers do the same with a 0.6 title; bgPlane3 and bgPlane4 are scaled
			// only if present.
			gameMenuGO.transform.localScale = 
				gameMenuGO.transform.localScale*0.6f;
			//----
			ObjectDeltaPos = -(sizeZ*deviceRatio/2-1.2f);
			gameMenuGO = GameObject.Find("BackLevelButton");
			gameMenuGO.transform.position = new Vector3(
				ObjectDeltaPos,
				gameMenuGO.transform.position.y,
				gameMenuGO.transform.position.z
			);
			//--
			gameMenuGO = GameObject.Find("bgPlane");
			gameMenuGO.transform.localScale =
				new Vector3(
					sizeZ*deviceRatio,
					gameMenuGO.transform.localScale.y,
					sizeZ
				);
			//--
			gameMenuGO = GameObject.Find("bgPlane3");
			if(gameMenuGO){
				gameMenuGO.transform.localScale =
					new Vector3(
						sizeZ*deviceRatio,
						gameMenuGO.transform.localScale.y,
						sizeZ
					);
			}
			//--
			gameMenuGO = GameObject.Find("bgPlane4");
			if(gameMenuGO){
				gameMenuGO.transform.localScale =
					new Vector3(
						sizeZ*deviceRatio,
						gameMenuGO.transform.localScale.y,
						sizeZ
					);
			}
		//----LEVEl----------------------
		} else if (
			Application.loadedLevelName.Substring(0,7) == "__world" && 
			Application.loadedLevelName.Substring(9,5) == "level"
		){
			//----------------------------------------------------
			float deviceRationMinimum = 1.6f;
			// Level scenes stretch the background to at least 1.6 times sizeZ.
			if (deviceRatio > deviceRationMinimum){
				deviceRationMinimum = deviceRatio;	
			}
			//--
			gameMenuGO = GameObject.Find("bgPlane");
			gameMenuGO.transform.localScale =
				new Vector3(
					sizeZ*deviceRationMinimum,
					gameMenuGO.transform.localScale.y,
					sizeZ
				);
			//----
			gameMenuGO = GameObject.Find("PauseButton");
			//Check.hud..
			if (PlayerPrefs.GetString("ResizeGameHud") == "Yes"){
				// The pause button goes 1 unit inside the right edge: at z 2.1 and scale 1.2 with
				// a resized HUD, or at z 1.9 otherwise. With the default width, x = 6.5.
				ObjectDeltaPos = (sizeZ*deviceRatio/2-1f);
				gameMenuGO.transform.localScale = 
					new Vector3(
						1.2f,
						gameMenuGO.transform.localScale.y,
						1.2f
					);
				gameMenuGO.transform.position = new Vector3(
					ObjectDeltaPos,
					gameMenuGO.transform.position.y,
					//---------
					2.1f
					//---------
				);
			} else{
				ObjectDeltaPos = (sizeZ*deviceRatio/2-1f);
				gameMenuGO.transform.position = new Vector3(
					ObjectDeltaPos,
					gameMenuGO.transform.position.y,
					//---------
					1.9f
					//---------
				);
			}
			//--
			gameMenuGO = GameObject.Find("ReloadButton");
			if (PlayerPrefs.GetString("ResizeGameHud") == "Yes"){
				// Reload sits to its left: 2.4 inside the edge (x 5.1) with a resized HUD, or 2.55
				// inside (x 4.95) otherwise.
				ObjectDeltaPos = (sizeZ*deviceRatio/2-2.4f);
				gameMenuGO.transform.localScale = 
					new Vector3(
						1.2f,
						gameMenuGO.transform.localScale.y,
						1.2f
					);
				gameMenuGO.transform.position = new Vector3(
					ObjectDeltaPos,
					gameMenuGO.transform.position.y,
					//---------
					2.1f
					//---------
				);	
			} else{
				ObjectDeltaPos = (sizeZ*deviceRatio/2-2.55f);
				gameMenuGO.transform.position = new Vector3(
					ObjectDeltaPos,
					gameMenuGO.transform.position.y,
					//---------
					1.9f
					//---------
				);
			}
			//--
			if (PlayerPrefs.GetString("lightVersionOn") != "On"){
				//--
				gameMenuGO = Instantiate(helpButton, new Vector3(
						10,
						1.55f,
						10
					), transform.rotation) as GameObject; 
				//--
				if (Application.platform == RuntimePlatform.IPhonePlayer){
					// The help button is made off to the side at (10, 1.55, 10) and moved into
					// place below. Its name decides how a press is handled: on the iPhone player
					// it is "HelpButton" while WorldHelpCount is positive and "HelpButtonBuy"
					// otherwise. Elsewhere it waits as "HelpButtonWait" until Update renames it.
					if (PlayerPrefs.GetInt("WorldHelpCount") > 0){
						gameMenuGO.name = "HelpButton";	
					} else{
						gameMenuGO.name = "HelpButtonBuy";
					}
					// On the iPhone player, the remaining count is shown as a text child of the
					// button image, with a backing image behind it. helpLaunchCountGO is kept so
					// later changes to the count can rewrite it.
					Transform childrenEmpty = gameMenuGO.transform.FindChild("HelpButtonImage");
					childrenEmpty.localScale *= 0.8f;
					childrenEmpty.localPosition += new Vector3(0.01f,0,0.03f);
					helpLaunchCountGO = Instantiate(
						buttonText,
						gameMenuGO.transform.position,
						transform.rotation
					) as GameObject;
					helpLaunchCountGO.transform.eulerAngles = new Vector3(90f,0,0);
					helpLaunchCountGO.GetComponent<TextMesh>().text = 
						PlayerPrefs.GetInt("WorldHelpCount").ToString();
					helpLaunchCountGO.transform.localScale *= 0.6f;
					helpLaunchCountGO.transform.parent = childrenEmpty;
					helpLaunchCountGO.transform.localPosition = new Vector3(-1.03f,30000f,-0.5f);
					helpLaunchCountBackGO = Instantiate(
						helpLaunchCountBack,
						transform.position,
						transform.rotation
					) as GameObject;
					helpLaunchCountBackGO.transform.localScale *= 0.77f;
					helpLaunchCountBackGO.transform.parent = childrenEmpty;
					helpLaunchCountBackGO.transform.localPosition = 
						new Vector3(-1f,28000f,-0.69f);
				} else{
					gameMenuGO.name = "HelpButtonWait";
				}
				//--
				if (PlayerPrefs.GetString("ResizeGameHud") == "Yes"){
					// Help goes 3.8 inside the right edge with a resized HUD (x 3.7), or 4.1
					// inside otherwise (x 3.4).
					ObjectDeltaPos = (sizeZ*deviceRatio/2-3.8f);
					gameMenuGO.transform.localScale = 
						new Vector3(
							1.2f,
							gameMenuGO.transform.localScale.y,
							1.2f
						);
					gameMenuGO.transform.position = new Vector3(
						ObjectDeltaPos,
						gameMenuGO.transform.position.y,
						//---------
						2.1f
						//---------
					);	
				} else{
					ObjectDeltaPos = (sizeZ*deviceRatio/2-4.1f);
					gameMenuGO.transform.position = new Vector3(
						ObjectDeltaPos,
						gameMenuGO.transform.position.y,
						//---------
						1.9f
						//---------
					);
				}
				//----------------
				if (Application.platform != RuntimePlatform.IPhonePlayer){
					// The gray overlay is made only where Update animates it, outside the iPhone
					// player when lightVersionOn is not "On"; gameMenuGO must still be the help
					// button at this point.
					InitHelpLaunchGray();
				}
				//----------------
			}
			//----------------------------------------------------
		}
       	//----------------------------------------------------------
	}
	//------------------------------------------------------------
	void InitHelpLaunchGray(){
		// Covers the help button with a gray overlay 0.4 above it, scaled to 3.48 times the
		// button's x scale. The texture shows a half-by-half window, which Update pans.
		helpLaunchGrayGO = Instantiate(
			helpLaunchGray,
			gameMenuGO.transform.position + new Vector3(0f,0.4f,0f),
			gameMenuGO.transform.rotation
		) as GameObject;
		helpLaunchGrayGO.transform.eulerAngles = new Vector3(270f,180f,0f);
		float row = gameMenuGO.transform.localScale.x*3.48f;
		helpLaunchGrayGO.transform.localScale = new Vector3(row,row,row);
		helpLaunchGrayGO.renderer.material.mainTextureScale = new Vector2(0.5f,0.5f);
	}
	//------------------------------------------------------------ 
	void ChangeGameLanguage(){
		// Turns off automatic language choice and steps the stored language through a fixed cycle;
		// Czech, and any value not in the cycle, moves to Russian.
		PlayerPrefs.SetString("autoLocalization","Off");
		string curLocal = PlayerPrefs.GetString("systemLanguage");
		if (curLocal == "Russian"){
			PlayerPrefs.SetString("systemLanguage","English");
		} else if (curLocal == "English"){
			PlayerPrefs.SetString("systemLanguage","French");
		} else if (curLocal == "French"){
			PlayerPrefs.SetString("systemLanguage","Italian");
		} else if (curLocal == "Italian"){
			PlayerPrefs.SetString("systemLanguage","German");
		} else if (curLocal == "German"){
			PlayerPrefs.SetString("systemLanguage","Spanish");
		} else if (curLocal == "Spanish"){
			PlayerPrefs.SetString("systemLanguage","Polish");
		} else if (curLocal == "Polish"){
			PlayerPrefs.SetString("systemLanguage","Czech");
		} else{
			PlayerPrefs.SetString("systemLanguage","Russian");
		}
		// The change is announced to this object's components by message; with the default
		// options, Unity logs an error if no component receives it.
		gameObject.SendMessage("OnChangeSysLang");
	}
	//----
	void OnChangeSysLangOk(){
		//-----------
		gameMenuGO = GameObject.Find("strLanguageNameGO");
		// Rewrites the visible labels after a language change, looking up the settings labels by
		// name; it expects the settings view and the main menu labels to exist.
		gameMenuGO.GetComponent<TextMesh>().text = 
				PlayerPrefs.GetString("strLanguageName");
		//-----------
		gameMenuGO = GameObject.Find("strClearProgressGO1");
		gameMenuGO.GetComponent<TextMesh>().text = 
				PlayerPrefs.GetString("strResetGame1");
		gameMenuGO = GameObject.Find("strClearProgressGO2");
		gameMenuGO.GetComponent<TextMesh>().text = 
				PlayerPrefs.GetString("strResetGame2");
		//-----------
		gameMenuGO = GameObject.Find("settingsOptionsText");
		gameMenuGO.GetComponent<TextMesh>().text = 
				PlayerPrefs.GetString("strOptions");
		// With lightVersionOn "On", the more-games lines take the buy-full-version keys here.
		textMainMenuPlay.GetComponent<TextMesh>().text = 
				PlayerPrefs.GetString("strPlayGame");
		//-----------
		if (PlayerPrefs.GetString("lightVersionOn") == "On"){
			textMainMenuMore1.GetComponent<TextMesh>().text = 
				PlayerPrefs.GetString("strBuyFullVersion1");	
		} else{
			textMainMenuMore1.GetComponent<TextMesh>().text = 
				PlayerPrefs.GetString("strMoreGames1");
		}
		//-----------
		if (PlayerPrefs.GetString("lightVersionOn") == "On"){
			textMainMenuMore2.GetComponent<TextMesh>().text = 
				PlayerPrefs.GetString("strBuyFullVersion2");	
		} else{
			textMainMenuMore2.GetComponent<TextMesh>().text = 
				PlayerPrefs.GetString("strMoreGames2");
		}
		//-----------
	}
	//------------------------------------------------------------
	void OnViewSettingsQuestion(){
		//--
		string prefubName = string.Empty;
		// Builds a modal dialog chosen by questionType. Each known type names the prefabs, the
		// text key and the yes and no button names, and those button names are what
		// OnButtonTouchUp reacts to. Every piece carries "settingsQuestionTag" so
		// OnDestroySettingsQuestion can remove it.
		string prefubNameCenter = string.Empty;
		string textName = string.Empty;
		string yepButName = string.Empty;
		string noButName = string.Empty;
		//--
		if (questionType == "settings_clear"){
			prefubName = "SettingsQuestion";
			prefubNameCenter = "SettingsQuestionCenter";
			textName = "strAreYouSure";
			yepButName = "SettingsQuestionButtonYep";
			noButName = "SettingsQuestionButtonNo";
		} else if (questionType == "help_buy"){
			prefubName = "SettingsQuestion";
			prefubNameCenter = "SettingsQuestionCenter";
			textName = "strHelpBuy01";
			yepButName = "HelpButtonBuyYep";
			noButName = "HelpButtonBuyNo";
		} else if (questionType == "help_launch"){
			prefubName = "SettingsQuestion";
			prefubNameCenter = "SettingsQuestionCenter";
			textName = "strHelpBuy03";
			yepButName = "HelpButtonLaunchYep";
			noButName = "HelpButtonBuyNo";
		} else if (questionType == "world_buy_2"){
			prefubName = "SettingsQuestion";
			prefubNameCenter = "SettingsQuestionCenter";
			textName = "strHelpBuy02";
			yepButName = "WorldButtonBuyYep2";
			noButName = "WorldButtonBuyNo";
		} else if (questionType == "world_buy_3"){
			prefubName = "SettingsQuestion";
			prefubNameCenter = "SettingsQuestionCenter";
			textName = "strHelpBuy02";
			yepButName = "WorldButtonBuyYep3";
			noButName = "WorldButtonBuyNo";
		} else if (questionType == "rate_app"){
			prefubName = "SettingsQuestion";
			prefubNameCenter = "SettingsQuestionCenter";
			textName = "strRateApp";
			yepButName = "RateAppYep";
			noButName = "RateAppNever";
		}
		//--------------
		GameObject TempGameObject = (GameObject)Resources.Load(prefubName);
		// The backing prefab is loaded from Resources, forced to opaque white and renamed.
		gameMenuGO = Instantiate(
			TempGameObject, 
			new Vector3(
				0,
				4.1f,
				-2.168436f
			), 
			transform.rotation
		) as GameObject;
		gameMenuGO.renderer.material.color = new Color(1, 1, 1, 1);
		gameMenuGO.tag = "settingsQuestionTag";
		gameMenuGO.name = "SettingsQuestion";
		//---
		TempGameObject = (GameObject)Resources.Load(prefubNameCenter);
		gameMenuGO = Instantiate(
			TempGameObject,
			new Vector3(0, 4.2f, -1.5f), 
			transform.rotation
		) as GameObject;
		// The centre strip spans the visible width and a depth of width/2.8, about 5.36 with the
		// default width of 15.
		gameMenuGO.transform.localScale = new Vector3(
			sizeZ*deviceRatio,
			gameMenuGO.transform.localScale.y,
			sizeZ*deviceRatio/2.8f
		);
		gameMenuGO.tag = "settingsQuestionTag";
		gameMenuGO.name = "SettingsQuestionCenter";
		TempGameObject = null;
		//--------------
		if (questionType != "rate_app"){
			//------------
			float scale = 1f;
			// Two-button layout: the text at z -0.8, yes at x -2.4 and no at x 2.4, both at z
			// -2.55.
			float pos_x_sizeZ = 2.4f;
			float textY = 4.4f;
			float vecZ = -2.55f;
			scale = 0.65f;
			//---
			gameMenuGO = Instantiate(
				buttonText,
				new Vector3(
					0, 
					textY + 0.5f, 
					-0.8f
				),
				transform.rotation) as GameObject;
			gameMenuGO.transform.localScale *= scale;
			gameMenuGO.transform.Rotate(90, 180, 0);
			gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString(textName);
			gameMenuGO.GetComponent<TextMesh>().alignment = TextAlignment.Center;
			gameMenuGO.tag = "settingsQuestionTag";
			//--
			gameMenuGO = Instantiate(
				menuButton,
				new Vector3(-pos_x_sizeZ, textY, vecZ),
				transform.rotation) as GameObject;
			gameMenuGO.transform.localScale = gameMenuGO.transform.localScale * 0.9f;
			gameMenuGO.tag = "settingsQuestionTag";
			gameMenuGO.name = yepButName;
			//-------
			scale = 0.65f;
			gameMenuGO = Instantiate(
				buttonText,
				new Vector3(-pos_x_sizeZ, textY + 0.5f, vecZ - 0.11f),
				transform.rotation) as GameObject;
			gameMenuGO.transform.localScale *= scale;
			gameMenuGO.transform.Rotate(90, 180, 0);
			gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strYes");
			gameMenuGO.tag = "settingsQuestionTag";
			// Label names are fixed whatever the question type, so the press handlers find them by
			// these names.
			gameMenuGO.name = "SettingsQuestionTextYep";
			//-------
			gameMenuGO = Instantiate(
				menuButton,
				new Vector3(pos_x_sizeZ, textY, vecZ),
				transform.rotation) as GameObject;
			gameMenuGO.transform.localScale = gameMenuGO.transform.localScale * 0.9f;
			gameMenuGO.tag = "settingsQuestionTag";
			gameMenuGO.name = noButName;
			//-------
			scale = 0.65f;
			gameMenuGO = Instantiate(
				buttonText,
				new Vector3(pos_x_sizeZ, textY + 0.5f, vecZ - 0.11f),
				transform.rotation) as GameObject;
			gameMenuGO.transform.localScale *= scale;
			gameMenuGO.transform.Rotate(90, 180, 0);
			gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strNo");
			gameMenuGO.tag = "settingsQuestionTag";
			gameMenuGO.name = "SettingsQuestionTextNo";
		} else{
			//------------
			float scale = 1f;
			// The rating dialog has three buttons at x -4.1, 0 and 4.1, all at z -3.3: rate now,
			// later and never.
			float delta_y = 4.1f;
			float textY = 4.4f;
			float vecZ = -3.3f;
			//---
			scale = 0.55f;
			gameMenuGO = Instantiate(
				buttonText,
				new Vector3(
					0, 
					textY + 0.5f, 
					-1.2f
				),
				transform.rotation) as GameObject;
			gameMenuGO.transform.localScale *= scale;
			gameMenuGO.transform.Rotate(90, 180, 0);
			gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString(textName);
			gameMenuGO.GetComponent<TextMesh>().alignment = TextAlignment.Center;
			gameMenuGO.tag = "settingsQuestionTag";
			//--
			gameMenuGO = Instantiate(
				menuButton,
				new Vector3(-delta_y, textY, vecZ),
				transform.rotation) as GameObject;
			gameMenuGO.transform.localScale = gameMenuGO.transform.localScale * 0.8f;
			gameMenuGO.tag = "settingsQuestionTag";
			gameMenuGO.name = yepButName;
			//-------
			scale = 0.55f;
			gameMenuGO = Instantiate(
				buttonText,
				new Vector3(
					-delta_y,
					textY + 0.5f, vecZ - 0.11f
				),
				transform.rotation) as GameObject;
			gameMenuGO.transform.localScale *= scale;
			gameMenuGO.transform.Rotate(90, 180, 0);
			gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strRateNow");
			gameMenuGO.tag = "settingsQuestionTag";
			gameMenuGO.name = "SettingsQuestionTextYep";
			//-------
			gameMenuGO = Instantiate(
				menuButton,
				new Vector3(delta_y, textY, vecZ),
				transform.rotation) as GameObject;
			gameMenuGO.transform.localScale = gameMenuGO.transform.localScale * 0.8f;
			gameMenuGO.tag = "settingsQuestionTag";
			gameMenuGO.name = noButName;
			//-------
			scale = 0.55f;
			gameMenuGO = Instantiate(
				buttonText,
				new Vector3(
					delta_y, 
					textY + 0.5f,
					vecZ - 0.11f
				),
				transform.rotation) as GameObject;
			gameMenuGO.transform.localScale *= scale;
			gameMenuGO.transform.Rotate(90, 180, 0);
			gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strRateNever");
			gameMenuGO.tag = "settingsQuestionTag";
			gameMenuGO.name = "SettingsQuestionTextNo";
			//--
			gameMenuGO = Instantiate(
				menuButton,
				new Vector3(0f, textY, vecZ),
				transform.rotation) as GameObject;
			gameMenuGO.transform.localScale = gameMenuGO.transform.localScale * 0.8f;
			gameMenuGO.tag = "settingsQuestionTag";
			gameMenuGO.name = "RateAppLater";
			//-------
			scale = 0.55f;
			gameMenuGO = Instantiate(
				buttonText,
				new Vector3(0f, textY + 0.5f, vecZ - 0.11f),
				transform.rotation) as GameObject;
			gameMenuGO.transform.localScale *= scale;
			gameMenuGO.transform.Rotate(90, 180, 0);
			gameMenuGO.GetComponent<TextMesh>().text = PlayerPrefs.GetString("strRateLater");
			gameMenuGO.tag = "settingsQuestionTag";
			gameMenuGO.name = "SettingsQuestionTextLater";
		}
		//-----------
	}
	//------------------------------------------------------------ 
	void OnDestroySettingsQuestion(){
        // Removes every object tagged "settingsQuestionTag", closing whatever dialog is open.
        GameObject[] objects1 = GameObject.FindGameObjectsWithTag("settingsQuestionTag");
		GameObject go;
        foreach(Object gameO1 in objects1){
            go = (GameObject)gameO1;
			if (go.tag == "settingsQuestionTag"){
				Destroy(go.gameObject);
			}
        }
		objects1 = null;
	}
	//------------------------------------------------------------
	void OnClearProgressInPlayerPrefs(){
		// Resets progress. Only world 1 stays open, all star counters return to 0, and each of the
		// 5 worlds' 75 levels has its unlock value and best score reset.
		PlayerPrefs.SetInt("worldOpen1",1);
		PlayerPrefs.SetInt("worldOpen2",0);
		PlayerPrefs.SetInt("worldOpen3",0);
		PlayerPrefs.SetInt("worldOpen4",0);
		PlayerPrefs.SetInt("worldOpen5",0);
		PlayerPrefs.SetInt("allStars",0);
		PlayerPrefs.SetInt("worldStars1",0);
		PlayerPrefs.SetInt("worldStars2",0);
		PlayerPrefs.SetInt("worldStars3",0);
		PlayerPrefs.SetInt("worldStars4",0);
		PlayerPrefs.SetInt("worldStars5",0);
		//----------------------------------
		int curWorld = 0;
		float curLevel = 0f;
		int curLevelMax = 75;
		int curWorldMax = 5;
		for(curWorld = 0; curWorld < curWorldMax; curWorld++){
			//-----------
			for (curLevel = 0f; curLevel < curLevelMax; curLevel ++){
				// The first level of each world is set to 2, the unlocked value, and the rest to
				// 0. The level number is a float whose ToString gives "1" for 1f, so the keys
				// match scene names like "__world1-level1".
				if (curLevel == 0f){
					PlayerPrefs.SetInt(
						"__world" + (curWorld+1).ToString() + 
						"-level" + (curLevel+1f).ToString(), 
						2
					);	
				} else{
					PlayerPrefs.SetInt(
						"__world" + (curWorld+1).ToString() + 
						"-level" + (curLevel+1f).ToString(), 
						0
					);	
				}
				PlayerPrefs.SetFloat(
					"__world" + (curWorld+1).ToString() + 
					"-level" + (curLevel+1f).ToString() +
					"Points", 
					0
				);
			}
			//-----------
		}
		//----------------------------------
		PlayerPrefs.SetFloat("AllScorePoints",0);
		//-------------
		if(Application.platform == RuntimePlatform.IPhonePlayer){
			// On the iPhone player, a scene object found by name is told to reset scores; then
			// everything is saved at once.
			GameObject.Find("GameCenter").SendMessage("OnResetScore");
		}
		//-------------
		PlayerPrefs.Save();
	}
	//------------------------------------------------------------ 
	void BuyWorldHelp(){
		//------
		OnDestroySettingsQuestion();
		// Closes the dialog and shows the waiting overlay. On the iPhone player, it then passes
		// the world digit at index 7, as a float, in the OnBuyWorldHelp message.
		BuyWorldWaitAnimation();
		//------
		string str1Local = Application.loadedLevelName.Substring(7,1);
		if (Application.platform == RuntimePlatform.IPhonePlayer){
			float world = int.Parse(str1Local);
			GameObject.Find("GameCenter").SendMessage("OnBuyWorldHelp",world);
		}
	}
	//------------------------------------------------------------ 
	void BuyWorldOpen(float worldNum){
		//------
		OnDestroySettingsQuestion();
		BuyWorldWaitAnimation();
		//------
		if (Application.platform == RuntimePlatform.IPhonePlayer){
			// The release handler passes the world number (2 or 3), which is forwarded the same
			// way.
			GameObject.Find("GameCenter").SendMessage("OnBuyWorldOpen",worldNum);
		}
	}
	//------------------------------------------------------------ 
	void BuyWorldWaitAnimation(){
		//--------
		GameObject TempGameObject = (GameObject)Resources.Load("LoadingWorldView");
		gameMenuGO = Instantiate(
			TempGameObject, 
			new Vector3(
				0,
				4f,
				-2.168436f
			), 
			transform.rotation
		) as GameObject;
		// The overlay pieces are renamed so OnBuyWorldHelpFalse can find and remove them.
		gameMenuGO.name = "LoadingWorldView";
		TempGameObject = null;
		//--------
		GameObject loadingWorldTextAnim = Resources.Load("LoadingWorldAnimation") as GameObject;
		gameMenuGO = Instantiate(
			loadingWorldTextAnim,
			new Vector3(
				sizeZ*deviceRatio/2-1.4f,
				4.5f,
				-6.1f
			),
			transform.rotation) as GameObject;
		gameMenuGO.name = "LoadingWorldAnimation";
		loadingWorldTextAnim = null;
		//--------
	}
	//------------------------------------------------------------ 
	void BuyWorldHelpPause(){
		// Pauses without a pause view: players get OnPause, time stops and the static flag is set,
		// so OnButtonTouchDown refuses the help button while a dialog is open.
		Object[] objects1 = GameObject.FindGameObjectsWithTag("Player");
		GameObject go;
		foreach(Object gameO1 in objects1){
            go = (GameObject)gameO1;
            if (go.CompareTag("Player")){				
				go.SendMessage("OnPause",SendMessageOptions.DontRequireReceiver);
			}
		}
		Time.timeScale = 0;
		pause = true;
	}
	//------------------------------------------------------------ 
	void BuyWorldHelpPauseEnd(){
		Object[] objects1 = GameObject.FindGameObjectsWithTag("Player");
		GameObject go;
		foreach(Object gameO1 in objects1){
            go = (GameObject)gameO1;
            if (go.CompareTag("Player")){
				go.SendMessage("OnPauseEnd",SendMessageOptions.DontRequireReceiver);
			}
		}
		// Mirror of BuyWorldHelpPause; it does not check whether a pause was active.
		Time.timeScale = 1;
		pause = false;
	}
	//------------------------------------------------------------
	void OnBuyWorldHelpOk(string sms){
		// Only the "_true" result grants help. The overlay goes, a "HelpButtonBuy" button becomes
		// "HelpButton", 20 uses are added and saved, and the count label is rewritten.
		if (sms == "_true"){
			if (helpLaunchGrayGO){
				Destroy(helpLaunchGrayGO.gameObject);	
			}
			gameMenuGO = null;
			gameMenuGO = GameObject.Find("HelpButtonBuy");
			if (gameMenuGO){
				gameMenuGO.name = "HelpButton";
			}
			gameMenuGO = null;
			int HelpCount = PlayerPrefs.GetInt("WorldHelpCount");
			HelpCount += 20;
			PlayerPrefs.SetInt("WorldHelpCount",HelpCount);
			PlayerPrefs.Save();
			helpLaunchCountGO.GetComponent<TextMesh>().text = 
				PlayerPrefs.GetInt("WorldHelpCount").ToString();
			BuyWorldHelpPauseEnd();
			// Reuses the failure path to remove the waiting overlay. With questionType "help_buy",
			// that path calls BuyWorldHelpPauseEnd a second time, setting the same values.
			OnBuyWorldHelpFalse("_false");
		}
	}
	//------------------------------------------------------------
	void OnBuyWorldOpenOk(string sms){
		if (sms == "worldOpen2"){
			PlayerPrefs.SetInt("worldOpen2",1);
			PlayerPrefs.Save();
			// After world 2 or 3 is unlocked, the current scene reloads so it is rebuilt with the
			// new unlock.
			Application.LoadLevel(Application.loadedLevelName);
		} else if (sms == "worldOpen3"){
			PlayerPrefs.SetInt("worldOpen3",1);
			PlayerPrefs.Save();
			Application.LoadLevel(Application.loadedLevelName);
		}
	}
	//------------------------------------------------------------ 
	void OnBuyWorldHelpFalse(string sms){
		// Removes the waiting overlay by name. The pause ends only after the help purchase
		// question, since the world purchase questions do not pause.
		if (sms == "_false"){
			//----
			GameObject loadingWorldView = GameObject.Find("LoadingWorldView");
			if (loadingWorldView){
				Destroy(loadingWorldView.gameObject);	
			}
			loadingWorldView = null;
			//----
			GameObject loadingWorldAnimation = GameObject.Find("LoadingWorldAnimation");
			if (loadingWorldAnimation){
				Destroy(loadingWorldAnimation.gameObject);	
			}
			loadingWorldAnimation = null;
			//----
			if(questionType == "help_buy"){
				BuyWorldHelpPauseEnd();
			}
		}
	}
	//------------------------------------------------------------ 
	void OnButtonTouchDown(){
		//----------------------
		if(Physics.Raycast(ray, out hit, 100)) {
			//----------------------
	        CompName = hit.collider.name;
			//----------------------
        	if (
				((CompName == 
					"PauseButton") && 
					CameraMove.RocketOn) ||
				((CompName == 
					"ReloadButton") && 
					CameraMove.RocketOn) ||
				((CompName == 
					"HelpButton") && 
					CameraMove.RocketOn && 
					!FireMove.zippoDragStatic && 
					!FireMove.lockZippoStatic && 
					!pause && 
					!levelEndView) ||
				(
					CompName 
					== 
					"HelpButtonBuy")
			){
				//-----------
				ButtonClickSoundPlay();
				// OnButtonTouchDown sorts the collider under the ray by name. Recognised buttons
				// play the click and mostly spawn pressed visuals; any other name, or no hit,
				// clears CompName so the release does nothing. The in-level pause, reload and help
				// buttons count only while CameraMove.RocketOn is true. Help also needs no zippo
				// drag or lock, no pause and no end view. Round buttons get a flat image 0.125
				// above and a cylinder 0.5 above, both sized to the button.
				currentTouchButtonImage = Instantiate(
					buttonTouchImage,
					hit.collider.transform.position+posCorrect/4,
					transform.rotation) as GameObject;
				currentTouchButtonImage.transform.localScale = 
					hit.collider.transform.localScale;
				currentTouchButton = Instantiate(
					buttonTouchCylinder,
					hit.collider.transform.position+posCorrect,
					transform.rotation) as GameObject;
				currentTouchButton.transform.localScale = 
					hit.collider.transform.localScale;
			} else if (
				CompName == 
				"BuyButtonWorld2" ||
				CompName == "BuyButtonWorld3"
			){
				//-----------
				ButtonClickSoundPlay();
				//-----------
			} else if (
				(CompName == 
					"MenuPauseButton") || 
				(CompName == 
					"MenuReloadButton") || 
				(CompName == 
					"MenuChooseLevelButton") ||
				(CompName == 
					"MenuMainPageButton") ||
				(CompName == 
					"MenuNextLevelButton"
				)
			){
				//-----------
				ButtonClickSoundPlay();
				// Window buttons get a cube 1.5 above and an image 0.4 above. Their labels are
				// found by the button name plus "Text", or plus "Text1" and "Text2", and pushed by
				// textPosDelta; OnButtonTouchUp pushes them back.
				currentTouchButton = Instantiate(
					buttonTouchCube,
					hit.collider.transform.position+posCorrect*3,
					transform.rotation) as GameObject;
				currentTouchButton.transform.localScale = 
					hit.collider.transform.localScale;
				currentTouchButtonImage = Instantiate(
					buttonTouchImageCube,
					hit.collider.transform.position+posCorrect*0.8f,
					transform.rotation) as GameObject;
				currentTouchButtonImage.transform.localScale = 
					hit.collider.transform.localScale;
				//-----------
				if (
					(CompName ==
						"MenuPauseButton") ||
					(CompName ==
						"MenuReloadButton") ||
					(CompName ==
						"MenuNextLevelButton")
				){
					gameMenuGO = GameObject.Find(CompName+"Text");
					gameMenuGO.transform.position -= textPosDelta;
				} else if (
					(CompName ==
						"MenuChooseLevelButton") ||
					(CompName ==
						"MenuMainPageButton")
				){
					gameMenuGO = GameObject.Find(CompName+"Text1");
					gameMenuGO.transform.position -= textPosDelta;
					gameMenuGO = GameObject.Find(CompName+"Text2");
					gameMenuGO.transform.position -= textPosDelta;
				}
				//-----------
			} else if (
				(CompName == 
					"PlayButton") || 
				(CompName == 
					"MoreButton") || 
				(CompName == 
					"settingsLanguage") ||
				(CompName == 
					"settingsClearProgress") ||
				(CompName == 
					"SettingsQuestionButtonYep") ||
				(CompName == 
					"SettingsQuestionButtonNo") ||
				(CompName == 
					"HelpButtonBuyYep") ||
				(CompName == 
					"HelpButtonLaunchYep") ||
				(CompName == 
					"RateAppYep") ||
				(CompName == 
					"RateAppLater") ||
				(CompName == 
					"RateAppNever") ||
				(CompName == 
					"HelpButtonBuyNo") ||
				(CompName == 
					"WorldButtonBuyNo") ||
				(CompName == 
					"WorldButtonBuyYep2") ||
				(CompName == 
					"WorldButtonBuyYep3")
			){
				//-----------
				ButtonClickSoundPlay();
				// Menu and dialog buttons use the same cube with the image 0.5 above; dialog
				// labels are found by the fixed names OnViewSettingsQuestion gives them.
				currentTouchButton = Instantiate(
					buttonTouchCube,
					hit.collider.transform.position+posCorrect*3,
					transform.rotation) as GameObject;
				currentTouchButton.transform.localScale = 
					hit.collider.transform.localScale;
				currentTouchButtonImage = Instantiate(
					buttonTouchImageCube,
					hit.collider.transform.position+posCorrect*1,
					transform.rotation) as GameObject;
				currentTouchButtonImage.transform.localScale = 
					hit.collider.transform.localScale;
				//-----------
				if (CompName == "PlayButton"){
					textMainMenuPlay.transform.position -= textPosDelta;
				} else if (CompName == "MoreButton"){
					textMainMenuMore1.transform.position -= textPosDelta;
					textMainMenuMore2.transform.position -= textPosDelta;
				} else if (CompName == "settingsLanguage"){
					gameMenuGO = GameObject.Find("strLanguageNameGO");
					gameMenuGO.transform.position -= textPosDelta;
				} else if (CompName == "settingsClearProgress"){
					gameMenuGO = GameObject.Find("strClearProgressGO1");
					gameMenuGO.transform.position -= textPosDelta;
					gameMenuGO = GameObject.Find("strClearProgressGO2");
					gameMenuGO.transform.position -= textPosDelta;
				} else if (
					(CompName == 
						"SettingsQuestionButtonYep") ||
					(CompName == 
						"HelpButtonBuyYep") ||
					(CompName == 
						"HelpButtonLaunchYep") ||
					(CompName == 
						"RateAppYep") ||
					(CompName == 
						"WorldButtonBuyYep2") ||
					(CompName == 
						"WorldButtonBuyYep3")
				){
					gameMenuGO = GameObject.Find("SettingsQuestionTextYep");
					gameMenuGO.transform.position -= textPosDelta;
				} else if (
					(CompName == 
						"SettingsQuestionButtonNo") ||
					(CompName == 
						"HelpButtonBuyNo") ||
					(CompName == 
						"WorldButtonBuyNo") ||
					(CompName == 
						"RateAppNever")
				){
					gameMenuGO = GameObject.Find("SettingsQuestionTextNo");
					gameMenuGO.transform.position -= textPosDelta;
				} else if(CompName == "RateAppLater"){
					gameMenuGO = GameObject.Find("SettingsQuestionTextLater");
					gameMenuGO.transform.position -= textPosDelta;
				}
				//-----------
				} else if (
					(CompName == 
						"InfoButton") || 
					(CompName == 
						"SettingsButton") ||
					(CompName == 
						"TwitterButton") ||
					(CompName == 
						"FacebookButton")
			){
				//-----------
				ButtonClickSoundPlay();
				// Large round buttons get the big image and cylinder at the same offsets, without
				// copying the button's scale.
				currentTouchButtonImage = Instantiate(
					buttonTouchImageBig,
					hit.collider.transform.position+posCorrect/4,
					transform.rotation) as GameObject;
				currentTouchButton = Instantiate(
					buttonTouchCylinderBig,
					hit.collider.transform.position+posCorrect,
					transform.rotation) as GameObject;
				//-----------
        	} else if (
				(CompName == 
					"BackWorldButton") || 
				(CompName == 
					"BackLevelButton") || 
				(CompName == 
					"BackSettingsButton") ||
				(CompName == 
					"BackWebViewButton") ||
				(CompName == 
					"BuyGameButton")
			){
				//-----------
				ButtonClickSoundPlay();
				currentTouchButtonImage = Instantiate(
					buttonTouchImageBig,
					hit.collider.transform.position+posCorrect/4,
					transform.rotation) as GameObject;
				currentTouchButton = Instantiate(
					buttonTouchCylinderBig,
					hit.collider.transform.position+posCorrect,
					transform.rotation) as GameObject;
				//-----------
        	} else if (
				(CompName == 
					"settingsMusicButton") ||
				(CompName == 
					"settingsSoundButton") ||
				(CompName == 
					"settingsVibroButton")
			){
				//-----------
				ButtonClickSoundPlay();
				//-----------
			} else {
				// Unknown names are cleared, so touching scenery never starts a press.
				CompName = string.Empty;
			}
			//----------------------
		} else{
			CompName = string.Empty;
		}
	}
	
	/// <summary>
	/// Handles a release. It first undoes the label push for the pressed button, destroys the
	/// pressed visuals and casts a fresh ray from the release point. The action for CompName runs
	/// only if that ray hits a collider with the same name and no load is under way, so sliding off
	/// a button cancels it. CompName is cleared at the end in every case so the next press can
	/// start.
	/// </summary>
	void OnButtonTouchUp(){
		//---------------------
		if (CompName == "PlayButton"){
			textMainMenuPlay.transform.position += textPosDelta;
		} else if (CompName == "MoreButton"){
			textMainMenuMore1.transform.position += textPosDelta;
			textMainMenuMore2.transform.position += textPosDelta;
		} else if (CompName == "settingsLanguage"){
			gameMenuGO = GameObject.Find("strLanguageNameGO");
			gameMenuGO.transform.position += textPosDelta;
		} else if (CompName == "settingsClearProgress"){
			gameMenuGO = GameObject.Find("strClearProgressGO1");
			gameMenuGO.transform.position += textPosDelta;
			gameMenuGO = GameObject.Find("strClearProgressGO2");
			gameMenuGO.transform.position += textPosDelta;
		} else if (
			(CompName == 
				"SettingsQuestionButtonYep") ||
			(CompName == 
				"HelpButtonBuyYep") ||
			(CompName == 
				"HelpButtonLaunchYep") ||
			(CompName == 
				"RateAppYep") ||
			(CompName == 
				"WorldButtonBuyYep2") ||
			(CompName == 
				"WorldButtonBuyYep3")
		){
			gameMenuGO = GameObject.Find("SettingsQuestionTextYep");
			gameMenuGO.transform.position += textPosDelta;
		} else if (
			(CompName == 
				"SettingsQuestionButtonNo") ||
			(CompName == 
				"HelpButtonBuyNo") ||
			(CompName == 
				"WorldButtonBuyNo") ||
			(CompName == 
				"RateAppNever")
		){
			gameMenuGO = GameObject.Find("SettingsQuestionTextNo");
			gameMenuGO.transform.position += textPosDelta;
		} else if(CompName == "RateAppLater"){
			gameMenuGO = GameObject.Find("SettingsQuestionTextLater");
			gameMenuGO.transform.position += textPosDelta;
		} else if (
			(CompName ==
				"MenuPauseButton") ||
			(CompName ==
				"MenuReloadButton") ||
			(CompName ==
				"MenuNextLevelButton")
		){
			gameMenuGO = GameObject.Find(CompName+"Text");
			gameMenuGO.transform.position += textPosDelta;
		} else if (
			(CompName ==
				"MenuChooseLevelButton") ||
			(CompName ==
				"MenuMainPageButton")
		){
			gameMenuGO = GameObject.Find(CompName+"Text1");
			gameMenuGO.transform.position += textPosDelta;
			gameMenuGO = GameObject.Find(CompName+"Text2");
			gameMenuGO.transform.position += textPosDelta;
		}
		//---------------------
		Destroy(currentTouchButton);
		Destroy(currentTouchButtonImage);
		//---------
		if (multiTouchOn){
			// For touch, the ray comes from the tracked finger, which still appears in
			// Input.touches during its Ended phase; if it is missing, the last ray is reused.
			foreach (Touch touch in Input.touches){
				if (touch.fingerId == touchFingerID){
					ray = Camera.main.ScreenPointToRay(
						touch.position);
				}
			}
		} else{
			ray = Camera.main.ScreenPointToRay(
				Input.mousePosition);
		}
		//---------
		if(Physics.Raycast(ray, out hitUp, 100)) {
			//----------------------
	        CompNameUp = hitUp.collider.name;
            //----
			if (CompName == CompNameUp && !loadOn){
				//-----------
				if(
					(CompName 
						== 
						"PauseButton") ||
					(CompName
						== 
						"MenuPauseButton")
				){
					// Both the HUD pause button and the window's continue button toggle the pause
					// view, and only while the rocket is on.
					if (CameraMove.RocketOn){
						PauseViewOn();
					}
				} else if (
					(CompName 
						== 
						"ReloadButton") ||
					(CompName
						== 
						"MenuReloadButton")
				){
					if (CameraMove.RocketOn){
						loadOn = true;
						GameMusicPlay.NewLevelLoad = false;
						// Reload sets loadOn first, so further releases are ignored while the same
						// scene loads asynchronously; NewLevelLoad is set false for this case.
						Application.LoadLevelAsync(Application.loadedLevelName);
					}
				} else if (CompName == "HelpButtonBuy"){
					// The buy question pauses the level first. Its no button ends that pause, and
					// its yes button starts the purchase.
					questionType = "help_buy";
					BuyWorldHelpPause();
					OnViewSettingsQuestion();
				} else if (CompName == "HelpButtonBuyYep"){
					BuyWorldHelp();
				}  else if (CompName == "HelpButtonBuyNo"){
					BuyWorldHelpPauseEnd();
					OnDestroySettingsQuestion();
				} else if (CompName == "WorldButtonBuyYep2"){
					BuyWorldOpen(2);
				} else if (CompName == "WorldButtonBuyYep3"){
					BuyWorldOpen(3);
				} else if (CompName == "WorldButtonBuyNo"){
					OnDestroySettingsQuestion();
				} else if (CompName == "RateAppYep"){
					Debug.Log(CompName);
					OnDestroySettingsQuestion();
					// Rate now and never both write the value Start checks to stop prompting.
					// Later raises the win threshold by 20, so the prompt returns after 20 more
					// wins.
					PlayerPrefs.SetInt("RateAppOff",100500);
					PlayerPrefs.Save();
				} else if (CompName == "RateAppLater"){
					Debug.Log(CompName);
					OnDestroySettingsQuestion();
					int LevelWinNeed = PlayerPrefs.GetInt("LevelWinNeed");
					PlayerPrefs.SetInt("LevelWinNeed",LevelWinNeed + 20);
					PlayerPrefs.Save();
				} else if (CompName == "RateAppNever"){
					Debug.Log(CompName);
					OnDestroySettingsQuestion();
					PlayerPrefs.SetInt("RateAppOff",100500);
					PlayerPrefs.Save();
				} else if (
					CompName == "BuyButtonWorld2" || 
					CompName == "BuyButtonWorld3"
				){
					Debug.Log(CompName);
					if(CompName == "BuyButtonWorld2"){
						questionType = "world_buy_2";
					} else if (CompName == "BuyButtonWorld3"){
						questionType = "world_buy_3";	
					}
					OnViewSettingsQuestion();
				} else if (CompName == "HelpButtonLaunchYep"){
					BuyWorldHelpPauseEnd();
					OnDestroySettingsQuestion();
					// A launch spends one help: the count is decremented and saved, and the label
					// updated. At 0 the button is renamed "HelpButtonBuy", so the next press
					// offers a purchase. The help itself is started by a message to this object.
					int HelpCount = PlayerPrefs.GetInt("WorldHelpCount");
					HelpCount--;
					PlayerPrefs.SetInt("WorldHelpCount",HelpCount);
					PlayerPrefs.Save();
					helpLaunchCountGO.GetComponent<TextMesh>().text = 
						PlayerPrefs.GetInt("WorldHelpCount").ToString();
					if (HelpCount == 0){
						gameMenuGO = GameObject.Find("HelpButton");
						gameMenuGO.name = "HelpButtonBuy";
						gameMenuGO = null;
					}
					gameObject.SendMessage("OnButtonHelpTouch");
				} else if (
					(CompName == "HelpButton") && CameraMove.RocketOn){
					// On the iPhone player, a help press opens the launch question, whose yes
					// spends one help. Elsewhere, when lightVersionOn is not "On", it starts help
					// directly.
					if (Application.platform == RuntimePlatform.IPhonePlayer){
						questionType = "help_launch";
						BuyWorldHelpPause();
						OnViewSettingsQuestion();
					} else if (PlayerPrefs.GetString("lightVersionOn") != "On"){
						gameObject.SendMessage("OnButtonHelpTouch");
					}
				} else if (CompName == "MenuNextLevelButton"){
					//-----------
					loadOn = true;
					// Next level: the scene sweep is skipped for the last level of world 3, where
					// NextLevelLoad builds its own loading cover. The static rocket and music
					// flags are reset before the load starts.
					if (Application.loadedLevelName != "__world3-level45"){
						DestroyObjectsOnLoadScene();
					}
					//-------
					RocketMove.rocketTextureNum = 0;
					GameMusicPlay.NewLevelLoad = true;
					RocketMove.loadResoursesOk_y = false;
					RocketMove.loadResoursesOk_o = false;
					RocketMove.loadResoursesOk_r = false;
					NextLevelLoad();
					//-----------
        		} else if (CompName == "MenuChooseLevelButton"){
					//-----------
					loadOn = true;
					DestroyObjectsOnLoadScene();
					//-----------
					string strWorld = 
						Application.loadedLevelName.Substring(0,8);
					// The world prefix maps to its level chooser, from "__world1" to
					// "__ChooseLevel1" up to 5; any other prefix leaves levelStatus at -1 and
					// loads nothing.
					int levelStatus = -1;
					switch(strWorld){
					case "__world1":
						levelStatus = 0;
						break;
					case "__world2":
						levelStatus = 1;
						break;
					case "__world3":
						levelStatus = 2;
						break;
					case "__world4":
						levelStatus = 3;
						break;
					case "__world5":
						levelStatus = 4;
						break;
					}
					switch(levelStatus){
					case 0:
						Application.LoadLevelAsync("__ChooseLevel1");
						break;
					case 1:
						Application.LoadLevelAsync("__ChooseLevel2");
						break;
					case 2:
						Application.LoadLevelAsync("__ChooseLevel3");
						break;
					case 3:
						Application.LoadLevelAsync("__ChooseLevel4");
						break;
					case 4:
						Application.LoadLevelAsync("__ChooseLevel5");
						break;
					}
					//-----------
				} else if (
					(CompName 
						== 
						"MenuMainPageButton")
				){
					//-----------
					loadOn = true;
					//-----------
					DestroyObjectsOnLoadScene();
					Application.LoadLevelAsync("__MainMenu");
					//-----------
				} else if (CompName == "PlayButton"){
					//-----------
					textMainMenuPlay.transform.position += 
						new Vector3(0,0,0.05f);
					//-----------
					loadOn = true;
					//-----------
					DestroyObjectsOnLoadScene();
					//-----------
					if (PlayerPrefs.GetString("lightVersionOn") == "On"){
						// The play button leads to world 1's level chooser when lightVersionOn is
						// "On", and to the world chooser otherwise.
						Application.LoadLevelAsync("__ChooseLevel1");
					} else{
						Application.LoadLevelAsync("__ChooseWorld");
					}
					//-----------
				} else if (CompName == "settingsLanguage"){
				} else if (CompName == "settingsClearProgress"){
					questionType = "settings_clear";
					OnViewSettingsQuestion();
				} else if (CompName == "SettingsQuestionButtonYep"){
					OnClearProgressInPlayerPrefs();
					OnDestroySettingsQuestion();
				} else if (CompName == "SettingsQuestionButtonNo"){
					OnDestroySettingsQuestion();
				} else if (
					(CompName ==
						"MoreButton") ||
					(CompName ==
						"BuyGameButton")
				){
					// The more and buy-game buttons quit the application.
					Application.Quit();
				} else if (CompName == "settingsOpenProgress"){
				} else if (
					(CompName
						== 
						"InfoButton")){
					InfoViewInit();
				} else if (CompName == "SettingsButton"){
					SettingsViewInit();
				} else if (CompName == "BackWorldButton"){
					// Back from the world chooser returns to the main menu. Back from a level
					// chooser does the same when lightVersionOn is "On"; otherwise it shows a
					// loading cover and goes to the world chooser.
					loadOn = true;
					//-----------
					DestroyObjectsOnLoadScene();
					Application.LoadLevelAsync("__MainMenu");
					//-----------
				} else if (CompName == "BackLevelButton"){
					loadOn = true;
					//-----------
					if (PlayerPrefs.GetString("lightVersionOn") == "On"){
						DestroyObjectsOnLoadScene();
						Application.LoadLevelAsync("__MainMenu");
					} else{
						//-------
						GameObject loadingWorld = 
							Resources.Load("LoadingWorldView") as GameObject;
						gameMenuGO = Instantiate(
							loadingWorld,
							new Vector3(
								0,
								4f,
								-2.168436f
							),
							transform.rotation) as GameObject;
						loadingWorld = null;
						//-------
						GameObject loadingWorldTextAnim = 
							Resources.Load("LoadingWorldAnimation") as GameObject;
						gameMenuGO = Instantiate(
							loadingWorldTextAnim,
							new Vector3(
								sizeZ*deviceRatio/2-1.4f,
								4.5f,
								-6.1f
							),
							transform.rotation) as GameObject;
						loadingWorldTextAnim = null;
						//-------
						Application.LoadLevelAsync("__ChooseWorld");
					}
					//-----------
				} else if (CompName == "BackSettingsButton"){
					// Back from settings or credits removes everything tagged "settingsMenu"; the
					// web view back button also messages a scene object found by name on the
					// iPhone player.
					SettingsViewDestroy();
				} else if (CompName == "BackWebViewButton"){
					SettingsViewDestroy();
					if(Application.platform == RuntimePlatform.IPhonePlayer){
						GameObject.Find("GameCenter").SendMessage("OnWebBrowserClose");
					}
				} else if (CompName == "FacebookButton"){
				} else if (CompName == "TwitterButton"){
				} else if (CompName == "settingsMusicButton"){
					// The overlay is toggled before the setting flips; the new value is not saved
					// here.
					SettingsChangeStatusButton();
					if (PlayerPrefs.GetString("music") == "On"){
						PlayerPrefs.SetString("music","Off");
					} else {
						PlayerPrefs.SetString("music","On");
					}
				} else if (CompName == "settingsSoundButton"){
					SettingsChangeStatusButton();
					if (PlayerPrefs.GetString("sound") == "On"){
						PlayerPrefs.SetString("sound","Off");
					} else {
						PlayerPrefs.SetString("sound","On");
					}
				} else if (CompName == "settingsVibroButton"){
					SettingsChangeStatusButton();
					if (PlayerPrefs.GetString("vibro") == "On"){
						PlayerPrefs.SetString("vibro","Off");
					} else {
						PlayerPrefs.SetString("vibro","On");
					}
				}
				//-----------
			}
			//----------
		}
		//---------------
		CompName = string.Empty;
	}
	//------------------------------------------------------------ 
}
