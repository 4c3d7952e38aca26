/*
 * Works as a hover or walk-in button for the web-game scene. Its renderer starts disabled. Trigger
 * entry or mouse hover shows it, activates the label and sets triggered, and exits clear the flag
 * and hide it again. Update loads "WebGameViewer" on a primary-button release while triggered
 * holds.
 */
using UnityEngine;


public class Main_WebGame : MonoBehaviour
{
	
	public GameObject label;
	public bool triggered;
	public string labelText;
	public string buildingName;
	
	// Use this for initialization
	void Start () {
		labelText = label.GetComponent<TextMesh>().text;
		GetComponent<Renderer>().enabled = false;
	}
	
	public void OnTriggerEnter(Collider other){
		label.SetActive(true);
		// The text is set before buildingName is replaced, so the first time shows the inspector
		// value.
		label.GetComponent<TextMesh>().text = buildingName;
		triggered = true;
		GetComponent<Renderer>().enabled = true;
		buildingName = "Play WebGame?";
	}
	
	public void OnTriggerExit(Collider other){
		triggered = false;
		GetComponent<Renderer>().enabled = false;
	}
	
	public void OnMouseEnter(){
		label.SetActive(true);
		label.GetComponent<TextMesh>().text = buildingName;
		triggered = true;
		GetComponent<Renderer>().enabled = true;
		buildingName = "Play WebGame?";
	}
	public void OnMouseOver(){
		label.GetComponent<TextMesh>().text = buildingName;
		label.SetActive(true);
		triggered = true;
		GetComponent<Renderer>().enabled = true;
		buildingName = "Play WebGame?";
	}
	
	public void OnMouseExit(){
		triggered = false;
		GetComponent<Renderer>().enabled = false;
	}

	void Update(){
		
		if (triggered)
		{
			if (Input.GetMouseButtonUp (0))
			{
				Application.LoadLevel ("WebGameViewer");
			}
		}
	}
	
} 
