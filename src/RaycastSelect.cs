/*
 * Sets the getUVs flag once this object's trigger meets an object tagged "WebView". Start looks up
 * the right camera, the pointer and the Coherent UI system object by name.
 */
using UnityEngine;

public class RaycastSelect : MonoBehaviour {
	
	public GameObject me;
	public GameObject rightCam;
	public GameObject pointer;
	
	public RaycastHit hit;
	public float rayLength;
	public Vector3 outDir;
	public Ray ray;
	public float coordX;
	public float coordY;
	public bool getUVs = false;
	
	public GameObject SysObj;
	public CoherentUISystem CoUISys;
	// Use this for initialization
	void Start () {
		me = gameObject;
		
		rightCam = GameObject.Find ("CameraRight");
		pointer = GameObject.Find ("Pointer");
		// Length in world units for a ray held in the ray field; the code here does not cast that
		// ray.
		rayLength = 30;
		
		SysObj = GameObject.Find ("CoherentUISystem");
		// Throws at start if no object named "CoherentUISystem" is in the scene.
		CoUISys = SysObj.GetComponent<CoherentUISystem> ();
		
	}
	void OnTriggerEnter(Collider col) {
		string collided = col.transform.name;
		GameObject collidedObj = col.transform.gameObject;
		
		if (collidedObj.tag == "WebView") {
			// Nothing here sets the flag back to false, so it stays true after leaving the view.
			getUVs = true;
		}
	}
	// Update is called once per frame
	void Update () {
		if(getUVs==true && Input.GetMouseButtonDown(0)) {
		}
	}
}
