/*
 * Highlights this portal while hovered or overlapped by a PointCollider, and on a left click sets
 * above on the SteamAboveBelow component of the object named AboveBelow; that component's Update
 * then loads the steam scene or moves the players to the Above Steam marker.
 */
using UnityEngine;

public class ToSteamUp : MonoBehaviour {
	public GameObject me;
	public string colName;
	public bool trigger;
	public string destination;
	public string currentSceneName;
	public GameObject aboveBelow;
	public SteamAboveBelow aboveBelowScript;

	void Start () {
		me = this.gameObject;
		me.GetComponent<Renderer>().enabled = false;
		currentSceneName = Application.loadedLevelName;
		// Looked up by name, not by the AboveBelow tag that CheckForClones uses; the object found
		// must carry SteamAboveBelow.
		aboveBelow = GameObject.Find ("AboveBelow");
		aboveBelowScript = aboveBelow.GetComponent<SteamAboveBelow> ();
	}

	void OnMouseDown(){
		aboveBelowScript.above = true;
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
