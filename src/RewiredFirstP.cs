/*
 * Reads Rewired input each frame and applies it to a first-person character. It moves the
 * CharacterController, drives the turn flags on QETurning, and places a pointer in front of the
 * player camera. It also forwards menu buttons to the character sheet, the gamepad map and the map
 * menu. Awake resolves every object by hierarchy path or scene name, so those objects must exist
 * when it runs. Update calls GetInput before ProcessInput, because ProcessInput acts on the fields
 * GetInput has just refreshed.
 */
using UnityEngine;
using Rewired;

public class RewiredFirstP : MonoBehaviour {
    public int playerId;
    public float moveSpeed = 3f;
    public Rewired.Player player;
    public bool select;
    public CharacterController cc;
    public Vector3 moveVector;
    public bool turnLeft;
    public bool turnRight;
    public float rotate;
    public float camRotate;
    public float camZoom;
    public bool moveLeft;
    public bool moveRight;
    public bool pointerOn;
    public bool pointerGet;
    public Vector2 pointerVector;
    public bool start_CharSheet;
    public bool back_MapMenu;
    public bool y_GamepadMap;
    public bool x_select;
    public bool a_jump;
    public bool b_special;
    public bool leftClick;
    public bool rightClick;

    public GameObject pointer;
    public GameObject targetCam;
    public float localX;
    public float localY;
    public float h;
    public float v;
    int selectCount = 0;
    int gameMapCount = 0;
    int interactCount = 0;
    int jumpCount = 0;

    public GameObject gamePlayer;
    public QETurning turnScript;
    public GameObject followCam;
    public MinimapCamFollow camScript;
    public MouseLook mouseLookY;
    private GameObject CharacterSheet;
    private CharSheetControl CharSheetScript;
    public GameObject MapMenu;
    private gPad_MapMasterMenu MapMenuScript;
    public GameObject GamepadMap;
    public GameObject LooksAtMap;

    void Awake () {
        // playerId picks the Rewired player and is 0 unless set in the Inspector.
        player = ReInput.players.GetPlayer(playerId);
        cc = GetComponent<CharacterController>();
        gamePlayer = this.gameObject;
        turnScript = gamePlayer.GetComponent<QETurning>();

        pointer = gamePlayer.transform.Find("Player Camera/PointerCam/Pointer").gameObject;
        targetCam = gamePlayer.transform.Find("Player Camera").gameObject;
        followCam = GameObject.Find("Minimap Follow Cam");
        camScript = followCam.GetComponent<MinimapCamFollow>();

        CharacterSheet = gamePlayer.transform.Find("Character Sheet").gameObject;
        CharSheetScript = CharacterSheet.GetComponent<CharSheetControl>();

        GamepadMap = gamePlayer.transform.Find("Gamepad Map").gameObject;
        // The gamepad map starts hidden. Each Y press flips it and the LooksAtMap camera in
        // opposite directions.
        GamepadMap.SetActive (false);
        LooksAtMap = gamePlayer.transform.Find ("LooksAtMap Cam").gameObject;
        MapMenu = GameObject.Find("MapMasterMenu");
        MapMenuScript = MapMenu.GetComponent<gPad_MapMasterMenu>();
    }

    void Update () {
        GetInput();
        ProcessInput();
    }

    private void GetInput () {
        // GetButton and GetAxis hold their value while the control is held. GetButtonDown is true
        // only on the frame of the press, so the toggles in ProcessInput fire once per press.
        rotate = player.GetAxis("Rotate");
        turnLeft = player.GetButton("Turn Left");
        turnRight = player.GetButton("Turn Right");
        camRotate = player.GetAxis("Rotate Cam");
        camZoom = player.GetAxis("Zoom Cam");
        moveLeft = player.GetButton("Move Left");
        moveRight = player.GetButton("Move Right");
        moveVector.x = player.GetAxis("Move Horizontal"); // get input by name or action id
        moveVector.z = player.GetAxis("Move Vertical");

        pointerVector.x = player.GetAxis("Mouse Horizontal");
        pointerVector.y = player.GetAxis("Mouse Vertical");
        pointerGet = player.GetButtonDown ("Pointer");

        start_CharSheet = player.GetButtonDown ("Character Sheet");
        back_MapMenu = player.GetButtonDown ("Map Menu");
        y_GamepadMap = player.GetButtonDown ("Gamepad Map");
        x_select = player.GetButtonDown ("Select");
        a_jump = player.GetButtonDown ("Jump");
        b_special = player.GetButtonDown ("Special");

        leftClick = player.GetButtonDown ("Left Click");
        rightClick = player.GetButtonDown ("Right Click");

    }

