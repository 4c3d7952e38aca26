/*
 * Tracks whether the player is inside this trigger collider and pushes the opposite state to every
 * RoadsTrigger found in Start: outside, each gets trigger true; inside, each gets false.
 * isTriggered makes Update call TriggerRoads or UnTriggerRoads only when that state changes.
 */
using UnityEngine;
using System.Collections.Generic;

public class InternalColTrigger : MonoBehaviour {

	public GameObject me;
	public List<GameObject> RoadDistricts;
	public GameObject player;
	public bool trigger;
	public bool isTriggered;
	public RoadsTrigger roadScript;

	// Use this for initialization
	void Start () {

        me = gameObject;
        // Snapshot of the active objects tagged "Roads" at Start; TriggerRoads and UnTriggerRoads
        // read a RoadsTrigger from each.
        RoadDistricts = new List<GameObject>(GameObject.FindGameObjectsWithTag("Roads"));
          
		player = GameObject.FindGameObjectWithTag ("Player");

	}

	void OnTriggerEnter (Collider col) {

		if (col.tag == "Player") {

			trigger = true;

		}
	}

	void OnTriggerStay (Collider col) {

		if (col.tag == "Player") {

			trigger = true;

		}
	}

	void OnTriggerExit (Collider col) {

		if (col.tag == "Player") {

			trigger = false;


		}
	}



	public void TriggerRoads () {

		foreach (GameObject district in RoadDistricts) {

			roadScript = district.GetComponent<RoadsTrigger>();
			roadScript.trigger = true;

		} 

		isTriggered = true;

	}

		public void UnTriggerRoads () {
			
			foreach (GameObject district in RoadDistricts) {
				
				roadScript = district.GetComponent<RoadsTrigger>();
				roadScript.trigger = false;
				
			} 

		isTriggered = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (!trigger && !isTriggered) {

			TriggerRoads ();

		}

		if (trigger && isTriggered) {

			UnTriggerRoads ();

		}

		if (player == null || !player.activeSelf){
			
			player = GameObject.FindGameObjectWithTag("Player");
			
		}

	}
}
