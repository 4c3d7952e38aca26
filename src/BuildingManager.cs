using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Replaces this building with the next-rank prefab after a delay, parsing rank and base name from
/// the object name.
/// </summary>
public class BuildingManager : MonoBehaviour
{
	public GameObject currentBuilding;
	public string buildingName;  //string holding the given name attribute of the current building
	public string findName;
	public int findRank;
	private string rankSubstring;
	private string nameStart;
	private int dexName;
	private string buildingSubstring;
	private string resourceCall;  //string holding the file path to the upgraded building prefab
	private string backupResourceCall;
	public GameObject newBuilding;  //the building that replaces the current building
	public string newName;
	public int nextRank;
	private int findClone;
	private string cloneFreeName;
	public bool upgradeTime;  //!!! This parameter will be set in a separate script, for example one that loads building info after a mouse click
	public bool cloneChoppy;
	
	void Start()
	{
		//pick up on the name argument of the current building
		currentBuilding = this.gameObject;
		buildingName = currentBuilding.transform.name;
		upgradeTime = false;  //!!! Initially set to false until another command tells it to go
		cloneChoppy = false;
		
		//All the string manipulation gets done by stuff. Start() then calls WaitThenUpgrade()
		StringStuff();
	}

	/// <summary>
	/// Expects a name like "Rank 2 House": at least three space-separated parts with an integer
	/// second part, or the indexing and Convert.ToInt32 throw.
	/// </summary>
	public void StringStuff(){  //This one does such normal things it probably should not be called stuff.
		char[] spearator = {' '};  //Okay, separate based upon empties " ".
		String[] strlist = buildingName.Split(spearator);
		rankSubstring = strlist[1];  //Rank is the second part separated by empties
		Debug.Log(rankSubstring);
		findRank = Convert.ToInt32(rankSubstring);
		Debug.Log(findRank);
		
		nameStart = strlist[2];  //Should be where the rest of the prefab's name is: either "Clone" for any prefab instance in the scene or the building base name
		//!!! This is not a good way to do this if a prefab's buildings all have ranks over 10.
		dexName = buildingName.IndexOf(nameStart); //Finds the index of nameStart in the string.
		buildingSubstring = buildingName.Substring(dexName).Replace("(Clone)", "");  //Cuts out the substring beginning with nameStart in the given string.
		Debug.Log(buildingSubstring);
		
		findName = strlist[2];
		Debug.Log(findName);
		
		// Example: "Rank 2 House" gives rank 2, base "House" and path ".../Rank 3 House".
		nextRank = findRank + 1;
		Debug.Log(nextRank);
		
		//Similar for the resourceCalls
		resourceCall = "Prefabs/Complete Plots/Linked Rank 1/Rank " + nextRank + " " + buildingSubstring;
		// Fallback path to the rank 1 model of the same building when no next-rank prefab exists.
		backupResourceCall = "Prefabs/Complete Plots/Linked Rank 1/Rank 1 " + buildingSubstring;
		newName = nextRank + " " + buildingSubstring;
		Debug.Log (resourceCall); //<---VERY USEFUL to see how the path looks now.
		StartCoroutine("WaitThenUpgrade");
	}
	
	/// <summary>
	/// Started once from StringStuff and again from every frame that upgradeTime is true, so
	/// several can run at once.
	/// </summary>
	public IEnumerator WaitThenUpgrade()  //Waits, then upgrades the building.
	{
		Debug.Log("5 Seconds to Upgrade");
		yield return new WaitForSeconds(5.0f);  //!!! Constant to be replaced with a variable telling how long until the upgrade is over.
		newBuilding = Resources.Load<GameObject>(resourceCall); //!!! Assumes standard path. File path is the top level folder selected to be imported, so in this case that path will be the default!
		if (newBuilding != null){  //Tests to see if file is found.
			Debug.Log("Instantiating " + resourceCall); //Check if the right GameObject is being instantiated.
			Instantiate (newBuilding, currentBuilding.transform.position, currentBuilding.transform.rotation);  //Destruction with replacement.
			Destroy (currentBuilding);
		}else{  //Revert to rank 1 building if no file.
			newBuilding = Resources.Load<GameObject> (backupResourceCall);
			Debug.Log ("Instantiating" + backupResourceCall);
			Instantiate (newBuilding, currentBuilding.transform.position, currentBuilding.transform.rotation);
			Destroy (currentBuilding);
			cloneChoppy = true;
			upgradeTime = false;
		}
		
	}
	
	void Update(){
		if (cloneChoppy == true){
			if (upgradeTime){
			// Only reached while upgradeTime is true after a fallback; the component must exist on
			// the same object.
			RemoveClone.chopString chopScript = currentBuilding.GetComponent("chopString") as RemoveClone.chopString;
				chopScript.buildingName = buildingName;
				chopScript.StartCoroutine(chopScript.ChopString(4));
			}
			
		}else{
		// Starts a new coroutine every frame while this stays true, with nothing here clearing it.
		if (upgradeTime == true)
		{
			StartCoroutine("WaitThenUpgrade");
		}
	}
	}
}
