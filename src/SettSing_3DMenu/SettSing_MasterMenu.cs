/*
 * Drives a paged, in-world travel menu whose header and seven option labels are TextMesh objects
 * found by name when the scene starts. Start sorts the current scene by its exact name and turns
 * on multiplayer only for the one online start scene. It then finds the text objects and hides the
 * menu background. Each frame Update toggles visibility on the M key and acts on pending button
 * flags in order B1 to B7. Those presses move between three index pages and thirteen rank pages
 * through TurnItAllOff, and the labels are rewritten for whichever page flag is set. Picking a
 * district either sends a /goto chat command through ChatHack or loads a scene whose name ends in
 * SceneOc.
 */
using UnityEngine;

namespace SettSing_3DMenu {
/// <summary>
/// A MonoBehaviour, so Unity calls Start once and then Update every frame. All menu state is held
/// in the fields below.
/// </summary>
public class SettSing_MasterMenu : MonoBehaviour {
	/// <summary>
	/// Name of the scene that was loaded when Start ran. It picks the map flags and multiplayer
	/// mode, and it is compared by exact, case-sensitive string equality.
	/// </summary>
	public string thisScene;
	/// <summary>
	/// Start sets isFullMap for the three start-scene names and isSingMap for every other scene.
	/// Update reads neither.
	/// </summary>
	public bool isFullMap, isSingMap, isSingMapOc;
	/// <summary>
	/// When true, picking a destination sends a /goto chat command through chatHack instead of
	/// loading a local scene. Start turns it on only in FieldsStartScene_At.
	/// </summary>
	public bool multiplayer;

	/// <summary>
	/// Start overwrites this with a name lookup for the Play Assets object, so a value set in the
	/// inspector does not survive. It is dereferenced only in the online start scene.
	/// </summary>
	public GameObject playAssets;
	/// <summary>
	/// Every multiplayer branch in Update calls HackTheChat on this, so multiplayer needs it set.
	/// Start fetches it only in FieldsStartScene_At.
	/// </summary>
	public ChatHack chatHack;

	private Transform player;
	private GameObject label; // it's the Text Mesh component
	private GameObject bindHolder;

	/// <summary>
	/// Background object whose active state is the menu's visible state. The M key reads activeSelf
	/// to decide whether to open or close, and Start hides it once the text objects have been
	/// found.
	/// </summary>
	public GameObject menuObject;
	private GameObject header, button1, button2, button3, button4, button5, button6, button7;
	/// <summary>
	/// Found by name in Start and written every frame through their TextMesh component.
	/// GetComponent is called again on each write.
	/// </summary>
	public GameObject headerText, buttonText1, buttonText2, buttonText3, buttonText4, buttonText5, buttonText6, buttonText7; // individual Text Mesh components
	/// <summary>
	/// Label text for the current page. These persist between frames, so when no page flag is set
	/// they keep whatever the last page wrote.
	/// </summary>
	private string headerString, opt1String, opt2String, opt3String, opt4String, opt5String, opt6String, opt7String;

	/// <summary>
	/// Gates the label refresh at the end of Update; while false, that code hides menuObject every
	/// frame. Picking a destination clears it, the M key sets it, and the close button leaves it
	/// unchanged.
	/// </summary>
	public bool menuOpen;

	/// <summary>
	/// The three index pages: mainMenu lists ranks 1 to 5, mainMenu2 ranks 6 to 9, and mainMenu3
	/// ranks 10 to 13. Buttons 5 and 6 step between them, and button 6 on the last page wraps back
	/// to the first.
	/// </summary>
	public bool mainMenu, mainMenu2, mainMenu3;
	/// <summary>
	/// One page per rank, each listing five districts on buttons 1 to 5 with Go Back on button 6.
	/// Transitions clear every page flag before setting one.
	/// </summary>
	public bool rank1Menu, rank2Menu, rank3Menu, rank4Menu, rank5Menu, rank6Menu, rank7Menu, rank8Menu, rank9Menu, rank10Menu, rank11Menu, rank12Menu, rank13Menu;
	/// <summary>
	/// Pending presses for the seven option buttons. This class only ever clears them. Most
	/// branches call TurnItAllOff, which clears every pending press, so a later flag in the same
	/// frame is dropped. A flag with no branch for the current state, such as B1 with no page flag
	/// set, stays pending.
	/// </summary>
	public bool B1_triggered, B2_triggered, B3_triggered, B4_triggered, B5_triggered, B6_triggered, B7_triggered;
	public bool goBack;

	private GameObject teleFields, teleFish, teleForest, teleRes, telePalsd, teleTS, teleHighSt, teleMines, teleStockYd, teleMainGate, teleMktPlc, teleSpotting, teleCanal, telePlaza, teleTemple, teleInnCourt, teleCentComm, teleMilPort, telePort, teleFieldMars, teleIntRoads, teleChampFaire, teleInnWalls, telePoorQt, teleParadeGrd, teleServSect, teleEnt, telePark, teleMerchQt, teleSiegeWorks, teleMidTown, teleBlvd, teleCatacombs, teleRangeTow, teleSewer, teleDowntown, teleCommercial, teleIndustrial, teleLeisure, teleMilitiaComp;

