/*
 * Fetches the buildings of the fixed district 2 when the component starts. Entries "1" to "32" of
 * the JSON object are passed in key order to the BuildAllBuildings constructor, with a lot number
 * and district ID 0. Unlike the other loaders, it also passes null entries on.
 */
using System;
using System.Collections;
using UnityEngine;
using MiniJSON2;
namespace CallTheBuildings{
	public class BuildDistrictCall: MonoBehaviour{

		public class Building{
			public int id { get; set; }
			public string name { get; set; }
			public int level { get; set; }
			public int owner { get; set; }
		}
		int index;
		int lot;
		ArrayList buildings= new ArrayList();

		public void Start(){
			StartCoroutine("GetBuildingData");
		}

		public IEnumerator GetBuildingData(){

			string intID = "2";
			string URL = "http://game.example/unity/district_buildings/" + intID;

			WWW www = new WWW(URL);

			float elapsedTime = 0.0f;
			
			// Wait for download to complete
			while (!www.isDone) {
				elapsedTime += Time.deltaTime;
				if (elapsedTime >= 10f)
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

			// The cast throws if the response isn't a JSON object.
			var dict = (System.Collections.IDictionary)Json.Deserialize(response);

			buildings.Add(dict["1"]);
			buildings.Add(dict["2"]);
			buildings.Add(dict["3"]);
			buildings.Add(dict["4"]);
			buildings.Add(dict["5"]);
			buildings.Add(dict["6"]);
			buildings.Add(dict["7"]);
			buildings.Add(dict["8"]);
			buildings.Add(dict["9"]);
			buildings.Add(dict["10"]);
			buildings.Add(dict["11"]);
			buildings.Add(dict["12"]);
			buildings.Add(dict["13"]);
			buildings.Add(dict["14"]);
			buildings.Add(dict["15"]);
			buildings.Add(dict["16"]);
			buildings.Add(dict["17"]);
			buildings.Add(dict["18"]);
			buildings.Add(dict["19"]);
			buildings.Add(dict["20"]);
			buildings.Add(dict["21"]);
			buildings.Add(dict["22"]);
			buildings.Add(dict["23"]);
			buildings.Add(dict["24"]);
			buildings.Add(dict["25"]);
			buildings.Add(dict["26"]);
			buildings.Add(dict["27"]);
			buildings.Add(dict["28"]);
			buildings.Add(dict["29"]);
			buildings.Add(dict["30"]);
			buildings.Add(dict["31"]);
			buildings.Add(dict["32"]);

			// lot starts at the field's default of 0 and is then set to one past the first
			// position holding an equal entry, so distinct entries get lots 0, 1, 2 and so on.
			// Since IndexOf finds the first match, if positions 3 and 4 are both null, the entries
			// at positions 4 and 5 both get lot 4.
			foreach (var each in buildings){
				BuildDist.BuildDistClass.BuildAllBuildings build = new BuildDist.BuildDistClass.BuildAllBuildings(each as System.Collections.IDictionary, lot, 0);
				index = (buildings.IndexOf(each))+1;
				lot = index;
			}
		}
	}
}
