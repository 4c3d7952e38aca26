/*
 * Handles the Parade Grounds marker on the map sheet. Hover from the mouse or a "PointCollider"
 * sets triggered, and selection comes from clicks in Update. Each frame, Update shows the
 * highlight, writes the hover label once per hover, fills the scroll with district and department
 * once per selection, and on a second click sends the travel messages.
 */
using UnityEngine;
using System.Timers;
using Rewired;


public class SettMapParadeGrd : MonoBehaviour
{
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
	public int playerId = 0;
	public Rewired.Player RWPlayer;
	public bool leftClick;
	/// <summary>
	/// True only while hovered; Update uses it both for display and to decide what a click does.
	/// </summary>
	public bool triggered;
	public bool selected;
	public string parentName;
	public string hlName;
	public GameObject myHL;		
	public string myDist = "Parade Grounds";
	/// <summary>
	/// Department text that ScrollText writes to DepartmentText, beside the district name.
	/// </summary>
	public string myDept = "Religion";
	public GameObject mapScroll;
	public bool textMatch;
	public bool scrollSet;

	
	void Awake()
	{
		RWPlayer = ReInput.players.GetPlayer(playerId);
	}
	void  Start ()
	{
		thisScene = Application.loadedLevelName;
		parent = transform.parent.gameObject;
		mapSheet = parent.transform.parent.gameObject;
		mapScroll = mapSheet.transform.Find("MapScroll").gameObject;
		DistrictText = mapScroll.transform.Find("DistrictText").gameObject;
		DeptText = mapScroll.transform.Find("DepartmentText").gameObject;
		DistTriggerText = mapSheet.transform.Find("TriggerName").gameObject;
		playAssets  = GameObject.Find ("Play Assets");
		parentName = parent.name;
		hlName = parentName + "_HL";
		// The highlight is looked up scene-wide by the name "<parent>_HL". It must be active at
		// Start, or the result is null and SetActive throws.
		myHL = GameObject.Find(hlName);
		myHL.SetActive (false);
		
		atFullMap = true;
		Player GOLogPlayer = ClientAPI.GetPlayerObject();
		player = GOLogPlayer.GameObject;
	}
	void OnMouseEnter ()
	{
		triggered = true;
	}   
	void OnMouseOver ()
	{
		triggered = true;
	}
	void OnMouseExit ()
	{
		triggered = false;

	}
	
	void OnTriggerEnter(Collider other) {
		if(other.transform.name == "PointCollider") {
			
			triggered = true;		
		}
	}
	void OnTriggerStay(Collider other) {
		if(other.transform.name == "PointCollider") {
			
			triggered = true;		
		}
	}
	void OnTriggerExit(Collider other) {
		if(other.transform.name == "PointCollider") {

			triggered = false;	
				
		}
	}   
	public void GoToDist ()
	{	
		// Sends the chat goto command and then the location key, in that order, to components on
		// "Play Assets" through SendMessage.
		playAssets.SendMessage ("HackTheChat", "/goto ParadeGrd");
		playAssets.SendMessage ("locationReceiver", "ParadeGrd");
	}
	public void TriggerText ()
	{
		DistTriggerText.GetComponent <TextMesh> ().text = myDist;
		textMatch = true;
	}
	public void ScrollText ()
	{
		scrollSet = true;
		DistrictText.GetComponent <TextMesh> ().text = myDist;
		DeptText.GetComponent <TextMesh> ().text = myDept;	
	}

	void Update ()
	{		
		leftClick = RWPlayer.GetButtonDown ("Left Click");
		
		if (player == null || player.activeSelf == false) {
			player = GameObject.FindGameObjectWithTag ("Player");
		}
		
		if (triggered) {
			if (myHL.activeSelf == false) {


				myHL.SetActive (true);
			}

			if(textMatch == false) {
				TriggerText();
			}
		} else {
			
			textMatch = false;
		}
		
		
		if (selected) {
			if (myHL.activeSelf == false) {


				myHL.SetActive (true);
			}

			if(scrollSet == false) {
				ScrollText();
			}

		} else {
			
			// Clearing this latch on deselect lets the scroll text be written again on the next
			// selection.
			scrollSet = false;
		}		
		if (triggered == false && selected == false && myHL.activeSelf == true) {
			myHL.SetActive (false);


		}	
		
		// Branch order matters. Not hovering always deselects, hovering and selected travels, and
		// hovering and unselected selects. Travel therefore needs two clicks on the marker without
		// leaving it.
		if (Input.GetMouseButtonUp (0) || leftClick == true) {
			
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
