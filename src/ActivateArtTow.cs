/*
 * Turns this object into a hotspot for the ArtTow desk: hovering it or overlapping it with a
 * PointCollider arms trigger, and releasing the left button while armed shows the desk and passes
 * the enclosing building's dID to DeskCamSwitch.OpenDesk.
 */
using UnityEngine;
using Building_Data;

public class ActivateArtTow : MonoBehaviour {
	public DeskCamSwitch switchScript;
	public GameObject distDesk;
	public GameObject me;
	public GameObject myBuilding;
	public BuildingData buildData;
	public int dID;
	public bool trigger;
	public bool deskOpened;
	/// <summary>
	/// Static, so every ActivateArtTow instance shares one desk reference.
	/// </summary>
	private static GameObject sharedDesk;

	void Start () {
		// The desk must be active when first found, since Find skips inactive objects; it is
		// hidden right after, so later hotspots reuse the reference found first.
		if (sharedDesk == null) {
			sharedDesk = GameObject.Find ("ArtTow Desk");
		}
		distDesk = sharedDesk;
		switchScript = distDesk.GetComponent<DeskCamSwitch> ();
		me = this.gameObject;
		myBuilding = me.transform.parent.root.gameObject;
		buildData = myBuilding.GetComponent<BuildingData> ();
		distDesk.SetActive (false);
	}

	public void OpenDesk(){
		distDesk.SetActive (true);
		deskOpened = true;
		dID = buildData.dID;
		switchScript.OpenDesk (dID);
		trigger = false;
		// deskOpened is true only while the call above runs, so the guard in Update lets the next
		// click open the desk again.
		deskOpened = false;
	} 

	void OnMouseOver() {
		trigger = true;
	}
	void OnMouseExit(){
		trigger = false;
	}

	void OnTriggerEnter(Collider col){
		if (col.transform.name == "PointCollider") {
			trigger = true;
		}
	}
	void OnTriggerExit(Collider col){
		if (col.transform.name == "PointCollider") {
			trigger = false;
		}
	}

	void Update () {
		if (trigger) {
			if (Input.GetMouseButtonUp (0)) {
				if (deskOpened == false) {
					OpenDesk ();
				}
			}
		} 
	}
}
