/*
 * Drives the startup logo scenes. On Start it identifies the scene by name; in the first logo
 * scene it also works out a screen aspect ratio, seeds the saved settings and picks a language,
 * and then it resizes scene objects using the stored ratio. Update waits for a delay that depends
 * on the scene and then starts loading the next scene in the chain __LogoSyladex, __LogoSelretor,
 * __LogoGame, __MainMenu. The scenes share state only through PlayerPrefs, so the ratio saved in
 * the first scene is the one later scenes read when they place objects.
 */
using System;
using UnityEngine;

public class StartUp : MonoBehaviour
{
    // Start Values //
    private float  timeToClose;
    /// <summary>
    /// Name of the running scene. Every branch in Start, Update and PortationForCurrentDevice is
    /// chosen by comparing it to fixed scene names.
    /// </summary>
    private string level;

    // Platform Values //
    private string currentDevice;
    private int    currentDeviceNumber;
    private bool   multiTouchOn;
    private bool   lightVersionOn;
    /// <summary>
    /// The longer screen side divided by the shorter one, so it is at least 1 when it comes from
    /// the screen; for example, 1920 by 1080 gives about 1.778.
    /// </summary>
    private float  deviceResolution;

    // Load Level Values
    public  bool   loadOn;
    public  bool   secure1;
    public  bool   secure2;
    public  bool   secure3;
	
	// Portation Values //
	private GameObject currentGO;

    void Start()
    {
        // Collecting, waiting for finalizers and then collecting again also reclaims objects that
        // were released only by their finalizers.
        System.GC.Collect(); System.GC.WaitForPendingFinalizers(); System.GC.Collect();

        level   = Application.loadedLevelName;

        loadOn  = false;
        secure1 = false;
        secure2 = false;
        secure3 = false; 

        // Only the first logo scene does device setup, settings seeding and localization; the
        // later logo scenes just set their delay.
        if(level == "__LogoSyladex")
        {
            timeToClose          = 1.5f;

			currentDeviceNumber  = 1;
			currentDevice        = "iPad";
			multiTouchOn         = false;
			lightVersionOn       = false;	

			PlayerPrefs.SetString("lightVersionOn", "Off");
			
			// With the values assigned just above, the first branch applies and the ratio starts
			// at about 1.333 (4 divided by 3); the other branches matter only if those assignments
			// change.
			if(currentDeviceNumber == 1 && currentDevice == "iPad")
			{
				deviceResolution = 1.333333333f;
			}
			else if(currentDeviceNumber == 2 && currentDevice == "iPhone")
			{
				deviceResolution = 1.5f;
			}
			else if(currentDeviceNumber == 3 && currentDevice == "htc800")
			{
				deviceResolution = 1.666666667f;
			}
			else if(currentDeviceNumber == 4 && currentDevice == "htc960")
			{
				deviceResolution = 1.777777778f;
			}
			else
			{
				deviceResolution = 1.5f;  // Default
			}
			
			// Off iOS, the table value is replaced by the real screen ratio and saved at once. On
			// iOS, the table value is saved only later, inside InitPlayerPrefs, when the settings
			// are seeded.
			if(Application.platform != RuntimePlatform.IPhonePlayer)
			{
				float screenWidth = Screen.width;
				float screenHeight = Screen.height;			
				
				if(screenWidth > screenHeight)
				{
					deviceResolution = screenWidth / screenHeight;
				}
				else
				{
					deviceResolution = screenHeight / screenWidth;
				}
				
	            PlayerPrefs.SetFloat("DeviceResolutionRatio",  deviceResolution );
	            PlayerPrefs.SetFloat("DeviceResolutionSizeZ",  10.0f);				
			}
			
			if(multiTouchOn == true)
            {
                Input.multiTouchEnabled = true;
            }
            else
            {
                Input.multiTouchEnabled = false;
            }

			//--------------------------------------//
			//          Init PlayerPrefs            //
			//--------------------------------------//

			InitPlayerPrefs();

			//--------------------------------------//
			//          Init Localization           //
			//--------------------------------------//

			InitLocalizationTexts();			
        }
        else if(level == "__LogoSelretor")
        {
            timeToClose = 1.5f;
        }
        else if(level == "__LogoGame")
        {
            timeToClose = 3.0f;
        }
		
		// Runs after the setup above, so in the first scene it reads the ratio that was just
		// stored; in other scenes it reads whatever an earlier run saved.
		PortationForCurrentDevice();
    }
	
