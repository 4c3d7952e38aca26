/*
 * Tests the district actions sheet, the district desks and the help screens through the test host.
 * Settlement builds a character sheet under a given root with thirteen rank buttons, five action
 * slots with their district panels and buttons, three navigation tabs and a web view for this
 * district. It also adds the ActionHolder, HoldingtheID and Play Assets objects, and returns the
 * disabled OffUnusedDistricts whose bool fields say which districts are in use. Choose resets the
 * host, builds that settlement, marks districts in use, picks a rank and clicks a slot, so each
 * case then checks the scene loaded or the command issued. Desk wires a district desk by hand.
 */
using System;
using System.Linq;
using Building_Data;
using NoUnusedDistricts;
using UnityEngine;
using Xunit;

// District actions, desks and the help menu.
public class DistrictActionsAndDesksTests : GameTest {
	/// <summary>
	/// Root of the headset rig. The travel test expects the same buttons under it to load scene
	/// names ending in Oc.
	/// </summary>
	const string Rig = "Oculus Player Sing/OVRPlayerController1/OVRCameraRig/RightEyeAnchor";
	/// <summary>
	/// Indexed by slot minus one in Settlement, so Button1 gets DistrictButton1 and Button5 gets
	/// DistrictButton5.
	/// </summary>
	static readonly Type[] DistrictButtons = { typeof(DistrictButton1), typeof(DistrictButton2), typeof(DistrictButton3), typeof(DistrictButton4), typeof(DistrictButton5) };

	// The player's character sheet under the given root, with its district actions sheet, and the
	// settlement objects the sheet looks up: "Play Assets" (OffUnusedDistricts holding the districts
	// in use, its map work left to the map's tests; ChatHack), "ActionHolder" and "HoldingtheID" (district 12).
	static OffUnusedDistricts Settlement(string root) {
		// Both tabs, the four other pages and the district actions sheet go under the root's
		// "Character Sheet".
		string sheet = root + "/Character Sheet", da = sheet + "/DistrictActionsSheet";
		Make(sheet + "/Tabs/DistActionsTab", typeof(TabToDistActions));
		Make(sheet + "/Tabs/AllDistActionsTab", typeof(TabtoAllDistAct));
		foreach (string s in new[] { "Sheet1", "AttributesSheet", "ManageSheet", "MapSheet" }) Make(sheet + "/" + s);
		Make(da, typeof(DistrictActionsMenu));
		Make(da + "/RankHeader", typeof(MeshRenderer));
		// Thirteen ranks, each with a RankButton renderer and a text renderer. The tests pick
		// ranks 1, 2, 4 and 8 to 13.
		for (int i = 1; i <= 13; i++) {
			Make(da + "/RankMenu/Rank" + i + "Button", typeof(MeshRenderer), typeof(RankButton));
			Make(da + "/RankMenu/Rank" + i + "Text", typeof(MeshRenderer));
		}
		for (int i = 1; i <= 5; i++) {
			Make(da + "/ActionsMenu/District" + i, typeof(MeshRenderer));
			Make(da + "/ActionsMenu/Action" + i, typeof(MeshRenderer));
			Make(da + "/ActionsMenu/Button" + i, typeof(MeshRenderer), DistrictButtons[i - 1]);
		}
		Make(da + "/ActionsMenu/ForwardTab", typeof(MeshRenderer), typeof(ForwardButton));
		Make(da + "/ActionsMenu/BackTab", typeof(MeshRenderer), typeof(BackButton));
		Make(da + "/ActionsMenu/MenuTab", typeof(MeshRenderer), typeof(MenuButton));
		Make(da + "/ThisDistrict", typeof(CoherentUIView), typeof(GetDistActID), typeof(GetDistActURL));
		Make("ActionHolder", typeof(Animator), typeof(DistrictActionAnims));
		// dID 12 is set and the component disabled right after, so the value stays without its
		// updates running.
		Make("HoldingtheID").AddComponent<GetCharID>().dID = 12;
		GameObject.Find("HoldingtheID").GetComponent<GetCharID>().enabled = false;
		// Disabled so it does no map work. Its bool fields stay false until a test sets them.
		OffUnusedDistricts inUse = Make("Play Assets", typeof(ChatHack)).AddComponent<OffUnusedDistricts>();
		inUse.enabled = false;
		return inUse;
	}

