/*
 * On start, forces garbage collection, then loads a queued level asynchronously, one time only.
 */
using UnityEngine;

public class ClearLoadLevel : MonoBehaviour {
	
	void Start () {
        System.GC.Collect();
        // The second collection reclaims objects that were only released by the finalizers that
        // just ran.
        System.GC.WaitForPendingFinalizers();
        System.GC.Collect();
        if (PlayerPrefs.GetString("LoadLevelName") != "None" && PlayerPrefs.GetString("LoadLevelName") != string.Empty)
        {
            Application.LoadLevelAsync(PlayerPrefs.GetString("LoadLevelName"));
            // Resetting the key to "None" keeps the same level from loading again the next time
            // this runs.
            PlayerPrefs.SetString("LoadLevelName", "None");
        }
	}
}
