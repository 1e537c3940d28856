/*
 * Scrolls a background plane left in a loop. Start picks constants by the object's name, spawns
 * eight child copies 7.5 units apart and records the travel distance. FixedUpdate turns elapsed
 * time into a frame index that wraps every uvAnimationTileX frames and moves the plane by that
 * fraction of the distance.
 */
using UnityEngine;

public class MainMenuAnimation : MonoBehaviour
{
	public Vector3 startLocalPos;

	public float startPos;
	public float endPos;
	public float distancePos;
	
	public float framesPerSecond;
	public float offset;

	public int uvAnimationTileX;
	public int uvAnimationTileY;
	public int index;

	private float uIndex;
	private float vIndex;

	private Transform bgPlaneTransform;
	public GameObject bgPlaneObject1;
	public GameObject bgPlaneObject2;
	private GameObject bgPlaneObjectGO;
	
	void Start ()
	{
		index = 0;

		bgPlaneTransform = transform;
		startLocalPos = bgPlaneTransform.position;
		if(name == "bgPlaneCol")
		{
			startPos = -5f;
			endPos = -20f;
			uvAnimationTileX = 1400;
			uvAnimationTileY = 1;
			framesPerSecond = 90f;
			if(PlayerPrefs.GetString("DeviceName") == "iPad")
			{
				uvAnimationTileX = 2100;
			}

			// Copies sit at x = (i-2)*7.5, from -15 to 37.5. In this branch odd copies move 0.5
			// further right; in the box branch odd copies use the second prefab and sit 1 unit
			// deeper in z.
			for(float i=0; i<8; i++)
			{
				bgPlaneObjectGO = Instantiate(bgPlaneObject1, transform.position, transform.rotation) as GameObject;
				if(i%2==0)
				{
					bgPlaneObjectGO.transform.position += new Vector3((i-2)*15f/2f, 0f, 0f);
				}
				else
				{
					bgPlaneObjectGO.transform.position += new Vector3((i-2)*15f/2f+0.5f, 0f, 0f);
				}
				bgPlaneObjectGO.transform.parent = transform;
				bgPlaneObjectGO = null;
			}
		}
		else if(name == "bgPlaneBox")
		{
			startPos = -4f;
			endPos = -19f;
			uvAnimationTileX = 1700;
			uvAnimationTileY = 1;
			framesPerSecond = 90f;
			if(PlayerPrefs.GetString("DeviceName") == "iPad")
			{
				uvAnimationTileX = 2550;
			}

			for(float i=0; i<8; i++)
			{

				if(i%2==0)
				{
					bgPlaneObjectGO = Instantiate(bgPlaneObject1, transform.position, transform.rotation) as GameObject;
					bgPlaneObjectGO.transform.position += new Vector3((i-2)*15f/2f, 0f, 0f);
				}
				else
				{
					bgPlaneObjectGO = Instantiate(bgPlaneObject2, transform.position, transform.rotation) as GameObject;
					bgPlaneObjectGO.transform.position += new Vector3((i-2)*15f/2f, 0f, 1f);
				}
				bgPlaneObjectGO.transform.parent = transform;
				bgPlaneObjectGO = null;
			}
		}

		// Both branches give a distance of 15, the spacing of two copies, so the wrap jump lines
		// up with the repeating tiles.
		distancePos = endPos - startPos;
		if(distancePos<0f)
		{
			distancePos=-distancePos;
		}
	}
	
	void FixedUpdate ()
	{
		// With 90 frames per second and 1400 frames, one cycle lasts about 15.6 s, which moves the
		// plane about 0.96 units per second.
		index = (int)(Time.time*framesPerSecond);
		index %= uvAnimationTileX;
		
		uIndex = index % uvAnimationTileX;
		vIndex = index / uvAnimationTileX;
		
		offset = (uIndex) / uvAnimationTileX;
		
		bgPlaneTransform.position = startLocalPos - new Vector3(offset*distancePos, 0f, 0f);
	}
}
