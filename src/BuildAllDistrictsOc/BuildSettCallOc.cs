/*
 * Fetches the district IDs of one settlement from a web service and creates a district builder for
 * each. The settlement ID is read from the URLtoSettID_Oc component on the "HoldingtheID" object,
 * which an earlier scene must leave alive. The request is polled once per frame inside a coroutine
 * and given up after 15 seconds.
 */
using UnityEngine;
using System.Collections;
using MiniJSON2;
using System;
using System.Collections.Generic;
using BuildAllDist;



namespace BuildAllDistrictsOc
{
	public class BuildSettCallOc : MonoBehaviour {
		int distIndex = 0;
		int dist = 0;
		int idIndex = 0;
		int index = 0;
		int lot = 0;
		
		
		ArrayList distIDs = new ArrayList();
		ArrayList buildings = new ArrayList();
		
		// Use this for initialization
		public void Start () {
			StartCoroutine("GetSettData");
		}
		
		public IEnumerator GetSettData() {
			GameObject HoldingStuff = GameObject.Find ("HoldingtheID");
			
			// Throws if no "HoldingtheID" object is present, which happens after Main_Quit has
			// destroyed it.
			URLtoSettID_Oc getScript = HoldingStuff.GetComponent("URLtoSettID_Oc") as URLtoSettID_Oc;
			int settID = getScript.sett_ID;
			
			Debug.Log ("Loading Settlement with ID "+settID);
			string url = "http://settlements.example/unity/settlement_dids/"+settID;
			
			WWW www = new WWW (url);
			float elapsedTime = 0.0f;
			
			// Each frame adds that frame's duration, so a slow request ends the loop once the
			// total reaches 15 s; isDone is then still false.
			while (!www.isDone)
			{
				elapsedTime += Time.deltaTime;
				
				if (elapsedTime >= 15f)
					break;
				
				yield return null;
			}
			
			// A timeout or an error string ends the coroutine before any district is built.
			if (!www.isDone || !string.IsNullOrEmpty(www.error))
			{
				Debug.LogError (string.Format("Fail Whale!\n{0}", www.error));
				yield break;
			}
			
			
			string response = www.text;
			Debug.Log (elapsedTime + " : " + response);
			
			
			var dict = Json.Deserialize(response);
			// The response is expected to be a JSON array; each element is converted to an int.
			List<System.Object> districts = Json.Deserialize(response) as List<System.Object>;
			foreach (System.Object sysID in districts) {
				int thisOne = System.Convert.ToInt32(sysID);
				
				Debug.Log (thisOne);
				// add all district IDs to ArrayList
				distIDs.Add(thisOne);
			}
			// One builder is created per ID, in the order the service returned them.
			foreach(int dID in distIDs) {
				BuildAllDist.BuildSettClass.BuildNewDistrict sett = new BuildAllDist.BuildSettClass.BuildNewDistrict(dID);
				distIndex = districts.IndexOf(dID);
				
				dist = dID;
				Debug.Log (dID);
			}	
		}
	}
}
