/*
 * Builds an animated clockwork backdrop from prefab copies placed around this object, then turns
 * them about the vertical axis every fixed step. Start spawns most pieces, scales and offsets each
 * one, keeps only its Transform, and drops references it no longer needs. FixedUpdate spins every
 * piece at a multiple of rotateSpeed. Pieces 3, 6 and 7 turn only while RocketMove.firstLaunchOn
 * is false. Piece 2 swings back and forth between 0 and 180 degrees. Pieces 8, 9 and 10 are
 * created later by the InitClockBgP methods.
 */
using UnityEngine;

public class ClockWorldAnim : MonoBehaviour {
    public GameObject Clockworld_bg1p1;
    public GameObject Clockworld_bg1p2;
    public GameObject Clockworld_bg1p3;
    public GameObject Clockworld_bg1p4;
    public GameObject Clockworld_bg1p5;
    public GameObject Clockworld_bg1p6;
    public GameObject Clockworld_bg1p7;
    GameObject Clockworld_bg1p1_GO, Clockworld_bg1p2_GO, Clockworld_bg1p3_GO, Clockworld_bg1p4_GO, Clockworld_bg1p5_GO, Clockworld_bg1p6_GO, Clockworld_bg1p7_GO, Clockworld_bg1p8_GO, Clockworld_bg1p9_GO, Clockworld_bg1p10_GO, Clockworld_bg1p11_GO;
    Transform Clockworld_bg1p1_TR, Clockworld_bg1p2_TR, Clockworld_bg1p3_TR, Clockworld_bg1p4_TR, Clockworld_bg1p5_TR, Clockworld_bg1p6_TR, Clockworld_bg1p7_TR, Clockworld_bg1p8_TR, Clockworld_bg1p9_TR, Clockworld_bg1p10_TR, Clockworld_bg1p11_TR;
    public bool update;
    public float rotateSpeedStart;
    /// <summary>
    /// Base rate in degrees per fixed step. Each piece's speed is a multiple or fraction of it, so
    /// changing it changes every piece in proportion.
    /// </summary>
    public float rotateSpeed;
    public float deltaTime;
    public float bgP1Speed;
    public float bgP1Counter;
    public bool bgP1StartRotate;
    /// <summary>
    /// Multiplier for the swinging piece 2: 0.7 * 2 = 1.4 degrees per step.
    /// </summary>
    public float bgP2SpeedCoef;
    /// <summary>
    /// True while piece 2 is turning up toward 180 degrees, false while it turns back down toward
    /// 0.
    /// </summary>
    public bool bgP2RotateDirection;
    public bool bg1p8_startRotate;
    public bool bg1p9_startRotate;
    public bool bg1p10_startRotate;

