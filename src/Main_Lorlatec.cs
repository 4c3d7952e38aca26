using UnityEngine;
using System.Collections;

/// <summary>
/// A menu item that opens LorlatecViewer. The label shows buildingName, which is written only after it
/// is displayed, so the first hover shows the value set in the Inspector.
/// </summary>
public class Main_Lorlatec : MonoBehaviour {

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
		// The text is set before buildingName is assigned, so the new name appears only from the
		// next event on.
		label.GetComponent<TextMesh> ().text = buildingName;
		label.SetActive (true);
		triggered = true;
		
		GetComponent<Renderer>().enabled = true;
		
		buildingName = "Check Us Out!";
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
		
		buildingName = "Check Us Out!";
	}
	public void OnMouseOver()
	{
		label.GetComponent<TextMesh> ().text = buildingName;
		label.SetActive (true);
		Debug.Log ("Go Lorlatec Timer");
		triggered = true;
		GetComponent<Renderer>().enabled = true;
		buildingName = "Check Us Out!";
	}
	public void OnMouseExit()
	{
		triggered = false;
		GetComponent<Renderer>().enabled = false;
	}
	/// <summary>
	/// It only waits two seconds; starting it in Start has no visible effect.
	/// </summary>
	public IEnumerator TurnOffInfo() //the coroutine.
	{
		yield return new WaitForSeconds (2);
	}
	
	void Update () {
		if(triggered==true && Input.GetMouseButtonUp(0)) {
			Application.LoadLevel("LorlatecViewer");
		}
	}
}
