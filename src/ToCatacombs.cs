/*
 * Shows this portal's renderer only while the pointer hovers it or a PointCollider overlaps it,
 * and loads the catacombs scene on a left click, taking the Oc variant when the scene at Start was
 * SteamSceneOc.
 */
using UnityEngine;

public class ToCatacombs : MonoBehaviour {
	public GameObject me;
	public string colName;
	public bool trigger;
	public string destination;
	public string curName;

	public GameObject aboveBelow;
	public SteamAboveBelow aboveBelowScript;
	void Start () {
		me = this.gameObject;
		me.GetComponent<Renderer>().enabled = false;
		// Recorded once; OnMouseDown picks the destination from it.
		curName = Application.loadedLevelName;
	}

	void OnMouseDown(){
		if (curName == "SteamSceneOc") {
			Application.LoadLevel ("CatacombsSceneOc");
		} else {
			Application.LoadLevel ("CatacombsScene");
		}
	}

	void OnMouseOver() {
		trigger = true;
	}
	void OnMouseExit(){
		trigger = false;
	}

	void OnTriggerEnter(Collider col){
		colName = (col.transform.name);
		if (colName == "PointCollider") {
			trigger = true;
		}
	}
	void OnTriggerStay(Collider col){
		colName = (col.transform.name);
		if (colName == "PointCollider") {
			trigger = true;
		}
	}
	void OnTriggerExit(Collider col){
		// Any collider leaving clears trigger, whatever its name.
		trigger = false;
	}

	void Update () {
		if (trigger) {
			me.GetComponent<Renderer> ().enabled = true;
			if (Input.GetMouseButtonDown (0)) {
				OnMouseDown ();
			}
		} else {
			me.GetComponent<Renderer> ().enabled = false;
		}
	}
}
