/*
 * Lets the player pick up a lighter sprite with a mouse click or a touch and drag it across the
 * X-Z plane. On release it plays a press, hold and close sequence and returns the lighter to its
 * start spot. The input handlers called from Update only set flags (drag, closeZippo, upCounter),
 * and FixedUpdate reads those flags each physics step to move the object and step the sprite
 * sheets. The lid frame curFrame runs 0 to 9 on a 5 by 2 sheet, and a separate 15-frame shadow
 * strip follows it. A new pick-up is accepted only after the close sequence sets zippoCloseFull
 * again.
 */
using UnityEngine;

public class FireMove : MonoBehaviour
{
	public bool zippoStopMove;
	/// <summary>
	/// Class-wide copies of lock, stop and drag state, shared by every instance of this component;
	/// zippoDragStatic is raised at pick-up and cleared in Start and when the press sequence
	/// reaches upCounterMax.
	/// </summary>
	public static bool lockZippoStatic;
	public static bool zippoStopMoveStatic;
	public static bool zippoDragStatic;
	public bool zippoSetDownTime;
	public float zippoDownTime;
	RaycastHit hit;
	public Ray ray;
	public bool drag, update, closeZippo, returnZippo, fireOn;
	public bool lockZippo, lockZippoOn, zippoOpenFull, zippoCloseFull;
	public float distance;
	/// <summary>
	/// NewCoord and OldCoord are points at distance along the pointer ray in consecutive steps; the
	/// object moves by their difference, so it keeps its offset from the pointer instead of jumping
	/// to it.
	/// </summary>
	public Vector3 NewCoord, OldCoord, OldOldCoord, StartPosZippo;
	public string CompName;

	public GameObject fire;
	public GameObject fireGO;
	public GameObject shadow;
	public GameObject shadowGO;
	
	public Vector3 startLocalScale;
	public Vector3 shadowLocalScale,shadowStartPos, shadowMovePos;
	
	public AudioClip zippoCloseSound, zippoOpenSound;
	
	bool startTimeDeltaSet;
	public float startTimeDelta;
	
	public int index;
	
	Vector2 size;
	Vector2 offset;
	float uIndex;
	float vIndex;
	
	public float framesPerSecond;
	
	public float curFrame;
	public float curFrameShadow, shadowFrameMax;
	/// <summary>
	/// upCounter drives the sequence after a drop: 0 sets it up, 1 to 4 press down, 5 to 10 hold,
	/// 11 to 14 release, 15 restores the lid sheet, and above 15 the lid closes.
	/// </summary>
	public float upCounter, stopCounter;
	public float upCounterMax;
	
	int uvAnimationTileX;
	int uvAnimationTileY;
	
	public Texture zippoPushTexture;
	public Texture zippoTexture;
	
	public bool iPadEnabledBool;
	bool multiTouchOn;
	int touchFingerID;
	public float deviceRatio;
	public float sizeZ;
	
