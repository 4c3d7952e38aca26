using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Keeps the camera behind and above the target. It runs in LateUpdate so it reads the target after
/// the target's Update has moved it.
/// </summary>
public class CharCamFollow : MonoBehaviour {

	public Transform target;
	public float distance = 10.0f;
	private float height = 5.0f;
	private float heightDamping = 2.0f;
	private float rotationDamping = 3.0f;
	public float sensitivityX = 10F;
	public bool scalingMap;
	public bool menuFreeze;
	public bool camSpin;

	void Start () {
		// The target is the first body found by name; this throws if neither "FemCaster" nor
		// "MaleCommander" exists.
		GameObject body = GameObject.Find ("FemCaster");
		if (body == null) {
			body = GameObject.Find ("MaleCommander");
		}
		target = body.transform;
		menuFreeze = false;
	}


	void LateUpdate () {
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
				
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		if(!camSpin){
		// The factor 3*dt closes about 5% of the remaining angle per frame at 60 fps. LerpAngle
		// goes the short way across 0/360.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
				}
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		if(!camSpin){
			Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
			
			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			transform.position = target.position;
			transform.position -= currentRotation * Vector3.forward * distance;
			
			// Set the height of the camera
			transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);
				}
		// Always look at the target
		transform.LookAt (target);
	}

	void Update () {
		
		scalingMap = false;
		if (Input.GetKey (KeyCode.LeftControl)) {
			scalingMap = true;
				}
		
		if (scalingMap == false && menuFreeze == false) {
						// Distance changes in steps of 2 within 2..30, and height follows by 1 per
						// step. Example: from 10/5, one notch out gives 12/6.
						if (Input.GetAxis ("Mouse ScrollWheel") < 0 && distance < 30) {
								distance += 2;
								height ++;
						}
						if (Input.GetAxis ("Mouse ScrollWheel") > 0 && distance > 2) {
								distance -= 2;
								height --;
						}

						// camSpin is rewritten from Tab on every unfrozen frame and spins at 70
						// degrees per second.
						camSpin = false;
						if (Input.GetKey (KeyCode.Tab)) {
								camSpin = true;

						}
			
			
						if (camSpin == true) {
								transform.RotateAround (target.position, Vector3.up, 70 * Time.deltaTime);
						}
				}



		}
		
	public void Freeze(bool freeze){
		menuFreeze = freeze;
	}

	/// <summary>
	/// Sets camSpin for 5 seconds. Must be started with StartCoroutine.
	/// </summary>
	public IEnumerator SpinAroundOnce () {
		
		camSpin = true;
		yield return new WaitForSeconds(5F);
		camSpin = false;
	}
}
