/*
 * Restarts CharSheetMain.CallCharInfo on the object named Sheet1 when this object is clicked or
 * selected with the pointer collider. It uses the same trigger and Update selection as the other
 * reload components.
 */
using UnityEngine;

public class ReloadCharSheet : MonoBehaviour {
	
	public GameObject CharacterSheet;
	public CharSheetMain charScript;
	public bool GamepadSelect;
	private GameObject me;
	private GameObject parent;
	public RewiredFirstP gamepadScript;
	public bool triggered;

	// Use this for initialization
	void Start () 
	{
		CharacterSheet = GameObject.Find ("Sheet1");
		charScript = CharacterSheet.GetComponent<CharSheetMain> ();
		me = gameObject;
		parent = me.transform.parent.root.gameObject;
		gamepadScript = parent.GetComponent<RewiredFirstP> ();
	}
	
	void OnMouseDown(){
		Debug.Log ("Calling Character Info on" + " Click");
		// The coroutine runs on this component, not on the sheet, so it stops if this object is
		// disabled or destroyed.
		StartCoroutine (charScript.CallCharInfo());
	}
	
	void OnTriggerStay(Collider other) {
		if (other.transform.name == "PointCollider") {
			triggered = true;
		}
	}
	
	void OnTriggerExit(Collider other) {
		if (other.transform.name == "PointCollider") {
			triggered = false;
		}
	}
	
	void Update () 
	{
		GamepadSelect = gamepadScript != null && gamepadScript.leftClick;
		if (triggered == true) {
			
			// A mouse release, or the gamepad's Left Click in the frame it is pressed.
			if (Input.GetMouseButtonUp (0) || GamepadSelect == true) {
				
				OnMouseDown();
				
			}
		}
	}
}
