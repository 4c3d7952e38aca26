/*
 * Drives a third-person body each frame: keys move it in local space, Q, E and the mouse turn it,
 * and a short downward ray plus trigger and collision callbacks track the object it stands on.
 * With no floor it sinks at a fixed rate. Update turns by values left from the previous frame
 * before clearing them, so Q, E and the TurnMe methods act on the next frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class CharAnim : MonoBehaviour {

	public GameObject player;
	public GameObject charCam;
	public GameObject theGround;

	/// <summary>
	/// Turn rate in degrees per second; at 180 and a 0.02 s frame, one held key turns 3.6 degrees.
	/// </summary>
	public float speed = 180.0F;
    /// <summary>
    /// Degrees of yaw per unit of Mouse X, applied per frame without Time.deltaTime.
    /// </summary>
    public float sensitivityX = 15F;
    public float minimumX = -360F;
    public float maximumX = 360F;
    public bool Forward;
    public bool Backward;
    public bool Left;
    public bool Right;

    public float TurnLeft;
    public float TurnRight;

    public Vector3 fbLocomotion;
    public Vector3 lrLocomotion;
    public float fbMotion;
    public float lrMotion;
    public float currentRoatation;
    public float goalRotation;
    public float JumpSpeed;

    private Quaternion stopSpin = Quaternion.identity;

    public Vector3 playerPos;
    public bool mouseTurn;

    public bool scalingMap;
    public bool menuFreeze;

    public float localGravity;
    public bool falling;
    public bool jumping;
    /// <summary>
    /// Cleared only by the trigger and collision callbacks; Update sets it when floor is missing or
    /// inactive.
    /// </summary>
    public bool empty;
    public bool turning;
    public bool camSpinning;

    public RaycastHit hit;
    public GameObject hitObj;
    public string hitName;
    public GameObject floor;

    void Start () {
		player = this.gameObject;
		charCam = GameObject.Find ("ThrdPersonCam");
		mouseTurn = true;
		menuFreeze = false;
		Screen.lockCursor = true;
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.transform.position.y < transform.position.y){

		empty = false;
		floor = col.gameObject;
		}
	}

	void OnTriggerExit(Collider col){
		// Matches by name, so leaving any collider with the floor's name clears it.
		if (floor != null && col.transform.name == floor.transform.name){
			floor = null;
		}
	}

	void OnCollisionEnter (Collision col)
	{
		// Compares the first contact point's height, while OnCollisionStay compares the other
		// object's position.
		ContactPoint cp = col.contacts [0];
		if (cp.point.y < transform.position.y) {
			empty = false;
			floor = col.gameObject;
		}
	}

	void OnCollisionStay (Collision col)
	{
		ContactPoint cp = col.contacts [0];
		Vector3 cpoint = cp.point;
		if (col.transform.position.y < transform.position.y) {
			empty = false;
			floor = col.gameObject;
		}
	}


	public void TurnMeRight ()
	{
		TurnRight = 1.0F;
	}

	public void TurnMeLeft ()
	{
		TurnLeft = 1.0F;
	}

	void Update () {

		if (TurnRight != 0 || TurnLeft != 0) {
						turning = true;
				}

		if (turning) {
						// Both keys held cancel out; E alone gives +speed and Q alone -speed about
						// the y axis.
						this.transform.Rotate (new Vector3 (0, ((-TurnLeft) * speed + TurnRight * speed) * Time.deltaTime, 0));
				}

		// The ray follows the body's own down axis and reaches 0.5 units.
		Vector3 fwd = transform.TransformDirection (Vector3.down);
		if (Physics.Raycast (transform.position, fwd, out hit, 0.5f)) {
				print ("There is something beneath the object!");
				hitName = "" + hit.collider.name;
				hitObj = hit.collider.gameObject;
				// A trigger under the ray leaves floor unchanged.
				if (hitObj.GetComponent<Collider> ().isTrigger == false) {
						floor = hitObj;
				}	
		} else {
			floor = null;
		}

		if (floor == null || floor.activeSelf==false) {
					empty = true;

			}

		if (floor != null) {
			// A floor above the pivot is dropped here, after the empty check, so empty follows a
			// frame later unless floor is restored.
			if(floor.transform.position.y > transform.position.y){
				floor = null;
			}
		}

		if (empty) {
			falling = true;

		} else {
			falling=false; 
		}

		if (falling) {
			localGravity -= 9.81f * Time.deltaTime; 
			// Sinks one unit per second along local down.
			transform.Translate(Vector3.down * Time.deltaTime);

		}

		if (jumping) {

			// Sinking already ran above, so while empty holds the body nets 4 units per second
			// upward.
			falling = false; 
			transform.Translate(Vector3.up * (Time.deltaTime * 5f));

					
		}


		// Flags are cleared at the end of the frame, so a flag set by other code before this
		// Update also moves the body.
		if (Input.GetKey (KeyCode.W) || Input.GetKey (KeyCode.UpArrow)) { Forward = true; }
		if (Input.GetKey (KeyCode.S) || Input.GetKey (KeyCode.DownArrow)) { Backward = true; }
		if (Input.GetKey (KeyCode.D) || Input.GetKey (KeyCode.RightArrow)) { Right = true; }
		if (Input.GetKey (KeyCode.A) || Input.GetKey (KeyCode.LeftArrow)) { Left = true; }
		
		if (Forward) { player.transform.Translate (Vector3.forward * (Time.deltaTime * 5f)); }
		if (Backward) { player.transform.Translate (Vector3.forward * (Time.deltaTime * -5f)); }
		if (Right) { player.transform.Translate (Vector3.right * (Time.deltaTime * 5f)); }
		if (Left) { player.transform.Translate (Vector3.left * (Time.deltaTime * 5f)); }

		TurnLeft = 0.0F;
		TurnRight = 0.0F;
		turning = false;

		// Read after the reset, so a held key turns the body from the next frame.
		if (Input.GetKey (KeyCode.Q)) {
			TurnLeft = 1.0F;
		} 
	
		if (Input.GetKey (KeyCode.E)) {
			TurnRight = 1.0F;
				} 

				if (Input.GetKey (KeyCode.P)) {
					stopSpin.eulerAngles = this.transform.rotation.eulerAngles;
					this.transform.rotation = stopSpin;
	
			}

		if (Input.GetKeyDown(KeyCode.F2)) {

			if(mouseTurn){
				mouseTurn = false;
				Screen.lockCursor = false;
					}
						else{
							mouseTurn = true;
							Screen.lockCursor = true;
							}

				}

		camSpinning = false;
		// Left Control holds mouse yaw still; CharCamFollow uses the same key to skip its zoom and
		// spin.
		if (Input.GetKey(KeyCode.LeftControl)){
			camSpinning = true;
		}

		if(mouseTurn && !menuFreeze && !camSpinning){
				this.transform.Rotate (0, (Input.GetAxis ("Mouse X"))*sensitivityX , 0);
		}


		if (Forward || Backward || Left || Right) {
			player.GetComponent<Animator>().SetBool("walk",true);
				} else {
						player.GetComponent<Animator>().SetBool("walk",false); }
	
		playerPos = player.transform.position;


		Forward = false;
		Backward = false;
		Right = false;
		Left = false;
	}

	/// <summary>
	/// Run as a coroutine: lifts the body for one second, then clears the Animator's jump flag.
	/// </summary>
	public IEnumerator JumpOff () {

		jumping = true;
		yield return new WaitForSeconds(1F);

		player.GetComponent<Animator>().SetBool("jump",false);
		jumping = false;
	}

	public void Freeze(bool freeze){
		menuFreeze = freeze;
	}


	void OnGUI(){
		// Anchors a 120 by 30 button bottom-right with a 10 pixel margin below; at 1920 by 1080 it
		// sits at (1800, 1040).
		float btnW = (Screen.width - 120);
		float btnH = (Screen.height - 40);
		Rect spinBtn = new Rect(btnW,btnH,120,30);
		if(GUI.Button(spinBtn,"Stop Spinning")){
			stopSpin.eulerAngles = this.transform.rotation.eulerAngles;
			this.transform.rotation = stopSpin;
			
		}
	}
}
