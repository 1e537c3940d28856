/*
 * Builds a rail at startup from fields packed into its object name, then lets the player drag a
 * rocket or prism along it with mouse or touch. Start parses the name into a tail count, piece
 * type, color code and start angle. It then spawns the track, shadow and stop sprites as children,
 * sizes the box collider, finds the arc ends X1 and X2 with a temporary cube, and, when both
 * prefabs are assigned, spawns the movable piece into obj. Update sends input to the touch or
 * mouse handler, and OnRaycastHit and OnStopDrag open and close a drag. During a drag each frame
 * projects the pointer onto the rail or snaps to the nearer end, and in __world2 scenes colored
 * rails pass a signed offset to same-named rails through OnRailSync.
 */
using UnityEngine;

public class RailObjectMove : MonoBehaviour
{
    /// <summary>
    /// True from OnRaycastHit until OnStopDrag; Update moves the piece only while it is set.
    /// </summary>
    public bool drag;
    public bool dragOn;
    /// <summary>
    /// Flipped at each drag start and sent to partner rails as +1 or -1; RailRocketRotate uses it
    /// as the spin sign.
    /// </summary>
    public bool rotateDirection;
    /// <summary>
    /// Set in Start only when the scene name begins with __world2; it turns on colored textures and
    /// cross-rail sync.
    /// </summary>
    public bool railSync;
    /// <summary>
    /// Set when the piece moved no more than 0.025 since the last drag frame, which makes the audio
    /// fade.
    /// </summary>
    public bool audioVolumeDown; // Опустить звук

    /// <summary>
    /// Angle in degrees from direct to the rail-to-piece offset, mapped into 0..360 by
    /// RailSyncCalcAndSend.
    /// </summary>
    public float vecMagn;
    public float dirAlfha;


    /// <summary>
    /// Frames since the drag began, reset to 0 in OnRaycastHit; moving starts at 1, end snapping at
    /// 2, and counting stops at 3.
    /// </summary>
    public float moveCounter;
    public int touchCount;

    /// <summary>
    /// Height given to X1 and X2, and minus 0.5 to inputBlock on drag frames; set to 3 in Start.
    /// </summary>
    public float upDelta;
    public float rocketUpDelta;

    /// <summary>
    /// Parsed from the name after index 11; used as yaw for a rocket and as z rotation for a prism.
    /// </summary>
    public float rocketStartAngle;


    /// <summary>
    /// Holds this rail's name after a mouse hit; a mouse release ends the drag only when it still
    /// matches name.
    /// </summary>
    public string compName;
    /// <summary>
    /// RocketRail, RocketRailAuto or PrismRail; the auto variant gets railColorName appended when
    /// the piece is spawned, and later checks compare against that suffixed form.
    /// </summary>
    public string rocketName;
    /// <summary>
    /// Color code 1 to 4; rails with code 1 never sync, other codes sync with same-named rails in
    /// __world2 scenes.
    /// </summary>
    public string railColorName;

    /// <summary>
    /// Shared by both input handlers and the drag raycast in Update.
    /// </summary>
    RaycastHit hit;
    Ray ray;
    /// <summary>
    /// Pointer ray for the drag; in touch mode it keeps its last value in frames where the tracked
    /// finger is absent.
    /// </summary>
    Ray ray2;

    //точки начала и конца дуги прорисовки хвоста
    public Vector3 X1;
    /// <summary>
    /// X1 lies toward the rail head and X2 toward the tail end, both as world positions with y set
    /// to upDelta; they stay zero for Rail-01t, and zero is treated as not set.
    /// </summary>
    public Vector3 X2;

    public Vector3 touchCoord;
    public Vector3 startLocalPos;
    public Vector3 objDeltaPos;

    /// <summary>
    /// Rail axis in the XZ plane from the yaw, (cos(-yaw), 0, sin(-yaw)); a yaw of 90 gives (0, 0,
    /// -1).
    /// </summary>
    public Vector3 direct;
    /// <summary>
    /// Piece position at the previous drag frame, compared with newCoord to drive the audio.
    /// </summary>
    public Vector3 oldCoord;
    public Vector3 newCoord;

    /// <summary>
    /// Shrunk to bcRailSlaleSmall by OnRaycastHit and restored to bcRailSlale by OnStopDrag.
    /// </summary>
    public BoxCollider bcRail; //collider объекта RailMech

    public Material blockMaterial;

