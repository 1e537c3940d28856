using UnityEngine;

/// <summary>
/// Caches the device name saved in player prefs once, on start.
/// </summary>
public class IphoneOrientation : MonoBehaviour
{
	#region Privates
	
	private string device;
	
	#endregion
	
	#region Unity lifecycle
	
	// Use this for initialization
	void Start ()
	{
		device = PlayerPrefs.GetString("DeviceName");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	#endregion
}
