/*
 * Asks the server for the current hour of the in-game day when the scene starts and stores it in
 * theHour. A camera tagged MainCamera must exist, and its t_change component is only checked for
 * null here.
 */
using UnityEngine;
using System.Collections;

public class TimeOfDay : MonoBehaviour
{

public GameObject MainCamera;
public t_change TimeShow;
public int theHour;
	// Use this for initialization
	void Start () {
	MainCamera = GameObject.FindWithTag("MainCamera");
	TimeShow = MainCamera.GetComponent <t_change>();
	StartCoroutine(GetTheTime());
	
	}
	
	public IEnumerator GetTheTime() {
		
		
		string url ="http://game.example/unity/hour";
		WWW www = new WWW(url);
		
		float elapsedTime = 0.0f;

		// Wait for download to complete
		while (!www.isDone)
		{
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 10f)
				break;
 
   			yield return null;
		}
		 
		// Error?
		if (!www.isDone || !string.IsNullOrEmpty(www.error))
		{
    		Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
    		yield break;
		}
		
		string response = www.text;
		  
		
		
		Debug.Log( elapsedTime + " : " + response );
		  object currentTime = MiniJSON2.Json.Deserialize(response) as System.Collections.IDictionary;
	      object Hour 	= (currentTime as System.Collections.IDictionary)["mini_day_hour"];
	

			// A response such as {"mini_day_hour": 14} sets theHour to 14; a failed or timed-out
			// request leaves theHour unchanged.
			int trueTime = System.Convert.ToInt32( Hour );
			theHour = trueTime;
			Debug.Log("The hour of brun is " + theHour);
				
			if (TimeShow == null){
			Debug.Log("No Sky to Change");
		}
			
		}
}
