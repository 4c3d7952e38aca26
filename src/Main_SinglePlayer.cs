/*
 * Turns this object into a hover or walk-in button for the single-player scene. The renderer
 * starts disabled. A collider entering the trigger, or the mouse over it, shows the object,
 * activates the label and sets triggered. Update loads "Single Player" when the primary mouse
 * button is released while triggered is set.
 */
using UnityEngine;
using System.Collections;


	public class Main_SinglePlayer : MonoBehaviour
	{

	public GameObject label;
	public bool triggered;
	public string labelText;
	public string buildingName;

	// Use this for initialization
	void Start () {
		labelText = label.GetComponent<TextMesh>().text;
		GetComponent<Renderer>().enabled = false;

		StartCoroutine ("TurnOffInfo");
	}
	
	public void OnTriggerEnter(Collider other){
		// The label takes buildingName before the prompt overwrites it, so the first entry shows
		// the inspector value and later ones show "Model Settlement?".
		label.GetComponent<TextMesh>().text = buildingName;

		label.SetActive(true);
		triggered = true;
		GetComponent<Renderer>().enabled = true;
		buildingName = "Model Settlement?";
	}

	/// <summary>
	/// Leaving hides this object's renderer but keeps the label active.
	/// </summary>
	public void OnTriggerExit(Collider other){
		triggered = false;
		GetComponent<Renderer>().enabled = false;
	}

	public void OnMouseEnter(){
		label.GetComponent<TextMesh>().text = buildingName;
		
		label.SetActive(true);
		triggered = true;
		GetComponent<Renderer>().enabled = true;
		buildingName = "Model Settlement?";
	}
	public void OnMouseOver(){
		label.GetComponent<TextMesh>().text = buildingName;
		
		label.SetActive(true);
		triggered = true;
		GetComponent<Renderer>().enabled = true;
		buildingName = "Model Settlement?";
	}
	
	public void OnMouseExit(){
		triggered = false;
		GetComponent<Renderer>().enabled = false;
	}

	public IEnumerator TurnOffInfo(){
				yield return new WaitForSeconds (2);

	}

	void Update(){

		if (triggered)
		{
			if (Input.GetMouseButtonUp (0))
			{
				Application.LoadLevel ("Single Player");
			}
		}
	}


}
