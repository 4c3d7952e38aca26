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
		mainCamX = mainCamera.transform.eulerAngles.x;
		mainCamZ = mainCamera.transform.eulerAngles.z;
		OVRControlY = OVRControl.transform.eulerAngles.y;
		
		// The headset's yaw with the camera's own pitch and roll, as angles.
		thisRot.eulerAngles = new Vector3 (mainCamX, OVRControlY, mainCamZ);
	}
	
	// Update is called once per frame
	void Update () {
		mainCamera.transform.rotation = thisRot;
	}
}
