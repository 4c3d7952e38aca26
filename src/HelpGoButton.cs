using UnityEngine;

/// <summary>
/// Question button that shows its own answer and switches the menu to answering.
/// </summary>
public class HelpGoButton : MonoBehaviour {

	//Note that all subsequent Helps will just be copies of this script and HelpBackButton
	public GameObject me;
	public GameObject myAsk;
	public GameObject myAnswer;
	public GameObject helpButton;
	public HelpButton helpScript;
	public Material buttonMat;
	public Material buttonHLMat;
	public bool mouseOver;

	// Use this for initialization
	void Start () {
		me = this.gameObject;
		helpButton = GameObject.Find ("Help_Button");
		helpScript = helpButton.GetComponent<HelpButton> ();
	}

	void OnMouseEnter(){
		mouseOver = true;
	}
	void OnMouseExit(){
		mouseOver = false;
	}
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
			me.GetComponent<Renderer> ().material = buttonHLMat;
			if(Input.GetMouseButtonDown(0)){
				mouseOver = false;
				// myAnswer and myAsk must be set in the inspector; Start does not find them.
				myAnswer.SetActive(true);	
				helpScript.Answering = true; //!This bool confirms that an Answer is being shown
				helpScript.AskMenu = false;
			}
		} else {
			me.GetComponent<Renderer> ().material = buttonMat;
		}

		// While its answer is shown the button keeps hover off so clicks on the answer do nothing.
		if (myAnswer.activeSelf == true) {
			mouseOver = false;
		}
	}
}
