using UnityEngine;

public class GameCenterCS : MonoBehaviour {
	public static	float	scoreGame;
	public static	float	browserAngle;
	public static	float	browserLang;
	public static	float	browserLite;

	void	Start () {
		DontDestroyOnLoad(transform.gameObject);
		scoreGame	=	0f;
	}
	
	void	OnWebBrowserView () {
		
	}

	void	OnWebBrowserClose () {
		
	}
	
	void	OnSendScore () {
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
		
	}
	
	void	OnBuyWorldOpen (float	worldNum) {
		
	}
	
	void	OnRateApp () {
	}
}
