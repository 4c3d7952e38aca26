/*
 * Opens and closes a character sheet made of child pages and a tab bar, and hands the mouse
 * between the sheet and the player. Start finds the pages and starts a two-second timer that hides
 * the first page and the tabs. It then picks a first- or third-person rig from the parent's name.
 * Update toggles the sheet, freezing that rig's look or camera scripts while it is open, and keeps
 * a closed sheet hidden once the timer is done.
 */
using UnityEngine;
using System.Collections;

public class CharSheetControl : MonoBehaviour {

	public GameObject player;
	public GameObject MiniMap;
	public GameObject CharSheet;
	public GameObject Sheet1;
	public GameObject Tabs;
	public string sceneName;

	public GameObject GearSheet;
	public GameObject PropertySheet;
	public GameObject UnitsSheet;
	public GameObject ActionsSheet;
	public GameObject AttributesSheet;
	public GameObject AbilitiesSheet;
	public GameObject BondsSheet;
	public GameObject PledgesSheet;
	public GameObject ManageSheet;
	public GameObject MapSheet;
	public GameObject DistActSheet;
	
	public GameObject DistActTab;
	public GameObject AllDistActTab;

	public MouseLook _playerMouseLook;
	public MouseLook _playerCameraMouseLook;

	public bool CharSheetOn;

	//Who is the character? Change in SCENE not here unless it's a one-off
	public GameObject PlayerBase;
	public string playerName;
	public GameObject ThirdPersonChar;
	public GameObject ThirdPersonCam;
	public CharAnim charAnim;
	public CharCamFollow camFollow;

	public bool firstPerson;
	public bool thirdPerson;
	public bool multiPlayer;
	public bool multiPlayerOc;

	public bool GamepadStart;
	/// <summary>
	/// Set by StartTurnOff; until then a closed sheet is not forced hidden, so the first page can
	/// show during the opening seconds.
	/// </summary>
	public bool waitOver;

	//SceneCheck - Choose From Which Person
	void Start(){
		CharSheetOn = false;
		CharSheet = this.gameObject;
		Tabs = CharSheet.transform.Find ("Tabs").gameObject;
		Sheet1 = CharSheet.transform.Find ("Sheet1").gameObject;
		AttributesSheet = CharSheet.transform.Find ("AttributesSheet").gameObject;
		ManageSheet = CharSheet.transform.Find ("ManageSheet").gameObject;
		MapSheet = CharSheet.transform.Find ("MapSheet").gameObject;
		DistActSheet = CharSheet.transform.Find ("DistrictActionsSheet").gameObject;

		DistActTab = Tabs.transform.Find ("DistActionsTab").gameObject;
		AllDistActTab = Tabs.transform.Find ("AllDistActionsTab").gameObject;

		// Both flags are cleared before WhichPerson sets at most one of them; if the parent's name
		// matches neither rig, toggling changes only the cursor, pages and tabs.
		firstPerson = false;
		thirdPerson = false;
		// The coroutine stops at its wait straight away, so WhichPerson still runs in this same
		// frame.
		StartCoroutine (StartTurnOff ());
		WhichPerson ();
	}

	public void WhichPerson(){
		// In this scene the player comes from the client API and the map camera is found
		// scene-wide; a rig found below replaces both.
		if (sceneName == "FieldsStartScene_At") {
			multiPlayer = true;
			Player plD = ClientAPI.GetPlayerObject ();
			player = plD.GameObject;
			MiniMap = GameObject.Find ("LooksAtMap Cam").gameObject;
		} 
		PlayerBase = CharSheet.transform.parent.gameObject;
		playerName = PlayerBase.transform.name;
		// The rig is chosen from the parent's name, so the sheet must sit directly under one of
		// these two objects.
		if (playerName == "Wilderness Character") {
			FindFirstPerson ();
		} else if (playerName == "ThrdPCamera") {
			FindThirdPerson ();
		}
	}