	/// <summary>
	/// Asserts the target exists first, since GameObject.Find returns null for inactive objects.
	/// Two frames follow the click.
	/// </summary>
	static void Click(string path) {
		GameObject target = GameObject.Find(path);
		Assert.NotNull(target);
		Host.Hover(target);
		Input.Click();
		Host.Frames(2);
	}

	/// <summary>
	/// The main texture's name, e.g. "Header 05" after rank 1, so a header or a highlight can be
	/// checked by name.
	/// </summary>
	static string Shown(string path) { return GameObject.Find(path).GetComponent<Renderer>().material.mainTexture.name; }

	// The slots whose panel shows; each panel's button shows with it.
	static int[] PanelsShown(string da) {
		// Slots 1 to 5 whose District panel is active. The assert below requires the active Button
		// slots to be the same set; with fields, fish and res in use at rank 1 both give 1, 2 and
		// 4.
		int[] panels = Enumerable.Range(1, 5).Where(i => GameObject.Find(da + "/ActionsMenu/District" + i) != null).ToArray();
		Assert.Equal(panels, Enumerable.Range(1, 5).Where(i => GameObject.Find(da + "/ActionsMenu/Button" + i) != null).ToArray());
		return panels;
	}

	/// <summary>
	/// Only fields, fish and res are in use. This district's tab puts the action page in the view.
	/// The all-actions tab shows the rank chooser, whose header follows the rank shown through the
	/// forward, back and menu tabs, and a slot's button plays its action and loads its scene.
	/// </summary>
	[Fact]
	public void DistrictActionsShowThisDistrictThenEachRanksDistrictsInUseAndPlayTheChosenAction() {
		Serve("distactions");
		Host.Reset("SettlementScene");
		const string da = "Player/Character Sheet/DistrictActionsSheet";
		OffUnusedDistricts inUse = Settlement("Player");
		inUse.fields = inUse.fish = inUse.res = true;
		Host.Frame();

		Click("Player/Character Sheet/Tabs/DistActionsTab");
		Coherent.UI.View page = GameObject.Find(da + "/ThisDistrict").GetComponent<CoherentUIView>().View;
		// RunUntil stops at the first frame the URL is set, with a limit of 50; the assert fails
		// if the limit is reached.
		Assert.True(Host.RunUntil(() => page.URL != null, 50));
		Assert.Equal("http://game.example/p/unity/action/7", page.URL);

		Click("Player/Character Sheet/Tabs/AllDistActionsTab");
		Assert.Null(GameObject.Find(da + "/ThisDistrict"));
		Assert.Equal("Header 00", Shown(da + "/RankHeader"));
		Click(da + "/RankMenu/Rank1Button");
		Assert.Null(GameObject.Find(da + "/RankMenu"));
		Assert.Equal("Header 05", Shown(da + "/RankHeader"));
		Assert.Equal(new[] { 1, 2, 4 }, PanelsShown(da));
		Assert.Null(GameObject.Find(da + "/ActionsMenu/Button3"));
		Click(da + "/ActionsMenu/ForwardTab");
		Assert.Equal("Header 06", Shown(da + "/RankHeader"));
		Assert.Equal("DA_ForwardTabHL", Shown(da + "/ActionsMenu/ForwardTab"));
		Click(da + "/ActionsMenu/BackTab");
		Assert.Equal("Header 05", Shown(da + "/RankHeader"));
		Host.Hover(GameObject.Find(da + "/ActionsMenu/MenuTab"));
		Host.Frame();
		Assert.Equal("DA_MenuTabHL", Shown(da + "/ActionsMenu/MenuTab"));
		Click(da + "/ActionsMenu/MenuTab");
		Assert.Null(GameObject.Find(da + "/ActionsMenu"));
		Assert.Equal("Header 00", Shown(da + "/RankHeader"));
		// Back through this district's tab, the chooser takes a new rank.
		Click(da + "/RankMenu/Rank1Button");
		Click("Player/Character Sheet/Tabs/DistActionsTab");
		Click("Player/Character Sheet/Tabs/AllDistActionsTab");
		Click(da + "/RankMenu/Rank2Button");
		Assert.Equal("Header 06", Shown(da + "/RankHeader"));
		Click(da + "/ActionsMenu/MenuTab");

		Click(da + "/RankMenu/Rank1Button");
		// When the action's scene loads, ModelCurrent with DoActionAgain appears under the sheet,
		// as that scene would provide it.
		Host.OnSceneLoad = scene => Make("Player/Character Sheet/ModelCurrent", typeof(MeshRenderer), typeof(DoActionAgain));
		// The bool "Action1" at the end of the click's frame, when the Animator takes it, and of the next.
		Animator actor = GameObject.Find("ActionHolder").GetComponent<Animator>();
		Func<string, bool[]> play = path => {
			Host.Hover(GameObject.Find(path));
			Input.Click();
			return new[] { 1, 2 }.Select(i => { Host.Frame(); return actor.GetBool("Action1"); }).ToArray();
		};
		// The click sets "Action1" for one frame only and loads FieldsScene. Five seconds later,
		// clicking ModelCurrent plays it the same way, with no errors logged.
		Assert.Equal(new[] { true, false }, play(da + "/ActionsMenu/Button1"));
		Assert.Equal(new[] { "FieldsScene" }, Host.LoadedScenes);
		Host.RunFor(5);
		Assert.Equal(new[] { true, false }, play("Player/Character Sheet/ModelCurrent"));
		Assert.Empty(Host.Errors);
	}

