/*
 * Lets one district marker on a map sheet be hovered, selected and travelled to. Mouse callbacks
 * and a collider named PointCollider set the hover flag. Update reads that flag and the selection
 * flag to show the highlight and write labels once each, then applies any click. A hovered click
 * selects, and a second hovered click sends travel messages.
 */
using Rewired;
using UnityEngine;

public class SettMapRes : MonoBehaviour {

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

		public string myDist = "Residential";
		public string myDept = "Interior";

		public GameObject DistrictText;
		public GameObject DeptText;
		public GameObject DistTriggerText;

		public int playerId = 0;
		public Rewired.Player RWPlayer;
		public bool leftClick;

		/// <summary>
		/// True from mouse enter or over, or from a PointCollider entering or staying; cleared by
		/// the matching exit.
		/// </summary>
		public bool triggered;
		public bool selected;

		public string parentName;
		public string hlName;
		public GameObject myHL;

		public GameObject mapScroll;

		public bool textMatch;
		public bool scrollSet;

		void Awake (){
			RWPlayer = ReInput.players.GetPlayer (playerId);

		}

		void Start () {
			thisScene = Application.loadedLevelName;

			parent = transform.parent.gameObject;
			mapSheet = parent.transform.parent.gameObject;
			mapScroll = mapSheet.transform.Find ("MapScroll").gameObject;
			DistrictText = mapScroll.transform.Find ("DistrictText").gameObject;
			DeptText = mapScroll.transform.Find ("DepartmentText").gameObject;
			DistTriggerText = mapSheet.transform.Find ("TriggerName").gameObject;

			playAssets = GameObject.Find ("Play Assets");
			parentName = parent.name;
			hlName = parentName + "_HL";
			// Looks only among the parent's direct children, by the parent's name with _HL
			// appended; a missing child makes the .gameObject access throw.
			myHL = parent.transform.Find (hlName).gameObject;

			myHL.SetActive (false);

			atFullMap = true;
			Player player = ClientAPI.GetPlayerObject ();
			this.player = player.GameObject;
		}


		void OnMouseEnter(){
			triggered = true;
		}
		void OnMouseOver(){
			triggered = true;
		}
		void OnMouseExit(){
			triggered = false;
		}
		void OnTriggerEnter(Collider other){
			if (other.transform.name == "PointCollider") {
				triggered = true;
			}
		}
		void OnTriggerStay(Collider other){
			if (other.transform.name == "PointCollider") {
				triggered = true;
			}
		}
		void OnTriggerExit(Collider other){
			if (other.transform.name == "PointCollider") {
				triggered = false;

			}
		}

		public void GoToDist(){
			// The chat command uses Res while the location message uses Residential; receivers on
			// Play Assets get these exact strings.
			playAssets.SendMessage ("HackTheChat", "/goto Res");
			playAssets.SendMessage ("locationReceiver", "Residential");
		}

		public void TriggerText(){
			DistTriggerText.GetComponent <TextMesh> ().text = myDist;
			textMatch = true;
		}

		public void ScrollText(){
			scrollSet = true;
			DistrictText.GetComponent <TextMesh> ().text = myDist;
			DeptText.GetComponent <TextMesh> ().text = myDept;
		}

		void Update () {

			leftClick = RWPlayer.GetButtonDown("Left Click");

			// Re-acquires the player by tag whenever the cached object is null or inactive; only
			// active tagged objects are returned.
			if (player == null || !player.activeSelf) {
				player = GameObject.FindGameObjectWithTag ("Player");
			}

			// Checked before the show branches; since those need a flag true, both never act in
			// one frame.
			if (!triggered && !selected && myHL.activeSelf) {
				myHL.SetActive (false);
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

				if(!scrollSet){
					ScrollText ();
				}

			} else {
				scrollSet = false;
			}

			// Click order: off-hover clears selected; hovered and selected travels; hovered and
			// unselected selects, and the scroll fills next frame.
			if (Input.GetMouseButtonUp (0) || leftClick) {

				if (!triggered) {
					selected = false;
				} else if (selected && triggered){
					GoToDist ();
				} else if (triggered && !selected){
					selected = true;
				}
			}



		}
}
