/*
 * A menu item that shows a label while a trigger collider touches it or the mouse hovers over it,
 * and loads Oc_ModelLogin on a left-click release. Each handler shows the stored buildingName and
 * then sets it to "Model Settlement?". Because of that order, the first enter shows the Inspector
 * value and every later frame shows "Model Settlement?".
 */
using UnityEngine;
using System.Collections;

public class Main_ModelSett : MonoBehaviour {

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
	public void OnTriggerEnter(Collider other)
	{
		// The label is written before buildingName changes, so this call shows the value left by
		// the previous handler.
		label.GetComponent<TextMesh> ().text = buildingName;
		label.SetActive (true);
		triggered = true;
		
		GetComponent<Renderer>().enabled = true;
		
		buildingName = "Model Settlement?";
	}
	public void OnTriggerExit(Collider other)
	{
		triggered = false;
		GetComponent<Renderer>().enabled = false;
	}
	public void OnMouseEnter()
	{
		label.GetComponent<TextMesh> ().text = buildingName;
		label.SetActive (true);
		triggered = true;
		GetComponent<Renderer>().enabled = true;
		
		buildingName = "Model Settlement?";
	}
	public void OnMouseOver()
	{
		label.GetComponent<TextMesh> ().text = buildingName;
		label.SetActive (true);
		triggered = true;
		GetComponent<Renderer>().enabled = true;
		buildingName = "Model Settlement?";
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
		// triggered is cleared on both trigger exit and mouse exit, so a release only counts while
		// the object is touched or hovered.
		if(triggered==true && Input.GetMouseButtonUp(0)) {
			Application.LoadLevel("Oc_ModelLogin");
		}
	}
}
