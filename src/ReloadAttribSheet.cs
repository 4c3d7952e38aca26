/*
 * Reruns the CallInfo coroutine of AttributesSheet when this object is clicked or selected through
 * the pointer collider. Start finds the sheet by name. Update fires OnMouseDown while
 * PointCollider overlaps and either a mouse release or the gamepad's left click occurs.
 */
using UnityEngine;

public class ReloadAttribSheet : MonoBehaviour {

   
	public GameObject AttribSheet;
    public AttributesSheet attribScript;
	public bool GamepadSelect;
	private GameObject me;
	private GameObject parent;
	public RewiredFirstP gamepadScript;
	public bool triggered;

	void Start () 
	{
		AttribSheet = GameObject.Find ("AttributesSheet");
        attribScript = AttribSheet.GetComponent<AttributesSheet> ();
		me = gameObject;
		parent = me.transform.parent.root.gameObject;
		gamepadScript = parent.GetComponent<RewiredFirstP> ();
	}
	
	void OnMouseDown(){
        Debug.Log ("Calling Attrib Info on Click");
		StartCoroutine (attribScript.CallInfo ());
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
		// The null check lets the component work without a RewiredFirstP on the root. In that case
		// only the mouse can select.
		GamepadSelect = gamepadScript != null && gamepadScript.leftClick;
		if (triggered == true) {
			
			if (Input.GetMouseButtonUp (0) || GamepadSelect == true) {
				
				OnMouseDown();
				
			}
		}
		
	}
}
