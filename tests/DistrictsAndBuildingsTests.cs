/*
 * Each test builds a small scene from named objects and component types, positions a player or
 * delivers trigger and click events, and then advances the host by frames or seconds. It then
 * checks what became visible (objects found by tag or by path), what the components stored, and
 * which paths the server was asked for. District tests share one scene layout: a save keeper on
 * "Json Instructions", lots under each district, and a player far away or near. The load is
 * imitated by starting the BuildComplete coroutine "GetBuildingData" with a district id. Later
 * tests cover flags, level of detail, the info scroll, signs, rank upgrades and neighbouring
 * settlements in the same pattern.
 */
using System;
using System.Linq;
using System.Text;
using Building_Data;
using NoUnusedDistricts;
using UnityEngine;
using Xunit;

// District streaming, flags, building info, building upgrade, neighbouring settlements.
public class DistrictsAndBuildingsTests : GameTest {
	// A building as the settlement builder leaves it: a root object carrying its BuildingData.
	static BuildingData Building(string name) {
		// Make attaches the given type to the new root, so GetComponent returns that freshly added
		// BuildingData for the test to fill.
		return Make(name, typeof(BuildingData)).GetComponent<BuildingData>();
	}

	/// <summary>
	/// The tag is what proximity code finds; the returned object is moved later to cross the near
	/// and far distances.
	/// </summary>
	static GameObject TaggedPlayer(Vector3 at) {
		GameObject player = Make("Player");
		player.tag = "Player";
		player.transform.position = at;
		return player;
	}

	// The downloaded image shown on the mesh, or the name of the material when it shows none.
	static string Shown(GameObject flag) {
		// When mainTexture is not a Texture2D (or is null), the cast gives null and the material's
		// name is returned, e.g. "NoFlag". Otherwise the image bytes are read as ASCII, which is
		// how the flag tests compare "eagle" and "lion".
		Material m = flag.GetComponent<MeshRenderer>().material;
		Texture2D image = m.mainTexture as Texture2D;
		return image == null ? m.name : Encoding.ASCII.GetString(image.bytes);
	}

	// The settlement scene with district streaming: the holder from the login (settlement 7, whose
	// district list is empty: districts fetch their buildings as the player comes near), "Play
	// Assets", "Json Instructions" with the save keeper, the lots of the given districts and the builders.
	SettTempSave StreamingScene(params Type[] lots) {
		Serve("districts");
		Host.Reset("FieldsStartScene");
		Make("Saver", typeof(LoginSaver));
		Make("HoldingtheID", typeof(GetCharID), typeof(GimmeURL.URLtoSettID));
		Make("Play Assets", typeof(OffUnusedDistricts), typeof(BuildingSaver));
		// The order is fixed: save keeper and district index, then the caller's lot types, then
		// the two builders. With no lots passed, only those four are added. The returned
		// SettTempSave lets a test set district ids before any frame runs.
		return Make("Json Instructions", new[] { typeof(SettTempSave), typeof(DistrictIndex) }.Concat(lots)
			.Concat(new[] { typeof(BuildDistrict), typeof(BuildComplete) }).ToArray()).GetComponent<SettTempSave>();
	}

	// A district object at a place, with its main lot and lot 1 ("<prefix> Main Lot") and its trigger.
	static GameObject District(string name, string prefix, Vector3 at, params Type[] components) {
		GameObject district = Make(name);
		district.transform.position = at;
		// A slash in the name places the lot under the district, which is how later Find calls
		// like "Marketplace/Mkt Lot 1" locate it.
		Make(name + "/" + prefix + " Main Lot", typeof(MeshRenderer));
		// With the district at the origin, lot 1 stands at x 20; that is why Granary 1 is expected
		// at (20, .45, 0).
		Make(name + "/" + prefix + " Lot 1", typeof(MeshRenderer)).transform.localPosition = new Vector3(20, 0, 0);
		// Components are added after both lots exist, so the lots are already children when the
		// components are attached.
		foreach (Type t in components) district.AddComponent(t);
		return district;
	}

