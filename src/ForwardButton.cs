/*
 * Runs the forward tab of the district actions sheet, which moves the sheet's selected rank one
 * step up. Update copies ChooseRank and Rank1–Rank13 from the DistrictActionsMenu and hides the
 * tab while ranks are being chosen or rank 13 is shown. It also resets the texture when the mouse
 * is away. A press writes straight back into the menu, clearing the current rank and setting the
 * next, and the local copies catch up on the next Update.
 */
using UnityEngine;

public class ForwardButton : MonoBehaviour {

	public GameObject me;
	
	public Texture normal;
	public Texture hover;
	public Texture click;
	
	public GameObject myChar;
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
	/// <summary>
	/// Set only by the mouse callbacks, so a pointer-collider user never counts as hovering and
	/// Update keeps resetting the texture for them.
	/// </summary>
	bool hovered;
	
	// Use this for initialization
	void Start () {
		me = this.gameObject;
		normal = Resources.Load ("DistrictActions/Buttons/DA_ForwardTab") as Texture;
		hover = Resources.Load ("DistrictActions/Buttons/DA_ForwardTabHL") as Texture;
		click = Resources.Load ("DistrictActions/Buttons/DA_ForwardTabClick") as Texture;
		me.GetComponent<Renderer>().material.mainTexture = normal;	
		myChar = me.transform.parent.root.gameObject;		
		if (myChar.transform.name == "Oculus Player Sing") {
			Oculus = true;
			DA = myChar.transform.Find ("OVRPlayerController1/OVRCameraRig/RightEyeAnchor/Character Sheet/DistrictActionsSheet").gameObject;
			hasRanks = DA.GetComponent<DistrictActionsMenu>();
		}
		else {
			DA = myChar.transform.Find ("Character Sheet/DistrictActionsSheet").gameObject;
			hasRanks = DA.GetComponent<DistrictActionsMenu>();
		}
	}
	
	void OnMouseOver () {
		hovered = true;
		me.GetComponent<Renderer>().material.mainTexture = hover;	
	}
	
	void OnMouseExit () {
		hovered = false;
		me.GetComponent<Renderer>().material.mainTexture = normal;	
	}
	
	/// <summary>
	/// Only the first set flag is moved, so one press advances exactly one step: Rank3 true becomes
	/// Rank3 false and Rank4 true. With only Rank13 set, or no rank set, nothing changes.
	/// </summary>
	void OnMouseDown () {
		me.GetComponent<Renderer>().material.mainTexture = click;	
		if (rank1 == true){
			hasRanks.Rank1 = false;
			hasRanks.Rank2 = true;
		}
		else if (rank2 == true){
			hasRanks.Rank2 = false;
			hasRanks.Rank3 = true;
		}
		else if (rank3 == true){
			hasRanks.Rank3 = false;
			hasRanks.Rank4 = true;
		}
		else if (rank4 == true){
			hasRanks.Rank4 = false;
			hasRanks.Rank5 = true;
		}
		else if (rank5 == true){
			hasRanks.Rank5 = false;
			hasRanks.Rank6 = true;
		}
		else if (rank6 == true){
			hasRanks.Rank6 = false;
			hasRanks.Rank7 = true;
		}
		else if (rank7 == true){
			hasRanks.Rank7 = false;
			hasRanks.Rank8 = true;
		}
		else if (rank8 == true){
			hasRanks.Rank8 = false;
			hasRanks.Rank9 = true;
		}
		else if (rank9 == true){
			hasRanks.Rank9 = false;
			hasRanks.Rank10 = true;
		}
		else if (rank10 == true){
			hasRanks.Rank10 = false;
			hasRanks.Rank11 = true;
		}
		else if (rank11 == true){
			hasRanks.Rank11 = false;
			hasRanks.Rank12 = true;
		}
		else if (rank12 == true){
			hasRanks.Rank12 = false;
			hasRanks.Rank13 = true;
		}
		
	}
	
	void Update () {
		// These copies come from the menu each frame; OnMouseDown reads them but writes only to
		// the menu.
		chooseRank = hasRanks.ChooseRank;
		rank1 = hasRanks.Rank1;
		rank2 = hasRanks.Rank2;
		rank3 = hasRanks.Rank3;
		rank4 = hasRanks.Rank4;
		rank5 = hasRanks.Rank5;
		rank6 = hasRanks.Rank6;
		rank7 = hasRanks.Rank7;
		rank8 = hasRanks.Rank8;
		rank9 = hasRanks.Rank9;
		rank10 = hasRanks.Rank10;
		rank11 = hasRanks.Rank11;
		rank12 = hasRanks.Rank12;
		rank13 = hasRanks.Rank13;
		
		// ChooseRank takes precedence over the rank flags; the tab is shown only when neither
		// ChooseRank nor Rank13 is set.
		if (chooseRank == true){
			me.GetComponent<Renderer>().enabled = false;	
		}
		else if (rank13 == true){
			me.GetComponent<Renderer>().enabled = false;
		}
		else {			
			me.GetComponent<Renderer>().enabled = true;				
		}

		// The texture is reset while the mouse is not over the tab, so the hover and click textures
		// set by the mouse callbacks stay visible.
		if (!hovered) {
			me.GetComponent<Renderer>().material.mainTexture = normal;
		}
		
		// A release while the pointer collider is inside acts as a press and reads the rank copies
		// made at the top of this same Update.
		if (triggered == true && Input.GetMouseButtonUp(0)){
			OnMouseDown();
		}
		
	}
	
	void OnTriggerEnter(Collider other) {
	    if (other.transform.name == "PointCollider") {
	       me.GetComponent<Renderer>().material.mainTexture = normal;
	    }
	}
	
	void OnTriggerStay (Collider other) {
	   if (other.transform.name == "PointCollider") {
	       triggered = true;
	   }
	}
	
	void OnTriggerExit(Collider other) {
	   if (other.transform.name == "PointCollider") {
	       triggered = false;
	       me.GetComponent<Renderer>().material.mainTexture = normal;
	   }
	}
}