    void Update()
    {
        // Counts the scene delay down in seconds using Time.deltaTime, so 3.0 in __LogoGame lasts
        // three seconds whatever the frame rate.
        if(timeToClose > 0)
        {
            timeToClose -= Time.deltaTime;
        }
        else
        {
            // loadOn stays true after the first request, so each scene asks for the next scene
            // only once, even though Update keeps running while it loads. A scene name other than
            // these three leaves timeToClose at 0, and nothing is loaded.
            if(loadOn == false)
            {
                if(level == "__LogoSyladex")
                {
                    loadOn = true;
                    Application.LoadLevelAsync("__LogoSelretor");   // Load Level Logo Selretor //
                }
                else if(level == "__LogoSelretor")
                {
                    loadOn = true;
                    Application.LoadLevelAsync("__LogoGame");    // Load Level Logo Game //
                }
                else if(level == "__LogoGame")
                {
                    loadOn = true;
                    Application.LoadLevelAsync("__MainMenu");    // Load Level Game //
                }
            }
        }
    }
	
	//========================
	//   Init PlayerPrefs   
	//========================	
	
    void InitPlayerPrefs()
    {

        // Settings are rebuilt when the init marker is missing or when the completion value, which
        // is written last in this block, is not 100. A run interrupted partway through seeding
        // therefore starts over on the next launch.
        if(PlayerPrefs.GetString("initPrefs") != "Yes" || PlayerPrefs.GetFloat("PlayerPrefsOkFull") != 100)
        {
            // Wipes every stored key, including the ratio and lightVersionOn written earlier in
            // Start; both are written again from the fields further down.
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetString("initPrefs", "Yes");

            // Global property settings //
            PlayerPrefs.SetString("LoadLevelName", "None");
            PlayerPrefs.SetString("sound",         "On");
            PlayerPrefs.SetString("music",         "On");
            PlayerPrefs.SetString("vibro",         "Off");

            if(Application.platform == RuntimePlatform.IPhonePlayer)
            {
            }

            PlayerPrefs.SetString("firstLaunchApp",       "Off");
            PlayerPrefs.SetString("autoLocalization",     "On");

            PlayerPrefs.SetString("systemLanguage",       "English");          // English / Russian

            PlayerPrefs.SetInt("progressReloadCounter",    0);                 // For advertising
            PlayerPrefs.SetInt("progressOpenCounter",      0);                 // For advertising

            PlayerPrefs.SetString("outroViewCredits",      "Off");             // On / Off

            if(multiTouchOn == true)
            {
                PlayerPrefs.SetString("multiTouchOn",          "On");
            }
            else
            {
                PlayerPrefs.SetString("multiTouchOn",          "Off");
            }

            if(lightVersionOn == true)
            {
                PlayerPrefs.SetString("lightVersionOn",          "On");
            }
            else
            {
                PlayerPrefs.SetString("lightVersionOn",          "Off");
            }

            // Global game settings //         

            PlayerPrefs.SetInt("worldHelp1",       0);
            PlayerPrefs.SetInt("worldHelp2",       0);
            PlayerPrefs.SetInt("worldHelp3",       0);
            PlayerPrefs.SetInt("worldHelp4",       0);
            PlayerPrefs.SetInt("worldHelp5",       0);

            PlayerPrefs.SetInt("worldOpen1",       1);
            PlayerPrefs.SetInt("worldOpen2",       0);
            PlayerPrefs.SetInt("worldOpen3",       0);
            PlayerPrefs.SetInt("worldOpen4",       0);
            PlayerPrefs.SetInt("worldOpen5",       0);

            // Star thresholds rise by 100 per world, from 0 for world 1 to 400 for world 5.
            PlayerPrefs.SetInt("worldOpenStars1",  0);                          // Stars for open next world
            PlayerPrefs.SetInt("worldOpenStars2",  100);
            PlayerPrefs.SetInt("worldOpenStars3",  200);
            PlayerPrefs.SetInt("worldOpenStars4",  300);
            PlayerPrefs.SetInt("worldOpenStars5",  400);

            PlayerPrefs.SetInt("allStars",         0);

            PlayerPrefs.SetInt("worldStars1",      0);
            PlayerPrefs.SetInt("worldStars2",      0);
            PlayerPrefs.SetInt("worldStars3",      0);
            PlayerPrefs.SetInt("worldStars4",      0);
            PlayerPrefs.SetInt("worldStars5",      0);

            PlayerPrefs.SetFloat("AllScorePoints", 0);

            PlayerPrefs.SetInt("WorldHelpCount",   5);                          // Max world helps

            PlayerPrefs.SetInt("LevelWinCol",      0); 
            PlayerPrefs.SetInt("LevelWinNeed",     20); 

            PlayerPrefs.SetInt("RateAppOff",             0);

            //================================================  

            int   i,n;
            float numLevels; 
            float r;

            numLevels = 75.0f;
            r         = 5.0f;

            // Seeds five worlds. The switch sets 75 for worlds 1 to 3, and worlds 4 and 5 keep the
            // 75 left from the previous pass, so every world gets 75 levels.
            for(i = 0; i < r; i++)
            {
                switch(i)
                {
                    case 0:
                    {
                        numLevels = 75.0f;

                        break;
                    }

                    case 1:
                    {
                        numLevels = 75.0f;

                        break;
                    }

                    case 2:
                    {
                        numLevels = 75.0f;

                        break;
                    }
                }

                for (n = 0; n < numLevels; n++)
                {
                    // Keys look like __world2-level1. The first level of each world is stored as 2
                    // and the rest as 0, giving 375 level keys plus 375 Points keys set to 0.
                    if(n == 0)
                    {
                        PlayerPrefs.SetInt("__world"+(i+1).ToString()+"-level"+(n+1).ToString(), 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("__world"+(i+1).ToString()+"-level"+(n+1).ToString(), 0);
                    }

                    PlayerPrefs.SetFloat("__world"+(i+1).ToString()+"-level"+(n+1).ToString()+"Points", 0);
                }
            }

			//------------------------------------------//
			//                  Platform                //
			//------------------------------------------//
			
            PlayerPrefs.SetFloat ("DeviceResolutionRatio" , deviceResolution);
            // 10 is the size that PortationForCurrentDevice multiplies by the ratio when it places
            // the Loading object.
            PlayerPrefs.SetFloat ("DeviceResolutionSizeZ" , 10.0f);

            PlayerPrefs.SetString("DeviceName", currentDevice);

            if(currentDevice == "iPad")
            {
                PlayerPrefs.SetString("ResizeGameHud",      "Yes");
            }
            else
            {
                PlayerPrefs.SetString("ResizeGameHud",      "No");
            }

            PlayerPrefs.SetString("ResizeGameHud",      "Yes");
			
			// With the device fields set in Start, the iPad branch applies here as well and stores
			// 2.5 and 13.5.
			if(currentDeviceNumber == 1 && currentDevice == "iPad")
			{
	            PlayerPrefs.SetFloat("RocketDistanceX",             2.5f);                      // For default current gameplay mechanic
	            PlayerPrefs.SetFloat("WorldDistanceX",              13.5f);             
			}
			else if(currentDeviceNumber == 2 && currentDevice == "iPhone")
			{
	            PlayerPrefs.SetFloat("RocketDistanceX",             2.7f);                      // For default current gameplay mechanic
	            PlayerPrefs.SetFloat("WorldDistanceX",              14.5f);  		
			}
			else if(currentDeviceNumber == 3 && currentDevice == "htc800")
			{
	            PlayerPrefs.SetFloat("RocketDistanceX",             3.0f);                      // For default current gameplay mechanic
	            PlayerPrefs.SetFloat("WorldDistanceX",              15.8f);  		
			}
			else if(currentDeviceNumber == 4 && currentDevice == "htc960")
			{
	            PlayerPrefs.SetFloat("RocketDistanceX",             3.2f);                      // For default current gameplay mechanic
	            PlayerPrefs.SetFloat("WorldDistanceX",              16.4f);  		
			}
			else
			{
	            PlayerPrefs.SetFloat("RocketDistanceX",             2.7f);                      // For default current gameplay mechanic
	            PlayerPrefs.SetFloat("WorldDistanceX",              14.5f);
			}
			
			// Written last and followed by Save, so the check at the top of this method passes
			// only after every key above has been set.
			PlayerPrefs.SetFloat("PlayerPrefsOkFull",              100);
			
            PlayerPrefs.Save();
        }
    }

	//========================
	//  Init Localization  
	//========================
	
    void InitLocalizationTexts()
    {
        // Maps the system language to one of eight supported names and uses English for any other
        // language.
        if(PlayerPrefs.GetString("autoLocalization") == "On")
        {
            // SystemLanguage enum names are compared as strings, so each check must match the enum
            // member's name exactly.
            string currentLanguageString = Application.systemLanguage.ToString();

            if(currentLanguageString == "Russian")
            {
                PlayerPrefs.SetString("systemLanguage", "Russian");
            }
            else if(currentLanguageString == "Czech")
            {
                PlayerPrefs.SetString("systemLanguage", "Czech");
            }
            else if(currentLanguageString == "Polish")
            {
                PlayerPrefs.SetString("systemLanguage", "Polish");
            }
            else if(currentLanguageString == "Spanish")
            {
                PlayerPrefs.SetString("systemLanguage", "Spanish");
            }
            else if(currentLanguageString == "German")
            {
                PlayerPrefs.SetString("systemLanguage", "German");
            }
            else if(currentLanguageString == "Italian")
            {
                PlayerPrefs.SetString("systemLanguage", "Italian");
            }
            else if(currentLanguageString == "French")
            {
                PlayerPrefs.SetString("systemLanguage", "French");
            }
            else
            {
                PlayerPrefs.SetString("systemLanguage", "English");
            }
        }
		
		PlayerPrefs.SetString("systemLanguage", "English");
    }
	
	//========================
	// Portation For Current 
	//========================	
	
	void PortationForCurrentDevice()
	{		
        // Each branch looks up bgPlane and rescales it only when the object exists and a nonzero
        // ratio has been stored. The local deviceResolution hides the field, so the stored value
        // is what counts here.
        if(level == "__LogoSyladex")
		{
			currentGO              = GameObject.Find("bgPlane");			
			
			float deviceResolution = PlayerPrefs.GetFloat("DeviceResolutionRatio");

			if(currentGO != null && deviceResolution != 0)
			{
				// Width is set from the depth scale times 4/3, so a plane with a z scale of 3
				// becomes 4 wide whatever the stored ratio is; the ratio is only checked to be
				// nonzero.
				currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.z * 4.0f / 3.0f, currentGO.transform.localScale.y, currentGO.transform.localScale.z);
			}
		}	
        else if(level == "__LogoSelretor")
		{
			currentGO              = GameObject.Find("bgPlane");			
			
			float deviceResolution = PlayerPrefs.GetFloat("DeviceResolutionRatio");

			if(currentGO != null && deviceResolution != 0)
			{
				currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.z * 4.0f / 3.0f, currentGO.transform.localScale.y, currentGO.transform.localScale.z);
			}
		}
        else if(level == "__LogoGame")
        {
			currentGO              = GameObject.Find("bgPlane");			
			
			float deviceResolution = PlayerPrefs.GetFloat("DeviceResolutionRatio");
			
			if(currentGO != null && deviceResolution != 0)
			{
				// The background is stretched to at least 16:9. A stored ratio of 1.5 keeps 1.778,
				// while 2.0 is used as is, so x becomes the z scale times the larger of the two.
				float currentScale = (16.0f/9.0f);
				
				if(deviceResolution > currentScale)
				{
					currentScale = deviceResolution;
				}
				
				currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.z * currentScale, currentGO.transform.localScale.y, currentGO.transform.localScale.z);
			}			
			
			// The Loading object reuses the ratio read for bgPlane, so it is moved only when that
			// ratio is nonzero.
			currentGO                 = GameObject.Find("Loading");
			
			if(currentGO != null && deviceResolution != 0)
			{
				float getDeviceResolutionSizeZ = PlayerPrefs.GetFloat("DeviceResolutionSizeZ");
				float getPositionX             = currentGO.transform.position.x;
			
				if(getDeviceResolutionSizeZ != 0)
				{
					// Places Loading relative to half the scaled width: with a size of 10 and a
					// ratio of 1.778, x becomes 10 * 1.778 / 2 - 1.2, about 7.69. If the stored
					// size is 0, the current x is kept.
					getPositionX = getDeviceResolutionSizeZ * deviceResolution / 2 - 1.2f;				
				}
			
	            currentGO.transform.position = new Vector3(getPositionX, currentGO.transform.position.y, currentGO.transform.position.z);
			}			
        }	
	}
}
