/*
 * Same flow for the single-player scene. Start subscribes to FinishLoad and destroys every
 * Holding-tagged object except myHolding. Each main-frame load stores its path; three seconds
 * later SendURL passes it to myHolding's URLtoSingDistID component and starts its PickSettID(1).
 */
using UnityEngine;
using System.Collections;
using GimmeURLSing;

public class CurrentPage_Sing : MonoBehaviour {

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
       	// The cleanup runs once, at Start, so a Holding created later stays. myHolding must be set
       	// in the Inspector, because holdingStuff is copied from it.
       	allHoldings = GameObject.FindGameObjectsWithTag("Holding");
			foreach(GameObject xHolding in allHoldings){
       				if (xHolding != myHolding){
       					Destroy(xHolding);
       				}
       			}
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
			URLtoSingDistID getScript = holdingStuff.GetComponent ("URLtoSingDistID") as URLtoSingDistID;
			getScript.lastURL = pageURL;
			Debug.LogError("should have sent URL " + pageURL);
			StartCoroutine(getScript.PickSettID(1));
	}
}
