/*
 * Tests the 3D main menu items, the Oculus start scene, the web-view login pages that carry a
 * settlement and character id into the next scene, and settlement names typed against the test
 * game server. Login tests build a scene with LoginScene, load a URL into its view, run time and
 * then read the loaded scenes, the id on the "HoldingtheID" object and the LoginStats.txt that
 * appears in the test's data folder. Typing tests start the server from a data folder through
 * TypingScene or Serve and swap it mid-test when the answer must change.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The 3D menu items and doors, the login through the web view and the typed
// settlement name.
public class MenusAndLoginTests : GameTest {
	/// <summary>
	/// Name matters to the triggers: "PointCollider" lights a menu button, "Hand" does not.
	/// </summary>
	static Collider Collider(string name) { return new GameObject(name).AddComponent<Collider>(); }

	/// <summary>
	/// Named 2×2 textures, so the test can tell which one a renderer shows by name.
	/// </summary>
	static Texture Texture(string name) { return new Texture2D(2, 2) { name = name }; }

	string LoginStats() {
		string file = Path.Combine(dataPath, "LoginStats.txt");
		// Null when nothing was recorded, which the page tests use to show no login was written.
		return File.Exists(file) ? File.ReadAllText(file) : null;
	}

	// The login scene: the saver, the object that carries the id on (tagged "Holding"), the web view
	// and any other objects named.
	GameObject LoginScene(string scene, Type holder, Type page, params string[] others) {
		Host.Reset(scene);
		Make("Saver", typeof(LoginSaver));
		foreach (string other in others) Make(other);
		GameObject holding = Make("HoldingtheID", holder);
		holding.tag = "Holding";
		GameObject view = Make("View", typeof(CoherentUIView));
		Component c = view.AddComponent(page);
		// Only page types with a myHolding field get the holder, set by reflection.
		if (page.GetField("myHolding") != null) page.GetField("myHolding").SetValue(c, holding);
		// One frame starts the components before any URL is loaded.
		Host.Frame();
		return view;
	}

	static void Open(GameObject view, string url) { view.GetComponent<CoherentUIView>().View.Load(url); }

	[Fact]
	public void MenuItemShowsItsLabelOnHoverAndLoadsItsSceneOnClick() {
		Host.Reset("MainMenuOc");
		GameObject label = Make("Label", typeof(TextMesh));
		GameObject item = Make("Single Player", typeof(MeshRenderer), typeof(Main_SinglePlayer));
		item.GetComponent<Main_SinglePlayer>().label = label;
		Host.Frame();
		// The item's renderer is off until hovered; hovering also writes its label.
		Assert.False(item.GetComponent<Renderer>().enabled);

		Host.Hover(item);
		Host.Frame();
		Assert.True(item.GetComponent<Renderer>().enabled);
		Assert.Equal("Model Settlement?", label.GetComponent<TextMesh>().text);
		Input.Click();
		Host.Frame();
		Assert.Equal(new[] { "Single Player" }, Host.LoadedScenes);
	}

	[Fact]
	public void MenuButtonHighlightsForThePointColliderAndLoadsTheSceneOfItsMenu() {
		Host.Reset("MainMenuOc");
		GameObject button = Make("Model", typeof(MeshRenderer), typeof(MenuModelSett));
		MenuModelSett menu = button.GetComponent<MenuModelSett>();
		menu.button = Texture("normal");
		menu.buttonHL = Texture("lit");
		// A collider named "Hand" leaves the normal texture; only "PointCollider" switches to the
		// lit one.
		Host.Deliver(button, "OnTriggerEnter", Collider("Hand"));
		Host.Frame();
		Assert.Equal("normal", button.GetComponent<Renderer>().material.mainTexture.name);
		Host.Deliver(button, "OnTriggerEnter", Collider("PointCollider"));
		Host.Frame();
		Assert.Equal("lit", button.GetComponent<Renderer>().material.mainTexture.name);
		Input.Click();
		Host.Frame();
		Assert.Equal(new[] { "Oc_ModelLogin" }, Host.LoadedScenes);

		// In the non-Oc main menu the same button, with no textures set, answers hover and click
		// and loads "LoginCheck" instead.
		Host.Reset("MainMenu");
		button = Make("Model", typeof(MeshRenderer), typeof(MenuModelSett));
		Host.Frame();
		Host.Hover(button);
		Input.Click();
		Host.Frame();
		Assert.Equal(new[] { "LoginCheck" }, Host.LoadedScenes);
	}

	[Fact]
	public void TestMenuHidesItsLabelAfterItsWaitAndHoverShowsItAgainWithTheLotLitUntilThePointerLeaves() {
		Host.Reset("TestMenu");
		GameObject label = Make("buildingText", typeof(TextMesh));
		GameObject highlight = Make("Lot/Highlight", typeof(MeshRenderer), typeof(TestMenu), typeof(Highlight));
		highlight.GetComponent<TestMenu>().building1 = Make("Building");
		Material lot = highlight.GetComponent<MeshRenderer>().material;
		lot.color = Color.white;
		// The label hides after about two seconds; the lot's colour is set to white so the hover
		// colours can be checked.
		Host.RunFor(2.1f);
		Assert.False(label.activeSelf);

		Host.Hover(highlight);
		Host.Frame();
		Assert.True(label.activeSelf);
		Assert.Equal(Color.red, lot.color);
		Host.Hover(null);
		// Leaving restores white at once, and nothing may be logged as an error.
		Assert.Equal(Color.white, lot.color);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void OculusStartLoadsTheUpdaterOnlyWithoutTheLauncher() {
		Host.Reset("MusicStarterOc");
		// With the launcher object present, nothing is loaded within six seconds; without it, the
		// updater scene loads.
		Make("Launchie1_Oculus");
		Make("Starter", typeof(Music_then_Load_Oc));
		Host.RunFor(6f);
		Assert.Empty(Host.LoadedScenes);

		Host.Reset("MusicStarterOc");
		Make("Starter", typeof(Music_then_Load_Oc));
		Host.RunFor(6f);
		Assert.Equal(new[] { "OcUpdaterScene" }, Host.LoadedScenes);
	}

	[Fact]
	public void SettlementPageEndingInAnIdRecordsTheLoginAndLoadsTheFieldsScene() {
		GameObject view = LoginScene("SettCallView_Full", typeof(GimmeURL.URLtoSettID), typeof(CurrentPage));
		Open(view, "http://game.example/p/settlement/42");
		Host.RunFor(6f);
		Assert.Equal(new[] { "FieldsStartScene" }, Host.LoadedScenes);
		Assert.Equal(42, GameObject.Find("HoldingtheID").GetComponent<GimmeURL.URLtoSettID>().sett_ID);
		// No character page was opened, so the recorded character is 0.
		Assert.Contains("Login with Char 0 into Settlement 42 at time ", LoginStats());
	}

	[Fact]
	public void PageNotEndingInANumberChangesNothing() {
		GameObject view = LoginScene("SettCallView_Full", typeof(GimmeURL.URLtoSettID), typeof(CurrentPage));
		Open(view, "http://game.example/p/login");
		Host.RunFor(8f);
		Assert.Empty(Host.LoadedScenes);
		// The holder keeps the id it starts with, 7, when the URL does not end in a number.
		Assert.Equal(7, GameObject.Find("HoldingtheID").GetComponent<GimmeURL.URLtoSettID>().sett_ID);
		Assert.Null(LoginStats());
	}

	[Fact]
	public void TwoPagesWithinASecondRecordOneLoginAndLoadOnce() {
		GameObject view = LoginScene("SettCallView_Full", typeof(GimmeURL.URLtoSettID), typeof(CurrentPage));
		Open(view, "http://game.example/p/settlement/42");
		Host.RunFor(0.5f);
		Open(view, "http://game.example/p/settlement/42");
		Host.RunFor(8f);
		Assert.Equal(new[] { "FieldsStartScene" }, Host.LoadedScenes);
		// Splitting on the phrase gives one more piece than it occurs, so 2 means exactly one
		// login line.
		Assert.Equal(2, LoginStats().Split("Login with Char").Length);
	}

	[Fact]
	public void OculusAndSingleDistrictViewsLoadTheSceneMatchingTheirStart() {
		GameObject view = LoginScene("Oc_SingCallView", typeof(URLtoSettID_Oc), typeof(CurrentPage_Oc));
		Open(view, "http://game.example/p/settlement/43");
		Host.RunFor(7f);
		Assert.Equal(new[] { "FieldsSceneOc" }, Host.LoadedScenes);
		Assert.Equal(43, GameObject.Find("HoldingtheID").GetComponent<URLtoSettID_Oc>().sett_ID);

		// The single district view moves on only when its scene holds "DontKeepLoading".
		view = LoginScene("SettCallView_Sing", typeof(GimmeURLSing.URLtoSingDistID), typeof(CurrentPage_Sing));
		Open(view, "http://game.example/p/settlement/44");
		Host.RunFor(6f);
		Assert.Empty(Host.LoadedScenes);

		view = LoginScene("SettCallView_Sing", typeof(GimmeURLSing.URLtoSingDistID), typeof(CurrentPage_Sing), "DontKeepLoading");
		Open(view, "http://game.example/p/settlement/44");
		Host.RunFor(6f);
		Assert.Equal(new[] { "FieldsScene" }, Host.LoadedScenes);
		Assert.Contains("into Settlement 44 ", LoginStats());
	}

	[Fact]
	public void CharacterPageIdIsRecordedAndCarriedIntoTheGameScene() {
		GameObject view = LoginScene("SettCallView_Full", typeof(GimmeURL.URLtoSettID), typeof(CurrentPage));
		GameObject holding = GameObject.Find("HoldingtheID");
		holding.AddComponent<GetCharID>();
		GameObject charView = Make("CharView", typeof(CoherentUIView), typeof(CurrentPage_Char));
		GameObject retrieved = null;
		// Any loaded scene gets a Player with RetrieveCharID, which the test reads one frame after
		// the load.
		Host.OnSceneLoad = scene => retrieved = Make("Player", typeof(RetrieveCharID));
		Host.Frame();
		// The character page goes first, so its id, 5, is in the login line written when the
		// settlement page follows.
		Open(charView, "http://game.example/p/character/5");
		Host.RunFor(1f);
		Open(view, "http://game.example/p/settlement/42");
		Host.RunFor(6f);
		Assert.Equal(new[] { "FieldsStartScene" }, Host.LoadedScenes);
		Assert.Contains("Login with Char 5 into Settlement 42 ", LoginStats());
		Host.Frame();
		Assert.Equal(5, retrieved.GetComponent<RetrieveCharID>().charID);
	}

	[Fact]
	public void NowWeWaitSendsTheKeptPageOnceCharacterAndSettlementAreFound() {
		Host.Reset("SettCallView_Full");
		Make("Saver", typeof(LoginSaver));
		GameObject holding = Make("HoldingtheID", typeof(GimmeURL.URLtoSettID));
		// The kept page is set directly on the holder; the CharFound and SettFound objects stand
		// for both being found.
		holding.GetComponent<GimmeURL.URLtoSettID>().lastURL = "http://game.example/p/settlement/42";
		Make("Found/CharFound");
		Make("Found/SettFound");
		GameObject wait = Make("Found/Wait", typeof(MeshRenderer), typeof(NowWeWait));
		Host.Frame();
		Assert.True(wait.GetComponent<Renderer>().enabled);
		Host.RunFor(3.5f);
		Assert.Equal(new[] { "FieldsStartScene" }, Host.LoadedScenes);
		// Three more seconds must bring no second load.
		Host.RunFor(3f);
		Assert.Single(Host.LoadedScenes);
	}

	// The typing scene keeps the carrier of the id, beside the URLtoSettID_Oc that the next
	// scene's settlement builder reads.
	GameObject TypingScene(string scene) {
		// A server already started by the test is kept, so "settlement" data stays in use until
		// the test swaps it.
		if (server == null) Serve("setts");
		Host.Reset(scene);
		Make("Saver", typeof(LoginSaver));
		return Make("HoldingtheID", typeof(SendtoNextLevel), typeof(URLtoSettID_Oc));
	}

	// GetSettText's field, clicked so that it takes the typed text.
	static SettText.GetSettText TypingField() {
		SettText.GetSettText entry = Make("Entry").AddComponent<SettText.GetSettText>();
		entry.tryThatAgain = Make("TryAgain");
		entry.victoryObject = Make("Victory");
		Host.Frame();
		// The click lands 70 pixels above the screen centre, where the field must be for it to
		// take the text.
		Input.ClickGUI(Screen.width / 2, Screen.height / 2 - 70);
		Host.Frame();
		return entry;
	}

	[Fact]
	public void TypedSettlementNameCarriesItsIdToTheBuilderOfTheNextScene() {
		GameObject holding = TypingScene("Sett_ID_test");
		SettText.GetSettText entry = TypingField();
		Input.inputString = "Rivermouth";
		Input.TapKey(KeyCode.Return);
		Host.Frame();
		Assert.False(entry.tryThatAgain.activeSelf);
		// Success shows the victory object without the try-again one, and loads nothing yet.
		Assert.True(Host.RunUntil(() => entry.victoryObject.activeSelf, 100));
		Assert.False(entry.tryThatAgain.activeSelf);
		Assert.Empty(Host.LoadedScenes);

		// About five seconds later the next scene loads with the looked-up id, 31, and the typed
		// name on the holder.
		Host.RunFor(5.1f);
		Assert.Equal(new[] { "OculusModelSett" }, Host.LoadedScenes);
		Assert.Equal(31, holding.GetComponent<URLtoSettID_Oc>().sett_ID);
		Assert.Equal("Rivermouth", holding.GetComponent<SendtoNextLevel>().sett_name);
	}

	[Fact]
	public void UnknownTypedNameAsksToTryAgainAndLoadsNothing() {
		GameObject holding = TypingScene("Sett_ID_test");
		SettText.GetSettText entry = TypingField();
		// Case matters: the lower-case name is not accepted.
		Input.inputString = "rivermouth";
		Host.Frame();
		Input.ClickGUI(Screen.width / 2, Screen.height / 2 + 100);
		Host.RunFor(7f);
		Assert.True(entry.tryThatAgain.activeSelf);
		Assert.False(entry.victoryObject.activeSelf);
		Assert.Empty(Host.LoadedScenes);
		// The id stays at the holder's starting 7.
		Assert.Equal(7, holding.GetComponent<URLtoSettID_Oc>().sett_ID);
	}

	[Fact]
	public void OculusEntriesLookUpTheTypedKeys() {
		// The server has no settlement list at first: Enter asks again once it has.
		Serve("settlement");
		GameObject holding = TypingScene("Oc_SingCallView");
		Make("SettName", typeof(TextMesh));
		GameObject info = Make("Info", typeof(TextMesh));
		Make("Keys", typeof(GUIText), typeof(OculusIndivTextEntry)).GetComponent<OculusIndivTextEntry>().victoryObject = info;
		Host.Frame();
		Input.inputString = "Oak";
		Host.Frame();
		// Keys arrive over two frames; the carriage return acts as Enter.
		Input.inputString = "vale\r";
		Host.RunFor(1f);
		server.Dispose();
		Serve("setts");
		// A second Enter, now against the "setts" data, finds the name.
		Input.inputString = "\r";
		Host.RunFor(1f);
		Assert.Equal("Got it! Building Your Settlement...", info.GetComponent<TextMesh>().text);
		Host.RunFor(5f);
		Assert.Equal(new[] { "FieldsSceneOc" }, Host.LoadedScenes);
		// The Oc view leads to the Oc fields scene with id 12.
		Assert.Equal(12, holding.GetComponent<URLtoSettID_Oc>().sett_ID);

		server.Dispose();
		Serve("settlement");
		// A server is already running, so TypingScene keeps the "settlement" data for the first
		// Enter.
		TypingScene("Oc_ModelLogin");
		GameObject typed = Make("SettName", typeof(TextMesh));
		info = Make("Info", typeof(TextMesh));
		Make("Keys", typeof(GUIText), typeof(OculusTextEntry)).GetComponent<OculusTextEntry>().victoryObject = info;
		Host.Frame();
		Input.inputString = "Nowhere\r";
		Host.RunFor(1f);
		server.Dispose();
		Serve("setts");
		Input.inputString = "\r";
		Host.RunFor(7f);
		Assert.Equal("Invalid Settlement. Please Try Again", info.GetComponent<TextMesh>().text);
		// An unknown name clears the typed text and loads nothing.
		Assert.Equal("", typed.GetComponent<TextMesh>().text);
		Assert.Empty(Host.LoadedScenes);
	}
}
