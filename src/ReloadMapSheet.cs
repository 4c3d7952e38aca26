/*
 * Starts the WaitASec coroutine of MapSheet, with a one-second argument, when this object is
 * clicked or selected through the pointer collider. Start finds the sheet by name and the gamepad
 * script on the hierarchy root. The trigger callbacks and Update follow the same selection rule as
 * the other reload components.
 */
using UnityEngine;

public class ReloadMapSheet : MonoBehaviour {

   
    public GameObject MapSheet;
	public bool GamepadSelect;
    public MapSheet mapScript;
	private GameObject me;
	private GameObject parent;
	public RewiredFirstP gamepadScript;
	public bool triggered;

	void Start () 
	{
		MapSheet = GameObject.Find ("MapSheet");
		mapScript = MapSheet.GetComponent<MapSheet> ();
		me = gameObject;
		parent = me.transform.parent.root.gameObject;
		gamepadScript = parent.GetComponent<RewiredFirstP> ();
	}
	
	void OnMouseDown(){
		Debug.Log ("Calling Map Info on" + " Click");
		StartCoroutine (mapScript.WaitASec(1.0f));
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
