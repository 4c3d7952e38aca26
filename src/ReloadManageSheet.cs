using UnityEngine;

/// <summary>
/// Button that loads the server's root page into the parent Coherent UI view.
/// </summary>
public class ReloadManageSheet : MonoBehaviour {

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
	
	// Use this for initialization
	void Start () 
	{
		thisPage = gameObject;
		// The button must be a direct child of the object holding the CoherentUIView.
		view = thisPage.transform.parent.gameObject;
		CoUiView = view.GetComponent<CoherentUIView>();
		callMe = "http://game-server.example/";
		onlyOnce = true;
		me = gameObject;
		parent = me.transform.parent.root.gameObject;
	}
	
	void OnMouseDown(){
		CoUiView.View.Load (callMe);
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
		if (triggered == true) {
			
			// While GamepadSelect stays true the page reloads every frame the pointer is over the
			// button.
			if (Input.GetMouseButtonUp (0) || GamepadSelect == true) {
				
				OnMouseDown();
				
			}
		}
	}
}
