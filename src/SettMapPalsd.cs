/*
 * Drives one marker on the map sheet for the Palisade district. Hovering by mouse or by a
 * "PointCollider" sets triggered, and Update turns that into a highlight and a hover label. Clicks
 * move the marker from unselected to selected, which fills the scroll text, and from selected to
 * travel. Awake must run before Update, because Update polls the Rewired player it fetches.
 */
using UnityEngine;
using System.Timers;
using Rewired;


public class SettMapPalsd : MonoBehaviour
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
	/// Hover flag, set by mouse callbacks and by trigger callbacks that ignore every collider not
	/// named "PointCollider".
	/// </summary>
	public bool triggered;
	public bool selected;
	public string parentName;
	public string hlName;
	public GameObject myHL;		
	public string myDist = "Palisade";
	public string myDept = "Interior";
	public GameObject mapScroll;
	/// <summary>
	/// One-shot latch: TriggerText sets it, and Update clears it once hover ends, so each new hover
	/// writes the label once.
	/// </summary>
	public bool textMatch;
	public bool scrollSet;

	
	void Awake()
	{
		RWPlayer = ReInput.players.GetPlayer(playerId);
	}
	void  Start ()
	{
		thisScene = Application.loadedLevelName;
		// The parent is the district node and the grandparent is the map sheet, which must contain
		// MapScroll, DistrictText, DepartmentText and TriggerName.
		parent = transform.parent.gameObject;
		mapSheet = parent.transform.parent.gameObject;
		mapScroll = mapSheet.transform.Find("MapScroll").gameObject;
		DistrictText = mapScroll.transform.Find("DistrictText").gameObject;
		DeptText = mapScroll.transform.Find("DepartmentText").gameObject;
		DistTriggerText = mapSheet.transform.Find("TriggerName").gameObject;
		playAssets  = GameObject.Find ("Play Assets");
		parentName = parent.name;
		hlName = parentName + "_HL";
		// Searches the district node's direct children for "<parent>_HL". Transform.Find also
		// finds inactive children, so the highlight may start disabled.
		myHL = parent.transform.Find(hlName).gameObject;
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
		// Travel sends a chat goto command with "Palisade" and then the location key "Palsd" to
		// "Play Assets".
		playAssets.SendMessage ("HackTheChat", "/goto Palisade");
		playAssets.SendMessage ("locationReceiver", "Palsd");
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
		

		
		// Hiding runs before the show blocks. The conditions exclude each other, so each frame
		// still ends with the highlight on exactly when the marker is hovered or selected.
		if (triggered == false && selected == false && myHL.activeSelf == true) {
			myHL.SetActive (false);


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

		
		// Mouse release and the Rewired "Left Click" press count as one click. Clicking elsewhere
		// deselects, the first click on the marker selects it, and the next click travels.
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
