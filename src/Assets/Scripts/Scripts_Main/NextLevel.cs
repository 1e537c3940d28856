/*
 * Decides win or loss once the first rocket has launched. Every second physics step it checks
 * which tagged rockets, bombs and gears still exist. After a countdown it sends "WinViewOn" or
 * "LoseViewOn" to "bgPlane", once. The flags are rebuilt from scratch on each check, but the
 * static levelStopTime is only reset in Start.
 */
using UnityEngine;

public class NextLevel : MonoBehaviour {
	public static bool levelStopTime;
	public bool levelStopTimeTest;
	public Ray ray;
	
	public string CompName;
	public bool scriptOn;
	
	public bool levelOk;
	public bool levelFail;
	
	public bool RocketOk;
	public bool RocketOut;
	public bool RocketOff;
	public bool RocketLaunchedOk;
	public bool RocketLaunchedOut;
	public bool BombOk;
	
	public bool messageSend;
	private float LevelTimer;
	private float OutDistance;
	
	private int k;
	
	public Object[] objects;
	public Object[] objectsBomb;
	public Object[] objectsKrutilko;

	void Start () {
		k = 0;
		
		levelOk = false;
		levelFail = false;
		
		levelStopTime = false;
		levelStopTimeTest = false;
		
		LevelTimer = 1.7f;
		OutDistance = 50.0f;
		
		messageSend = false;
		
		scriptOn = false;
		
		objects = null;
		}

	void FixedUpdate () {
		// Flipping scriptOn each step halves the checking rate. The countdown below subtracts one
		// step's time per check, so its 1.7 seconds take about 3.4 seconds at 0.02 s steps.
		scriptOn = !scriptOn;

		// find, sort and count all targets
		if (!messageSend && scriptOn && RocketMove.firstLaunchOn) {
			// clear all
			levelOk = false;
			levelFail = false;
			
			// default off
			RocketOk = false;
			RocketOut = false;
			RocketOff = false;
			RocketLaunchedOk = false;
			RocketLaunchedOut = false;
			BombOk = false;
			
			// objects are searched once and kept until the level restarts
			if (objects == null) {
				objects = GameObject.FindGameObjectsWithTag("Player");
				objectsBomb = GameObject.FindGameObjectsWithTag("Bomb");
				objectsKrutilko = GameObject.FindGameObjectsWithTag("krutilkoTag");
			}

			foreach (GameObject go in objects) {
				if (go && go.CompareTag ("Player")) {
					if (go.name == "RocketLaunched") {
						RocketLaunchedOk = true;
					} else if (go.name == "RocketL") {
						RocketOk = true;
					} else if (go.name == "Rocket" ||
					           go.name == "RocketR1" ||
					           go.name == "RocketR2" ||
					           go.name == "RocketAuto" ||
					           go.name == "RocketRailAuto" ||
					           go.name == "RocketRailAuto1" || go.name == "RocketRailAuto2" ||
					           go.name == "RocketRailAuto3" || go.name == "RocketRailAuto4" ||
					           go.name == "RocketRail" ||
					           go.name == "RocketGear1" || go.name == "RocketGear2" || go.name == "RocketGear3") {
						// Any of these names still present counts as an unlaunched rocket.
						RocketOff = true;
					}
					
				}
			}
			// bomb
			foreach (GameObject go in objectsBomb) {
				if (go && go.CompareTag ("Bomb")) {
					BombOk = true;
				}
			}
			// gears
			foreach (GameObject go in objectsKrutilko) {
				if (go && go.CompareTag ("krutilkoTag")) {
					if (go.name == "krutilko") {
						// A "krutilko" gear left in the scene counts the same as a bomb.
						BombOk = true;
					}
				}
			}
			
			// Level OK
			if (!BombOk && !RocketOk && !RocketOut &&
			    !RocketLaunchedOut && !RocketLaunchedOk &&
			    !RocketOff && !RocketLaunchedOk &&
			    RocketMove.firstLaunchOn) {
				// A win needs every target gone. A fail needs one left while no "RocketL" remains,
				// so a remaining "RocketL" holds off both results. The two cannot be true at the
				// same time.
				levelOk = true;
				levelStopTime = true;
				levelStopTimeTest = true;
			}

		    // Level FAIL
			if (BombOk || RocketOut || RocketLaunchedOut || RocketOff || RocketLaunchedOk)	{
				if (!RocketOk && RocketMove.firstLaunchOn) {
					levelFail = true;
					levelStopTime = true;
					levelStopTimeTest = true;
				}
			}
			
			if (levelOk && !messageSend) {
				// LevelTimer is never reset, so if the result changes mid-countdown, the new one
				// continues from the time left.
				LevelTimer -= Time.deltaTime;
				if (LevelTimer <= 0.0f)	{
					GameObject.Find("bgPlane").SendMessage("WinViewOn");
					messageSend = true;
				}
			}
			// LEVEL OVER
			else if (levelFail && !messageSend)	{
				LevelTimer -= Time.deltaTime;
				if (LevelTimer <= 0.0f)	{
					GameObject.Find("bgPlane").SendMessage("LoseViewOn");
					messageSend = true;
				}
			}
		}
	}
}
