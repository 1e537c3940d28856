/*
 * Plays one-shot sound effects on this object's AudioSource, chosen by a string key and played
 * only while the "sound" preference is On. Rocket flight also adds one of the woohoo clips, picked
 * at random.
 */
using UnityEngine;

public class GameSoundPlay : MonoBehaviour
{
	public AudioClip rocketFlying, rocketBoom;
	public AudioClip barellBoom;
	public AudioClip rocketEyeClip;
	public AudioClip starActive, krutilkoActive, prismActive;
	public AudioClip electroButton, levelWin, levelFail, levelNewRecord;
	public AudioClip woohoo1, woohoo2, woohoo3, woohoo4;
	public AudioClip sjatie;
	
	void Start ()
	{
	
	}
	
	void PlaySoundOneShot(string type)
	{
		if(PlayerPrefs.GetString("sound") == "On")
		{
			// Unknown keys play nothing; rocketFlying plays the flight clip followed by a woohoo
			// clip, while rocketEyeClip plays only a woohoo clip.
			switch(type)
			{
				case "rocketFlying":
					PlaySoundRocketFlying();
					PlaySoundWooHoo();
					break;
				
				case "rocketEyeClip":
					PlaySoundWooHoo();
					break;
				
				case "sjatie":
					audio.PlayOneShot(sjatie);
					break;
				
				case "starActive":
					audio.PlayOneShot(starActive);
					break;
					
				case "krutilkoActive":
					audio.PlayOneShot(krutilkoActive);
					break;
				case "prismActive":
					audio.PlayOneShot(prismActive);
					break;
				
				case "electroButton" :
				    audio.PlayOneShot (electroButton);
				    break; 
					
				case "rocketBoom":
					audio.PlayOneShot(rocketBoom);
					break;
					
				case "barellBoom":
					audio.PlayOneShot(barellBoom);
					break;
				
				case "levelWin":
					audio.PlayOneShot(levelWin);
					break;
					
				case "levelFail":
					audio.PlayOneShot(levelFail);
					break;	
					
				case "levelNewRecord":
					audio.PlayOneShot(levelNewRecord);
					break;		
				
			}
		}
		
		if(PlayerPrefs.GetString("vibro") == "On")
		{
			switch(type)
			{
				case "rocketBoom":
				
					break;
					
				case "barellBoom":
					
					break;
			}
		}
	}
	
	void PlaySoundRocketSjatie()
	{

	}
	
	void PlaySoundRocketFlying()
	{
		audio.PlayOneShot(rocketFlying);
	}
	
	void PlaySoundWooHoo()
	{
		int soundsMax = 5;
		int soundMin = 1;
		// Integer Random.Range excludes its upper bound, so this yields 1 to 4, giving each of the
		// four woohoo clips an equal chance.
		int soundNumber = Random.Range(soundMin, soundsMax);
		
		if(soundNumber == soundsMax)
			soundNumber--;
		
		switch(soundNumber)
		{
			case 1:
				audio.PlayOneShot(woohoo1);
				break;
				
			case 2:
				audio.PlayOneShot(woohoo2);
				break;
				
			case 3:
				audio.PlayOneShot(woohoo3);
				break;
				
			case 4:
				audio.PlayOneShot(woohoo4);
				break;
		}
	}
	
}
