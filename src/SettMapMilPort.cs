/*
 * Makes one district region on a map sheet respond to hover and clicks. The mouse pointer, or an
 * object named PointCollider, sets a shared triggered flag, and Update turns that flag into a
 * highlight and a name label. Update also runs a select-then-travel sequence over two clicks.
 * Start finds the map's text objects by fixed child names, and the textMatch and scrollSet latches
 * stop each label from being rewritten every frame.
 */
using UnityEngine;
using Rewired;

public class SettMapMilPort : MonoBehaviour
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
	public string myDist = "Military Port";
	public string myDept = "Defense";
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
	
	/// <summary>
	/// Runs before Start and Update, so RWPlayer is ready when Update polls the "Left Click"
	/// action.
	/// </summary>
	void Awake() {
		RWPlayer = ReInput.players.GetPlayer(playerId);
	}
	
	void Start() {
		thisScene = Application.loadedLevelName;
		// Assumes a fixed hierarchy: this object sits under the district object, which sits under
		// the map sheet that holds MapScroll and TriggerName. transform.Find returns null for a
		// missing child, and the .gameObject access then throws.
		parent = transform.parent.gameObject;
		mapSheet = parent.transform.parent.gameObject;
		mapScroll = mapSheet.transform.Find("MapScroll").gameObject;
		DistrictText = mapScroll.transform.Find("DistrictText").gameObject;
		DeptText = mapScroll.transform.Find("DepartmentText").gameObject;
		DistTriggerText = mapSheet.transform.Find("TriggerName").gameObject;
		playAssets = GameObject.Find("Play Assets");
		
		parentName = parent.name;
		// A parent named "Harbor" gives "Harbor_HL". GameObject.Find only sees active objects, so
		// the highlight must start active to be found; it is hidden straight away.
		hlName = parentName + "_HL";
		myHL = GameObject.Find(hlName);
		myHL.SetActive(false);
						
		atFullMap = true;
		Player localPlayer = ClientAPI.GetPlayerObject();
		player = localPlayer.GameObject;
	}
	
	void OnMouseEnter() {
		triggered = true;
	}
	
	void OnMouseOver() {
		triggered = true;
	}
	
	/// <summary>
	/// Mouse and collider events share one flag, so leaving by either source clears it even if the
	/// other still overlaps.
	/// </summary>
	void OnMouseExit() {
		triggered = false;
	}

	void OnTriggerEnter(Collider other) {
		if (other.transform.name == "PointCollider") {
			triggered = true;
		}
	}
	
	void OnTriggerStay(Collider other) {
		if (other.transform.name == "PointCollider") {
			triggered = true;
		}
	}
	
	void OnTriggerExit(Collider other) {
		if (other.transform.name == "PointCollider") {
			triggered = false;
		}
	}
	
	public void GoToDist() {
		// Both strings go to the Play Assets object through SendMessage; if no component there has
		// a matching method, Unity logs an error.
		playAssets.SendMessage("HackTheChat", "/goto MilPort");
		playAssets.SendMessage("locationReceiver", "MilPort");
	}
	
	public void TriggerText() {
		DistTriggerText.GetComponent<TextMesh>().text = myDist;
		// The latch stays set until Update sees triggered go false, so the label is written once
		// per hover.
		textMatch = true;
	}
	
	public void ScrollText() {
		scrollSet = true;
		DistrictText.GetComponent<TextMesh>().text = myDist;
		DeptText.GetComponent<TextMesh>().text = myDept;
	}
	
	void Update() {
		// GetButtonDown is true only in the frame the action goes down, so leftClick lasts one
		// frame per press.
		leftClick = RWPlayer.GetButtonDown("Left Click");
		// Finds the player again by tag when the reference is lost or inactive; the result may
		// still be null.
		if (player == null || !player.activeSelf) {
			player = GameObject.FindGameObjectWithTag ("Player");
		}
		
		
		if (triggered) {
			if (!myHL.activeSelf) {
				myHL.SetActive(true);
			}
			if (!textMatch) {
				TriggerText();
			}
		} else {
			textMatch = false;
		}
		if (selected) {
			if (!myHL.activeSelf) {
				myHL.SetActive(true);
			}
			if (!scrollSet) {
				ScrollText();
			}
		} else {
			scrollSet = false;
		}
		
		// The highlight stays on while the region is hovered or selected, and is hidden only when
		// both flags are false.
		if (!triggered && !selected && myHL.activeSelf) {
			myHL.SetActive(false);
		}
		
		// Trace: a hover sets triggered, and a first click sets selected, so the next frame fills
		// the scroll text. A second click while still hovered calls GoToDist, and a click off this
		// region clears selected. selected stays true afterwards.
		if ((Input.GetMouseButtonUp (0)) || leftClick) {
			if (!triggered) {
				selected = false;
			} else if (selected && triggered) {
				GoToDist();
			} else if (triggered && !selected) {
				selected = true;
			}
		}
		
	}
}
