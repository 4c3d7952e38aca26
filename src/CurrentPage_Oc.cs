/*
 * Watches a Coherent UI view for finished page loads and, five seconds after the main frame loads,
 * hands the page path to the URLtoSettID_Oc component on the kept holding object and starts its
 * PickSettID coroutine. In Start it keeps only myHolding among the objects tagged "Holding" and
 * destroys every other one, so one holding object is left to receive the path.
 */
using UnityEngine;
using System.Collections;

public class CurrentPage_Oc : MonoBehaviour {
	public string pageURL;
	public string URL { get; private set; }
	
	public GameObject holdingStuff;
	public URLtoSettID_Oc getScript;
	
	public GameObject[] allHoldings;
	public GameObject myHolding;
	// Use this for initialization
	void Start () {
		CoherentUIView view = GetComponent<CoherentUIView>();
		// Requires a CoherentUIView on this same object.
		view.Listener.FinishLoad += new Coherent.UI.BrowserViewListener.CoherentUI_OnFinishLoad(Listener_FinishLoad);
		holdingStuff = myHolding;
		
		allHoldings = GameObject.FindGameObjectsWithTag ("Holding");
		
		foreach(GameObject old in allHoldings) {
			
			if(old!= myHolding) {
				// Destroy takes effect at the end of the frame, so the other holding objects still
				// exist for the rest of Start.
				Destroy (old);
			}
		}
		
	}
	/**** Called when a page has finished loading.***/
	private void Listener_FinishLoad(int frameId,
	                                 string validatedPath,
	                                 bool isMainFrame,
	                                 int statusCode,
	                                 Coherent.UI.HTTPHeader[] headers)
	{
		//Only change the page reference if the
		// 'main' frame has been changed.
		if (isMainFrame) {
			// Stored right away, but sent only after the wait; if two pages load within five
			// seconds, both pending sends use the newer path.
			URL = validatedPath;
			Debug.Log ("Changed view to:" + validatedPath);
			StartCoroutine(WaitThenSend());
		}
	}
	
	public IEnumerator WaitThenSend() //the coroutine.
	{
		Debug.Log ("Waiting to Send URL");
		yield return new WaitForSeconds (5);
		SendURL ();
	}
	public void SendURL(){
		pageURL = URL.ToString ();
		
		Debug.LogError (pageURL);
		// holdingStuff is the object kept in Start and must carry a URLtoSettID_Oc component.
		getScript = holdingStuff.GetComponent ("URLtoSettID_Oc") as URLtoSettID_Oc;
		getScript.lastURL = pageURL;
		Debug.LogError ("should have sent URL " + pageURL);
		// The coroutine runs on this component, so it stops if this object is destroyed before it
		// finishes.
		StartCoroutine (getScript.PickSettID(1));
	}
}