	// Opens the rank chooser on a fresh settlement whose districts in use are set by inUse after the
	// scene starts, as the game server's come, picks the rank and clicks the slot's button, which must
	// show with its panel; gives the slots whose panels showed.
	static int[] Choose(string scene, string root, int rank, int slot, Action<OffUnusedDistricts> inUse) {
		Host.Reset(scene);
		ClientAPI.Reset();
		string da = root + "/Character Sheet/DistrictActionsSheet";
		OffUnusedDistricts districts = Settlement(root);
		Host.Frame();
		inUse(districts);
		// Setting ChooseRank opens the rank chooser without the tab, and two frames let it show.
		GameObject.Find(da).GetComponent<DistrictActionsMenu>().ChooseRank = true;
		Host.Frames(2);
		Click(da + "/RankMenu/Rank" + rank + "Button");
		int[] shown = PanelsShown(da);
		// The slot must be among the shown panels before its button is clicked.
		Assert.Contains(slot, shown);
		Click(da + "/ActionsMenu/Button" + slot);
		return shown;
	}

	[Fact]
	public void EachPanelShowsForItsDistrictInUseAndItsButtonGoesThere() {
		// One district in use per case, e.g. port alone at rank 4 shows only slot 5, whose button
		// loads PortScene.
		Assert.Equal(new[] { 5 }, Choose("SettlementScene", "Player", 4, 5, u => u.port = true));
		Assert.Equal(new[] { "PortScene" }, Host.LoadedScenes);
		Assert.Equal(new[] { 3 }, Choose("SettlementScene", "Player", 9, 3, u => u.outWalls = true));
		Assert.Equal(new[] { "OutWallsScene" }, Host.LoadedScenes);
		Assert.Equal(new[] { 5 }, Choose("SettlementScene", "Player", 12, 5, u => u.artTow = true));
		Assert.Equal(new[] { "ArtTowScene" }, Host.LoadedScenes);
		// After the ArtTow click, ActionHolder's Action holds 60.
		Assert.Equal(60, GameObject.Find("ActionHolder").GetComponent<DistrictActionAnims>().Action);
		// With these five districts in use, rank 9 shows slots 1 and 2, with slot 2 going to
		// banking. Rank 12 shows slot 1 only, going to CapHill.
		Action<OffUnusedDistricts> issued = u => u.fields = u.fish = u.extRoads = u.capHill = u.banking = true;
		Assert.Equal(new[] { 1, 2 }, Choose("SettlementScene", "Player", 9, 2, issued));
		Assert.Equal(new[] { "BankingScene" }, Host.LoadedScenes);
		Assert.Equal(new[] { 1 }, Choose("SettlementScene", "Player", 12, 1, issued));
		Assert.Equal(new[] { "CapHillScene" }, Host.LoadedScenes);
	}

