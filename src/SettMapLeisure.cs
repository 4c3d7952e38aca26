/*
 * Controls the Leisure region on the settlement map. It tracks whether the pointer, a mouse or a
 * PointCollider, is over the region and whether the region is selected. Each Update turns those
 * two flags into a highlight, a hover label on the sheet, and district and department text on the
 * scroll. A click on the selected, hovered region sends travel messages to Play Assets.
 */
using UnityEngine;
using Rewired;

public class SettMapLeisure : MonoBehaviour {
	public string thisScene;
	public string myDist = "Leisure";
	public string myDept = "Education";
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
		// Awake runs before any Update, so RWPlayer is set before the Left Click button is polled.
		RWPlayer = ReInput.players.GetPlayer(playerId);
	}

	// Use this for initialization
	void Start () {
		thisScene = Application.loadedLevelName;
		// These lookups assume the region parent sits directly under the map sheet, and that the
		// sheet has a TriggerName child and a MapScroll holding DistrictText and DepartmentText. A
		// missing one throws here.
		parent = transform.parent.gameObject;
		mapSheet = parent.transform.parent.gameObject;
		mapScroll = mapSheet.transform.Find("MapScroll").gameObject;
		DistrictText = mapScroll.transform.Find("DistrictText").gameObject;
		DeptText = mapScroll.transform.Find("DepartmentText").gameObject;
		DistTriggerText = mapSheet.transform.Find("TriggerName").gameObject;
		playAssets = GameObject.Find("Play Assets"); // find the Play Assets gameObject to send messages
		parentName = parent.name;
		hlName = parentName + "_HL";
		// GameObject.Find returns only active objects, so the highlight must start active; it is
		// switched off right after.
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
		playAssets.SendMessage ("HackTheChat", "/goto Leisure");
		playAssets.SendMessage ("locationReceiver", "Leisure");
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

		// Falls back to the object tagged Player when the reference from Start is destroyed or
		// inactive.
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
			if (!scrollSet) {
				ScrollText ();
			}
		} else {
			scrollSet = false;
		}

		if (!triggered && !selected && myHL.activeSelf) {
			myHL.SetActive (false);
		}

		// A click while not hovered deselects; the first hovered click selects, and the next
		// hovered click calls GoToDist.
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
