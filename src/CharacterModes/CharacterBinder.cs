/*
 * Keeps a body-driven first-person controller and a headset player controller together and
 * switches between four control modes. Every frame the headset rig is moved to the body's
 * position, and the chosen mode sets two flags on OVRPlayerController_R, copies the camera-rig
 * rotation onto the body or leaves it alone, and shows or hides the pointer. Number keys choose
 * the mode and CapsLock toggles between two of them. The objects it works with are found by name
 * in Start, so they must exist when the scene starts.
 */
using UnityEngine;
using MiniJSON2;
using System.Xml.Schema;

namespace CharacterModes
{
	public class CharacterBinder : MonoBehaviour {
		
		public GameObject body_player;
		public GameObject OVR_player;
		public GameObject OVR_camControl;
		public GameObject pointer;
		public GameObject bodyArrow;
		public GameObject OVR_Arrow;
		public bool mouse_walk;
		/// <summary>
		/// The initializer is overridden in Start, which makes mouse_walk the starting mode.
		/// </summary>
		public bool look_walk = true;
		public bool freeze_point;
		public bool look_point;
		public float ocX;
		public float ocY;
		public float ocZ;
		public Vector3 followPos;
		// Use this for initialization
		void Start () 
		{
			body_player = GameObject.Find ("First Person Controller Oc1");
			OVR_player = GameObject.Find ("OVRPlayerController1");
			OVR_camControl = GameObject.Find ("OVRCameraRig");
			bodyArrow = GameObject.Find ("FPCC_Arrow");
			OVRPlayerController_R getScript = OVR_player.GetComponent ("OVRPlayerController_R") as OVRPlayerController_R;
			pointer = GameObject.Find("Pointer");
			
			look_walk = false;
			mouse_walk = true;
			freeze_point = false;
			look_point = false;
			
			// The two controllers share one position, so their colliders would otherwise push
			// against each other.
			Physics.IgnoreCollision (OVR_player.GetComponent<Collider> (), body_player.GetComponent<Collider> ());
		}
		
		// Update is called once per frame
		void Update () 
		{
			ocX = body_player.transform.position.x;
			ocY = body_player.transform.position.y;
			ocZ = body_player.transform.position.z;
			
			// Sampled before the key handling, so every mode below moves the headset rig to the
			// body's position as it was at the start of this frame.
			followPos = new Vector3 (ocX,ocY,ocZ);
			
			OVRPlayerController_R getScript = OVR_player.GetComponent ("OVRPlayerController_R") as OVRPlayerController_R;
			
			// Each number key sets exactly one of the four mode flags, so the modes stay
			// exclusive. If several keys are released in the same frame, the last check wins: with
			// 1 and 3 together, freeze_point is the result.
			if (Input.GetKeyUp (KeyCode.Keypad1)||Input.GetKeyUp(KeyCode.Alpha1)) {
				Debug.Log ("triggering mouse_walk");
				mouse_walk = true;
				look_walk = false;
				freeze_point = false;
				look_point = false;
			}
			if (Input.GetKeyUp (KeyCode.Keypad2)||Input.GetKeyUp(KeyCode.Alpha2)) {
				Debug.Log ("triggering look_walk");
				mouse_walk = false;
				look_walk = true;
				freeze_point = false;
				look_point = false;
			}
			if (Input.GetKeyUp (KeyCode.Keypad3)||Input.GetKeyUp(KeyCode.Alpha3)) {
				Debug.Log ("triggering freeze_piont");
				mouse_walk = false;
				look_walk = false;
				freeze_point = true;
				look_point = false;
			}
			if (Input.GetKeyUp (KeyCode.Keypad4)||Input.GetKeyUp(KeyCode.Alpha4)) {
				Debug.Log ("triggering look_point");
				mouse_walk = false;
				look_walk = false;
				freeze_point = false;
				look_point = true;
			}
			
			if (Input.GetKeyUp(KeyCode.Tab))
			{
				// Turns the body once to face where the camera rig points.
				body_player.transform.rotation = OVR_camControl.transform.rotation;
			}
			
			// Switches only between mouse_walk and freeze_point; in look_walk or look_point this
			// key does nothing.
			if (Input.GetKeyUp(KeyCode.CapsLock))
			{
				if(mouse_walk == true)
				{
					freeze_point = true;
					mouse_walk = false;
				}
				else if(freeze_point ==true)
				{
					freeze_point=false;
					mouse_walk =true;
				}
			}
			//=================Mouse Look=======================//
			if (mouse_walk == true) {
				
				getScript .OVRMouseLook = true;
				getScript .QE_HeadTurn = true;
				
				OVR_player.transform.position = followPos;
				
				// The body follows the rig's rotation every frame in this mode and in
				// freeze_point; look_walk and look_point leave the body's rotation alone.
				body_player.transform.rotation = OVR_camControl.transform.rotation;
				
				
				pointer.SetActive (false);
				
			}
			//=================Look Walk===========================//
			if (look_walk == true) {
				
				getScript .OVRMouseLook = true;
				getScript .QE_HeadTurn = false;
				
				OVR_player.transform.position = followPos;
				
				
				pointer.SetActive (false);
				
			}
			//===============Freeze Point==========================//
			if (freeze_point == true) {
				
				// Mouse look is off and head turning stays on, while the pointer is shown.
				getScript .OVRMouseLook = false;
				getScript .QE_HeadTurn = true;
				
				OVR_player.transform.position = followPos;
				
				body_player.transform.rotation = OVR_camControl.transform.rotation;
				
				
				pointer.SetActive (true);
				
			}
			//=================Look Point==========================//
			if (look_point == true) {
				
				getScript .OVRMouseLook = true;
				getScript .QE_HeadTurn = false;
				
				OVR_player.transform.position = followPos;
				
				pointer.SetActive (true);
				
				
			}			
		}
	}
}
