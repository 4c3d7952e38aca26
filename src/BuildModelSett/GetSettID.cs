/*
 * Fetches session data from the game server when this object is clicked. OnMouseDown starts
 * GetSettData, which polls the request once per frame and gives up after ten seconds or on an
 * error. On success it logs the response, clears settIDs, parses the JSON and sets settID to 1.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON2;

using BuildModelSett;

namespace BuildModelSett
{
    public class GetSettID : MonoBehaviour
    {
    	//in case it destroys the player object
		public GameObject error;
		public int settID;
		public ArrayList settIDs = new ArrayList();
		private ArrayList sett = new ArrayList();

        void OnMouseDown()
        {
        	StartCoroutine("GetSettData");
        }
  
        public IEnumerator GetSettData() {
    var w = new WWW("http://game.example/unity/session_sett_id");
    
    float elapsedTime = 0.0f;
 
    while (!w.isDone)
    {
        // Time.deltaTime added each frame gives the time waited so far; at 60 fps about 600 frames
        // pass before the cutoff.
        elapsedTime += Time.deltaTime;
 
        if (elapsedTime >= 10.0f)
            break;
 
        yield return null;
    }
 
    // A timeout leaves isDone false and lands here like a transport error; either way the
    // coroutine stops, so settIDs and settID keep their old values.
    if (!w.isDone || !string.IsNullOrEmpty(w.error))
    {
        Debug.LogError(string.Format("Fail Whale!\n{0}", w.error));
        yield break;
    }
 
    string response = w.text;
	Debug.Log (elapsedTime + " : " + response);

	this.settIDs.Clear ();
	var search = (IDictionary)Json.Deserialize(response);
	Debug.Log (search);
	settID = 1; //Moved to Array-ing the player object inside CurrentPage
        }
		public IEnumerator Wait(float seconds){
    yield return new WaitForSeconds(seconds);
}	
    }
    
}
