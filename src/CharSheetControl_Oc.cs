/*
 * Opens and closes a character sheet on the C key by switching a fixed set of child pages and the
 * tab bar on or off one by one. Start finds the pages and starts a three-second timer. After that
 * timer, Update keeps those pages and tabs hidden every frame the sheet is closed. No cursor,
 * camera or player script is touched.
 */
using UnityEngine;
using System.Collections;
using CharacterModes;

public class CharSheetControl_Oc : MonoBehaviour {

	public GameObject player;
	public GameObject MiniMap;
	public GameObject CharSheet;
	public GameObject Sheet1;
	public GameObject Tabs;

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
	public bool waitOver;

	public bool CharSheetOn;

	public CharacterBinder bindScript;
	public GameObject label;

	void Start(){
		CharSheetOn = false;
		CharSheet = this.gameObject;
		player = CharSheet.transform.parent.gameObject;
		Sheet1 = CharSheet.transform.Find ("Sheet1").gameObject;
		Tabs = CharSheet.transform.Find ("Tabs").gameObject;
		// GameObject.Find searches the whole scene and finds only active objects, so these three
		// pages must be active when Start runs.
		AttributesSheet = GameObject.Find ("AttributesSheet");
		ManageSheet = GameObject.Find ("ManageSheet");
		MapSheet = GameObject.Find ("MapSheet");
		DistActSheet = CharSheet.transform.Find ("DistrictActionsSheet").gameObject;
		DistActTab = Tabs.transform.Find ("DistActionsTab").gameObject;
		AllDistActTab = Tabs.transform.Find ("AllDistActionsTab").gameObject;
		StartCoroutine (StartTurnOff());
	}

	void Update(){
		// Toggle Character Sheet
		if (Input.GetKeyDown (KeyCode.C)) {
			if(CharSheetOn){
				
				CharSheetOn = false;

				// Closing hides these five pages and the tab bar; opening shows only the first
				// page and the tabs.
				Sheet1.SetActive(false);
				AttributesSheet.SetActive(false);
				ManageSheet.SetActive(false);
				MapSheet.SetActive(false);
				DistActSheet.SetActive(false);
				Tabs.SetActive(false);	
				
			} else {
				CharSheetOn = true;
				
				Sheet1.SetActive(true);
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
			Sheet1.SetActive (false);
			AttributesSheet.SetActive (false);
			ManageSheet.SetActive (false);
			MapSheet.SetActive (false);
			DistActSheet.SetActive (false);
			Tabs.SetActive (false);
		}
	}

	/// <summary>
	/// Until this sets waitOver, a closed sheet is not forced hidden, so the first page stays
	/// visible for three seconds.
	/// </summary>
	public IEnumerator StartTurnOff(){
		yield return new WaitForSeconds (3f);
		Debug.Log ("Turning off Sheet 1");
		waitOver = true;
		Sheet1.SetActive (false);
		Tabs.SetActive (false);
	}
}
