/*
 * Runs the Park marker on the map sheet. Trigger and mouse callbacks raise or lower triggered.
 * Update turns triggered and selected into the highlight, the hover label and the scroll text, and
 * a click either selects the marker or sends the Park travel messages.
 */
using UnityEngine;
using System.Timers;
using Rewired;


public class SettMapPark : MonoBehaviour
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
	/// Raised on mouse enter and over, or on trigger enter and stay of "PointCollider"; lowered on
	/// the matching exit.
	/// </summary>
	public bool triggered;
	public bool selected;
	public string parentName;
	public string hlName;
	public GameObject myHL;		
	public string myDist = "Park";
	public string myDept = "Interior";
	public GameObject mapScroll;
	public bool textMatch;
	/// <summary>
	/// Latch for ScrollText, so the scroll labels are written once per selection rather than every
	/// frame.
	/// </summary>
	public bool scrollSet;

	
	void Awake()
	{
		// Fetched in Awake so the Rewired player exists before the first Update polls "Left
		// Click".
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
		// Only an active object named "<parent>_HL" anywhere in the scene is found here; it is
		// switched off right away.
		myHL = GameObject.Find(hlName);
		myHL.SetActive (false);
		
		// The next two lines overwrite this value, so player ends up holding the ClientAPI
		// player's GameObject.
		player = GameObject.FindGameObjectWithTag ("OculusPlayer");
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
		playAssets.SendMessage ("HackTheChat", "/goto Park");
		playAssets.SendMessage ("locationReceiver", "Park");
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
		
		// Reacquires the player from the "Player" tag when the held object is gone or inactive.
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
			
			scrollSet = false;
		}		
		// Placed after the show blocks, so a marker that is neither hovered nor selected loses its
		// highlight in the same frame.
		if (triggered == false && selected == false && myHL.activeSelf == true) {
			myHL.SetActive (false);


		}	
		
		// Either input counts once per frame. A click off the marker clears the selection, and a
		// click on it selects it first and travels on the next click.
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
