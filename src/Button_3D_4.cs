/*
 * Works as one of the 3D menu buttons. It finds its highlight and label objects by adding "HL" and
 * "Text" to its own object name. It shows the highlight while the object named "PointCollider" is
 * inside its trigger. A click while highlighted sets B4_triggered on the SettMasterMenu found on
 * "MasterMenu".
 */
using UnityEngine;
using Sett_3DMenu;

public class Button_3D_4 : MonoBehaviour {
	public GameObject masterMenu;
	public GameObject highlight;
	public GameObject buttonText;
	public bool triggered;
	public bool GamepadeSelect;
	string highlightName;
	string textName;
	public string buildingName;

	public SettMasterMenu masterScript;

	// Use this for initialization
	void Start () {
		masterMenu = GameObject.Find ("MasterMenu");
		masterScript = masterMenu.GetComponent<SettMasterMenu> ();
		highlightName = transform.name + "HL";
		highlight = GameObject.Find (highlightName);
		textName = transform.name + "Text";
		buttonText = GameObject.Find (textName);
		highlight.GetComponent<Renderer> ().enabled = false;
		triggered = false;


	}

	void OnTriggerEnter(Collider other) {
		if (other.transform.name == "PointCollider") {
			highlight.GetComponent<Renderer> ().enabled = true;
			triggered = true;
		}


	}

	void OnTriggerExit(Collider other) {		
			// Any collider leaving the trigger clears the highlight and hover state, not only
			// PointCollider.
			highlight.GetComponent<Renderer> ().enabled = false;
			triggered = false;
	
	}

	void OnDisable () {
		// Clearing here means a disabled button no longer counts as hovered.
		triggered = false;
	}
	
	// Update is called once per frame
	void Update () {
		GamepadeSelect = Rewired.ReInput.players.GetPlayer (0).GetButtonDown ("Left Click");

		if (triggered) {
			// A left mouse release or a player 0 "Left Click" press both count; this script only
			// ever sets the master flag to true and never clears it.
			if (Input.GetMouseButtonUp (0) || GamepadeSelect) {
				masterScript.B4_triggered = true;
			}
		}
	}
}