    private void ProcessInput() {
        // The digital move buttons override the analog horizontal axis. Move Right wins when both
        // are held because it is checked last.
        if (moveLeft) {
            moveVector.x = -1f;
        }
        if (moveRight) {
            moveVector.x = 1f;
        }
        if (moveVector.x != 0.0f || moveVector.z != 0.0f) { // if input is not zero...
            // The local input is turned into world space by the player's transform, so "Move
            // Vertical" pushes along the facing direction. Scaling by deltaTime makes moveSpeed a
            // speed in units per second.
            cc.Move(gamePlayer.transform.TransformDirection(moveVector) * moveSpeed * Time.deltaTime);
        }

        // Each turn flag is rewritten every frame, so releasing the button or centering the Rotate
        // axis clears it.
        if (turnLeft || rotate < 0) {
            turnScript.pressL = true;
        } 
        else {
            turnScript.pressL = false;
        }
        if (turnRight || rotate > 0) {
            turnScript.pressR = true;
        }
        else {
            turnScript.pressR = false;
        }
        if (select) {
             
        }

        if (camRotate != 0) {

        }

        // The Pointer button toggles the pointer. Turning it on recenters it 3 units ahead along
        // its parent's local z.
        if (pointerGet) {
            if (pointerOn) {
                pointerOn = false;
            }
            else {
                pointerOn = true;
                pointer.transform.localPosition = new Vector3(0, 0, 3);
            }

        }

        if (pointerOn) {
            pointer.SetActive(true);
            pointer.transform.LookAt (targetCam.transform);
            localX = pointer.transform.localPosition.x;
            localY = pointer.transform.localPosition.y;

            // This is integer division before the conversion to float: at 1920 by 1080 it gives 12
            // and 7, not 12.8 and 7.2.
            float halfScreenSideX = Screen.width / 150;
            float halfScreenSidey = Screen.height / 150;
            // The axis value sets the pointer's offset directly instead of adding to its position.
            // At 1920 width, a full axis of 1 puts it at x = 12. When an axis reads exactly zero,
            // h or v keeps its last value, so the pointer holds its place.
            if (pointerVector.x != 0) {
                h = pointerVector.x * halfScreenSideX ;
            }

            if (pointerVector.y != 0) {
                v = pointerVector.y * halfScreenSidey;
            }

            pointer.transform.localPosition = new Vector3 (h, v, pointer.transform.localPosition.z);
        }

        else {
            pointer.SetActive(false);
        }


        if (start_CharSheet) {
            // GamepadStart is true only on the frame the Character Sheet button goes down and is
            // false on every other frame.
            CharSheetScript.GamepadStart = true;
        }

        else {
            CharSheetScript.GamepadStart = false;
        }

        if (x_select) {
            selectCount++;
            Debug.Log("You Selected Me! " + selectCount);
        }
        else {
        
        }

        if (y_GamepadMap) {
            gameMapCount++;
            Debug.Log ("Toggled Gamepad Map! " + gameMapCount);

            // activeSelf reflects the map's own flag, so each press swaps which of the two objects
            // is shown.
            if (GamepadMap.activeSelf) {
                GamepadMap.SetActive (false);
                LooksAtMap.SetActive (true);
            }
            else {
                GamepadMap.SetActive(true);
                LooksAtMap.SetActive(false);
            }
        }

        if (a_jump) {
            jumpCount++;
            Debug.Log("Toggled Gamepad Map! " + jumpCount);
        }
        // This is written every frame, so the map menu sees true only on the frame of the press.
        MapMenuScript.Back_MapMenu = back_MapMenu;

    }
}