    public GameObject RailShadow;
    public GameObject RailEndShadow;
    public GameObject obj;
    /// <summary>
    /// Transparent quad parked at y -10; each drag frame lifts it to upDelta minus 0.5 for the
    /// raycast and then drops it to -1.2.
    /// </summary>
    public GameObject inputBlock;
    public GameObject Rocket3D;
    public GameObject Prism90;
    public GameObject RailAudio;
    /// <summary>
    /// Instance of RailAudio made at each drag start when the sound preference is On, and destroyed
    /// at the next start or at stop.
    /// </summary>
    public GameObject RailAudioGO;

    public GameObject ClockWorldAnim;

    public Texture currentTexture;
    public Texture currentTextureStop;

    public GameObject RailMain;
    public GameObject RailEnd;


    /// <summary>
    /// Taken from the name's sixth character, 0 to 7, otherwise 1; it sets the number of tail
    /// pieces, the collider size and the spread of X1 and X2.
    /// </summary>
    public int railMainNumber; // количество блоков RailEnd

    /// <summary>
    /// Full collider size, kept so OnStopDrag can restore it.
    /// </summary>
    public Vector3 bcRailSlale;
    public Vector3 bcRailSlaleSmall; // размер collider для сенсов
    /// <summary>
    /// Piece scale captured on the first drag; while it is zero, OnStopDrag skips restoring the
    /// scale.
    /// </summary>
    public Vector3 rocketLocalScale;

    /// <summary>
    /// Every RailTag object found once in Start; sync messages go only to those with this name at
    /// another position.
    /// </summary>
    public GameObject[] objects;
    public GameObject currentGO;
    public GameObject RailGO_long; // длинная картинка-трэк движения ракетки
    public GameObject RailGO_stop;

    /// <summary>
    /// Read once in Start; chooses between the touch handler and the mouse handler.
    /// </summary>
    bool multiTouchOn;
    /// <summary>
    /// Set while a same-named rail is being dragged, which blocks new touches on this rail.
    /// </summary>
    bool railTouchSync;


    /// <summary>
    /// Finger that started the drag; only its touches steer ray2 or end the drag.
    /// </summary>
    int touchFingerID;

