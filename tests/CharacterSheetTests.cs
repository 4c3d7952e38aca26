/*
 * Drives the first-person character sheet through the test host. Each test builds scene objects at
 * the slash paths the game's scripts look up and points GAME_SERVER at a GameServer over the
 * charsheet fixtures. It then advances frames, taps keys, clicks or presses gamepad buttons, and
 * checks which pages are active and what texts and textures they show. Player assembles the whole
 * sheet and sets by hand what the scene would. Click, TextOf and TextureOf reach parts under the
 * player's sheet. ServeCopy serves a writable copy, so a test can edit a JSON answer and then
 * check that a reload button fetches it again.
 */
using System;
using System.IO;
using System.Linq;
using Stubs;
using UnityEngine;
using Xunit;

// The character sheet on the first-person player, its pages, tabs and web pages,
// the announcements sign and the hour of day.
public class CharacterSheetTests : GameTest {
	/// <summary>
	/// Scene path of the sheet under the player. Find builds its paths from "Wilderness Character"
	/// plus "Character Sheet/", so a change here must be matched there.
	/// </summary>
	const string Sheet = "Wilderness Character/Character Sheet";
	/// <summary>
	/// The order matters: the attributes test reads each name plus "Score" under AttributesSheet in
	/// this order and compares the eighteen texts with a fixed array of eighteen values.
	/// </summary>
	static readonly string[] Attributes = { "Might", "Celerity", "Toughness", "Charm", "Guile", "Mettle", "Arithmetic", "Management",
		"Acumen", "Fervor", "Philosophy", "Grace", "Reason", "Creativity", "Judgement", "Oratory", "Influence", "Leadership" };

