/*
 * Rotates this object about a vertical axis while one of its two handle children is dragged with
 * the mouse. When the mouse is pressed over a handle, Update takes the other handle as a fixed
 * pivot and records the radius and the grab offset. While mouseDrag is set, FixedUpdate turns the
 * object toward the cursor and swings its centre around that pivot.
 */
using UnityEngine;

public class ReflectorRotate : MonoBehaviour {
	public float RotateAngle;
	public Vector3 PosCoord = new Vector3(0f,0f,0f);
	public float dragDistance;
	public GameObject RocParent;
	public Quaternion OldRotation= new Quaternion(0f,0f,0f,0f);
	public Vector3 OldCoord = new Vector3(0f,0f,0f);
	public Vector3 NewCoord = new Vector3(0f,0f,0f);
	private Vector3 VecFrom;
	private Vector3 VecTo;
	private Vector3 Amendment = new Vector3(0f,0f,0f);
	public Vector3 OldPos;
	public Vector3 RotatePointPos;
	public Vector3 RotateCenterPos;
	public Vector3 cross;
	public Vector3 vec3Delta1;
	public Vector3 vec3Delta2;
	public Vector3 vec3Delta;
	Ray ray;
	public RaycastHit hit;
	Plane plane;
	Plane plane2;
	float distance;
	float distance2;
	public float angle;
	public float angleDelta;
	public float rotateDistance;
	public float deltaX;
	public float deltaZ;
	public bool mouseDrag = false;
	public bool setTouch = false;
	public float tapCounter;
	public string reflCompName;

	void Start () {
		reflCompName = string.Empty;
		mouseDrag = false;
			}

	void  Update () {
		if(Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (ray, out hit, 100f))
			{
				reflCompName = hit.collider.name;
				if(reflCompName=="ReflectorHandle1"||reflCompName=="ReflectorHandle2")
				{
					// Every instance sees the same click, and only the one whose position matches
					// the handle's parent responds.
					if (hit.collider.transform.parent.position==transform.position)
					{
						if(reflCompName=="ReflectorHandle1")
						{
							RotatePointPos=transform.FindChild("ReflectorHandle2").position;
						}
						else if(reflCompName=="ReflectorHandle2")
						{
							RotatePointPos=transform.FindChild("ReflectorHandle1").position;
						}
						RotateCenterPos=transform.position;
						// This radius is horizontal only, because FixedUpdate keeps the centre at
						// its recorded height.
						rotateDistance=Vector3.Distance(RotatePointPos,new Vector3(RotateCenterPos.x,RotatePointPos.y,RotateCenterPos.z));
						vec3Delta1 = ray.GetPoint(distance);
						vec3Delta2 = hit.collider.transform.position;
						vec3Delta1.y=vec3Delta2.y;
						// Flattened offset from the cursor point to the handle, added while
						// dragging so the handle does not jump to the cursor.
						vec3Delta=vec3Delta2-vec3Delta1;
						mouseDrag=true;
					}
				}
			}
		}
		
		else if(Input.GetMouseButtonUp(0)){
			mouseDrag=false;
		}
	}

	void FixedUpdate(){
		if (mouseDrag)
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			NewCoord= ray.GetPoint(distance);
			NewCoord.y=RotatePointPos.y;
			VecFrom= new Vector3(0f,0f,1f);
			VecTo = NewCoord+vec3Delta-RotatePointPos;
			angle = Vector3.Angle (VecFrom, VecTo);
			cross = Vector3.Cross (Vector3.up, VecTo);
			// Cross(up, v).z is -v.x, which extends Angle's 0–180 result to 0–360 measured from
			// +Z: v=(-1,0,0) gives 90, then 270.
			if(cross.z>0)
			{
				angle=360-angle;
			}	

			deltaX=rotateDistance*Mathf.Sin(Mathf.PI*(angle/180));
			deltaZ=rotateDistance*Mathf.Cos(Mathf.PI*(angle/180));
			if(reflCompName=="ReflectorHandle1")
			{
				transform.eulerAngles= new Vector3(0,angle,0);	
			}
			else if(reflCompName=="ReflectorHandle2")
			{
				transform.eulerAngles= new Vector3(0,180+angle,0);	
			}
			// At 270 degrees sin is -1 and cos is 0, which places the centre rotateDistance along
			// -X from the pivot.
			transform.position=new Vector3(RotatePointPos.x+deltaX,RotateCenterPos.y,RotatePointPos.z+deltaZ);
		}
	}
}
