/*
 * Drives a second district-action button with the same three-mode flow as DistrictButton4 but its
 * own thirteen destinations and action numbers. Start chooses desktop, Oculus or multiplayer mode
 * once, from the root object's name and the loaded scene name. It caches the DistrictActionsMenu
 * and, outside Oculus mode, the DistrictActionAnims on ActionHolder. Each frame Update copies the
 * menu's Rank1–Rank13 flags, and a press reads the first set flag to load a scene, load its Oculus
 * variant, or send a /goto chat command. Mouse callbacks and a PointCollider trigger both lead to
 * the same OnMouseDown.
 */
using UnityEngine;

public class DistrictButton5 : MonoBehaviour {

	public GameObject me;
	
	public Texture normal;
	public Texture hover;
	public Texture click;
	
	public GameObject myChar;
	
	/// <summary>
	/// Copies of the menu's rank flags, written only by Update. The branches test them from rank1
	/// upward, so the lowest set rank decides the destination.
	/// </summary>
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
	/// <summary>
	/// Oculus and multiplayer are set in Start and never cleared. When both are false the button
	/// runs in desktop mode.
	/// </summary>
	public bool Oculus;
	public bool multiplayer;
	
	public string sceneName;
	
	public GameObject playAssets;	
	
	public GameObject DA;
	public DistrictActionsMenu hasRanks;
	
	public GameObject ActionHolder;
	public DistrictActionAnims animScript;
	
	/// <summary>
	/// Stays true from the first OnTriggerStay with PointCollider until OnTriggerExit.
	/// </summary>
	public bool triggered;
	
	// Use this for initialization
	void Start () {
		me = this.gameObject;
		sceneName = Application.loadedLevelName;
		playAssets = GameObject.Find ("Play Assets");
		normal = Resources.Load ("DistrictActions/Buttons/DA_Button") as Texture;
		hover = Resources.Load ("DistrictActions/Buttons/DA_ButtonHL") as Texture;
		click = Resources.Load ("DistrictActions/Buttons/DA_ButtonClick") as Texture;
		me.GetComponent<Renderer>().material.mainTexture = normal;	
		// The button must be a child of some object, as parent is dereferenced before root climbs
		// to the hierarchy's top.
		myChar = me.transform.parent.root.gameObject;
		// The Oculus rig is recognised only by the root's exact name, and is checked before the
		// scene name, so it wins even in the multiplayer scene.
		if (myChar.transform.name == "Oculus Player Sing") {
			Oculus = true;
			DA = myChar.transform.Find ("OVRPlayerController1/OVRCameraRig/RightEyeAnchor/Character Sheet/DistrictActionsSheet").gameObject;
			hasRanks = DA.GetComponent<DistrictActionsMenu>();
		}
		else if (sceneName == "FieldsStartScene_At"){
			multiplayer = true;
			DA = GameObject.Find ("DistrictActionsSheet");
			hasRanks = DA.GetComponent<DistrictActionsMenu>();
			ActionHolder = GameObject.Find ("ActionHolder");
			animScript = ActionHolder.GetComponent<DistrictActionAnims>();
		}
		else {
			// Missing children make Find return null, so the .gameObject access throws if the
			// sheet is not at this path.
			DA = myChar.transform.Find ("Character Sheet/DistrictActionsSheet").gameObject;
			hasRanks = DA.GetComponent<DistrictActionsMenu>();
			ActionHolder = GameObject.Find ("ActionHolder");
			animScript = ActionHolder.GetComponent<DistrictActionAnims>();
		}
	}
	
	void OnMouseOver () {
		me.GetComponent<Renderer>().material.mainTexture = hover;	
	}
	
	void OnMouseExit () {
		me.GetComponent<Renderer>().material.mainTexture = normal;	
	}
	