	void Start()
	{
		deviceRatio = PlayerPrefs.GetFloat("DeviceResolutionRatio");
		sizeZ = PlayerPrefs.GetFloat("DeviceResolutionSizeZ");
		// A missing or zero preference falls back to the defaults; with them StartPosZippo.x is
		// -(10*1.5/2 - 1.2) = -6.3.
		if(deviceRatio == 0 || sizeZ == 0)
		{
			sizeZ = 10;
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
		
		zippoStopMoveStatic = false;
		zippoDragStatic = false;
		drag = false;
		closeZippo = false;
		returnZippo = false;
		update = true;
		
		fireOn = false;
		lockZippo = false;
		lockZippoOn = false;
		lockZippoStatic = false;
		zippoOpenFull = false;
		zippoCloseFull = true;
		
		startTimeDelta = 0;
		startTimeDeltaSet = false;
		
		upCounter = 0;
		curFrameShadow = 0;
		
		stopCounter = 0;
		
		uvAnimationTileX = 10;
		uvAnimationTileY = 1;
		framesPerSecond = 2;
		
		shadowFrameMax = 15;
		upCounterMax = 15;
		
		zippoStopMoveStatic = true;
		zippoStopMove = true;
		StartPosZippo = new Vector3(-(sizeZ*deviceRatio/2 - 1.2f),1.1f,-5.173817f);
		transform.position = StartPosZippo;
		
		// The shadow starts slightly right of and below the lighter, is stretched 1.45 in x and
		// 1.5 in z, and is parented so it follows the drag; its resulting scale is saved to undo
		// the press scaling later.
		shadowGO = Instantiate(shadow, transform.position+new Vector3(0.08f, -0.1f, 0), transform.rotation) as GameObject;
		shadowGO.transform.localScale = new Vector3(shadowGO.transform.localScale.x*1.45f, shadowGO.transform.localScale.y,
													shadowGO.transform.localScale.z*1.5f);
		shadowGO.transform.parent = transform;
		shadowLocalScale = shadowGO.transform.localScale;
		
		// The shadow texture is a strip of 15 frames, so frame n is shown with an x offset of
		// n/15.
		shadowGO.renderer.material.SetTextureScale("_MainTex", new Vector2(1/shadowFrameMax, 1));
		
		shadowStartPos = shadowGO.transform.localPosition;
		shadowMovePos = shadowStartPos + new Vector3(-0.1f,0,0.17f);
		
		startLocalScale = transform.localScale;
		
		zippoTexture = renderer.material.mainTexture;
		renderer.material.mainTexture = zippoPushTexture;
		renderer.material.mainTexture = zippoTexture;
		// The lighter sheet has 5 columns and 2 rows; offset y 0.5 is the top row holding lid
		// frames 0 to 4, and y 0 is the bottom row with frames 5 to 9.
		renderer.material.SetTextureScale("_MainTex", new Vector2(1/5f, 0.5f));
		renderer.material.SetTextureOffset("_MainTex", new Vector2(0,0.5f));
		
		// The initial fire sits far off screen at y 100 with fireOn set, so the first ZippoOpenUp
		// that reaches frame 5 destroys it before spawning the attached one.
		fireGO = Instantiate(fire, new Vector3(0,100,0), transform.rotation) as GameObject;
		fireOn = true;
	}
	
	void Update()
	{
		// A raised returnZippo snaps the object back to its start spot and is cleared so it acts
		// once.
		if(returnZippo == true)
		{
			transform.position = StartPosZippo;
			returnZippo = false;
		}
		if(lockZippo == false)
		{
			if(multiTouchOn)
			{
				MultiTouchCommands();
			}	
			else
			{
				MouseOneTouchCommands();
			}
		}
		else
		{
			// Locking is handled once: a held lighter is dropped into the close sequence, and
			// lockZippoOn keeps this block from repeating while input stays disabled.
			if(lockZippoOn == false)
			{
				drag = false;
				closeZippo = true;
				if(CompName == "Zippo" || CompName == "ZippoAnimated")
				{
					if(ButtonsTouch.levelEndView == false)
					{
					}
				}
				
				lockZippoOn = true;
				lockZippoStatic = true;
			}	
		}
	}
		
	//-------------------------  FIXEDUPDATE  ------------------------------
	void FixedUpdate()
	{
		// While held, the lid opens one frame per fixed step until curFrame reaches 9
		// (uvAnimationTileX-1), then zippoOpenFull is set.
		if(drag == true)
		{
			if(update == true)
			{
				if(curFrame != uvAnimationTileX-1)
				{
					ZippoOpenUp();
				}
				else
				{
					zippoOpenFull = true;
				}
			}
			
			if(multiTouchOn)
			{
				// Only the touch whose finger started the drag moves the lighter; y is left
				// unchanged so it stays at the lifted height of 3.
				foreach(var touch in Input.touches)
				{
					if(touch.fingerId == touchFingerID)
					{
						ray = Camera.main.ScreenPointToRay(touch.position);
						NewCoord = ray.GetPoint(distance);
						transform.position = new Vector3(transform.position.x + (NewCoord.x-OldCoord.x), 
														 transform.position.y,
														 transform.position.z + (NewCoord.z-OldCoord.z));
						
						OldCoord = NewCoord;
					}
				}			
			}
			else
			{
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				NewCoord = ray.GetPoint(distance);
				transform.position = new Vector3(transform.position.x + (NewCoord.x-OldCoord.x), 
												 transform.position.y,
												 transform.position.z + (NewCoord.z-OldCoord.z));
				
				OldCoord = NewCoord;
			}
		}
		
		// After a drop, a lid released before it was fully open first finishes opening, so the
		// press sequence always starts from frame 9.
		if(closeZippo == true)
		{
			if(ButtonsTouch.pause == false)
			{
				if(zippoOpenFull == false)
				{
					if(curFrame != uvAnimationTileX-1)
					{
						ZippoOpenUp();
					}
					else
					{
						zippoOpenFull = true;
					}
				}
				else
				{
					// Closing runs only once the press sequence has passed upCounterMax. Each step
					// lowers curFrame by one, removes the fire as it leaves frame 5, plays the
					// close sound on the step from frame 9 and snaps back to StartPosZippo on the
					// step from 1 to 0.
					if(update == true && upCounter > upCounterMax)
					{
						if(curFrame != 0)
						{
							if(curFrame == 5)
							{
								if(fireOn == true)
								{
									Destroy(fireGO);
									fireOn = false;
								}
							}
							if(curFrame == 9)//Sound Close Zippo
							{
								if(CompName == "Zippo" || CompName == "ZippoAnimated")
								{
									if(ButtonsTouch.levelEndView == false && PlayerPrefs.GetString("sound") == "On")
									{
										audio.PlayOneShot(zippoCloseSound);
									}
								}
								
							}
							if(curFrame == 1)
							{
								transform.position = StartPosZippo;
							}
							curFrame--;
							
							float catchX, catchY;
							// Frames below 5 use the top row and the rest the bottom row; for
							// example curFrame 7 gives offset ((7-5)/5, 0) = (0.4, 0).
							if(curFrame < 5)
							{
								catchX = curFrame/5;
								catchY = 1/2f;
							}
							else
							{
								catchX = (curFrame-5)/5;
								catchY = 0;
							}
							renderer.material.SetTextureOffset("_MainTex", new Vector2(catchX,catchY));
							renderer.material.SetTextureScale("_MainTex", new Vector2(1/5f, 1/2f));
							
							curFrameShadow--;
							shadowGO.renderer.material.SetTextureOffset("_MainTex", new Vector2(curFrameShadow/shadowFrameMax, 0));
						}
						else
						{
							// Frame 0 reached: the lighter is closed and zippoCloseFull lets a new
							// pick-up start.
							closeZippo = false;
							zippoCloseFull = true;
						}
					}
					else if(upCounter == 0)
					{
						// Step 0 swaps to the press texture, a single row of 5 frames (scale 1/5
						// by 1).
						renderer.material.mainTexture = zippoPushTexture;
						renderer.material.SetTextureScale("_MainTex", new Vector2(1/5f, 1));
						renderer.material.SetTextureOffset("_MainTex", new Vector2(0,1));
						
						shadowGO.transform.localPosition = shadowStartPos;
						upCounter++;
						// Clearing zippoSetDownTime makes the hold timer start fresh on this
						// press.
						zippoSetDownTime = false;
					}
					else if(upCounter >= 1 && upCounter <= 4)
					{
						// Steps 1 to 4 shift the fire back by localScale.x/150 in x and /350 in z,
						// show press frames 1 to 4, and shrink and slide the shadow; steps 11 to
						// 14 apply the inverse moves.
						fireGO.transform.position = fireGO.transform.position - 
													new Vector3(transform.localScale.x/150,0,
																transform.localScale.x/350);
						renderer.material.SetTextureOffset("_MainTex", new Vector2(upCounter/5, 1));
						
						curFrameShadow++;
						shadowGO.renderer.material.SetTextureOffset("_MainTex", new Vector2(curFrameShadow/shadowFrameMax, 0));
						shadowGO.transform.localScale = 
							shadowGO.transform.localScale * 0.98f;
						shadowGO.transform.position = 
							shadowGO.transform.position - new Vector3(0,0,1*0.04f); 
							
						// On the first press step the lighter is set down from the drag height 3
						// to 1.1.
						if(upCounter == 1)
						{
							transform.position = 
								new Vector3(transform.position.x,1.1f,transform.position.z);
						}
							
						upCounter++;
					}
					else if(upCounter >= 5 && upCounter < upCounterMax-4)
					{
						// The hold lasts 0.25 s of game time from the first hold step, then
						// upCounter jumps to 11; when Time.timeScale is not 1 it instead counts
						// one step at a time up to 11.
						if(Time.timeScale == 1)
						{
							if(zippoSetDownTime == false)
							{
								zippoSetDownTime = true;
								zippoDownTime = Time.time;
							}
							else if(Time.time - zippoDownTime > 0.25f)
							{
								upCounter = upCounterMax-4;
							}
						}
						else
						{
							upCounter++;
						}
					}
					else if(upCounter >= upCounterMax-4 && upCounter <= upCounterMax-1)
					{
						fireGO.transform.position = fireGO.transform.position + 
													new Vector3(transform.localScale.x/150,0,
																transform.localScale.x/350);
						
						// 24 - upCounter gives offsets 2.6, 2.4, 2.2 and 2.0 for steps 11 to 14;
						// on a repeating texture their fractional parts show press frames 3, 2, 1
						// and 0, the reverse of steps 1 to 4.
						renderer.material.SetTextureOffset("_MainTex", new Vector2((24-upCounter)/5, 1));
						
						curFrameShadow--;
						shadowGO.renderer.material.SetTextureOffset("_MainTex", new Vector2(curFrameShadow/shadowFrameMax, 0));
						shadowGO.transform.localScale = 
							shadowGO.transform.localScale * 1.02f;
						shadowGO.transform.position = 
							shadowGO.transform.position + new Vector3(0,0,1*0.04f); 
						upCounter++;
					}					
					else if(upCounter == upCounterMax)
					{
						renderer.material.mainTexture = zippoTexture;
						
						float catchX2, catchY2;
						if(curFrame < 5)
						{
							catchX2 = curFrame/5;
							catchY2 = 1/2f;
						}
						else
						{
							catchX2 = (curFrame-5)/5;
							catchY2 = 0;
						}
						renderer.material.SetTextureOffset("_MainTex", new Vector2(catchX2,catchY2));
						renderer.material.SetTextureScale("_MainTex", new Vector2(1/5f, 1/2f));
						
						// Restoring the saved scale removes the drift left by four 0.98 shrinks
						// and four 1.02 growths, which multiply to about 0.9984 rather than 1.
						shadowGO.transform.localScale = shadowLocalScale;
						zippoDragStatic = false;
						
						// upCounter becomes 16, above upCounterMax, which opens the closing branch
						// on the next step.
						upCounter++;
					}
				}
			}
		}
		
		// Level end forces any held lighter into the close sequence on every fixed step.
		if(ButtonsTouch.levelEndView == true)
		{
			drag = false;
			closeZippo = true;
		}
	}
	
//-------------------------  FIXEDUPDATE  ------------------------------	
	
	void ZippoOpenUp()
	{
		// Runs once per fixed step while the lid opens. On the step from frame 5 to 6 any existing
		// fire is destroyed, and a new one is spawned localScale.x/8 from the lighter in x and z,
		// turned, and parented so it follows the drag.
		if(curFrame == 5)
		{
			if(fireOn == true)
			{
				Destroy(fireGO);
				fireOn = false;
			}
			fireGO = Instantiate(fire, transform.position+
									   new Vector3(transform.localScale.x/8,0,
												   transform.localScale.x/8),
								   transform.rotation) as GameObject;
			fireGO.transform.Rotate(0,270,90);
			fireGO.transform.parent = transform;
			fireOn = true;
		}
		curFrame++;
		
		float catchX1, catchY1;
		if(curFrame < 5)
		{
			catchX1 = curFrame/5;
			catchY1 = 1/2f;
		}
		else
		{
			catchX1 = (curFrame-5)/5;
			catchY1 = 0;
		}
		renderer.material.SetTextureOffset("_MainTex", new Vector2(catchX1,catchY1));
		renderer.material.SetTextureScale("_MainTex", new Vector2(1/5f, 1/2f));
		
		
		// Shadow frames go up 9 while opening, up 4 while pressing, down 4 on release and down 9
		// while closing, so curFrameShadow runs 0 to 13 of the 15 strip frames and ends at 0.
		curFrameShadow++;
		shadowGO.renderer.material.SetTextureOffset("_MainTex", new Vector2(curFrameShadow/shadowFrameMax, 0));
	}
	
	void OnDamage()
	{
	}
	
	void OnZippoLock()
	{
		// Only raises lockZippo; Update performs the drop on its next call.
		lockZippo = true;
	}
	
	void MultiTouchCommands()
	{
		if(Input.touchCount > 0)
		{
			foreach(var touch in Input.touches)
			{
			    // A new drag needs a just-begun touch, no drag in progress, no pause or level end
			    // view, CameraMove.RocketOn set and a fully closed lid.
			    if(touch.phase == TouchPhase.Began && drag == false && ButtonsTouch.pause == false &&
			       ButtonsTouch.levelEndView == false && CameraMove.RocketOn == true && zippoCloseFull == true)
			    {
					ray = Camera.main.ScreenPointToRay(touch.position);
					
					if(Physics.Raycast(ray, out hit, 100))
					{
						// CompName keeps the name of whatever was hit; it later decides whether
						// the close sound plays.
						CompName = hit.collider.name;
						if(hit.collider.name == "Zippo" || hit.collider.name == "ZippoAnimated")
						{
							// The hit collider must sit exactly at this object's position, so
							// another object with one of these names elsewhere does not start this
							// drag.
							if(hit.collider.transform.position == transform.position)
							{
								touchFingerID = touch.fingerId;
								OldCoord = ray.GetPoint(distance);
								drag = true;
								zippoDragStatic = true;
								closeZippo = false;
								zippoOpenFull = false;
								zippoCloseFull = false;
								
								// The lifted lighter is scaled by 1.5, or by 1.2 when
								// ResizeGameHud is Yes, and raised to y 3; dropping it restores
								// startLocalScale.
								if(PlayerPrefs.GetString("ResizeGameHud") != "Yes")
								{
									transform.localScale = startLocalScale * 1.5f;
								}
								else
								{
									transform.localScale = startLocalScale * 1.2f;
								}
								transform.position = new Vector3(transform.position.x,
																 3,
																 transform.position.z);
								
								shadowGO.transform.localPosition = shadowMovePos;
								
								if(PlayerPrefs.GetString("sound") == "On")
								{
									audio.PlayOneShot(zippoOpenSound);
								}
							}
						}
					}
				}
				else if(touchFingerID == touch.fingerId)
				{
					// Ending or cancelling the dragging finger drops the lighter, and upCounter 0
					// restarts the press sequence in FixedUpdate.
					if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					{
						if(drag == true)
						{
						    drag = false;
						    closeZippo = true;
						    transform.localScale = startLocalScale;
						    upCounter = 0;
						}
					}
				}
				
				
			}
		}
		// Pause or level end also drops a held lighter, even when no touches are present.
		if(ButtonsTouch.pause == true || 
		 ButtonsTouch.levelEndView == true)
		{
		    if(drag == true)
		    {
		        drag = false;
		        closeZippo = true;
		        transform.localScale = startLocalScale;
		        upCounter = 0;
		    }
		}	
	}
	
	void MouseOneTouchCommands()
	{
		// Same pick-up rules as the touch path, using mouse button 0 and the cursor position.
		if(Input.GetMouseButtonDown(0) && ButtonsTouch.pause == false && ButtonsTouch.levelEndView == false &&
		   CameraMove.RocketOn == true && zippoCloseFull == true)
		{	
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit, 100))
			{
				CompName = hit.collider.name;
				if(hit.collider.name == "Zippo" || hit.collider.name == "ZippoAnimated")
				{
					if(hit.collider.transform.position == transform.position)
					{
					
					    OldCoord = ray.GetPoint(distance);
					    drag = true;
					    zippoDragStatic = true;
					    closeZippo = false;
					    zippoOpenFull = false;
					    zippoCloseFull = false;
						{
							if(PlayerPrefs.GetString("ResizeGameHud") != "Yes")
							{
					    		transform.localScale = startLocalScale * 1.5f;
							}
							else
							{
								transform.localScale = startLocalScale * 1.2f;
							}
						}	
					    transform.position = new Vector3(transform.position.x,
					                                          3,
					                                          transform.position.z);
					    
						shadowGO.transform.localPosition = shadowMovePos;
					    
					    if(PlayerPrefs.GetString("sound") == "On")
					    {
							audio.PlayOneShot(zippoOpenSound);
					    }
					}
				}
			}
			else
			{
				// A raycast miss clears CompName.
				CompName = string.Empty;
			}     
		}
		else if(Input.GetMouseButtonUp(0) && drag == true)
		{
		    drag = false;
		    closeZippo = true;
		    transform.localScale = startLocalScale;
		    upCounter = 0;
		}
		
	}	

}
