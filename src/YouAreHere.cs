/*
 * Moves a map marker sprite, HereSprite under a character sheet's MapSheet, to a fixed local
 * position for the district the player is in. The district is held as one true flag among many
 * bools. Start picks it from the loaded scene name through findMeByScene, or sets fields for the
 * Fields start scenes, and other code can pick it by short name through locationReceiver. Both of
 * those clear the flags with TurnAllOff, set one, then call findPointer, which finds the player
 * object and its HereSprite and hands off to placePointer. Once a Wilderness Character is found,
 * Update swaps between it and ThrdPCamera whenever the current player object goes inactive.
 */
using UnityEngine;

public class YouAreHere : MonoBehaviour {

	/// <summary>
	/// Set to this component's own GameObject in Start; it receives the SendMessage call there.
	/// </summary>
	public GameObject me;
	/// <summary>
	/// Read once in Start; the scene tests compare it with exact, case-sensitive names.
	/// </summary>
	public string sceneName;
	/// <summary>
	/// The HereSprite whose localPosition placePointer sets; it must be non-null by the time
	/// placePointer runs, or that call throws.
	/// </summary>
	public GameObject pointer;
	/// <summary>
	/// The object under which the path Character Sheet/MapSheet/HereSprite is looked up; Update
	/// watches its activeSelf.
	/// </summary>
	public GameObject player;


	/// <summary>
	/// Refilled on every findPointer call, but only iterated during the first scan.
	/// </summary>
	public GameObject[] Players;


	/// <summary>
	/// District flags. TurnAllOff clears them all before locationReceiver or findMeByScene sets
	/// one, so on those paths at most one is true.
	/// </summary>
	public bool fields;
	public bool forest;
	public bool fish;
	public bool res;
	public bool palsd;
	public bool townSq;
	public bool highSt;
	public bool mines;
	public bool stockYd;
	public bool mainGate;
	public bool mktPlc;
	public bool temple;
	public bool plaza;
	public bool spotting;
	public bool canal;
	public bool innCourt;
	public bool centComm;
	public bool milPort;
	public bool port;
	public bool fieldMars;
	public bool intRoads;
	public bool champFaire;
	public bool poorQt;
	public bool innWalls;
	public bool paradeGrd;
	public bool servSect;
	public bool ent;
	public bool park;
	public bool merchQt;
	public bool siegeWorks;
	public bool midTown;
	public bool blvd;
	public bool catacombs;
	public bool rangeTow;
	public bool sewer;
	public bool downtown;
	public bool commercial;
	public bool industrial;
	public bool leisure;
	public bool militiaComp;
	public bool extRoads;
	public bool outWalls;
	public bool banking;
	public bool foreign;
	public bool suburb;
	public bool acropolis;
	public bool deBeurs;
	public bool esqHill;
	public bool shipyard;
	public bool university;
	public bool defTunnels;
	public bool highways;
	public bool printing;
	public bool railNet;
	public bool steam;
	public bool capHill;
	public bool artTow;
	public bool grandProm;
	public bool monument;
	public bool warehouse;
	public bool palHill;
	public bool aveHill;
	public bool piazSig;
	public bool starFort;
	public bool vatHill;
	/// <summary>
	/// Set only when the first scan finds a Wilderness Character; it gates switchPlayers and the
	/// check in Update.
	/// </summary>
	public bool canSwitch;
	/// <summary>
	/// Makes the tagged-object scan in findPointer run once per component; later calls rely on
	/// firstP and thirdP instead.
	/// </summary>
	public bool playerCheck;
	/// <summary>
	/// firstP and thirdP choose which named object findPointer and switchPlayers use, Wilderness
	/// Character or ThrdPCamera. With both false, findPointer keeps the player and pointer it
	/// already has.
	/// </summary>
	public bool firstP;
	public bool thirdP;

