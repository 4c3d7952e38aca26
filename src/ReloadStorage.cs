/*
 * Loads the storage-management page from the game server into the parent's CoherentUI view when
 * clicked or when selected through the pointer collider.
 */
using UnityEngine;

public class ReloadStorage : MonoBehaviour {

	public bool onlyOnce;
	public GameObject thisPage;
	public GameObject view;
	public float distance;
	public CoherentUIView CoUiView;
	public string callMe;
	public bool GamepadSelect;
	private GameObject me;
	private GameObject parent;
	public RewiredFirstP gamepadScript;
	public bool triggered;
	

	void Start () 
	{
		thisPage = gameObject;
		view = thisPage.transform.parent.gameObject;
		CoUiView = view.GetComponent<CoherentUIView>();
		callMe = "http://game-server.example/p/manage_storage/";
		onlyOnce = true;
		me = gameObject;
		parent = me.transform.parent.root.gameObject;
		gamepadScript = parent.GetComponent<RewiredFirstP> ();
	}
	
	void OnMouseDown(){
		CoUiView.View.Load (callMe);
	}
	
	/// <summary>
	/// OnTriggerStay sets the flag every physics step while PointCollider overlaps, and
	/// OnTriggerExit clears it, so Update acts only during overlap. At least one of the two
	/// colliders needs a Rigidbody for these callbacks to fire.
	/// </summary>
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
