using UnityEngine;
using Rewired;

/// <summary>
/// One tag on the settlement map for the Entertainment District. Hover shows the name, the first
/// click selects it, and a second click travels there.
/// </summary>
public class SettMapEnt : MonoBehaviour {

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
	public string				myDist = "Entertainment District";
	public string				myDept = "Education";
	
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
		
		// Awake fetches the Rewired player so that Update can poll Left Click from its first
		// frame.
		RWPlayer = ReInput.players.GetPlayer(playerId);
		
	}
	
	// Use this for initialization
	void Start () {
		//Finding the map objects
		thisScene = Application.loadedLevelName;
		// This expects the order map sheet, district object, tag. Each Find below throws if the
		// named child is absent.
		parent = transform.parent.gameObject;
		mapSheet = parent.transform.parent.gameObject;
		mapScroll = mapSheet.transform.Find("MapScroll").gameObject;
		DistrictText = mapScroll.transform.Find("DistrictText").gameObject;
		DeptText = mapScroll.transform.Find("DepartmentText").gameObject;
		DistTriggerText = mapSheet.transform.Find("TriggerName").gameObject;
		playAssets = GameObject.Find("Play Assets");
		parentName = parent.name;
		hlName = parentName + "_HL";
		// GameObject.Find ignores inactive objects, so the parent name plus "_HL" must be active
		// at load. It is hidden right after.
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
		// Hovering counts only for the collider named PointCollider.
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
		// The receiver on Play Assets must define both methods. "Ent" must be a destination the
		// /goto command knows.
		playAssets.SendMessage("HackTheChat", "/goto Ent");
		playAssets.SendMessage("locationReceiver", "Ent");
	}
	
	//Trigger Text Function
	public void TriggerText () {
		DistTriggerText.GetComponent<TextMesh>().text = myDist;
		// This latch limits writing the hover name to once per hover.
		textMatch = true;
	}
	
	//Scroll Text Function
	public void ScrollText () {
		// The flag is set before writing, so the panel is filled once while the tag stays
		// selected.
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
			// Resetting the latch lets the next hover write the name again.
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
			// A click released away from the tag clears the selection.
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
