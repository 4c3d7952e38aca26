/*
 * A menu item that quits the application on a left-click release while a trigger collider touches
 * it or the mouse hovers over it. Its label uses the same pattern of showing a value and then
 * storing the next one, ending at "Quit?". In Start it destroys the "HoldingtheID" object, so the
 * settlement ID kept from an earlier scene is dropped whenever this scene loads.
 */
using UnityEngine;
using System.Collections;

public class Main_Quit : MonoBehaviour {
	
	public GameObject label;
	public bool triggered;
	public string labelText;
	
	public string buildingName;
	
	public GameObject holding;
	
	// Use this for initialization
	void Start () {
		labelText = label.GetComponent<TextMesh>().text;
		GetComponent<Renderer>().enabled = false;
			
		StartCoroutine ("TurnOffInfo");
		
		// Runs once per load of this scene, before any label handling.
		DeleteHolding();
	}
	
	public void DeleteHolding() {
		// Only the first object found with that name is destroyed; if none exists, nothing
		// happens.
		holding = GameObject.Find ("HoldingtheID");
		
		if (holding != null) {
			Destroy (holding);
		}
	}
	
	public void OnTriggerEnter(Collider other)
	{
		label.SetActive (true);
		// Shows the value stored by the previous handler; it becomes "Quit?" from the second event
		// onward.
		label.GetComponent<TextMesh> ().text = buildingName;
		triggered = true;
		
		GetComponent<Renderer>().enabled = true;
		buildingName = "Quit?";
	}
	public void OnTriggerExit(Collider other)
	{
		triggered = false;
		GetComponent<Renderer>().enabled = false;
	}
	public void OnMouseEnter()
	{
		label.SetActive (true);
		label.GetComponent<TextMesh> ().text = buildingName;
		triggered = true;
		
		GetComponent<Renderer>().enabled = true;
		
		buildingName = "Quit?";
	}
	public void OnMouseOver()
	{
		label.GetComponent<TextMesh> ().text = buildingName;
		label.SetActive (true);
		triggered = true;
		GetComponent<Renderer>().enabled = true;
		buildingName = "Quit?";
	}
	public void OnMouseExit()
	{
		triggered = false;
		GetComponent<Renderer>().enabled = false;
	}
	public IEnumerator TurnOffInfo() //the coroutine.
	{
		yield return new WaitForSeconds (2);
	}
	
	void Update () {
		if(triggered==true && Input.GetMouseButtonUp(0)) {
			// Ends the application only in a built player; the editor does not stop play mode.
			Application.Quit();
		}
	}
}
