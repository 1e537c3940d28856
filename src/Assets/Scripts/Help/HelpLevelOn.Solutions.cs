/*
 * Fills per-level parallel arrays for the help feature, picking the data by the exact name of the
 * loaded scene. The first eight characters of Application.loadedLevelName choose a world block,
 * then an exact-name comparison chooses one level branch. Each branch stores its entry count in
 * objNumAll and calls OnSetObjMassLenght, which reallocates objType, objPosX, objPosZ, objAngle,
 * objRailPos and objLightOn at that length. It then writes one entry per index through
 * objNumCurrent. Some branches also replace lightPos, building its Y from lightPosY, which Start
 * sets before calling this method.
 */
using UnityEngine;

public partial class HelpLevelOn : MonoBehaviour {

    //установка положения ракет (и типа)
    private void OnSetRocketsPosition() {
        //если это мир 1
        if (Application.loadedLevelName.Substring(0, 8) == "__world1")
        {
            //Уровень 1
            if (Application.loadedLevelName == "__world1-level1")
            {
                // Single-entry level. objNumAll must be set before OnSetObjMassLenght, because
                // that call sizes all six arrays from it; with 1, the only valid index is 0.
                // Reaching this point also needs the scene name to be at least eight characters
                // long, since the world test above calls Substring(0, 8), which throws
                // ArgumentOutOfRangeException for shorter names. A name that matches no branch
                // leaves objNumAll and the arrays as they were.
                objNumAll = 1; OnSetObjMassLenght();
                // Index 0 gets type "RocketLaunched", objPosX -4.0, objPosZ -0.3, objAngle 90 and
                // objLightOn 1. objRailPos[0] is never written, so it keeps the 0 from the fresh
                // allocation. The same holds for every later entry that does not write objRailPos.
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched";   objPosX[objNumCurrent] = -4.0f; objPosZ[objNumCurrent] = -0.3f; objAngle[objNumCurrent] = 90.0f; objLightOn[objNumCurrent] = 1.0f;
            }
            else 
            //Уровень 2
            if (Application.loadedLevelName == "__world1-level2")
            {
                // Two entries, so the arrays get length 2 and the valid indices are 0 and 1. Both
                // entries are "RocketLaunched"; only index 1 gets objLightOn 1, while index 0 gets
                // 0.
                objNumAll = 2; OnSetObjMassLenght();
                // Writes are keyed by objNumCurrent, so the index must be set before the
                // assignments on the line. Here 0 gives objPosX[0] = 4.841952, objPosZ[0] =
                // -1.615506 and objAngle[0] = 280.
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.841952f; objPosZ[objNumCurrent] = -1.615506f; objAngle[objNumCurrent] = 280.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.469964f; objPosZ[objNumCurrent] = 0.02643734f; objAngle[objNumCurrent] = 100.0f; objLightOn[objNumCurrent] = 1.0f;
            }
            else
            //Уровень 3
            if (Application.loadedLevelName == "__world1-level3")
            {
                // Two "RocketLaunched" entries again. Nothing from another level is reused, since
                // each call to OnSetObjMassLenght allocates new arrays. Index 1 carries objLightOn
                // 1 with objAngle 50; index 0 has objAngle 280 and the flag at 0.
                objNumAll = 2; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.12024f; objPosZ[objNumCurrent] = -1.260518f; objAngle[objNumCurrent] = 280.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -0.9521695f; objPosZ[objNumCurrent] = -4.879637f; objAngle[objNumCurrent] = 50.0f; objLightOn[objNumCurrent] = 1.0f;
            } 
            else
            //Уровень 4
            if (Application.loadedLevelName == "__world1-level4")
            {
                // Two entries with explicit indices 0 and 1. Index 0 stores objAngle 0 at objPosX
                // 5.0. Index 1 stores objAngle 90 at objPosX -4.5 and is the one flagged with
                // objLightOn 1.
                objNumAll = 2; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 5.0f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 0.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = -1.057034f; objAngle[objNumCurrent] = 90.0f; objLightOn[objNumCurrent] = 1.0f;
            }
            else 
            //Уровень 5
            if (Application.loadedLevelName == "__world1-level5")
            {
                // One entry whose type string is "Rocket" rather than "RocketLaunched", the first
                // such entry in this block in text order. It stores objPosX -4.872086, objPosZ
                // -0.1670325, objAngle 95 and objLightOn 1.
                objNumAll = 1; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -4.872086f; objPosZ[objNumCurrent] = -0.1670325f; objAngle[objNumCurrent] = 95.0f; objLightOn[objNumCurrent] = 1.0f;
            }
            else 
            //Уровень 6
            if (Application.loadedLevelName == "__world1-level6")
            {
                // Three "Rocket" entries at indices 0 to 2; only index 0 is flagged. Indices 0 and
                // 1 share objPosZ -1.124112 and differ by exactly 7.0 in objPosX (2.975746 minus
                // -4.024254).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -4.024254f; objPosZ[objNumCurrent] = -1.124112f; objAngle[objNumCurrent] = 135.0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2.975746f; objPosZ[objNumCurrent] = -1.124112f; objAngle[objNumCurrent] = 270.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -0.5242543f; objPosZ[objNumCurrent] = -5.624112f; objAngle[objNumCurrent] = 40.0f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 9
            if (Application.loadedLevelName == "__world1-level9")
            {
                // Six entries at indices 0 to 5: two "Rocket" followed by four "RocketLaunched".
                // The branches are not in numeric order (9 and 11 come before 7). This is harmless
                // because each test is an exact string equality, so "__world1-level1" can never
                // match "__world1-level10" or "__world1-level11".
                objNumAll = 6; OnSetObjMassLenght();
                // Index 0 is the only entry with objLightOn 1 in this level. The two "Rocket"
                // entries at indices 0 and 1 have nearly the same objPosZ (-2.437786 and
                // -2.437788) and opposite signs of objPosX.
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -4.074192f; objPosZ[objNumCurrent] = -2.437786f; objAngle[objNumCurrent] = 135.0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 4.502704f; objPosZ[objNumCurrent] = -2.437788f; objAngle[objNumCurrent] = 295.0f; objLightOn[objNumCurrent] = 0.0f;
                // Indices 2 to 5 pair up by objPosX: -2.559752 for indices 2 and 3, and about
                // 1.895 for indices 4 and 5. Within each pair, objPosZ is about -5.5 with objAngle
                // 45, or about 0.5 with objAngle 135.
                objNumCurrent = 2; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -2.559752f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 45.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 3; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -2.559752f; objPosZ[objNumCurrent] = 0.5000005f; objAngle[objNumCurrent] = 135.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 4; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 1.895063f; objPosZ[objNumCurrent] = -5.499999f; objAngle[objNumCurrent] = 45.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 5; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 1.895064f; objPosZ[objNumCurrent] = 0.5000014f; objAngle[objNumCurrent] = 135.0f; objLightOn[objNumCurrent] = 0.0f;
            } 
            else 
            //Уровень 11
            if (Application.loadedLevelName == "__world1-level11")
            {
                // Four entries: one "RocketLaunched" at index 0, then three "Rocket". The
                // objLightOn flag sits on index 1, not index 0, so the flagged entry is not always
                // the first one written.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 1.775298f; objPosZ[objNumCurrent] = -2.908554f; objAngle[objNumCurrent] = 300.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -0.3808674f; objPosZ[objNumCurrent] = -5.412559f; objAngle[objNumCurrent] = 320.0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -3.900483f; objPosZ[objNumCurrent] = -0.02757154f; objAngle[objNumCurrent] = 85.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 3; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 3.655871f; objPosZ[objNumCurrent] = 0.2822782f; objAngle[objNumCurrent] = 170.0f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 7
            if (Application.loadedLevelName == "__world1-level7")
            {
                // Two entries. Index 1 uses the "RocketAuto" type string, stored the same way as
                // the others: position, objAngle and objLightOn only. Index 0 stores a
                // non-integral objAngle, 103.7898, and carries the flag.
                objNumAll = 2; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.788051f; objPosZ[objNumCurrent] = -0.5970582f; objAngle[objNumCurrent] = 103.7898f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = 4.889217f; objPosZ[objNumCurrent] = -2.942507f; objAngle[objNumCurrent] = 200.0f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 8
            if (Application.loadedLevelName == "__world1-level8")
            {
                // Four entries mixing "Rocket", "RocketAuto" and two "RocketLaunched". Index 1
                // writes objPosZ 0.0 explicitly; that equals the array default, so the stored
                // value would be the same without the assignment.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 3.634157f; objPosZ[objNumCurrent] = -5.0f; objAngle[objNumCurrent] = 290.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = 3.634157f; objPosZ[objNumCurrent] = 0.0f; objAngle[objNumCurrent] = 220.0f; objLightOn[objNumCurrent] = 0.0f;
                // Indices 2 and 3 share objAngle 90 and nearly the same objPosX (-0.7499993 and
                // -0.75), at objPosZ 0.0 and -5.0. Only index 2 holds the light flag.
                objNumCurrent = 2; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -0.7499993f; objPosZ[objNumCurrent] = 0.0f; objAngle[objNumCurrent] = 90.0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent = 3; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -0.75f; objPosZ[objNumCurrent] = -5.0f; objAngle[objNumCurrent] = 90.0f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 12
            if (Application.loadedLevelName == "__world1-level12")
            {
                // Three entries, each with a different type string: "Rocket", "RocketAuto" and
                // "RocketLaunched". The flag objLightOn 1 is on the last index, 2, whose objAngle
                // 102.0717 is fractional.
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5.040477f; objPosZ[objNumCurrent] = -1.943729f; objAngle[objNumCurrent] = 105.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = 2.553756f; objPosZ[objNumCurrent] = -0.3588831f; objAngle[objNumCurrent] = 255.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -2.631882f; objPosZ[objNumCurrent] = 0.595601f; objAngle[objNumCurrent] = 102.0717f; objLightOn[objNumCurrent] = 1.0f;
            }
            else 
            //Уровень 13
            if (Application.loadedLevelName == "__world1-level13")
            {
                // Two entries plus a lightPos override. Index 1 is "RotaterFull", the first type
                // in this block that is not a rocket string. No entry here has objLightOn 1, so
                // both flags stay 0.
                objNumAll = 2; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.392021f; objPosZ[objNumCurrent] = -0.5511756f; objAngle[objNumCurrent] = 240.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "RotaterFull"; objPosX[objNumCurrent] = -2.0f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 0.0f; objLightOn[objNumCurrent] = 0.0f;
                // Replaces the default lightPos of (0, 100, 0) from Start. The Y is read from
                // lightPosY, which Start sets to 1.5 before calling this method, so the result is
                // (-2.0, 1.5, -0.8). If Start assigned lightPosY after the call, this Y would be
                // 0.
                lightPos = new Vector3(-2.0f, lightPosY, -0.8f);
            }
            else 
            //Уровень 17
            if (Application.loadedLevelName == "__world1-level17")
            {
                // Five entries at indices 0 to 4: one "RotaterFull" at index 0, followed by four
                // "Rocket". Only index 4 carries objLightOn 1. lightPos is not set in this branch,
                // so it keeps the (0, 100, 0) written in Start.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RotaterFull"; objPosX[objNumCurrent] = 0.1602901f; objPosZ[objNumCurrent] = -1.564581f; objAngle[objNumCurrent] = 35.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5.356299f; objPosZ[objNumCurrent] = -3.102297f; objAngle[objNumCurrent] = 0.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5.306577f; objPosZ[objNumCurrent] = 0.1297498f; objAngle[objNumCurrent] = 225.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 3; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -4.999789f; objPosZ[objNumCurrent] = -0.08129179f; objAngle[objNumCurrent] = 90.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 4; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5.03066f; objPosZ[objNumCurrent] = -3.133457f; objAngle[objNumCurrent] = 90.0f; objLightOn[objNumCurrent] = 1.0f;
            }
            else 
            //Уровень 10
            if (Application.loadedLevelName == "__world1-level10")
            {
                // One rail entry, "Rail-5-A-3". Rail entries are the ones that also write
                // objRailPos; here objRailPos[0] is 5.0. No entry is flagged, and lightPos is
                // moved to (4.3, 1.5, -0.3), which shares objPosX with the rail.
                objNumAll = 1; OnSetObjMassLenght();
                // objRailPos is assigned in the middle of the line. The order inside the line does
                // not matter, because each assignment targets a different array at the same index.
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-5-A-3"; objPosX[objNumCurrent] = 4.3f; objPosZ[objNumCurrent] = -5.3f; objAngle[objNumCurrent] = 260.0f; objRailPos[objNumCurrent] = 5.0f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(4.3f, lightPosY, -0.3f);
            }
            else 
            //Уровень 15
            if (Application.loadedLevelName == "__world1-level15")
            {
                // Four rail entries: two "Rail-2-A-3" and two "Rail-2-R-3". Their objRailPos
                // values are 2, 0, 2 and 2; the 0 at index 1 is written explicitly but equals the
                // array default. Index 1 is the flagged entry.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-2-A-3"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -3.5f; objAngle[objNumCurrent] = 335f; objRailPos[objNumCurrent] = 2f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "Rail-2-A-3"; objPosX[objNumCurrent] = -1.5f; objPosZ[objNumCurrent] = -3.5f; objAngle[objNumCurrent] = 110f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "Rail-2-R-3"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 2f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 3; objType[objNumCurrent] = "Rail-2-R-3"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 2f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 14
            if (Application.loadedLevelName == "__world1-level14")
            {
                // Five entries: two rails with objRailPos 3.5 and 6, then three "Rocket" entries,
                // with the flag on the last index, 4. Both rails store objAngle 0 and objPosZ 0,
                // at objPosX -4.5 and 4.5.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-4-R-3"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 3.5f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "Rail-6-R-3"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 6f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 285f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 3; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -1.704313f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 150f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 4; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 1.684117f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 1.0f;
            }
            else 
            //Уровень 16
            if (Application.loadedLevelName == "__world1-level16")
            {
                // Three entries. Index 0 is a flagged "Rocket" with objAngle 90; indices 1 and 2
                // are "RocketLaunched" with objAngle 270 and 45 and the flag at 0.
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -4.7f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.451241f; objPosZ[objNumCurrent] = 0.0f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -0.5167267f; objPosZ[objNumCurrent] = -5.696752f; objAngle[objNumCurrent] = 45f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 19
            if (Application.loadedLevelName == "__world1-level19")
            {
                // Four entries: one "RocketLaunched", then three rails with objRailPos -0.5, 1.5
                // and 3.5; the negative value is stored as given. No entry is flagged, and
                // lightPos becomes (2.4, 1.5, -3.5).
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2.415f; objPosZ[objNumCurrent] = 0.7f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "Rail-1-R-3"; objPosX[objNumCurrent] = -5.0f; objPosZ[objNumCurrent] = -0.7f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = -0.5f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "Rail-3-A-3"; objPosX[objNumCurrent] = 3.6f; objPosZ[objNumCurrent] = -6.0f; objAngle[objNumCurrent] = 300f; objRailPos[objNumCurrent] = 1.5f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 3; objType[objNumCurrent] = "Rail-3-R-3"; objPosX[objNumCurrent] = -1.1f; objPosZ[objNumCurrent] = -3.5f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 3.5f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(2.4f, lightPosY, -3.5f);
            }
            else 
            //Уровень 20
            if (Application.loadedLevelName == "__world1-level20")
            {
                // Five entries: a flagged "RocketLaunched" at index 0, then four "Rocket". Indices
                // 3 and 4 are mirror images in objPosX (-2.5 and 2.5) at objPosZ -2.5, with
                // objAngle 45 and 135.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -5f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 225f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 3; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2.5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 45f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 4; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2.5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 135f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 21
            if (Application.loadedLevelName == "__world1-level21")
            {
                // Five "Rocket" entries, all with objAngle between 271 and 290. Only index 4, at
                // objPosX 4.846346, has objLightOn 1; lightPos keeps its default.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2.974232f; objPosZ[objNumCurrent] = -5.110259f; objAngle[objNumCurrent] = 280f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -0.7012429f; objPosZ[objNumCurrent] = -4.155611f; objAngle[objNumCurrent] = 280f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2.991369f; objPosZ[objNumCurrent] = 0.2898121f; objAngle[objNumCurrent] = 272f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 3; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -0.6032754f; objPosZ[objNumCurrent] = -0.6661987f; objAngle[objNumCurrent] = 290f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 4; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 4.846346f; objPosZ[objNumCurrent] = -2.167834f; objAngle[objNumCurrent] = 271f; objLightOn[objNumCurrent] = 1.0f;
            }
            else 
            //Уровень 22
            if (Application.loadedLevelName == "__world1-level22")
            {
                // Five entries: two "Rocket", then three "RocketLaunched" whose objAngle values
                // carry fractions (269.53418, 269.9157, 305.1202). A float keeps about seven
                // significant digits, so 269.53418f is stored as the nearest float. The flag is on
                // index 3.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5.233811f; objPosZ[objNumCurrent] = -2.424475f; objAngle[objNumCurrent] = 122f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2.664944f; objPosZ[objNumCurrent] = -4.305732f; objAngle[objNumCurrent] = 305f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -2.631774f; objPosZ[objNumCurrent] = -2.338918f; objAngle[objNumCurrent] = 269.53418f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 3; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 5.412416f; objPosZ[objNumCurrent] = -2.205391f; objAngle[objNumCurrent] = 269.9157f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent = 4; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -3.825826f; objPosZ[objNumCurrent] = 0.236635f; objAngle[objNumCurrent] = 305.1202f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 18
            if (Application.loadedLevelName == "__world1-level18")
            {
                // Four entries: two "RocketLaunched" at objPosX 4.0 and two "Rail-2-A-3", each
                // with objRailPos 1. No flag is set. lightPos becomes (-2.5, 1.5, -1.5), which has
                // the same objPosX as rail index 3 and an objPosZ 1.0 away from it.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.0f; objPosZ[objNumCurrent] = -1.5f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.0f; objPosZ[objNumCurrent] = -3.0f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "Rail-2-A-3"; objPosX[objNumCurrent] = -5.0f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 120f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 3; objType[objNumCurrent] = "Rail-2-A-3"; objPosX[objNumCurrent] = -2.5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 65f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(-2.5f, lightPosY, -1.5f);
            }
            else
            //Уровень 23
            if(Application.loadedLevelName == "__world1-level23")
            {
                // Six entries at indices 0 to 5: a flagged "RocketLaunched" first and a
                // "Rail-7-A-3" last with objRailPos 4.5. Indices 0, 3 and 4 share objPosZ -2.0.
                objNumAll = 6; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.586771f; objPosZ[objNumCurrent] = -2.0f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -5.0f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.0f; objPosZ[objNumCurrent] = -5.0f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 3; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -2.0f; objAngle[objNumCurrent] = 130f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 4; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 4.0f; objPosZ[objNumCurrent] = -2.0f; objAngle[objNumCurrent] = 230f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 5; objType[objNumCurrent] = "Rail-7-A-3"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 200f; objRailPos[objNumCurrent] = 4.5f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 24
            if (Application.loadedLevelName == "__world1-level24")
            {
                // Four entries on the corners of objPosX ±2.5 and objPosZ 0 or -4: two "Rocket"
                // and two "RocketLaunched". Index 0 is flagged, and the other three share objAngle
                // 270.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2.5f; objPosZ[objNumCurrent] = -4f; objAngle[objNumCurrent] = 65f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2.5f; objPosZ[objNumCurrent] = -4f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 3; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -2.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 25
            if (Application.loadedLevelName == "__world1-level25")
            {
                // Two entries. Index 1 is a "Prism", which occurs only here in this world block;
                // it stores position and angle like a rocket entry. The flag is on index 0.
                objNumAll = 2; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2.5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "Prism"; objPosX[objNumCurrent] = -4.7f; objPosZ[objNumCurrent] = 1.0f; objAngle[objNumCurrent] = 70f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 26
            if (Application.loadedLevelName == "__world1-level26")
            {
                // One flagged "Rocket" with objAngle 90 at objPosX -4.913325. The same objPosX
                // recurs in world 2 levels 14 and 20 and in world 3 level 23.
                objNumAll = 1; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -4.913325f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
            }
            else 
            //Уровень 27
            if (Application.loadedLevelName == "__world1-level27")
            {
                // Five entries: a "Rocket", two "RocketLaunched" (index 2 flagged) and two rails.
                // "Rail-2-P-3" stores objRailPos 2.0 and "Rail-7-R-3" stores 7.5; both have
                // objAngle 0.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = 1f; objAngle[objNumCurrent] = 210f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = -3f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = -1f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent = 3; objType[objNumCurrent] = "Rail-2-P-3"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -0.2f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 2.0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 4; objType[objNumCurrent] = "Rail-7-R-3"; objPosX[objNumCurrent] = 4.8f; objPosZ[objNumCurrent] = -5.7f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 7.5f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 28
            if (Application.loadedLevelName == "__world1-level28")
            {
                // Four "Rocket" entries with objAngle 320, 100, 90 and 135; index 3 holds
                // objLightOn 1. There is no lightPos assignment, so the Start default remains.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 3.797415f; objPosZ[objNumCurrent] = -2.242833f; objAngle[objNumCurrent] = 320f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 1; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2.551812f; objPosZ[objNumCurrent] = -5.213366f; objAngle[objNumCurrent] = 100f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 2; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5.088335f; objPosZ[objNumCurrent] = -2.159776f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent = 3; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2.751516f; objPosZ[objNumCurrent] = 0.6491127f; objAngle[objNumCurrent] = 135f; objLightOn[objNumCurrent] = 1.0f;
            }
            else 
            //Уровень 29
            if (Application.loadedLevelName == "__world1-level29")
            {
                // Six entries. From here most branches set index 0 explicitly and then advance
                // with objNumCurrent++, so the number of lines must match objNumAll. Five
                // increments take the index from 0 to 5, the last valid slot; one extra line would
                // write index 6 and throw IndexOutOfRangeException.
                objNumAll = 6; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -4.882224f; objPosZ[objNumCurrent] = -1.711921f; objAngle[objNumCurrent] = 120f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2.230501f; objPosZ[objNumCurrent] = -3.903068f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2.287032f; objPosZ[objNumCurrent] = 0.4869545f; objAngle[objNumCurrent] = 225f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2.957648f; objPosZ[objNumCurrent] = -2.877857f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2.900522f; objPosZ[objNumCurrent] = -0.4024296f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                // The rail entry stores objRailPos 0.27 and writes objLightOn as 0f. The flagged
                // entry in this level is index 4.
                objNumCurrent++; objType[objNumCurrent] = "Rail-4-R-3"; objPosX[objNumCurrent] = 0.8007622f; objPosZ[objNumCurrent] = -5.26509f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 0.27f; objLightOn[objNumCurrent] = 0f;
            }
            else 
            //Уровень 30
            if (Application.loadedLevelName == "__world1-level30")
            {
                // Six entries: two "Rocket", two "RocketLaunched" with index 3 flagged, and two
                // "Rail-5-R-3". The two rockets mirror each other at objPosX ±4.5 with objAngle
                // 300 and 120.
                objNumAll = 6; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 300f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 120f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -1.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 1.0f;
                // objRailPos gets the int literal 3, which C# converts implicitly to 3.0f; the
                // next line does the same.
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-R-3"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -6f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 3; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-R-3"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 3; objLightOn[objNumCurrent] = 0f;
            }
            else 
            //Уровень 31
            if (Application.loadedLevelName == "__world1-level31")
            {
                // Five entries: three "RocketLaunched" (index 2 flagged) and two rails.
                // "Rail-1-A-3" has objRailPos 1.5 and "Rail-5-R-3" has 5.0.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = -1.1f; objAngle[objNumCurrent] = 305f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = -4.3f; objAngle[objNumCurrent] = 40f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -5.1f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-3"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 1.5f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-R-3"; objPosX[objNumCurrent] = 5.120185f; objPosZ[objNumCurrent] = -5f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 5.0f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 32
            if (Application.loadedLevelName == "__world1-level32")
            {
                // Five entries: three "RocketLaunched" and two rails, none flagged. lightPos
                // becomes (5.0, 1.5, -3.8), with the same objPosX as the rail at index 4.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0.8f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 225f; objLightOn[objNumCurrent] = 0.0f;
                // objAngle is stored as -45, with no wrapping into 0 to 360 in this code; it is
                // the only negative objAngle in this method.
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -1.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = -45f; objLightOn[objNumCurrent] = 0.0f;
                // Rail entry with objRailPos -0.2; the rail on the next line stores 1.2.
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-3"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.7f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = -0.2f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-R-3"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -5f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 1.2f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(5.0f, lightPosY, -3.8f);
            }
            else 
            //Уровень 33
            if (Application.loadedLevelName == "__world1-level33")
            {
                // Five rails whose type strings run "Rail-0-A-3", "Rail-1-R-3", "Rail-2-R-3",
                // "Rail-3-R-3" and "Rail-4-A-3". Index 0 is flagged. Three of them store
                // objRailPos 0, one -0.4 and one 2.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-0-A-3"; objPosX[objNumCurrent] = 5.04903f; objPosZ[objNumCurrent] = -1.731686f; objAngle[objNumCurrent] = 250f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-R-3"; objPosX[objNumCurrent] = 3.38725f; objPosZ[objNumCurrent] = -5.204063f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-R-3"; objPosX[objNumCurrent] = 3.089172f; objPosZ[objNumCurrent] = 0.1763681f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-3-R-3"; objPosX[objNumCurrent] = -1.920598f; objPosZ[objNumCurrent] = -4.513762f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = -0.4f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-4-A-3"; objPosX[objNumCurrent] = -4.962761f; objPosZ[objNumCurrent] = -0.3899679f; objAngle[objNumCurrent] = 130f; objRailPos[objNumCurrent] = 2f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 34
            if (Application.loadedLevelName == "__world1-level34")
            {
                // Five entries: a "Rail-5-A-3" at index 0 with objRailPos 5, then four
                // "RocketLaunched", with index 1 flagged. Indices 2 to 4 share objAngle 110 and
                // step by about 0.5 in objPosX and about 1.35 to 1.43 in objPosZ.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-5-A-3"; objPosX[objNumCurrent] = -1.518657f; objPosZ[objNumCurrent] = -5.782215f; objAngle[objNumCurrent] = 310f; objRailPos[objNumCurrent] = 5f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0.9698542f; objPosZ[objNumCurrent] = -3.707965f; objAngle[objNumCurrent] = 290f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.64329f; objPosZ[objNumCurrent] = -2.437695f; objAngle[objNumCurrent] = 110f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.153127f; objPosZ[objNumCurrent] = -1.090985f; objAngle[objNumCurrent] = 110f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -3.631185f; objPosZ[objNumCurrent] = 0.3430364f; objAngle[objNumCurrent] = 110f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 35
            if (Application.loadedLevelName == "__world1-level35")
            {
                // Four entries: a "Rocket", a flagged "RocketLaunched", another "Rocket", and a
                // "RotaterFull" at (0, -2) with objAngle 227.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 285f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 143f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RotaterFull"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 227f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 36
            if (Application.loadedLevelName == "__world1-level36")
            {
                // Five entries, including a "Rail-4-A-4", the only world 1 rail string that does
                // not end in "-3". Index 3 is flagged and stores objAngle 89.770386.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-3-A-3"; objPosX[objNumCurrent] = -4.068095f; objPosZ[objNumCurrent] = 0.1810845f; objAngle[objNumCurrent] = 160f; objRailPos[objNumCurrent] = 0.5f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-4-A-4"; objPosX[objNumCurrent] = -2.730175f; objPosZ[objNumCurrent] = -6.086589f; objAngle[objNumCurrent] = 30f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 4.635475f; objPosZ[objNumCurrent] = -4.602857f; objAngle[objNumCurrent] = 269f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -0.3074037f; objPosZ[objNumCurrent] = -1.900926f; objAngle[objNumCurrent] = 89.770386f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-3-R-3"; objPosX[objNumCurrent] = 2.763842f; objPosZ[objNumCurrent] = 0.2228781f; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = 0.5f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 37
            if (Application.loadedLevelName == "__world1-level37")
            {
                // Three entries: one "Rocket" and two "RotaterFull", none flagged. lightPos is set
                // to (0.9574407, 1.5, -2.975079), between the two rotaters in objPosX.
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5.1f; objPosZ[objNumCurrent] = -4.2f; objAngle[objNumCurrent] = 275f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RotaterFull"; objPosX[objNumCurrent] = 2.35f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 55f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RotaterFull"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = -1.9f; objAngle[objNumCurrent] = 15f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(0.9574407f, lightPosY, -2.975079f);
            }
            else 
            //Уровень 38
            if (Application.loadedLevelName == "__world1-level38")
            {
                // Six entries: three "Rocket", one "RocketLaunched" and two "R" rails, each rail
                // with objAngle 180. No flag is set, and lightPos is moved to (-0.2070751, 1.5,
                // 0.08540847).
                objNumAll = 6; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5.2f; objPosZ[objNumCurrent] = -4.534669f; objAngle[objNumCurrent] = 280f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2.5f; objPosZ[objNumCurrent] = -2.324397f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2.7f; objPosZ[objNumCurrent] = -2.350871f; objAngle[objNumCurrent] = 45f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -4.728004f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-4-R-3"; objPosX[objNumCurrent] = -4.707075f; objPosZ[objNumCurrent] = 0.08540994f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 4.5f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-3-R-3"; objPosX[objNumCurrent] = 2.5f; objPosZ[objNumCurrent] = 0.1066116f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 2.8f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(-0.2070751f, lightPosY, 0.08540847f);
            }
            else 
            //Уровень 39
            if (Application.loadedLevelName == "__world1-level39")
            {
                // Nine entries at indices 0 to 8: two "Rail-0-A-3" with objRailPos 0, three
                // "Rocket" and four "RocketLaunched". The last index, 8, carries the flag.
                objNumAll = 9; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-0-A-3"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -5.351084f; objAngle[objNumCurrent] = 335f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-0-A-3"; objPosX[objNumCurrent] = -2.7f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 155f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -1.6f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 317f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 1.6f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 40f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2.9f; objPosZ[objNumCurrent] = 0.2f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                // The four "RocketLaunched" entries share objPosZ -2.390072 and sit at objPosX
                // 4.5, -1.5, -4.5 and 1.5. Only the one at -4.5 stores objAngle 0; the rest store
                // 180.
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -2.390072f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -1.5f; objPosZ[objNumCurrent] = -2.390072f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = -2.390072f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = -2.390072f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 1.0f;
            }
            else 
            //Уровень 40
            if (Application.loadedLevelName == "__world1-level40")
            {
                // Five entries: a "Rail-3-R-3" with objRailPos 3.5 and objAngle 90, then four
                // "Rocket". Index 1 is flagged.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-3-R-3"; objPosX[objNumCurrent] = -5.376215f; objPosZ[objNumCurrent] = -2.891622f; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = 3.5f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2.414694f; objPosZ[objNumCurrent] = 0.7506195f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 3.269553f; objPosZ[objNumCurrent] = 0.1961591f; objAngle[objNumCurrent] = 210f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2.351088f; objPosZ[objNumCurrent] = -5.281318f; objAngle[objNumCurrent] = 5f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 3.45823f; objPosZ[objNumCurrent] = -5.31312f; objAngle[objNumCurrent] = 35f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 41
            if (Application.loadedLevelName == "__world1-level41")
            {
                // Six entries: three "RocketLaunched" with the first flagged, then three rails
                // with objRailPos 1.4, 0.5 and 4.5.
                objNumAll = 6; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -3f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = -1.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -1.5f; objPosZ[objNumCurrent] = -1.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-3-A-3"; objPosX[objNumCurrent] = 5.095372f; objPosZ[objNumCurrent] = -3.146313f; objAngle[objNumCurrent] = 190f; objRailPos[objNumCurrent] = 1.4f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-A-3"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -6f; objAngle[objNumCurrent] = 292f; objRailPos[objNumCurrent] = 0.5f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-A-3"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 225f; objRailPos[objNumCurrent] = 4.5f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 42
            if (Application.loadedLevelName == "__world1-level42")
            {
                // Twelve entries, the largest objNumAll in this method, so the arrays get length
                // 12 and objNumCurrent ends at 11. All entries are "RocketLaunched", and index 3
                // is the flagged one.
                objNumAll = 12; OnSetObjMassLenght();
                // The twelve entries take objPosX from {-4.5, -1.5, 1.5, 4.5} and objPosZ from
                // {-6, -4, -2, 0}. Their objAngle values are multiples of 90, except index 0 at
                // 315.
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = -6f; objAngle[objNumCurrent] = 315f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -6f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -4f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -1.5f; objPosZ[objNumCurrent] = -4f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -1.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -1.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 43
            if (Application.loadedLevelName == "__world1-level43")
            {
                // Ten entries at indices 0 to 9: four "Rocket" (index 2 flagged) and six
                // "RocketLaunched". They reuse a few coordinates: objPosX 2.938868, -2.663054,
                // -4.984761 and 5.303177, and objPosZ -5.755579, 0.2324133 and -2.93546.
                objNumAll = 10; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2.938868f; objPosZ[objNumCurrent] = -5.755579f; objAngle[objNumCurrent] = 45f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2.663054f; objPosZ[objNumCurrent] = -5.755579f; objAngle[objNumCurrent] = 325f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2.663054f; objPosZ[objNumCurrent] = 0.2324133f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2.938868f; objPosZ[objNumCurrent] = 0.2324133f; objAngle[objNumCurrent] = 225f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.984761f; objPosZ[objNumCurrent] = 0.2324133f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 5.303177f; objPosZ[objNumCurrent] = 0.2324133f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 5.303177f; objPosZ[objNumCurrent] = -2.93546f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2.938868f; objPosZ[objNumCurrent] = -2.93546f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.984761f; objPosZ[objNumCurrent] = -2.93546f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -2.663054f; objPosZ[objNumCurrent] = -2.93546f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
            }
            else 
            //Уровень 44
            if (Application.loadedLevelName == "__world1-level44")
            {
                // Five entries: a "Rail-6-A-3", a "RotaterFull", and three "RocketLaunched" at
                // objPosX -4.5 spaced 1.75 apart in objPosZ (0, -1.75, -3.5). The last one is
                // flagged.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-6-A-3"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 285f; objRailPos[objNumCurrent] = 1.8f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RotaterFull"; objPosX[objNumCurrent] = 4f; objPosZ[objNumCurrent] = -1.75f; objAngle[objNumCurrent] = 15f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = -1.75f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = -3.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
            }
            else 
            //Уровень 45
            if (Application.loadedLevelName == "__world1-level45")
            {
                // Six entries: two "Rocket" (index 1 flagged) and four "RocketLaunched". This is
                // the last world 1 branch; a world 1 name that matches none of the tests changes
                // nothing.
                objNumAll = 6; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 105f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 290f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 1f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = 0.1f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -0.8f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
            }
        }
        //если мир 2
        else
        if(Application.loadedLevelName.Substring(0, 8) == "__world2")
        {
            //Уровень 1
            if (Application.loadedLevelName == "__world2-level1")
            {
                // World 2 block, reached only when the first eight characters are "__world2". One
                // entry, "RocketGear1", that writes no objPosX or objPosZ, so both stay 0 from the
                // allocation. Its flag is 0, so this level has no flagged entry. lightPos becomes
                // (-4.191553, 1.5, -2.616756).
                objNumAll = 1; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketGear1"; objAngle[objNumCurrent] = 315f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(-4.191553f, lightPosY, -2.616756f);
            }
            else
            //Уровень 2
            if (Application.loadedLevelName == "__world2-level2")
            {
                // Three gear entries, "RocketGear1" to "RocketGear3". Each writes only type,
                // objAngle (328, 30, 135) and objLightOn 0, so all their objPosX, objPosZ and
                // objRailPos slots stay 0. lightPos becomes (-4.5, 1.5, -2.5).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketGear1"; objAngle[objNumCurrent] = 328f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear2"; objAngle[objNumCurrent] = 30f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear3"; objAngle[objNumCurrent] = 135f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(-4.5f, lightPosY, -2.5f);
            }
            else
            //Уровень 3
            if (Application.loadedLevelName == "__world2-level3")
            {
                // Six entries: four "RocketLaunched", then two rails, "Rail-4-R-1" and
                // "Rail-5-R-1", with objRailPos 3.5 and 5.5. None is flagged. Indices 2 and 3
                // share objPosX -5 and objAngle 90.
                objNumAll = 6; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 3f; objPosZ[objNumCurrent] = -2.7f; objAngle[objNumCurrent] = 135f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 1f; objPosZ[objNumCurrent] = -3.5f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -1.1f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0.1f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-4-R-1"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = -4f; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = 3.5f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-R-1"; objPosX[objNumCurrent] = -0.5f; objPosZ[objNumCurrent] = -5.8f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 5.5f; objLightOn[objNumCurrent] = 0f;
                // new Vector3(-2, ...) passes the int -2, which converts to -2.0f, so the light
                // position becomes (-2, 1.5, -0.5).
                lightPos = new Vector3(-2, lightPosY, -0.5f);
            }
            else
            //Уровень 4
            if (Application.loadedLevelName == "__world2-level4")
            {
                // Four entries: two gears that keep objPosX and objPosZ at 0, then two
                // "RocketLaunched" at (-5, -2.5) and (0.5, -5.5). Index 3 is flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketGear1"; objAngle[objNumCurrent] = 85f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear3"; objAngle[objNumCurrent] = 98f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0.5f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
            }
            else
            //Уровень 5
            if (Application.loadedLevelName == "__world2-level5")
            {
                // Four entries: two "Rail-1-A-1" at objPosX 1.5 with objRailPos -0.4 and 1.4, a
                // flagged "RocketLaunched", and a "RocketGear2" whose position stays 0.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = -0.5f; objAngle[objNumCurrent] = 80f; objRailPos[objNumCurrent] = -0.4f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 330f; objRailPos[objNumCurrent] = 1.4f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear2"; objAngle[objNumCurrent] = 307f; objLightOn[objNumCurrent] = 0.0f;
            }
            else
            //Уровень 6
            if (Application.loadedLevelName == "__world2-level6")
            {
                // Four entries: a "RocketLaunched", a flagged "Rocket", a "Rail-5-R-1" with
                // objRailPos 2.5, and a "RocketGear1" at index 3 with no position.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -2.5f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 110f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-R-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 2.5f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear1"; objAngle[objNumCurrent] = 18f; objLightOn[objNumCurrent] = 0.0f;
            }
            else
            //Уровень 7
            if (Application.loadedLevelName == "__world2-level7")
            {
                // Four entries: three "RocketLaunched" in a line at objPosZ -2.176728, spaced 2.5
                // and then 4.5 apart in objPosX, and a "RocketGear2". None is flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 5.092363f; objPosZ[objNumCurrent] = -2.176728f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2.592363f; objPosZ[objNumCurrent] = -2.176728f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -1.907637f; objPosZ[objNumCurrent] = -2.176728f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear2"; objAngle[objNumCurrent] = 85f; objLightOn[objNumCurrent] = 0.0f;
                // Places the light at the objPosX of index 2 with a Z 2.5 lower than its objPosZ:
                // (-1.907637, 1.5, -4.676728).
                lightPos = new Vector3(-1.907637f, lightPosY, -4.676728f);
            }
            else
            //Уровень 8
            if (Application.loadedLevelName == "__world2-level8")
            {
                // Two rails and nothing else. Neither writes objPosX or objPosZ, so every position
                // slot in this level is 0. Their objRailPos values are 0.4 and 0.3, and lightPos
                // becomes (-1.5, 1.5, -5.2).
                objNumAll = 2; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-1-R-4"; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 0.4f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-2"; objAngle[objNumCurrent] = 330f; objRailPos[objNumCurrent] = 0.3f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(-1.5f, lightPosY, -5.2f);
            }
            else
            //Уровень 9
            if (Application.loadedLevelName == "__world2-level9")
            {
                // Four rails, all with objLightOn 0. lightPos becomes (-0.5, 1.5, -1).
                objNumAll = 4; OnSetObjMassLenght();
                // This "Rail-1-A-2" writes no position, while the three "Rail-1-A-1" entries after
                // it do. Entries ending in "-2" are also left unpositioned in levels 8, 12 and 13.
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-1-A-2"; objAngle[objNumCurrent] = 55f; objRailPos[objNumCurrent] = 0.5f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = -4f; objPosZ[objNumCurrent] = -2.75f; objAngle[objNumCurrent] = 120f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 312f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(-0.5f, lightPosY, -1f);
            }
            else
            //Уровень 10
            if (Application.loadedLevelName == "__world2-level10")
            {
                // Four entries: a flagged "Rail-3-A-1" with objRailPos 0, a "Rail-2-P-2" that
                // writes no position, and then a "RocketLaunched" and a "Rocket", both at objPosZ
                // -3.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-3-A-1"; objPosX[objNumCurrent] = 1f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-P-2"; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 2f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -3f; objPosZ[objNumCurrent] = -3f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -3f; objAngle[objNumCurrent] = 120f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 11
            if (Application.loadedLevelName == "__world2-level11")
            {
                // Three entries: two rails with objRailPos 1.4 and 1 and a "RocketGear2". None is
                // flagged, and lightPos becomes (4.5, 1.5, -5.5).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -1f; objAngle[objNumCurrent] = 80f; objRailPos[objNumCurrent] = 1.4f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-3-A-1"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 235f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear2"; objAngle[objNumCurrent] = 45f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(4.5f, lightPosY, -5.5f);
            }
            else
            //Уровень 12
            if (Application.loadedLevelName == "__world2-level12")
            {
                // Three entries: a "Rail-2-A-2" with no position and objRailPos -0.3, a
                // "Rail-2-A-1" at (-2.5, 0), and a "RocketGear3". lightPos becomes (5, 1.5, -3).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-2-A-2"; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = -0.3f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -2.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 290f; objRailPos[objNumCurrent] = 0.8f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear3"; objAngle[objNumCurrent] = 288f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(5f, lightPosY, -3f);
            }
            else
            //Уровень 13
            if (Application.loadedLevelName == "__world2-level13")
            {
                // Two rails: a "Rail-2-A-1" at (4.5, -5) with objRailPos 2, and an unpositioned
                // "Rail-2-A-2" with 1.2. lightPos (4.5, 1.5, -3) has the same objPosX as index 0.
                objNumAll = 2; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -5f; objAngle[objNumCurrent] = 290f; objRailPos[objNumCurrent] = 2f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-2"; objAngle[objNumCurrent] = 140f; objRailPos[objNumCurrent] = 1.2f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(4.5f, lightPosY, -3f);
            }
            else
            //Уровень 14
            if (Application.loadedLevelName == "__world2-level14")
            {
                // Four entries: a "RocketAuto", a "Rocket", a flagged "RocketLaunched", and a
                // "RocketGear2" without a position.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = 0.8733355f; objPosZ[objNumCurrent] = 0.6383631f; objAngle[objNumCurrent] = 200f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -1.166407f; objPosZ[objNumCurrent] = -4.638361f; objAngle[objNumCurrent] = 320f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.913325f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear2"; objAngle[objNumCurrent] = 50f; objLightOn[objNumCurrent] = 0.0f;
            }
            else
            //Уровень 15
            if (Application.loadedLevelName == "__world2-level15")
            {
                // Six entries. "RocketAuto" appears twice, at indices 2 and 3, at objPosX -2.2 and
                // 0.2 with objAngle 200 and 20. Index 5 is flagged.
                objNumAll = 6; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -1f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = -2.2f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 200f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = 0.2f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 20f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -1f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
            }
            else
            //Уровень 16
            if (Application.loadedLevelName == "__world2-level16")
            {
                // Four entries: three rails with objRailPos 1, 3.8 and 0, and a "Rocket". None is
                // flagged, and lightPos becomes (3.5, 1.5, -1.3).
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 4.2f; objPosZ[objNumCurrent] = -2.0f; objAngle[objNumCurrent] = 155f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-4-R-1"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -3f; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = 3.8f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 300f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 50f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(3.5f, lightPosY, -1.3f);
            }
            else
            //Уровень 17
            if (Application.loadedLevelName == "__world2-level17")
            {
                // Five entries: three "RocketLaunched" with objAngle 45 (index 2 flagged) and two
                // "Rail-5-A-1" with objRailPos 4 and 5.5.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = -5.3f; objAngle[objNumCurrent] = 45f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = -2.8f; objAngle[objNumCurrent] = 45f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = -2.8f; objAngle[objNumCurrent] = 45f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-A-1"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = 0.8f; objAngle[objNumCurrent] = 165f; objRailPos[objNumCurrent] = 4f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-A-1"; objPosX[objNumCurrent] = 4.2f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 245f; objRailPos[objNumCurrent] = 5.5f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 18
            if (Application.loadedLevelName == "__world2-level18")
            {
                // Four entries. The "Rail-2-A-2" at index 0 has no position and objRailPos 0.8.
                // lightPos becomes (-0.2, 1.5, -5).
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-2-A-2"; objAngle[objNumCurrent] = 25f; objRailPos[objNumCurrent] = 0.8f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0.7f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(-0.2f, lightPosY, -5f);
            }
            else
            //Уровень 19
            if (Application.loadedLevelName == "__world2-level19")
            {
                // Three entries: two gears with objAngle 270 and no positions, and a "Rail-2-P-1"
                // at (-5, 0.5) with objRailPos 2.2. lightPos becomes (0, 1.5, -2).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketGear1"; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear2"; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-P-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = 2.2f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(0.0f, lightPosY,-2f);
            }
            else
            //Уровень 20
            if (Application.loadedLevelName == "__world2-level20")
            {
                // Three entries: a flagged "RocketLaunched", a "RocketGear3", and a "Rail-7-R-1"
                // with objRailPos 7.5, the largest objRailPos in this block.
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.913325f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear3"; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-7-R-1"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 7.5f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 21
            if (Application.loadedLevelName == "__world2-level21")
            {
                // Six entries: four "RocketLaunched", a flagged "Rocket" at index 4, and an
                // unpositioned "Rail-2-A-2" at index 5 with objRailPos 2. Indices 1 to 3 share
                // objPosZ -0.3964195.
                objNumAll = 6; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -2.3f; objPosZ[objNumCurrent] = -5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -0.3964195f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -2.5f; objPosZ[objNumCurrent] = -0.3964195f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -0.3964195f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2.3f; objPosZ[objNumCurrent] = -3f; objAngle[objNumCurrent] = 95f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-2"; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 2f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 22
            if (Application.loadedLevelName == "__world2-level22")
            {
                // Four entries: a flagged "Rail-0-A-1", a "Rail-2-A-1", and two "RocketLaunched"
                // at objPosX 0.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-0-A-1"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 78f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -5f; objAngle[objNumCurrent] = 295f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -4.2f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = 0.7f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 23
            if (Application.loadedLevelName == "__world2-level23")
            {
                // Four entries, none flagged. The gear and the "Rail-2-A-2" write no position.
                // lightPos becomes (5, 1.5, -0.2).
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 300f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear3"; objAngle[objNumCurrent] = 135f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-2"; objAngle[objNumCurrent] = 290f; objRailPos[objNumCurrent] = 2.3f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(5f, lightPosY, -0.2f);
            }
            else
            //Уровень 24
            if (Application.loadedLevelName == "__world2-level24")
            {
                // Five rails only. The three "R" rails at objPosZ 0 are "Rail-0-R-1", "Rail-1-R-1"
                // and "Rail-2-R-1", each with objAngle 180 and objRailPos 0; the middle one is
                // flagged with objLightOn 1f.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-5-A-1"; objPosX[objNumCurrent] = -0.3f; objPosZ[objNumCurrent] = -5.8f; objAngle[objNumCurrent] = 305f; objRailPos[objNumCurrent] = 4f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-0-R-1"; objPosX[objNumCurrent] = 3.4f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-R-1"; objPosX[objNumCurrent] = -0.3f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-R-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-A-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.2f; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = 4.5f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 25
            if (Application.loadedLevelName == "__world2-level25")
            {
                // Four entries, with index 1 flagged. The "Rail-0-P-3" at index 3 writes no
                // position, and its objAngle and objRailPos are 0, so all five numeric slots at
                // that index hold 0.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = -3f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = -1f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = -5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-0-P-3"; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 26
            if (Application.loadedLevelName == "__world2-level26")
            {
                // Six entries: four "RocketLaunched" at objPosZ 0, a "Rocket" and a "RotaterFull".
                // None is flagged, and lightPos becomes (-1.7, 1.5, -4.5).
                objNumAll = 6; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 80f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RotaterFull"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -4.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(-1.7f, lightPosY, -4.5f);
            }
            else
            //Уровень 27
            if(Application.loadedLevelName == "__world2-level27")
            {
                // Four entries: a "RocketLaunched", a "RocketAuto", an unpositioned "Rail-2-A-2"
                // and a "RocketGear3". lightPos becomes (5, 1.5, -5.5).
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -3.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = 1f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 240f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-2"; objAngle[objNumCurrent] = 35f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear3"; objAngle[objNumCurrent] = 305f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(5f, lightPosY, -5.5f);
            }
            else
            //Уровень 28
            if (Application.loadedLevelName == "__world2-level28")
            {
                // Three entries. The "Rail-5-R-4" at index 2 writes no position. lightPos becomes
                // (-0.5, 1.5, -3).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear3"; objAngle[objNumCurrent] = 300f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-R-4"; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 2.5f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(-0.5f, lightPosY,  -3f);
            }
            else
            //Уровень 29
            if(Application.loadedLevelName == "__world2-level29")
            {
                // Three entries: two gears and a "Rail-4-A-1" at (0, -5.5). Index 1 writes
                // objLightOn with the int 0, which is converted to 0f. lightPos becomes (-2.5,
                // 1.5, -2.5).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketGear2"; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear3"; objAngle[objNumCurrent] = 45f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "Rail-4-A-1"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 45f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(-2.5f, lightPosY,  -2.5f);
            }
            else
            //Уровень 30
            if(Application.loadedLevelName == "__world2-level30")
            {
                // Three entries: a rail, a "RotaterFull" at (-1, -1) with objAngle 17, and a
                // "RocketGear1". lightPos (-1, 1.5, -5.5) has the same objPosX as the rotater.
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 2.1f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 340f; objRailPos[objNumCurrent] = 0.5f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RotaterFull"; objPosX[objNumCurrent] = -1f; objPosZ[objNumCurrent] = -1f; objAngle[objNumCurrent] = 17f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear1"; objAngle[objNumCurrent] = 45f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(-1f, lightPosY, -5.5f);
            }
            else
            //Уровень 31
            if(Application.loadedLevelName == "__world2-level31")
            {
                // Three entries: a "RocketGear1", an unpositioned "Rail-5-A-2" and a positioned
                // "Rail-5-R-1". lightPos becomes (-3, 1.5, -1.7).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketGear1"; objAngle[objNumCurrent] = 350f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-A-2"; objAngle[objNumCurrent] = 40f; objRailPos[objNumCurrent] = 2f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-R-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 3f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(-3f, lightPosY,  -1.7f);
            }
            else
            //Уровень 32
            if(Application.loadedLevelName == "__world2-level32")
            {
                // Three entries: two gears and a "RocketAuto". lightPos is set to (0, 1.5, 0), so
                // only its Y is non-zero.
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketGear2"; objAngle[objNumCurrent] = 260f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear3"; objAngle[objNumCurrent] = 140f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = -0.2078173f; objPosZ[objNumCurrent] = -3.562179f; objAngle[objNumCurrent] = 45f; objLightOn[objNumCurrent] = 0;
                lightPos = new Vector3(0f, lightPosY, 0f);
            }
            else
            //Уровень 33
            if(Application.loadedLevelName == "__world2-level33")
            {
                // Five entries. Index 1 stores the fractional objAngle 221.68076, and index 3, a
                // "Rail-2-A-1", is flagged. Several lines write objLightOn with the int 0.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -5.6f; objAngle[objNumCurrent] = 315f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = 0.1f; objAngle[objNumCurrent] = 221.68076f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "Rail-0-A-1"; objPosX[objNumCurrent] = 4.7f; objPosZ[objNumCurrent] = -2.8f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -4.7f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "RotaterFull"; objPosX[objNumCurrent] = -0.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0;
            }
            else
            //Уровень 34
            if(Application.loadedLevelName == "__world2-level34")
            {
                // Three rails: two positioned "Rail-1-A-1" at objPosX 0 and an unpositioned
                // "Rail-1-A-2". lightPos becomes (3, 1.5, -5.75).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -2.1f; objAngle[objNumCurrent] = 255f; objRailPos[objNumCurrent] = 1.2f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-2"; objAngle[objNumCurrent] = 55f; objRailPos[objNumCurrent] = 1.3f; objLightOn[objNumCurrent] = 0;
                lightPos = new Vector3(3f, lightPosY, -5.75f);
            }
            else
            //Уровень 35
            if(Application.loadedLevelName == "__world2-level35")
            {
                // Four rails with objRailPos 0.2, 1.2, 1.2 and -0.5; the last one, "Rail-5-A-2",
                // has no position. lightPos becomes (0, 1.5, 0.5).
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-2-P-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 0.2f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 240f; objRailPos[objNumCurrent] = 1.2f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-R-1"; objPosX[objNumCurrent] = 2.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = 1.2f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-A-2"; objAngle[objNumCurrent] = 173f; objRailPos[objNumCurrent] = -0.5f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(0f, lightPosY, 0.5f);
            }
            else
            //Уровень 36
            if(Application.loadedLevelName == "__world2-level36")
            {
                // Three entries: two rails with objRailPos 3.4 and 2, and a "RotaterFull".
                // lightPos becomes (-1.193531, 1.5, -2.151835).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-3-A-1"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = 0.8f; objAngle[objNumCurrent] = 105f; objRailPos[objNumCurrent] = 3.4f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-4-A-1"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -5.8f; objAngle[objNumCurrent] = 290f; objRailPos[objNumCurrent] = 2f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RotaterFull"; objPosX[objNumCurrent] = 0.5f; objPosZ[objNumCurrent] = -2.3f; objAngle[objNumCurrent] = 95f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(-1.193531f, lightPosY, -2.151835f);
            }
            else
            //Уровень 37
            if(Application.loadedLevelName == "__world2-level37")
            {
                // Three gears only, with objAngle 135, 45 and 225, so every objPosX and objPosZ
                // slot stays 0. lightPos becomes (0, 1.5, -2.5).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketGear1"; objAngle[objNumCurrent] = 135f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear2"; objAngle[objNumCurrent] = 45f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear3"; objAngle[objNumCurrent] = 225f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(0f, lightPosY, -2.5f);
            }
            else
            //Уровень 38
            if(Application.loadedLevelName == "__world2-level38")
            {
                // Three entries: an unpositioned rail with objRailPos 0.7 and two gears. lightPos
                // becomes (-5, 1.5, 0).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-2-A-2"; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = 0.7f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear2"; objAngle[objNumCurrent] = 110f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear3"; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(-5f, lightPosY, 0f);
            }
            else
            //Уровень 39
            if(Application.loadedLevelName == "__world2-level39")
            {
                // Three entries: a "RocketGear2", an unpositioned "Rail-1-A-3" with objRailPos
                // 1.1, and a "Rail-2-A-1" at (-4.5, -2). lightPos becomes (-0.7221823, 1.5,
                // -4.722183).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketGear2"; objAngle[objNumCurrent] = 49f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-3"; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 1.1f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 120f; objRailPos[objNumCurrent] = 2f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(-0.7221823f, lightPosY, -4.722183f);
            }
            else
            //Уровень 40
            if(Application.loadedLevelName == "__world2-level40")
            {
                // Three entries: a "RocketLaunched" and two unpositioned rails with objRailPos 0.7
                // and -0.3. lightPos becomes (-2.987868, 1.5, -1.712132).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-3"; objAngle[objNumCurrent] = 160f; objRailPos[objNumCurrent] = 0.7f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-2"; objAngle[objNumCurrent] = 75f; objRailPos[objNumCurrent] = -0.3f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(-2.987868f, lightPosY, -1.712132f);
            }
            else
            //Уровень 41
            if(Application.loadedLevelName == "__world2-level41")
            {
                // Four entries: three rails, the first unpositioned, and a "RotaterFull". lightPos
                // becomes (-1.45, 1.5, -4.866988).
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-3-A-2"; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = 0.5f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-R-1"; objPosX[objNumCurrent] = 2.8f; objPosZ[objNumCurrent] = -1.8f; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = 1.8f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-R-1"; objPosX[objNumCurrent] = 0.8f; objPosZ[objNumCurrent] = -5.3f; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = 0.5f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "RotaterFull"; objPosX[objNumCurrent] = -3.3f; objPosZ[objNumCurrent] = -0.5f; objAngle[objNumCurrent] = 70f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(-1.45f, lightPosY, -4.866988f);
            }
            else
            //Уровень 42
            if(Application.loadedLevelName == "__world2-level42")
            {
                // Three entries, none with a position: two rails and a "RocketGear3". lightPos
                // becomes (5, 1.5, -2.5).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-2-A-3"; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = -0.1f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-2"; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = 0.7f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear3"; objAngle[objNumCurrent] = 315f; objLightOn[objNumCurrent] = 0;
                lightPos = new Vector3(5f, lightPosY, -2.5f);
            }
            else
            //Уровень 43
            if(Application.loadedLevelName == "__world2-level43")
            {
                // Three rails, none positioned, with objRailPos -0.1, 0.2 and 5. lightPos becomes
                // (-1, 1.5, -5.5).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-0-R-4"; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = -0.1f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "Rail-0-A-3"; objAngle[objNumCurrent] = 160f; objRailPos[objNumCurrent] = 0.2f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-A-2"; objAngle[objNumCurrent] = 30f; objRailPos[objNumCurrent] = 5f; objLightOn[objNumCurrent] = 0;
                lightPos = new Vector3(-1f, lightPosY, -5.5f);
            }
            else
            //Уровень 44
            if(Application.loadedLevelName == "__world2-level44")
            {
                // Five entries: a "Prism" at (1.8, 1.2), two unpositioned rails and two positioned
                // ones. lightPos becomes (5.3, 1.5, -4.370048).
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Prism"; objPosX[objNumCurrent] = 1.8f; objPosZ[objNumCurrent] = 1.2f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-0-A-3"; objAngle[objNumCurrent] = 355f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-R-2"; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 1.2f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -1.730522f; objPosZ[objNumCurrent] = -5.061619f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0;
                // Has the same objPosX and objPosZ as world 1 level 33 index 4 (-4.962761,
                // -0.3899679), but a different type string and objAngle.
                objNumCurrent++; objType[objNumCurrent] = "Rail-4-A-1"; objPosX[objNumCurrent] = -4.962761f; objPosZ[objNumCurrent] = -0.3899679f; objAngle[objNumCurrent] = 145f; objRailPos[objNumCurrent] = 0.5f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(5.3f, lightPosY, -4.370048f);
            }
            else
            //Уровень 45
            if(Application.loadedLevelName == "__world2-level45")
            {
                // Last world 2 branch: an unpositioned rail with objRailPos -0.4 and two gears.
                // lightPos becomes (3.1, 1.5, -5.5).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-1-A-2"; objAngle[objNumCurrent] = 310f; objRailPos[objNumCurrent] = -0.4f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear1"; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0;
                objNumCurrent++; objType[objNumCurrent] = "RocketGear2"; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0;
                lightPos = new Vector3(3.1f, lightPosY, -5.5f);
            }
        }
        //если мир 3
        else
        if(Application.loadedLevelName.Substring(0, 8) == "__world3")
        {
            //Уровень 1
            if (Application.loadedLevelName == "__world3-level1")
            {
                // World 3 block, entered only for names starting with "__world3". One flagged
                // "RocketLaunched" at (2, -2.003834) with objAngle 90; lightPos keeps the Start
                // default.
                objNumAll = 1; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = -2.003834f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
            }
            else
            //Уровень 2
            if (Application.loadedLevelName == "__world3-level2")
            {
                // One flagged "RocketLaunched" at (-3, -0.5156775), with the same type and
                // objAngle as level 1 but a different position.
                objNumAll = 1; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -3f; objPosZ[objNumCurrent] = -0.5156775f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
            }
            else
            //Уровень 3
            if (Application.loadedLevelName == "__world3-level3")
            {
                // Four entries: a "Rocket" and three "A-1" rails. The rail at index 1 is flagged,
                // so the flag is not limited to rocket types.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 1f; objPosZ[objNumCurrent] = -5.7f; objAngle[objNumCurrent] = 325f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -1.5f; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 1f; objPosZ[objNumCurrent] = -1f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 0.3f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -4.65f; objPosZ[objNumCurrent] = 0.7f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 1.5f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 4
            if (Application.loadedLevelName == "__world3-level4")
            {
                // Five entries: two "RocketLaunched", two "Rocket" (index 2 flagged) and a
                // "Rail-5-A-1" at (0, 0). That rail's objPosX, objPosZ and objRailPos are written
                // as 0, equal to the defaults.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-A-1"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 120f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 5
            if (Application.loadedLevelName == "__world3-level5")
            {
                // Five entries: two "Rocket" at objPosX -5 (index 0 flagged), a "RocketAuto", and
                // two "Rail-1-A-1" mirrored at objPosX ±1.7 with objRailPos 0.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0.7f; objAngle[objNumCurrent] = 100f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.7f; objAngle[objNumCurrent] = 70f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -1f; objAngle[objNumCurrent] = 225f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = -1.7f; objPosZ[objNumCurrent] = -5f; objAngle[objNumCurrent] = 310f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 1.7f; objPosZ[objNumCurrent] = -5f; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 6
            if (Application.loadedLevelName == "__world3-level6")
            {
                // Four "RocketLaunched". The last one, at (-5, -2.5) with objAngle 90, is flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -0.5f; objPosZ[objNumCurrent] = -5f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 3.5f; objPosZ[objNumCurrent] = -5f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 3.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
            }
            else
            //Уровень 7
            if (Application.loadedLevelName == "__world3-level7")
            {
                // Three rails with objRailPos 1, 0 and 0.5. The "Rail-1-R-1" at index 1 is
                // flagged.
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 130f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-R-1"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -1.5f; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 1f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 45f; objRailPos[objNumCurrent] = 0.5f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 8
            if(Application.loadedLevelName == "__world3-level8")
            {
                // Four entries: two "RocketLaunched" at objPosX 0 (index 0 flagged), a
                // "RocketAuto", and a rail with objRailPos 1.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -3f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = 4.528163f; objPosZ[objNumCurrent] = -1f; objAngle[objNumCurrent] = 240f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -1f; objAngle[objNumCurrent] = 100f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 9
            if(Application.loadedLevelName == "__world3-level9")
            {
                // Five entries: four "Rocket" (index 2 flagged) and a "RocketAuto" at (0, -2) with
                // objAngle 315.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2.5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 305f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 315f; objLightOn[objNumCurrent] = 0.0f;
            }
            else
            //Уровень 10
            if(Application.loadedLevelName == "__world3-level10")
            {
                // Four entries: a "RocketLaunched", a "Rocket", and two "Rail-1-A-1" at objPosX 5
                // with objRailPos 0 and 1.5. The first rail is flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -1f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -4.7f; objAngle[objNumCurrent] = 325f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -1.3f; objAngle[objNumCurrent] = 225f; objRailPos[objNumCurrent] = 1.5f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 11
            if(Application.loadedLevelName == "__world3-level11")
            {
                // Four entries: a flagged "RocketLaunched" and three rails. One is a "Rail-1-P-1"
                // at objPosX 5.7; the other two are "Rail-1-A-1" at objPosX 1.5 with objRailPos
                // 0.5.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -1.5f; objPosZ[objNumCurrent] = -2.281804f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-P-1"; objPosX[objNumCurrent] = 5.7f; objPosZ[objNumCurrent] = -1f; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = 0.5f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = -5f; objAngle[objNumCurrent] = 270f; objRailPos[objNumCurrent] = 0.5f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 12
            if(Application.loadedLevelName == "__world3-level12")
            {
                // Four entries: a flagged "Rocket" and three rails with objRailPos 2, 1.1 and 2.3.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = -5.858536f; objAngle[objNumCurrent] = 45f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -0.4985749f; objPosZ[objNumCurrent] = -1.498575f; objAngle[objNumCurrent] = 315f; objRailPos[objNumCurrent] = 2f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -1.5f; objAngle[objNumCurrent] = 265f; objRailPos[objNumCurrent] = 1.1f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 83f; objRailPos[objNumCurrent] = 2.3f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 13
            if(Application.loadedLevelName == "__world3-level13")
            {
                // Four entries, none flagged: three "Rocket" and a "Rail-3-A-1". lightPos (1.45,
                // 1.5, -5.8) has the same objPosZ as that rail.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -1.8f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 285f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 225f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-3-A-1"; objPosX[objNumCurrent] = -1.55f; objPosZ[objNumCurrent] = -5.8f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 3f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(1.45f, lightPosY, -5.8f);
            }
            else
            //Уровень 14
            if(Application.loadedLevelName == "__world3-level14")
            {
                // Three entries: two "Rocket" (index 1 flagged) and a rail at (0, -5.5) with
                // objRailPos 0.
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 120f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 15
            if(Application.loadedLevelName == "__world3-level15")
            {
                // Four "Rocket" entries with objAngle 302, 0, 245 and 270. Index 1 is flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -0.4f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 302f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2.3f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -2.7f; objAngle[objNumCurrent] = 245f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
            }
            else
            //Уровень 16
            if(Application.loadedLevelName == "__world3-level16")
            {
                // Three rails. The second, at (5, -0.5) with objRailPos 0, is flagged.
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -0.5f; objAngle[objNumCurrent] = 80f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -0.5f; objAngle[objNumCurrent] = 225f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 0.5f; objPosZ[objNumCurrent] = -5.8f; objAngle[objNumCurrent] = 315f; objRailPos[objNumCurrent] = 0.5f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 17
            if(Application.loadedLevelName == "__world3-level17")
            {
                // Five entries: a rail at index 0 with objRailPos 1, then four "Rocket", the last
                // one flagged.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 0.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -1f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 15f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 128f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
            }
            else
            //Уровень 18
            if (Application.loadedLevelName == "__world3-level18")
            {
                // Five entries: a flagged "Rocket", another "Rocket", a "RocketAuto", and two
                // rails with objRailPos 1 and 3.5.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 305f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 198f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = -5f; objAngle[objNumCurrent] = 80f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-4-A-1"; objPosX[objNumCurrent] = 2.3f; objPosZ[objNumCurrent] = -5.1f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 3.5f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 19
            if(Application.loadedLevelName == "__world3-level19")
            {
                // Four rails with objRailPos 0, 0, 1 and 0. The "Rail-2-A-1" at index 1 is
                // flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-0-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -0.5f; objAngle[objNumCurrent] = 250f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 155f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -5.15f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-3-A-1"; objPosX[objNumCurrent] = -1.6f; objPosZ[objNumCurrent] = -5.8f; objAngle[objNumCurrent] = 75f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 20
            if(Application.loadedLevelName == "__world3-level20")
            {
                // Five "Rocket" entries. The last one, at (-5, -0.5), is flagged.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -5f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -5f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -0.5f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -0.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -0.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
            }
            else
            //Уровень 21
            if(Application.loadedLevelName == "__world3-level21")
            {
                // Four entries: two "RocketLaunched" and two rails. The rail at index 2 is
                // flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -5.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 135f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -1f; objPosZ[objNumCurrent] = -5.6f; objAngle[objNumCurrent] = 45f; objRailPos[objNumCurrent] = 1.7f; objLightOn[objNumCurrent] = 0.0f;
            }
            else
            //Уровень 22
            if(Application.loadedLevelName == "__world3-level22")
            {
                // Four entries, none flagged: a "RotaterFull" and three "Rocket". lightPos (-1.8,
                // 1.5, -1) has the same objPosZ as the rotater.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RotaterFull"; objPosX[objNumCurrent] = -3.5f; objPosZ[objNumCurrent] = -1f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = -4.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -4.5f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -0.5f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                lightPos = new Vector3(-1.8f, lightPosY, -1f);
            }
            else
            //Уровень 23
            if(Application.loadedLevelName == "__world3-level23")
            {
                // Four "Rocket" entries. The last one, at objPosX -4.913325, is flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 304f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 230f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -4.913325f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
            }
            else
            //Уровень 24
            if (Application.loadedLevelName == "__world3-level24")
            {
                // Four "Rail-1-A-1" entries with objRailPos 0, 0.9, 1.2 and 1.2. Index 0 is
                // flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = -3f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 0.9f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = -5.8f; objAngle[objNumCurrent] = 350f; objRailPos[objNumCurrent] = 1.2f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 4f; objPosZ[objNumCurrent] = -5.8f; objAngle[objNumCurrent] = 344f; objRailPos[objNumCurrent] = 1.2f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 25
            if(Application.loadedLevelName == "__world3-level25")
            {
                // Four entries, none flagged: a "RocketAuto" and three rails, including a
                // "Rail-2-P-1" at objPosZ -6.2. lightPos becomes (-5, 1.5, 0.1).
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -1.5f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 5.5f; objPosZ[objNumCurrent] = -2.3f; objAngle[objNumCurrent] = 255f; objRailPos[objNumCurrent] = 2.4f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.3f; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = 2.4f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-P-1"; objPosX[objNumCurrent] = 1.1f; objPosZ[objNumCurrent] = -6.2f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(-5f, lightPosY, 0.1f);
            }
            else
            //Уровень 26
            if(Application.loadedLevelName == "__world3-level26")
            {
                // Six entries: four "Rocket" (index 3 flagged) and two "RocketAuto".
                objNumAll = 6; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 295f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 95f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
            }
            else
            //Уровень 27
            if(Application.loadedLevelName == "__world3-level27")
            {
                // Five entries. A "RocketAuto" at index 1 carries the flag.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = -1.8f; objPosZ[objNumCurrent] = -0.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = 1.8f; objPosZ[objNumCurrent] = -0.5f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = -4.5f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = -4.5f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-P-1"; objPosX[objNumCurrent] = 5.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = 1.2f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 28
            if(Application.loadedLevelName == "__world3-level28")
            {
                // Four entries: a "RotaterFull", two "Rocket" (index 1 flagged) and a rail with
                // objRailPos 1.8.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RotaterFull"; objPosX[objNumCurrent] = 1f; objPosZ[objNumCurrent] = -1.5f; objAngle[objNumCurrent] = 25f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 330f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 30f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 150f; objRailPos[objNumCurrent] = 1.8f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 29
            if(Application.loadedLevelName == "__world3-level29")
            {
                // Four entries: two "RocketLaunched" and two rails. The "Rail-3-A-1" at index 3 is
                // flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -2.253722f; objPosZ[objNumCurrent] = -2.270421f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2.25f; objPosZ[objNumCurrent] = -2.270421f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-4-A-1"; objPosX[objNumCurrent] = -4.7f; objPosZ[objNumCurrent] = 0.7f; objAngle[objNumCurrent] = 220f; objRailPos[objNumCurrent] = 4.3f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-3-A-1"; objPosX[objNumCurrent] = -1.6f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 30f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1f;
            }
            else
            //Уровень 30
            if(Application.loadedLevelName == "__world3-level30")
            {
                // Four entries. The "RocketLaunched" at index 1 is flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2.8f; objPosZ[objNumCurrent] = 0.3f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -1.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -1.5f; objPosZ[objNumCurrent] = -5.55f; objAngle[objNumCurrent] = 45f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -1.8f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 195f; objRailPos[objNumCurrent] = 2f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 31
            if(Application.loadedLevelName == "__world3-level31")
            {
                // Four entries: a "RocketLaunched", a "Rocket" and two rails. Index 0 is flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 310f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -0.2f; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = 1.8f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-P-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -1f; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 32
            if(Application.loadedLevelName == "__world3-level32")
            {
                // Six entries: a "RocketLaunched" and five "Rocket". Index 2 is flagged.
                objNumAll = 6; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -3f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 45f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -3f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -3f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
            }
            else
            //Уровень 33
            if (Application.loadedLevelName == "__world3-level33")
            {
                // Three entries, none flagged: a "RotaterFull" and two rails. lightPos becomes
                // (3.081549, 1.5, -3.090723).
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RotaterFull"; objPosX[objNumCurrent] = 3.8f; objPosZ[objNumCurrent] = -1.55f; objAngle[objNumCurrent] = 25f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 145f; objRailPos[objNumCurrent] = 2.3f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 0.5f; objPosZ[objNumCurrent] = -5.8f; objAngle[objNumCurrent] = 40f; objRailPos[objNumCurrent] = 0.5f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(3.081549f, lightPosY, -3.090723f);
            }
            else
            //Уровень 34
            if (Application.loadedLevelName == "__world3-level34")
            {
                // Three entries, none flagged. lightPos (4.7, 1.5, -0.2) has the same objPosX as
                // the rail at index 1.
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 305f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 4.7f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 225f; objRailPos[objNumCurrent] = 2.3f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -4.7f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 50f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(4.7f, lightPosY, -0.2f);
            }
            else
            //Уровень 35
            if (Application.loadedLevelName == "__world3-level35")
            {
                // Four entries. Index 0, a "RocketLaunched", is flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -1.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 2.8f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -2.8f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 297f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 36
            if (Application.loadedLevelName == "__world3-level36")
            {
                // Four entries: a flagged "RocketLaunched" and three rails. The rail at index 2
                // also carries objLightOn 1, so this level has two flagged entries.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-0-A-1"; objPosX[objNumCurrent] = 3.2f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 305f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 37
            if (Application.loadedLevelName == "__world3-level37")
            {
                // Four entries. The "Rocket" at index 2 is flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 135f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.5f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 1.5f; objPosZ[objNumCurrent] = -5.8f; objAngle[objNumCurrent] = 45f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 38
            if(Application.loadedLevelName == "__world3-level38")
            {
                // Five entries: a flagged "RocketLaunched", a "Rocket" and three rails, one with
                // objRailPos -0.2.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 132f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -1.8f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-0-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -5.2f; objAngle[objNumCurrent] = 288f; objRailPos[objNumCurrent] = -0.2f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-3-R-1"; objPosX[objNumCurrent] = -1.55f; objPosZ[objNumCurrent] = -6f; objAngle[objNumCurrent] = 0f; objRailPos[objNumCurrent] = 1.6f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 39
            if(Application.loadedLevelName == "__world3-level39")
            {
                // Four entries. The rail at index 0 is flagged, and the three "Rocket" entries
                // share objPosZ 0.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -5.2f; objAngle[objNumCurrent] = 297f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 242f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
            }
            else
            //Уровень 40
            if(Application.loadedLevelName == "__world3-level40")
            {
                // Four entries. The rail at index 2 is flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -3.4f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 180f; objRailPos[objNumCurrent] = 2.3f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -4.5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 1f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-3-A-1"; objPosX[objNumCurrent] = -1.55f; objPosZ[objNumCurrent] = -5.704451f; objAngle[objNumCurrent] = 340f; objRailPos[objNumCurrent] = 3.3f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 41
            if(Application.loadedLevelName == "__world3-level41")
            {
                // Four entries. The "Rocket" at index 0 is flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 0.5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-P-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 90f; objRailPos[objNumCurrent] = 2.1f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 140f; objRailPos[objNumCurrent] = 2f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-3-A-1"; objPosX[objNumCurrent] = -1f; objPosZ[objNumCurrent] = -5.8f; objAngle[objNumCurrent] = 15f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 42
            if(Application.loadedLevelName == "__world3-level42")
            {
                // Three entries, none flagged. lightPos (5, 1.5, -3) has the same objPosX as the
                // rail at index 1.
                objNumAll = 3; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -5.8f; objAngle[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -1.8f; objAngle[objNumCurrent] = 285f; objRailPos[objNumCurrent] = 1.3f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-5-A-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 140f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
                lightPos = new Vector3(5f, lightPosY, -3f);
            }
            else
            //Уровень 43
            if (Application.loadedLevelName == "__world3-level43")
            {
                // Four entries. The "Rocket" at index 1 is flagged.
                objNumAll = 4; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = 0.5f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = 5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 230f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 70f; objRailPos[objNumCurrent] = 0f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-2-A-1"; objPosX[objNumCurrent] = 1f; objPosZ[objNumCurrent] = -5.8f; objAngle[objNumCurrent] = 310f; objRailPos[objNumCurrent] = 1f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 44
            if (Application.loadedLevelName == "__world3-level44")
            {
                // Five entries. The "RocketAuto" at index 2 is flagged.
                objNumAll = 5; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = 0.6f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rocket"; objPosX[objNumCurrent] = -5f; objPosZ[objNumCurrent] = -2.6f; objAngle[objNumCurrent] = 80f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 85f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = -5.5f; objAngle[objNumCurrent] = 355f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = -0.6f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 275f; objRailPos[objNumCurrent] = 1.2f; objLightOn[objNumCurrent] = 0f;
            }
            else
            //Уровень 45
            if(Application.loadedLevelName == "__world3-level45")
            {
                // Eight entries at indices 0 to 7: a "RocketAuto", two rails and five
                // "RocketLaunched", with index 4 flagged. This is the last branch; a scene whose
                // name starts with none of the three world prefixes leaves every field untouched.
                objNumAll = 8; OnSetObjMassLenght();
                objNumCurrent = 0; objType[objNumCurrent] = "RocketAuto"; objPosX[objNumCurrent] = 5.2f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 300f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 4.5f; objPosZ[objNumCurrent] = -6f; objAngle[objNumCurrent] = 35f; objRailPos[objNumCurrent] = 1.5f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "Rail-1-A-1"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -6f; objAngle[objNumCurrent] = 320f; objRailPos[objNumCurrent] = 1.3f; objLightOn[objNumCurrent] = 0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 2f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -2f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 180f; objLightOn[objNumCurrent] = 1.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = -4f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = 0f; objPosZ[objNumCurrent] = 0f; objAngle[objNumCurrent] = 270f; objLightOn[objNumCurrent] = 0.0f;
                objNumCurrent++; objType[objNumCurrent] = "RocketLaunched"; objPosX[objNumCurrent] = -5.2f; objPosZ[objNumCurrent] = -2f; objAngle[objNumCurrent] = 90f; objLightOn[objNumCurrent] = 0.0f;
            }
        }
    }
}
