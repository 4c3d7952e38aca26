/*
 * Shows a highlight while the mouse or an object named "PointCollider" is over this button, and
 * while highlighted passes a left mouse release or the gamepad leftClick flag on by setting
 * B1_triggered on the gPad_MapMasterMenu component of "MapMasterMenu". The hover callbacks and
 * OnDisable set or clear triggered, which Update reads every frame.
 */
using UnityEngine;

public class Button_1 : MonoBehaviour
{
		public GameObject masterMenu;
		public GameObject highlight;
		public GameObject buttonText;
		public bool triggered;
		public bool GamepadSelect;

		private string highlightName;
		private string textName;
		public string buildingName;
		public gPad_MapMasterMenu masterScript;

		private GameObject me;
		private GameObject parent;

		public RewiredFirstP gamepadScript;

		/// <summary>
		/// A button named X looks up "XHL" and "XText"; a missing "MapMasterMenu" or "XHL", or a
		/// button with no parent, makes this method throw.
		/// </summary>
		void Start ()
		{
				masterMenu = GameObject.Find ("MapMasterMenu");
				masterScript = masterMenu.GetComponent<gPad_MapMasterMenu> ();

				highlightName = transform.name + "HL";
				highlight = GameObject.Find (highlightName);

				textName = transform.name + "Text";
				buttonText = GameObject.Find (textName);

				highlight.GetComponent<Renderer> ().enabled = false;
				triggered = false;

				me = gameObject;	
				parent = me.transform.parent.root.gameObject;
				gamepadScript = parent.GetComponent<RewiredFirstP> ();

		}

		void OnTriggerEnter (Collider other)
		{
				if (other.transform.name == "PointCollider") {
						highlight.GetComponent<Renderer> ().enabled = true;
						triggered = true;
				}

		}

		/// <summary>
		/// Clears the highlight for any collider that leaves, not only PointCollider.
		/// </summary>
		void OnTriggerExit (Collider other)
		{

				highlight.GetComponent<Renderer> ().enabled = false;
				triggered = false;
		}

		void OnMouseOver ()
		{
				highlight.GetComponent<Renderer> ().enabled = true;
				triggered = true;
		}

		void OnMouseExit ()
		{
				highlight.GetComponent<Renderer> ().enabled = false;
				triggered = false;
		}

		void OnDisable ()
		{
				triggered = false;
		}


		void Update ()
		{
				GamepadSelect = gamepadScript.leftClick;
				if (triggered == true) {
						// The mouse counts only on its release frame, but GamepadSelect is
						// recopied each frame and sets the flag on every frame leftClick stays
						// true.
						if (Input.GetMouseButtonUp (0) || GamepadSelect == true) {
								masterScript.B1_triggered = true;
						}
				}
		}


}