	[Fact]
	public void DistrictNearThePlayerFetchesItsBuildingsOnceAndHidesThemFarAway() {
		SettTempSave save = StreamingScene(typeof(MktPlaceLots));
		// The id 12 is what the fetch path ends with: "/unity/district_buildings/12".
		save.mktPlc = 12;
		District("Marketplace", "Mkt", Vector3.zero, typeof(DistTrigger));
		GameObject player = TaggedPlayer(new Vector3(0, 0, 1000));
		// At z 1000 the player is far away, so ten frames place nothing tagged "MktPlc".
		Host.Frames(10);
		Assert.Empty(GameObject.FindGameObjectsWithTag("MktPlc"));

		player.transform.position = new Vector3(0, 0, 100);
		Host.RunFor(5);
		Assert.Equal(new[] { "General Store 0", "Granary 1" }, GameObject.FindGameObjectsWithTag("MktPlc").Select(g => g.name));
		Assert.Equal(new Vector3(20, .45f, 0), GameObject.Find("Granary 1").transform.position);
		Assert.Equal(2, save.mktPlcThings.Count);
		// Exactly one request for district 12 after the first approach.
		Assert.Single(server.Gets, "/unity/district_buildings/12");

		player.transform.position = new Vector3(0, 0, 400);
		// One frame at distance 400 is enough to hide both buildings and the lot itself.
		Host.Frame();
		Assert.Empty(GameObject.FindGameObjectsWithTag("MktPlc"));
		Assert.Null(GameObject.Find("Marketplace/Mkt Lot 1"));
		player.transform.position = new Vector3(0, 0, 100);
		Host.RunFor(5);
		Assert.Equal(new[] { "General Store 0", "Granary 1" }, GameObject.FindGameObjectsWithTag("MktPlc").Select(g => g.name));
		Assert.NotNull(GameObject.Find("Marketplace/Mkt Lot 1"));
		// Still a single request: coming near again shows the buildings already fetched instead of
		// asking the server a second time.
		Assert.Single(server.Gets, "/unity/district_buildings/12");
	}

	[Fact]
	public void DistrictWhoseLotsWereHiddenAtTheStartPlacesItsBuildingsWhenTurnedOn() {
		// Here save.mktPlc is never set; the id 12 reaches the district only through the
		// GetBuildingData call below.
		StreamingScene(typeof(MktPlaceLots));
		GameObject district = District("Marketplace", "Mkt", Vector3.zero, typeof(DistTrigger));
		// Every child lot is deactivated, so the load finds no active lot to build on.
		foreach (Transform lot in district.transform) lot.gameObject.SetActive(false);
		GameObject player = TaggedPlayer(new Vector3(0, 0, 1000));
		Host.Frames(10);
		// The settlement's load reaches the district while its lots are hidden: nothing is placed.
		GameObject.Find("Json Instructions").GetComponent<BuildComplete>().StartCoroutine("GetBuildingData", 12);
		Host.RunFor(1);
		// The load ran while the lots were hidden, and nothing was placed.
		Assert.Empty(GameObject.FindGameObjectsWithTag("MktPlc"));

		player.transform.position = new Vector3(0, 0, 100);
		Host.RunFor(5);
		// Coming near turns the lots on and places both buildings, although no id was set on the
		// save keeper.
		Assert.Equal(new[] { "General Store 0", "Granary 1" }, GameObject.FindGameObjectsWithTag("MktPlc").Select(g => g.name));
	}