	void Start () {
        deltaTime = Time.time;
        rotateSpeedStart = 12f;
        rotateSpeed = 0.7f;
        update = false;

        bgP1Speed = 2.5f;
        bgP1StartRotate = false;
        bgP2SpeedCoef = 2f;
        bgP2RotateDirection = false;

        bg1p8_startRotate = false;
        bg1p9_startRotate = false;
        bg1p10_startRotate = false;

        // Each piece spawns at this object's position raised slightly on y, 0.15 or 0.1, so pieces
        // sit at slightly different heights. It is then scaled and shifted by an unscaled world
        // offset.
        Clockworld_bg1p2_GO = Instantiate(Clockworld_bg1p2, transform.position + new Vector3(0f, 0.15f, 0f), transform.rotation) as GameObject;
        Clockworld_bg1p2_GO.transform.localScale *= 2f;
        Clockworld_bg1p2_GO.transform.position += new Vector3(-2.7f, 0f, 2.3f);
        // Only the Transform is used after this point. For pieces 5, 6 and 7 the GameObject
        // reference is cleared right after the Transform is stored.
        Clockworld_bg1p2_TR = Clockworld_bg1p2_GO.transform;
        
        Clockworld_bg1p3_GO = Instantiate(Clockworld_bg1p3, transform.position + new Vector3(0f, 0.1f, 0f), transform.rotation) as GameObject;
        Clockworld_bg1p3_GO.transform.localScale *= 2.5f;
        Clockworld_bg1p3_GO.transform.position += new Vector3(-0.5f, 0f, -2.5f);
        Clockworld_bg1p3_TR = Clockworld_bg1p3_GO.transform;

        Clockworld_bg1p4_GO = Instantiate(Clockworld_bg1p4, transform.position + new Vector3(0f, 0.15f, 0f), transform.rotation) as GameObject;
        Clockworld_bg1p4_GO.transform.localScale *= 1.2f;
        Clockworld_bg1p4_GO.transform.position += new Vector3(-1.8f, 0f, 0.43f);
        Clockworld_bg1p4_TR = Clockworld_bg1p4_GO.transform;

        Clockworld_bg1p5_GO = Instantiate(Clockworld_bg1p5, transform.position + new Vector3(0f, 0.15f, 0f), transform.rotation) as GameObject;
        Clockworld_bg1p5_GO.transform.localScale *= 4.7f;
        Clockworld_bg1p5_GO.transform.position += new Vector3(0.7f, 0f, -1.3f);
        Clockworld_bg1p5_TR = Clockworld_bg1p5_GO.transform;
        Clockworld_bg1p5_GO = null;

        Clockworld_bg1p6_GO = Instantiate(Clockworld_bg1p6, transform.position + new Vector3(0f, 0.1f, 0f), transform.rotation) as GameObject;
        Clockworld_bg1p6_GO.transform.localScale *= 4f;
        Clockworld_bg1p6_GO.transform.position += new Vector3(3.5f, 0f, -1.8f);
        Clockworld_bg1p6_TR = Clockworld_bg1p6_GO.transform;
        Clockworld_bg1p6_GO = null;

        // Piece 7 is a second, larger copy of the piece-3 prefab, scaled 3 instead of 2.5.
        Clockworld_bg1p7_GO = Instantiate(Clockworld_bg1p3, transform.position + new Vector3(0f, 0.1f, 0f), transform.rotation) as GameObject;
        Clockworld_bg1p7_GO.transform.localScale *= 3f;
        Clockworld_bg1p7_GO.transform.position += new Vector3(-2f, 0f, 2f);
        Clockworld_bg1p7_TR = Clockworld_bg1p7_GO.transform;
        Clockworld_bg1p7_GO = null;

        // Piece 11 comes from the Clockworld_bg1p7 prefab, scaled 12 and raised 5.5 on y above the
        // other pieces.
        Clockworld_bg1p11_GO = Instantiate(Clockworld_bg1p7, transform.position + new Vector3(0f, 0.1f, 0f), transform.rotation) as GameObject;
        Clockworld_bg1p11_GO.transform.localScale *= 12f;
        Clockworld_bg1p11_GO.transform.position += new Vector3(4f, 5.5f, -3f);
        Clockworld_bg1p11_TR = Clockworld_bg1p11_GO.transform;
        Clockworld_bg1p7_GO = null;

        // Prefab references that are not needed again are cleared. Clockworld_bg1p3 is kept
        // because InitClockBgP8, P9 and P10 instantiate it later.
        Clockworld_bg1p1 = null;
        Clockworld_bg1p2 = null;
        Clockworld_bg1p4 = null;
        Clockworld_bg1p5 = null;
        Clockworld_bg1p6 = null;
    }