	// The game server on a copy of tests/data/charsheet, so that a test can change an answer between fetches.
	string ServeCopy() {
		// The copy lives under the test's dataPath, so an edit changes the copy and not the
		// fixtures beside the test assembly.
		string root = Path.Combine(dataPath, "server");
		string from = Path.Combine(AppContext.BaseDirectory, "data", "charsheet");
		// Copies every file under the fixture folder at the same relative path. File.Copy without
		// overwrite throws if a target already exists, so this runs once per dataPath.
		foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories)) {
			string to = Path.Combine(root, Path.GetRelativePath(from, f));
			// CreateDirectory does nothing for folders that exist, so nested folders such as
			// unity/attributes are made on the first file that needs them.
			Directory.CreateDirectory(Path.GetDirectoryName(to));
			File.Copy(f, to);
		}
		// The server starts only after every file is copied. WWW reads GAME_SERVER on each request
		// and sends just the path and query there, so the game's full URLs reach this copy.
		server = new GameServer(root);
		Environment.SetEnvironmentVariable("GAME_SERVER", server.Url);
		return root;
	}

	// The id the login scene left on "HoldingtheID".
	static void Holder(int id) {
		// The same id goes into both fields: 57 gives a lastURL ending in /char/57 and a char_ID
		// of 57.
		Make("Saver", typeof(LoginSaver));
		GetCharID holder = Make("HoldingtheID", typeof(GetCharID)).GetComponent<GetCharID>();
		holder.lastURL = "http://game.example/char/" + id;
		holder.char_ID = id;
	}

	/// <summary>
	/// Makes a TextMesh at the path and seeds its text, "-" unless given. The attribute scores are
	/// seeded empty so that a written score shows.
	/// </summary>
	static GameObject Text(string path, string text = "-") {
		GameObject go = Make(path, typeof(TextMesh));
		go.GetComponent<TextMesh>().text = text;
		return go;
	}

	/// <summary>
	/// Each texture is named after its entry, so TextureOf can say which one a renderer got. For
	/// example, Tex("Owl", "Heron") gives Owl at index 0 and Heron at index 1.
	/// </summary>
	static Texture[] Tex(params string[] names) { return names.Select(n => (Texture)new Texture2D(2, 2) { name = n }).ToArray(); }

	// Page one with its texts and icons; the icon textures are the ones set on it in the scene.
	static CharSheetMain Page1(string sheet) {
		// The five texts and ten icon renderers are made first, then CharSheetMain goes on Sheet1
		// itself, the parent of them all.
		foreach (string t in new[] { "TitleName", "Level", "Rank", "Imp", "SettName" }) Text(sheet + "/Sheet1/" + t);
		foreach (string i in new[] { "Portrait", "Culture", "Philosophy", "Religion", "Season", "Zodiac", "Lunar", "Day", "Color1", "Color2" }) {
			Make(sheet + "/Sheet1/" + i, typeof(MeshRenderer));
		}
		CharSheetMain main = Make(sheet + "/Sheet1", typeof(CharSheetMain)).GetComponent<CharSheetMain>();
		// The main-page test expects Heron for the zodiac and Crimson then Azure for the two
		// colours, so each array needs those names among its entries.
		main.Zodiacs = Tex("Owl", "Heron");
		main.Seasons = Tex("Autumn", "Winter");
		main.Phases = Tex("Waxing");
		main.Days = Tex("Thursday");
		main.Colors = Tex("Azure", "Crimson");
		main.Religions = Tex("Old Faith");
		main.Cultures = Tex("Hill Folk");
		main.Philosophies = Tex("Stoic");
		return main;
	}

	// The first-person player carrying the whole character sheet, by the names the code looks up.
	static GameObject Player() {
		// Character 57 is the one whose files under unity/attributes, unity/character_report and
		// unity/char_gear the reload tests edit.
		Holder(57);
		Make("Minimap Follow Cam", typeof(Camera), typeof(MinimapCamFollow));
		// Both this MouseLook and the camera's are checked: off while the sheet is open, on again
		// after it closes.
		GameObject player = Make("Wilderness Character", typeof(CharacterController), typeof(QETurning), typeof(MouseLook));
		player.tag = "Player";
		Make("Wilderness Character/Player Camera", typeof(MouseLook));
		Make("Wilderness Character/Player Camera/PointerCam/Pointer");
		Make("Wilderness Character/LooksAtMap Cam");
		Make("Wilderness Character/Gamepad Map");
		// RetrieveCharID goes on the sheet root first. CharSheetControl is made at the same path
		// only after every page and tab below it exists.
		Make(Sheet, typeof(RetrieveCharID));
		// The two district-action tabs are bare objects here, with no behaviour.
		Make(Sheet + "/Tabs/DistActionsTab");
		Make(Sheet + "/Tabs/AllDistActionsTab");
		Make(Sheet + "/Tabs/CharacterTab", typeof(TabToCharacter));
		Make(Sheet + "/Tabs/AttributesTab", typeof(TabToAttributes));
		Make(Sheet + "/Tabs/GearTab", typeof(TabToGear));
		Make(Sheet + "/Tabs/PropertyTab", typeof(TabToProperty));
		Make(Sheet + "/Tabs/UnitsTab", typeof(TabToUnits));
		Make(Sheet + "/Tabs/ReloadTab", typeof(TabToReload));
		Make(Sheet + "/Tabs/ManageTab", typeof(TabToManage));
		Make(Sheet + "/Tabs/GearManageTab", typeof(TabToGearManage));
		Make(Sheet + "/Tabs/StorageTab", typeof(TabToStorage));
		Make(Sheet + "/Tabs/RelationsTab", typeof(TabToRelations));
		Make(Sheet + "/Tabs/ActionsTab", typeof(TabToActions));
		CharSheetMain main = Page1(Sheet);
		Make(Sheet + "/Sheet1/Reload", typeof(ReloadCharSheet));
		// Score texts start empty so a fetched score is told apart from no fetch.
		foreach (string a in Attributes) Text(Sheet + "/AttributesSheet/" + a + "Score", "");
		Make(Sheet + "/AttributesSheet", typeof(AttributesSheet));
		Make(Sheet + "/AttributesSheet/Reload", typeof(ReloadAttribSheet));
		// ManageSheet carries the web view. The management tabs and the four reload buttons under
		// it load their pages into that view.
		Make(Sheet + "/ManageSheet", typeof(CoherentUIView));
		Make(Sheet + "/ManageSheet/ReloadManage", typeof(ReloadManageSheet));
		Make(Sheet + "/ManageSheet/ReloadArms", typeof(ReloadGearManageSheet));
		Make(Sheet + "/ManageSheet/ReloadStorage", typeof(ReloadStorage));
		Make(Sheet + "/ManageSheet/ReloadActions", typeof(ReloadActionsSheet));
		Make(Sheet + "/MapSheet");
		Make(Sheet + "/DistrictActionsSheet/RankMenu");
		Make(Sheet + "/DistrictActionsSheet/ActionsMenu");
		// Each general slot gets an icon renderer and a name text, e.g. MeleeIcon and MeleeName.
		// The gear tests read these after each fetch.
		string gen = Sheet + "/GearSheet/GenGearSheet/";
		foreach (string s in new[] { "Melee", "RangedW", "Armor", "Buff", "RangedSp", "Blessing" }) {
			Make(gen + s + "Icon", typeof(MeshRenderer));
			Text(gen + s + "Name");
		}
		// Six numbered slots each for primary and secondary class gear, each with an item name and
		// a slot name, plus six property slots. The tests read slots 1 to 3.
		for (int i = 1; i <= 6; i++) {
			Make(Sheet + "/GearSheet/ClassGearSheet/Prim" + i + "Icon", typeof(MeshRenderer));
			Text(Sheet + "/GearSheet/ClassGearSheet/Prim" + i + "Name");
			Text(Sheet + "/GearSheet/ClassGearSheet/PrimSlot" + i + "Name");
			Make(Sheet + "/GearSheet/SecClassGearSheet/Sec" + i + "Icon", typeof(MeshRenderer));
			Text(Sheet + "/GearSheet/SecClassGearSheet/Sec" + i + "Name");
			Text(Sheet + "/GearSheet/SecClassGearSheet/SecSlot" + i + "Name");
			Make(Sheet + "/PropertySheet/Prop" + i, typeof(MeshRenderer));
			Text(Sheet + "/PropertySheet/Prop" + i + "Name");
		}
		// The gear page components and their tab and reload objects are made after all their slots
		// exist.
		Make(Sheet + "/GearSheet/GenGearSheet", typeof(GearSheet));
		Make(Sheet + "/GearSheet/ClassGearSheet", typeof(ClassGearSheet));
		Make(Sheet + "/GearSheet/SecClassGearSheet", typeof(SecClassGearSheet));
		Make(Sheet + "/GearSheet/GenGearTab", typeof(TabToGenGear));
		Make(Sheet + "/GearSheet/ClassGearTab", typeof(TabToClassGear));
		Make(Sheet + "/GearSheet/SecGearTab", typeof(TabToSecClassGear));
		Make(Sheet + "/GearSheet/ReloadGen", typeof(ReloadGenGear));
		Make(Sheet + "/GearSheet/ReloadClass", typeof(ReloadClassGear));
		Make(Sheet + "/GearSheet/ReloadSec", typeof(ReloadSecGear));
		Make(Sheet + "/PropertySheet", typeof(PropertySheet));
		// Pages with no behaviour of their own. They only need to exist, so that tab switching and
		// PagesShown can find them.
		foreach (string s in new[] { "UnitsSheet", "ActionsSheet", "AbilitiesSheet", "BondsSheet", "PledgesSheet" }) Make(Sheet + "/" + s);
		// What the scene sets on the tabs by hand.
		Find("Tabs/CharacterTab").GetComponent<TabToCharacter>().charScript = main;
		// The gear tab is given its three subpages, as the scene would set them.
		TabToGear gearTab = Find("Tabs/GearTab").GetComponent<TabToGear>();
		gearTab.GenGearSheet = Find("GearSheet/GenGearSheet");
		gearTab.ClassGearSheet = Find("GearSheet/ClassGearSheet");
		gearTab.SecClassGearSheet = Find("GearSheet/SecClassGearSheet");
		// Made last, once every page and tab it shows or hides exists.
		Make(Sheet, typeof(CharSheetControl));
		// Gamepad input for first-person play. The tests press its "Character Sheet" and "Left
		// Click" buttons through player 0.
		player.AddComponent<RewiredFirstP>();
		return player;
	}

	// A part of the sheet, shown or hidden.
	static GameObject Find(string path) { return GameObject.Find("Wilderness Character").transform.Find("Character Sheet/" + path).gameObject; }
	/// <summary>
	/// Find uses Transform.Find, which also reaches inactive children, so hidden pages can be
	/// checked through activeSelf. GameObject.Find would return null for them.
	/// </summary>
	static string TextOf(string path) { return Find(path).GetComponent<TextMesh>().text; }
	/// <summary>
	/// Null when the material has no main texture. The gear reload test expects this for an emptied
	/// slot.
	/// </summary>
	static string TextureOf(string path) { return Find(path).GetComponent<Renderer>().material.mainTexture?.name; }

	/// <summary>
	/// Hovers, clicks, runs one frame for the click to be taken, then clears the hover so the next
	/// step starts with nothing under the pointer.
	/// </summary>
	static void Click(string path) {
		Host.Hover(Find(path));
		Input.Click();
		Host.Frame();
		Host.Hover(null);
	}

	/// <summary>
	/// Waits 2.1 s, by which the first test finds the pages hidden, before tapping C. The key is
	/// read on the next frame.
	/// </summary>
	static void OpenSheet() {
		Host.RunFor(2.1f);
		Input.TapKey(KeyCode.C);
		Host.Frame();
	}

	/// <summary>
	/// C opens the sheet, shows and frees the cursor and turns off both MouseLooks. A tab swaps
	/// Sheet1 for its page and back. The gamepad's button then closes the sheet and restores the
	/// cursor lock and both MouseLooks.
	/// </summary>
	[Fact]
	public void KeyCAndTheGamepadOpenAndCloseTheSheetAndTabsSwitchPages() {
		Serve("charsheet");
		GameObject player = Player();
		Host.RunFor(2.1f);
		Assert.False(Find("Sheet1").activeSelf);
		Assert.False(Find("Tabs").activeSelf);

		Input.TapKey(KeyCode.C);
		Host.Frame();
		Assert.True(Find("Sheet1").activeInHierarchy);
		Assert.True(Find("Tabs").activeInHierarchy);
		Assert.True(Cursor.visible);
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
		Assert.False(player.GetComponent<MouseLook>().enabled);
		Assert.False(player.transform.Find("Player Camera").GetComponent<MouseLook>().enabled);

		Click("Tabs/AttributesTab");
		Assert.True(Find("AttributesSheet").activeInHierarchy);
		Assert.False(Find("Sheet1").activeSelf);
		Click("Tabs/CharacterTab");
		Assert.True(Find("Sheet1").activeInHierarchy);
		Assert.False(Find("AttributesSheet").activeSelf);

		// The button is held for three frames and released on a fourth. After that the sheet must
		// be closed.
		Rewired.Player pad = Rewired.ReInput.players.GetPlayer(0);
		pad.SetButton("Character Sheet", true);
		Host.Frames(3);
		pad.SetButton("Character Sheet", false);
		Host.Frame();
		Assert.False(Find("Sheet1").activeSelf);
		Assert.False(Find("Tabs").activeSelf);
		Assert.False(Cursor.visible);
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
		Assert.True(player.GetComponent<MouseLook>().enabled);
		Assert.True(player.transform.Find("Player Camera").GetComponent<MouseLook>().enabled);
	}

	static readonly string[] Pages = { "Sheet1", "GearSheet", "PropertySheet", "UnitsSheet", "ActionsSheet", "AttributesSheet", "AbilitiesSheet",
		"BondsSheet", "PledgesSheet", "ManageSheet", "MapSheet", "DistrictActionsSheet" };
	/// <summary>
	/// Uses activeSelf, so a page counts by its own flag even while the sheet root above it is
	/// hidden.
	/// </summary>
	static string[] PagesShown() { return Pages.Where(p => Find(p).activeSelf).ToArray(); }

	[Fact]
	public void TheClosedSheetShowsNoPageAndTheOpenSheetOnePageAtATime() {
		Serve("charsheet");
		Player();
		Host.RunFor(2.1f);
		Assert.Empty(PagesShown());
		Input.TapKey(KeyCode.C);
		Host.Frame();
		Assert.Equal(new[] { "Sheet1" }, PagesShown());
		// A tab's page is its name plus "Sheet", except Character, whose page is Sheet1. Gear
		// comes again last, after the other pages, and each step must leave exactly that one page
		// shown.
		foreach (string page in new[] { "Gear", "Attributes", "Units", "Manage", "Property", "Character", "Gear" }) {
			Click("Tabs/" + page + "Tab");
			Assert.Equal(new[] { page == "Character" ? "Sheet1" : page + "Sheet" }, PagesShown());
		}
		// Held for a single frame this time. The sheet must still close, with no page left active.
		Rewired.Player pad = Rewired.ReInput.players.GetPlayer(0);
		pad.SetButton("Character Sheet", true);
		Host.Frame();
		pad.SetButton("Character Sheet", false);
		Host.Frame();
		Assert.Empty(PagesShown());
	}

	/// <summary>
	/// Host.Reset names the running scene. The reload tab must load that scene again, so
	/// LoadedScenes holds only Harrowgate.
	/// </summary>
	[Fact]
	public void OlderTabsSwitchEveryPageByNameAndTheReloadTabReloadsTheScene() {
		Host.Reset("Harrowgate");
		Serve("charsheet");
		Player();
		OpenSheet();
		Click("Tabs/UnitsTab");
		Assert.True(Find("UnitsSheet").activeSelf);
		Assert.False(Find("Sheet1").activeSelf);
		Assert.False(Find("GearSheet").activeSelf);
		Assert.False(Find("PropertySheet").activeSelf);
		Click("Tabs/ReloadTab");
		Assert.Equal(new[] { "Harrowgate" }, Host.LoadedScenes);
	}

	/// <summary>
	/// The headset sheet: CharSheetControl_Oc on Player/Sheet, with three pages at the scene root.
	/// Sheet1 is still shown at 2.5 s and hidden by 3.1 s, later than the 2.1 s the first-person
	/// tests wait.
	/// </summary>
	[Fact]
	public void TheHeadsetSheetTogglesOnKeyCAfterItsLongerStartingWait() {
		Make("Player/Sheet/Sheet1");
		Make("Player/Sheet/Tabs/DistActionsTab");
		Make("Player/Sheet/Tabs/AllDistActionsTab");
		Make("Player/Sheet/DistrictActionsSheet");
		Make("AttributesSheet");
		Make("ManageSheet");
		Make("MapSheet");
		Make("Player/Sheet", typeof(CharSheetControl_Oc));
		GameObject sheet1 = GameObject.Find("Player/Sheet/Sheet1"), manage = GameObject.Find("ManageSheet");
		Host.RunFor(2.5f);
		Assert.True(sheet1.activeSelf);
		Host.RunFor(0.6f);
		Assert.False(sheet1.activeSelf);
		Assert.False(manage.activeSelf);

		Input.TapKey(KeyCode.C);
		Host.Frame();
		Assert.True(sheet1.activeSelf);
		// Tabs exists only as the parent made for the two tab objects. GameObject.Find finds it,
		// so it is active after C opens the sheet.
		Assert.True(GameObject.Find("Player/Sheet/Tabs") != null);
		Input.TapKey(KeyCode.C);
		Host.Frame();
		Assert.False(sheet1.activeSelf);
	}

	/// <summary>
	/// RunFor(1.2f) lets the first fetches for page one finish before its texts and textures are
	/// read.
	/// </summary>
	[Fact]
	public void MainPageAndAttributesShowTheCharacterAndReloadFetchesAgain() {
		string data = ServeCopy();
		Player();
		Host.RunFor(1.2f);
		Assert.Equal("Lady Maren Voss", TextOf("Sheet1/TitleName"));
		Assert.Equal("7", TextOf("Sheet1/Level"));
		Assert.Equal("3", TextOf("Sheet1/Rank"));
		Assert.Equal("1250", TextOf("Sheet1/Imp"));
		Assert.Equal("Harrowgate", TextOf("Sheet1/SettName"));
		Assert.Equal("3_F", TextureOf("Sheet1/Portrait"));
		Assert.Equal("Heron", TextureOf("Sheet1/Zodiac"));
		Assert.Equal("Crimson", TextureOf("Sheet1/Color1"));
		Assert.Equal("Azure", TextureOf("Sheet1/Color2"));

		OpenSheet();
		Click("Tabs/AttributesTab");
		Host.RunFor(1.1f);
		Assert.Equal(new[] { "12", "9", "11", "14", "8", "10", "13", "15", "7", "6", "12", "9", "16", "5", "11", "10", "17", "18" },
			Attributes.Select(a => TextOf("AttributesSheet/" + a + "Score")).ToArray());

		// Edits the served copy between fetches. Replace needs the exact text "Might": 12 as the
		// fixture writes it, and a mismatch leaves the file as it was, so the next assert fails.
		File.WriteAllText(Path.Combine(data, "unity/attributes/57"), File.ReadAllText(Path.Combine(data, "unity/attributes/57")).Replace("\"Might\": 12", "\"Might\": 13"));
		Click("AttributesSheet/Reload");
		// Three frames let the reload's request finish, since the host's frame waits for requests
		// already sent.
		Host.Frames(3);
		Assert.Equal("13", TextOf("AttributesSheet/MightScore"));

		// Sheet1 is active again before its Reload button is hovered and clicked.
		Click("Tabs/CharacterTab");
		File.WriteAllText(Path.Combine(data, "unity/character_report/57"), File.ReadAllText(Path.Combine(data, "unity/character_report/57")).Replace("\"level\": 7", "\"level\": 8"));
		Click("Sheet1/Reload");
		Host.Frames(3);
		Assert.Equal("8", TextOf("Sheet1/Level"));
	}

	/// <summary>
	/// A bare "Sheet" root holding only RetrieveCharID and page one, for character 58. Its portrait
	/// is expected to be named Scribe_M, where character 57 gets 3_F.
	/// </summary>
	[Fact]
	public void PortraitIsByRankInALordsFolderElseByClassAndGender() {
		Serve("charsheet");
		Holder(58);
		Make("Sheet", typeof(RetrieveCharID));
		Page1("Sheet");
		Host.RunFor(1.2f);
		Assert.Equal("Master Odo Penn", GameObject.Find("Sheet/Sheet1/TitleName").GetComponent<TextMesh>().text);
		Assert.Equal("Scribe_M", GameObject.Find("Sheet/Sheet1/Portrait").GetComponent<Renderer>().material.mainTexture.name);
	}

	/// <summary>
	/// Each gear subpage tab shows its own page and hides the general one. After the file's Melee
	/// Weapon changes from 10 to 31, the general melee slot reads "Rank 2 Ledger", the text the
	/// secondary page shows in its second slot.
	/// </summary>
	[Fact]
	public void GearTabsShowEachPagesItemsAndReloadFetchesAgain() {
		string data = ServeCopy();
		Player();
		OpenSheet();
		Click("Tabs/GearTab");
		Host.Frames(3);
		Assert.True(Find("GearSheet/GenGearSheet").activeInHierarchy);
		Assert.False(Find("GearSheet/ClassGearSheet").activeSelf);
		Assert.False(Find("Sheet1").activeSelf);
		Assert.Equal("Rank 3 Longsword", TextOf("GearSheet/GenGearSheet/MeleeName"));
		Assert.Equal("-", TextOf("GearSheet/GenGearSheet/RangedWName"));
		Assert.Equal("Rank 2 Chain Mail", TextOf("GearSheet/GenGearSheet/ArmorName"));
		Assert.Equal("Rank 1 Dawn Blessing", TextOf("GearSheet/GenGearSheet/BlessingName"));
		Assert.Equal("Longsword", TextureOf("GearSheet/GenGearSheet/MeleeIcon"));

		Click("GearSheet/ClassGearTab");
		Host.Frames(3);
		Assert.True(Find("GearSheet/ClassGearSheet").activeSelf);
		Assert.False(Find("GearSheet/GenGearSheet").activeSelf);
		// The third slot has no item and keeps the seeded "-".
		Assert.Equal(new[] { "Rank 2 Signet Ring", "Rank 1 Hound", "-" }, new[] { 1, 2, 3 }.Select(i => TextOf("GearSheet/ClassGearSheet/Prim" + i + "Name")));
		Assert.Equal("Finger", TextOf("GearSheet/ClassGearSheet/PrimSlot1Name"));
		Assert.Equal("Hound", TextureOf("GearSheet/ClassGearSheet/Prim2Icon"));

		Click("GearSheet/SecGearTab");
		Host.Frames(3);
		Assert.True(Find("GearSheet/SecClassGearSheet").activeSelf);
		Assert.Equal(new[] { "Rank 4 House Banner", "Rank 2 Ledger", "-" }, new[] { 1, 2, 3 }.Select(i => TextOf("GearSheet/SecClassGearSheet/Sec" + i + "Name")));

		Click("GearSheet/GenGearTab");
		File.WriteAllText(Path.Combine(data, "unity/char_gear/57"), File.ReadAllText(Path.Combine(data, "unity/char_gear/57")).Replace("\"Melee Weapon\": 10", "\"Melee Weapon\": 31"));
		Click("GearSheet/ReloadGen");
		Host.Frames(3);
		Assert.Equal("Rank 2 Ledger", TextOf("GearSheet/GenGearSheet/MeleeName"));
	}

	/// <summary>
	/// Empties an item on each gear page, then reloads each one. The items after the emptied one
	/// move up, and the slot they leave shows "-", no icon and an empty slot name.
	/// </summary>
	[Fact]
	public void AGearReloadShowsTheNewItemsFromTheFirstSlotAndEmptiesTheSlotsAfterThem() {
		string data = ServeCopy();
		Player();
		OpenSheet();
		Click("Tabs/GearTab");
		Host.Frames(3);
		Assert.Equal("Rank 2 Chain Mail", TextOf("GearSheet/GenGearSheet/ArmorName"));
		Click("GearSheet/ClassGearTab");
		Host.Frames(3);
		string gear = Path.Combine(data, "unity/char_gear/57");
		// Armor is quoted as "11" in the fixture while the other two are bare numbers, so each
		// Replace must match its exact form. All three become the string "none".
		File.WriteAllText(gear, File.ReadAllText(gear).Replace("\"Accessory\": 20", "\"Accessory\": \"none\"").Replace("\"Secondary Emblem\": 30", "\"Secondary Emblem\": \"none\"")
			.Replace("\"Armor\": \"11\"", "\"Armor\": \"none\""));
		Click("GearSheet/ReloadClass");
		Host.Frames(3);
		// With Accessory gone, Hound moves from slot two to slot one.
		Assert.Equal("Rank 1 Hound", TextOf("GearSheet/ClassGearSheet/Prim1Name"));
		Assert.Equal("-", TextOf("GearSheet/ClassGearSheet/Prim2Name"));
		Assert.Null(TextureOf("GearSheet/ClassGearSheet/Prim2Icon"));
		Assert.Equal("", TextOf("GearSheet/ClassGearSheet/PrimSlot2Name"));
		Click("GearSheet/SecGearTab");
		Click("GearSheet/ReloadSec");
		Host.Frames(3);
		Assert.Equal("Rank 2 Ledger", TextOf("GearSheet/SecClassGearSheet/Sec1Name"));
		Assert.Equal("-", TextOf("GearSheet/SecClassGearSheet/Sec2Name"));
		Assert.Null(TextureOf("GearSheet/SecClassGearSheet/Sec2Icon"));
		Click("GearSheet/GenGearTab");
		Click("GearSheet/ReloadGen");
		Host.Frames(3);
		Assert.Equal("-", TextOf("GearSheet/GenGearSheet/ArmorName"));
		Assert.Null(TextureOf("GearSheet/GenGearSheet/ArmorIcon"));
	}

	/// <summary>
	/// Property names read "Lvl n Name" with the building's texture on its slot. The third slot
	/// keeps "-".
	/// </summary>
	[Fact]
	public void PropertyTabShowsTheOwnedBuildings() {
		Serve("charsheet");
		Player();
		OpenSheet();
		Click("Tabs/PropertyTab");
		Assert.True(Find("PropertySheet").activeInHierarchy);
		Assert.False(Find("Sheet1").activeSelf);
		Assert.False(Find("GearSheet").activeSelf);
		Assert.Equal(new[] { "Lvl 2 Farm", "Lvl 1 Mill", "-" }, new[] { 1, 2, 3 }.Select(i => TextOf("PropertySheet/Prop" + i + "Name")));
		Assert.Equal("Farm", TextureOf("PropertySheet/Prop1"));
		Assert.Equal("Mill", TextureOf("PropertySheet/Prop2"));
	}

	/// <summary>
	/// Each of the five tabs shows ManageSheet and hides Sheet1, with 0.3 s between them. The
	/// view's Loaded list must then hold the five tab pages in order, followed by the four reload
	/// buttons' pages on a third host.
	/// </summary>
	[Fact]
	public void ManagementTabsAndReloadButtonsLoadTheirPagesInTheSheetsView() {
		Serve("charsheet");
		Player();
		OpenSheet();
		Coherent.UI.View view = Find("ManageSheet").GetComponent<CoherentUIView>().View;
		foreach (string tab in new[] { "ManageTab", "GearManageTab", "StorageTab", "RelationsTab", "ActionsTab" }) {
			Click("Tabs/" + tab);
			Assert.True(Find("ManageSheet").activeInHierarchy);
			Assert.False(Find("Sheet1").activeSelf);
			Host.RunFor(0.3f);
		}
		foreach (string button in new[] { "ReloadManage", "ReloadArms", "ReloadStorage", "ReloadActions" }) Click("ManageSheet/" + button);
		Assert.Equal(new[] { "http://portal.example", "http://portal.example/p/manage_arms/", "http://portal.example/p/manage_storage/",
			"http://portal.example/relate", "http://game.example/unity/actions", "http://game-server.example/",
			"http://game-server.example/p/manage_arms/", "http://game-server.example/p/manage_storage/",
			"http://game-server.example/unity/actions" }, view.Loaded);
	}

	/// <summary>
	/// OnTriggerStay from the pointer collider puts ReloadStorage under the pointer. Holding "Left
	/// Click" for three frames must load its page once, so Loaded holds the manage tab's page and
	/// one storage page.
	/// </summary>
	[Fact]
	public void TheGamepadSelectsTheButtonThePointerRestsOnOnce() {
		Serve("charsheet");
		Player();
		OpenSheet();
		Click("Tabs/ManageTab");
		Host.RunFor(0.3f);
		Coherent.UI.View view = Find("ManageSheet").GetComponent<CoherentUIView>().View;
		Collider pointer = Make("PointCollider", typeof(Collider)).GetComponent<Collider>();
		Host.Deliver(Find("ManageSheet/ReloadStorage"), "OnTriggerStay", pointer);
		Rewired.Player pad = Rewired.ReInput.players.GetPlayer(0);
		pad.SetButton("Left Click", true);
		Host.Frames(3);
		pad.SetButton("Left Click", false);
		Host.Frame();
		Assert.Equal(new[] { "http://portal.example", "http://game-server.example/p/manage_storage/" }, view.Loaded);
	}

	// The pointer's collider rests on the button while the mouse clicks, then leaves it.
	static void PointerClick(string button, Collider pointer) {
		// The stay is delivered before the click and the exit after its frame, so the button has
		// the pointer only for that one click.
		Host.Deliver(GameObject.Find(button), "OnTriggerStay", pointer);
		Input.Click();
		Host.Frame();
		Host.Deliver(GameObject.Find(button), "OnTriggerExit", pointer);
	}

	/// <summary>
	/// A sheet under ThrdPCamera with no first-person gamepad and no CharSheetControl. Both reload
	/// buttons take the click through PointerClick, and three frames later the level reads 8 and
	/// Might 13.
	/// </summary>
	[Fact]
	public void PageReloadButtonsTakeThePointersClickOnARigWithoutTheFirstPersonGamepad() {
		string data = ServeCopy();
		Holder(57);
		const string sheet = "ThrdPCamera/Character Sheet";
		Make(sheet, typeof(RetrieveCharID));
		Page1(sheet);
		Make(sheet + "/Sheet1/Reload", typeof(ReloadCharSheet));
		foreach (string a in Attributes) Text(sheet + "/AttributesSheet/" + a + "Score", "");
		Make(sheet + "/AttributesSheet", typeof(AttributesSheet));
		Make(sheet + "/AttributesSheet/Reload", typeof(ReloadAttribSheet));
		Collider pointer = Make("PointCollider", typeof(Collider)).GetComponent<Collider>();
		Host.RunFor(1.2f);
		File.WriteAllText(Path.Combine(data, "unity/character_report/57"), File.ReadAllText(Path.Combine(data, "unity/character_report/57")).Replace("\"level\": 7", "\"level\": 8"));
		File.WriteAllText(Path.Combine(data, "unity/attributes/57"), File.ReadAllText(Path.Combine(data, "unity/attributes/57")).Replace("\"Might\": 12", "\"Might\": 13"));
		PointerClick(sheet + "/Sheet1/Reload", pointer);
		PointerClick(sheet + "/AttributesSheet/Reload", pointer);
		Host.Frames(3);
		Assert.Equal("8", GameObject.Find(sheet + "/Sheet1/Level").GetComponent<TextMesh>().text);
		Assert.Equal("13", GameObject.Find(sheet + "/AttributesSheet/MightScore").GetComponent<TextMesh>().text);
	}

	/// <summary>
	/// Only the URLs the four reload buttons give the view are checked, in click order. Each reload
	/// component sits on an object named after its type.
	/// </summary>
	[Fact]
	public void WebReloadButtonsTakeThePointersClickOnARigWithoutTheFirstPersonGamepad() {
		const string manage = "ThrdPCamera/Character Sheet/ManageSheet";
		Make(manage, typeof(CoherentUIView));
		Type[] reloads = { typeof(ReloadManageSheet), typeof(ReloadGearManageSheet), typeof(ReloadStorage), typeof(ReloadActionsSheet) };
		foreach (Type t in reloads) Make(manage + "/" + t.Name, t);
		Collider pointer = Make("PointCollider", typeof(Collider)).GetComponent<Collider>();
		// One frame first, so the components have started before the clicks.
		Host.Frame();
		foreach (Type t in reloads) PointerClick(manage + "/" + t.Name, pointer);
		Assert.Equal(new[] { "http://game-server.example/", "http://game-server.example/p/manage_arms/", "http://game-server.example/p/manage_storage/",
			"http://game-server.example/unity/actions" }, GameObject.Find(manage).GetComponent<CoherentUIView>().View.Loaded);
	}

	/// <summary>
	/// The sign's text is expected broken at spaces into lines of 39, 40 and 19 characters. The
	/// hour comes from the served fixture as 14, two frames after start.
	/// </summary>
	[Fact]
	public void AnnouncementsAreWrappedOnTheirSignAndTheHourIsRead() {
		Serve("charsheet");
		Make("Main Camera", typeof(Camera), typeof(t_change)).tag = "MainCamera";
		TimeOfDay clock = Make("Clock", typeof(TimeOfDay)).GetComponent<TimeOfDay>();
		TextMesh sign = Make("News", typeof(TextMesh), typeof(GetAnnouncements)).GetComponent<TextMesh>();
		Host.Frames(2);
		Assert.Equal("The harvest fair opens in Harrowgate on\nThursday. Bring your grain to the market\nsquare before noon.", sign.text);
		Assert.Equal(14, clock.theHour);
	}
}
