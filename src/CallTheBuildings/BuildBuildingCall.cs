/*
 * Requests the JSON for the fixed building ID 8 when the component starts and waits up to 10 s. It
 * then logs the response and parses it into a local dictionary that is not read afterwards.
 */
using System.Collections;
using UnityEngine;
using MiniJSON2;
namespace CallTheBuildings{
	public class BuildBuildingCall: MonoBehaviour{

		public class Building{
			public int id;
			public int level;
			public int owner;
		}

		public void Start(){
			StartCoroutine("GetBuildingData");
		}

		public IEnumerator GetBuildingData(){

			string intID = "8";
			string URL = "http://game.example/unity_building_json/" + intID;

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

			var dict = (System.Collections.IDictionary)Json.Deserialize(response);

		}

	}
}
