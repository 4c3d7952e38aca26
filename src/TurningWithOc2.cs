/*
 * Yaws this object with Q and E or with the pressL and pressR flags, and on Tab copies
 * CameraRight's rotation onto First Person Controller Oc1.
 */
using UnityEngine;

public class TurningWithOc2 : MonoBehaviour {

	public GameObject player;
	public GameObject eyeBalls;
	public float speed = 180f;
	public GameObject pointer;
	public bool pointerOn = true;
	public float left;
	public float right;
	public bool pressL;
	public bool pressR;

	void Start () {
		player = GameObject.Find("First Person Controller Oc1");
		eyeBalls = GameObject.Find ("CameraRight");
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKey (KeyCode.Q) || pressL) {
			left = 1f;
		} else {
			left = 0f;
		} 

		if (Input.GetKey (KeyCode.E) || pressR) {

			right = 1f;
		} else {
			right = 0f;
		}

		// Left and right cancel out when both are held; either one alone turns the object speed
		// degrees per second, 180 by default.
		transform.Rotate (new Vector3 (0f, ((( -left * speed) + (right * speed)) * Time.deltaTime), 0f));


		if (Input.GetKeyDown (KeyCode.Tab)) {
			player.transform.rotation = eyeBalls.transform.rotation;
		}

	}
}
