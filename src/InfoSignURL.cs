using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON2;
using System.Linq;
using Building_Data;

/// <summary>
/// Same as DistrictURLDisplay but for the building page on "SignView", using the root
/// BuildingData's dataID.
/// </summary>
public class InfoSignURL : MonoBehaviour {
	public string buildingURL;
    public int bID;
	public bool onlyOnce;
	public GameObject thisPage;
	public GameObject has_bID;
	public GameObject view;
	public GameObject player;
	public float distance;
	public bool signActive;
	public CoherentUIView CoUiView;

	// Use this for initialization
	void Start () {
		thisPage = this.gameObject;
		has_bID = thisPage.transform.parent.root.gameObject;
		Get_bID();
		view = GameObject.Find("SignView");
		CoUiView = view.GetComponent<CoherentUIView>();
		player = GameObject.FindWithTag ("Player");
		onlyOnce = true;
		signActive = false;
	}

	public void Get_bID(){
        bID =  has_bID.GetComponent<Building_Data.BuildingData>().dataID;
    }
	// Update is called once per frame
	void Update () {
		buildingURL = "http://game.example/p/building/"+bID+"/yes";
		player = GameObject.FindWithTag ("Player");
				// Falls back to the "PlayerCamera" tag when no "Player" exists; with neither the
				// distance call throws.
				if (player == null){
			player = GameObject.FindWithTag ("PlayerCamera");}
		distance = Vector3.Distance (thisPage.transform.position, player.transform.position);
		// One shared view is moved to whichever sign is in range; two signs in range both move it
		// every frame, so the last one updated wins.
		if(distance < 10){ //If player is < 10 away
			signActive = true; //Sign is ready to set
			view.transform.position = thisPage.transform.position; //Sets coview to sign
			view.transform.rotation = thisPage.transform.rotation;
			if (CoUiView == null) { //Retrieve Coherent from coview
				CoUiView = view.GetComponent<CoherentUIView>();
			}
			// Loaded once per entry into range; leaving range re-arms onlyOnce for the next
			// approach.
			if (onlyOnce && buildingURL != null){ //This is the open-up load portion. //!!! This is a somewhat risky bet on whether the variable posts on time.
				CoUiView.View.Load(buildingURL); //just load the page for initial opening of sign
			onlyOnce = false; //This bit of control code makes sure it doesn't try to read the file more than once, which is very expensive!!!
		}
		}
		else{ 
			 //If player is > 10 away
			signActive = false; //Don't try to set the sign
			onlyOnce = true; //Allow it to read when player is close

		}
		// signActive is only set in the in-range branch, which also clears onlyOnce, so this needs
		// both set on the same frame.
		if (onlyOnce == true && signActive == true){ //This is the front-end activator (eventually back-end) activator
			Debug.Log ("AAAAAAAAAA!!!!"+bID);
            buildingURL = "http://game.example/p/building/"+bID+"/yes";
            GetSetURL();
		}
	}

	public void GetSetURL ()
	{
		onlyOnce = false; //Make sure controller turns off, also !!! a bad bet.
		Debug.Log(buildingURL);
		buildingURL = "http://game.example/p/building/"+bID+"/yes"; //!!!! Do the back-end through a sett id and URL
		StartCoroutine(WaitAndLoad());
		view.GetComponent<CoherentUIView>().View.Load (buildingURL);
	}
	
	public System.Collections.IEnumerator WaitAndLoad(){
		yield return new WaitForSeconds(1);
		buildingURL = "http://game.example/p/building/"+bID+"/yes";
		if (CoUiView == null){
		CoUiView = view.GetComponent<CoherentUIView>();
				
			}
			CoUiView.View.Load(buildingURL);
	}
}