	public void FindFirstPerson(){
		Debug.Log ("Finding First Person");
		firstPerson = true;
		player = CharSheet.transform.parent.gameObject;
		MiniMap = player.transform.Find ("LooksAtMap Cam").gameObject;
		_playerMouseLook = player.GetComponent<MouseLook>();
		_playerCameraMouseLook = player.transform.Find("Player Camera").GetComponent<MouseLook>();
	}


	public void FindThirdPerson(){
		Debug.Log ("Finding Third Person");
		thirdPerson = true;
		player = CharSheet.transform.parent.gameObject;
		MiniMap = player.transform.Find ("LooksAtMap Cam").gameObject;
		ThirdPersonCam = CharSheet.transform.parent.gameObject;
		// One of these two characters must exist in the scene, since the next lines read
		// components from it.
		ThirdPersonChar = GameObject.Find ("FemCaster");
		if (ThirdPersonChar == null) {
			ThirdPersonChar = GameObject.Find ("MaleCommander");
		}
		charAnim = ThirdPersonChar.GetComponent<CharAnim> ();
		camFollow = ThirdPersonCam.GetComponent<CharCamFollow> ();
	}
	

	void Update(){

		if (GamepadStart || Input.GetKeyDown (KeyCode.C)) {
			if(CharSheetOn){
				
				CharSheetOn = false;
				if (thirdPerson) {
					MiniMap.SetActive (true);
					camFollow.menuFreeze = false;
					charAnim.menuFreeze = false;
				}
				Cursor.visible = false;
				Cursor.lockState = CursorLockMode.Locked;
				if(firstPerson){
					MiniMap.SetActive (true);
					_playerMouseLook.enabled = true;
					_playerCameraMouseLook.enabled = true;
				}
				ShowPage (transform, null);
				Tabs.SetActive(false);	
			
			} else {
				CharSheetOn = true;
				if (thirdPerson) {
					MiniMap.SetActive (false);
					camFollow.menuFreeze = true;
					charAnim.menuFreeze = true;
				}
				Cursor.visible = true;
				Cursor.lockState = CursorLockMode.None;

				if(firstPerson){
					MiniMap.SetActive (false);
					_playerMouseLook.enabled = false;
					_playerCameraMouseLook.enabled = false;
				}
									
				ShowPage (transform, Sheet1);
				Tabs.SetActive(true);
			}
		}

		//if the district sheet is off, activate the original tab
		if (DistActSheet.activeSelf == false) {
			DistActTab.SetActive (true);
			AllDistActTab.SetActive (false);
		}
	
		//catch for the Activate MiniMap
		if (!CharSheetOn && waitOver) {
			// Runs every frame while the sheet is closed, so a page or tab bar switched on from
			// elsewhere is hidden again on the next Update.
			ShowPage (transform, null);
			Tabs.SetActive (false);
		}
	}

	/// <summary>
	/// Only children with one of these names count as pages; others, such as the tab bar, are never
	/// touched by ShowPage.
	/// </summary>
	static string[] pages = { "Sheet1", "GearSheet", "PropertySheet", "UnitsSheet", "ActionsSheet", "AttributesSheet", "AbilitiesSheet", "BondsSheet", "PledgesSheet", "ManageSheet", "MapSheet", "DistrictActionsSheet" };

	/// <summary>
	/// Shows the given page of the sheet and hides its other pages; with no page given, none shows.
	/// Every tab switches pages through this.
	/// </summary>
	public static void ShowPage(Transform sheet, GameObject page){
		foreach (Transform child in sheet) {
			if (System.Array.IndexOf (pages, child.name) >= 0) {
				// Compared by object, not name, so a page from another sheet matches nothing and
				// every page here turns off.
				child.gameObject.SetActive (child.gameObject == page);
			}
		}
	}

	/// <summary>
	/// Hides the first page and tabs two seconds after Start, then lets Update's closed-sheet catch
	/// run.
	/// </summary>
	public IEnumerator StartTurnOff(){
		yield return new WaitForSeconds (2f);
		Debug.Log ("Turning off Sheet 1");
		waitOver = true;
		Sheet1.SetActive (false);
		Tabs.SetActive (false);
	}
}
