using UnityEngine;
/// <summary>
/// Opens the district actions sheet when this object is clicked with the mouse, or when a Rewired
/// "Left Click" press arrives while a PointCollider is inside its trigger.
/// </summary>
public class TabtoAllDistAct : MonoBehaviour
{

	public GameObject me;
	public GameObject parentRoot;
	public GameObject parentSheet;
	public DistrictActionsMenu DAMenu;
	public bool GamepadSelect;

	GameObject parent;
	
	// Use this for initialization
	void Start () {

		me = gameObject;

		// The root is used so the sheet path resolves from the top of whichever player rig holds
		// this object.
		parentRoot = me.transform.parent.root.gameObject;

		// The VR rig nests the sheet under its right eye anchor, so its path differs from the
		// standard rig's.
		if (parentRoot.transform.name == "Oculus Player Sing"){
			parentSheet = parentRoot.transform.Find ("OVRPlayerController1/OVRCameraRig/RightEyeAnchor/Character Sheet/DistrictActionsSheet").gameObject;
			DAMenu = parentSheet.GetComponent<DistrictActionsMenu>();
		}
		else {
			parentSheet = parentRoot.transform.Find ("Character Sheet/DistrictActionsSheet").gameObject;
			DAMenu = parentSheet.GetComponent<DistrictActionsMenu>();
		}
		me = gameObject;
		parent = me.transform.parent.root.gameObject;
	}
	public int playerId = 0;
	public Rewired.Player RWPlayer;

	/// <summary>
	/// Awake runs before Start and Update, so RWPlayer is set before Update first reads it.
	/// </summary>
	void Awake(){
		RWPlayer = Rewired.ReInput.players.GetPlayer(playerId);
	}
	
	//turn on DistrictActions menu
	void OnMouseDown(){
	
		// Setting these flags is the whole action; the menu reacts to them itself. The rank picked
		// before is cleared, as the menu tab does, so the chooser's next pick is the one shown.
		DAMenu.thisDistAction = false;
		DAMenu.ChooseRank = true;
		DAMenu.Rank1 = DAMenu.Rank2 = DAMenu.Rank3 = DAMenu.Rank4 = DAMenu.Rank5 = DAMenu.Rank6 = DAMenu.Rank7 = DAMenu.Rank8 = DAMenu.Rank9 = DAMenu.Rank10 = DAMenu.Rank11 = DAMenu.Rank12 = DAMenu.Rank13 = false;
	}

	public bool leftClick; 

	public bool triggered;
	/// <summary>
	/// Stay rather than Enter keeps the flag true for as long as the collider overlaps.
	/// </summary>
	void OnTriggerStay (Collider other) {
		if (other.transform.name == "PointCollider") {	
			triggered = true;
		}
	}


	void OnTriggerExit(Collider other) {
		if (other.transform.name == "PointCollider") {
			
			triggered = false;	
		}
	}


	// Update is called once per frame
	void Update () {
		leftClick = RWPlayer.GetButtonDown ("Left Click");
		if (triggered) {
			// Either a mouse release or a Rewired press counts, but only while the trigger is
			// occupied.
			if ( Input.GetMouseButtonUp (0) || leftClick ) {
				OnMouseDown ();
			}
		}
	}


}
