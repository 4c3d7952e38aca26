using UnityEngine;

/// <summary>
/// Builds a rotation once in Start and forces the main camera to it every frame.
/// </summary>
public class GetOVR_Rotation : MonoBehaviour {
	
	public GameObject OVRControl;
	public GameObject mainCamera;
	public float mainCamX;
	public float mainCamZ;
	public float OVRControlY;
	
	public Quaternion thisRot = new Quaternion();
	
	// Use this for initialization
	void Start () {
		mainCamX = mainCamera.transform.rotation.x;
		mainCamZ = mainCamera.transform.rotation.z;
		OVRControlY = OVRControl.transform.rotation.y;
		
		// The quaternion's components are assigned raw, without normalising; w stays 0 from new
		// Quaternion().
		thisRot [0] = mainCamX;
		thisRot [1] = OVRControlY;
		thisRot [2] = mainCamZ;
	}
	
	// Update is called once per frame
	void Update () {
		mainCamera.transform.rotation = thisRot;
	}
}
