/*
 * Drives one rank button in the rank chooser of the district actions sheet. Start loads its
 * textures, stores its object name and finds the DistrictActionsMenu under the root object, the
 * same way MenuButton does. A click, or a left-button release while a PointCollider stays in the
 * trigger, returns the sheet to its action list. If the renderer is enabled, it also clears
 * ChooseRank and sets the single rank flag that matches the button's name.
 */
using UnityEngine;

public class RankButton : MonoBehaviour {
	public GameObject me;
	public string myName;

	public GameObject myChar;

	public Texture normal;
	public Texture hover;
	public Texture click;
	
	public bool chooseRank;
	public bool rank1;
	public bool rank2;
	public bool rank3;
	public bool rank4;
	public bool rank5;
	public bool rank6;
	public bool rank7;
	public bool rank8;
	public bool rank9;
	public bool rank10;
	public bool rank11;
	public bool rank12;
	public bool rank13;

	public bool Oculus;
	public GameObject DA;
	public DistrictActionsMenu hasRanks;

	public bool triggered;
	bool hovered;

	// Use this for initialization
	void Start () {
		me = this.gameObject;
		normal = Resources.Load("DistrictActions/Buttons/DA_RankButton") as Texture;
		hover = Resources.Load("DistrictActions/Buttons/DA_RankButtonHL") as Texture;
		click = Resources.Load("DistrictActions/Buttons/DA_RankButtonClick") as Texture;
		me.GetComponent<Renderer> ().material.mainTexture = normal;

		// The object name picks the rank. Only names Rank1Button through Rank13Button set a flag;
		// any other name still switches the menus but sets no flag.
		myName = me.transform.name;

		myChar = me.transform.parent.root.gameObject;
		if (myChar.transform.name == "Oculus Player Sing") 
		{
			Oculus = true;
			DA = myChar.transform.Find ("OVRPlayerController1/OVRCameraRig/RightEyeAnchor/Character Sheet/DistrictActionsSheet").gameObject;
			hasRanks = DA.GetComponent<DistrictActionsMenu> ();
		} 
		else 
		{
			DA = myChar.transform.Find ("Character Sheet/DistrictActionsSheet").gameObject;
			hasRanks = DA.GetComponent<DistrictActionsMenu> ();
		}
	}
	
	void OnMouseOver(){
		hovered = true;
		me.GetComponent<Renderer>().material.mainTexture = hover;
	}
	
	void OnMouseExit(){
		hovered = false;
		me.GetComponent<Renderer>().material.mainTexture = normal;
	}
	
	void OnMouseDown (){
		me.GetComponent<Renderer>().material.mainTexture = click;
		// The menus are switched before the renderer check, so a click on a hidden button still
		// closes the chooser.
		hasRanks.ActionsMenu.SetActive (true);
		hasRanks.RankMenu.SetActive (false);
		// Example: an object named Rank4Button clears ChooseRank and sets Rank4. The other flags
		// keep their values, and MenuButton leaves them false.
		if (GetComponent<Renderer>().enabled == true) {
			if (myName == "Rank1Button"){
				hasRanks.ChooseRank = false;
				hasRanks.Rank1 = true;
			} else if (myName == "Rank2Button"){
				hasRanks.ChooseRank = false;
				hasRanks.Rank2 = true;
			} else if (myName == "Rank3Button"){
				hasRanks.ChooseRank = false;
				hasRanks.Rank3 = true;
			}else if (myName == "Rank4Button"){
				hasRanks.ChooseRank = false;
				hasRanks.Rank4 = true;
			}else if (myName == "Rank5Button"){
				hasRanks.ChooseRank = false;
				hasRanks.Rank5 = true;
			}else if (myName == "Rank6Button"){
				hasRanks.ChooseRank = false;
				hasRanks.Rank6 = true;
			}else if (myName == "Rank7Button"){
				hasRanks.ChooseRank = false;
				hasRanks.Rank7 = true;
			}else if (myName == "Rank8Button"){
				hasRanks.ChooseRank = false;
				hasRanks.Rank8 = true;
			}else if (myName == "Rank9Button"){
				hasRanks.ChooseRank = false;
				hasRanks.Rank9 = true;
			}else if (myName == "Rank10Button"){
				hasRanks.ChooseRank = false;
				hasRanks.Rank10 = true;
			}else if (myName == "Rank11Button"){
				hasRanks.ChooseRank = false;
				hasRanks.Rank11= true;
			}else if (myName == "Rank12Button"){
				hasRanks.ChooseRank = false;
				hasRanks.Rank12 = true;
			}else if (myName == "Rank13Button"){
				hasRanks.ChooseRank = false;
				hasRanks.Rank13 = true;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Texture resets only while the chooser is open and the mouse is not over the button, so
		// the hover look shows and the clicked look stays after a rank is picked.
		if (hasRanks.ChooseRank == true && !hovered) {
			me.GetComponent<Renderer>().material.mainTexture = normal;
		}
		// This is the pointer version of a mouse click: while a PointCollider stays inside, each
		// left-button release calls OnMouseDown again.
		if (triggered == true) {
			if (Input.GetMouseButtonUp (0)) {
				OnMouseDown ();
			}
		}
	}
	
	void OnTriggerEnter (Collider other){
		// When the pointer enters, the button resets to its normal look; the hover texture is
		// shown only by the mouse-over callback.
		if (other.transform.name == "PointCollider") {
			me.GetComponent<Renderer>().material.mainTexture = normal;
		}
	}
	
	void OnTriggerStay (Collider other){
		if (other.transform.name == "PointCollider") {
			triggered = true;
		}
	}
	
	void OnTriggerExit (Collider other){
		if (other.transform.name == "PointCollider") {
			triggered = false;
			me.GetComponent<Renderer>().material.mainTexture = normal;
		}
	}
}
