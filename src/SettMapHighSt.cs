/*
 * Controls one map district: the mouse or a PointCollider contact sets triggered, and Update shows
 * a highlight and writes the hover label. A first click while hovering selects and shows the
 * district and department on the scroll. A second click while still hovering sends travel, and a
 * click elsewhere deselects. Update also recovers the player reference by tag.
 */
using UnityEngine;
using Rewired;

public class SettMapHighSt : MonoBehaviour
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

	public string myDist = "High Street";
	public string myDept = "Commerce";

	public bool textMatch;
	public bool scrollSet;

	private void Awake() {
		// Done in Awake so the Rewired player exists before any Update reads Left Click.
		RWPlayer = ReInput.players.GetPlayer(playerId);
	}

	// Use this for initialization
	void Start ()
	{
		thisScene = Application.loadedLevelName;

		// Relies on the district parent and the map sheet grandparent with MapScroll and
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

		// GameObject.Find only returns active objects, so the parent-named _HL highlight must be
		// active at load; it is hidden here.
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
		// Chat command, then location name HighSt, both sent to Play Assets by method name.
		playAssets.SendMessage ("HackTheChat", "/goto HighSt");
		playAssets.SendMessage ("locationReceiver", "HighSt");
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

		// A null or inactive player reference is replaced by a tag lookup, and a failed lookup
		// retries next frame.
		if (player == null || !player.activeSelf) {
			player = GameObject.FindGameObjectWithTag("Player");
		}

		if (triggered) {
			if (!myHL.activeSelf) {
				myHL.SetActive (true);
			}

			// Writes the shared label once per hover; resetting on leave lets the next hover
			// rewrite it.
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

		// Trace: hovered and unselected selects; hovered and selected travels; not hovered clears
		// selection.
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
