/*
 * Drives the map, travel and teleport components through the test host and asserts on what they
 * leave behind. Each test resets the host to a scene name and builds named objects with Make, then
 * steps frames or seconds while hovering, clicking, pressing gamepad buttons or delivering trigger
 * messages. It checks object presence, text meshes, positions, the goto commands sent and the
 * scenes loaded. The scene builders (MapSheetScene, MenuButtons, SettlementMenu, TravelMenu,
 * GamepadMapMenu) must run after Host.Reset, and the input helpers (Press, Pad, Choose) fix the
 * order of enter, select, release and exit that the menus are tested with.
 */
using System;
using System.Linq;
using System.Reflection;
using NoUnusedDistricts;
using UnityEngine;
using Xunit;

// The settlement map, the 3D menus, the gamepad map menu, steam works and teleports.
public class MapsAndTravelTests : GameTest {
	/// <summary>
	/// Space-separated suffixes for the SettMap_ objects; MapSheetScene makes one child per entry,
	/// and Shown looks them up by the same suffix, so a name here must match a marker's piece name
	/// exactly.
	/// </summary>
	const string Pieces = "Fields Fish Forest Residential Palisade TownSq HighSt Mines StockYd MainGate MktPlc Temple Plaza Spott Canal InnCourt CentComm MilPort Port FieldMars IntRoads ChampFaire PoorQt InnWalls ParadeGrd ServSect Ent Park MerchQt SiegeWorks MidTown Blvd RangeTow Downtown Commercial Industrial Leisure MilitiaComp ExtRoads OutWalls Banking Foreign Suburb Acropolis DeBeurs EsqHill Shipyard University DefTunnels Highways Printing RailNet Steam CapHill ArtTow GrandProm Monument Warehouse PalHill AveHill PiazSig StarFort VatHill";

	// The character sheet's map: one piece a district, the scroll texts, the trigger name and the marker;
	// "Play Assets" carries the districts in use.
	static OffUnusedDistricts MapSheetScene() {
		// The sheet is made first, so every later path under "Character Sheet/MapSheet" hangs
		// below this object.
		Make("Character Sheet/MapSheet", typeof(MapSheet));
		// Every piece starts present; the tests expect those whose district flag is off on
		// OffUnusedDistricts to be gone after the initial run.
		foreach (string p in Pieces.Split(' ')) Make("Character Sheet/MapSheet/SettMap_" + p);
		Make("Character Sheet/MapSheet/MapScroll/DistrictText", typeof(TextMesh));
		Make("Character Sheet/MapSheet/MapScroll/DepartmentText", typeof(TextMesh));
		Make("Character Sheet/MapSheet/TriggerName", typeof(TextMesh));
		Make("Character Sheet/MapSheet/HereSprite");
		// The returned OffUnusedDistricts is where each test turns on the districts in use
		// (aveHill, port, fish and so on) before time is run.
		return Make("Play Assets", typeof(ChatHack), typeof(YouAreHere), typeof(OffUnusedDistricts)).GetComponent<OffUnusedDistricts>();
	}

	/// <summary>
	/// A piece counts as shown only while GameObject.Find still returns it by its bare name.
	/// </summary>
	static bool Shown(string piece) { return GameObject.Find("SettMap_" + piece) != null; }

