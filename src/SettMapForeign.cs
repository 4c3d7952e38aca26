/*
 * Turns one map district into a two-step travel button. The mouse or a PointCollider contact sets
 * triggered, which Update shows as a highlight and a hover label. A click while hovering selects
 * and writes the district and department onto the scroll, and a further click while hovering sends
 * the travel command. Clicking elsewhere drops the selection.
 */
using UnityEngine;
using Rewired;

public class SettMapForeign : MonoBehaviour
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

	public string myDist = "Foreign District";
	public string myDept = "Interior";

	public bool textMatch;
	public bool scrollSet;

	private void Awake() {
		// Resolved in Awake so the Rewired player is ready before any Update; playerId is 0 unless
		// the inspector sets it.
		RWPlayer = ReInput.players.GetPlayer(playerId);
	}

	// Use this for initialization
	void Start ()
	{
		thisScene = Application.loadedLevelName;

		// Walks up two levels to the map sheet, then down to its named children. Any missing name
		// makes the .gameObject access throw.
		parent = transform.parent.gameObject;
		mapSheet = parent.transform.parent.gameObject;
		mapScroll = mapSheet.transform.Find ("MapScroll").gameObject;

		DistrictText = mapScroll.transform.Find ("DistrictText").gameObject;
		DeptText = mapScroll.transform.Find ("DepartmentText").gameObject;
		DistTriggerText = mapSheet.transform.Find ("TriggerName").gameObject;

		playAssets = GameObject.Find ("Play Assets");

		parentName = parent.name;
		hlName = parentName + "_HL";

		// GameObject.Find returns only active objects, so the parent-name-plus-_HL highlight must
		// be active at scene load before it is hidden here.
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
		playAssets.SendMessage ("HackTheChat", "/goto Foreign");
		// Sends the /goto chat command, then the location name Foreign, to Play Assets through
		// SendMessage.
		playAssets.SendMessage ("locationReceiver", "Foreign");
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

			// textMatch latches the hover label so it is written once per hover. The else branch
			// resets it so the next hover rewrites it.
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

		// Trace: hovered and unselected gives selected; hovered and selected travels; not hovered
		// deselects regardless.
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