    void Start()
    {
        // Any other value, including an absent key, leaves touch input off.
        if (PlayerPrefs.GetString("multiTouchOn") == "On")
        {
            multiTouchOn = true;
        }
        else
        {
            multiTouchOn = false;
        }

        // Fixes the rail height before startLocalPos is captured at the end of Start.
        transform.position = new Vector3(transform.position.x, -1.3f, transform.position.z);
        drag = false;
        rotateDirection = false;
        railSync = false;
        audioVolumeDown = false;

        railTouchSync = false;

        compName = string.Empty;
        upDelta = 3.0f;

        rocketUpDelta = 1.5f;

        railColorName = string.Empty;

        // Substring(0, 8) needs a scene name of at least 8 characters.
        if (Application.loadedLevelName.Substring(0, 8) == "__world2")
        {
            railSync = true;
        }

        // Names longer than 11 characters carry fixed fields: index 5 is the tail count, 7 the
        // piece type, 9 the color, and 11 onward the angle. For example, Rail-3-P-2-45 gives three
        // tail pieces, a prism, color 2 and angle 45.
        if (name.Length > 11)
        {
            //определяем количество блоков в имени из длины названия объекта
            string NameEnd1 = name.Substring(5, 1);
            // Digits 0 to 7 map to themselves, and any other character falls back to one piece.
            if (NameEnd1 == "0")
            {
                railMainNumber = 0;
            }
            else if (NameEnd1 == "1")
            {
                railMainNumber = 1;
            }
            else if (NameEnd1 == "2")
            {
                railMainNumber = 2;
            }
            else if (NameEnd1 == "3")
            {
                railMainNumber = 3;
            }
            else if (NameEnd1 == "4")
            {
                railMainNumber = 4;
            }
            else if (NameEnd1 == "5")
            {
                railMainNumber = 5;
            }
            else if (NameEnd1 == "6")
            {
                railMainNumber = 6;
            }
            else if (NameEnd1 == "7")
            {
                railMainNumber = 7;
            }
            else
            { // если не соответствует ни единому, то ставим диаметр в 1 блок
                railMainNumber = 1;
            }
            // Unknown type letters fall back to RocketRail.
            string rocketType = name.Substring(7, 1);
            if (rocketType == "R")
            {
                rocketName = "RocketRail";
            }
            else if (rocketType == "A")
            {
                rocketName = "RocketRailAuto";
            }
            else if (rocketType == "P")
            {
                rocketName = "PrismRail";
            }
            else
            {
                rocketName = "RocketRail";
            }
            // Colors outside 1 to 4 fall back to the neutral 1.
            string rocketColor = name.Substring(9, 1);
            if (rocketColor == "1" || rocketColor == "2" || rocketColor == "3" || rocketColor == "4")
            {
                railColorName = rocketColor;
            }
            else
            {
                railColorName = "1";
            }

            string NameEnd2 = name.Substring(11, name.Length - 11);
            // int.Parse throws if the text after index 11 is not an integer; 45 parses, but 4x
            // does not.
            rocketStartAngle = int.Parse(NameEnd2);
        }
        else
        { // если не соответствует ни единому, то ставим диаметр в 1 блок
            // Short names get the defaults: one tail piece, angle 0, RocketRail and color 1.
            railMainNumber = 1;
            rocketStartAngle = 0;
            rocketName = "RocketRail";
            railColorName = "1";
        }

        // Cutting to 10 characters drops the angle, so rails that differ only in angle share a
        // name and become sync partners; Rail-3-P-2-45 becomes Rail-3-P-2.
        if (name.Length > 11){ // чтобы не дублировался код в имени рельсы даём ему укороченный вариант
            name = name.Substring(0, 10);
        }

        // Must run after railColorName is parsed, because it picks textures by that value.
        RailStartChangeTexture();

        RailGO_long = Resources.Load("RailGO_long") as GameObject;
        RailGO_stop = Resources.Load("RailGO_stop") as GameObject;
        // The rail's own mesh and its rail_end child are hidden, and the spawned sprites below
        // draw the rail instead.
        renderer.enabled = false;
        transform.FindChild("rail_end").renderer.enabled = false;

        // Head track piece at the rail origin, tilted 90 degrees on x and raised 0.02 on local z.
        currentGO = Instantiate(RailGO_long, transform.position, transform.rotation) as GameObject;
        currentGO.transform.eulerAngles += new Vector3(90, 0, 0);
        currentGO.transform.parent = this.transform;
        currentGO.transform.localPosition = currentGO.transform.localPosition + new Vector3(0, 0, 0.02f);

        if (railSync){
            currentGO.renderer.material.mainTexture = currentTexture;
        }


        // Stop cap placed at the rail_end child.
        currentGO = Instantiate(RailGO_stop, transform.FindChild("rail_end").position, transform.rotation) as GameObject;
        currentGO.transform.eulerAngles += new Vector3(90, 0, 0);
        currentGO.transform.parent = this.transform;
        if (railSync){
            currentGO.renderer.material.mainTexture = currentTextureStop;
        }
        direct = new Vector3(Mathf.Cos(-Mathf.PI * transform.eulerAngles.y / 180), 0, Mathf.Sin(-Mathf.PI * transform.eulerAngles.y / 180));

        // создание магнитных теней для рейли

        currentGO = Instantiate(RailShadow, transform.position, transform.rotation) as GameObject;
        currentGO.transform.Rotate(90, 0, 0);
        currentGO.transform.localScale = currentGO.transform.localScale * 1.5f;
        currentGO.transform.parent = this.transform;


        currentGO = Instantiate(RailEndShadow, transform.position, transform.rotation) as GameObject;
        currentGO.transform.Rotate(90, 0, 0);
        currentGO.transform.localScale = currentGO.transform.localScale * 1.2f;
        currentGO.transform.parent = this.transform;
        // Subtracting (-0.117, 0, 0) moves the end shadow +0.117 along local x.
        currentGO.transform.localPosition = currentGO.transform.localPosition - new Vector3(-0.117f, 0, 0);


        int i;
        // One track piece and one shadow per tail count, each 0.173 further along local -x; with
        // railMainNumber 3 they sit at -0.173, -0.346 and -0.519.
        for (i = 0; i < railMainNumber; i++)
        {
            //создаём сцепку вагончиков хвоста рельсы
            currentGO = Instantiate(RailGO_long, transform.position, transform.rotation) as GameObject;
            currentGO.transform.eulerAngles += new Vector3(90, 0, 0);
            currentGO.transform.parent = this.transform;
            currentGO.transform.localPosition = new Vector3(-0.173f * (i + 1), currentGO.transform.localPosition.y, currentGO.transform.localPosition.z);
            currentGO.transform.localPosition = currentGO.transform.localPosition + new Vector3(0, 0, 0.02f);

            if (railSync)
            {
                currentGO.renderer.material.mainTexture = currentTexture;
            }

            // создание магнитных теней для рейли
            currentGO = Instantiate(RailShadow, transform.position, transform.rotation) as GameObject;
            currentGO.transform.Rotate(90, 0, 0);
            currentGO.transform.localScale = currentGO.transform.localScale * 1.5f;
            currentGO.transform.parent = this.transform;
            currentGO.transform.localPosition = new Vector3(-0.173f * (i + 1), currentGO.transform.localPosition.y, currentGO.transform.localPosition.z);
        }

        // Tail stop cap, turned 180 degrees and mirrored on z, placed 0.117 past the last piece;
        // with 3 pieces that is -0.519 - 0.117 = -0.636.
        currentGO = Instantiate(RailGO_stop, transform.position, transform.rotation) as GameObject;
        currentGO.transform.eulerAngles += new Vector3(90, 180, 0);
        currentGO.transform.parent = this.transform;

        currentGO.transform.localPosition = new Vector3(-0.173f * railMainNumber - 0.117f, currentGO.transform.localPosition.y, 0.015f);

        currentGO.transform.localPosition = currentGO.transform.localPosition + new Vector3(0, 0, 0.005f);

        currentGO.transform.localScale = new Vector3(currentGO.transform.localScale.x, currentGO.transform.localScale.y, -currentGO.transform.localScale.z);

        if (railSync)
        {
            currentGO.renderer.material.mainTexture = currentTextureStop;
        }

        // создание магнитных теней для рейли
        currentGO = Instantiate(RailEndShadow, transform.position, transform.rotation) as GameObject;
        currentGO.transform.Rotate(90, 0, 180);
        currentGO.transform.localScale = currentGO.transform.localScale * 1.2f;
        currentGO.transform.parent = this.transform;
        currentGO.transform.localPosition = new Vector3(-0.173f * railMainNumber - 0.117f, currentGO.transform.localPosition.y, currentGO.transform.localPosition.z);

        bcRail = GetComponent<BoxCollider>();
        // Size grows 0.185 per piece and the center moves -0.087 per piece, about half the 0.173
        // spacing; 3 pieces give size x 0.955 and center x -0.261.
        bcRail.size = new Vector3(0.4f + (railMainNumber) * 0.185f, 0.150f, 0.2f);
        bcRail.center = new Vector3(railMainNumber * -0.087f, 0, 0);
        bcRailSlale = bcRail.size;
        // The drag collider keeps z, cuts y to 0.5 percent and scales x by 0.55 + (n + 0.7) / 20.
        // For n = 3 that is 0.955 * 0.735, about 0.702, and 6 or 7 pieces take off another 0.05 or
        // 0.14.
        bcRailSlaleSmall = new Vector3(bcRailSlale.x * (0.55f + ((railMainNumber + 0.7f) / 20)), bcRailSlale.y * 0.005f, bcRailSlale.z);
        if (railMainNumber == 7){
            bcRailSlaleSmall = bcRailSlaleSmall - new Vector3(0.14f, 0, 0);
        }
        else if (railMainNumber == 6){
            bcRailSlaleSmall = bcRailSlaleSmall - new Vector3(0.05f, 0, 0);
        }



        // The red cube is placed on layer 2, Unity's Ignore Raycast layer, and moved to each end
        // of the small collider's span to read world points for X1 and X2. Rail-01t skips this
        // step.
        if (name != "Rail-01t"){ // создание помощника для рельсы
            obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
            obj.renderer.material.color = Color.red;
            obj.layer = 2;
            obj.transform.position = transform.position;
            obj.transform.parent = this.transform;
            obj.transform.localPosition = obj.transform.localPosition + new Vector3((railMainNumber) * -0.087f, 0, 0);
            obj.transform.localPosition = obj.transform.localPosition + new Vector3(bcRailSlaleSmall.x / 2.0f, 0, 0);
            //определение точки начала дуги хвоста последующего dashline
            obj.transform.parent = null;
            // With no parent, localPosition equals the world position, which is what X1 and X2
            // store.
            X1 = obj.transform.localPosition;
            X1 = new Vector3(X1.x, upDelta, X1.z);
            obj.transform.parent = this.transform;
            // Stepping back by the full small width puts the cube at the other end, where X2 is
            // read.
            obj.transform.localPosition = obj.transform.localPosition - new Vector3(bcRailSlaleSmall.x, 0, 0);
            obj.transform.parent = null;
            //определение точки конца дуги хвоста последующего dashline
            X2 = obj.transform.localPosition;
            X2 = new Vector3(X2.x, upDelta, X2.z);
            obj.transform.position = transform.position;
        }

        //создание ракетки для рельсы
        if (Rocket3D  && Prism90)
        {
            // The helper cube is destroyed, and obj becomes the spawned rocket or prism, placed at
            // y 0 over the rail origin.
            Destroy(obj);
            if (rocketName == "RocketRailAuto" || rocketName == "RocketRail"){
                obj = Instantiate(Rocket3D, new Vector3(transform.position.x, 0, transform.position.z), new Quaternion(0, 0, 0, 0)) as GameObject;
                //для поворота на начальном угле
                obj.transform.eulerAngles += new Vector3(0, rocketStartAngle, 0);

                if (rocketName == "RocketRailAuto"){
                    // Adding the color lets later checks match RocketRailAuto plus railColorName;
                    // color 3 gives RocketRailAuto3.
                    rocketName = "RocketRailAuto" + railColorName;
                }
            }
            else if (rocketName == "PrismRail")
            {
                obj = Instantiate(Prism90, new Vector3(transform.position.x, 0, transform.position.z), new Quaternion(0, 0, 0, 0)) as GameObject;
                // A prism gets the start angle on z after a 90 degree x tilt and is scaled by
                // 1.25.
                obj.transform.Rotate(90, 0, rocketStartAngle);
                obj.transform.localScale = obj.transform.localScale * 1.25f;
            }
            obj.name = rocketName;
        }

        // панель для закрывания сенсора
        inputBlock = GameObject.CreatePrimitive(PrimitiveType.Quad);
        // Color.clear makes the quad invisible while its collider stays active.
        inputBlock.renderer.material = blockMaterial;
        inputBlock.renderer.material.color = Color.clear;
        inputBlock.transform.position = new Vector3(0, -10, -2);
        inputBlock.transform.localScale = new Vector3(30, 0.1f, 20);
        inputBlock.name = "blockInput";

        // Zero marks that the piece's scale has not been captured yet.
        rocketLocalScale = Vector3.zero;
        startLocalPos = transform.position;

        // Collected once, so rails created after Start are never sent sync messages.
        objects = GameObject.FindGameObjectsWithTag("RailTag");
    }

