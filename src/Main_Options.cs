/*
 * A menu item that shows a label while a trigger collider touches it or the mouse hovers over it,
 * and loads OptionsSceneOc on a left-click release. The handlers show buildingName and then
 * overwrite it, so the label text trails the events by one frame.
 */
using UnityEngine;

public class Main_Options : MonoBehaviour {
	
	public GameObject label;
	public bool triggered;
	public string labelText;
	
	public string buildingName;
	
	// Use this for initialization
	void Start () {
		labelText = label.GetComponent<TextMesh>().text;
		GetComponent<Renderer>().enabled = false;
		
	}
	public void OnTriggerEnter(Collider other)
	{
		label.SetActive (true);
		label.GetComponent<TextMesh> ().text = buildingName;
		triggered = true;
		
		GetComponent<Renderer>().enabled = true;
		// Stored now and shown only by the next handler that runs.
		buildingName = "Options?";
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
		
		buildingName = "Options?";
	}
	/// <summary>
	/// Over three frames of hover, the label shows the Inspector value, then "Options?", then "Go
	/// To Options?". After that it keeps "Go To Options?", because this handler runs every frame
	/// and stores that text again.
	/// </summary>
	public void OnMouseOver()
	{
		label.GetComponent<TextMesh> ().text = buildingName;
		label.SetActive (true);
		triggered = true;
		GetComponent<Renderer>().enabled = true;
		buildingName = "Go To Options?";
	}
	public void OnMouseExit()
	{
		triggered = false;
		GetComponent<Renderer>().enabled = false;
	}
	void Update () {
		if(triggered==true && Input.GetMouseButtonUp(0)) {
			Application.LoadLevel("OptionsSceneOc");
			
			
		}
	}
}
