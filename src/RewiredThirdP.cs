/*
 * Reads Rewired input and turns it into commands on CharAnim for a third-person character, so the
 * animation script moves the character instead of a CharacterController. It also drives a pointer
 * under "ThrdPCamera", using the same toggle and screen-scaled offset rules as the first-person
 * input script. Update calls GetInput before ProcessInput, because ProcessInput acts on the
 * freshly read fields.
 */
using UnityEngine;
using Rewired;

public class RewiredThirdP : MonoBehaviour {
    public int playerId;
    public float moveSpeed = 3f;
    public Rewired.Player player;
    public CharAnim animScript;
    public bool select;
    public Vector3 moveVector;
    public bool turnLeft;
    public bool turnRight;
    public float rotate;
    public float camRotate;
    public float camZoom;
    public bool moveLeft;
    public bool moveRight;
    public bool pointerOn;
    public bool startPressed;
    public Vector2 pointerVector;

    public GameObject pointer;
    public GameObject targetCam;
    public float localX;
    public float localY;
    public float h;
    public float v;

    public GameObject gamePlayer;
    public QETurning turnScript;

    void Awake () {
        player = ReInput.players.GetPlayer(playerId);
        animScript = GetComponent<CharAnim>();
        gamePlayer = this.gameObject;
        turnScript = gamePlayer.GetComponent<QETurning>();

        // GameObject.Find returns only active objects, so the camera and pointer must be active
        // when Awake runs or these stay null.
        pointer = GameObject.Find("ThrdPCamera/PointerCam/Pointer");
        targetCam = GameObject.Find("ThrdPCamera");
    }

    void Update () {
        GetInput();
        ProcessInput();
    }

    private void GetInput () {
        rotate = player.GetAxis("Rotate");
        turnLeft = player.GetButton("Turn Left");
        turnRight = player.GetButton("Turn Right");
        camRotate = player.GetAxis("Rotate Cam");
        camZoom = player.GetAxis("Zoom Cam");
        moveLeft = player.GetButton("Move Left");
        moveRight = player.GetButton("Move Right");
        moveVector.x = player.GetAxis("Move Horizontal"); // get input by name or action id
        // Vertical input goes into y here, and ProcessInput reads y to choose between forward and
        // backward.
        moveVector.y = player.GetAxis("Move Vertical");
        select = player.GetButtonDown("Select");

        pointerVector.x = player.GetAxis("Mouse Horizontal");
        pointerVector.y = player.GetAxis("Mouse Vertical");
        startPressed = player.GetButtonDown ("Pointer");
    }

    private void ProcessInput() {


        // This script only ever sets Forward, Backward, Left and Right to true.
        if (moveVector.y > 0) {
            animScript.Forward = true;
        }
        if (moveVector.y < 0) {
            animScript.Backward = true;
        }
        // The turn calls repeat on every frame the input is held, and both run if left and right
        // inputs are active together.
        if (turnRight || rotate > 0) {
            animScript.TurnMeRight();
        }

        if (turnLeft || rotate < 0) {
            animScript.TurnMeLeft();
        }

        if (moveLeft) {
            animScript.Left = true;
        }
        if (moveRight) {
            animScript.Right = true;
        }

        if (select) {
             
        }

        if (camRotate != 0) {
        
        }

        // The Pointer button toggles the pointer. Turning it on recenters it 3 units ahead along
        // its parent's local z.
        if (startPressed) {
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

            // This is integer division: at 1920 by 1080 it gives 12 and 7. A full axis value of 1
            // then places the pointer at x = 12 or y = 7, and a zero axis keeps the previous
            // offset.
            float halfScreenSideX = Screen.width / 150;
            float halfScreenSidey = Screen.height / 150;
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
    }
}
