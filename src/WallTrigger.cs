/*
 * Switches one wall or tower group on and off from its trigger flag, which WallColliderTrigger
 * sets for every WallsTowers-tagged object. Its tag and district ID come from FindMyTag, which
 * reads SettTempSave on the Json Instructions object. Turning on shows direct children and tagged
 * buildings, or fetches lots and then building data when none exist yet.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Wall and tower version of RoadsTrigger. Only seven object names get a tag and ID. As in
/// RoadsTrigger, Update re-reads the ID from the save script while notActive is set, and clears it
/// once the ID is known.
/// </summary>
public class WallTrigger : MonoBehaviour {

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
		
		foreach (Transform go in me.transform) {
			myThings.Add(go);
		}
		
		FindMyTag (false);
	}
	
	/// <summary>
	/// Each of the seven names fixes the tag used to find buildings and copies the matching ID from
	/// saveScript; a name matching none, such as Fields, leaves myTag and dID untouched.
	/// </summary>
	public void FindMyTag(bool LotsPlease) {
		GameObject JsonStuff = GameObject.Find ("Json Instructions");
		if (myName == "Palisade") {
			myTag = "Palsd";
			dID = saveScript.palsd;
			PalisadeLots getScript = JsonStuff.GetComponent("PalisadeLots") as PalisadeLots;
			if(LotsPlease) {
				getScript.GetLots();
			}
		}
		if (myName == "Inner Walls") {
			myTag = "InnWalls";
			dID = saveScript.innWalls;
			InnWallsLots getScript = JsonStuff.GetComponent("InnWallsLots") as InnWallsLots;
			if(LotsPlease) {
				getScript.GetLots();
			}
		}
		if (myName == "Outer Walls") {
			myTag = "OutWalls";
			dID = saveScript.outWalls;
			OutWallsLots getScript = JsonStuff.GetComponent("OutWallsLots") as OutWallsLots;
			if(LotsPlease) {
				getScript.GetLots();
			}
		}
		if (myName == "Star Fortifications") {
			myTag = "StarFort";
			dID = saveScript.starFort;
			StarFortLots getScript = JsonStuff.GetComponent("StarFortLots") as StarFortLots;
			if(LotsPlease) {
				getScript.GetLots();
			}
		}
		
		if (myName == "Spotting Towers") {
			myTag = "Spotting";
			dID = saveScript.spotting;
			SpottLots getScript = JsonStuff.GetComponent("SpottLots") as SpottLots;
			if(LotsPlease) {
				getScript.GetLots();
			}
		}
		if (myName == "Ranged Towers") {
			myTag = "RangeTow";
			dID = saveScript.rangeTow;
			RangeTowLots getScript = JsonStuff.GetComponent("RangeTowLots") as RangeTowLots;
			if(LotsPlease) {
				getScript.GetLots();
			}
		}
		if (myName == "Artillery Towers") {
			myTag = "ArtTow";
			dID = saveScript.artTow;
			ArtTowLots getScript = JsonStuff.GetComponent("ArtTowLots") as ArtTowLots;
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
		// The Count guard only skips an empty loop; TurnOffDist does not clear myBuildings, so the
		// same objects are reactivated on the next TurnOnDist.
		if (myBuildings.Count >= 1) {
			foreach (GameObject myobj in myBuildings) {
				myobj.SetActive (false);
			}
		}
	}
	
	public void GetDID(int distID) {
		dID = distID;
	}
	
	/// <summary>
	/// A zero ID sets notActive until Update finds a nonzero ID in the save script.
	/// </summary>
	public void TurnOnDist() {
		if (dID == 0) {
			notActive = true;
		} else {
			districtOn = true;
			Debug.Log (myName + " Turning On");
			foreach (Transform go in myThings) {
				go.gameObject.SetActive (true);
			}
			// If the tag already has objects but myBuildings is still empty, this branch activates
			// nothing and starts no fetch; Update then fills myBuildings from the tag on a later
			// frame while districtOn is true.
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
		// A Fields group gets no tag or ID from FindMyTag, so it starts no lot or building fetch
		// and the coroutine ends at once.
		if (myName != "Fields") {
			FindMyTag (true);
			yield return new WaitForSeconds (3);
			Debug.Log ("Trying to get buildings from District" + myName + " " + dID);
			GameObject JsonStuff = GameObject.Find ("Json Instructions");
			BuildComplete getScript = JsonStuff.GetComponent ("BuildComplete") as BuildComplete;
			getScript.StartCoroutine (getScript.GetBuildingData (dID));
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (notActive) {
			FindMyTag (false);
			// Example: TurnOnDist ran with dID 0; once saveScript.palsd becomes 4, FindMyTag sets
			// dID to 4, notActive clears, and if trigger is still set the code below calls
			// TurnOnDist again in this same frame.
			notActive = dID == 0;
		}
		if (!notActive) {
			// Reached only when notActive was false on entry yet the ID is zero; the lookup
			// repeats every frame until the save script has one.
			if (dID == 0) { //if null, find it
				FindMyTag (false);
			}
			
			if (districtOn && myBuildings.Count == 0) {
				myBuildings = new List<GameObject>(GameObject.FindGameObjectsWithTag(myTag));
				// CollectBuildings is called on every frame that starts with an empty list, so it
				// repeats until the tag search finds something.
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
