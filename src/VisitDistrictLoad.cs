/*
 * Loads a district page into a web view. Start reads dID from the DistrictID on
 * "Holding_dID(Clone)" and destroys "HoldingtheID". The first Update builds the district URL from
 * dID. A coroutine then loads that URL into the CoherentUIView on "back_face" two seconds later,
 * and destroys the dID holder one second after that.
 */
using UnityEngine;
using System.Collections;

public class VisitDistrictLoad : MonoBehaviour {
	public string districtURL;
	public int dID;
	public bool onlyOnce;
	public GameObject thisPage;
	public GameObject has_dID;
	public GameObject view;
    public GameObject HoldingID;

	// Use this for initialization
	void Start () {
		thisPage = this.gameObject;
		has_dID = GameObject.Find ("Holding_dID(Clone)");
		Get_dID ();
		view = GameObject.Find ("back_face");

		districtURL = "http://settlements.example/set_did/";
		onlyOnce = true;
        HoldingID = GameObject.Find("HoldingtheID");
        Destroy(HoldingID);
	}

	public void Get_dID () {
		dID = has_dID.GetComponent<DistrictID> ().dID;
	}
	
	// Update is called once per frame
	void Update () {
	


		// onlyOnce limits the URL build and page load to the first frame.
		if (onlyOnce) {
			
			GetSetURL (dID);
			onlyOnce = false;
		}
	}

	public void GetSetURL(int distID ){
		districtURL = "http://settlements.example/set_did/"+distID;
		StartCoroutine ("WaitAndDestroy");
	}

	public IEnumerator WaitAndDestroy () {
		yield return new WaitForSeconds(2);
		view.GetComponent<CoherentUIView> ().View.Load (districtURL);
		yield return new WaitForSeconds(1);
		Destroy (has_dID);
	}
}