	// Use this for initialization
	void Start () {

		me = gameObject;

		sceneName = Application.loadedLevelName;
		// The Fields start scenes set fields directly, without TurnAllOff, so any flag already
		// true stays true. Because placePointer tests acropolis through forest before fields, and
		// its later separate ifs override the chain, such a flag would decide the position.
		if (sceneName == "FieldsStartScene" || sceneName == "FieldsStartSceneOc" || sceneName == "FieldsStartScene_At") {
			fields = true;
			findPointer();
		} else {
			// Every other scene goes through findMeByScene; a scene name it does not list leaves
			// all flags off and the pointer unmoved.
			findMeByScene();
		}

		if (sceneName == "FieldsStartScene_At") {
			// SendMessage calls a method named HackTheChat on the components of this same
			// GameObject with the string; with the default options Unity logs an error if none has
			// it. This runs after findPointer has already placed the pointer.
			me.SendMessage("HackTheChat", "/goto spawn");
		}
	}

	//SWITCHING CAMERA? FirstP is always of standard character
	//ThirdPCamera is wasd/mouse version
	public void switchPlayers(){
		// Does nothing until findPointer's first scan has found a Wilderness Character. Update
		// calls this when player goes inactive.
		if (canSwitch) {
			// Toggles between the two views. GameObject.Find only sees active objects, so the
			// object switched to must be active now; otherwise player is null and the transform
			// lookup throws.
			if (firstP) {
				firstP = false;
				player = GameObject.Find ("ThrdPCamera");
				// The new pointer is not moved here; it gets its position on the next findPointer
				// call, which re-finds it by the same flags.
				pointer = player.transform.Find ("Character Sheet/MapSheet/HereSprite").gameObject;
				thirdP = true;
			} else if (thirdP) {
				thirdP = false;
				player = GameObject.Find ("Wilderness Character");
				pointer = player.transform.Find ("Character Sheet/MapSheet/HereSprite").gameObject;
				firstP = true;
			}
		}
	}

	//finding sprite I want to move to show locations
	public void findPointer () {

		// Refreshed on every call, though only read while playerCheck is false.
		Players = GameObject.FindGameObjectsWithTag ("Player");

		if (!playerCheck) {

			// In this scene the player comes from the object ClientAPI.GetPlayerObject returns,
			// and pointer is the first active object named HereSprite anywhere in the scene, not
			// necessarily one under that player. The loop below can still overwrite both.
			if (sceneName == "FieldsStartScene_At") {
				Player theOb = ClientAPI.GetPlayerObject();
				player = theOb.GameObject;
				pointer = GameObject.Find ("HereSprite");
			}

			// Later matches overwrite earlier ones, so if both a CenterEyeAnchor and a Wilderness
			// Character are tagged Player, whichever comes last in the array wins. If neither
			// matches, player and pointer stay as they were.
			foreach (GameObject who in Players) {
				// The match is on CenterEyeAnchor, but player becomes the object found by the name
				// RightEyeAnchor, and the HereSprite path is looked up under that.
				if (who.name == "CenterEyeAnchor") {
					player = GameObject.Find ("RightEyeAnchor");
					pointer = player.transform.Find ("Character Sheet/MapSheet/HereSprite").gameObject;
					Debug.Log ("Oculus Player and pointer found");
				} else if (who.name == "Wilderness Character") {
					player = GameObject.Find ("Wilderness Character");
					pointer = player.transform.Find ("Character Sheet/MapSheet/HereSprite").gameObject;
					Debug.Log ("Wilderness Player and pointer found");
					// Only this branch enables switching, and it starts in the first-person view.
					canSwitch = true;
					firstP = true;
					thirdP = false;
				}
			}
			// Set even when nothing matched, so the scan is never retried.
			playerCheck = true;
		}
		// Runs on every call and re-finds player and pointer by name from the current view, which
		// is how a swap made by switchPlayers reaches the pointer. In the shown code only the
		// Wilderness branch and switchPlayers set these flags, so Oculus and ClientAPI results are
		// kept as found.
		if (firstP) {
			player = GameObject.Find ("Wilderness Character");
			pointer = player.transform.Find ("Character Sheet/MapSheet/HereSprite").gameObject;
		} else if (thirdP) {
			player = GameObject.Find ("ThrdPCamera");
			pointer = player.transform.Find ("Character Sheet/MapSheet/HereSprite").gameObject;
		}


		// Placement ends every findPointer call, so locationReceiver and findMeByScene both finish
		// with the marker moved.
		placePointer ();
	}

