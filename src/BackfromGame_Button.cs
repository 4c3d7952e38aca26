/*
 * Shows this button and loads the main menu on a left-click release while it is touched by a
 * trigger collider or hovered by the mouse.
 */
using UnityEngine;

public class BackfromGame_Button : MonoBehaviour {
	public bool triggered;
	
	// Use this for initialization
	void Start () {
		GetComponent<Renderer>().enabled= false;
	}
	public void OnTriggerEnter(Collider other)
	{
		triggered = true;
		GetComponent<Renderer>().enabled= true;
	}
	/// <summary>
	/// Leaving the trigger clears the flag but does not hide the renderer; only OnMouseExit hides
	/// it.
	/// </summary>
	public void OnTriggerExit(Collider other)
	{
		triggered = false;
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
