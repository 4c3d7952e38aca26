/*
 * Passes the top page URL of this object's Coherent UI view to a URLtoSettID component. Start
 * subscribes to FinishLoad and destroys every Holding-tagged object except myHolding. Each
 * main-frame load stores the path; three seconds later SendURL copies it into that component and
 * starts its PickSettID(1).
 */
using UnityEngine;
using System.Collections;
using GimmeURL;

public class CurrentPage : MonoBehaviour {

	public string pageURL;
	public string URL {
        get;
        private set;
    }
	public GameObject holdingStuff;
	public GameObject[] allHoldings;
	public GameObject myHolding;

	void Start () {
		CoherentUIView coview = GetComponent<CoherentUIView>();
        coview.Listener.FinishLoad += Listener_FinishLoad;
       	holdingStuff = myHolding;
       	allHoldings = GameObject.FindGameObjectsWithTag("Holding");
			foreach(GameObject xHolding in allHoldings){
       				if (xHolding != myHolding){
       					Destroy(xHolding);
       				}
       			}
	}

     void Listener_FinishLoad(int frameId, string validatedPath,bool isMainFrame,int statusCode,Coherent.UI.HTTPHeader[] headers)
    {

        // Sub-frame loads are ignored, so only the main page path reaches URLtoSettID.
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
			URLtoSettID getScript = holdingStuff.GetComponent ("URLtoSettID") as URLtoSettID;
			getScript.lastURL = pageURL;
			StartCoroutine(getScript.PickSettID(1));
	}
}
