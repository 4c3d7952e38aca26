/*
 * Makes one map district respond to pointing: the mouse, or a collider named PointCollider, sets
 * triggered, and Update shows a highlight and a hover label. One click while hovering selects the
 * district and fills the map scroll's texts. A second click while still hovering sends the travel
 * messages, and a click elsewhere deselects.
 */
using UnityEngine;
using Rewired;

public class SettMapFields : MonoBehaviour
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

	public string myDist = "Fields";
	public string myDept = "Interior";

	public bool textMatch;
	public bool scrollSet;
	
	private void Awake() {
		// Taken in Awake so the Rewired player exists before Update's first button read; playerId
		// stays 0 unless set in the inspector.
		RWPlayer = ReInput.players.GetPlayer(playerId);
	}
	
	// Use this for initialization
	void Start ()
	{
		thisScene = Application.loadedLevelName;

		// Needs a fixed hierarchy: a district parent, then the map sheet holding MapScroll and
		// TriggerName. A missing child makes the .gameObject access throw.
		parent = transform.parent.gameObject;
		mapSheet = parent.transform.parent.gameObject;
		mapScroll = mapSheet.transform.Find ("MapScroll").gameObject;

		DistrictText = mapScroll.transform.Find ("DistrictText").gameObject;
		DeptText = mapScroll.transform.Find ("DepartmentText").gameObject;
		DistTriggerText = mapSheet.transform.Find ("TriggerName").gameObject;

		playAssets = GameObject.Find ("Play Assets");

		parentName = parent.name;
		hlName = parentName + "_HL";

		// GameObject.Find sees only active objects, so the highlight (a parent named X gives X_HL)
		// must start active; it is then hidden until hovered or selected.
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
		// Travel is a chat command to the spawn point followed by the location message "Fields"
		// to Play Assets.
		playAssets.SendMessage ("HackTheChat", "/goto spawn");
		playAssets.SendMessage ("locationReceiver", "Fields");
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

			// textMatch makes the shared TriggerName label be written once per hover; clearing it
			// on leave lets the next hover rewrite it.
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

		// The highlight goes off only when the district is neither hovered nor selected.
		if (!triggered && !selected) {
			if (myHL.activeSelf) {
				myHL.SetActive (false);
			}
		}

		// Both inputs feed one condition, so a frame acts once. Trace: a click while hovered and
		// unselected selects, a click again while hovered travels, and a click while not hovered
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