	[Fact]
	public void MapMarkerNamesSelectsAndTravelsToItsDistrict() {
		// The "_At" scene is the online kind: choices there are expected to send goto commands
		// rather than load scenes.
		Host.Reset("FieldsStartScene_At");
		ClientAPI.SetPlayerObject(Make("Wilderness Character"));
		// Only AveHill is in use, so after the run AveHill stays and Fish is gone.
		MapSheetScene().aveHill = true;
		GameObject marker = Make("Character Sheet/MapSheet/SettMap_AveHill/AveHill", typeof(SettMapAveHill));
		// The highlight is expected to be hidden by the initial run and to come back only on
		// hover.
		Make("SettMap_AveHill_HL");
		// Runs just past three seconds, as the other map tests do, before checking which pieces
		// were hidden.
		Host.RunFor(3.1f);
		Assert.True(Shown("AveHill"));
		Assert.False(Shown("Fish"));
		Assert.Null(GameObject.Find("SettMap_AveHill_HL"));

		// Hovering the marker alone lights its highlight and writes the district's full name into
		// TriggerName.
		Host.Hover(marker);
		Host.Frame();
		Assert.NotNull(GameObject.Find("SettMap_AveHill_HL"));
		Assert.Equal("Aventine Hill", GameObject.Find("TriggerName").GetComponent<TextMesh>().text);

		// The first click fills the district and department texts and already sends "/goto spawn";
		// the district's own goto waits for a second click.
		Input.Click();
		Host.Frames(2);
		Assert.Equal("Aventine Hill", GameObject.Find("DistrictText").GetComponent<TextMesh>().text);
		Assert.Equal("Commerce", GameObject.Find("DepartmentText").GetComponent<TextMesh>().text);
		Assert.Equal(new[] { "/goto spawn" }, AtavismCommand.Commands);

		// The second click sends "/goto AveHill" and moves HereSprite to that district's spot,
		// (-2.05, -0.78, 0).
		Input.Click();
		Host.Frame();
		Assert.Equal(new[] { "/goto spawn", "/goto AveHill" }, AtavismCommand.Commands);
		Assert.Equal(new Vector3(-2.05f, -0.78f, 0f), GameObject.Find("HereSprite").transform.localPosition);
	}

	[Fact]
	public void MapShowsTheDistrictsInUseAndTheTabAndReloadButtonAddLaterOnes() {
		Host.Reset("FieldsStartScene_At");
		ClientAPI.SetPlayerObject(Make("Wilderness Character"));
		// Port and DefTunnels are in use; MilPort, a similar name, must still be hidden.
		OffUnusedDistricts inUse = MapSheetScene();
		inUse.port = true;
		inUse.defTunnels = true;
		GameObject tab = Make("Character Sheet/Tabs/TabToMap", typeof(TabToMap));
		foreach (string s in new[] { "Sheet1", "AttributesSheet", "ManageSheet", "DistrictActionsSheet/RankMenu", "DistrictActionsSheet/ActionsMenu" }) Make("Character Sheet/" + s);
		GameObject reload = Make("Character Sheet/MapSheet/Reload", typeof(ReloadMapSheet));
		Host.RunFor(3.1f);
		Assert.True(Shown("Port"));
		Assert.True(Shown("DefTunnels"));
		Assert.False(Shown("MilPort"));
		Assert.False(Shown("Fish"));

		// Fish is turned on after the pieces were hidden, so it can only come back through the tab
		// or the reload button.
		inUse.fish = true;
		Host.Hover(tab);
		Input.Click();
		Host.Frame();
		// The tab does not restore pieces in the same frame; they are expected back within one
		// second.
		Assert.False(Shown("Fish"));
		Host.RunFor(1f);
		Assert.True(Shown("Fish"));

		// The reload button does the same refresh; 1.1 s allows for its wait.
		inUse.forest = true;
		Host.Hover(reload);
		Input.Click();
		Host.RunFor(1.1f);
		Assert.True(Shown("Forest"));
	}

	[Fact]
	public void TheMapReloadButtonTakesThePointersClickOnARigWithoutTheFirstPersonGamepad() {
		Host.Reset("FieldsStartScene_At");
		// The player object here is the third-person camera, so no first-person gamepad component
		// is on the rig.
		ClientAPI.SetPlayerObject(Make("ThrdPCamera"));
		OffUnusedDistricts inUse = MapSheetScene();
		GameObject reload = Make("Character Sheet/MapSheet/Reload", typeof(ReloadMapSheet));
		Host.RunFor(3.1f);
		Assert.False(Shown("Forest"));

		inUse.forest = true;
		// The collider must be named "PointCollider": the trigger stay with that name, followed by
		// a click, is what the reload reacts to here.
		Host.Deliver(reload, "OnTriggerStay", Make("PointCollider", typeof(Collider)).GetComponent<Collider>());
		Input.Click();
		Host.RunFor(1.1f);
		Assert.True(Shown("Forest"));
	}

