/*
 * Same flow as CurrentPage, minus the Holding cleanup. SendURL waits three seconds, hands the
 * stored main-frame path to the GetCharID component on the object named HoldingtheID, and starts
 * its PickCharID(1).
 */
using UnityEngine;
using System.Collections;
using GimmeURL;

public class CurrentPage_Char : MonoBehaviour {

	public string pageURL;
	public string URL {
        get;
        private set;
    }

	void Start () {
		CoherentUIView coview = GetComponent<CoherentUIView>();
        coview.Listener.FinishLoad += Listener_FinishLoad;
	}

     void Listener_FinishLoad(int frameId, string validatedPath,bool isMainFrame,int statusCode,Coherent.UI.HTTPHeader[] headers)
    {

        if (isMainFrame) 
        {

            URL=validatedPath;
            Debug.Log("Changed view to:"+validatedPath);
            StartCoroutine("SendURL");
        }
    }
	public IEnumerator SendURL(){
		yield return new WaitForSeconds (3);
			pageURL = URL.ToString ();
			Debug.LogError(pageURL);
			// The object is looked up on every call instead of being cached in Start, so each load
			// finds it afresh.
			GameObject holdingStuff = GameObject.Find("HoldingtheID");
			GetCharID getScript = holdingStuff.GetComponent ("GetCharID") as GetCharID;
			getScript.lastURL = pageURL;
			Debug.LogError("should have sent URL " + pageURL);
			StartCoroutine(getScript.PickCharID(1));
	}
}
