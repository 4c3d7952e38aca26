/*
 * Starts the building-data download for one district by handing its ID to the GetBuildingData
 * coroutine on the BuildDistCall component of the "Json Instructions" object.
 */
using UnityEngine;
using MiniJSON2;


namespace BuildAllDist
{
	public class BuildSettClass : MonoBehaviour
	{
		public class BuildNewDistrict{
			
			public BuildNewDistrict(int distID){
				int theID = distID;
				string url = "http://game.example/unity/district_buildings/" + distID;
				GameObject JsonInstructions;
				JsonInstructions = GameObject.Find ("Json Instructions");
				BuildDistCaller.BuildDistCall _script = JsonInstructions.GetComponent ("BuildDistCall") as BuildDistCaller.BuildDistCall;
				// BuildNewDistrict is not a MonoBehaviour and cannot start coroutines itself, so
				// the coroutine runs on that component and lives as long as its object.
				_script.StartCoroutine(_script.GetBuildingData (theID));
			}
		}
	}
}