	// Every district in use.
	static void AllInUse(OffUnusedDistricts districts) {
		// Sets every public bool field by reflection, so every district flag is true whatever its
		// name.
		foreach (var f in typeof(OffUnusedDistricts).GetFields().Where(f => f.FieldType == typeof(bool))) f.SetValue(districts, true);
	}

	[Fact]
	public void ButtonsGoToTheScenesAndPlacesTheTravelMenusName() {
		// Each tuple holds the scene, root, rank, slot and the expected place. In
		// FieldsStartScene_At the button issues a "/goto" command instead of loading a scene, so
		// that case reads the command list.
		var cases = new[] {
			("SettlementScene", "Player", 11, 1, "HighwaysScene"),
			("SettlementScene", "Player", 13, 2, "AveHillScene"),
			("SettlementScene", "Player", 4, 3, "FieldMarsScene"),
			("SettlementScene", "Player", 13, 3, "PiazSigScene"),
			("SettlementScene", "Player", 10, 4, "ShipyardScene"),
			("SettlementScene", "Player", 8, 5, "MilitiaCompScene"),
			("SettlementScene", Rig, 4, 3, "FieldMarsSceneOc"),
			("SettlementScene", Rig, 13, 2, "AveHillSceneOc"),
			("FieldsStartScene_At", "Player", 9, 1, "/goto ExtRoads"),
		};
		foreach (var (scene, root, rank, slot, place) in cases) {
			Choose(scene, root, rank, slot, AllInUse);
			Assert.Equal(new[] { place }, scene == "FieldsStartScene_At" ? AtavismCommand.Commands.ToArray() : Host.LoadedScenes.ToArray());
			Assert.Empty(Host.Errors);
		}
	}

	// A district desk as the scene wires it (DeskCamSwitch's fields are set in the scene), the
	// player with its camera, the settlement menu, and a building of district 12 with the desk's
	// hotspot.
	static DeskCamSwitch Desk(string district) {
		// The player stands at (10, 5, 20). The tests expect the player camera at the DeskCam's
		// (300, 80, 300) while the desk is open, and at (10, 5.9, 20), 0.9 above the player, after
		// leaving it.
		GameObject player = Make("Player");
		player.transform.position = new Vector3(10, 5, 20);
		GameObject settMenu = Make("Settlement Menu");
		// The settlement menu starts inactive. The Sett button test expects it active afterwards.
		settMenu.SetActive(false);
		GameObject desk = Make(district + " Desk", typeof(DeskCamSwitch));
		Make(district + " Desk/DeskCam").transform.position = new Vector3(300, 80, 300);
		foreach (string b in new[] { "Filigree Map", "Filigree Web", "Filigree Sett", "Pot Back" }) {
			Make(district + " Desk/DeskMenu/" + b, typeof(SpriteRenderer), typeof(DeskButton));
		}
		DeskCamSwitch cams = desk.GetComponent<DeskCamSwitch>();
		cams.deskCam = GameObject.Find(district + " Desk/DeskCam");
		cams.webView = Make(district + " Desk/Web View", typeof(CoherentUIView));
		cams.player = player;
		cams.playerCam = Make("Player/Player Camera", typeof(Camera));
		cams.distDesk = desk;
		cams.menuScript = GameObject.Find(district + " Desk/DeskMenu").AddComponent<DeskMenu>();
		cams.playAssets = Make("Play Assets");
		cams.settMenu = settMenu;
		// The hall's BuildingData carries dID 12. Its hotspot gets the component named "Activate"
		// plus the district, e.g. ActivateAcropolis.
		Make("Rank 1 " + district + " Hall", typeof(BuildingData)).GetComponent<BuildingData>().dID = 12;
		Make("Rank 1 " + district + " Hall/Desk Hotspot", typeof(DeskCamSwitch).Assembly.GetType("Activate" + district));
		return cams;
	}

