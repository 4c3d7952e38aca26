/*
 * Handles the Aventine Hill district marker on the settlement map, responding to the mouse or to a
 * collider named PointCollider. Hovering sets triggered, which shows the highlight and writes the
 * district name to the TriggerName text. A click then sets selected, which keeps the highlight and
 * writes the district and department to the scroll texts. A click while both flags are set sends
 * the goto command to Play Assets.
 */
using UnityEngine;
using Rewired;

public class SettMapAveHill : MonoBehaviour {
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
	
	public string myDist = "Aventine Hill";
	public string myDept = "Commerce";
	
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
		
		// The highlight's name is the parent's name plus _HL, and it is searched for across the
		// whole scene. Start hides it right after finding it.
		myHL = GameObject.Find (hlName);
		myHL.SetActive (false);
		
		atFullMap = true;
		
		// player is taken from the GameObject of ClientAPI.GetPlayerObject; Update does not read
		// it.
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
		playAssets.SendMessage ("HackTheChat", "/goto AveHill");
		playAssets.SendMessage ("locationReceiver", "AveHill");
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
			if (textMatch == false) {
				TriggerText ();
			}
		} else {
			// Clearing textMatch when hover ends makes the next hover rewrite the shared
			// TriggerName text.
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
		
		// This runs after both show steps, so in any frame where both flags are false the
		// highlight ends up hidden.
		if (triggered == false && selected == false && myHL.activeSelf == true) {
			myHL.SetActive (false);
		}
		
		// A click away from the district clears selected, so moving off and clicking deselects it.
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
