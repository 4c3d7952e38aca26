/*
 * Reads Rewired input for a player whose view comes from a sibling OVR player controller. It moves
 * this object's CharacterController and sets head-turn flags on OVRPlayerController_R. How turns
 * are read depends on mode flags copied from the CharacterBinder on that controller.
 */
using UnityEngine;
using Rewired;
using CharacterModes;

public class RewiredOcP : MonoBehaviour {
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
    public bool startPressed;
    public Vector2 pointerVector;

    public GameObject OVRPlayer;
    public OVRPlayerController_R ocScript;
	public CharacterBinder bindScript;
    public GameObject pointer;
    public GameObject targetCam;
    public float localX;
    public float localY;
    public float h;
    public float v;

	public bool look_walk;
	public bool mouse_walk;
	public bool freeze_point;
	public bool look_point;

    public GameObject gamePlayer;
    public GameObject playerParent;
    public TurningWithOc2 turnScript;


	void Awake () {
        player = ReInput.players.GetPlayer(playerId);
        gamePlayer = this.gameObject;
        cc = gamePlayer.GetComponent<CharacterController>();
        // This object must have a parent, because the OVR controller, its right-eye pointer and
        // its camera anchor are all found beneath that parent rather than beneath this object.
        playerParent = gamePlayer.transform.parent.gameObject;
        turnScript = gamePlayer.GetComponent<TurningWithOc2>();
        OVRPlayer = playerParent.transform.Find("OVRPlayerController1").gameObject;
		pointer = OVRPlayer.transform.Find ("OVRCameraRig/RightEyeAnchor/Pointer").gameObject;
        targetCam = OVRPlayer.transform.Find("OVRCameraRig/RightEyeAnchor").gameObject;
        bindScript = OVRPlayer.GetComponent<CharacterBinder>();
        ocScript = OVRPlayer.GetComponent<OVRPlayerController_R>();
    }

    void Update () {


        GetInput();
        ProcessInput();


		// The mode flags are copied after ProcessInput, so a mode change on the binder reaches the
		// turn logic one frame later.
		look_walk = bindScript.look_walk;
		mouse_walk = bindScript.mouse_walk;
		freeze_point = bindScript.freeze_point;
		look_point = bindScript.look_point;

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
        moveVector.z = player.GetAxis("Move Vertical");
        select = player.GetButtonDown("Select");

        pointerVector.x = player.GetAxis("Mouse Horizontal");
        pointerVector.y = player.GetAxis("Mouse Vertical");
        startPressed = player.GetButtonDown ("Pointer");
    }

    private void ProcessInput() {

		if (mouse_walk) {
			if (Input.GetAxis ("Mouse X") > 0) {
				ocScript.headTurnLeft = true;
			}
		}

		if (look_walk) {
		}

		if (freeze_point) {
		}

		if (look_point) {
		}

        // Digital move buttons override the analog horizontal axis, with Move Right winning if
        // both are held. The move is turned into world space by this object's transform and scaled
        // by deltaTime.
        if (moveLeft) {
            moveVector.x = -1f;
        }
        if (moveRight) {
            moveVector.x = 1f;
        }
        if (moveVector.x != 0.0f || moveVector.z != 0.0f) { // if input is not zero...
            cc.Move(gamePlayer.transform.TransformDirection(moveVector) * moveSpeed * Time.deltaTime);
        }

		// In freeze_point mode only the turn buttons set the turn flags; the mouse moves the pointer.
		if (freeze_point) {
			// Assigning the button state directly means releasing a turn button clears its flag in
			// the same frame.
			ocScript.headTurnLeft = turnLeft;
			ocScript.headTurnRight = turnRight;
		}

		else {  // if non-freeze options, read keys/buttons/joystick

			// Turn buttons, the Rotate axis and Unity's own "Mouse X" axis all feed one flag, and
			// any one of them turns left. Left and right can both be true at once if the inputs
			// disagree.
			if (turnLeft || rotate < 0 || Input.GetAxis ("Mouse X") < 0) {
				ocScript.headTurnLeft = true;

			} else {
				ocScript.headTurnLeft = false;
			}
			if (turnRight || rotate > 0 || Input.GetAxis ("Mouse X") > 0) {
				ocScript.headTurnRight = true;

			} else {
				ocScript.headTurnRight = false;

			}
		}
        if (select) {
             
        }

        if (camRotate != 0) {

        }

    }
}