	[Fact]
	public void DeskOpensAtTheHotspotShowsTheDistrictPageAndGoesBack() {
		Host.Reset("SettlementScene");
		DeskCamSwitch cams = Desk("Acropolis");
		// A second building with dID 13, whose hotspot opens the same desk.
		Make("Rank 1 Acropolis Tower", typeof(BuildingData)).GetComponent<BuildingData>().dID = 13;
		Make("Rank 1 Acropolis Tower/Desk Hotspot", typeof(ActivateAcropolis));
		Transform cam = cams.playerCam.transform;
		Host.Frame();
		// The desk starts hidden, so GameObject.Find gives null until the hotspot is clicked.
		Assert.Null(GameObject.Find("Acropolis Desk"));

		Click("Rank 1 Acropolis Hall/Desk Hotspot");
		Host.Frames(5);
		Assert.NotNull(GameObject.Find("Acropolis Desk"));
		Assert.Equal(new Vector3(300, 80, 300), cam.position);
		// The far clip is 3000 at the desk and back to 1000 after Pot Back.
		Assert.Equal(3000f, cam.GetComponent<Camera>().farClipPlane);

		Click("Acropolis Desk/DeskMenu/Filigree Web");
		// The page's path ends in the building's dID: 12 from the hall here, 13 from the tower
		// below.
		Assert.Equal("http://game.example/set_did/12", cams.webView.GetComponent<CoherentUIView>().View.URL);
		Assert.NotNull(GameObject.Find("Acropolis Desk/Web View"));

		Click("Acropolis Desk/DeskMenu/Pot Back");
		Assert.Null(GameObject.Find("Acropolis Desk"));
		Assert.Equal(new Vector3(10, 5.9f, 20), cam.position);
		Assert.Equal(1000f, cam.GetComponent<Camera>().farClipPlane);

		// A second building of the district opens the same desk on its own district's page.
		Click("Rank 1 Acropolis Tower/Desk Hotspot");
		Click("Acropolis Desk/DeskMenu/Filigree Web");
		Assert.Equal("http://game.example/set_did/13", cams.webView.GetComponent<CoherentUIView>().View.URL);
	}

	/// <summary>
	/// After Map hides the web view, Web must bring it back.
	/// </summary>
	[Fact]
	public void DeskShowsTheDistrictPageAgainAfterTheMap() {
		Host.Reset("SettlementScene");
		Desk("Banking");
		Host.Frame();
		Click("Rank 1 Banking Hall/Desk Hotspot");
		Click("Banking Desk/DeskMenu/Filigree Web");
		Click("Banking Desk/DeskMenu/Filigree Map");
		Assert.Null(GameObject.Find("Banking Desk/Web View"));
		Click("Banking Desk/DeskMenu/Filigree Web");
		Assert.NotNull(GameObject.Find("Banking Desk/Web View"));
	}

	/// <summary>
	/// After closing and reopening the desk, one click on Web must leave the web view shown.
	/// </summary>
	[Fact]
	public void ReopenedDeskTakesAClickOnWebAsWebAlone() {
		Host.Reset("SettlementScene");
		Desk("Banking");
		Host.Frame();
		Click("Rank 1 Banking Hall/Desk Hotspot");
		Click("Banking Desk/DeskMenu/Pot Back");
		Assert.Null(GameObject.Find("Banking Desk"));
		Click("Rank 1 Banking Hall/Desk Hotspot");
		Click("Banking Desk/DeskMenu/Filigree Web");
		Assert.NotNull(GameObject.Find("Banking Desk/Web View"));
	}

