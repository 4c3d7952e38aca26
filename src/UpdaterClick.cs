/*
 * Each right mouse click toggles the OVRCameraRig object, which is found by name at Start, on or
 * off.
 */
using UnityEngine;

public class UpdaterClick : MonoBehaviour {

	public GameObject OculusRig;

	void Start () 
	{
		OculusRig = GameObject.Find ("OVRCameraRig");
	}
	

	void Update () {
		if(Input.GetMouseButtonDown(1))
		{
			if(OculusRig.activeSelf)
			{
				OculusRig.SetActive (false);
			}
			else
			{
				OculusRig.SetActive (true);
			}
		}
	}
}
