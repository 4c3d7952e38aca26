using UnityEngine;

/// <summary>
/// Back button that returns from an answer to the question list.
/// </summary>
public class HelpBackButton : MonoBehaviour {

	//Note that all subsequent Helps will just be copies of this script and HelpGoButton
	public GameObject helpButton;
	public HelpButton helpScript;
	public GameObject backButton;
	public Material buttonMat;
	public Material buttonHLMat;
	public bool mouseOver;

	// Use this for initialization
	void Start () {
		backButton = GameObject.Find ("Help_Back");
		helpButton = GameObject.Find ("Help_Button");
		helpScript = helpButton.GetComponent<HelpButton> ();

	}

	void OnMouseEnter(){
		mouseOver = true;
	}
	void OnMouseExit(){
		mouseOver = false;
	}
	/// <summary>
	/// A "PointCollider" counts as hovering, so pointer and trigger input share mouseOver.
	/// </summary>
	void OnTriggerStay(Collider other) {
		if(other.transform.name == "PointCollider")
		{
			mouseOver = true;
		}
	}
	void OnTriggerExit(Collider other) {
		if(other.transform.name == "PointCollider")
		{
			mouseOver = false;
		}
	}


	// Update is called once per frame
	void Update () {
		if (mouseOver == true) {
			backButton.GetComponent<Renderer> ().material = buttonHLMat;
			if(Input.GetMouseButtonDown(0)){
				// Cleared so one click acts once, until the pointer re-enters.
				mouseOver = false;
				helpScript.Answering = false;
				helpScript.AskMenu = true;
			}
		} else {
			backButton.GetComponent<Renderer> ().material = buttonMat;
		}
	
	}
}
