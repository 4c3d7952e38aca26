/*
 * Turns the Rail Network's children and buildings on and off by the trigger flag that
 * RailNetColTrigger sets, not by distance. Its ID comes from SettTempSave.railNet and its
 * buildings carry the tag "RailNet"; the first turn-on with none standing requests lots and then
 * building data, as the district triggers do.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class RailNetTrigger : MonoBehaviour {

    public GameObject me;
    public GameObject player;
    public float distance;
    public float triggerDistance;
    public bool districtOn;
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
    /// <summary>
    /// Set from RailNetColTrigger; Update turns the network on while it is true and off while it is
    /// false.
    /// </summary>
    public bool trigger;
    public int dID;

    public void Awake()
    {
        myThings = new List<Transform>();
        myBuildings = new List<GameObject>();

    }
    // Use this for initialization
    void Start () {
		
		me = gameObject;
		
		myName = me.transform.name;

        jsonInst = GameObject.Find ("Json Instructions");
		
        saveScript = jsonInst.GetComponent<SettTempSave>();
		
        player = GameObject.FindGameObjectWithTag("Player");

        if (triggerDistance == 0)
        {
            triggerDistance = 200f;
        }
		
		foreach (Transform child in me.transform) {
			
			myThings.Add (child);
			
		}
		
		FindMyTag (false);
	}
	
	/// <summary>
	/// Sets the same tag every call and re-reads dID from saveScript.railNet; with LotsPlease true
	/// it also calls GetLots on RailNetLots. The local jsonInst hides the field.
	/// </summary>
	public void FindMyTag (bool LotsPlease) {
		
		GameObject jsonInst = GameObject.Find ("Json Instructions");
        myTag = "RailNet";
        dID = saveScript.railNet;
        RailNetLots lots = jsonInst.GetComponent("RailNetLots") as RailNetLots;
        { if (LotsPlease) { lots.GetLots(); } }
           
		
	}
	
	/// <summary>
	/// Both lists are kept, so a later TurnOnDist reactivates the same children and buildings.
	/// </summary>
	public void TurnOffDist (){
		
		districtOn = false;
		Debug.Log(myName + " Turning Off");
		
		foreach (Transform child in myThings) {
			
			child.gameObject.SetActive(false);
			
		}
		if (myBuildings.Count >= 1) {
			
			foreach (GameObject child in myBuildings) {
				
				child.SetActive(false);
				
			}
			
		}
	}
	
	public void GetDID (int distID) {
		
		dID = distID;
		
	}
	
	/// <summary>
	/// A dID of zero sets notActive until Update finds a nonzero ID in the save script.
	/// </summary>
	public void TurnOnDist (){
		
		if (dID == 0) {
			notActive = true;
		} else {
			districtOn = true;
			Debug.Log (myName + " Turning On");
			
			foreach (Transform child in myThings) {
				child.gameObject.SetActive (true);
			}
			
			if (myBuildings.Count >= 1 || GameObject.FindGameObjectsWithTag(myTag).Length >= 1) {
				
				foreach (GameObject child in myBuildings) {
					
					child.SetActive (true);
					
				}
				
			} else {
				
				Debug.Log ("Getting buildings for " + myName);
				StartCoroutine (getBuildings ());
				
			}
			
		}
		
	}
	
	/// <summary>
	/// There is no name check here; FindMyTag(true) refreshes dID and requests lots, then after 3
	/// seconds BuildComplete.GetBuildingData runs with that ID.
	/// </summary>
	public IEnumerator getBuildings () {
		
		FindMyTag (true);
		
		yield return new WaitForSeconds (3f);
		
		Debug.Log ("Trying to get buildings from Rail Network " + dID);
		
		GameObject JsonStuff = GameObject.Find ("Json Instructions");
		BuildComplete getScript = JsonStuff.GetComponent ("BuildComplete") as BuildComplete;
		getScript.StartCoroutine(getScript.GetBuildingData(dID));
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Example: trigger turns true while railNet is still 0, so TurnOnDist sets notActive and
		// the block below is skipped. Each later frame re-reads the ID here; once it is nonzero
		// notActive clears and, in that same frame, the block below calls TurnOnDist again because
		// districtOn is still false.
		if (notActive) {
			FindMyTag (false);
			notActive = dID == 0;
		}
		
		if (!notActive) {
			
			if (dID == 0) {
				
				FindMyTag (false);
				
			}
			
			// If no tagged objects are active the list stays empty, so the search and the
			// CollectBuildings call repeat every frame.
			if (districtOn && myBuildings.Count == 0) {
				
				myBuildings = GameObject.FindGameObjectsWithTag(myTag).ToList();
				
                saveScript.CollectBuildings(myName);

                    
			}
		
		
			if (player == null || !player.activeSelf){
				
				player = GameObject.FindGameObjectWithTag("Player");
				
			}

			if (!districtOn && trigger) {
				
				TurnOnDist();

				} else if (districtOn && !trigger) {

                TurnOffDist ();

                }

        }

    }
}
