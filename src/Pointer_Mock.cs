/*
 * Moves a pointer within its parent's plane by mouse motion and keeps it turned toward the
 * CenterEyeAnchor child of the hierarchy root; F5 recentres it.
 */
using UnityEngine;
using Rewired;

public class Pointer_Mock : MonoBehaviour {

	public float zDistance = 2f;
	public GameObject targetCam;
	public GameObject rootParent;
	public Camera camAsset;
	public Vector3 mousePos;
	public float halfX;
	public float halfY;


	// Use this for initialization
	void Start () {
	
		rootParent = transform.parent.root.gameObject;
		targetCam = rootParent.transform.Find ("CenterEyeAnchor").gameObject;
		camAsset = rootParent.GetComponent<Camera> ();

	}
	
	// Update is called once per frame
	void Update () {

		transform.LookAt (targetCam.transform);

			var UsX = transform.localPosition.x;
			var UsY = transform.localPosition.y;
			// Each axis unit of mouse movement shifts local x or y by 0.05, and local z is left
			// untouched, so the pointer stays in one plane.
			var newUsX = UsX += Input.GetAxis ("Mouse X") * 0.05f;
			var newUsY = UsY += Input.GetAxis ("Mouse Y") * 0.05f; 
			
			transform.localPosition = new Vector3 (newUsX, newUsY, transform.localPosition.z);

			if (Input.GetKeyDown (KeyCode.F5)) {
				transform.localPosition = new Vector3(0f,0f,transform.localPosition.z);

			}



	}
}
