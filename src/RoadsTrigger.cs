/*
 * Switches a road district, External Roads or Highways chosen by this object's name, on and off
 * from its public trigger flag. Its district ID comes from the SettTempSave component on the Json
 * Instructions object. Turning on activates its direct children and tagged buildings or, if no
 * tagged buildings exist yet, requests lots and later starts BuildComplete.GetBuildingData for the
 * ID. Update polls the save script, gathers buildings by tag and applies the trigger each frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RoadsTrigger : MonoBehaviour {

	public GameObject me;
	public GameObject player;

	public float triggerDistance;
	public bool districtOn = false;
	public List<Transform> myThings;
	public List<GameObject> myBuildings;
	
	public GameObject fPlayer;
	public GameObject tPlayer;
	public GameObject oPlayer;

	public GameObject jsonInst;
	public SettTempSave saveScript;

	GameObject playAssets;

	public string myTag;
	public string myName;
	public bool notActive;
	public bool trigger;

	public int dID;

	// Use this for initialization
	public void Awake () {
		// Created in Awake so the lists exist before Start fills myThings and before any other
		// script calls TurnOnDist or TurnOffDist.
		myThings = new List<Transform>();
		myBuildings = new List<GameObject>();
	}

	void Start () {
		me = this.gameObject;
		myName = me.transform.name;
		jsonInst = GameObject.Find ("Json Instructions");
		saveScript = jsonInst.GetComponent<SettTempSave> ();

		player = GameObject.FindGameObjectWithTag("Player");
		if (triggerDistance == 0)
			triggerDistance = 300;

		// Enumerating a Transform yields only direct children, so grandchildren are toggled only
		// through their parents.
		foreach (Transform go in me.transform) {
			myThings.Add(go);
		}

		FindMyTag (false);
	}

	/// <summary>
	/// Any other name leaves myTag and dID unchanged; LotsPlease additionally calls GetLots on the
	/// matching lots component.
	/// </summary>
	public void FindMyTag(bool LotsPlease) {
		GameObject JsonStuff = GameObject.Find ("Json Instructions");
		if (myName == "External Roads") {
			myTag = "ExtRoads";
			dID = saveScript.extRoads;
			ExtRoadsLots getScript = JsonStuff.GetComponent("ExtRoadsLots") as  ExtRoadsLots;
			if(LotsPlease) {
				getScript.GetLots();
			}
		}
		if (myName == "Highways") {
			myTag = "Highways";
			dID = saveScript.highways;
			HighwaysLots getScript = JsonStuff.GetComponent("HighwaysLots") as  HighwaysLots;
			if(LotsPlease) {
				getScript.GetLots();
			}
		}
	}

	public void TurnOffDist(){
		districtOn = false;
		Debug.Log (myName + " Turning Off");
		foreach (Transform go in  myThings)
		{
			go.gameObject.SetActive(false);
		}
		if (myBuildings.Count >= 1) {
			foreach (GameObject myobj in myBuildings) {
				myobj.SetActive (false);
			}
		}
	}

	public void GetDID(int distID) {
		dID = distID;
	}

	public void TurnOnDist() {
		if (dID == 0) {
			notActive = true;
		} else {
			districtOn = true;
			Debug.Log (myName + " Turning On");
			foreach (Transform go in myThings) {
				go.gameObject.SetActive (true);
			}
			// When myBuildings is empty but tagged objects already exist, the loop does nothing
			// and no fetch starts; Update gathers them into myBuildings on a later frame.
			if (myBuildings.Count >= 1 || GameObject.FindGameObjectsWithTag(myTag).Length >= 1) {
				foreach (GameObject myobj in myBuildings) {
					myobj.SetActive (true);
				}
			} else {
				Debug.Log ("Getting buildings for " + myName);
				StartCoroutine (getBuildings ());
			}
		
		}
	}

	public IEnumerator getBuildings(){
		FindMyTag (true);
		yield return new WaitForSeconds(3);
		Debug.Log ("Trying to get buildings from District" + myName + " " + dID);
		GameObject JsonStuff = GameObject.Find ("Json Instructions");
		BuildComplete getScript = JsonStuff.GetComponent("BuildComplete") as BuildComplete;
		// Started on the BuildComplete component, so the request runs on that object rather than
		// on this district.
		getScript.StartCoroutine (getScript.GetBuildingData (dID));
	}

	// Update is called once per frame
	void Update () {
		// Example: with saveScript.extRoads at 7, an External Roads object takes dID 7 and clears
		// notActive, so a zero ID left by TurnOnDist recovers.
		if (myName == "External Roads" && saveScript.extRoads != 0) {
			dID = saveScript.extRoads;
			notActive = false;
		} else if (myName == "Highways" && saveScript.highways != 0) {
			dID = saveScript.highways;
			notActive = false;
		}
		if (!notActive) {
			if (dID == 0) { //if null, find it
				FindMyTag (false);
			}

			// Buildings are gathered by tag once the district is on. The search repeats every frame
			// while none are found.
			if (districtOn && myBuildings.Count == 0) {
				myBuildings = new List<GameObject>(GameObject.FindGameObjectsWithTag(myTag));
				saveScript.CollectBuildings(myName);
			}

			if (player == null || !player.activeSelf) {
				player = GameObject.FindGameObjectWithTag("Player");
			}

			if (!districtOn && trigger) {
					TurnOnDist();

			} else if (districtOn && (!trigger )) {
					TurnOffDist();
			}
		}
	}
}
