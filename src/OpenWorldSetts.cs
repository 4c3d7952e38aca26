using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OpenWorldSetts : MonoBehaviour {
	
	public int settID;
	
    public GameObject hasID;
	public GimmeURL.URLtoSettID hasIDScript;
	
	public ArrayList settEntries = new ArrayList();
	public ArrayList settIDs = new ArrayList();
	public ArrayList ListEntry = new ArrayList();
	public int totalSettIDs;
	
	public int oldNeighborID;
	public int newNeighborID;
	
	public GameObject SettPrefab;
	public GameObject mySettlement;
	public GameObject curSettlement;
	public int settSlot;
	public Vector3 settLoc;
	public Quaternion settRot;
	public GameObject[] OtherSettlements;
	
	void Start () {
		
		//gets holds of the holder GameObject
		hasID = GameObject.Find("HoldingtheID");
		//gets access to the holder's script
		hasIDScript = hasID.GetComponent<GimmeURL.URLtoSettID>();
		//grabs the ID set by the code in GetURL
		settID = hasIDScript.sett_ID;
		//Looks to see if You're in the wilderness, fail-safe
		if(settID == 0){
		Debug.Log ("You're in the wilderness!");
		}
		//starts the coroutine to load all settlement IDs and continue
		StartCoroutine (GetAllSettIDs());
	}
//I'm using this to place the building we will use as a stand-in for each settlement
//these building will later determine which settlement you're currently a part of
	void SetMySett()
	{
		// This uses settLoc and settRot, so GetAllSettIDs must have set them first.
		mySettlement = Instantiate(SettPrefab, settLoc, settRot) as GameObject;
		//find all object with the "Settlement" tag and destroy them.
		OtherSettlements = GameObject.FindGameObjectsWithTag("Settlement");
        foreach (GameObject s in OtherSettlements)
        {
            Destroy(s);
        }
	}

//Grabs the active Settlement IDs. All of them. We are going to find the one 
//we're in and use its place in the list to determine where the
//next one over is.
	public IEnumerator GetAllSettIDs() {
        Debug.Log("Loading all Sett IDs");
        
        string url = "http://settlements.example/unity/sett_ids";
        
        WWW www = new WWW(url);
        float elapsedTime = 0.0f;
        
        // Wait for download to complete
        while (!www.isDone) {
            elapsedTime += Time.deltaTime;
            // A timeout after 16 seconds stops quietly with no error logged, and the holder's
            // neighbor IDs stay as they were.
            if (elapsedTime >= 16.0f) yield break;
            
            yield return null;
        }
        
        // Something went wrong :(
        if (!www.isDone || !string.IsNullOrEmpty(www.error)) {
            Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
            yield break;
        }
        
        // Woot, something good happened!
        string response = www.text;
        
        Debug.Log((elapsedTime) + " : " + response);
        
        // If the response's top level is not a JSON array, allIDs is null and the loop below
        // throws.
        List<object> allIDs = MiniJSON2.Json.Deserialize(response) as List<object>;
		 
	 int i = 0;
        foreach(var sysID in allIDs)
        {
            ListEntry.Add(allIDs[i]);
            i++;
        }
        // Every entry must be an object with an "id" field, or the cast or lookup throws.
        foreach(IDictionary ID in ListEntry)
        {
		object entryID = ID["id"];
			// Convert.ToInt32 accepts whatever numeric type the parser gives for the id.
			int curID = Convert.ToInt32(entryID);
			settIDs.Add (curID);
		}
		totalSettIDs = settIDs.Count;
		int x = 0;
		// Neighbors come from server order, not ID order. For example, with IDs [3,7,9] and settID
		// 7, the slot is 1 and the neighbors are 3 and 9.
		while(x < totalSettIDs)
			{
				object tempvar = settIDs[x];
				int tempID = Convert.ToInt32(tempvar);
				if(tempID == settID)
				{
					settSlot = x;
					
					// At either end of the list the missing neighbor keeps its earlier value. The
					// same happens to both neighbors and the slot when settID is not in the list.
					if(settSlot > 0)
					{
						int tempOldID = Convert.ToInt32(settIDs[x - 1]);
						oldNeighborID = tempOldID;
					}
					if(totalSettIDs > settSlot + 1)
					{
						int tempNewID = Convert.ToInt32(settIDs[x + 1]);
						newNeighborID = tempNewID;
					}
				}
				x++;
			}
			//Sets the location of the fake settlement, and...
			float locNum = settSlot * 10720;
			settLoc = new Vector3(locNum, 0.0f, 0.0f);
			settRot = Quaternion.identity;
			
			Debug.Log ("We are in Settlement with ID "+settID+". This is listed "+(settSlot + 1)+" out of "+totalSettIDs
			+" total Settlements. It's neighbors have the IDs "+oldNeighborID+" and "+newNeighborID+".");
			//...sends the neighboring IDs to the holder at the start.
			hasIDScript.olderNeighborID = oldNeighborID;
			hasIDScript.newerNeighborID = newNeighborID;
}
	
	
	
	void Update () {
		//As it turns out, I didn't even use Update
	}
}
