/*
 * Fetches district building JSON in a coroutine started from Start, waits up to ten seconds of
 * frame time, and hands the raw text to the BuildData constructor.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

namespace BuildingResponse
{
	public class minitest2 : MonoBehaviour
	{
		
    public void Start () {
			StartCoroutine("GetBuildingData");
		}
		
		public IEnumerator GetBuildingData() {
			WWW www = new WWW("http://server.example/district_buildings_json/2");
			float elapsedTime = 0.0f;
			
			// Wait for download to complete
			while (!www.isDone) {
				elapsedTime += Time.deltaTime;
				// Time.deltaTime sums frame times, so at 60 fps the limit is reached after about
				// 600 frames; breaking out leaves isDone false, which the check below treats as a
				// failure.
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
		BuildDataName.BuildDataClass.BuildData build = new BuildDataName.BuildDataClass.BuildData(response);
		}
	}
}
