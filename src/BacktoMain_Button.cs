/*
 * Shows this button while a trigger collider touches it or the mouse hovers over it, and loads the
 * main menu when the left mouse button is released during that time.
 */
using UnityEngine;

public class BacktoMain_Button : MonoBehaviour {
	public bool triggered;
	public string labelText;
	
	public string buildingName;
	
	// Use this for initialization
	void Start () {
		// Starts hidden; the trigger and mouse callbacks below are the only places that show it
		// again.
		GetComponent<Renderer>().enabled= false;
	}
	public void OnTriggerEnter(Collider other)
	{
		triggered = true;
		GetComponent<Renderer>().enabled= true;
	}
	public void OnTriggerExit(Collider other)
	{
		triggered = false;
		GetComponent<Renderer>().enabled= false;
	}
	public void OnMouseEnter()
	{
		triggered = true;
		GetComponent<Renderer>().enabled= true;
	}
	public void OnMouseOver()
	{
		triggered = true;
		GetComponent<Renderer>().enabled= true;
	}
	public void OnMouseExit()
	{
		triggered = false;
		GetComponent<Renderer>().enabled= false;
	}
	void Update () {
		if(triggered==true && Input.GetMouseButtonUp(0)) {
			Application.LoadLevel("MainMenuOc");
		}
	}
}