	/// <summary>
	/// Runs once before the first Update. GameObject.Find returns only active objects and returns
	/// null when nothing matches, so every named object must exist and be active at this point, or
	/// Update throws on its first label write.
	/// </summary>
	void Start () {
		playAssets = GameObject.Find("Play Assets");
		// Read once here. The flags chosen from it are not revisited in Update.
		thisScene = Application.loadedLevelName; // check which scene you're in

		// Both offline start scenes get the full map and stay single-player, so picking a district
		// loads a local scene.
		if (thisScene == "FieldsStartSceneOc" || thisScene == "FieldsStartScene") { // AND Offline
			isFullMap = true;
		} else if (thisScene == "FieldsStartScene_At" ) { // AND Online w/ Atavism server side and interior World Builder
			isFullMap = true;
			multiplayer = true;
			chatHack = playAssets.GetComponent<ChatHack>();
		} else { 	// do this if you're on a single scene level, where the buildings are visible and working
			isSingMap = true;
		}

		// basic menu controls
		menuOpen = true;
		// The menu starts on the first index page with menuOpen true, but the background is hidden
		// at the end of Start. The first M press sees activeSelf false and opens it.
		mainMenu = true;

		// find the details of the menu for manipulation
		label = GameObject.Find("buildingText");
		// The text objects are looked up before menuObject is deactivated. If they sit under that
		// background, deactivating it first would make these lookups return null.
		headerText = GameObject.Find("HeaderText");
		buttonText1 = GameObject.Find("Option1Text");
		buttonText2 = GameObject.Find("Option2Text");
		buttonText3 = GameObject.Find("Option3Text");
		buttonText4 = GameObject.Find("Option4Text");
		buttonText5 = GameObject.Find("Option5Text");
		buttonText6 = GameObject.Find("Option6Text");
		buttonText7 = GameObject.Find("Option7Text");
		menuObject = GameObject.Find("OcMenu_Background");
		// Hidden last so the lookups above still succeed. From here on, the M key and the close
		// button control its visibility.
		menuObject.SetActive(false);
	}

