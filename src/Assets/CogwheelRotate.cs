using UnityEngine;

/// <summary>
/// Lets the player turn the parent object by dragging this object with the mouse. On press it
/// records a grab point on a horizontal plane and the parent's rotation at that moment. While the
/// button is held, it measures the angle between the parent-to-grab vector and the parent-to-cursor
/// vector. It then applies that angle, with its sign, about the up axis on top of the stored
/// rotation.
/// </summary>
public class CogwheelRotate : MonoBehaviour {
    /// <summary>
    /// Mirrors the parent's y Euler angle, refreshed every frame.
    /// </summary>
    public float RotateAngle;
    public Vector3 PosCoord;
    public float dragDistance;

    public GameObject RocParent;

    public Quaternion OldRotation;
    public Vector3 OldCoord;
    public Vector3 NewCoord;

    private Vector3 VecFrom, VecTo, Amendment;
    public Vector3 OldPos;
    private Ray ray;
    public RaycastHit hit;
    Plane plane, plane2;
    float distance, angle;
    public float tapCounter;
    public bool setTouch;
    public bool mouseDrag;

    void Start() {
        // The plane is horizontal and fixed at this object's position from start; it is not
        // updated if the object moves later.
        plane = new Plane(Vector3.up, transform.position);
        plane2 = new Plane(Vector3.up, transform.position);
        PosCoord = transform.parent.position;
        // Objects with these names are flattened to a near-zero y scale, and their parent is
        // lowered by 0.001.
        if (name == "Handle" || name == "Cogwheel(Clone)") {
            transform.parent.position = new Vector3(transform.parent.position.x, transform.parent.position.y - 0.001f, transform.parent.position.z);
            transform.parent.localScale = new Vector3(1f, 0.0001f, 1f);
            transform.localScale = new Vector3(0.5f, 0.0001f, 0.5f); 
        }
        setTouch = false;
        mouseDrag = false;
        tapCounter = 1f;
        OldCoord = transform.parent.position;
        NewCoord = transform.position;
    }

    void Update() {
        
        if (RotateAngle != transform.parent.eulerAngles.y) {
            RotateAngle = transform.parent.eulerAngles.y;
        }

        if (Input.GetMouseButtonDown(0)) {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // A press counts only if the physics ray hits within 100 units, the ray meets the
            // plane (which sets distance), and the hit collider sits exactly at this object's
            // position. The object is matched by position, not by reference.
            if (Physics.Raycast(ray, out hit, 100) && plane.Raycast(ray, out distance) && hit.collider.transform.position == transform.position) {
                OldCoord = ray.GetPoint(distance);
                OldCoord.y = 0;
                OldRotation = transform.parent.rotation;
                //Plane.Raycast stores the distance from ray.origin to the hit point in distance.
                //Get the point along the ray that hits the calculated distance.
                OldPos = transform.position - OldCoord;
                mouseDrag = true;
            }
        }
        else if (Input.GetMouseButtonUp(0)) {
            mouseDrag = false;
        }

        if (mouseDrag) {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Reuses the distance from the press instead of intersecting the plane again, then
            // drops y so the vectors stay horizontal.
            NewCoord = ray.GetPoint(distance);
            NewCoord.y = 0;
            VecFrom = OldCoord - transform.parent.position;
            VecTo = NewCoord - transform.parent.position;
            // Vector3.Angle gives only 0 to 180 degrees, so the sign comes next from the dot
            // product. For example, VecFrom (1,0,0) gives Cross(up, VecFrom) = (0,0,-1); a VecTo
            // of (0,0,1) has dot -1, so the parent turns 90 degrees about -up.
            angle = Vector3.Angle(VecFrom, VecTo);
            Amendment = Vector3.Cross(Vector3.up, VecFrom);
            if (Vector3.Dot(VecTo, Amendment) < 0) {
                transform.parent.rotation = OldRotation * Quaternion.AngleAxis(angle, -Vector3.up);
            }
            else {
                transform.parent.rotation = OldRotation * Quaternion.AngleAxis(angle, Vector3.up);
            }
        }     
    }
}
