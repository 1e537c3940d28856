/*
 * Keeps one object alive across scene loads to hold a static score and turn purchase requests into
 * replies sent to the scene object named bgPlane.
 */
using UnityEngine;

public class GameCenterCS : MonoBehaviour {
	public static	float	scoreGame;
	public static	float	browserAngle;
	public static	float	browserLang;
	public static	float	browserLite;

	void	Start () {
		// The static score resets to zero only here, when this object starts.
		DontDestroyOnLoad(transform.gameObject);
		scoreGame	=	0f;
	}
	
	void	OnWebBrowserView () {
		
	}

	void	OnWebBrowserClose () {
		
	}
	
	void	OnSendScore () {
		// Reads the total saved under AllScorePoints; PlayerPrefs gives 0 if that key was never
		// stored.
		scoreGame	=	PlayerPrefs.GetFloat("AllScorePoints");
	}
	void	OnResetScore () {
	}
	
	void	OnSendUID () {
	}
	
	
	void	OnNativeMessage(string message) {
		Debug.Log(message + "    - YAAAAA");
	}
	
	void	OnBuyWorldHelp (float	worldNum) {
		if	(AppStore.Buy("WorldHelp"))	GameObject.Find("bgPlane").SendMessage("OnBuyWorldHelpOk", "_true");
		else	GameObject.Find("bgPlane").SendMessage("OnBuyWorldHelpFalse", "_false");
	}
	
	void	OnBuyWorldOpen (float	worldNum) {
		// The product id and the success payload are both "worldOpen" plus the number, e.g.
		// worldNum 2 gives worldOpen2; a failed purchase sends the same OnBuyWorldHelpFalse reply
		// as OnBuyWorldHelp.
		if	(AppStore.Buy("worldOpen" + worldNum))	GameObject.Find("bgPlane").SendMessage("OnBuyWorldOpenOk", "worldOpen" + worldNum);
		else	GameObject.Find("bgPlane").SendMessage("OnBuyWorldHelpFalse", "_false");
	}
	
	void	OnRateApp () {
	}
}
