using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the district page for the root building's dID on the shared "DistrictView" when the player
/// is within 10 units.
/// </summary>
public class DistrictURLDisplay : MonoBehaviour {
	public string districtURL;
    public int dID;
	public bool onlyOnce;
	public GameObject thisPage;
	public GameObject has_dID;
	public GameObject view;
	public GameObject player;
	public float distance;
	public bool signActive;
	public CoherentUIView CoUiView;

	// Use this for initialization
	void Start () {
		thisPage = this.gameObject;
		// The id is read from BuildingData on the hierarchy root, which must carry that component.
		has_dID = thisPage.transform.parent.root.gameObject;
		Get_dID();
		view = GameObject.Find("DistrictView");
		CoUiView = view.GetComponent<CoherentUIView>();
		player = GameObject.FindWithTag ("Player");
		onlyOnce = true;
		signActive = false;
	}

	public void Get_dID(){
        dID =  has_dID.GetComponent<Building_Data.BuildingData>().dID;
    }
	// Update is called once per frame
	void Update () {
		districtURL = "http://game.example/set_did/" + dID;
		// Looked up every frame; without an object tagged "Player" the distance call throws.
		player = GameObject.FindWithTag ("Player");
		distance = Vector3.Distance (thisPage.transform.position, player.transform.position);
		// Range is strict: exactly 10 counts as out of range and re-arms onlyOnce.
		if(distance < 10){ //If player is < 10 away
			signActive = true; //Sign is ready to set
			view.transform.position = thisPage.transform.position; //Sets coview to sign
			view.transform.rotation = thisPage.transform.rotation;
			if (CoUiView == null) { //Retrieve Coherent from coview
				CoUiView = view.GetComponent<CoherentUIView>();
			}
			// A string concatenation is never null, so the page loads on the first frame in range.
			if (onlyOnce){ //This is the open-up load portion. //!!! This is a somewhat risky bet on whether the variable posts on time.
				if (districtURL != null){
				CoUiView.View.Load(districtURL); //just load the page for initial opening of sign
				onlyOnce = false; //This bit of control code makes sure it doesn't try to read the file more than once, which is very expensive!!!
			}
			}
		}
		else{ 
			 //If player is > 10 away
			signActive = false; //Don't try to set the sign
			onlyOnce = true; //Allow it to read when player is close

		}
		// Both flags true is only possible once the player has left range and the in-range block
		// is skipped, which never sets signActive; the branch above clears onlyOnce first.
		if (onlyOnce == true && signActive == true){ //This is the front-end activator (eventually back-end) activator
			Debug.Log ("AAAAAAAAAA!!!!"+dID);
            districtURL = "http://game.example/set_did/"+dID;
            GetSetURL();
		}
	}

	public void GetSetURL ()
	{
		onlyOnce = false; //Make sure controller turns off, also !!! a bad bet.
		Debug.Log(districtURL);
		districtURL = "http://game.example/set_did/"+dID; //!!!! Do the back-end through a sett id and URL
		StartCoroutine(WaitAndLoad());
		// Loads now and again one second later through WaitAndLoad.
		view.GetComponent<CoherentUIView>().View.Load (districtURL);
	}
	
	public System.Collections.IEnumerator WaitAndLoad(){
		yield return new WaitForSeconds(1);
		districtURL = "http://game.example/set_did/"+dID;
		if (CoUiView == null){
		CoUiView = view.GetComponent<CoherentUIView>();
				
			}
			CoUiView.View.Load(districtURL);
	}
}