	//moving sprite to proper locations
	public void placePointer () {
		// Positions are local to the pointer's parent. The first block is an else-if chain from
		// acropolis to piazSig, so only its first true flag applies. The blocks from plaza to
		// warehouse are separate ifs that run afterwards and override the chain. Example: with
		// fields and port both true, fields sets (2.09, 2.56, 0), then port resets it to (-0.23,
		// -2.02, 0).
		Debug.Log ("Placing Map Pointer");
		if(acropolis){
			pointer.transform.localPosition = new Vector3(-2f, 0.83f, 0f);
		}
		else if(artTow){
			pointer.transform.localPosition = new Vector3(1.76f, 0.2f, 0f);
		}
		else if(aveHill){
			pointer.transform.localPosition = new Vector3(-2.05f, -0.78f, 0f);
		}
		else if(banking){
			pointer.transform.localPosition = new Vector3(-0.12f, 0.13f, 0f);
		}
		else if(blvd){
			pointer.transform.localPosition = new Vector3(-0.45f, -0.2f, 0f);
		}
		else if(canal){
			pointer.transform.localPosition = new Vector3(-2.14f, 0.09f, 0f);
		}
		else if(capHill){
			pointer.transform.localPosition = new Vector3(-0.76f, 0.98f, 0f);
		}
		else if(centComm){
			pointer.transform.localPosition = new Vector3(-2.36f, 0.13f, 0f);
		}
		else if(champFaire){
			pointer.transform.localPosition = new Vector3(-0.68f, -0.71f, 0f);
		}
		else if(commercial){
			pointer.transform.localPosition = new Vector3(-0.97f, -0.52f, 0f);
		}
		else if(deBeurs){
			pointer.transform.localPosition = new Vector3(-0.22f, -0.56f, 0f);
		}
		else if(downtown){
			pointer.transform.localPosition = new Vector3(-0.6f, -0.52f, 0f);
		}
		else if(ent){
			pointer.transform.localPosition = new Vector3(-1.53f, -0.4f, 0f);
		}
		else if(esqHill){
			pointer.transform.localPosition = new Vector3(1.12f, -0.04f, 0f);
		}
		else if(extRoads){
			pointer.transform.localPosition = new Vector3(2.135f, 0.153f, 0f);
		}
		else if(fieldMars){
			pointer.transform.localPosition = new Vector3(-0.28f, -1.1f, 0f);
		}
		else if(fields){
			pointer.transform.localPosition = new Vector3(2.09f, 2.56f, 0f);
		}
		else if(fish){
			// The only entry with a nonzero z, -0.15.
			pointer.transform.localPosition = new Vector3(-3.66f, 1.38f, -0.15f);
		}
		else if(foreign){
			pointer.transform.localPosition = new Vector3(0.37f, 0.93f, 0f);
		}
		else if(forest){
			pointer.transform.localPosition = new Vector3(2.81f, 1.65f, 0f);
		}
		else if(grandProm){
			pointer.transform.localPosition = new Vector3(-2.3f, 0.71f, 0f);
		}
		else if(highSt){
			pointer.transform.localPosition = new Vector3(-1.26f, -0.04f, 0f);
		}
		else if(highways){
			pointer.transform.localPosition = new Vector3(1.82f, -1.42f, 0f);
		}
		else if(industrial){
			pointer.transform.localPosition = new Vector3(-1.39f, 0.93f, 0f);
		}
		else if(innCourt){
			pointer.transform.localPosition = new Vector3(-1.57f, 0.19f, 0f);
		}
		else if(innWalls){
			pointer.transform.localPosition = new Vector3(-1.22f, -1.24f, 0f);
		}
		else if(intRoads){
			pointer.transform.localPosition = new Vector3(-0.79f, -0.12f, 0);
		}
		else if(leisure){
			pointer.transform.localPosition = new Vector3(-1.32f, -0.67f, 0f);
		}
		else if(mainGate){
			pointer.transform.localPosition = new Vector3(0.62f, 1.58f, 0f);
		}
		else if(merchQt){
			pointer.transform.localPosition = new Vector3(-0.96f, -0.28f, 0);
		}
		else if(midTown){
			pointer.transform.localPosition = new Vector3(-0.22f, -0.12f, 0);
		}
		else if(militiaComp){
			pointer.transform.localPosition = new Vector3(-1.62f, -0.67f, 0);
		}
		else if(milPort){
			pointer.transform.localPosition = new Vector3(-2.05f, -2.34f, 0);
		}
		else if(mines){
			pointer.transform.localPosition = new Vector3(-0.74f, 2.74f, 0);
		}
		else if(mktPlc){
			pointer.transform.localPosition = new Vector3(-1.87f, 0.33f, 0);
		}
		else if(monument){
			pointer.transform.localPosition = new Vector3(-0.59f, 0.28f, 0);
		}
		else if(outWalls){
			pointer.transform.localPosition = new Vector3(-1.61f, 1.47f, 0);
		}
		else if(palHill){
			pointer.transform.localPosition = new Vector3(-0.27f, 0.59f, 0);
		}
		else if(palsd){
			pointer.transform.localPosition = new Vector3(-3.32f, 0.12f, 0);
		}
		else if(paradeGrd){
			pointer.transform.localPosition = new Vector3(-0.92f, -0.9f, 0f);
		}
		else if(park){
			pointer.transform.localPosition = new Vector3(-0.61f, 0.07f, 0);
		}
		else if(piazSig){
			pointer.transform.localPosition = new Vector3(-0.33f, 0.5f, 0);
		} 
		// From here each test is independent. With exactly one flag true, as locationReceiver and
		// findMeByScene leave them, the outcome is the same as a chain.
		if(plaza){
			pointer.transform.localPosition = new Vector3(-0.96f, 0.18f, 0);
		}
		if(poorQt){
			pointer.transform.localPosition = new Vector3(-0.66f, -0.26f, 0);
		}
		if(port){
			pointer.transform.localPosition = new Vector3(-0.23f, -2.02f, 0);
		}
		if(printing){
			pointer.transform.localPosition = new Vector3(-0.02f, 0.31f, 0);
		}
		if(railNet){
			pointer.transform.localPosition = new Vector3(-0.31f, -0.77f, 0);
		}
		if(rangeTow){
			pointer.transform.localPosition = new Vector3(1.75f, 0.16f, 0);
		}
		if(res){
			pointer.transform.localPosition = new Vector3(-1.81f, -0.02f, 0);
		}
		if(servSect){
			pointer.transform.localPosition = new Vector3(-1.48f, 0.17f, 0);
		}
		if(shipyard){
			pointer.transform.localPosition = new Vector3(-1.32f, -2.45f, 0);
		}
		if(siegeWorks){
			pointer.transform.localPosition = new Vector3(1.32f, 0.41f, 0);
		}
		if(spotting){
			pointer.transform.localPosition = new Vector3(-1.59f, 1.81f, 0);
		}
		if(starFort){
			pointer.transform.localPosition = new Vector3(-2.15f, 1.69f, 0);
		}
		if(steam){
			pointer.transform.localPosition = new Vector3(-1.49f, 0.76f, 0);
		}
		if(stockYd){
			pointer.transform.localPosition = new Vector3(1.11f, 0.97f, 0);
		}
		if(suburb){
			pointer.transform.localPosition = new Vector3(0.51f, 0.18f, 0);
		}
		if(temple){
			pointer.transform.localPosition = new Vector3(-2.02f, -0.33f, 0);
		}
		if(townSq){
			pointer.transform.localPosition = new Vector3(-1.26f, 0.47f, 0);
		}
		if(university){
			pointer.transform.localPosition = new Vector3(-1.26f, -0.028f, 0);
		}
		if(vatHill){
			pointer.transform.localPosition = new Vector3(-1.99f, 1.25f, 0);
		}
		// The catacombs, defTunnels and sewer flags have no branch here, so for those districts,
		// or when no flag is true, the pointer keeps its previous localPosition.
		if(warehouse){
			pointer.transform.localPosition = new Vector3(0.32f, 0.12f, 0);
		}
	
	}

