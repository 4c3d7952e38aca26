using UnityEngine;

/// <summary>
/// The Oculus rig's controller on "OVRPlayerController1". While QE_HeadTurn is set it turns this
/// object about Y on Q/E or the headTurnLeft/headTurnRight flags; while OVRMouseLook is set, by the
/// "Mouse X" axis.
/// </summary>
public class OVRPlayerController_R : MonoBehaviour {

	public bool OVRMouseLook;
	public bool QE_HeadTurn;
	public bool headTurnLeft;
	public bool headTurnRight;

	// Degrees per second, as in QETurning.
	private float speed = 180.0f;

	void Update () {
		float turn = 0;
		if (QE_HeadTurn) {
			// Both flags together cancel out.
			if (headTurnLeft || Input.GetKey (KeyCode.Q)) {turn -= 1;}
			if (headTurnRight || Input.GetKey (KeyCode.E)) {turn += 1;}
		}
		if (OVRMouseLook) {
			turn += Input.GetAxis ("Mouse X");
		}
		if (turn != 0) {
			transform.Rotate (new Vector3 (0, turn * speed * Time.deltaTime, 0), Space.Self);
		}
	}
}
