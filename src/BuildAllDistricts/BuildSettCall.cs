/*
 * Loads a settlement's district IDs at startup and asks for each district's buildings. GetSettData
 * reads the settlement ID from the URLtoSettID component on the "HoldingtheID" object and
 * downloads a JSON array of district IDs. It gives up after about 15 seconds or on a download
 * error. Each ID is converted to int, stored in distIDs, and then passed to BuildNewDistrict,
 * which starts that district's own download.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using MiniJSON2;


namespace BuildAllDistricts
{
	public class BuildSettCall : MonoBehaviour	
	{

		private int distIndex;
		private int dist;
		private int idIndex;
		private int index;
		private int lot;
		private ArrayList distIDs = new ArrayList();
		private ArrayList buildings = new ArrayList ();
		
		// Use this for initialization
		public void Start ()
		{
			// Starting by name lets the coroutine be stopped later with StopCoroutine and the same
			// string.
			StartCoroutine ("GetSettData");
		}
		//Get District IDs from Server
		public IEnumerator GetSettData ()
	
		{
			GameObject HoldingStuff = GameObject.Find ("HoldingtheID");
			GimmeURL.URLtoSettID getScript = HoldingStuff.GetComponent ("URLtoSettID") as GimmeURL.URLtoSettID;
			int settID = getScript.sett_ID;
			Debug.Log ("Loading Settlement with ID " + settID);
			string myURL = "http://game.example/unity/settlement_dids/" + settID;
			WWW www = new WWW (myURL);
			float elapsedTime = 0.0f;
			
			//Wait until the download is done
			while (!www.isDone) {
				elapsedTime += Time.deltaTime;
				// elapsedTime sums scaled frame times, so at 60 frames per second the limit is hit
				// after about 900 frames.
				if (elapsedTime >= 15.0f) {
					break;
				}
				Debug.Log ("Getting District IDs Took too long!" + elapsedTime);
				yield return null;
			}
			// This branch is taken on a timeout, where isDone is still false, and on a finished
			// request that reported an error.
			if (!www.isDone || !string.IsNullOrEmpty (www.error)) {
				Debug.LogError (string.Format ("Fail Whale!\n{0}", www.error));
				yield break;
			}
			
			string response = www.text;
			Debug.Log (elapsedTime + " : " + response);
		
			object deserialized = Json.Deserialize (response);
			var districts = Json.Deserialize (response) as List<object>;
			foreach (object sysID in districts) {
				// Convert.ToInt32 turns whatever numeric type the parser produced into an int.
				int thisOne = Convert.ToInt32 (sysID);
				Debug.Log(thisOne);
				distIDs.Add (thisOne);
				
			}

			foreach (int dID in distIDs){
				var sett = new BuildAllDist.BuildSettClass.BuildNewDistrict(dID);

				distIndex = districts.IndexOf (dID);
				dist = dID;
				Debug.Log(dID);
			}
		}
	}
}
