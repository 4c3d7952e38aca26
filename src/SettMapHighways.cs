/*
 * Runs one district of a clickable map. The mouse or a collider named PointCollider sets
 * triggered, and Update turns it into a highlight and a hover label. A click while hovering
 * selects and fills the scroll, a second click while hovering travels, and a click elsewhere
 * deselects. The highlight is found among the district's children, and the player reference is
 * refreshed by tag.
 */
using UnityEngine;
using Rewired;

public class SettMapHighways : MonoBehaviour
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

	public int playerId;
	public Rewired.Player RWPlayer;
	public bool leftClick;

	public bool triggered;
	public bool selected;

	public string parentName;
	public string hlName;
	public GameObject myHL;
	public GameObject mapScroll;

	public string myDist = "Highways";
	public string myDept = "Interior";

	public bool textMatch;
	public bool scrollSet;

	private void Awake() {
		// Taken in Awake so Update's first Rewired button read has a player; playerId is 0 unless
		// set in the inspector.
		RWPlayer = ReInput.players.GetPlayer(playerId);
	}

	// Use this for initialization
	void Start ()
	{
		thisScene = Application.loadedLevelName;

		// Assumes parent is the district and grandparent the map sheet with MapScroll and
		// TriggerName children. A missing child makes .gameObject throw.
		parent = transform.parent.gameObject;
		mapSheet = parent.transform.parent.gameObject;
		mapScroll = mapSheet.transform.Find ("MapScroll").gameObject;

		DistrictText = mapScroll.transform.Find ("DistrictText").gameObject;
		DeptText = mapScroll.transform.Find ("DepartmentText").gameObject;
		DistTriggerText = mapSheet.transform.Find ("TriggerName").gameObject;

		playAssets = GameObject.Find ("Play Assets");

		parentName = parent.name;
		hlName = parentName + "_HL";

		// transform.Find looks only under the parent but finds inactive children, so X_HL need not
		// start active.
		myHL = parent.transform.Find (hlName).gameObject;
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
		// Sends the /goto chat command, then the location name Highways, to Play Assets by method
		// name.
		playAssets.SendMessage ("HackTheChat", "/goto Highways");
		playAssets.SendMessage ("locationReceiver", "Highways");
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

		// Swapped for the tagged Player object when null or inactive, and retried each frame until
		// found.
		if (player == null || !player.activeSelf) {
			player = GameObject.FindGameObjectWithTag("Player");
		}

		// Hiding first is safe: the triggered and selected branches below re-show the highlight
		// within the same frame.
		if (!triggered && !selected) {
			if (myHL.activeSelf) {
				myHL.SetActive (false);
			}
		}

		if (triggered) {
			if (!myHL.activeSelf) {
				myHL.SetActive (true);
			}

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

		// Trace: hovered and unselected selects; hovered and selected travels; not hovered
		// deselects.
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