	/// <summary>
	/// Picks the district by a short name, compared exactly and case-sensitively. Some names differ
	/// from their flags: Residential sets res and Palsd sets palsd. An unknown name leaves every
	/// flag false, so the pointer is not moved. Example: "Canal" clears all, sets canal, and
	/// findPointer then places the marker at (-2.14, 0.09, 0).
	/// </summary>
	public void locationReceiver(string dist){
		// Without this clear, a flag from an earlier call could win. For example, a leftover plaza
		// would override a new acropolis, because plaza's if runs after the chain in placePointer.
		TurnAllOff ();
		if (dist == "Acropolis") {
			acropolis = true;
		}
		if (dist == "ArtTow") {
			artTow = true;
		}
		if (dist == "AveHill") {
			aveHill = true;
		}
		if (dist == "Banking") {
			banking = true;
		}
		if (dist == "Blvd") {
			blvd = true;
		}
		if (dist == "Canal") {
			canal = true;
		}
		if (dist == "CapHill") {
			capHill = true;
		}
		if (dist == "Catacombs") {
			catacombs = true;
		}
		if (dist == "CentComm") {
			centComm = true;
		}
		if (dist == "ChampFaire") {
			champFaire = true;
		}
		if (dist == "Commercial") {
			commercial = true;
		}
		if (dist == "DeBeurs") {
			deBeurs = true;
		}
		if (dist == "DefTunnels") {
			defTunnels = true;
		}
		if (dist == "Downtown") {
			downtown = true;
		}
		if (dist == "Ent") {
			ent = true;
		}
		if (dist == "EsqHill") {
			esqHill = true;
		}
		if (dist == "ExtRoads") {
			extRoads = true;
		}
		if (dist == "FieldMars") {
			fieldMars = true;
		}
		if (dist == "Fields") {
			fields = true;
		}
		if (dist == "Fish") {
			fish = true;
		}
		if (dist == "Foreign") {
			foreign = true;
		}
		if (dist == "Forest") {
			forest = true;
		}
		if (dist == "GrandProm") {
			grandProm = true;
		}
		if (dist == "HighSt") {
			highSt = true;
		}
		if (dist == "Highways") {
			highways = true;
		}
		if (dist == "Industrial") {
			industrial = true;
		}
		if (dist == "InnCourt") {
			innCourt = true;
		}
		if (dist == "InnWalls") {
			innWalls = true;
		}
		if (dist == "IntRoads") {
			intRoads = true;
		}
		if (dist == "Leisure") {
			leisure = true;
		}
		if (dist == "MainGate") {
			mainGate = true;
		}
		if (dist == "MerchQt") {
			merchQt = true;
		}
		if (dist == "MidTown") {
			midTown = true;
		}
		if (dist == "MilitiaComp") {
			militiaComp = true;
		}
		if (dist == "MilPort") {
			milPort = true;
		}
		if (dist == "Mines") {
			mines = true;
		}
		if (dist == "MktPlc") {
			mktPlc = true;
		}
		if (dist == "Monument") {
			monument = true;
		}
		if (dist == "OutWalls") {
			outWalls = true;
		}
		if (dist == "PalHill") {
			palHill = true;
		}
		if (dist == "Palsd") {
			palsd = true;
		}
		if (dist == "ParadeGrd") {
			paradeGrd = true;
		}
		if (dist == "Park") {
			park = true;
		}
		if (dist == "PiazSig") {
			piazSig = true;
		}
		if (dist == "Plaza") {
			plaza = true;
		}
		if (dist == "PoorQt") {
			poorQt = true;
		}
		if (dist == "Port") {
			port = true;
		}
		if (dist == "Printing") {
			printing = true;
		}
		if (dist == "RailNet") {
			railNet = true;
		}
		if (dist == "RangeTow") {
			rangeTow = true;
		}
		if (dist == "Residential") {
			res = true;
		}
		if (dist == "ServSect") {
			servSect = true;
		}
		if (dist == "Sewer") {
			sewer = true;
		}
		if (dist == "Shipyard") {
			shipyard = true;
		}
		if (dist == "SiegeWorks") {
			siegeWorks = true;
		}
		if (dist == "Spotting") {
			spotting = true;
		}
		if (dist == "StarFort") {
			starFort = true;
		}
		if (dist == "Steam") {
			steam = true;
		}
		if (dist == "StockYd") {
			stockYd = true;
		}
		if (dist == "Suburb") {
			suburb = true;
		}
		if (dist == "Temple") {
			temple = true;
		}
		if (dist == "TownSq") {
			townSq = true;
		}
		if (dist == "University") {
			university = true;
		}
		if (dist == "VatHill") {
			vatHill = true;
		}
		if (dist == "Warehouse") {
			warehouse = true;
		}
		// Calls findPointer rather than placePointer, so player and pointer are re-found for the
		// current view before the move.
		findPointer ();

	}