	/// <summary>
	/// Order each frame: M toggle, write the previous frame's strings, apply pending presses to the
	/// page flags, then refresh the strings and text for the resulting page. For example, pressing
	/// button 2 on the first index page sets rank2Menu, and the same frame's refresh writes the
	/// Rank 2 district names.
	/// </summary>
	void Update () {
		// GetKeyUp is true only on the frame the key is released, so holding M toggles just once.
		if (Input.GetKeyUp (KeyCode.M)) {
			// Visibility is decided from the object, not from menuOpen. After the close button,
			// menuOpen is still true while the object is hidden, and this check still reopens it.
			if (menuObject.activeSelf == true) {
				menuOpen = false;
				menuObject.SetActive(false);
			} else {
				menuOpen = true;
				menuObject.SetActive(true);
			}
		}

		// Writes the strings left from the previous frame before any state change. The refresh at
		// the end writes the updated ones, so a page change shows in the same frame.
		headerText.GetComponent<TextMesh> ().text = headerString;
		buttonText1.GetComponent<TextMesh> ().text = opt1String;
		buttonText2.GetComponent<TextMesh> ().text = opt2String;
		buttonText3.GetComponent<TextMesh> ().text = opt3String;
		buttonText4.GetComponent<TextMesh> ().text = opt4String;
		buttonText5.GetComponent<TextMesh> ().text = opt5String;
		buttonText6.GetComponent<TextMesh> ().text = opt6String;
		buttonText7.GetComponent<TextMesh> ().text = opt7String;


		// the main logic for running exclusive menus
		if (B1_triggered == true) {
			if (mainMenu == true) {
				Debug.Log ("Rank 1 Districts");
				// TurnItAllOff clears every page flag and every pending press, so the one flag set
				// next is the only page shown.
				TurnItAllOff ();
				rank1Menu = true;
				mainMenu = false;
				B1_triggered = false;
			} else if (mainMenu2 == true) {
				Debug.Log ("Rank 6 Districts");
				TurnItAllOff ();
				rank6Menu = true;
				mainMenu2 = false;
				B1_triggered = false;
			} else if (mainMenu3 == true) {
				Debug.Log ("Rank 10 Districts");
				TurnItAllOff ();
				rank10Menu = true;
				mainMenu3 = false;
				B1_triggered = false;
			} else if (rank1Menu == true) {
				Debug.Log ("R1 Fields");
				TurnItAllOff ();
				rank1Menu = false;
				mainMenu = false;
				menuOpen = false;
				// Online, no scene is loaded here and the move is left to the /goto command.
				// Offline, LoadLevel replaces the whole scene with the named one.
				if (multiplayer == true) {
					// The command target and the offline scene name follow no single pattern: this
					// district sends spawn but loads FieldsSceneOc.
					chatHack.HackTheChat ("/goto spawn");
				} else {
					Application.LoadLevel ("FieldsSceneOc");
				}
				B1_triggered = false;
			} else if (rank2Menu == true) {
				Debug.Log ("R2 Town Square");
				TurnItAllOff ();
				rank2Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto TownSq");
				} else {
					Application.LoadLevel ("TownSqSceneOc");
				}
				B1_triggered = false;
			} else if (rank3Menu == true) {
				Debug.Log ("R3 Marketplace");
				TurnItAllOff ();
				rank3Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Marketplace");
				} else {
					Application.LoadLevel ("MktPlcSceneOc");
				}
				B1_triggered = false;
			} else if (rank4Menu == true) {
				Debug.Log ("R4 Inner Courtyard");
				TurnItAllOff ();
				rank4Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto InnCourt");
				} else {
					Application.LoadLevel ("InnCourtSceneOc");
				}
				B1_triggered = false;
			} else if (rank5Menu == true) {
				Debug.Log ("R5 Internal Roads");
				TurnItAllOff ();
				rank5Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto IntRoads");
				} else {
					Application.LoadLevel ("IntRoadsSceneOc");
				}
				B1_triggered = false;
			} else if (rank6Menu == true) {
				Debug.Log ("R6 Service Sector");
				TurnItAllOff ();
				rank6Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto ServSect");
				} else {
					Application.LoadLevel ("ServSectSceneOc");
				}
				B1_triggered = false;
			} else if (rank7Menu == true) {
				Debug.Log ("R7 Mid-Town Dist");
				TurnItAllOff ();
				rank7Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto MidTown");
				} else {
					Application.LoadLevel ("MidTownSceneOc");
				}
				B1_triggered = false;
			} else if (rank8Menu == true) {
				Debug.Log ("R8 Downtown");
				TurnItAllOff ();
				rank8Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Downtown");
				} else {
					Application.LoadLevel ("DowntownSceneOc");
				}
				B1_triggered = false;
			} else if (rank9Menu == true) {
				Debug.Log ("R9 External Roads");
				TurnItAllOff ();
				rank9Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto ExtRoads");
				} else {
					Application.LoadLevel ("ExtRoadsSceneOc");
				}
				B1_triggered = false;
			} else if (rank10Menu == true) {
				Debug.Log ("R10 Acropolis");
				TurnItAllOff ();
				rank10Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Acropolis");
				} else {
					Application.LoadLevel ("AcropolisSceneOc");
				}
				B1_triggered = false;
			} else if (rank11Menu == true) {
				Debug.Log ("R11 Highways");
				TurnItAllOff ();
				rank11Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Highways");
				} else {
					Application.LoadLevel ("HighwaysSceneOc");
				}
				B1_triggered = false;
			} else if (rank12Menu == true) {
				Debug.Log ("R12 Capitoline Hill");
				TurnItAllOff ();
				rank12Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto CapHill");
				} else {
					Application.LoadLevel ("CapHillSceneOc");
				}
				B1_triggered = false;
			} else if (rank13Menu == true) {
				Debug.Log ("R13 Palatine Hill");
				TurnItAllOff ();
				rank13Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto PalHill");
				} else {
					Application.LoadLevel ("PalHillSceneOc");
				}
				B1_triggered = false;
			}
		}


		// Button 2 follows the same scheme: index pages open ranks 2, 7 or 11, and rank pages
		// travel to their second district.
		if (B2_triggered == true) {
			if (mainMenu == true) {
				Debug.Log ("Rank 2 Districts");
				TurnItAllOff ();
				rank2Menu = true;
				mainMenu = false;
				B2_triggered = false;
			} else if (mainMenu2 == true) {
				Debug.Log ("Rank 7 Districts");
				TurnItAllOff ();
				rank7Menu = true;
				mainMenu2 = false;
				B2_triggered = false;
			} else if (mainMenu3 == true) {
				Debug.Log ("Rank 11 Districts");
				TurnItAllOff ();
				rank11Menu = true;
				mainMenu3 = false;
				B2_triggered = false;
			} else if (rank1Menu == true) {
				Debug.Log ("R1 Fishing Outpost");
				TurnItAllOff ();
				rank1Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Fish");
				} else {
					Application.LoadLevel ("FishSceneOc");
				}
				B2_triggered = false;
			} else if (rank2Menu == true) {
				Debug.Log ("R2 High Street");
				TurnItAllOff ();
				rank2Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto HighSt");
				} else {
					Application.LoadLevel ("HighStSceneOc");
				}
				B2_triggered = false;
			} else if (rank3Menu == true) {
				Debug.Log ("R3 Temple");
				TurnItAllOff ();
				rank3Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Temple");
				} else {
					Application.LoadLevel ("TempleSceneOc");
				}
				B2_triggered = false;
			} else if (rank4Menu == true) {
				Debug.Log ("R4 Central Commons");
				TurnItAllOff ();
				rank4Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto CentComm");
				} else {
					Application.LoadLevel ("CentCommSceneOc");
				}
				B2_triggered = false;
			} else if (rank5Menu == true) {
				Debug.Log ("R5 Champaigne Faire");
				TurnItAllOff ();
				rank5Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto ChampFaire");
				} else {
					Application.LoadLevel ("ChampFaireSceneOc");
				}
				B2_triggered = false;
			} else if (rank6Menu == true) {
				Debug.Log ("R6 Entertainment Dist");
				TurnItAllOff ();
				rank6Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Ent");
				} else {
					Application.LoadLevel ("EntSceneOc");
				}
				B2_triggered = false;
			} else if (rank7Menu == true) {
				Debug.Log ("R7 Boulevard Dist");
				TurnItAllOff ();
				rank7Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Blvd");
				} else {
					Application.LoadLevel ("BlvdSceneOc");
				}
				B2_triggered = false;
			} else if (rank8Menu == true) {
				Debug.Log ("R8 Commercial Dist");
				TurnItAllOff ();
				rank8Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Commercial");
				} else {
					Application.LoadLevel ("CommercialSceneOc");
				}
				B2_triggered = false;
			} else if (rank9Menu == true) {
				Debug.Log ("R9 Outer Walls");
				TurnItAllOff ();
				rank9Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto OutWalls");
				} else {
					Application.LoadLevel ("OutWallsSceneOc");
				}
				B2_triggered = false;
			} else if (rank10Menu == true) {
				Debug.Log ("R10 De Beurs");
				TurnItAllOff ();
				rank10Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto DeBeurs");
				} else {
					Application.LoadLevel ("DeBeursSceneOc");
				}
				B2_triggered = false;
			} else if (rank11Menu == true) {
				Debug.Log ("R11 Defensive Tunnels");
				TurnItAllOff ();
				rank11Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto DefTunnels");
				} else {
					Application.LoadLevel ("DefTunnelsSceneOc");
				}
				B2_triggered = false;
			} else if (rank12Menu == true) {
				Debug.Log ("R12 Artillery Towers");
				TurnItAllOff ();
				rank12Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto ArtTow");
				} else {
					Application.LoadLevel ("ArtTowSceneOc");
				}
				B2_triggered = false;
			}else if (rank13Menu == true) {
				Debug.Log ("R13 Aventine Hill");
				TurnItAllOff ();
				rank13Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto AveHill");
				} else {
					Application.LoadLevel ("AveHillSceneOc");
				}
				B2_triggered = false;
			}
		}


		// Button 3: index pages open ranks 3, 8 or 12, and rank pages travel to their third
		// district.
		if (B3_triggered == true) {
			if (mainMenu == true) {
				Debug.Log ("Rank 3 Districts");
				TurnItAllOff ();
				rank3Menu = true;
				mainMenu = false;
				B3_triggered = false;
			} else if (mainMenu2 == true) {
				Debug.Log ("Rank 8 Districts");
				TurnItAllOff ();
				rank8Menu = true;
				mainMenu2 = false;
				B3_triggered = false;
			} else if (mainMenu3 == true) {
				Debug.Log ("Rank 12 Districts");
				TurnItAllOff ();
				rank12Menu = true;
				mainMenu3 = false;
				B3_triggered = false;
			} else if (rank1Menu == true) {
				Debug.Log ("R1 Forest Outpost");
				TurnItAllOff ();
				rank1Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Forest");
				} else {
					Application.LoadLevel ("ForestSceneOc");
				}
				B3_triggered = false;
			} else if (rank2Menu == true) {
				Debug.Log ("R2 Mines");
				TurnItAllOff ();
				rank2Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Mines");
				} else {
					Application.LoadLevel ("MinesSceneOc");
				}
				B3_triggered = false;
			} else if (rank3Menu == true) {
				Debug.Log ("R3 Plaza");
				TurnItAllOff ();
				rank3Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Plaza");
				} else {
					Application.LoadLevel ("PlazaSceneOc");
				}
				B3_triggered = false;
			} else if (rank4Menu == true) {
				Debug.Log ("R4 Military Port");
				TurnItAllOff ();
				rank4Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto MilPort");
				} else {
					Application.LoadLevel ("MilPortSceneOc");
				}
				B3_triggered = false;
			} else if (rank5Menu == true) {
				Debug.Log ("R5 Inner Walls");
				TurnItAllOff ();
				rank5Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto InnWalls");
				} else {
					Application.LoadLevel ("InnWallsSceneOc");
				}
				B3_triggered = false;
			} else if (rank6Menu == true) {
				Debug.Log ("R6 Park");
				TurnItAllOff ();
				rank6Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Park");
				} else {
					Application.LoadLevel ("ParkSceneOc");
				}
				B3_triggered = false;
			} else if (rank7Menu == true) {
				Debug.Log ("R7 Catacombs");
				TurnItAllOff ();
				rank7Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Catacombs");
				} else {
					Application.LoadLevel ("CatacombsSceneOc");
				}
				B3_triggered = false;
			} else if (rank8Menu == true) {
				Debug.Log ("R8 Industrial Dist");
				TurnItAllOff ();
				rank8Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Industrial");
				} else {
					Application.LoadLevel ("IndustrialSceneOc");
				}
				B3_triggered = false;
			} else if (rank9Menu == true) {
				Debug.Log ("R9 Banking District");
				TurnItAllOff ();
				rank9Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Banking");
				} else {
					Application.LoadLevel ("BankingSceneOc");
				}
				B3_triggered = false;
			} else if (rank10Menu == true) {
				Debug.Log ("R10 Esquiline Hill");
				TurnItAllOff ();
				rank10Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto EsqHill");
				} else {
					Application.LoadLevel ("EsqHillSceneOc");
				}
				B3_triggered = false;
			} else if (rank11Menu == true) {
				Debug.Log ("R11 Printing District");
				TurnItAllOff ();
				rank11Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Printing");
				} else {
					Application.LoadLevel ("PrintingSceneOc");
				}
				B3_triggered = false;
			} else if (rank12Menu == true) {
				Debug.Log ("R12 Grand Promenade");
				TurnItAllOff ();
				rank12Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto GrandProm");
				} else {
					Application.LoadLevel ("GrandPromSceneOc");
				}
				B3_triggered = false;
			}else if (rank13Menu == true) {
				Debug.Log ("R13 Piazza della Signoria");
				TurnItAllOff ();
				rank13Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto PiazSig");
				} else {
					Application.LoadLevel ("PiazSigSceneOc");
				}
				B3_triggered = false;
			}
		}

		// Button 4: index pages open ranks 4, 9 or 13, the last rank on each page, and rank pages
		// travel to their fourth district.
		if (B4_triggered == true) {
			if (mainMenu == true) {
				Debug.Log ("Rank 4 Districts");
				TurnItAllOff ();
				rank4Menu = true;
				mainMenu = false;
				B4_triggered = false;
			} else if (mainMenu2 == true) {
				Debug.Log ("Rank 9 Districts");
				TurnItAllOff ();
				rank9Menu = true;
				mainMenu2 = false;
				B4_triggered = false;
			} else if (mainMenu3 == true) {
				Debug.Log ("Rank 13 Districts");
				TurnItAllOff ();
				rank13Menu = true;
				mainMenu3 = false;
				B4_triggered = false;
			} else if (rank1Menu == true) {
				Debug.Log ("R1 Residential");
				TurnItAllOff ();
				rank1Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					// One district can use different names: Res as the command target,
					// ResidentialSceneOc as the offline scene.
					chatHack.HackTheChat ("/goto Res");
				} else {
					Application.LoadLevel ("ResidentialSceneOc");
				}
				B4_triggered = false;
			} else if (rank2Menu == true) {
				Debug.Log ("R2 Stockyards");
				TurnItAllOff ();
				rank2Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Stockyards");
				} else {
					Application.LoadLevel ("StockYdSceneOc");
				}
				B4_triggered = false;
			} else if (rank3Menu == true) {
				Debug.Log ("R3 Spotting Towers");
				TurnItAllOff ();
				rank3Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Spotting");
				} else {
					Application.LoadLevel ("SpottingSceneOc");
				}
				B4_triggered = false;
			} else if (rank4Menu == true) {
				Debug.Log ("R4 Port");
				TurnItAllOff ();
				rank4Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Port");
				} else {
					Application.LoadLevel ("PortSceneOc");
				}
				B4_triggered = false;
			} else if (rank5Menu == true) {
				Debug.Log ("R5 Poor Quarter");
				TurnItAllOff ();
				rank5Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto PoorQt");
				} else {
					Application.LoadLevel ("PoorQtSceneOc");
				}
				B4_triggered = false;
			} else if (rank6Menu == true) {
				Debug.Log ("R6 Merchant Quarter");
				TurnItAllOff ();
				rank6Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto MerchQt");
				} else {
					Application.LoadLevel ("MerchQtSceneOc");
				}
				B4_triggered = false;
			} else if (rank7Menu == true) {
				Debug.Log ("R7 Ranged Towers");
				TurnItAllOff ();
				rank7Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto RangeTow");
				} else {
					Application.LoadLevel ("RangeTowSceneOc");
				}
				B4_triggered = false;
			} else if (rank8Menu == true) {
				Debug.Log ("R8 Leisure Dist");
				TurnItAllOff ();
				rank8Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Leisure");
				} else {
					Application.LoadLevel ("LeisureSceneOc");
				}
				B4_triggered = false;
			} else if (rank9Menu == true) {
				Debug.Log ("R9 Foreign Dist");
				TurnItAllOff ();
				rank9Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Foreign");
				} else {
					Application.LoadLevel ("ForeignSceneOc");
				}
				B4_triggered = false;
			} else if (rank10Menu == true) {
				Debug.Log ("R10 Shipyard");
				TurnItAllOff ();
				rank10Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Shipyard");
				} else {
					Application.LoadLevel ("ShipyardSceneOc");
				}
				B4_triggered = false;
			} else if (rank11Menu == true) {
				Debug.Log ("R11 Rail Network");
				TurnItAllOff ();
				rank11Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto RailNet");
				} else {
					Application.LoadLevel ("RailNetSceneOc");
				}
				B4_triggered = false;
			} else if (rank12Menu == true) {
				Debug.Log ("R12 Monument District");
				TurnItAllOff ();
				rank12Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Monument");
				} else {
					Application.LoadLevel ("MonumentSceneOc");
				}
				B4_triggered = false;
			} else if (rank13Menu == true) {
				Debug.Log ("R13 Star Fortifications");
				TurnItAllOff ();
				rank13Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto StarFort");
				} else {
					Application.LoadLevel ("StarFortSceneOc");
				}
				B4_triggered = false;
			}
		}

		// Button 5 opens rank 5 from the first index page. On the second and third index pages it
		// steps back one page instead of opening a rank. On rank pages it travels to the fifth
		// district.
		if (B5_triggered == true) {
			if (mainMenu == true) {
				Debug.Log ("Rank 5 Districts");
				TurnItAllOff ();
				rank5Menu = true;
				mainMenu = false;
				B5_triggered = false;
			} else if (mainMenu2 == true) {
				Debug.Log ("Lower Rank Districts");
				TurnItAllOff ();
				mainMenu = true;
				mainMenu2 = false;
				B5_triggered = false;
			} else if (mainMenu3 == true) {
				Debug.Log ("Lower Rank Districts");
				TurnItAllOff ();
				mainMenu2 = true;
				mainMenu3 = false;
				B5_triggered = false;
			} else if (rank1Menu == true) {
				Debug.Log ("R1 Palisade");
				rank1Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Palisade");
				} else {
					Application.LoadLevel ("PalisadeSceneOc");
				}
				B5_triggered = false;
			} else if (rank2Menu == true) {
				Debug.Log ("R2 Main Gate");
				TurnItAllOff ();
				rank2Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto MainGate");
				} else {
					Application.LoadLevel ("MainGateSceneOc");
				}
				B5_triggered = false;
			} else if (rank3Menu == true) {
				Debug.Log ("R3 Canal");
				TurnItAllOff ();
				rank3Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Canal");
				} else {
					Application.LoadLevel ("CanalSceneOc");
				}
				B5_triggered = false;
			} else if (rank4Menu == true) {
				Debug.Log ("R4 Field of Mars");
				TurnItAllOff ();
				rank4Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto FieldMars");
				} else {
					Application.LoadLevel ("FieldMarsSceneOc");
				}
				B5_triggered = false;
			} else if (rank5Menu == true) {
				Debug.Log ("R5 Parade Grounds");
				TurnItAllOff ();
				rank5Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto ParadeGrd");
				} else {
					Application.LoadLevel ("ParadeGrdSceneOc");
				}
				B5_triggered = false;
			} else if (rank6Menu == true) {
				Debug.Log ("R6 Siege Works");
				TurnItAllOff ();
				rank6Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto SiegeWorks");
				} else {
					Application.LoadLevel ("SiegeWorksSceneOc");
				}
				B5_triggered = false;
			} else if (rank7Menu == true) {
				Debug.Log ("R7 Sewer");
				TurnItAllOff ();
				rank7Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Sewer");
				} else {
					// Most offline scenes are the command target plus SceneOc; for example, Sewer
					// becomes SewerSceneOc. Spawn, Res and Stockyards map to differently named
					// scenes.
					Application.LoadLevel ("SewerSceneOc");
				}
				B5_triggered = false;
			} else if (rank8Menu == true) {
				Debug.Log ("R8 Militia Compound");
				TurnItAllOff ();
				rank8Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto MilitiaComp");
				} else {
					Application.LoadLevel ("MilitiaCompSceneOc");
				}
				B5_triggered = false;
			} else if (rank9Menu == true) {
				Debug.Log ("R9 Suburban Dist");
				TurnItAllOff ();
				rank9Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Suburb");
				} else {
					Application.LoadLevel ("SuburbSceneOc");
				}
				B5_triggered = false;
			} else if (rank10Menu == true) {
				Debug.Log ("R10 University Dist");
				TurnItAllOff ();
				rank10Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto University");
				} else {
					Application.LoadLevel ("UniversitySceneOc");
				}
				B5_triggered = false;
			} else if (rank11Menu == true) {
				Debug.Log ("R11 Steamworks");
				TurnItAllOff ();
				rank11Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Steam");
				} else {
					Application.LoadLevel ("SteamSceneOc");
				}
				B5_triggered = false;
			} else if (rank12Menu == true) {
				Debug.Log ("R12 Warehouse District");
				TurnItAllOff ();
				rank12Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto Warehouse");
				} else {
					Application.LoadLevel ("WarehouseSceneOc");
				}
				B5_triggered = false;
			} else if (rank13Menu == true) {
				Debug.Log ("R13 Vatican Hill");
				TurnItAllOff ();
				rank13Menu = false;
				mainMenu = false;
				menuOpen = false;
				if (multiplayer == true) {
					chatHack.HackTheChat ("/goto VatHill");
				} else {
					Application.LoadLevel ("VatHillSceneOc");
				}
				B5_triggered = false;
			}
		}

		// Button 6 steps through the index pages 1 to 2 to 3 and back to 1. On any rank page it
		// acts as Go Back: the rank flag is true, so none of the first three tests match, and the
		// fourth only needs all three index flags false.
		if (B6_triggered == true) {
			if (mainMenu == true) {
				Debug.Log ("Higher Rank Districts");
				TurnItAllOff ();
				mainMenu2 = true;
				mainMenu = false;
				B6_triggered = false;
			} else if (mainMenu2 == true) {
				Debug.Log ("Higher Rank Districts");
				TurnItAllOff ();
				mainMenu3 = true;
				mainMenu2 = false;
				B6_triggered = false;
			} else if (mainMenu3 == true) {
				Debug.Log ("Lowest Rank Districts");
				TurnItAllOff ();
				mainMenu = true;
				mainMenu3 = false;
				B6_triggered = false;
			} else if (mainMenu == false && mainMenu2 == false && mainMenu3 == false) {
				Debug.Log ("Back to Main");
				TurnItAllOff ();
				mainMenu = true;
				B6_triggered = false;
			}
		}

		// The close button acts only while menuOpen is true. It hides the background directly and
		// leaves menuOpen true, so the refresh below still runs but, with every page flag cleared,
		// changes no string.
		if (B7_triggered == true && menuOpen == true) {
			Debug.Log ("Closing Menu");
			TurnItAllOff ();
			menuObject.SetActive(false);
			B7_triggered = false;
		}


		// menu-specific labels
		if (menuOpen == true) {
			// The page tests are separate ifs, not an else-if chain, so if two page flags were
			// true the later block's strings would win. The transitions above keep it to one.
			if (mainMenu == true) {
				headerString = "Settlement Menu";
				opt1String = "Rank 1 Districts";
				opt2String = "Rank 2 Districts";
				opt3String = "Rank 3 Districts";
				opt4String = "Rank 4 Districts";
				opt5String = "Rank 5 Districts";
				// Option 6 on the index pages is the page-step button handled in the button 6
				// block, so its text has to match that step order.
				opt6String = "Higher Rank Districts";
				opt7String = "Click or 'M' to Close";
			}
			if (mainMenu2 == true) {
				headerString = "To District...(6-9)";
				opt1String = "Rank 6 Districts";
				opt2String = "Rank 7 Districts";
				opt3String = "Rank 8 Districts";
				opt4String = "Rank 9 Districts";
				opt5String = "Lower Rank Districts";
				opt6String = "Higher Rank Districts";
				opt7String = "Click or 'M' to Close";
			}
			if (mainMenu3 == true) {
				headerString = "To District...(10-13)";
				opt1String = "Rank 10 Districts";
				opt2String = "Rank 11 Districts";
				opt3String = "Rank 12 Districts";
				opt4String = "Rank 13 Districts";
				opt5String = "Lower Rank Districts";
				// On the last index page button 6 wraps to the first page, so this label reads
				// Lowest rather than Higher.
				opt6String = "Lowest Rank Districts";
				opt7String = "Click or 'M' to Close";
			}
			// Each rank page lists its five districts in the same order as the destination
			// branches for buttons 1 to 5. Renaming or reordering an entry here needs the matching
			// branch in every button block changed too.
			if (rank1Menu == true) {
				headerString = "Rank 1 Districts";
				opt1String = "Fields";
				opt2String = "Fishing Outpost";
				opt3String = "Forest Outpost";
				opt4String = "Residential";
				opt5String = "Palisade";
				// Every rank page shares these last two labels: button 6 returns to the first
				// index page, and button 7 closes the menu just as it does on the index pages.
				opt6String = "Go Back";
				opt7String = "Hit M to Close Menu";
			}
			if (rank2Menu == true) {
				headerString = "Rank 2 Districts";
				opt1String = "Town Square";
				opt2String = "High Street";
				opt3String = "Mines";
				opt4String = "Stockyards";
				opt5String = "Main Gate";
				opt6String = "Go Back";
				opt7String = "Hit M to Close Menu";
			}
			if (rank3Menu == true) {
				headerString = "Rank 3 Districts";
				opt1String = "Marketplace";
				opt2String = "Temple District";
				opt3String = "Plaza";
				opt4String = "Spotting Towers";
				opt5String = "Canal District";
				opt6String = "Go Back";
				opt7String = "Hit M to Close Menu";
			}
			if (rank4Menu == true) {
				headerString = "Rank 4 Districts";
				opt1String = "Inner Courtyard";
				opt2String = "Central Commons";
				opt3String = "Military Port";
				opt4String = "Port District";
				opt5String = "Field of Mars";
				opt6String = "Go Back";
				opt7String = "Hit M to Close Menu";
			}
			if (rank5Menu == true) {
				headerString = "Rank 5 Districts";
				opt1String = "Internal Roads";
				opt2String = "Champaign Faire";
				opt3String = "Inner Walls";
				opt4String = "Poor Quarter";
				opt5String = "Parade Grounds";
				opt6String = "Go Back";
				opt7String = "Hit M to Close Menu";
			}
			if (rank6Menu == true) {
				headerString = "Rank 6 Districts";
				opt1String = "Service Sector";
				opt2String = "Entertainment District";
				opt3String = "Park";
				opt4String = "Merchant Quarter";
				opt5String = "Siege Works";
				opt6String = "Go Back";
				opt7String = "Hit M to Close Menu";
			}
			if (rank7Menu == true) {
				headerString = "Rank 7 Districts";
				opt1String = "Mid-Town District";
				opt2String = "Boulevard District";
				opt3String = "Catacombs";
				opt4String = "Ranged Towers";
				opt5String = "Sewer";
				opt6String = "Go Back";
				opt7String = "Hit M to Close Menu";
			}
			if (rank8Menu == true) {
				headerString = "Rank 8 Districts";
				opt1String = "Downtown";
				opt2String = "Commercial District";
				opt3String = "Industrial District";
				opt4String = "Leisure District";
				opt5String = "Militia Compound";
				opt6String = "Go Back";
				opt7String = "Hit M to Close Menu";
			}
			if (rank9Menu == true) {
				headerString = "Rank 9 Districts";
				opt1String = "External Roads";
				opt2String = "Outer Walls";
				opt3String = "Banking District";
				opt4String = "Foreign District";
				opt5String = "Suburban District";
				opt6String = "Go Back";
				opt7String = "Hit M to Close Menu";
			}
			if (rank10Menu == true) {
				headerString = "Rank 10 Districts";
				opt1String = "Acropolis";
				opt2String = "De Beurs";
				opt3String = "Esquiline Hill";
				opt4String = "Shipyard";
				opt5String = "University District";
				opt6String = "Go Back";
				opt7String = "Hit M to Close Menu";
			}
			if (rank11Menu == true) {
				headerString = "Rank 11 Districts";
				opt1String = "Highways";
				opt2String = "Defensive Tunnels";
				opt3String = "Printing District";
				opt4String = "Rail Network";
				opt5String = "Steamworks";
				opt6String = "Go Back";
				opt7String = "Hit M to Close Menu";
			}
			if (rank12Menu == true) {
				headerString = "Rank 12 Districts";
				opt1String = "Capitoline Hill";
				opt2String = "Artillery Towers";
				opt3String = "Grand Promenade";
				opt4String = "Monument District";
				opt5String = "Warehouse District";
				opt6String = "Go Back";
				opt7String = "Hit M to Close Menu";
			}
			if (rank13Menu == true) {
				headerString = "Rank 13 Districts";
				opt1String = "Palatine Hill";
				opt2String = "Aventine Hill";
				opt3String = "Piazza della Signoria";
				opt4String = "Star Fortifications";
				opt5String = "Vatican Hill";
				opt6String = "Go Back";
				opt7String = "Hit M to Close Menu";
			}

			// Second write to the same text objects, now with the strings for the page chosen this
			// frame.
			headerText.GetComponent<TextMesh> ().text = headerString;
			buttonText1.GetComponent<TextMesh> ().text = opt1String;
			buttonText2.GetComponent<TextMesh> ().text = opt2String;
			buttonText3.GetComponent<TextMesh> ().text = opt3String;
			buttonText4.GetComponent<TextMesh> ().text = opt4String;
			buttonText5.GetComponent<TextMesh> ().text = opt5String;
			buttonText6.GetComponent<TextMesh> ().text = opt6String;
			buttonText7.GetComponent<TextMesh> ().text = opt7String;
		} else {
			// Runs every frame while menuOpen is false, so the menu stays hidden after a
			// destination is picked until M sets menuOpen again.
			menuObject.SetActive(false);
		}
	} // end of Update
		

	/// <summary>
	/// Resets the menu to no page and no pending presses. Every page transition in Update calls it
	/// before setting exactly one page flag. Afterwards no label changes until a page flag is set
	/// again, and among the buttons only button 6 can then bring back a page. Because it is public,
	/// outside callers can also leave the menu in this blank state.
	/// </summary>
	public void TurnItAllOff() {
		mainMenu = false;
		mainMenu2 = false;
		mainMenu3 = false;
		rank1Menu = false;
		rank2Menu = false;
		rank3Menu = false;
		rank4Menu = false;
		rank5Menu = false;
		rank6Menu = false;
		rank7Menu = false;
		rank8Menu = false;
		rank9Menu = false;
		rank10Menu = false;
		rank11Menu = false;
		rank12Menu = false;
		rank13Menu = false;
		B1_triggered = false;
		B2_triggered = false;
		B3_triggered = false;
		B4_triggered = false;
		B5_triggered = false;
		B6_triggered = false;
		B7_triggered = false;
	}

	} // End of SettSing_MasterMenu

} // end of namespace
