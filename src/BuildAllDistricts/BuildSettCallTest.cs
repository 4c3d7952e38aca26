/*
 * Runs the settlement-to-districts load with the settlement fixed in the request URL, not read
 * from a scene object, and with a 10-second download limit. The downloaded JSON array of district
 * IDs is converted to ints and collected in distIDs. Each ID then starts a BuildNewDistrict
 * request.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using MiniJSON2;

namespace BuildAllDistricts
{
	public class BuildSettCallTest : MonoBehaviour	
	{
		
		private int distIndex;
		private int dist;
		private int idIndex;
		private int index;
		private int lot;

		private ArrayList distIDs = new ArrayList();
		private ArrayList buildings = new ArrayList();
		
		// Use this for initialization
		public void Start ()
		{
			
			StartCoroutine ("GetSettData");
			
		}
		//Get District IDs from Server
		public IEnumerator GetSettData ()
		{

			string myURL = "http://game.example/unity/settlement_dids/49";
			WWW www = new WWW ("http://game.example/unity/settlement_dids/49");
			float elapsedTime = 0.0f;
			
			//Wait until the download is done
			while (!www.isDone) {
				elapsedTime += Time.deltaTime;
				if (elapsedTime >= 10.0f) {
					break;
				}
				yield return null;
			}
			// A timed-out request is still not done here, so it takes the same error path as a
			// failed one and ends the coroutine.
			if (!www.isDone || !string.IsNullOrEmpty (www.error)) {
				Debug.LogError (string.Format ("Fail Whale!\n{0}", www.error));
				yield break;
			}
			
			string response = www.text;
			Debug.Log (elapsedTime + " : " + response);
			
			object deserialized = Json.Deserialize (response);
			var districts = Json.Deserialize (response) as List<object>;
			foreach (object sysID in districts) {
				int thisOne = Convert.ToInt32 (sysID);
				Debug.Log(thisOne);
				distIDs.Add (thisOne);
				
			}
			

			// distIDs is filled completely before any district request starts.
			foreach (int dID in distIDs){

				var sett = new BuildAllDist.BuildSettClass.BuildNewDistrict(dID);
								
				distIndex = districts.IndexOf (dID);
				dist = dID;
				Debug.Log(dID);
				}
			}
		}
	}
