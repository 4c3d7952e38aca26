/*
 * Drives a menu tab that switches the district actions sheet from its action list to its rank
 * chooser. Start loads three textures and finds the DistrictActionsMenu under the root object, on
 * one of two paths chosen by the root's name. Mouse callbacks swap the textures. A click, or a
 * left-button release while a PointCollider stays inside the trigger, hides ActionsMenu, shows
 * RankMenu, sets ChooseRank and clears all thirteen rank flags.
 */
using UnityEngine;

public class MenuButton : MonoBehaviour {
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
	bool hovered;

	// Use this for initialization
	void Start () {
		me = this.gameObject;
		normal = Resources.Load("DistrictActions/Buttons/DA_MenuTab") as Texture;
		hover = Resources.Load("DistrictActions/Buttons/DA_MenuTabHL") as Texture;
		click = Resources.Load("DistrictActions/Buttons/DA_MenuTabClick") as Texture;
		me.GetComponent<Renderer>().material.mainTexture = normal;

		// parent.root is the topmost object of this hierarchy, and the sheet is looked up by a
		// fixed path under it. If the path changes, Find returns null and reading .gameObject
		// throws a NullReferenceException.
		myChar = me.transform.parent.root.gameObject;
		if (myChar.transform.name == "Oculus Player Sing") 
		{
			Oculus = true;
			DA = myChar.transform.Find("OVRPlayerController1/OVRCameraRig/RightEyeAnchor/Character Sheet/DistrictActionsSheet").gameObject;
			hasRanks = DA.GetComponent<DistrictActionsMenu> ();
		} 
		else 
		{
			DA = myChar.transform.Find("Character Sheet/DistrictActionsSheet").gameObject;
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

	/// <summary>
	/// Clearing all thirteen rank flags before showing the chooser means that only the rank picked
	/// next is left set.
	/// </summary>
	void OnMouseDown (){
		me.GetComponent<Renderer>().material.mainTexture = click;
		hasRanks.ActionsMenu.SetActive (false);
		hasRanks.RankMenu.SetActive (true);
		hasRanks.ChooseRank = true;
		hasRanks.Rank1 = false;
		hasRanks.Rank2 = false;
		hasRanks.Rank3 = false;
		hasRanks.Rank4 = false;
		hasRanks.Rank5 = false;
		hasRanks.Rank6 = false;
		hasRanks.Rank7 = false;
		hasRanks.Rank8 = false;
		hasRanks.Rank9 = false;
		hasRanks.Rank10 = false;
		hasRanks.Rank11 = false;
		hasRanks.Rank12 = false;
		hasRanks.Rank13 = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Reset while the mouse is not over the tab, so the hover and click textures set by the
		// mouse callbacks stay visible.
		if (!hovered) {
			me.GetComponent<Renderer>().material.mainTexture = normal;
		}
		// triggered is set by OnTriggerStay with a PointCollider, so a pointer collider inside the
		// tab plus a left-button release acts as a click on it.
		if (triggered == true) {
			if (Input.GetMouseButtonUp (0)) {
				OnMouseDown ();
			}
		}
	}

	void OnTriggerEnter (Collider other){
		if (other.transform.name =="PointCollider") {
			me.GetComponent<Renderer>().material.mainTexture = normal;
		}
	}
	
	void OnTriggerStay (Collider other){
		if (other.transform.name =="PointCollider") {
			triggered = true;
		}
	}
	
	void OnTriggerExit (Collider other){
		if (other.transform.name =="PointCollider") {
			triggered = false;
			me.GetComponent<Renderer>().material.mainTexture = normal;
		}
	}
}
