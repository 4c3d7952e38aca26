using UnityEngine;
using Rewired;

/// <summary>
/// One tag on the settlement map for Esquiline Hill. Hover shows the name, the first click selects
/// it, and a second click while hovering travels there.
/// </summary>
public class SettMapEsqHill : MonoBehaviour {

	//SCENE
	public string 				thisScene;
	
	//MAP CONTROLS
	public bool 				isFullMap;
	public bool 				isSingMap;
	public bool 				ocFullMap;
	public bool 				ocSingMap;
	public bool 				atFullMap;
	public bool 				atFullOc;

	//OBJECTS
	public GameObject 			player;
	public GameObject 			parent;
	public GameObject 			mapSheet;
	public GameObject 			teleObj;
	public GameObject 			HoldingStuff;
	public GameObject 			playAssets;
	public GameObject 			DistrictText;
	public GameObject 			DeptText;
	public GameObject 			DistTriggerText;
	public string				myDist = "Esquiline Hill";
	public string				myDept = "Defense";
	
	//INPUT
	public int 				playerId = 0; // The Rewired player id of this character
	public Rewired.Player 	RWPlayer; // The Rewired Player
	public bool				leftClick;
	public bool				triggered;
	public bool				selected;
	
	//HIGHLIGHTS
	public string				parentName;
	public string				hlName;
	public GameObject			myHL;
	public GameObject			mapScroll;
	public bool				textMatch;
	public bool				scrollSet;

	void Awake(){
		
		// This is set in Awake because Update dereferences RWPlayer every frame.
		RWPlayer = ReInput.players.GetPlayer(playerId);

	}

	// Use this for initialization
	void Start () {
		//Finding the map objects
		thisScene = Application.loadedLevelName;
		// The tag must be two levels below the map sheet. MapScroll, DistrictText, DepartmentText
		// and TriggerName must exist, or these lines throw.
		parent = transform.parent.gameObject;
		mapSheet = parent.transform.parent.gameObject;
		mapScroll = mapSheet.transform.Find("MapScroll").gameObject;
		DistrictText = mapScroll.transform.Find("DistrictText").gameObject;
		DeptText = mapScroll.transform.Find("DepartmentText").gameObject;
		DistTriggerText = mapSheet.transform.Find("TriggerName").gameObject;
		playAssets = GameObject.Find("Play Assets");
		parentName = parent.name;
		hlName = parentName + "_HL";
		// GameObject.Find returns only active objects, so the parent name plus "_HL" must be
		// active at start. It is turned off here.
		myHL = GameObject.Find(hlName);
		myHL.SetActive(false);
		atFullMap = true;
		
		//Grabbing Player
		Player myPlayer = ClientAPI.GetPlayerObject();
		player = myPlayer.GameObject;
		
	}
	
	//Trigger Functions
	void OnMouseEnter()
	{
		triggered = true;
	}

	void OnMouseOver()
	{
		triggered = true;
	}

	void OnMouseExit()
	{
		triggered = false;
	}

	private void OnTriggerEnter (Collider other)
	{
		// Only the collider named PointCollider sets the hover state.
		if (other.transform.name == "PointCollider") {
			triggered = true;
		}
	}

	private void OnTriggerStay (Collider other)
	{
		if (other.transform.name == "PointCollider")
		{
			triggered = true;
		}
	}

	private void OnTriggerExit (Collider other)
	{
		if (other.transform.name == "PointCollider") {
			triggered = false;
		}
	}
	
	//GoTo Function
	public void GoToDist() {
		// Play Assets must handle HackTheChat and locationReceiver. "EsqHill" must match a /goto
		// destination.
		playAssets.SendMessage("HackTheChat", "/goto EsqHill");
		playAssets.SendMessage("locationReceiver", "EsqHill");
	}

	//Trigger Text Function
	public void TriggerText () {
		DistTriggerText.GetComponent<TextMesh>().text = myDist;
		// The latch keeps the hover name from being rewritten every frame until hovering ends.
		textMatch = true;
	}
	
	//Scroll Text Function
	public void ScrollText () {
		// The latch is set first, so the info panel is written once per selection.
		scrollSet = true;
		DistrictText.GetComponent<TextMesh>().text = myDist;
		DeptText.GetComponent<TextMesh>().text = myDept;
	}

	// Update is called once per frame
	void Update () {
		
		//CHECK FOR LEFT CLICK
		leftClick = RWPlayer.GetButtonDown("Left Click");

								//HIGHLIGHT FUNCTIONALITY

								//If the mouse is over tag, highlight it, and set the text on the hover tag window
				if (triggered == true) {
			if (myHL.activeSelf == false) {
				myHL.SetActive (true);
			}
			if (textMatch == false) {
				TriggerText();
			}
		}
				else {
			// Clearing the latch lets the name be set again on the next hover.
			textMatch = false;
		}

								//If the tag has been selected, keep the highlight alive, and set the map info window text
		if (selected == true) {
			if (myHL.activeSelf == false) {
				myHL.SetActive (true);
			}
			if (scrollSet == false) {	
				ScrollText ();
			}
		}
				else {
			scrollSet = false;
		}
		
								//Stop highlighting the tag after the mouse leaves... unless it is selected
		if (triggered == false && selected == false) {
			if (myHL.activeSelf == true) {
				myHL.SetActive (false);
			}
		}
		
								//MOUSE CLICK MANAGEMENT
								//Sets selection state
		if (Input.GetMouseButtonUp(0) || leftClick == true){
			// Clicking anywhere off the tag deselects it.
			if (triggered == false){
				selected = false;
			}

								//Makes the destination query and sets the location receiver for UIManager to interact with hackTheChat
			if (selected == true && triggered == true) {
				GoToDist ();
			}

			else if (triggered == true && selected == false) {
				selected = true;
				
			}
		}
	}
}
