/*
 * Acts as a back tab for the district actions sheet and lowers the menu's current rank by one.
 * Start loads the tab's three textures from Resources and finds the DistrictActionsMenu under the
 * root object, using a deeper path when the root is named "Oculus Player Sing". Each frame, Update
 * copies the menu's rank flags into this component and shows or hides the tab based on them.
 * OnMouseDown works from those copies, so a click acts on the flags as of the last Update. A click
 * comes from the mouse, or from a left-button release seen in Update while a PointCollider touches
 * the tab.
 */
using UnityEngine;

public class BackButton : MonoBehaviour {

	public GameObject me;
	public Texture normal;
	public Texture hover;
	public Texture click;

	public GameObject myChar;
	/// <summary>
	/// Per-frame copies of the menu's ChooseRank and Rank1 to Rank13 flags, refreshed in Update and
	/// read by OnMouseDown.
	/// </summary>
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
	/// <summary>
	/// True while a PointCollider overlaps the tab, which lets Update treat a left-button release
	/// as a click.
	/// </summary>
	public bool triggered = false;
	bool hovered;

	void Start(){
		me = gameObject;

		normal = Resources.Load("DistrictActions/Buttons/DA_BackTab") as Texture;
		hover = Resources.Load("DistrictActions/Buttons/DA_BackTabHL") as Texture;
		click = Resources.Load("DistrictActions/Buttons/DA_BackTabClick") as Texture;

		me.GetComponent<Renderer>().material.mainTexture = normal;

		// The root of the hierarchy is taken as the player object, and its name chooses which path
		// leads to the sheet.
		myChar = me.transform.parent.root.gameObject;

		if(myChar.transform.name == "Oculus Player Sing"){
			Oculus = true;
			DA = myChar.transform.Find("OVRPlayerController1/OVRCameraRig/RightEyeAnchor/Character Sheet/DistrictActionsSheet").gameObject;
			hasRanks = DA.GetComponent<DistrictActionsMenu>();
		}
		else{			
			DA = myChar.transform.Find("Character Sheet/DistrictActionsSheet").gameObject;
			hasRanks = DA.GetComponent<DistrictActionsMenu>();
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

	/// <summary>
	/// Clears the first set flag from rank2 upward and sets the one below it: with rank5 set, Rank5
	/// becomes false and Rank4 true. Only one step is taken per click, even if several flags are
	/// set. With only rank1 set, or none, just the texture changes.
	/// </summary>
	void OnMouseDown(){
		me.GetComponent<Renderer>().material.mainTexture = click;
		
		if(rank2)
		{
			hasRanks.Rank2 = false;
			hasRanks.Rank1 = true;
		}
		else if(rank3)
		{
			hasRanks.Rank3 = false;
			hasRanks.Rank2 = true;
		}
		else if(rank4)
		{
			hasRanks.Rank4 = false;
			hasRanks.Rank3 = true;
		}
		else if(rank5)
		{
			hasRanks.Rank5 = false;
			hasRanks.Rank4 = true;
		}
		else if(rank6)
		{
			hasRanks.Rank6 = false;
			hasRanks.Rank5 = true;
		}
		else if(rank7)
		{
			hasRanks.Rank7 = false;
			hasRanks.Rank6 = true;
		}
		else if(rank8)
		{
			hasRanks.Rank8 = false;
			hasRanks.Rank7 = true;
		}
		else if(rank9)
		{
			hasRanks.Rank9 = false;
			hasRanks.Rank8 = true;
		}
		else if(rank10)
		{
			hasRanks.Rank10 = false;
			hasRanks.Rank9 = true;
		}
		else if(rank11)
		{
			hasRanks.Rank11 = false;
			hasRanks.Rank10 = true;
		}
		else if(rank12)
		{
			hasRanks.Rank12 = false;
			hasRanks.Rank11 = true;
		}
		else if(rank13)
		{
			hasRanks.Rank13 = false;
			hasRanks.Rank12 = true;
		}

		
	}

	void Update(){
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

		// The tab is hidden while a rank is being chosen and at rank 1, where there is no lower
		// rank to step back to.
		if(chooseRank){
			me.GetComponent<Renderer>().enabled = false; 
		}
		else if(rank1){
			me.GetComponent<Renderer>().enabled = false;
		}
		else{
			me.GetComponent<Renderer>().enabled = true;
		}
		// Resets to the normal texture while the mouse is not over the tab, so the hover and click
		// textures set by the mouse callbacks stay visible.
		if (!hovered) {
			me.GetComponent<Renderer>().material.mainTexture = normal;
		}


		if (triggered){
			if (Input.GetMouseButtonUp (0)) {
				// Fires on release rather than press, once per release for as long as the
				// PointCollider stays in contact.
				OnMouseDown ();
			}
		}
	}

	void OnTriggerEnter (Collider other) {
		if (other.transform.name == "PointCollider") {
			me.GetComponent<Renderer>().material.mainTexture = normal;
		}	

	}

	/// <summary>
	/// Runs on each physics step during the overlap, so triggered stays true until OnTriggerExit
	/// clears it.
	/// </summary>
	void OnTriggerStay (Collider other) {
		if (other.transform.name == "PointCollider") {
			triggered = true;
		}
	}
	void OnTriggerExit (Collider other) {
		if (other.transform.name == "PointCollider") {
			triggered = false;
			me.GetComponent<Renderer>().material.mainTexture = normal;
		}
	}

}
