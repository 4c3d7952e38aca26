/*
 * Makes one district region of the settlement map interactive. Mouse hover, or overlap with a
 * collider named PointCollider, sets triggered, which shows the region's highlight and writes the
 * district name to the sheet's trigger label. A click while hovered selects the region and fills
 * the map scroll with district and department. A second hovered click sends the travel messages,
 * and a click while not hovered clears the selection.
 */
using UnityEngine;
using Rewired;

public class SettMapIndustrial : MonoBehaviour {
	public string thisScene;
	public string myDist = "Industrial District";
	public string myDept = "Commerce";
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
		// Start relies on a fixed hierarchy: this object sits under a region parent, whose parent
		// is the map sheet holding MapScroll and TriggerName. If a child is missing, Find returns
		// null and the .gameObject access throws.
		parent = transform.parent.gameObject;
		mapSheet = parent.transform.parent.gameObject;
		mapScroll = mapSheet.transform.Find("MapScroll").gameObject;
		DistrictText = mapScroll.transform.Find("DistrictText").gameObject;
		DeptText = mapScroll.transform.Find("DepartmentText").gameObject;
		DistTriggerText = mapSheet.transform.Find("TriggerName").gameObject;
		playAssets = GameObject.Find("Play Assets"); // find the Play Assets gameObject to send messages
		parentName = parent.name;
		hlName = parentName + "_HL";
		// GameObject.Find skips inactive objects, so the highlight must be active when Start runs;
		// a parent named Gate would need Gate_HL. It is then hidden until hover or selection.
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
		playAssets.SendMessage ("HackTheChat", "/goto Industrial");
		playAssets.SendMessage ("locationReceiver", "Industrial");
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



		if (triggered) {

			if (!myHL.activeSelf) {
				myHL.SetActive (true);
			}
			// textMatch keeps the label write to once per hover; clearing it when not triggered
			// lets the next hover write it again.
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

		// With the pointer off the region, a click deselects; on it, the first click selects and a
		// second click calls GoToDist. The scroll text for a new selection is written by the
		// selected branch on the next frame.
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
