/*
 * Decides from this collider and the player's distance whether the Rail Network should be on, and
 * forwards changes to the RailNetTrigger on the "Rail Network" object. Update pushes trigger first
 * and recomputes it from distance after, so a distance change reaches the network on the next
 * frame.
 */
using UnityEngine;

public class RailNetColTrigger : MonoBehaviour {
	
	
	public GameObject me;
	public GameObject RailNetwork;
	public GameObject player;
	public string colName;
	public bool trigger;
	public bool isTriggered;
	public RailNetTrigger railNetScript;
	public float distance;
	public float triggerDistance;
	/// <summary>
	/// True while the player is inside the collider; it stops the distance check from clearing
	/// trigger then.
	/// </summary>
	private bool colInside;
	
	// Use this for initialization
	void Start () {
		
		me = gameObject;
        RailNetwork = GameObject.Find("Rail Network");
        player = GameObject.FindGameObjectWithTag ("Player");
		
	}
	
	void OnTriggerEnter (Collider col) {
		
		if (col.tag == "Player") {
			
			trigger = true;
			colInside = true;
			
		}
	}
	
	void OnTriggerStay (Collider col) {
		
		if (col.tag == "Player") {
			
			trigger = true;
			colInside = true;
			
		}
	}
	
	void OnTriggerExit (Collider col) {
		
		if (col.tag == "Player") {
			
			trigger = false;
			colInside = false;
			
			
		}
	}
	
	
	
	public void TriggerStations () {

		railNetScript = RailNetwork.GetComponent<RailNetTrigger>();
		railNetScript.trigger = true;
		
		isTriggered = true;
		
	}
	
	public void UnTriggerStations () {

		railNetScript = RailNetwork.GetComponent<RailNetTrigger>();
		railNetScript.trigger = false;
		
		isTriggered = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (trigger && !isTriggered) {
			
			TriggerStations ();
			
		}
		
		if (!trigger && isTriggered) {
			
			UnTriggerStations ();
			
		}
		
		if (player == null || !player.activeSelf){
			
			player = GameObject.FindGameObjectWithTag("Player");
			if (player == null) return;
			
		}

            distance = Vector3.Distance(me.transform.position, player.transform.position);
		
		// Example with triggerDistance 100: at 90 trigger is set, at 130 it holds, beyond 150 it
		// clears unless the player is inside the collider. At 0 only the collider can set it.
		if (distance < triggerDistance) {
			
			if (!trigger) {
				trigger = true;
			}
			
		} else if (distance > triggerDistance + 50f) {
			
			if (trigger && !colInside) {
 				trigger = false;
			}
		}

		
	}
}
