/*
 * Turns the Internal Roads area of the settlement map into a selectable target. Pointer hover or
 * PointCollider overlap drives triggered, which shows the highlight and puts the district name on
 * the sheet's trigger label. Clicks in Update move selected between off and on, and a click on the
 * hovered, selected region hands travel to Play Assets. The scroll shows district and department
 * while the region is selected.
 */
using UnityEngine;
using Rewired;

public class SettMapIntRoads : MonoBehaviour {
	public string thisScene;
	public string myDist = "Internal Roads";
	public string myDept = "Interior";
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
	public bool triggered;
	public bool selected;
	public string parentName, hlName;
	public GameObject myHL, mapScroll;
	public bool textMatch;
	public bool scrollSet;

	void Awake(){
		RWPlayer = ReInput.players.GetPlayer(playerId);
	}

	// Use this for initialization
	void Start () {
		thisScene = Application.loadedLevelName;
		parent = transform.parent.gameObject;
		mapSheet = parent.transform.parent.gameObject;
		mapScroll = mapSheet.transform.Find("MapScroll").gameObject;
		DistrictText = mapScroll.transform.Find("DistrictText").gameObject;
		DeptText = mapScroll.transform.Find("DepartmentText").gameObject;
		DistTriggerText = mapSheet.transform.Find("TriggerName").gameObject;
		playAssets = GameObject.Find("Play Assets"); // find the Play Assets gameObject to send messages
		parentName = parent.name;
		hlName = parentName + "_HL";
		// Searches the parent's direct children for its name plus _HL, so a parent called Roads
		// needs a child Roads_HL; an inactive child is still found.
		myHL = parent.transform.Find(hlName).gameObject;						
		myHL.SetActive (false);
		atFullMap = true;

		Player ocPlayer = ClientAPI.GetPlayerObject ();
		player = ocPlayer.GameObject;
	}


	void OnMouseEnter() { //https://docs.unity3d.com/ScriptReference/Collider.OnMouseEnter.html
		triggered = true;
	}

	void OnMouseOver() {
		triggered = true;
	}

	/// <summary>
	/// Mouse callbacks fire only for a collider on this object; leaving it drops triggered, which
	/// in Update clears textMatch.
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


	public void GoToDist () {
		// Sends a /goto IntRoads chat command, then the same key to locationReceiver, both via
		// SendMessage on Play Assets.
		playAssets.SendMessage ("HackTheChat", "/goto IntRoads");
		playAssets.SendMessage ("locationReceiver", "IntRoads");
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

	// Update is called once per frame
	void Update () {

		leftClick = RWPlayer.GetButtonDown ("Left Click");

		if (player == null || !player.activeSelf) {
			player = GameObject.FindGameObjectWithTag ("Player");
		}



		if (!triggered && !selected && myHL.activeSelf) {
			myHL.SetActive (false);
		}

		if (triggered) {

			if (!myHL.activeSelf) {
				myHL.SetActive (true);
			}
			// Writing the label once and resetting textMatch on exit avoids a per-frame text write
			// while still renewing the label on each hover.
			if (!textMatch) {
				TriggerText ();
			}
		}
		else {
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

		// The click comes from a mouse button 0 release or the Rewired action. Unhovered clears
		// the selection, hovered and selected travels, and hovered and unselected selects.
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
