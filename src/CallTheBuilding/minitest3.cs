/*
 * Fetches one building's JSON in a coroutine with the same ten-second frame-time limit,
 * deserializes it with MiniJSON2, and passes the resulting dictionary to the BuildThisHere
 * constructor; the nested Building class only declares id, level and owner fields.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

namespace CallTheBuilding
{
	public class minitest3 : MonoBehaviour
	{
		
		public class Building {
			public int id;
			public int level;
			public int owner;
		}
		
		public void Start () {
			StartCoroutine("GetBuildingData");
		}

	public IEnumerator GetBuildingData() {
		WWW www = new WWW("http://server.example/unity_building_json/12");
		float elapsedTime = 0.0f;
		
		// Wait for download to complete
		while (!www.isDone) {
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 10.0f)
			{
				break;
			}
			yield return null;
		}
		
		// Parse fetched results
		if ( !www.isDone || ! string.IsNullOrEmpty(www.error) )
		{
			Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
			yield break;                    
		}
		
		string response = www.text;
		
		Debug.Log (elapsedTime + " : " +response);
		
		// Decode the JSON data into something we can dance with.
		IDictionary search = (IDictionary)MiniJSON2.Json.Deserialize(response);
		
		// The explicit IDictionary cast above throws when the deserialized value is some other
		// non-null type, so only an object-shaped result reaches this constructor.
		BuildHere1.BuildingFromJson.BuildThisHere build = new BuildHere1.BuildingFromJson.BuildThisHere(search);
		}
	}
}