	[Fact]
	public void EveryMarkersKeyAndTheMidTownOcSceneReachTheHereMarker() {
		Host.Reset("FieldsStartScene_At");
		ClientAPI.SetPlayerObject(Make("Wilderness Character"));
		Make("HereSprite");
		GameObject playAssets = Make("Play Assets", typeof(ChatHack), typeof(YouAreHere));
		YouAreHere here = playAssets.GetComponent<YouAreHere>();
		Host.Frame();
		// The district flags are all public bool fields of YouAreHere except the four listed,
		// which are not district keys.
		FieldInfo[] flags = typeof(YouAreHere).GetFields().Where(f => f.FieldType == typeof(bool) && !new[] { "canSwitch", "playerCheck", "firstP", "thirdP" }.Contains(f.Name)).ToArray();
		// Markers are found by reflection: any type whose name starts with SettMap and that has a
		// GoToDist method.
		Type[] markers = typeof(MapSheet).Assembly.GetTypes().Where(t => t.Name.StartsWith("SettMap") && t.GetMethod("GoToDist") != null).ToArray();
		// Adding or removing a marker class changes this count, so it must be updated with them.
		Assert.Equal(65, markers.Length);
		foreach (Type t in markers) {
			// Each marker gets a fresh object, and its playAssets field is set by reflection, as
			// it is not looked up.
			Component marker = Make("Marker").AddComponent(t);
			t.GetField("playAssets").SetValue(marker, playAssets);
			t.GetMethod("GoToDist").Invoke(marker, null);
			// The same YouAreHere is reused for every marker, so exactly one true flag also needs
			// the previous marker's flag to be off again after each GoToDist.
			Assert.True(flags.Count(f => (bool)f.GetValue(here)) == 1, t.Name + " sends a key no district takes");
		}

		// The Oc MidTown scene is checked separately: the player is tagged "Player" and HereSprite
		// sits under its own sheet, and one frame places it at (-0.22, -0.12, 0).
		Host.Reset("MidTownSceneOc");
		GameObject player = Make("Wilderness Character");
		player.tag = "Player";
		Make("Wilderness Character/Character Sheet/MapSheet/HereSprite");
		Make("Play Assets", typeof(ChatHack), typeof(YouAreHere));
		Host.Frame();
		Assert.Equal(new Vector3(-0.22f, -0.12f, 0f), GameObject.Find("HereSprite").transform.localPosition);
	}

	// The floating menu's texts and seven buttons (each with its highlight and text), as the 3D menus find them.
	static GameObject[] MenuButtons(Type buttonKind) {
		Make("OcMenu_Background/Header/HeaderText", typeof(TextMesh));
		// Eight slots so buttons[i] matches Option i; slot 0 stays null.
		GameObject[] buttons = new GameObject[8];
		for (int i = 1; i <= 7; i++) {
			// The component type comes from the given type's name: "Button_3D_1" trimmed of its
			// trailing '1' gives "Button_3D_", so i = 4 yields "Button_3D_4" from the same
			// assembly.
			buttons[i] = Make("OcMenu_Background/Option" + i, buttonKind.Assembly.GetType(buttonKind.Name.TrimEnd('1') + i));
			Make("OcMenu_Background/Option" + i + "/Option" + i + "Text", typeof(TextMesh));
			Make("OcMenu_Background/Option" + i + "/Option" + i + "HL", typeof(MeshRenderer));
		}
		return buttons;
	}

	/// <summary>
	/// The name matters: buttons react to a collider named "PointCollider" (one named "Hand" is
	/// ignored in the menu tests).
	/// </summary>
	static Collider PointCollider() { return new GameObject("PointCollider").AddComponent<Collider>(); }

	// The Oculus pointer enters the button, the user clicks (or gives the gamepad's select), the pointer leaves.
	static void Press(GameObject button, bool gamepad = false) {
		// One collider serves both enter and exit, so the button sees the same pointer leave that
		// entered.
		Collider pointer = PointCollider();
		Host.Deliver(button, "OnTriggerEnter", pointer);
		// The gamepad path sets Rewired's "Left Click" on player 0; the mouse path clicks once.
		if (gamepad) Rewired.ReInput.players.GetPlayer(0).SetButton("Left Click", true); else Input.Click();
		// Two frames let the press be read before the button is released and the pointer leaves.
		Host.Frames(2);
		Rewired.ReInput.players.GetPlayer(0).SetButton("Left Click", false);
		Host.Deliver(button, "OnTriggerExit", pointer);
	}

