/*
 * Manages the internal roads object: eleven seconds after Start it hides all its direct children
 * unless OffUnusedDistricts on "Play Assets" reports intRoads as built. Once built, Update
 * collects every object tagged "IntRoads" and passes this object's name to
 * SettTempSave.CollectBuildings.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NoUnusedDistricts;

public class IntRoadsTrigger : MonoBehaviour {
	
	public GameObject me;
	public GameObject PlayAssets;
	public OffUnusedDistricts checkScript;
	public GameObject JsonStuff;
	public SettTempSave saveScript;
	public bool isBuilt;
	public string myTag;
	public int dID;
	public List<Transform> myThings;
	public List<GameObject> myBuildings;
	public string myName;

    public void Awake()
    {
        myThings = new List<Transform>();
        myBuildings = new List<GameObject>();

    }

    // Use this for initialization
    void Start () {
		
		me = gameObject;
		
		PlayAssets = GameObject.Find ("Play Assets");
		checkScript = PlayAssets.GetComponent<OffUnusedDistricts> ();
		
		myName = me.name;
		
		JsonStuff = GameObject.Find ("Json Instructions");
		saveScript = JsonStuff.GetComponent<SettTempSave>();
		
		myTag = "IntRoads";
		
		foreach (Transform child in me.transform) {
			
			myThings.Add (child);
		}
		
		StartCoroutine (WaitCheck ());
		
	}
	
	public void GetMyStuff (){
		
		dID = saveScript.intRoads;
		
	}
	
	public void GetDID (int distID) {
		
		dID = distID;
		
	}
	
	public IEnumerator WaitCheck () {
		
		// The flag is read at 10 seconds and the children are hidden one second later; in this
		// class isBuilt is set true only here, so an unbuilt road stays hidden.
		yield return new WaitForSeconds (10f);
		
		if (checkScript.intRoads) {
			
			isBuilt = true;
		}
		
		yield return new WaitForSeconds (1f);
		if (!isBuilt) {
			
			TurnOff();
			
		}
		
	}
	public void TurnOff (){
		
		Debug.Log("IntRoads Turning Off");
		
		foreach (Transform child in myThings) {
			
			child.gameObject.SetActive(false);
			
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// With no tagged objects found the list stays empty, so the search and the
		// CollectBuildings call repeat every frame.
		if (isBuilt && myBuildings.Count == 0) {
			
			myBuildings = GameObject.FindGameObjectsWithTag(myTag).ToList();

				saveScript.CollectBuildings(myName);

		}
	}
}
