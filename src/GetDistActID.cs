/*
 * Fetches the action id for the current district from the game server and hands it to the
 * GetDistActURL on the same object. GetDistrict reads the district id from a GetCharID holder and
 * starts the GoGetAID coroutine, which waits for the request and parses the JSON reply.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using MiniJSON2;

public class GetDistActID : MonoBehaviour {
	public int aID;
	public int dID;
	
	public GameObject me;
	public GetDistActURL sendAID;
	
	public GameObject HoldingStuff;
	public GetCharID getScript;
	
	// Use this for initialization
	void Start () {
		me = this.gameObject;
		sendAID = me.GetComponent<GetDistActURL>();
		HoldingStuff = GameObject.Find ("HoldingTheID");
	}
	
	public void GetDistrict () {
		Debug.Log ("GetDistrictRunning");
		HoldingStuff = GameObject.Find ("HoldingtheID");
		getScript = HoldingStuff.GetComponent<GetCharID>();
		dID = getScript.dID;
		// Start must have run first, since the coroutine ends by writing into the sendAID cached
		// there.
		StartCoroutine(GoGetAID (dID));
	}
	
	public IEnumerator GoGetAID (int distID) {
		Debug.Log ("Getting Action ID for District with ID " + distID);
		var url = "http://game.example/get_district_action_id_by_did/" + distID;
		WWW www = new WWW(url);
		float elapsedTime = 0.0F;
		
		while (!www.isDone)
		{
		    elapsedTime += Time.deltaTime;
		 
		    // Time is summed from Time.deltaTime, so the 10-second limit counts game time, not
		    // wall-clock time.
		    if (elapsedTime >= 10f)
		        break;
		    yield return null;
		}
		// A timeout or any request error ends the coroutine here, leaving aID unchanged.
		if (!www.isDone || !string.IsNullOrEmpty(www.error))
		{
		    Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
		    yield break;
		}		 
		string response = www.text;
		Debug.Log(elapsedTime + " : " + response);
		IDictionary search = (IDictionary) Json.Deserialize(response);
		object actID = search["action_id"];
		// The action_id value is converted to an int before it is sent on.
		aID = Convert.ToInt32(actID);
		Debug.Log ("sending AID" + aID);
		sendAID.aID = aID;
	}
}