	/// <summary>
	/// Only acts while the renderer is shown; the click texture is applied first either way.
	/// </summary>
	void OnMouseDown () {
		me.GetComponent<Renderer>().material.mainTexture = click;	
		if (GetComponent<Renderer>().enabled == true){
			if (Oculus == false && multiplayer == false){
				// actNow is raised even if no rank flag is set, in which case no Action is written
				// and no scene loads.
				animScript.actNow = true;
				if (rank1 == true){
					animScript.actNow = true;
					// Action numbers here are 5n for rank n: rank 1 gives 5, rank 4 gives 20, and
					// rank 13 gives 65, one more than the matching rank on DistrictButton4.
					animScript.Action = 5;
					Application.LoadLevel ("PalisadeScene");
				}
				else if (rank2 == true){
					animScript.actNow = true;
					animScript.Action = 10;
					Application.LoadLevel ("MainGateScene");
				}
				else if (rank3 == true){
					animScript.actNow = true;
					animScript.Action = 15;
					Application.LoadLevel ("SpottingScene");
				}
				else if (rank4 == true){
					animScript.actNow = true;
					animScript.Action = 20;
					Application.LoadLevel ("PortScene");
				}
				else if (rank5 == true){
					animScript.actNow = true;
					animScript.Action = 25;
					Application.LoadLevel ("PoorQtScene");
				}
				else if (rank6 == true){
					animScript.actNow = true;
					animScript.Action = 30;
					Application.LoadLevel ("SiegeWorksScene");
				}
				else if (rank7 == true){
					animScript.actNow = true;
					animScript.Action = 35;
					Application.LoadLevel ("SewerScene");
				}
				else if (rank8 == true){
					animScript.actNow = true;
					animScript.Action = 40;
					Application.LoadLevel ("MilitiaCompScene");
				}
				else if (rank9 == true){
					animScript.actNow = true;
					animScript.Action = 45;
					Application.LoadLevel ("SuburbScene");
				}
				else if (rank10 == true){
					animScript.actNow = true;
					animScript.Action = 50;
					Application.LoadLevel ("UniversityScene");
				}
				else if (rank11 == true){
					animScript.actNow = true;
					animScript.Action = 55;
					Application.LoadLevel ("DefTunnelsScene");
				}	
				else if (rank12 == true){
					animScript.actNow = true;
					animScript.Action = 60;
					Application.LoadLevel ("ArtTowScene");
				}
				else if (rank13 == true){
					animScript.actNow = true;
					animScript.Action = 65;
					Application.LoadLevel ("VatHillScene");
				}
			}
			else if (Oculus == true){
				if (rank1 == true){
					Application.LoadLevel ("PalisadeSceneOc");
				}
				else if (rank2 == true){
					Application.LoadLevel ("MainGateSceneOc");
				}
				else if (rank3 == true){
					Application.LoadLevel ("SpottingSceneOc");
				}
				else if (rank4 == true){
					Application.LoadLevel ("PortSceneOc");
				}
				else if (rank5 == true){
					Application.LoadLevel ("PoorQtSceneOc");
				}
				else if (rank6 == true){
					Application.LoadLevel ("SiegeWorksSceneOc");
				}
				else if (rank7 == true){
					Application.LoadLevel ("SewerSceneOc");
				}
				else if (rank8 == true){
					Application.LoadLevel ("MilitiaCompSceneOc");
				}
				else if (rank9 == true){
					Application.LoadLevel ("SuburbSceneOc");
				}
				else if (rank10 == true){
					Application.LoadLevel ("UniversitySceneOc");
				}
				else if (rank11 == true){
					Application.LoadLevel ("DefTunnelsSceneOc");
				}	
				else if (rank12 == true){
					Application.LoadLevel ("ArtTowSceneOc");
				}
				else if (rank13 == true){
					Application.LoadLevel ("VatHillSceneOc");
				}
			}
			else if (multiplayer == true){
				animScript.actNow = true;
				if (rank1 == true){
					animScript.actNow = true;
					animScript.Action = 5;
					playAssets.SendMessage("HackTheChat", "/goto Palisade");
				}
				else if (rank2 == true){
					animScript.actNow = true;
					animScript.Action = 10;
					playAssets.SendMessage("HackTheChat", "/goto MainGate");
				}
				else if (rank3 == true){
					animScript.actNow = true;
					animScript.Action = 15;
					playAssets.SendMessage("HackTheChat", "/goto Spotting");
				}
				else if (rank4 == true){
					animScript.actNow = true;
					animScript.Action = 20;
					playAssets.SendMessage("HackTheChat", "/goto Port");
				}
				else if (rank5 == true){
					animScript.actNow = true;
					animScript.Action = 25;
					playAssets.SendMessage("HackTheChat", "/goto PoorQt");
				}
				else if (rank6 == true){
					animScript.actNow = true;
					animScript.Action = 30;
					playAssets.SendMessage("HackTheChat", "/goto SiegeWorks");
				}
				else if (rank7 == true){
					animScript.actNow = true;
					animScript.Action = 35;
					playAssets.SendMessage("HackTheChat", "/goto Sewer");
				}
				else if (rank8 == true){
					animScript.actNow = true;
					animScript.Action = 40;
					playAssets.SendMessage("HackTheChat", "/goto MilitiaComp");
				}
				else if (rank9 == true){
					animScript.actNow = true;
					animScript.Action = 45;
					playAssets.SendMessage("HackTheChat", "/goto Suburb");
				}
				else if (rank10 == true){
					animScript.actNow = true;
					animScript.Action = 50;
					playAssets.SendMessage("HackTheChat", "/goto University");
				}
				else if (rank11 == true){
					animScript.actNow = true;
					animScript.Action = 55;
					playAssets.SendMessage("HackTheChat", "/goto DefTunnels");
				}	
				else if (rank12 == true){
					animScript.actNow = true;
					animScript.Action = 60;
					playAssets.SendMessage("HackTheChat", "/goto ArtTow");
				}
				else if (rank13 == true){
					animScript.actNow = true;
					animScript.Action = 65;
					playAssets.SendMessage("HackTheChat", "/goto VatHill");
				}
			
			}
	
		}
	}
	
	/// <summary>
	/// The flags are copied before the release check below, so a pointer-driven press uses this
	/// frame's values.
	/// </summary>
	void Update () {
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
		
		// A left-button release while triggered counts as one press, since GetMouseButtonUp is
		// true only in the release frame.
		if (triggered == true && Input.GetMouseButtonUp(0)){
			OnMouseDown();
		}
		
	}
	
	/// <summary>
	/// Only the texture is reset on entry; triggered waits for OnTriggerStay.
	/// </summary>
	void OnTriggerEnter(Collider other) {
	    if (other.transform.name == "PointCollider") {
	       me.GetComponent<Renderer>().material.mainTexture = normal;
	    }
	}
	
	/// <summary>
	/// Unity repeats this on each physics step while PointCollider is inside, so triggered is set
	/// again if it is cleared.
	/// </summary>
	void OnTriggerStay (Collider other) {
	   if (other.transform.name == "PointCollider") {
	       triggered = true;
	   }
	}
	
	/// <summary>
	/// Clearing triggered here stops later releases from firing a press after the pointer has left.
	/// </summary>
	void OnTriggerExit(Collider other) {
	   if (other.transform.name == "PointCollider") {
	       triggered = false;
	       me.GetComponent<Renderer>().material.mainTexture = normal;
	   }
	}
}
