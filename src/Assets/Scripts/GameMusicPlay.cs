/*
 * Keeps one music player alive across scene loads and picks its clip from the loaded scene's name
 * while the "music" preference is On. Each fixed step compares the scene name with the cached
 * level, and the per-clip flags stop a clip from restarting when the next scene uses the same
 * music.
 */
using UnityEngine;

public class GameMusicPlay : MonoBehaviour
{
	public AudioClip mainMenuMusic;
	public AudioClip fireBoxMusic;
	public AudioClip clockTowerMusic;
	public AudioClip magneticsMusic;
	public AudioClip electroMusic;
	public bool mainMenuMusicPlay;
	public bool fireBoxMusicPlay;
	public bool clockTowerMusicPlay;
	public bool magneticsMusicPlay;
	public bool electroMusicPlay;
	public string level;
	public static bool NewLevelLoad;
	public bool trigger;
	public static bool MusicEnabled;
	public bool musicOffEnabled;
	
	bool allowQuitting = false;
	
	void Start()
	{
		// A copy created by a later scene load finds MusicEnabled already set and destroys itself,
		// leaving the first player running.
		if (MusicEnabled)
		{
			Destroy(gameObject);
		}
		DontDestroyOnLoad(transform.gameObject);
		trigger = false;
		mainMenuMusicPlay = false;
		fireBoxMusicPlay = false;
		clockTowerMusicPlay = false;
		magneticsMusicPlay = false;
		electroMusicPlay = false;
		MusicEnabled = true;
		musicOffEnabled = false;
	}
	
	void FixedUpdate()
	{
		// Work happens only when the scene changes; level is cached at the end, so the same scene
		// is not handled twice.
		if(level != Application.loadedLevelName && PlayerPrefs.GetString("music") == "On")
		{
			if(Application.loadedLevelName == "__MainMenu" || Application.loadedLevelName == "__LogoGame" ||
			   Application.loadedLevelName == "__ChooseWorld" || Application.loadedLevelName == "__ChooseLevel1" ||
			   Application.loadedLevelName == "__ChooseLevel2" || Application.loadedLevelName == "__ChooseLevel3" ||
			   Application.loadedLevelName == "__ChooseLevel4" || Application.loadedLevelName == "__MainOutroLite")
			{
				if(!mainMenuMusicPlay)
				{
					audio.Stop();
					audio.clip = mainMenuMusic;
					audio.Play();
					UnSelectPlayBool();
					mainMenuMusicPlay = true;
				}
			}
			else if(Application.loadedLevelName.Substring(0,8) == "__world1")
			{
				if(!fireBoxMusicPlay)
				{
					audio.Stop();
					audio.clip = fireBoxMusic;
					audio.Play();
					UnSelectPlayBool();
					fireBoxMusicPlay = true;
				}
			}
			else if(Application.loadedLevelName.Substring(0,8) == "__world2")
			{
				if(!clockTowerMusicPlay)
				{
					audio.Stop();
					audio.clip = clockTowerMusic;
					audio.Play();
					UnSelectPlayBool();
					clockTowerMusicPlay = true;
				}
			}
			else if(Application.loadedLevelName.Substring(0,8) == "__world3")
			{
				if(!electroMusicPlay)
				{
					audio.Stop();
					audio.clip = electroMusic;
					audio.Play();
					UnSelectPlayBool();
					electroMusicPlay = true;
				}
			}
			else if(Application.loadedLevelName.Substring(0,8) == "__world4")
			{
				// World 4 switches only when a magnetics clip is assigned.
				if(!magneticsMusicPlay && magneticsMusic)
				{
					audio.Stop();
					audio.clip = magneticsMusic;
					audio.Play();
					UnSelectPlayBool();
					magneticsMusicPlay = true;
				}
			}
			else
			{
				audio.Stop();
				UnSelectPlayBool();
			}
			musicOffEnabled = false;
			level = Application.loadedLevelName;
		}
		else if(PlayerPrefs.GetString("music") == "Off" && !musicOffEnabled)
		{
			// Clearing level makes the next switch back to On treat the current scene as new and
			// start its clip.
			level = string.Empty;
			UnSelectPlayBool();
			audio.Stop();
			musicOffEnabled = true;
		}
	}
	
	void UnSelectPlayBool()
	{
		mainMenuMusicPlay = false;
		fireBoxMusicPlay = false;
		clockTowerMusicPlay = false;
		magneticsMusicPlay = false;
		electroMusicPlay = false;
	}
	
	void OnApplicationQuit() 
	{ 
		Application.Quit();
	}
}
