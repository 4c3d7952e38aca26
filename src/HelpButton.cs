/*
 * Drives a help panel from one toggle button. Start finds every question, go-button and answer
 * object by name. Update then shows or hides them each frame from two flags. Clicking this button
 * while the mouse or PointCollider is over it flips AskMenu and clears Answering; HelpGoButton and
 * HelpBackButton set the same flags from outside. AskMenu shows the question list, Answering shows
 * the back button, and the background stays up while either flag is true.
 */
using UnityEngine;

public class HelpButton : MonoBehaviour {

	//Note that all subsequent Helps will just be copies of this script
	public GameObject helpButton;
	public GameObject helpBackground;
	public GameObject howLoginAsk;
	public GameObject noAccountAsk;
	public GameObject noCharAsk;
	public GameObject blankFrozenAsk;
	public GameObject slowViewAsk;
	public GameObject howLoginGo;
	public GameObject noAccountGo;
	public GameObject noCharGo;
	public GameObject blankFrozenGo;
	public GameObject slowViewGo;
	public HelpGoButton howLoginGoButton;
	public HelpGoButton noAccountGoButton;
	public HelpGoButton noCharGoButton;
	public HelpGoButton blankFrozenGoButton;
	public HelpGoButton slowViewGoButton;
	public GameObject howLoginAnswer;
	public GameObject noAccountAnswer;
	public GameObject noCharAnswer;
	public GameObject blankFrozenAnswer;
	public GameObject slowViewAnswer;
	public GameObject backButton;
	public Material buttonMat;
	public Material buttonHLMat;
	public bool mouseOver;
	/// <summary>
	/// True while the question list is shown; HelpGoButton sets it false and HelpBackButton sets it
	/// true.
	/// </summary>
	public bool AskMenu;
	/// <summary>
	/// True while an answer is shown; HelpGoButton sets it when its answer opens, and
	/// HelpBackButton clears it.
	/// </summary>
	public bool Answering;
	public GameObject doubleClick;
	
	// Use this for initialization
	void Start () {
		// GameObject.Find returns only active objects. So every object named here must be active
		// when Start runs, or its field stays null and Update fails on SetActive.
		helpButton = GameObject.Find ("Help_Button");
		helpBackground = GameObject.Find ("Help_Background");
		howLoginAsk = GameObject.Find ("Help_HowLoginAsk");
		noAccountAsk = GameObject.Find ("Help_NoAccountAsk");
		noCharAsk = GameObject.Find ("Help_NoCharAsk");
		blankFrozenAsk = GameObject.Find ("Help_BlankFrozenAsk");
		slowViewAsk = GameObject.Find ("Help_SlowViewAsk");
		howLoginGo = GameObject.Find ("Help_HowLoginGo");
		noAccountGo = GameObject.Find ("Help_NoAccountGo");
		noCharGo = GameObject.Find ("Help_NoCharGo");
		blankFrozenGo = GameObject.Find ("Help_BlankFrozenGo");
		slowViewGo = GameObject.Find ("Help_SlowViewGo");
		howLoginGoButton = howLoginGo.GetComponent<HelpGoButton> ();
		noAccountGoButton = noAccountGo.GetComponent<HelpGoButton> ();
		noCharGoButton = noCharGo.GetComponent<HelpGoButton> ();
		blankFrozenGoButton = blankFrozenGo.GetComponent<HelpGoButton> ();
		slowViewGoButton = slowViewGo.GetComponent<HelpGoButton> ();
		howLoginAnswer = GameObject.Find ("Help_HowLoginAnswer");
		noAccountAnswer = GameObject.Find ("Help_NoAccountAnswer");
		noCharAnswer = GameObject.Find ("Help_NoCharAnswer");
		blankFrozenAnswer = GameObject.Find ("Help_BlankFrozenAnswer");
		slowViewAnswer = GameObject.Find ("Help_SlowViewAnswer");
		backButton = GameObject.Find ("Help_Back");
		doubleClick = GameObject.Find ("Double Click");
	}
	void OnMouseEnter(){
		mouseOver = true;
		// The double-click hint shows only on mouse hover; the PointCollider trigger path sets
		// mouseOver but leaves the hint alone.
		doubleClick.SetActive (true);	
	}
	void OnMouseExit(){
		mouseOver = false;
		doubleClick.SetActive (false);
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
			helpButton.GetComponent<Renderer> ().material = buttonHLMat;
			if(Input.GetMouseButtonDown(0)){
				// Clearing mouseOver drops the highlight until OnMouseEnter or OnTriggerStay sets
				// it again.
				mouseOver = false;
				// If the menu is open, the click closes it. If the menu is closed, or an answer is
				// showing, the click opens it. Both branches clear Answering, so clicking while an
				// answer is up returns to the question list.
				if (AskMenu == true){
					AskMenu = false;
					Answering = false;
				}else{
					AskMenu = true;
					Answering = false;
				}
			}
		} else {
			helpButton.GetComponent<Renderer> ().material = buttonMat;
		}

		if (AskMenu == true) {
			helpBackground.SetActive (true); //Adding this line means no new background film each time!
			howLoginAsk.SetActive (true);
			noAccountAsk.SetActive (true);
			noCharAsk.SetActive (true);
			blankFrozenAsk.SetActive (true);
			slowViewAsk.SetActive (true);
			howLoginGo.SetActive (true);
			noAccountGo.SetActive (true);
			noCharGo.SetActive (true);
			blankFrozenGo.SetActive (true);
			slowViewGo.SetActive (true);
			// Answers are hidden whenever the list is up, so a return through HelpBackButton shows
			// only the questions.
			howLoginAnswer.SetActive (false);
			noAccountAnswer.SetActive (false);
			noCharAnswer.SetActive (false);
			blankFrozenAnswer.SetActive (false);
			slowViewAnswer.SetActive (false);
			backButton.SetActive (false);
		} else {
			howLoginAsk.SetActive (false);
			noAccountAsk.SetActive (false);
			noCharAsk.SetActive (false);
			blankFrozenAsk.SetActive (false);
			slowViewAsk.SetActive (false);
			howLoginGo.SetActive (false);
			noAccountGo.SetActive (false);
			noCharGo.SetActive (false);
			blankFrozenGo.SetActive (false);
			slowViewGo.SetActive (false);
		}
		// Answer objects are not activated here; each HelpGoButton turns on its own myAnswer. This
		// branch only adds the background and the back button.
		if (Answering == true){
			helpBackground.SetActive (true); 
			backButton.SetActive (true);
			// Hover is cleared on every go button each frame an answer is up, not only on the one
			// whose answer is open.
			howLoginGoButton.mouseOver = false;
			noAccountGoButton.mouseOver = false;
			noCharGoButton.mouseOver = false;
			blankFrozenGoButton.mouseOver = false;
			slowViewGoButton.mouseOver = false;
		}else{
			howLoginAnswer.SetActive (false);
			noAccountAnswer.SetActive (false);
			noCharAnswer.SetActive (false);
			blankFrozenAnswer.SetActive (false);
			slowViewAnswer.SetActive (false);
			backButton.SetActive (false);
		}
		// With both flags false, the earlier branches have already hidden the list, the answers
		// and the back button, so only the background remains to turn off.
		if (AskMenu == false && Answering == false){
			helpBackground.SetActive (false);
		}

	}
}