	/// <summary>
	/// Maps the loaded scene to a district. Each district accepts its name with Scene appended and
	/// an Oc variant, such as CanalScene or CanalSceneOc. PalisadeScene maps to palsd and
	/// ResidentialScene to res. FieldsScene is matched here, while the Fields start scenes are
	/// handled in Start instead.
	/// </summary>
	public void findMeByScene(){
		// Clears first, as locationReceiver does; each scene name matches at most one test, so at
		// most one flag ends up true.
		TurnAllOff ();
		if (sceneName == "AcropolisScene" || sceneName == "AcropolisSceneOc") {
			acropolis = true;
		}
		 if (sceneName == "ArtTowScene" || sceneName == "ArtTowSceneOc") {
			artTow = true;
		}
		 if (sceneName == "AveHillScene" || sceneName == "AveHillSceneOc") {
			aveHill = true;
		} 
		if (sceneName == "BankingScene" || sceneName == "BankingSceneOc") {
			banking = true;
		} 
		if (sceneName == "BlvdScene" || sceneName == "BlvdSceneOc") {
			blvd = true;
		} 
		if (sceneName == "CanalScene" || sceneName == "CanalSceneOc") {
			canal = true;
		} 
		if (sceneName == "CapHillScene" || sceneName == "CapHillSceneOc") {
			capHill = true;
		} 
		if (sceneName == "CatacombsScene" || sceneName == "CatacombsSceneOc") {
			catacombs = true;
		} 
		if (sceneName == "CentCommScene" || sceneName == "CentCommSceneOc") {
			centComm = true;
		} 
		if (sceneName == "ChampFaireScene" || sceneName == "ChampFaireSceneOc") {
			champFaire = true;
		} 
		if (sceneName == "CommercialScene" || sceneName == "CommercialSceneOc") {
			commercial = true;
		} 
		if (sceneName == "DeBeursScene" || sceneName == "DeBeursSceneOc") {
			deBeurs = true;
		} 
		if (sceneName == "DefTunnelsScene" || sceneName == "DefTunnelsSceneOc") {
			defTunnels = true;
		} 
		if (sceneName == "DowntownScene" || sceneName == "DowntownSceneOc") {
			downtown = true;
		} 
		if (sceneName == "EntScene" || sceneName == "EntSceneOc") {
			ent = true;
		} 
		if (sceneName == "EsqHillScene" || sceneName == "EsqHillSceneOc") {
			esqHill = true;
		} 
		if (sceneName == "ExtRoadsScene" || sceneName == "ExtRoadsSceneOc") {
			extRoads = true;
		} 
		if (sceneName == "FieldMarsScene" || sceneName == "FieldMarsSceneOc") {
			fieldMars = true;
		} 
		if (sceneName == "FieldsScene" || sceneName == "FieldsSceneOc") {
			fields = true;
		} 
		if (sceneName == "FishScene" || sceneName == "FishSceneOc") {
			fish = true;	
		} 
		if (sceneName == "ForeignScene" || sceneName == "ForeignSceneOc") {
			foreign = true;
		} 
		if (sceneName == "ForestScene" || sceneName == "ForestSceneOc") {
			forest = true;	
		} 
		if (sceneName == "GrandPromScene" || sceneName == "GrandPromSceneOc") {
			grandProm = true;
		} 
		if (sceneName == "HighStScene" || sceneName == "HighStSceneOc") {
			highSt = true;
		} 
		if (sceneName == "HighwaysScene" || sceneName == "HighwaysSceneOc") {
			highways = true;
		} 
		if (sceneName == "IndustrialScene" || sceneName == "IndustrialSceneOc") {
			industrial = true;
		} 
		if (sceneName == "InnCourtScene" || sceneName == "InnCourtSceneOc") {
			innCourt = true;
		} 
		if (sceneName == "InnWallsScene" || sceneName == "InnWallsSceneOc") {
			innWalls = true;
		} 
		if (sceneName == "IntRoadsScene" || sceneName == "IntRoadsSceneOc") {
			intRoads = true;
		} 
		if (sceneName == "LeisureScene" || sceneName == "LeisureSceneOc") {
			leisure = true;
		} 
		if (sceneName == "MainGateScene" || sceneName == "MainGateSceneOc") {
			mainGate = true;
		} 
		if (sceneName == "MerchQtScene" || sceneName == "MerchQtSceneOc") {
			merchQt = true;
		} 
		if (sceneName == "MidTownScene" || sceneName == "MidTownSceneOc") {
			midTown = true;
		} 
		if (sceneName == "MilitiaCompScene" || sceneName == "MilitiaCompSceneOc") {
			militiaComp = true;
		} 
		if (sceneName == "MilPortScene" || sceneName == "MilPortSceneOc") {
			milPort = true;
		} 
		if (sceneName == "MinesScene" || sceneName == "MinesSceneOc") {
			mines = true;
		} 
		if (sceneName == "MktPlcScene" || sceneName == "MktPlcSceneOc") {
			mktPlc = true;
		} 
		if (sceneName == "MonumentScene" || sceneName == "MonumentSceneOc") {
			monument = true;
		} 
		if (sceneName == "OutWallsScene" || sceneName == "OutWallsSceneOc") {
			outWalls = true;
		} 
		if (sceneName == "PalHillScene" || sceneName == "PalHillSceneOc") {
			palHill = true;
		} 
		if (sceneName == "PalisadeScene" || sceneName == "PalisadeSceneOc") {
			palsd = true;
		} 
		if (sceneName == "ParadeGrdScene" || sceneName == "ParadeGrdSceneOc") {
			paradeGrd = true;
		} 
		if (sceneName == "ParkScene" || sceneName == "ParkSceneOc") {
			park = true;
		} 
		if (sceneName == "PiazSigScene" || sceneName == "PiazSigSceneOc") {
			piazSig = true;
		}
		if (sceneName == "PlazaScene" || sceneName == "PlazaSceneOc") {
			plaza = true;
		} 
		if (sceneName == "PoorQtScene" || sceneName == "PoorQtSceneOc") {
			poorQt = true;
		} 
		if (sceneName == "PortScene" || sceneName == "PortSceneOc") {
			port = true;
		} 
		if (sceneName == "PrintingScene" || sceneName == "PrintingSceneOc") {
			printing = true;
		} 
		if (sceneName == "RailNetScene" || sceneName == "RailNetSceneOc") {
			railNet = true;
		} 
		if (sceneName == "RangeTowScene" || sceneName == "RangeTowSceneOc") {
			rangeTow = true;
		} 
		if (sceneName == "ResidentialScene" || sceneName == "ResidentialSceneOc") {
			res = true;
		} 
		if (sceneName == "ServSectScene" || sceneName == "ServSectSceneOc") {
			servSect = true;
		} 
		if (sceneName == "SewerScene" || sceneName == "SewerSceneOc") {
			sewer = true;
		} 
		if (sceneName == "ShipyardScene" || sceneName == "ShipyardSceneOc") {
			shipyard = true;
		} 
		if (sceneName == "SiegeWorksScene" || sceneName == "SiegeWorksSceneOc") {
			siegeWorks = true;
		} 
		if (sceneName == "SpottingScene" || sceneName == "SpottingSceneOc") {
			spotting = true;
		} 
		if (sceneName == "StarFortScene" || sceneName == "StarFortSceneOc") {
			starFort = true;
		} 
		if (sceneName == "SteamScene" || sceneName == "SteamSceneOc") {
			steam = true;
		} 
		if (sceneName == "StockYdScene" || sceneName == "StockYdSceneOc") {
			stockYd = true;
		} 
		if (sceneName == "SuburbScene" || sceneName == "SuburbSceneOc") {
			suburb = true;
		} 
		if (sceneName == "TempleScene" || sceneName == "TempleSceneOc") {
			temple = true;
		} 
		if (sceneName == "TownSqScene" || sceneName == "TownSqSceneOc") {
			townSq = true;
		} 
		if (sceneName == "UniversityScene" || sceneName == "UniversitySceneOc") {
			university = true;
		} 
		if (sceneName == "VatHillScene" || sceneName == "VatHillSceneOc") {
			vatHill = true;
		} 
		if (sceneName == "WarehouseScene" || sceneName == "WarehouseSceneOc") {
			warehouse = true;
		}
		// Same ending as locationReceiver: re-find the player and pointer, then place the marker.
		findPointer ();

	}