	static string Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }

	// The Oculus settlement scene: the player's body, its rig and the settlement menu's buttons.
	static GameObject[] SettlementMenu() {
		// The Oc scene with the body tagged "OculusPlayer" and the controller carrying the binder
		// whose walk modes the tests read.
		Host.Reset("FieldsStartSceneOc");
		Make("First Person Controller Oc1", typeof(Collider)).tag = "OculusPlayer";
		Make("OVRPlayerController1", typeof(Collider), typeof(OVRPlayerController_R), typeof(CharacterModes.CharacterBinder));
		Make("OVRCameraRig");
		Make("Pointer");
		GameObject[] buttons = MenuButtons(typeof(Button_3D_1));
		// The master menu is made after the buttons and texts, so everything it finds by name
		// already exists.
		Make("MasterMenu", typeof(Sett_3DMenu.SettMasterMenu));
		return buttons;
	}

	[Fact]
	public void SettlementMenuPagesThroughRanksAndMovesThePlayerToTheDesk() {
		GameObject[] buttons = SettlementMenu();
		GameObject body = GameObject.Find("First Person Controller Oc1");
		GameObject desk = Make("Behind ServSect Desk");
		desk.transform.position = new Vector3(40f, 2f, -15f);
		CharacterModes.CharacterBinder binder = GameObject.Find("OVRPlayerController1").GetComponent<CharacterModes.CharacterBinder>();
		Host.Frame();
		Assert.Null(GameObject.Find("OcMenu_Background"));

		// M opens the menu; while it is open the binder freezes the point and stops mouse walking.
		Input.TapKey(KeyCode.M);
		Host.Frame();
		Assert.Equal("Settlement Menu", Text("HeaderText"));
		Assert.True(binder.freeze_point);
		Assert.False(binder.mouse_walk);

		// From the main page, option 6 moves to a page whose first entry reads "Rank 6 Districts";
		// option 1 there opens a district list starting with Service Sector.
		Press(buttons[6]);
		Assert.Equal("Rank 6 Districts", Text("Option1Text"));
		Press(buttons[1]);
		Assert.Equal("Service Sector", Text("Option1Text"));
		// Closed on a rank page and opened again, the menu starts at its first page.
		Input.TapKey(KeyCode.M);
		Host.Frame();
		Input.TapKey(KeyCode.M);
		Host.Frame();
		Assert.Equal("Rank 1 Districts", Text("Option1Text"));
		// Pages 6 then 1 lead to Service Sector, and selecting it with the gamepad moves the body
		// to the "Behind ServSect Desk" position, (40, 2, -15), at once.
		Press(buttons[6]);
		Press(buttons[1]);
		Press(buttons[1], gamepad: true);
		Assert.Equal(desk.transform.position, body.transform.position);
		// The menu then hides itself within a second and the binder returns to look walking.
		Host.RunFor(1f);
		Assert.Null(GameObject.Find("OcMenu_Background"));
		Assert.True(binder.look_walk);
		Assert.False(binder.freeze_point);
	}

	[Fact]
	public void SettlementMenuChoiceStopsFiringOnceTheMenuHides() {
		GameObject[] buttons = SettlementMenu();
		GameObject body = GameObject.Find("First Person Controller Oc1");
		Make("Behind Port Desk").transform.position = new Vector3(60f, 1f, 8f);
		Make("Behind Res Desk").transform.position = new Vector3(-30f, 1f, 4f);
		Host.Frame();
		Input.TapKey(KeyCode.M);
		Host.Frame();
		// Option 4 opens the rank 4 page, where option 4 is Port District.
		Press(buttons[4]);
		// The pointer stays on Port District until the menu closes itself.
		Host.Deliver(buttons[4], "OnTriggerEnter", PointCollider());
		Input.Click();
		Host.RunFor(1.1f);
		// Choosing Port moved the body to (60, 1, 8); the menu hides itself while the pointer is
		// still on that option.
		Assert.Null(GameObject.Find("OcMenu_Background"));

		Input.TapKey(KeyCode.M);
		Host.Frame();
		// After reopening, a press on option 1 must only page (Option1 reads "Fields") and leave
		// the body at the port desk rather than fire the stale option again.
		Press(buttons[1]);
		Assert.Equal(new Vector3(60f, 1f, 8f), body.transform.position);
		Assert.Equal("Fields", Text("Option1Text"));
	}

	/// <summary>
	/// The travel menu for either an online ("_At") or an Oc scene, returned already open.
	/// </summary>
	static GameObject[] TravelMenu(string scene) {
		Host.Reset(scene);
		Make("Play Assets", typeof(ChatHack));
		GameObject[] buttons = MenuButtons(typeof(ButtonSing_3D_1));
		SettSing_3DMenu.SettSing_MasterMenu menu = Make("MasterMenu", typeof(SettSing_3DMenu.SettSing_MasterMenu)).GetComponent<SettSing_3DMenu.SettSing_MasterMenu>();
		// The buttons' master menu is set in the scene (the Inspector), not looked up.
		for (int i = 1; i <= 7; i++) {
			Component b = buttons[i].GetComponent("ButtonSing_3D_" + i);
			b.GetType().GetField("masterScript").SetValue(b, menu);
		}
		// One frame lets the menu start before M opens it.
		Host.Frame();
		Input.TapKey(KeyCode.M);
		Host.Frame();
		return buttons;
	}

	[Fact]
	public void TravelMenuOnlineSendsTheGotoCommand() {
		GameObject[] buttons = TravelMenu("FieldsStartScene_At");
		Assert.Equal("Settlement Menu", Text("HeaderText"));
		// Pages 6, 6 and 1 reach a list where option 3 is Esquiline Hill.
		Press(buttons[6]);
		Press(buttons[6]);
		Press(buttons[1]);
		Assert.Equal("Esquiline Hill", Text("Option3Text"));
		// Online, the gamepad select sends "/goto EsqHill", hides the menu and loads no scene.
		Press(buttons[3], gamepad: true);
		Assert.Equal(new[] { "/goto EsqHill" }, AtavismCommand.Commands);
		Assert.Null(GameObject.Find("OcMenu_Background"));
		Assert.Empty(Host.LoadedScenes);
	}

	[Fact]
	public void TravelMenuChoiceStopsFiringOnceTheMenuHides() {
		GameObject[] buttons = TravelMenu("FieldsStartScene_At");
		Press(buttons[4]);
		Press(buttons[4]);
		// Option 4 twice: the rank 4 page, then Port, sent once.
		Assert.Equal(new[] { "/goto Port" }, AtavismCommand.Commands);
		Assert.Null(GameObject.Find("OcMenu_Background"));

		Input.TapKey(KeyCode.M);
		Host.Frame();
		// These four presses only page, so no new command is sent, and they end on a list where
		// option 4 is Rail Network.
		foreach (int b in new[] { 6, 6, 6, 2 }) Press(buttons[b]);
		Assert.Equal(new[] { "/goto Port" }, AtavismCommand.Commands);
		Assert.Equal("Rail Network", Text("Option4Text"));
		Press(buttons[4]);
		Assert.Equal(new[] { "/goto Port", "/goto RailNet" }, AtavismCommand.Commands);
	}

	[Fact]
	public void TravelMenuOfflineLoadsTheDistrictsOcScene() {
		// In the Oc scene the same choice loads the district's Oc scene, "PortSceneOc", and sends
		// no command.
		GameObject[] buttons = TravelMenu("FieldsStartSceneOc");
		Press(buttons[4]);
		Assert.Equal("Port District", Text("Option4Text"));
		Press(buttons[4]);
		Assert.Equal(new[] { "PortSceneOc" }, Host.LoadedScenes);
		Assert.Empty(AtavismCommand.Commands);
	}

	// The first-person rig with the character sheet, the gamepad map and the map menu's buttons.
	static GameObject[] GamepadMapMenu() {
		Host.Reset("FieldsStartScene");
		GameObject rig = Make("Wilderness Character", typeof(QETurning));
		Make("Wilderness Character/Player Camera/PointerCam/Pointer");
		// The character sheet's control is disabled here.
		Make("Wilderness Character/Character Sheet", typeof(CharSheetControl)).GetComponent<CharSheetControl>().enabled = false;
		Make("Wilderness Character/Gamepad Map");
		Make("Wilderness Character/LooksAtMap Cam");
		Make("Minimap Follow Cam");
		Make("Wilderness Character/MapMenu_Background/Header/HeaderText", typeof(TextMesh));
		GameObject[] buttons = new GameObject[8];
		for (int i = 1; i <= 7; i++) {
			// Menu options use the Button_1..Button_7 components, looked up by name in Button_1's
			// assembly.
			buttons[i] = Make("Wilderness Character/MapMenu_Background/Option" + i, typeof(Button_1).Assembly.GetType("Button_" + i));
			Make("Wilderness Character/MapMenu_Background/Option" + i + "/Option" + i + "Text", typeof(TextMesh));
			Make("Wilderness Character/MapMenu_Background/Option" + i + "/Option" + i + "HL", typeof(MeshRenderer));
		}
		Make("Wilderness Character/MapMasterMenu", typeof(gPad_MapMasterMenu));
		// The first-person gamepad component is added last, once the pointer, sheet, maps and menu
		// exist under the rig; two frames then pass before the test starts.
		rig.AddComponent<RewiredFirstP>();
		Host.Frames(2);
		return buttons;
	}

	// The gamepad's button is pressed, held for a few frames and let go.
	static void Pad(string action) {
		Rewired.Player pad = Rewired.ReInput.players.GetPlayer(0);
		pad.SetButton(action, true);
		// Held for three frames, so the press is seen on more than one update before release.
		Host.Frames(3);
		pad.SetButton(action, false);
	}

	// The pointer rests on the option while the gamepad selects it.
	static void Choose(GameObject button) {
		Host.Hover(button);
		Pad("Left Click");
		// Clearing the hover makes the pointer leave the option after each choice.
		Host.Hover(null);
	}

	[Fact]
	public void GamepadMapMenuOpensOnTheMapButtonAndLoadsTheChosenDistrict() {
		GameObject[] buttons = GamepadMapMenu();
		Assert.Null(GameObject.Find("MapMenu_Background"));

		// The "Map Menu" gamepad action opens the menu on its main page.
		Pad("Map Menu");
		Assert.Equal("Settlement Menu", Text("HeaderText"));

		// Option 2 then option 1 loads "TownSqScene".
		Choose(buttons[2]);
		Choose(buttons[1]);
		Assert.Equal(new[] { "TownSqScene" }, Host.LoadedScenes);
	}

	[Fact]
	public void GamepadMapMenuClosedWhileAnOptionIsPointedAtDoesNotFireItOnReopening() {
		GameObject[] buttons = GamepadMapMenu();
		Pad("Map Menu");
		// The pointer rests on Close when the menu hides itself; a hidden option gets no exit.
		Host.Deliver(buttons[7], "OnTriggerEnter", PointCollider());
		Pad("Left Click");
		Assert.Null(GameObject.Find("MapMenu_Background"));

		Pad("Map Menu");
		Assert.Equal("Settlement Menu", Text("HeaderText"));
		// Option 1 must page to Rank 1 rather than let the earlier pointer on Close fire and hide
		// the menu again.
		Choose(buttons[1]);
		Assert.NotNull(GameObject.Find("MapMenu_Background"));
		Assert.Equal("Rank 1 Districts", Text("HeaderText"));
	}

	[Fact]
	public void GamepadMapMenuLoadsTheRangedTowersScene() {
		GameObject[] buttons = GamepadMapMenu();
		Pad("Map Menu");
		// Pages 6 and 2 reach a list where option 4 is Ranged Towers.
		Choose(buttons[6]);
		Choose(buttons[2]);
		Assert.Equal("Ranged Towers", Text("Option4Text"));
		Choose(buttons[4]);
		Assert.Equal(new[] { "RangeTowScene" }, Host.LoadedScenes);
	}

	[Fact]
	public void GamepadMapMenuShowsRanks11To13AndLoadsTheirDistricts() {
		// Each tuple is a rank page (after two presses of 6), the option of its district, the
		// district's name and the scene it loads.
		foreach ((int rank, int district, string name, string scene) in new[] { (2, 4, "Rail Network", "RailNetScene"), (3, 2, "Artillery Towers", "ArtTowScene"), (4, 5, "Vatican Hill", "VatHillScene") }) {
			// The scene is rebuilt each pass, so LoadedScenes holds only that pass's load.
			GameObject[] buttons = GamepadMapMenu();
			Pad("Map Menu");
			foreach (int b in new[] { 6, 6, rank }) Choose(buttons[b]);
			// Rank pages after two presses of 6 are numbered from 10: rank 2 reads "Rank 11
			// Districts".
			Assert.Equal("Rank " + (9 + rank) + " Districts", Text("HeaderText"));
			Assert.Equal(name, Text("Option" + district + "Text"));
			Choose(buttons[district]);
			Assert.Equal(new[] { scene }, Host.LoadedScenes);
		}
	}

	[Fact]
	public void SteamHotspotsMoveThePlayersAboveAndBelowAndTheSewerHotspotLoadsItsScene() {
		Host.Reset("SteamScene");
		GameObject first = Make("Wilderness Character"), third = Make("FemCaster");
		Make("Oc Player").tag = "OculusPlayer";
		Make("Above Steam").transform.position = new Vector3(0f, 30f, 5f);
		Make("Below Steam").transform.position = new Vector3(0f, -12f, 5f);
		// The mover is found by its "AboveBelow" tag; the players it moves are the first-person
		// and third-person bodies made above.
		Make("AboveBelow", typeof(SteamAboveBelow)).tag = "AboveBelow";
		GameObject up = Make("Up", typeof(MeshRenderer), typeof(ToSteamUp));
		GameObject down = Make("Down", typeof(MeshRenderer), typeof(ToSteamDown));
		GameObject sewers = Make("Grate", typeof(MeshRenderer), typeof(ToSewers));
		Host.Frame();
		// The hotspot's renderer is off until hovered.
		Assert.False(up.GetComponent<Renderer>().enabled);

		Host.Hover(up);
		Input.Click();
		Host.Frame();
		Assert.True(up.GetComponent<Renderer>().enabled);
		// Going up moves both bodies to "Above Steam", (0, 30, 5).
		Assert.Equal(new Vector3(0f, 30f, 5f), first.transform.position);
		Assert.Equal(new Vector3(0f, 30f, 5f), third.transform.position);

		Host.Hover(down);
		Input.Click();
		Host.Frame();
		// Going down moves them to "Below Steam", (0, -12, 5), without loading a scene.
		Assert.Equal(new Vector3(0f, -12f, 5f), first.transform.position);
		Assert.Empty(Host.LoadedScenes);

		// The controller goes on into the sewers; there the ladder loads the steam scene, where the
		// next ladder moves the players below (there the third person is the male body).
		Host.OnSceneLoad = scene => {
			// Only the steam scene gets new bodies and a new "Below Steam" at (0, -8, 2).
			if (scene == "SteamScene") {
				first = Make("Wilderness Character");
				third = Make("MaleCommander");
				Make("Below Steam").transform.position = new Vector3(0f, -8f, 2f);
			}
			// Every loaded scene gets a ladder, so the loop below always finds one.
			Make("Ladder", typeof(MeshRenderer), typeof(ToSteamDown));
		};
		Host.Hover(sewers);
		Input.Click();
		Host.Frame();
		Assert.Equal("SewerScene", Host.LoadedScenes.First());
		// The first ladder, in the sewer scene, loads the steam scene; the second moves the new
		// bodies below.
		for (int ladder = 0; ladder < 2; ladder++) {
			Host.Frame();
			Host.Hover(GameObject.Find("Ladder"));
			Input.Click();
			Host.Frames(2);
		}
		Assert.Equal(new[] { "SewerScene", "SteamScene" }, Host.LoadedScenes);
		Assert.Equal(new Vector3(0f, -8f, 2f), first.transform.position);
		Assert.Equal(new Vector3(0f, -8f, 2f), third.transform.position);
	}

	[Fact]
	public void CatacombsHotspotKeepsTheOculusKindAndTeleportMovesTheMmoPlayer() {
		Host.Reset("SteamSceneOc");
		GameObject catacombs = Make("Stairs", typeof(MeshRenderer), typeof(ToCatacombs));
		Host.Frame();
		// Oc hotspots take the pointer's trigger enter and a click; the loaded scene keeps the Oc
		// suffix.
		Host.Deliver(catacombs, "OnTriggerEnter", PointCollider());
		Input.Click();
		Host.Frame();
		Assert.Equal("CatacombsSceneOc", Host.LoadedScenes.First());

		Host.Reset("FieldsStartScene_At");
		GameObject player = Make("Player Object");
		ClientAPI.SetPlayerObject(player);
		GameObject target = Make("Tower Top");
		target.transform.position = new Vector3(12f, 40f, -3f);
		GameObject pad = Make("Teleport Pad", typeof(Teleport));
		pad.GetComponent<Teleport>().target = target;
		Host.Frame();
		// A click with nothing hovered leaves the player at the origin.
		Input.Click();
		Host.Frame();
		Assert.Equal(Vector3.zero, player.transform.position);
		// Only a click on the hovered pad moves the ClientAPI player to the pad's target, (12, 40,
		// -3).
		Host.Hover(pad);
		Input.Click();
		Host.Frame();
		Assert.Equal(new Vector3(12f, 40f, -3f), player.transform.position);
	}
}