	[Fact]
	public void SettlementMapTurnsOffEveryDistrictTheLoadLeftUnused() {
		Host.Reset("Terrain Map 2");
		Make("MapSheet", typeof(MapSheet)).GetComponent<MapSheet>().enabled = false;
		string[] names = { "Fields", "Steamworks", "Defensive Tunnels", "Capitoline Hill", "Vatican Hill" };
		foreach (string name in names) Make(name);
		OffUnusedDistricts inUse = Make("Play Assets").AddComponent<OffUnusedDistricts>();
		// Reflection sets every public bool on OffUnusedDistricts to true; the next line turns
		// three back off.
		foreach (var f in typeof(OffUnusedDistricts).GetFields().Where(f => f.FieldType == typeof(bool))) f.SetValue(inUse, true);
		inUse.steam = inUse.capHill = inUse.vatHill = false;
		Host.RunFor(16);
		// steam, capHill and vatHill are false, so Steamworks, Capitoline Hill and Vatican Hill
		// are turned off, and Find no longer returns them. Only Fields and Defensive Tunnels
		// remain.
		Assert.Equal(new[] { "Fields", "Defensive Tunnels" }, names.Where(n => GameObject.Find(n) != null));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void DistrictsWhoseBuildingsTheLoadPlacedShowThemOnceAndHideThemAsThePlayerLeaves() {
		StreamingScene(typeof(MktPlaceLots), typeof(ExtRoadsLots), typeof(PalisadeLots), typeof(RailNetLots), typeof(IntRoadsLots));
		District("Marketplace", "Mkt", Vector3.zero, typeof(DistTrigger));
		District("External Roads", "ExtRoads", new Vector3(0, 0, 100), typeof(RoadsTrigger)).tag = "Roads";
		District("Palisade", "Palisade", new Vector3(0, 0, 200), typeof(WallTrigger)).tag = "WallsTowers";
		District("Rail Network", "RailNet", new Vector3(0, 0, 300), typeof(RailNetTrigger));
		District("Internal Roads", "IntRoads", new Vector3(0, 0, 400), typeof(IntRoadsTrigger));
		GameObject inner = Make("Inner Collider", typeof(InternalColTrigger));
		GameObject walls = Make("Wall Collider", typeof(WallColliderTrigger));
		GameObject station = Make("Station Collider", typeof(RailNetColTrigger));
		Collider body = Make("Player", typeof(Collider)).GetComponent<Collider>();
		body.tag = "Player";
		body.transform.position = new Vector3(0, 0, 1000);
		// The player starts inside the inner collider and 1000 units away, so neither distance nor
		// the colliders show anything yet.
		Host.Deliver(inner, "OnTriggerEnter", body);

		// The settlement's load places each district's buildings and so gives the district its id
		// (the internal roads, which fetch nothing themselves, come last).
		BuildComplete load = GameObject.Find("Json Instructions").GetComponent<BuildComplete>();
		// The ids are 12 for the marketplace, 20 for the external roads, 17 for the palisade and
		// 18 for the rail network. One second passes before 19 (the internal roads) is loaded.
		foreach (int dID in new[] { 12, 20, 17, 18 }) load.StartCoroutine("GetBuildingData", dID);
		Host.RunFor(1);
		load.StartCoroutine("GetBuildingData", 19);
		Host.RunFor(1);

		body.transform.position = Vector3.zero;
		// At the origin the player is near the marketplace, outside the inner collider, and inside
		// the wall and station colliders; each district has a different reason to show.
		Host.Deliver(inner, "OnTriggerExit", body);
		Host.Deliver(walls, "OnTriggerEnter", body);
		Host.Deliver(station, "OnTriggerEnter", body);
		Host.RunFor(5);
		string[] tags = { "MktPlc", "ExtRoads", "Palsd", "RailNet" };
		Assert.Equal(new[] { "General Store 0, Granary 1", "Boat Launch 0", "Palisade Line 0", "Sorting Station 0" },
			tags.Select(t => string.Join(", ", GameObject.FindGameObjectsWithTag(t).Select(g => g.name))));
		// Five load calls (12, 20, 17, 18, 19) give five requests. Showing the buildings
		// afterwards adds none.
		Assert.Equal(5, server.Gets.Count(g => g.StartsWith("/unity/district_buildings/")));

		body.transform.position = new Vector3(0, 0, 1000);
		Host.Deliver(inner, "OnTriggerEnter", body);
		Host.Deliver(walls, "OnTriggerExit", body);
		Host.Deliver(station, "OnTriggerExit", body);
		Host.Frames(3);
		// Three frames after moving away and reversing the trigger events, all four tags are empty
		// again.
		Assert.All(tags, t => Assert.Empty(GameObject.FindGameObjectsWithTag(t)));
	}

	[Fact]
	public void DistrictsWhoseSceneNameDiffersFromTheServersKeepTheirOwnBuildings() {
		SettTempSave save = StreamingScene(typeof(CanalLots), typeof(MilPortLots), typeof(PrintingLots), typeof(AveHillLots));
		(save.canal, save.milPort, save.printing, save.aveHill) = (13, 15, 14, 16);
		District("Canal", "Canal", new Vector3(0, 0, 0), typeof(DistTrigger));
		District("MilPort District", "MilPort", new Vector3(100, 0, 0), typeof(DistTrigger));
		District("Printing District", "Printing", new Vector3(0, 0, 100), typeof(DistTrigger));
		District("Aventine Hill", "AveHill", new Vector3(100, 0, 100), typeof(DistTrigger));
		Make("Fields Farm").tag = "Fields";
		// The districts sit on the corners of a 100-unit square and the player sits at its centre,
		// about 70.7 units (√(50²+50²)) from each. All four come near at once.
		TaggedPlayer(new Vector3(50, 0, 50));
		Host.RunFor(5);
		Assert.Equal(new[] { "Canal Infrustructure 0" }, save.canalThings.Select(g => g.name));
		Assert.Equal(new[] { "Harbor 0" }, save.milPortThings.Select(g => g.name));
		Assert.Equal(new[] { "Courthouse 0" }, save.printingThings.Select(g => g.name));
		// Each list holds only its own district's building, although all four fetched at the same
		// time.
		Assert.Equal(new[] { "Forum 0" }, save.aveHillThings.Select(g => g.name));
	}

	[Fact]
	public void BuildingSaverKeepsTheBuildingsOfTheNamedDistrictAfterItsWait() {
		StreamingScene();
		Make("Fields Farm").tag = "Fields";
		Make("Loggia 0").tag = "PiazSig";
		Make("Pantheon 0").tag = "Canal";
		Make("Harbor 0").tag = "MilPort";
		// Each GetMyBuildings object collects the objects tagged for its own district; Fields Farm
		// carries a tag that none of the three checks below asks for.
		Make("Piazza della Signoria", typeof(GetMyBuildings));
		// The district objects' own names, as DistTrigger and SettTempSave read them.
		Make("Canal", typeof(GetMyBuildings));
		Make("MilPort District", typeof(GetMyBuildings));
		BuildingSaver saver = GameObject.Find("Play Assets").GetComponent<BuildingSaver>();
		Host.RunFor(19.9f);
		Assert.Empty(saver.piazSigThings);
		Host.RunFor(0.2f);
		// Nothing was kept at 19.9 seconds and the list is full at 20.1 seconds, so the wait ends
		// between the two.
		Assert.Equal(new[] { "Loggia 0" }, saver.piazSigThings.Select(g => g.name));
		Assert.Equal(new[] { "Pantheon 0" }, saver.canalThings.Select(g => g.name));
		Assert.Equal(new[] { "Harbor 0" }, saver.milPortThings.Select(g => g.name));
	}

	[Fact]
	public void WallsAndRailNetworkEnteredBeforeTheirIdIsKnownTurnOnOnceItIs() {
		SettTempSave save = StreamingScene(typeof(PalisadeLots), typeof(RailNetLots));
		District("Palisade", "Palisade", Vector3.zero, typeof(WallTrigger)).tag = "WallsTowers";
		// At z 2000 the rail network is far from the origin, so only the station collider can show
		// it.
		District("Rail Network", "RailNet", new Vector3(0, 0, 2000), typeof(RailNetTrigger));
		GameObject walls = Make("Wall Collider", typeof(WallColliderTrigger));
		GameObject station = Make("Station Collider", typeof(RailNetColTrigger));
		Collider body = Make("Player", typeof(Collider)).GetComponent<Collider>();
		body.tag = "Player";
		Host.Frame();
		Host.Deliver(walls, "OnTriggerEnter", body);
		Host.Deliver(station, "OnTriggerEnter", body);
		// The player is inside both colliders, but the ids are not known yet, so nothing shows.
		Host.Frames(5);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Palsd"));

		// The settlement's load has now given the districts their ids.
		(save.palsd, save.railNet) = (17, 18);
		// Setting the ids is enough; no new trigger event is delivered. The districts turn on
		// within five seconds.
		Host.RunFor(5);
		Assert.Equal(new[] { "Palisade Line 0" }, GameObject.FindGameObjectsWithTag("Palsd").Select(g => g.name));
		Assert.Equal(new[] { "Sorting Station 0" }, GameObject.FindGameObjectsWithTag("RailNet").Select(g => g.name));

		Host.Deliver(walls, "OnTriggerExit", body);
		Host.Deliver(station, "OnTriggerExit", body);
		Host.Frames(3);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Palsd"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("RailNet"));
	}

	[Fact]
	public void RoadsShowWhileThePlayerIsOutsideTheInnerColliderAndInternalRoadsLearnTheirId() {
		SettTempSave save = StreamingScene(typeof(ExtRoadsLots), typeof(IntRoadsLots));
		save.extRoads = 20;
		District("External Roads", "ExtRoads", Vector3.zero, typeof(RoadsTrigger)).tag = "Roads";
		IntRoadsTrigger internalRoads = District("Internal Roads", "IntRoads", new Vector3(0, 0, 50), typeof(IntRoadsTrigger)).GetComponent<IntRoadsTrigger>();
		GameObject inner = Make("Inner Collider", typeof(InternalColTrigger));
		Collider body = Make("Player", typeof(Collider)).GetComponent<Collider>();
		body.tag = "Player";
		// The player was never delivered into the inner collider, so it counts as outside, and the
		// external roads (id 20) show.
		Host.RunFor(5);
		Assert.Equal(new[] { "Boat Launch 0" }, GameObject.FindGameObjectsWithTag("ExtRoads").Select(g => g.name));

		Host.Deliver(inner, "OnTriggerEnter", body);
		Host.Frames(3);
		Assert.Empty(GameObject.FindGameObjectsWithTag("ExtRoads"));
		// Entering the inner collider hides both the road buildings and the road lot.
		Assert.Null(GameObject.Find("External Roads/ExtRoads Lot 1"));

		// Internal roads placed by the builder are told their district's id, and stay shown.
		GameObject.Find("Json Instructions").GetComponent<BuildComplete>().StartCoroutine("GetBuildingData", 19);
		// Twelve seconds pass before the checks that the internal roads took id 19, logged no
		// "GetDID" error, kept their lot and recorded their fountain.
		Host.RunFor(12);
		Assert.Equal(19, internalRoads.dID);
		Assert.DoesNotContain(Host.Errors, e => e.Contains("GetDID"));
		Assert.NotNull(GameObject.Find("Internal Roads/IntRoads Lot 1"));
		Assert.Equal(new[] { "Central Fountain 0" }, save.intRoadsThings.Select(g => g.name));
	}

	[Fact]
	public void BuildingShowsWholeNearASilhouetteFartherAndNothingFarAway() {
		GameObject player = TaggedPlayer(new Vector3(0, 0, 100));
		// The player is registered both by tag and through ClientAPI before the LOD component's
		// first frame.
		ClientAPI.SetPlayerObject(player);
		Make("Granary 0", typeof(TestLOD));
		foreach (string part in new[] { "BuildingSilhouette", "BuildingOutline", "BuildingHighlight", "Walls" }) Make("Granary 0/" + part);
		Host.Frame();
		Assert.NotNull(GameObject.Find("Granary 0/Walls"));
		Assert.Null(GameObject.Find("Granary 0/BuildingSilhouette"));
		player.transform.position = new Vector3(0, 0, 200);
		Host.Frame();
		Assert.Null(GameObject.Find("Granary 0/Walls"));
		// At 100 the walls show and the silhouette does not; at 200 only the silhouette shows. The
		// full-detail limit therefore lies between 100 and 200.
		Assert.NotNull(GameObject.Find("Granary 0/BuildingSilhouette"));
		player.transform.position = new Vector3(0, 0, 300);
		Host.Frame();
		// At 300 all four parts are hidden, so the outer limit lies between 200 and 300.
		Assert.All(new[] { "BuildingSilhouette", "BuildingOutline", "BuildingHighlight", "Walls" }, part => Assert.Null(GameObject.Find("Granary 0/" + part)));
	}

	[Fact]
	public void FlagsShowTheImageTheServerNamesElseNoFlag() {
		Serve("districts");
		BuildingData data = Building("Rank 1 Mill");
		data.ownerFlagID = 8;
		data.distFlagID = 6;
		GameObject owner = Make("Rank 1 Mill/Owner Flag", typeof(MeshRenderer), typeof(OwnerFlag));
		GameObject minister = Make("Rank 1 Mill/Minister Flag", typeof(MeshRenderer), typeof(MinisterFlag));
		GameObject sovereign = Make("Rank 1 Mill/Settlement Flag", typeof(MeshRenderer), typeof(SettlementFlag));
		Host.RunFor(1);
		Assert.Equal("eagle", Shown(owner));
		Assert.Equal("NoFlag", Shown(minister));
		// The owner id 8 gives "eagle" and the settlement flag gives "lion". The minister flag got
		// no image and shows the NoFlag material.
		Assert.Equal("lion", Shown(sovereign));
	}

	[Fact]
	public void FlagWithNoAnswerShowsNoFlagAfterTenSeconds() {
		Serve("districts");
		Building("Rank 1 Mill").ownerFlagID = 404;
		GameObject owner = Make("Rank 1 Mill/Owner Flag", typeof(MeshRenderer), typeof(OwnerFlag));
		GameObject sovereign = Make("Rank 1 Mill/Settlement Flag", typeof(MeshRenderer), typeof(SettlementFlag));
		Host.RunFor(9.9f);
		// Before ten seconds the owner flag still shows its starting material's name, while the
		// failed request has already logged "Fail Whale!".
		Assert.Equal("", Shown(owner));
		Assert.Contains(Host.Errors, e => e.StartsWith("Fail Whale!"));
		Host.RunFor(0.2f);
		Assert.Equal("NoFlag", Shown(owner));
		// After 10.1 seconds both flags fall back to NoFlag, including the settlement flag, whose
		// building has no distFlagID set here.
		Assert.Equal("NoFlag", Shown(sovereign));
	}

	[Fact]
	public void ClickedBuildingFillsTheScrollWithItsLevelNameOwnerAndAddress() {
		GameObject player = TaggedPlayer(Vector3.zero);
		foreach (string line in new[] { "Name", "Owner", "Address" }) Make("Player/Scroll/" + line, typeof(TextMesh));
		BuildingData data = Building("Rank 2 Mill");
		data.dataLevel = 2;
		data.dataName = "Mill";
		data.dataOwner = "Ada";
		data.district = "Marketplace";
		data.Lot = 4;
		MeshRenderer outline = Make("Rank 2 Mill/BuildingOutline", typeof(MeshRenderer)).GetComponent<MeshRenderer>();
		GameObject selector = Make("Rank 2 Mill/Selector", typeof(BuildingSelector));
		Host.RunFor(3.1f);
		// After 3.1 seconds the scroll is gone until a click brings it back.
		Assert.Null(GameObject.Find("Player/Scroll"));

		Host.Hover(selector);
		Host.Frame();
		Assert.True(outline.enabled);
		// Hovering enables the outline in green; the click below turns it blue.
		Assert.Equal("Outline Green", outline.material.name);
		Input.Click();
		Host.Frame();
		Assert.Equal("Outline Blue", outline.material.name);
		Assert.Equal("Lvl 2\nMill", GameObject.Find("Player/Scroll/Name").GetComponent<TextMesh>().text);
		Assert.Equal("Owned by \nAda", GameObject.Find("Player/Scroll/Owner").GetComponent<TextMesh>().text);
		// Each line puts its label before a newline. The address joins district and lot number on
		// separate lines, so lot 4 appears as "Lot 4".
		Assert.Equal("Address: \nMarketplace\nLot 4", GameObject.Find("Player/Scroll/Address").GetComponent<TextMesh>().text);

		Host.Hover(null);
		Input.Click();
		Host.Frame();
		// Clicking with nothing hovered hides the scroll and the outline.
		Assert.Null(GameObject.Find("Player/Scroll"));
		Assert.False(outline.enabled);
	}

	[Fact]
	public void SignsLoadTheirPagesEachTimeThePlayerComesNearAndARedirectLoadsOnClick() {
		GameObject player = TaggedPlayer(new Vector3(0, 0, 50));
		GameObject signView = Make("SignView", typeof(CoherentUIView));
		CoherentUIView districtView = Make("DistrictView", typeof(CoherentUIView)).GetComponent<CoherentUIView>();
		BuildingData data = Building("Rank 1 Mill");
		data.dataID = 41;
		data.dID = 12;
		Make("Rank 1 Mill/Building Sign", typeof(InfoSignURL));
		Make("Rank 1 Mill/District Sign", typeof(DistrictURLDisplay));
		Host.Frames(3);
		Assert.Empty(signView.GetComponent<CoherentUIView>().View.Loaded);
		// At distance 50 neither view has loaded a page.
		Assert.Empty(districtView.View.Loaded);

		player.transform.position = new Vector3(0, 0, 5);
		Host.Frames(3);
		player.transform.position = new Vector3(0, 0, 50);
		Host.Frames(3);
		player.transform.position = new Vector3(0, 0, 5);
		Host.Frames(3);
		// Two approaches to distance 5, with distance 50 in between, give two identical loads per
		// view: each new approach loads once more.
		Assert.Equal(new[] { "http://game.example/p/building/41/yes", "http://game.example/p/building/41/yes" }, signView.GetComponent<CoherentUIView>().View.Loaded);
		Assert.Equal(new[] { "http://game.example/set_did/12", "http://game.example/set_did/12" }, districtView.View.Loaded);

		GameObject redirect = Make("Home Link", typeof(CoUIRedirect));
		redirect.GetComponent<CoUIRedirect>().view = signView;
		Host.Frame();
		Host.Hover(redirect);
		Input.Click();
		Host.Frame();
		// Clicking the hovered redirect sets its view's URL to the game's base page.
		Assert.Equal("http://game.example", signView.GetComponent<CoherentUIView>().View.URL);
	}

	[Fact]
	public void DistrictButtonCarriesItsDistrictIntoTheViewSceneWhichLoadsItsPage() {
		// The callback stands for the loaded scene's contents and creates its view and page loader
		// when a scene loads.
		Host.OnSceneLoad = scene => {
			Make("back_face", typeof(CoherentUIView));
			Make("Page", typeof(VisitDistrictLoad));
		};
		GameObject button = Make("District Button", typeof(MeshRenderer), typeof(InfoSign_WebButton));
		button.GetComponent<InfoSign_WebButton>().dID = 12;
		Host.Frame();
		Host.Hover(button);
		Host.Frame();
		// Hovering turns the button's renderer on.
		Assert.True(button.GetComponent<MeshRenderer>().enabled);
		Input.Click();
		Host.Frame();
		// The click loads exactly one scene, "SeeDistrictView".
		Assert.Equal(new[] { "SeeDistrictView" }, Host.LoadedScenes);

		Host.RunFor(2.1f);
		// The dID 12 set on the button reaches the new scene's page. A Holding_dID clone carries
		// it and is gone about a second later.
		Assert.Equal(new[] { "http://settlements.example/set_did/12" }, GameObject.Find("back_face").GetComponent<CoherentUIView>().View.Loaded);
		Assert.NotNull(GameObject.Find("Holding_dID(Clone)"));
		Host.RunFor(1);
		Assert.Null(GameObject.Find("Holding_dID(Clone)"));
	}

	[Fact]
	public void BuildingBecomesItsNextRankAfterItsWait() {
		GameObject mill = Make("Rank 1 Windmill", typeof(BuildingManager));
		mill.transform.position = new Vector3(5, 0, 7);
		Host.RunFor(4.9f);
		// At 4.9 seconds no upgrade exists yet; at 5.1 seconds it does.
		Assert.Null(GameObject.Find("Rank 2 Windmill(Clone)"));
		Host.RunFor(0.2f);
		GameObject upgraded = GameObject.Find("Rank 2 Windmill(Clone)");
		Assert.NotNull(upgraded);
		Assert.Equal(new Vector3(5, 0, 7), upgraded.transform.position);
		// The check uses == rather than Assert.Null, because a destroyed Unity object compares
		// equal to null while the reference itself stays set.
		Assert.True(mill == null);
	}

	[Fact]
	public void TopRankFallsBackToRankOneAndChopStringLogsTheNameWithoutClone() {
		GameObject mill = Make("Rank 2 Windmill", typeof(BuildingManager));
		Host.RunFor(5.1f);
		// Rank 2 has no higher rank, so its replacement is a Rank 1 clone.
		Assert.NotNull(GameObject.Find("Rank 1 Windmill(Clone)"));
		Assert.True(mill == null);

		RemoveClone.chopString chop = Make("Chop", typeof(RemoveClone.chopString)).GetComponent<RemoveClone.chopString>();
		chop.buildingName = "Rank 1 Windmill(Clone)";
		chop.StartCoroutine(chop.ChopString(4));
		Host.RunFor(3.9f);
		Assert.DoesNotContain("Rank 1 Windmill", Host.Log);
		Host.RunFor(0.2f);
		// After four seconds the log holds the name with "(Clone)" cut off.
		Assert.Contains("Rank 1 Windmill", Host.Log);
	}

	static GimmeURL.URLtoSettID Holder(int settID) {
		// The holder comes from the login scene with its work done there.
		GimmeURL.URLtoSettID holder = Make("HoldingtheID", typeof(GimmeURL.URLtoSettID)).GetComponent<GimmeURL.URLtoSettID>();
		// Disabled so its own start work does not run; sett_ID is set directly instead.
		holder.enabled = false;
		holder.sett_ID = settID;
		return holder;
	}

	[Fact]
	public void NeighboursAreTheSettlementsBesideOursInTheServerList() {
		Serve("districts");
		GimmeURL.URLtoSettID holder = Holder(7);
		Make("Open World", typeof(OpenWorldSetts));
		// Waits, with a limit of 50, until an older neighbour is filled in.
		Assert.True(Host.RunUntil(() => holder.olderNeighborID != 0, 50));
		Assert.Equal(3, holder.olderNeighborID);
		// In the served list, 3 comes just before 7 and 9 just after it.
		Assert.Equal(9, holder.newerNeighborID);
	}

	[Fact]
	public void LastSettlementInTheListHasNoNewerNeighbour() {
		Serve("districts");
		GimmeURL.URLtoSettID holder = Holder(9);
		Make("Open World", typeof(OpenWorldSetts));
		Host.Frames(5);
		Assert.Equal(7, holder.olderNeighborID);
		// 9 is last in the list, so its newer neighbour stays 0 and its older one is 7.
		Assert.Equal(0, holder.newerNeighborID);
	}
}