	//turning off all district locations before turning one on
	void TurnAllOff (){
		// Clears each district flag but leaves canSwitch, playerCheck, firstP and thirdP, so the
		// chosen view and the one-time scan survive a change of district.
		acropolis = false;
		artTow = false;
		aveHill = false;
		banking = false;
		blvd = false;
		canal = false;
		capHill = false;
		catacombs = false;
		centComm = false;
		champFaire = false;
		commercial = false;
		deBeurs = false;
		defTunnels = false;
		downtown = false;
		ent = false;
		esqHill = false;
		extRoads = false;
		fieldMars = false;
		fields = false;
		fish = false;	
		foreign = false;
		forest = false;
		grandProm = false;
		highSt = false;
		highways = false;
		industrial = false;
		innCourt = false;
		innWalls = false;
		intRoads = false;
		leisure = false;
		mainGate = false;
		merchQt = false;
		midTown = false;
		militiaComp = false;
		milPort = false;
		mines = false;
		mktPlc = false;
		monument = false;
		outWalls = false;
		palHill = false;
		palsd = false;
		paradeGrd = false;
		park = false;
		piazSig = false;
		plaza = false;
		poorQt = false;
		port = false;
		printing = false;
		railNet = false;
		rangeTow = false;
		res = false;
		servSect = false;
		sewer = false;
		shipyard = false;
		siegeWorks = false;
		spotting = false;
		starFort = false;
		steam = false;
		stockYd = false;
		suburb = false;
		temple = false;
		townSq = false;
		university = false;
		vatHill = false;
		warehouse = false;
	}
	
	// Update is called once per frame
	void Update () {

		// Checked every frame once switching is enabled. When the current player object is
		// deactivated, the view swaps to the other object. player must be set here, or reading
		// activeSelf throws.
		if (canSwitch) {
			if (!player.activeSelf) {
				// After the swap, player is the newly found active object, so this fires once per
				// deactivation rather than on every frame.
				switchPlayers();	
			}
		}
	}
}
