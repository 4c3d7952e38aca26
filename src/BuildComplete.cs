/*
 * Loads a settlement's buildings from a web service. Start launches GetSettData, which reads the
 * settlement ID from the HoldingtheID object, downloads that settlement's district IDs and starts
 * one GetBuildingData coroutine per district. Each of those coroutines downloads its district's
 * buildings and passes every non-null entry to BuildDistrict.BuildAllBuildings, along with a
 * running lot number and the district ID. The district coroutines share the buildings list, the
 * lot counter and the distScript field.
 */
using System;
using System.Collections;
using UnityEngine;
using MiniJSON2;

public class BuildComplete:MonoBehaviour{
	int distIndex;
	int dist;

	int idIndex;
	int index;
	int lot;

	public GameObject Granary;

	ArrayList distIDs= new ArrayList();
	ArrayList buildings = new ArrayList();

	GameObject HoldingStuff;

	public string sceneName;

	public BuildDistrict distScript;
	public int settID;

	public void Start(){

		// StartCoroutine runs GetSettData up to its first yield before it returns, so the Granary
		// 0 and HoldingtheID checks there have already run when the portal check below executes.
		StartCoroutine ("GetSettData");
		sceneName = Application.loadedLevelName;

		// Without HoldingtheID, GetSettData stops without fetching, and the scene is left for
		// MainWorld at a fixed position.
		if (GameObject.Find ("HoldingtheID") == null) {
			InstancePortal plz = GetComponent<InstancePortal> ();
			plz.worldName = "MainWorld";
			plz.loc = new Vector3 (8204f, 88f, 275f);
			plz.EnterInstance ();
				}
	}
		
	public IEnumerator GetSettData(){

		if (GameObject.Find ("Granary 0") == null) {
			HoldingStuff = GameObject.Find ("HoldingtheID");
			if (HoldingStuff == null)
				yield break;
			GimmeURL.URLtoSettID getScript = HoldingStuff.GetComponent <GimmeURL.URLtoSettID> ();
			settID = getScript.sett_ID;

			Debug.Log ("Loading Settlement with ID " + settID);

			string SettID = "http://game.example/unity/settlement_dids/" + settID;
			string URL = SettID;

			WWW www = new WWW (URL);
			float elapsedTime = 0.0f;
			
			// Wait for download to complete
			while (!www.isDone) {
				// The summed Time.deltaTime approximates elapsed time; after 16 s the coroutine
				// ends silently, with no error logged and no districts requested.
				elapsedTime += Time.deltaTime;
				if (elapsedTime >= 16f)
					yield break;
				yield return null;
			}
			
			//Check for error
			if (!www.isDone || !string.IsNullOrEmpty (www.error)) {
				Debug.LogError (string.Format ("Fail Whale!\n{0}", www.error));
				yield break;
			}
			
			// Parse the text result
			string response = www.text;
			Debug.Log (elapsedTime + " : " + response);
			
			var dict = Json.Deserialize (response);

			// The response is expected to be a JSON array of district IDs; each element goes
			// through Convert.ToInt32 before being stored in distIDs.
			var districts = Json.Deserialize (response) as System.Collections.Generic.List<System.Object>;

			foreach (var sysID in districts) {
				int thisOne = System.Convert.ToInt32 (sysID);
				Debug.Log (thisOne);

				distIDs.Add (thisOne);

			}
			// Each district gets its own concurrent coroutine; after the loop, dist holds the last
			// ID in distIDs.
			foreach (int dID in distIDs) {

				StartCoroutine ("GetBuildingData", dID);
				distIndex = districts.IndexOf (dID);
				dist = dID;

			}
		} else {
			Debug.Log ("GetSettData thwarted by Granary" );
		}
	}

	public IEnumerator GetBuildingData(int dID){

		GameObject JsonStuff = GameObject.Find ("Json Instructions");
		distScript = JsonStuff.GetComponent <BuildDistrict>();

		string URL = "http://game.example/unity/district_buildings/" + dID;

		WWW www = new WWW(URL);

		float elapsedTime = 0.0f;
		
		// Wait for download to complete
		while (!www.isDone) {
			elapsedTime += Time.deltaTime;
			// Unlike GetSettData, hitting the 15 s limit here only breaks the loop; the isDone
			// check below then logs an error and ends the coroutine.
			if (elapsedTime >= 15f)
				break;
			yield return null;
		}
		
		//Check for error
		if (!www.isDone || !string.IsNullOrEmpty (www.error)) {
			Debug.LogError (string.Format ("Fail Whale!\n{0}", www.error));
			yield break;
		}
		
		// Parse the text result
		string response = www.text;
		Debug.Log (elapsedTime + " : " + response);

		// There is no yield from here to the end, so one district's clear, fill and build pass
		// finishes before any other district coroutine touches the shared buildings list and lot
		// counter.
		buildings.Clear ();

		var search = (System.Collections.IDictionary)Json.Deserialize(response);

		// Only keys "1" through "49" are read, in that order; any other keys in the response are
		// ignored.
		buildings.Add(search["1"]);
		buildings.Add(search["2"]);
		buildings.Add(search["3"]);
		buildings.Add(search["4"]);
		buildings.Add(search["5"]);
		buildings.Add(search["6"]);
		buildings.Add(search["7"]);
		buildings.Add(search["8"]);
		buildings.Add(search["9"]);
		buildings.Add(search["10"]);
		buildings.Add(search["11"]);
		buildings.Add(search["12"]);
		buildings.Add(search["13"]);
		buildings.Add(search["14"]);
		buildings.Add(search["15"]);
		buildings.Add(search["16"]);
		buildings.Add(search["17"]);
		buildings.Add(search["18"]);
		buildings.Add(search["19"]);
		buildings.Add(search["20"]);
		buildings.Add(search["21"]);
		buildings.Add(search["22"]);
		buildings.Add(search["23"]);
		buildings.Add(search["24"]);
		buildings.Add(search["25"]);
		buildings.Add(search["26"]);
		buildings.Add(search["27"]);
		buildings.Add(search["28"]);
		buildings.Add(search["29"]);
		buildings.Add(search["30"]);
		buildings.Add(search["31"]);
		buildings.Add(search["32"]);
		buildings.Add(search["33"]);
		buildings.Add(search["34"]);
		buildings.Add(search["35"]);
		buildings.Add(search["36"]);
		buildings.Add(search["37"]);
		buildings.Add(search["38"]);
		buildings.Add(search["39"]);
		buildings.Add(search["40"]);
		buildings.Add(search["41"]);
		buildings.Add(search["42"]);
		buildings.Add(search["43"]);
		buildings.Add(search["44"]);
		buildings.Add(search["45"]);
		buildings.Add(search["46"]);
		buildings.Add(search["47"]);
		buildings.Add(search["48"]);
		buildings.Add(search["49"]);




		lot =0;

		// lot advances only on non-null entries, so buildings get consecutive lots: if entries 3
		// and 4 are null, entry 5 is built on lot 2.
		foreach (var each in buildings) {
			if (each !=null){
				distScript.BuildAllBuildings (each as System.Collections.IDictionary, lot, dID);
				lot = lot +1;
			}
		}
	}
}
