/*
 * Drives one clickable district on a map: hovering with the mouse, or touching a collider named
 * PointCollider, sets triggered, and Update turns that into a highlight and a hover label. A first
 * click while hovering selects and fills the scroll texts. A second click while still hovering
 * travels, and a click off the district deselects.
 */
using UnityEngine;
using Rewired;

public class SettMapFish : MonoBehaviour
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
	public GameObject jsonStuff;
	public GameObject DistrictText;
	public GameObject DeptText;
	public GameObject DistTriggerText;

	public int playerId;
	public Rewired.Player RWPlayer;
	public bool leftClick;

	public bool triggered;
	public bool selected;

	public string parentName;
	public string hlName;
	public GameObject myHL;
	public GameObject mapScroll;

	public string myDist = "Fishing Outpost";
	public string myDept = "Education";

	public bool textMatch;
	public bool scrollSet;

	private void Awake() {
		// Set in Awake, ahead of Start, so Update can read the Rewired button from the first
		// frame.
		RWPlayer = ReInput.players.GetPlayer(playerId);
	}

	// Use this for initialization
	void Start ()
	{
		thisScene = Application.loadedLevelName;

		// Assumes this object's parent is the district and its grandparent is the map sheet with
		// MapScroll and TriggerName children. If one is missing, .gameObject throws.
		parent = transform.parent.gameObject;
		mapSheet = parent.transform.parent.gameObject;
		mapScroll = mapSheet.transform.Find ("MapScroll").gameObject;

		DistrictText = mapScroll.transform.Find ("DistrictText").gameObject;
		DeptText = mapScroll.transform.Find ("DepartmentText").gameObject;
		DistTriggerText = mapSheet.transform.Find ("TriggerName").gameObject;

		playAssets = GameObject.Find ("Play Assets");

		parentName = parent.name;
		hlName = parentName + "_HL";

		// Found by name with GameObject.Find, which skips inactive objects, so the X_HL highlight
		// must be active at load; it is then switched off.
		myHL = GameObject.Find (hlName);
		myHL.SetActive (false);

		atFullMap = true;

		Player playerCore = ClientAPI.GetPlayerObject();
		player = playerCore.GameObject;
	}

    //When the mouse enters the district this section of code is called
	void OnMouseEnter () {
		triggered = true;
	}

	void OnMouseOver () {
		triggered = true;
	}

	void OnMouseExit () {
		triggered = false;
	}

	void OnTriggerEnter (Collider other) {
		if (other.transform.name == "PointCollider") {
			triggered = true;
		}
	}

	void OnTriggerStay (Collider other) {
		if (other.transform.name == "PointCollider") {
			triggered = true;
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.transform.name == "PointCollider") {
			triggered = false;
		}
	}

	public void GoToDist () {
		// The chat command and then the location name go to Play Assets by method name. The sent
		// name Fish differs from the shown label Fishing Outpost.
		playAssets.SendMessage ("HackTheChat", "/goto Fish");
		playAssets.SendMessage ("locationReceiver", "Fish");
	}

	public void TriggerText () {
		DistTriggerText.GetComponent<TextMesh>().text = myDist;
		textMatch = true;
	}

	public void ScrollText () {
		scrollSet = true;
		DistrictText.GetComponent<TextMesh>().text = myDist;
		DeptText.GetComponent<TextMesh>().text = myDept;
	}

	void Update () {
		leftClick = RWPlayer.GetButtonDown ("Left Click");

		if (triggered) {
			if (!myHL.activeSelf) {
				myHL.SetActive (true);
			}

			// The latch keeps TriggerText to one write per hover, and the reset on leave lets a
			// later hover rewrite the shared label.
			if (!textMatch) {
				TriggerText ();
			}
		} else {
			textMatch = false;
		}

		if (selected) {
			if (!myHL.activeSelf) {
				myHL.SetActive (true);
			}

			if (!scrollSet) {
				ScrollText ();
			}
		} else {
			scrollSet = false;
		}

		if (!triggered && !selected) {
			if (myHL.activeSelf) {
				myHL.SetActive (false);
			}
		}

		// Click outcomes: not hovered deselects; hovered and selected travels; hovered and
		// unselected selects.
		if (Input.GetMouseButtonUp (0) || leftClick) {
			if (!triggered) {
				selected = false;
			} else if (selected && triggered) {
				GoToDist ();
			} else if (triggered && !selected) {
				selected = true;
			}
		}
	}
}
