/*
 * Downloads one district's buildings and builds them. GetBuildingData waits up to 15 s for the
 * request and reads entries "1" to "49" of the JSON object into the buildings list. It then
 * constructs a BuildDist.BuildDistClass.BuildAllBuildings for each non-null entry, with a
 * consecutive lot number and the district ID. Ident does nothing, and WaitaBit only waits 5
 * seconds when run as a coroutine.
 */
using System;
using System.Collections;
using UnityEngine;
using MiniJSON2;

namespace BuildDistCaller {
	public class BuildDistCall: MonoBehaviour{
		int index;
		int lot;
		ArrayList buildings= new ArrayList();

		public static void Ident (){

		}

			
		public IEnumerator GetBuildingData(int dID){

			GameObject JsonStuff = GameObject.Find ("Json Instructions");
			BuildAllDist.BuildSettClass getScript = JsonStuff.GetComponent ("BuildSettClass") as BuildAllDist.BuildSettClass;

			string URL = "http://game.example/unity/district_buildings/" + dID;

			WWW www = new WWW(URL);

			float elapsedTime = 0.0f;
			
			// Wait for download to complete
			while (!www.isDone) {
				elapsedTime += Time.deltaTime;
				if (elapsedTime >= 15f)
					break;
				// This is logged on every frame the download is still pending, not only after the
				// timeout.
				Debug.Log ("Getting Building IDs Took too long!" + elapsedTime);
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

			// Clearing first keeps entries from an earlier call on this component from being built
			// again.
			buildings.Clear ();

			var search = (System.Collections.IDictionary)Json.Deserialize(response);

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

		Debug.Log (buildings.LastIndexOf(1));

			// LastIndexOf compares each entry with the boxed int 1 and returns -1 when none is
			// equal.
			int thisOne = buildings.LastIndexOf(1);

			Debug.Log (thisOne.ToString());

			lot =0;

			foreach (var each in buildings) {
				if (each !=null){
					// The constructed object isn't kept; the call is made for what the constructor
					// does. Because lot counts only non-null entries, gaps in the keys leave no
					// lot numbers unused.
					BuildDist.BuildDistClass.BuildAllBuildings build = new BuildDist.BuildDistClass.BuildAllBuildings(each as System.Collections.IDictionary, lot, dID);
					lot = lot +1;
				}
			}
		}
		public IEnumerator WaitaBit(){
			yield return new WaitForSeconds (5);
		}
}
}
