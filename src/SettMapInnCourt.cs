/*
 * Handles one clickable region on the settlement map, here the Inner Courtyard. Hovering it with
 * the mouse or a PointCollider shows its highlight and names it on the trigger label. Clicking it
 * while hovered selects it and shows district and department on the scroll; clicking again while
 * it is selected and hovered asks Play Assets to travel there.
 */
using UnityEngine;
using Rewired;

public class SettMapInnCourt : MonoBehaviour {
	public string thisScene;
	public string myDist = "Inner Courtyard";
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
		// Taken in Awake so the Rewired player for playerId is ready before the first Update polls
		// its Left Click button.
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
		myHL = GameObject.Find(hlName);						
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
		// SendMessage calls the named method on the Play Assets object's components, first with a
		// /goto chat command and then with the bare location key.
		playAssets.SendMessage ("HackTheChat", "/goto InnCourt");
		playAssets.SendMessage ("locationReceiver", "InnCourt");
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

		// Re-finds the player by its Player tag whenever the reference from Start has been
		// destroyed or deactivated.
		if (player == null || !player.activeSelf) {
			player = GameObject.FindGameObjectWithTag ("Player");
		}



		if (triggered) {

			if (!myHL.activeSelf) {
				myHL.SetActive (true);
			}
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
			// scrollSet makes the scroll texts be written once per selection; it resets while
			// unselected, so the next selection writes them again.
			if (!scrollSet) {
				ScrollText ();
			}
		} else {
			scrollSet = false;
		}

		// The highlight stays on while either hover or selection holds and is hidden only when
		// both are false.
		if (!triggered && !selected && myHL.activeSelf) {
			myHL.SetActive (false);
		}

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
