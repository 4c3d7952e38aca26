/*
 * Makes the Acropolis district on the settlement map selectable by mouse or by a PointCollider
 * trigger, using a two-step pick. The first click over it selects it, and a second click while
 * still over it travels there. triggered tracks hover and selected tracks the pick; Update uses
 * these two flags to show the highlight object and write the district and department names to the
 * map's text meshes. Travel works by sending a goto chat command and the location name to the Play
 * Assets object.
 */
using UnityEngine;
using Rewired;

public class SettMapAcropolis : MonoBehaviour {
	public string thisScene;
	public bool isFullMap;
	public bool isSingMap;
	public bool ocFullMap;
	public bool ocSingMap;
	public bool atFullMap;
	public bool atFullOc;

	public GameObject player;
	public GameObject parent;
	public GameObject mapSheet;
	public GameObject teleObj;
	public GameObject HoldingStuff;
	public GameObject playAssets;
	public GameObject DistrictText;
	public GameObject DeptText;
	public GameObject DistTriggerText;

	public string myDist = "Acropolis";
	public string myDept = "Interior";

	// RewiredVars
	public int playerId = 0;
	public Rewired.Player RWPlayer;

	public bool leftClick;
	public bool triggered;
	public bool selected;

	public string parentName;
	public string hlName;
	public GameObject myHL;
	public GameObject mapScroll;

	public bool textMatch;
	public bool scrollSet;

	void Awake ()
	{
		// Awake fetches the Rewired player so that RWPlayer is ready before Update reads the Left
		// Click action.
		RWPlayer = ReInput.players.GetPlayer(playerId);
	}
	
	// Use this for initialization
	void Start () {
		thisScene = Application.loadedLevelName;
		parent = transform.parent.gameObject;
		mapSheet = parent.transform.parent.gameObject;
		
		mapScroll = mapSheet.transform.Find ("MapScroll").gameObject;
		DistrictText = mapScroll.transform.Find ("DistrictText").gameObject;
		DeptText = mapScroll.transform.Find ("DepartmentText").gameObject;
		DistTriggerText = mapSheet.transform.Find ("TriggerName").gameObject;


		playAssets = GameObject.Find ("Play Assets");

		parentName = parent.name;
		hlName = parentName + "_HL";
		
		// The highlight is found by name (the parent's name plus _HL) across the whole scene.
		// GameObject.Find only sees active objects, so the highlight must start active; it is
		// hidden here.
		myHL = GameObject.Find (hlName);
		myHL.SetActive (false);

		atFullMap = true;
		
		Player dec = ClientAPI.GetPlayerObject ();
		player = dec.GameObject;
	}

	void OnMouseEnter(){
		triggered = true;
	}
	
	void OnMouseOver(){
		triggered = true;
	}
	
	void OnMouseExit(){
		triggered = false;
	}
	
	void OnTriggerEnter (Collider other){
		if (other.transform.name =="PointCollider") {
			triggered = true;
		}
	}
	
	void OnTriggerStay (Collider other){
		if (other.transform.name =="PointCollider") {
			triggered = true;
		}
	}
	
	void OnTriggerExit (Collider other){
		if (other.transform.name =="PointCollider") {
			triggered = false;
		}
	}

	public void GoToDist () {
		playAssets.SendMessage ("HackTheChat", "/goto Acropolis");
		playAssets.SendMessage ("locationReceiver", "Acropolis");
	}

	public void TriggerText ()
	{
		DistTriggerText.GetComponent<TextMesh> ().text = myDist;
		textMatch = true;
	}

	public void ScrollText ()
	{
		scrollSet = true;
		DistrictText.GetComponent<TextMesh> ().text = myDist;
		DeptText.GetComponent<TextMesh> ().text = myDept;
	}
	
	// Update is called once per frame
	void Update () {
		
		leftClick = RWPlayer.GetButtonDown ("Left Click");

		if (triggered == true) {
			if (myHL.activeSelf == false) {
				myHL.SetActive (true);
			}
			// textMatch and scrollSet guard the text writes so each runs once per hover or
			// selection, and each is reset when that hover or selection ends.
			if (textMatch == false) {
				TriggerText ();
			}
		} else {
			textMatch = false;
		}

		if (selected == true) {
			if (myHL.activeSelf == false) {
				myHL.SetActive (true);
			}
			if (scrollSet == false) {
				ScrollText ();
			}
		} else {
			scrollSet = false;
		}

		if (triggered == false && selected == false && myHL.activeSelf == true) {
			myHL.SetActive (false);
		}

		
		// Example: over the district and unselected, a click selects it. A second click while
		// still over it calls GoToDist. A click anywhere else deselects it.
		if (Input.GetMouseButtonUp (0) || leftClick) {
			if (triggered == false) {
				selected = false;
			} else if (selected == true && triggered == true) {
				GoToDist ();
			} else if (triggered == true && selected == false) {
				selected = true;
			}
		}
		
	}
}
