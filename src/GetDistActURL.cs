/*
 * Waits until the GetDistActID component on this same GameObject reports a nonzero aID, then
 * builds an action URL from it and loads that page once into the CoherentUIView on this object.
 * WaitAndLoad is a coroutine that does the same load after a one-second delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GetDistActURL : MonoBehaviour {
	public string districtURL;
	public int aID;
	public bool onlyOnce;

	public GameObject thisPage;
	public GameObject has_aID;
	public GameObject view;

	public CoherentUIView CoUiView;
	public GetDistActID getAID;

	// Use this for initialization
	void Start () {
		thisPage = this.gameObject;

		has_aID = thisPage;
		view = thisPage;

		getAID = view.GetComponent<GetDistActID> ();

		CoUiView = view.GetComponent<CoherentUIView>();

		onlyOnce = true;
	}
	
	public void Get_aID(){
		aID = getAID.aID;
	}

	// Update is called once per frame
	void Update () {
		// Zero means no id yet, so the value is polled every frame. Once it is nonzero, onlyOnce
		// makes sure the page loads a single time instead of reloading every frame.
		if(aID == 0){
			aID = getAID.aID;
		} else if(aID != 0 && onlyOnce ==true) {
			Debug.Log("Triggering GetSetURL");
			districtURL = "http://game.example/p/unity/action/" + aID;
			GetSetURL ();
		}

		if(CoUiView == null){
			CoUiView = view.GetComponent<CoherentUIView>();
		}
	}

	public void GetSetURL (){
		onlyOnce = false;
		Debug.Log (districtURL);
		districtURL = "http://game.example/p/unity/action/" + aID;
		CoUiView.View.Load (districtURL);
	}

	public IEnumerator WaitAndLoad() {
		yield return new WaitForSeconds(1);
		districtURL = "http://game.example/p/unity/action/" + aID;
		Debug.Log (districtURL);
		if(CoUiView == null){
			CoUiView = view.GetComponent<CoherentUIView>();
		}
		CoUiView.View.Load (districtURL);
    }
}