    void Update()
    {
        if (multiTouchOn)
        {
            MultiTouchCommands();
        }
        else
        {
            MouseOneTouchCommands();
        }

        // The frame that starts a drag only counts; moving begins once moveCounter has reached 1.
        if (drag && moveCounter >= 1.0f)
        {
            // The rail sits on layer 0 only during this raycast and goes back to layer 2 right
            // after.
            gameObject.layer = 0;
            inputBlock.transform.position = new Vector3(inputBlock.transform.position.x, upDelta - 0.5f, inputBlock.transform.position.z);
            if (multiTouchOn)
            {
                foreach (Touch touch in Input.touches)
                {
                    if (touch.fingerId == touchFingerID)
                    {
                        ray2 = Camera.main.ScreenPointToRay(touch.position);
                    }
                }
            }
            else
            {
                ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);
            }

            if (Physics.Raycast(ray2, out hit, 100))
            {
                // A hit on anything at exactly the rail's own position is ignored.
                if (hit.collider.transform.position != transform.position){
                    
                    //определение основного вектора нахождения рельсы
                    Vector3 MainVector = X2 - X1;
                    //определение вектора от начала дуги до точки касания
                    Vector3 SegmVector = hit.point - X1;
                    // определение вектора нормали
                    Vector3 perm1 = Vector3.Cross(MainVector, SegmVector);
                    // perm1 is normal to the plane holding the rail line and the hit, and crossing
                    // it with MainVector again gives the part of SegmVector that is perpendicular
                    // to the rail. A ray cast from the hit point along its negative heads back
                    // toward the rail line.
                    Vector3 NormalVektor = Vector3.Cross(perm1, MainVector);
                    perm1 = NormalVektor.normalized;
                    ray = new Ray(hit.point, -perm1);
                    float deltaAltitude = 100;

                    RaycastHit castHit;

                    if (Physics.Raycast(ray, out castHit, deltaAltitude))
                    {
                        // The hit counts only for a collider whose name starts with Rail and which
                        // sits at this rail's position; Substring(0, 4) needs names of at least 4
                        // characters.
                        if (castHit.collider.name.Substring(0, 4) == "Rail" && castHit.collider.transform.position == transform.position)
                        {
                            // rocketUpDelta raises y, but the next line replaces y with 1, so only
                            // x and z of the projected point are used.
                            Vector3 rocketPos = castHit.point + new Vector3(0, rocketUpDelta, 0);
                            obj.transform.position = new Vector3(rocketPos.x, 1, rocketPos.z);
                        }
                        else
                        {
                            // From the third drag frame on, a projection that misses this rail
                            // snaps the piece to the nearer arc end. Distances of 0.3 to X1 and
                            // 0.5 to X2 pick X1, and a tie also picks X1.
                            if (moveCounter >= 2)
                            {
                                // определение гипотенуз углов между касанием и концами дуги рельсы 
                                float dist1 = Vector3.Distance(castHit.point, X1);
                                float dist2 = Vector3.Distance(castHit.point, X2);
                                if (dist1 > dist2)
                                {
                                    // A zero end point means the helper never ran, so the piece
                                    // stays where it is.
                                    if (X2 != Vector3.zero)
                                    {
                                        Vector3 rocketPos = X2 + new Vector3(0, rocketUpDelta, 0);
                                        obj.transform.position = new Vector3(rocketPos.x, 1, rocketPos.z);
                                    }
                                }
                                else
                                {
                                    if (X1 != Vector3.zero)
                                    {
                                        Vector3 rocketPos = X1 + new Vector3(0, rocketUpDelta, 0);
                                        obj.transform.position = new Vector3(rocketPos.x, 1, rocketPos.z);
                                    }
                                }
                            }
                        }
                        // Updated whenever the projection ray hits something, even when the piece
                        // did not move.
                        newCoord = obj.transform.position;
                    }
                    else
                    {
                        // The same nearer-end snap is used when the projection ray hits nothing,
                        // measured from the pointer hit instead.
                        if (moveCounter >= 2)
                        {
                            // определение гипотенуз углов между касанием и концами дуги рельсы 
                            float dist1 = Vector3.Distance(hit.point, X1);
                            float dist2 = Vector3.Distance(hit.point, X2);
                            if (dist1 > dist2)
                            {
                                if (X2 != Vector3.zero)
                                {
                                    Vector3 rocketPos = X2 + new Vector3(0, rocketUpDelta, 0);
                                    obj.transform.position = new Vector3(rocketPos.x, 1, rocketPos.z);
                                }
                            }
                            else
                            {
                                if (X1 != Vector3.zero)
                                {
                                    Vector3 rocketPos = X1 + new Vector3(0, rocketUpDelta, 0);
                                    obj.transform.position = new Vector3(rocketPos.x, 1, rocketPos.z);
                                }
                            }
                            newCoord = obj.transform.position;
                        }
                    }
                }
            }

            inputBlock.transform.position = new Vector3(inputBlock.transform.position.x, -1.2f, inputBlock.transform.position.z);
            gameObject.layer = 2;

            // Only colored rails in synced scenes broadcast their position; rails with color 1
            // move alone.
            if (railSync && railColorName != "1"){
                RailSyncCalcAndSend();
            }

            if (RailAudioGO){

                // Moving more than 0.025 sets full volume; otherwise the volume drops by 5 per
                // second, from 1 to 0 in 0.2 seconds.
                if (Vector3.Distance(newCoord, oldCoord) > 0.025f){
                    RailAudioGO.audio.volume = 1.0f;
                    audioVolumeDown = false;
                }else{
                    audioVolumeDown = true;
                }
                if (audioVolumeDown){
                    RailAudioGO.audio.volume = RailAudioGO.audio.volume - Time.deltaTime * 5.0f;
                }
            }
            oldCoord = newCoord;
            // The cap at 3 stops the counter from growing during long drags.
            if (moveCounter < 3)
            {
                moveCounter++;
            }
        }
        else if (drag)
        {
            moveCounter++;
        }
    }

    /// <summary>
    /// Turns the piece's place into a signed distance along the rail and sends it, with the spin
    /// sign, to every same-named rail at another position. Angles from 90 to 270 make the length
    /// negative; an offset of length 0.4 at 180 degrees sends -0.4.
    /// </summary>
    void RailSyncCalcAndSend(){
        
        objDeltaPos = transform.position - obj.transform.position;
        objDeltaPos = new Vector3(objDeltaPos.x, 0.0f, objDeltaPos.z);

        //objDeltaPos, direct - векторы для определения сторон и нулевого положения
        //методом определения псевдо-зеркальных сторон вектора

        float length = objDeltaPos.magnitude;
        vecMagn = Vector3.Angle(objDeltaPos, direct);

        // perms.z equals -objDeltaPos.x, so offsets pointing toward -x get their angle mirrored to
        // 360 minus itself.
        Vector3 perms = Vector3.Cross(Vector3.up, objDeltaPos);

        if (perms.z > 0){
            vecMagn = 360.0f - vecMagn;
        }

        if (vecMagn <= 270 && vecMagn >= 90)
        {
            length = -length;
        }
        

        float rotateDirectionFloat;
        if (rotateDirection) { rotateDirectionFloat = 1; } else { rotateDirectionFloat = -1; }

        // x is the signed distance, and y is +1 or -1 from rotateDirection.
        Vector2 smsPack = new Vector2(length, rotateDirectionFloat);

        foreach (GameObject objectOne in objects)
        {
            if(objectOne.name == name && objectOne.transform.position != transform.position){
                objectOne.SendMessage("OnRailSync", smsPack);
            }
        }
    }

    /// <summary>
    /// Receiver side: moves this rail's piece to the rail position minus the rail axis times the
    /// sent distance, flattened to y 0, and copies the sender's spin sign; a y other than 1 or -1
    /// leaves the spin unchanged.
    /// </summary>
    void OnRailSync(Vector2 smsPack)
    {
        float dirLength = smsPack.x;

        if (smsPack.y == 1){
            rotateDirection = true;
        }else if (smsPack.y == -1){
            rotateDirection = false;
        }

        // With yaw 0 and a distance of -0.4, the piece lands 0.4 toward +x from the rail.
        obj.transform.localPosition = transform.localPosition
                        - new Vector3(Mathf.Cos(-Mathf.PI * transform.eulerAngles.y / 180) * dirLength,
                                0, Mathf.Sin(-Mathf.PI * transform.eulerAngles.y / 180) * dirLength);
        
        obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, 0, obj.transform.localPosition.z);
    }

    /// <summary>
    /// Places the piece the same way as OnRailSync using x. Then, only for an auto rocket, it
    /// passes y on: OnRocketRailSync for colored rails in synced scenes, otherwise
    /// OnRocketSetHelpPosition.
    /// </summary>
    void OnRailSetHelpPosition(Vector2 smsPack)
    {
        float dirLength = smsPack.x;
        float isHigh = smsPack.y;

        obj.transform.localPosition = transform.localPosition
                        - new Vector3(Mathf.Cos(-Mathf.PI * transform.eulerAngles.y / 180) * dirLength,
                                0, Mathf.Sin(-Mathf.PI * transform.eulerAngles.y / 180) * dirLength);
        obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, 0, obj.transform.localPosition.z);
        
        if (rocketName == "RocketRailAuto" + railColorName){
            if (railSync && railColorName != "1"){
                obj.SendMessage("OnRocketRailSync", isHigh);
            }
            else {
                obj.SendMessage("OnRocketSetHelpPosition", isHigh);
            }
            
        }
    }

    /// <summary>
    /// Spins the piece about y at 120 degrees per second, with the direction taken from
    /// rotateDirection.
    /// </summary>
    void RailRocketRotate(){

        float moveSpeed = 120.0f * Time.deltaTime;

        if (rotateDirection){
            obj.transform.Rotate(0, moveSpeed, 0);
        }else{
            obj.transform.Rotate(0, -moveSpeed, 0);
        }
    }
    
    /// <summary>
    /// Picks the long and stop textures by railColorName in __world2 scenes; other scenes keep the
    /// assigned textures, which Start applies only when railSync is set.
    /// </summary>
    void RailStartChangeTexture(){
        if(Application.loadedLevelName.Substring(0, 8) == "__world2"){ // обработка рельсок для второго дополнения

            switch(railColorName){
                case "1":
                    currentTexture = Resources.Load("Rail_neutral_long") as Texture;
                    currentTextureStop = Resources.Load("Rail_neutral_stop") as Texture;
                    break;
                case "2":
                    currentTexture = Resources.Load("Rail_red_long") as Texture;
                    currentTextureStop = Resources.Load("Rail_red_stop") as Texture;
                    break;
                case "3":
                    currentTexture = Resources.Load("Rail_green_long") as Texture;
                    currentTextureStop = Resources.Load("Rail_green_stop") as Texture;
                    break;
                case "4":
                    currentTexture = Resources.Load("Rail_yellow_long") as Texture;
                    currentTextureStop = Resources.Load("Rail_yellow_stop") as Texture;
                    break;
            }
        }
    }

    void StartRotate(){
    }

    void EndRotate(){
    }


    /// <summary>
    /// Called by a same-named rail when its drag begins, and blocks new touches here until
    /// OnRailTouchEndSync.
    /// </summary>
    void OnRailTouchStartSync(){
        railTouchSync = true;
    }
    void OnRailTouchEndSync(){
        railTouchSync = false;
    }

    /// <summary>
    /// Starts a drag on a Began touch whose ray hits a collider at obj's position, and records that
    /// finger. This happens only when no drag, pause, level-end view, first launch or partner drag
    /// is active and the FireMove flag is off. Only that finger's end or cancel stops the drag, and
    /// both start and stop are passed to partner rails in synced colored setups.
    /// </summary>
    void MultiTouchCommands(){

        if (Input.touchCount > 0){

            foreach (Touch touch in Input.touches) {
                
                if (!FireMove.zippoDragStatic && !drag && touch.phase == TouchPhase.Began && !ButtonsTouch.pause && !ButtonsTouch.levelEndView 
                    && !RocketMove.firstLaunchOn && !railTouchSync) {
                
                // create a ray from the touch point
                // and raycast it to see if it hits an object
                    ray = Camera.main.ScreenPointToRay(touch.position);
                    if (Physics.Raycast(ray, out hit, 100) && hit.collider.transform.position == obj.transform.position)
                    {
                        touchFingerID = touch.fingerId;
                        OnRaycastHit();

                        if (railSync && railColorName != "1"){
                            foreach (var railOne in objects){
                                if(railOne.name == name && railOne.transform.position != transform.position){
                                    railOne.SendMessage("OnRailTouchStartSync");
                                }
                            }
                        }
                    }
                }
                else if (touchFingerID == touch.fingerId)
                {

                    if (touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended)
                    {
                        if (drag){
                            OnStopDrag();

                            if (railSync && railColorName != "1"){
                                foreach (var railOne in objects){
                                    if(railOne.name == name && railOne.transform.position != transform.position){
                                        railOne.SendMessage("OnRailTouchEndSync");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        // These flags end a drag whatever the touches are doing, and release the partner rails
        // too.
        if (FireMove.zippoDragStatic || ButtonsTouch.pause || ButtonsTouch.levelEndView)
        {
            if (drag)
            {
                OnStopDrag();

                if (railSync && railColorName != "1"){
                    foreach (var railOne in objects){
                        if(railOne.name == name && railOne.transform.position != transform.position){
                            railOne.SendMessage("OnRailTouchEndSync");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A left press with no pause, level-end view or first launch, with CameraMove.RocketOn set and
    /// no drag, starts a drag when the ray hits obj's position, and otherwise clears compName. A
    /// release ends the drag only if compName matches this rail, and this path sends no sync
    /// messages.
    /// </summary>
    void MouseOneTouchCommands(){

        if (Input.GetMouseButtonDown(0) && !ButtonsTouch.pause && !ButtonsTouch.levelEndView && CameraMove.RocketOn && !RocketMove.firstLaunchOn && !drag)
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hit, 100))
            {
                if (hit.collider.transform.position == obj.transform.position)
                {
                    OnRaycastHit();
                }
                else
                {
                    compName = string.Empty;
                }
            }
        }
        else if (Input.GetMouseButtonUp(0) && compName == name && drag)
        {
            OnStopDrag();
        }
        
    }

    /// <summary>
    /// Begins a drag. It restarts the rail audio when sound is on, reverses the spin, resets
    /// moveCounter, shrinks the collider with center z 0.5, and moves piece and rail to layer 2.
    /// For rockets it records the original scale once and lifts the rocket to y 1.
    /// </summary>
    void OnRaycastHit(){

        compName = name;
        
        if (RailAudioGO)
        {
            Destroy(RailAudioGO.gameObject);
        }
        if (RailAudio && PlayerPrefs.GetString("sound") == "On")
        {
            RailAudioGO = Instantiate(RailAudio,
                transform.position, new Quaternion(0, 0, 0, 0)) as GameObject;
        }

        touchCoord = Input.mousePosition;
        drag = true;
        rotateDirection = !rotateDirection;

        moveCounter = 0;

        bcRail.size = bcRailSlaleSmall;
        bcRail.center = new Vector3(bcRail.center.x, bcRail.center.y, 0.5f);
        obj.layer = 2;

        //изменения для сенсор панели виртуального рычага
        gameObject.layer = 2;

        if (rocketName == "RocketRailAuto" + railColorName || rocketName == "RocketRail")
        {
            if (rocketLocalScale == Vector3.zero)
            {
                rocketLocalScale = obj.transform.localScale;
            }
            obj.transform.position = new Vector3(obj.transform.position.x, 1, obj.transform.position.z);
        }
    }

    /// <summary>
    /// Undoes OnRaycastHit. It restores the full collider with center z 0, puts rail and piece on
    /// layer 0, destroys the audio, restores the rocket scale once captured, returns the rail to
    /// its start height and the piece to y 0, and parks inputBlock at y -10.
    /// </summary>
    void OnStopDrag(){

        drag = false;

        bcRail.size = bcRailSlale;
        obj.layer = 0;

        if (RailAudioGO)
        {
            Destroy(RailAudioGO.gameObject);
        }

        if (rocketName == "RocketRailAuto" + railColorName || rocketName == "RocketRail")
        {
            if (rocketLocalScale != Vector3.zero)
            {
                obj.transform.localScale = rocketLocalScale;
                obj.transform.position = new Vector3(obj.transform.position.x, 0, obj.transform.position.z);
            }
        }

        bcRail.center = new Vector3(bcRail.center.x, bcRail.center.y, 0);


        gameObject.layer = 0;
        transform.position = new Vector3(transform.position.x, startLocalPos.y, transform.position.z);
        obj.transform.position = new Vector3(obj.transform.position.x, 0, obj.transform.position.z);
        inputBlock.transform.position = new Vector3(inputBlock.transform.position.x, -10, inputBlock.transform.position.z);
    }
}
