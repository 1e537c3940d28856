using UnityEngine;

/// <summary>
/// An on-screen button that drives two static counters shared by every instance. electroStateMill
/// flips between 0 and 1, and electroStatePin cycles from 0 up to maxPinNumber and wraps. Start
/// reads the "multiTouchOn" preference to choose touch or mouse handling for the object's lifetime.
/// A press swaps in the touch texture. A state change and a sound happen only if the release ray
/// still hits this same button.
/// </summary>
public class ElectricButtonTouch : MonoBehaviour {
    
    public static int electroStateMill, electroStatePin;
    public Texture mainTexture, touchTexture;
    public bool touchOn;
    bool multiTouchOn;
    public int maxPinNumber;
    int touchFingerID;
    bool helpOn;

    void Start() {
        mainTexture = renderer.material.mainTexture;
        transform.position = new Vector3(transform.position.x, -1f, transform.position.z);
        touchOn = false;
        helpOn = false;
        // Both statics are reset by every instance's Start, so all buttons in the scene start from
        // 0.
        electroStateMill = 0;
        electroStatePin = 0;
        if (PlayerPrefs.GetString("multiTouchOn") == "On")
            multiTouchOn = true;
        else
            multiTouchOn = false;
    }

    void Update() {
        if (multiTouchOn)
            MultiTouchCommands();
        else
            MouseOneTouchCommands();
    }

    /// <summary>
    /// Keeps the largest pin index reported, so maxPinNumber only grows.
    /// </summary>
    void OnChangeMaxPinNumber(int curPinNum) {
        if (maxPinNumber < curPinNum)
            maxPinNumber = curPinNum;
    }

    /// <summary>
    /// Outside "__world3-level6", the first call raises the maximum by one, guarded by helpOn, and
    /// every call jumps the pin state to that maximum. In that level the pin state is set to 3.
    /// </summary>
    void OnHelpElectricButtonOff() {
        if (Application.loadedLevelName != "__world3-level6") {
            if (!helpOn) {
                maxPinNumber++;
                helpOn = true;
            }
            electroStatePin = maxPinNumber;
        }
        else
            electroStatePin = 3;
    }

    void MultiTouchCommands() {
        if (Input.touchCount > 0) {
            foreach (Touch touch in Input.touches) {
                // A new touch is taken only while no finger is holding the button. Its fingerId is
                // stored so that only the same finger's end or cancel releases the button.
                if (touch.phase == TouchPhase.Began && !touchOn) {
                    Ray _ray = Camera.main.ScreenPointToRay(touch.position);
                    RaycastHit _hit;
                    if (Physics.Raycast(_ray, out _hit, 100f) && _hit.collider.transform.position == transform.position) {
                        renderer.material.mainTexture = touchTexture;
                        touchFingerID = touch.fingerId;
                        touchOn = true;
                    }
                }
                else if (touchFingerID == touch.fingerId) {
                    if ((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)) {
                        if (touchOn) {
                            touchOn = false;
                            renderer.material.mainTexture = mainTexture;
                            Ray _ray = Camera.main.ScreenPointToRay(touch.position);
                            RaycastHit _hit;
                            // The release must land on a collider with this object's name at this
                            // object's position; a finger dragged off the button only restores the
                            // texture.
                            if (Physics.Raycast(_ray, out _hit, 100f) && _hit.collider.name == name && _hit.collider.transform.position == transform.position) {
                                GameObject.Find("bgPlane").SendMessage("PlaySoundOneShot", "electroButton");
                                if (electroStateMill == 0)
                                    electroStateMill = 1;
                                else
                                    electroStateMill = 0;
                                // With maxPinNumber 2, successive releases give 1, 2, 0, 1
                                // starting from 0.
                                if (electroStatePin < maxPinNumber)
                                    electroStatePin++;
                                else
                                    electroStatePin = 0;
                            }
                        }
                    }
                }
            }
        }
    }

    void MouseOneTouchCommands() {
        if (Input.GetMouseButtonDown(0)) {
            Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit _hit;
            // Pressing anywhere else clears touchOn, so the following release does nothing.
            if (Physics.Raycast(_ray, out _hit, 100f) && _hit.collider.name == name && _hit.collider.transform.position == transform.position) {
                renderer.material.mainTexture = touchTexture;
                touchOn = true;
            }
            else
                touchOn = false;
        }
        else if (Input.GetMouseButtonUp(0) && touchOn) {
            touchOn = false;
            renderer.material.mainTexture = mainTexture;
            Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit _hit;
            if (Physics.Raycast(_ray, out _hit, 100f) && _hit.collider.name == name && _hit.collider.transform.position == transform.position) {
                GameObject.Find("bgPlane").SendMessage("PlaySoundOneShot", "electroButton");
                if (electroStateMill == 0)
                    electroStateMill = 1;
                else
                    electroStateMill = 0;
                if (electroStatePin < maxPinNumber)
                    electroStatePin++;
                else
                    electroStatePin = 0;
            }
        }
    }
}
