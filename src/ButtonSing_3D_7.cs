/*
 * Makes a 3D object act as menu button 7. A "PointCollider" entering its trigger shows the
 * object's highlight; a left mouse release or player 0's "Left Click" action while it stays sets
 * B7_triggered on masterScript.
 */
using UnityEngine;
using SettSing_3DMenu;

public class ButtonSing_3D_7 : MonoBehaviour {

	public GameObject masterMenu;
	public GameObject highlight;
	public GameObject buttonText;
	public bool triggered;
	public bool GamepadeSelect;


	private string highlightName;
	private string textName;

	public string buildingName;

	public SettSing_MasterMenu masterScript;
		

	void Start(){
	
		
		masterMenu = GameObject.Find ("MasterMenu");


		// The name plus "HL" selects the highlight, e.g. "Play" gives "PlayHL"; without that
		// object the next Renderer access fails.
		highlightName = this.transform.name + "HL";
		highlight = GameObject.Find (highlightName);
		

		textName = this.transform.name + "Text";
		buttonText = GameObject.Find (textName);
		

		highlight.GetComponent<Renderer>().enabled = false;

		triggered = false;

	}


	void OnTriggerEnter(Collider other){
		if (other.transform.name == "PointCollider") {
			highlight.GetComponent<Renderer>().enabled = true;
			
			triggered = true;


		}
	}
	/// <summary>
	/// No check on other's name here, so any exiting collider deselects.
	/// </summary>
	void OnTriggerExit(Collider other){
		highlight.GetComponent<Renderer>().enabled = false;

		triggered = false;
	}
	void OnDisable(){
		triggered = false;
	}



	void Update(){
		GamepadeSelect = Rewired.ReInput.players.GetPlayer (0).GetButtonDown ("Left Click");


		if (triggered) {
			if (Input.GetMouseButtonUp(0) || GamepadeSelect) {


				// masterScript must be assigned before use, as Start skips it; nothing here sets
				// the flag back to false.
				masterScript.B7_triggered = true;
					
			}
		}
	}

}
