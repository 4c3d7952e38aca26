/*
 * Turns a mesh into a clickable district-action button that sends the player to one of thirteen
 * destinations. The destination depends on which rank flag is set on the shared
 * DistrictActionsMenu. Start picks one of three modes once, from the root object's name and the
 * loaded scene's name, and caches the menu, animation script and chat object that mode needs.
 * Update copies the menu's Rank1–Rank13 flags into local fields every frame, and OnMouseDown reads
 * those copies: desktop mode sets an action number and loads a scene, Oculus mode loads a scene
 * variant, and multiplayer mode sends a chat command. A pointer collider can stand in for the
 * mouse through the trigger callbacks and the triggered flag.
 */
using UnityEngine;

public class DistrictButton4 : MonoBehaviour {

	public GameObject me;
	
	public Texture normal;
	public Texture hover;
	public Texture click;
	
	public GameObject myChar;
	
	/// <summary>
	/// Local copies of the menu's Rank1 to Rank13, refreshed in Update. OnMouseDown tests them in
	/// order from 1 to 13 and acts on the first one set, so if several are true the lowest rank
	/// wins.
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
	/// Set in Start from the root object's name and never cleared. Together with multiplayer it
	/// picks the branch in OnMouseDown, and Start sets at most one of the two.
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
	/// True while a collider named PointCollider stays inside this button's trigger; Update then
	/// treats a left mouse release as a press.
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
		// The button must have a parent, since parent is dereferenced; root then climbs to the top
		// of the hierarchy, whose name decides the mode below.
		myChar = me.transform.parent.root.gameObject;
		// The Oculus branch never looks up ActionHolder, so animScript stays unset in this mode,
		// and the Oculus path in OnMouseDown does not use it.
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
			// Desktop default: the sheet must sit at this path under the root, because Find
			// returns null for a missing child and .gameObject on null throws.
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
	/// Unity calls this on a mouse press over the collider, and Update calls it on a mouse release
	/// while the pointer collider is inside. The click texture is shown even when the renderer is
	/// hidden, but nothing else happens then.
	/// </summary>
	void OnMouseDown () {
		me.GetComponent<Renderer>().material.mainTexture = click;	
		if (GetComponent<Renderer>().enabled == true){
			if (Oculus == false && multiplayer == false){
				// actNow is raised before the rank checks, so it is set even when no rank flag is
				// on and no scene loads.
				animScript.actNow = true;
				if (rank1 == true){
					animScript.actNow = true;
					// Action numbers follow 5n - 1 for rank n: rank 1 gives 4, rank 2 gives 9, and
					// rank 13 gives 64. The value is written to the animation script before the
					// scene load is started.
					animScript.Action = 4;
					Application.LoadLevel ("ResidentialScene");
				}
				else if (rank2 == true){
					animScript.actNow = true;
					animScript.Action = 9;
					Application.LoadLevel ("MinesScene");
				}
				else if (rank3 == true){
					animScript.actNow = true;
					animScript.Action = 14;
					Application.LoadLevel ("TempleScene");
				}
				else if (rank4 == true){
					animScript.actNow = true;
					animScript.Action = 19;
					Application.LoadLevel ("MilPortScene");
				}
				else if (rank5 == true){
					animScript.actNow = true;
					animScript.Action = 24;
					Application.LoadLevel ("ParadeGrdScene");
				}
				else if (rank6 == true){
					animScript.actNow = true;
					animScript.Action = 29;
					Application.LoadLevel ("ParkScene");
				}
				else if (rank7 == true){
					animScript.actNow = true;
					animScript.Action = 34;
					Application.LoadLevel ("RangeTowScene");
				}
				else if (rank8 == true){
					animScript.actNow = true;
					animScript.Action = 39;
					Application.LoadLevel ("LeisureScene");
				}
				else if (rank9 == true){
					animScript.actNow = true;
					animScript.Action = 44;
					Application.LoadLevel ("ForeignScene");
				}
				else if (rank10 == true){
					animScript.actNow = true;
					animScript.Action = 49;
					Application.LoadLevel ("ShipyardScene");
				}
				else if (rank11 == true){
					animScript.actNow = true;
					animScript.Action = 54;
					Application.LoadLevel ("SteamScene");
				}	
				else if (rank12 == true){
					animScript.actNow = true;
					animScript.Action = 59;
					Application.LoadLevel ("WarehouseScene");
				}
				else if (rank13 == true){
					animScript.actNow = true;
					animScript.Action = 64;
					Application.LoadLevel ("StarFortScene");
				}
			}
			else if (Oculus == true){
				if (rank1 == true){
					Application.LoadLevel ("ResidentialSceneOc");
				}
				else if (rank2 == true){
					Application.LoadLevel ("MinesSceneOc");
				}
				else if (rank3 == true){
					Application.LoadLevel ("TempleSceneOc");
				}
				else if (rank4 == true){
					Application.LoadLevel ("MilPortSceneOc");
				}
				else if (rank5 == true){
					Application.LoadLevel ("ParadeGrdSceneOc");
				}
				else if (rank6 == true){
					Application.LoadLevel ("ParkSceneOc");
				}
				else if (rank7 == true){
					Application.LoadLevel ("RangeTowSceneOc");
				}
				else if (rank8 == true){
					Application.LoadLevel ("LeisureSceneOc");
				}
				else if (rank9 == true){
					Application.LoadLevel ("ForeignSceneOc");
				}
				else if (rank10 == true){
					Application.LoadLevel ("ShipyardSceneOc");
				}
				else if (rank11 == true){
					Application.LoadLevel ("SteamSceneOc");
				}	
				else if (rank12 == true){
					Application.LoadLevel ("WarehouseSceneOc");
				}
				else if (rank13 == true){
					Application.LoadLevel ("StarFortSceneOc");
				}
			
			}
			
			else if (multiplayer == true){
				animScript.actNow = true;
				if (rank1 == true){
					animScript.actNow = true;
					animScript.Action = 4;
					playAssets.SendMessage("HackTheChat", "/goto Res");
				}
				else if (rank2 == true){
					animScript.actNow = true;
					animScript.Action = 9;
					playAssets.SendMessage("HackTheChat", "/goto Mines");
				}
				else if (rank3 == true){
					animScript.actNow = true;
					animScript.Action = 14;
					playAssets.SendMessage("HackTheChat", "/goto Temple");
				}
				else if (rank4 == true){
					animScript.actNow = true;
					animScript.Action = 19;
					playAssets.SendMessage("HackTheChat", "/goto MilPort");
				}
				else if (rank5 == true){
					animScript.actNow = true;
					animScript.Action = 24;
					playAssets.SendMessage("HackTheChat", "/goto ParadeGrd");
				}
				else if (rank6 == true){
					animScript.actNow = true;
					animScript.Action = 29;
					playAssets.SendMessage("HackTheChat", "/goto Park");
				}
				else if (rank7 == true){
					animScript.actNow = true;
					animScript.Action = 34;
					playAssets.SendMessage("HackTheChat", "/goto RangeTow");
				}
				else if (rank8 == true){
					animScript.actNow = true;
					animScript.Action = 39;
					playAssets.SendMessage("HackTheChat", "/goto Leisure");
				}
				else if (rank9 == true){
					animScript.actNow = true;
					animScript.Action = 44;
					playAssets.SendMessage("HackTheChat", "/goto Foreign");
				}
				else if (rank10 == true){
					animScript.actNow = true;
					animScript.Action = 49;
					playAssets.SendMessage("HackTheChat", "/goto Shipyard");
				}
				else if (rank11 == true){
					animScript.actNow = true;
					animScript.Action = 54;
					playAssets.SendMessage("HackTheChat", "/goto Steam");
				}	
				else if (rank12 == true){
					animScript.actNow = true;
					animScript.Action = 59;
					playAssets.SendMessage("HackTheChat", "/goto Warehouse");
				}
				else if (rank13 == true){
					animScript.actNow = true;
					animScript.Action = 64;
					playAssets.SendMessage("HackTheChat", "/goto StarFort");
				}
			}
	
		}
	}
	
	/// <summary>
	/// The rank copy runs before the release check, so a trigger-driven press in this frame sees
	/// the menu's current flags. A mouse-driven press sees the flags from the latest Update.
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
		
		// GetMouseButtonUp is true only in the frame the left button is released, so one release
		// gives one press.
		if (triggered == true && Input.GetMouseButtonUp(0)){
			OnMouseDown();
		}
		
	}
	
	/// <summary>
	/// Entering only resets the texture. triggered is set by OnTriggerStay, which Unity calls on
	/// each physics step while the collider remains inside.
	/// </summary>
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
	
	/// <summary>
	/// Leaving clears triggered so later releases no longer fire, and restores the normal texture.
	/// </summary>
	void OnTriggerExit(Collider other) {
	   if (other.transform.name == "PointCollider") {
	       triggered = false;
	       me.GetComponent<Renderer>().material.mainTexture = normal;
	   }
	}
}
