/*
 * A menu item that shows a label while a trigger collider touches it or the mouse hovers over it,
 * and loads ModelIndivLogin on a left-click release. Each handler writes the current buildingName
 * to the label before replacing that value, so what the label shows depends on which event came
 * before. For example, the first mouse enter shows the Inspector value and stores "Separating
 * Districts (5 Sec)", and the next OnMouseOver frame then shows that text.
 */
using UnityEngine;
using System.Collections;

public class Main_ModelIndiv : MonoBehaviour {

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
		label.GetComponent<TextMesh> ().text = buildingName;
		label.SetActive (true);
		triggered = true;
		
		GetComponent<Renderer>().enabled = true;
		
		// A later mouse hover shows this text if the trigger came first, because each handler
		// shows the stored value before overwriting it.
		buildingName = "Modeling Settlement (5 Sec)";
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
		
		buildingName = "Separating Districts (5 Sec)";
	}
	public void OnMouseOver()
	{
		label.GetComponent<TextMesh> ().text = buildingName;
		label.SetActive (true);
		// This handler does not change buildingName, so while the mouse hovers the label keeps the
		// last text that an enter handler stored.
		triggered = true;
		GetComponent<Renderer>().enabled = true;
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
			Application.LoadLevel("ModelIndivLogin");
		}
	}
}