    void FixedUpdate() {
        // While the first launch is active these three stand still. Afterwards pieces 3 and 7 turn
        // in opposite directions at 0.35 degrees per step, and piece 6 turns at about 0.23.
        if (RocketMove.firstLaunchOn == false) {
            Clockworld_bg1p3_TR.eulerAngles += new Vector3(0f, -rotateSpeed / 2f, 0f);
            Clockworld_bg1p6_TR.eulerAngles += new Vector3(0f, -rotateSpeed / 3f, 0f);
            Clockworld_bg1p7_TR.eulerAngles += new Vector3(0f, rotateSpeed / 2f, 0f);
        }
        // If piece 2 starts at y = 0 with the direction false, the first step finds 0 - 1.4 is not
        // above 0, so it snaps to 0 and reverses. It then climbs 1.4 per step until the next step
        // would reach 180, snaps to 180 and turns back.
        if (bgP2RotateDirection) {
            float A = Clockworld_bg1p2_TR.eulerAngles.y;
            if (A + rotateSpeed * bgP2SpeedCoef < 180) {
                Clockworld_bg1p2_TR.eulerAngles += new Vector3(0f, rotateSpeed * bgP2SpeedCoef, 0f);
            }
            else {
                Clockworld_bg1p2_TR.eulerAngles = new Vector3(0f, 180f, 0f);
                bgP2RotateDirection = false;
            }
        }
        else {
            if (Clockworld_bg1p2_TR.eulerAngles.y - rotateSpeed * bgP2SpeedCoef > 0) {
                Clockworld_bg1p2_TR.eulerAngles -= new Vector3(0f, rotateSpeed * bgP2SpeedCoef, 0f);
            }
            else {
                Clockworld_bg1p2_TR.eulerAngles = new Vector3(0f, 0f, 0f);
                bgP2RotateDirection = true;
            }
        }
        // These spin every step regardless of launch state. Piece 4 turns at -5.6 degrees per
        // step, and pieces 5 and 11 at 0.7.
        Clockworld_bg1p4_TR.eulerAngles += new Vector3(0f, -rotateSpeed * 8f, 0f);
        Clockworld_bg1p5_TR.eulerAngles += new Vector3(0f, rotateSpeed, 0f);
        Clockworld_bg1p11_TR.eulerAngles += new Vector3(0f, rotateSpeed, 0f);
    }

    /// <summary>
    /// Creates the piece only when no Transform is stored, so repeated calls make a single copy.
    /// Unity's null comparison also treats a destroyed object as null, so a destroyed piece would
    /// be spawned again.
    /// </summary>
    void InitClockBgP8() {
        if (!(Clockworld_bg1p8_TR != null)) {
            // Pieces 8, 9 and 10 are lifted only 0.05, lower than the pieces made in Start, and
            // are scaled 2 at their own offsets.
            Clockworld_bg1p8_GO = Instantiate(Clockworld_bg1p3, transform.position + new Vector3(0f, 0.05f, 0f), transform.rotation) as GameObject;
            Clockworld_bg1p8_GO.transform.localScale *= 2f;
            Clockworld_bg1p8_GO.transform.position += new Vector3(-4.5f, 0f, 3f);
            Clockworld_bg1p8_TR = Clockworld_bg1p8_GO.transform;
            Clockworld_bg1p8_GO = null;
            Debug.Log("Yep!");
        }
    }
        
    void InitClockBgP9() {
        if (!(Clockworld_bg1p9_TR != null)) {
            Clockworld_bg1p9_GO = Instantiate(Clockworld_bg1p3, transform.position + new Vector3(0f, 0.05f, 0f), transform.rotation) as GameObject;
            Clockworld_bg1p9_GO.transform.localScale *= 2f;
            Clockworld_bg1p9_GO.transform.position += new Vector3(4.3f, 0f, 4f);
            Clockworld_bg1p9_TR = Clockworld_bg1p9_GO.transform;
            Clockworld_bg1p9_GO = null;
            Debug.Log("Yep!!");
        }
    }
    void InitClockBgP10() {
        if (!(Clockworld_bg1p10_TR != null)) {
            Clockworld_bg1p10_GO = Instantiate(Clockworld_bg1p3, transform.position + new Vector3(0f, 0.05f, 0f), transform.rotation) as GameObject;
            Clockworld_bg1p10_GO.transform.localScale *= 2f;
            Clockworld_bg1p10_GO.transform.position += new Vector3(-1f, 0f, -4.5f);
            Clockworld_bg1p10_TR = Clockworld_bg1p10_GO.transform;
            Clockworld_bg1p10_GO = null;
            Debug.Log("Yep!!!");
        }
    }

    void StartClockBgP8() {
        bg1p8_startRotate = true;
    }
    void StartClockBgP9() {
        bg1p9_startRotate = true;
    }
    void StartClockBgP10() {
        bg1p10_startRotate = true;
    }

    void EndClockBgP8() {
        bg1p8_startRotate = false;
    }
    void EndClockBgP9() {
        bg1p9_startRotate = false;
    }
    void EndClockBgP10() {
        bg1p10_startRotate = false;
    }
}