	[Fact]
	public void DeskSettlementButtonShowsTheSettlementMenuFromThePlayersView() {
		Host.Reset("SettlementScene");
		DeskCamSwitch cams = Desk("Canal");
		Host.Frame();
		Click("Rank 1 Canal Hall/Desk Hotspot");
		// The cursor is hidden before the click, so a visible cursor afterwards shows the Sett
		// button turned it on.
		Cursor.visible = false;
		Click("Canal Desk/DeskMenu/Filigree Sett");
		Host.Frames(5);
		Assert.NotNull(GameObject.Find("Settlement Menu"));
		Assert.Null(GameObject.Find("Canal Desk"));
		Assert.Equal(new Vector3(10, 5.9f, 20), cams.playerCam.transform.position);
		Assert.True(Cursor.visible);
	}

	[Fact]
	public void CloseDesksShowsItsObjectSixSecondsAfterItStarts() {
		Host.Reset("SettlementScene");
		GameObject desks = Make("Desks");
		desks.SetActive(false);
		Make("Desk Closer", typeof(CloseDesks)).GetComponent<CloseDesks>().offDesks = desks;
		// Hidden at 5.9 s; 0.2 s more, 6.1 s in all, and it shows.
		Host.RunFor(5.9f);
		Assert.False(desks.activeSelf);
		Host.RunFor(0.2f);
		Assert.True(desks.activeSelf);
	}

	[Fact]
	public void HelpButtonOpensTheQuestionsAQuestionShowsItsAnswerAndBackReturns() {
		Host.Reset("MainMenu");
		// Five topics, each with an Ask, a Go and an Answer. shown() checks only the NoChar set,
		// HowLogin's answer, the background and Back.
		string[] topics = { "HowLogin", "NoAccount", "NoChar", "BlankFrozen", "SlowView" };
		Make("Help_Button", typeof(MeshRenderer), typeof(HelpButton));
		Make("Help_Background");
		Make("Double Click");
		foreach (string t in topics) {
			Make("Help_" + t + "Ask");
			HelpGoButton go = Make("Help_" + t + "Go", typeof(MeshRenderer), typeof(HelpGoButton)).GetComponent<HelpGoButton>();
			go.myAsk = GameObject.Find("Help_" + t + "Ask");
			go.myAnswer = Make("Help_" + t + "Answer");
		}
		Make("Help_Back", typeof(MeshRenderer), typeof(HelpBackButton));
		Host.Frame();
		Func<string[]> shown = () => new[] { "Help_Background", "Help_NoCharAsk", "Help_NoCharGo", "Help_NoCharAnswer", "Help_HowLoginAnswer", "Help_Back" }
			.Where(n => GameObject.Find(n) != null).ToArray();
		Assert.Empty(shown());

		Click("Help_Button");
		Assert.Equal(new[] { "Help_Background", "Help_NoCharAsk", "Help_NoCharGo" }, shown());
		Click("Help_NoCharGo");
		Assert.Equal(new[] { "Help_Background", "Help_NoCharAnswer", "Help_Back" }, shown());
		Click("Help_Back");
		Assert.Equal(new[] { "Help_Background", "Help_NoCharAsk", "Help_NoCharGo" }, shown());
		Click("Help_Button");
		Assert.Empty(shown());
		// Double Click stays active through every step.
		Assert.NotNull(GameObject.Find("Double Click"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void HelpOverlayShowsAtStartClosesAfterTenSecondsAndTogglesWithHOrEscape() {
		Host.Reset("FieldsScene");
		StartupSingleplayer help = Make("Help", typeof(StartupSingleplayer)).GetComponent<StartupSingleplayer>();
		// showInfo is still true at 9.9 s and false at 10.1 s. H then shows it and Escape hides
		// it.
		Host.RunFor(9.9f);
		Assert.True(help.showInfo);
		Host.RunFor(0.2f);
		Assert.False(help.showInfo);
		Input.TapKey(KeyCode.H);
		Host.Frame();
		Assert.True(help.showInfo);
		Input.TapKey(KeyCode.Escape);
		Host.Frame();
		Assert.False(help.showInfo);
	}
}
