/*
 * Makes one map-sheet marker respond to pointing and clicking, and sends the travel request for
 * Palatine Hill. The mouse callbacks, and trigger callbacks for a collider named "PointCollider",
 * only set the triggered flag. Update reads that flag each frame to show the highlight and the
 * hover label, and a click then selects the marker or, if it is already selected, travels.
 */
using UnityEngine;
using System.Timers;
using Rewired;


public class SettMapPalHill : MonoBehaviour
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
	/// True while the mouse or a "PointCollider" is over this marker; only the callbacks below
	/// change it, and Update reads it.
	/// </summary>
	public bool triggered;
	public bool selected;
	public string parentName;
	public string hlName;
	public GameObject myHL;		
	public string myDist = "Palatine Hill";
	public string myDept = "Interior";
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
		// Start expects this object to sit under a district node, which sits under a map sheet
		// holding MapScroll and TriggerName; if a child is missing, the .gameObject access throws.
		parent = transform.parent.gameObject;
		mapSheet = parent.transform.parent.gameObject;
		mapScroll = mapSheet.transform.Find("MapScroll").gameObject;
		DistrictText = mapScroll.transform.Find("DistrictText").gameObject;
		DeptText = mapScroll.transform.Find("DepartmentText").gameObject;
		DistTriggerText = mapSheet.transform.Find("TriggerName").gameObject;
		playAssets  = GameObject.Find ("Play Assets");
		parentName = parent.name;
		hlName = parentName + "_HL";
		// GameObject.Find returns only active objects, so the node named "<parent>_HL" must be
		// active when Start runs; it is hidden here.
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
		playAssets.SendMessage ("HackTheChat", "/goto PalHill");
		playAssets.SendMessage ("locationReceiver", "PalHill");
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
		
		// Falls back to an active object tagged "Player" whenever the stored reference is null or
		// disabled.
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
		// This check runs after both show blocks, so the highlight goes off only when the marker
		// is neither hovered nor selected in this frame.
		if (triggered == false && selected == false && myHL.activeSelf == true) {
			myHL.SetActive (false);


		}	
		
		// Clicks are handled last, so a new selection only shows next frame. A first click while
		// hovering selects, and a second click while still hovering calls GoToDist.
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
