using System.Text;
using Building_Data;
using UnityEngine;
using Xunit;

// Jobs 7 to 11: district streaming, flags, building info, building upgrade, neighbouring settlements.
public class DistrictsAndBuildingsTests : GameTest {
	// A building as the settlement builder leaves it: a root object carrying its BuildingData.
	static BuildingData Building(string name) {
		return Make(name, typeof(BuildingData)).GetComponent<BuildingData>();
	}

	static GameObject TaggedPlayer(Vector3 at) {
		GameObject player = Make("Player");
		player.tag = "Player";
		player.transform.position = at;
		return player;
	}

	// The downloaded image shown on the mesh, or the name of the material when it shows none.
	static string Shown(GameObject flag) {
		Material m = flag.GetComponent<MeshRenderer>().material;
		Texture2D image = m.mainTexture as Texture2D;
		return image == null ? m.name : Encoding.ASCII.GetString(image.EncodeToPNG());
	}

	// Job 8.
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
		Assert.Equal("lion", Shown(sovereign));
	}

	[Fact]
	public void FlagWithNoAnswerShowsNoFlagAfterTenSeconds() {
		Serve("districts");
		Building("Rank 1 Mill").ownerFlagID = 404;
		GameObject owner = Make("Rank 1 Mill/Owner Flag", typeof(MeshRenderer), typeof(OwnerFlag));
		GameObject sovereign = Make("Rank 1 Mill/Settlement Flag", typeof(MeshRenderer), typeof(SettlementFlag));
		Host.RunFor(9.9f);
		Assert.Equal("", Shown(owner));
		Assert.Contains(Host.Errors, e => e.StartsWith("Fail Whale!"));
		Host.RunFor(0.2f);
		Assert.Equal("NoFlag", Shown(owner));
		Assert.Equal("NoFlag", Shown(sovereign));
	}

	// Job 9.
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
		Assert.Null(GameObject.Find("Player/Scroll"));

		Host.Hover(selector);
		Host.Frame();
		Assert.True(outline.enabled);
		Assert.Equal("Outline Green", outline.material.name);
		Input.Click();
		Host.Frame();
		Assert.Equal("Outline Blue", outline.material.name);
		Assert.Equal("Lvl 2\nMill", GameObject.Find("Player/Scroll/Name").GetComponent<TextMesh>().text);
		Assert.Equal("Owned by \nAda", GameObject.Find("Player/Scroll/Owner").GetComponent<TextMesh>().text);
		Assert.Equal("Address: \nMarketplace\nLot 4", GameObject.Find("Player/Scroll/Address").GetComponent<TextMesh>().text);

		Host.Hover(null);
		Input.Click();
		Host.Frame();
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
		Assert.Empty(districtView.View.Loaded);

		player.transform.position = new Vector3(0, 0, 5);
		Host.Frames(3);
		player.transform.position = new Vector3(0, 0, 50);
		Host.Frames(3);
		player.transform.position = new Vector3(0, 0, 5);
		Host.Frames(3);
		Assert.Equal(new[] { "http://game.example/p/building/41/yes", "http://game.example/p/building/41/yes" }, signView.GetComponent<CoherentUIView>().View.Loaded);
		Assert.Equal(new[] { "http://game.example/set_did/12", "http://game.example/set_did/12" }, districtView.View.Loaded);

		GameObject redirect = Make("Home Link", typeof(CoUIRedirect));
		redirect.GetComponent<CoUIRedirect>().view = signView;
		Host.Frame();
		Host.Hover(redirect);
		Input.Click();
		Host.Frame();
		Assert.Equal("http://game.example", signView.GetComponent<CoherentUIView>().View.URL);
	}

	[Fact]
	public void DistrictButtonCarriesItsDistrictIntoTheViewSceneWhichLoadsItsPage() {
		Host.OnSceneLoad = scene => {
			Make("back_face", typeof(CoherentUIView));
			Make("Page", typeof(VisitDistrictLoad));
		};
		GameObject button = Make("District Button", typeof(MeshRenderer), typeof(InfoSign_WebButton));
		button.GetComponent<InfoSign_WebButton>().dID = 12;
		Host.Frame();
		Host.Hover(button);
		Host.Frame();
		Assert.True(button.GetComponent<MeshRenderer>().enabled);
		Input.Click();
		Host.Frame();
		Assert.Equal(new[] { "SeeDistrictView" }, Host.LoadedScenes);

		Host.RunFor(2.1f);
		Assert.Equal(new[] { "http://settlements.example/set_did/12" }, GameObject.Find("back_face").GetComponent<CoherentUIView>().View.Loaded);
		Assert.NotNull(GameObject.Find("Holding_dID(Clone)"));
		Host.RunFor(1);
		Assert.Null(GameObject.Find("Holding_dID(Clone)"));
	}

	// Job 10.
	[Fact]
	public void BuildingBecomesItsNextRankAfterItsWait() {
		GameObject mill = Make("Rank 1 Windmill", typeof(BuildingManager));
		mill.transform.position = new Vector3(5, 0, 7);
		Host.RunFor(4.9f);
		Assert.Null(GameObject.Find("Rank 2 Windmill(Clone)"));
		Host.RunFor(0.2f);
		GameObject upgraded = GameObject.Find("Rank 2 Windmill(Clone)");
		Assert.NotNull(upgraded);
		Assert.Equal(new Vector3(5, 0, 7), upgraded.transform.position);
		Assert.True(mill == null);
	}

	[Fact]
	public void TopRankFallsBackToRankOneAndChopStringLogsTheNameWithoutClone() {
		GameObject mill = Make("Rank 2 Windmill", typeof(BuildingManager));
		Host.RunFor(5.1f);
		Assert.NotNull(GameObject.Find("Rank 1 Windmill(Clone)"));
		Assert.True(mill == null);

		RemoveClone.chopString chop = Make("Chop", typeof(RemoveClone.chopString)).GetComponent<RemoveClone.chopString>();
		chop.buildingName = "Rank 1 Windmill(Clone)";
		chop.StartCoroutine(chop.ChopString(4));
		Host.RunFor(3.9f);
		Assert.DoesNotContain("Rank 1 Windmill", Host.Log);
		Host.RunFor(0.2f);
		Assert.Contains("Rank 1 Windmill", Host.Log);
	}

	// Job 11.
	static GimmeURL.URLtoSettID Holder(int settID) {
		// The holder comes from the login scene with its work done there.
		GimmeURL.URLtoSettID holder = Make("HoldingtheID", typeof(GimmeURL.URLtoSettID)).GetComponent<GimmeURL.URLtoSettID>();
		holder.enabled = false;
		holder.sett_ID = settID;
		return holder;
	}

	[Fact]
	public void NeighboursAreTheSettlementsBesideOursInTheServerList() {
		Serve("districts");
		GimmeURL.URLtoSettID holder = Holder(7);
		Make("Open World", typeof(OpenWorldSetts));
		Assert.True(Host.RunUntil(() => holder.olderNeighborID != 0, 50));
		Assert.Equal(3, holder.olderNeighborID);
		Assert.Equal(9, holder.newerNeighborID);
	}

	[Fact]
	public void LastSettlementInTheListHasNoNewerNeighbour() {
		Serve("districts");
		GimmeURL.URLtoSettID holder = Holder(9);
		Make("Open World", typeof(OpenWorldSetts));
		Host.Frames(5);
		Assert.Equal(7, holder.olderNeighborID);
		Assert.Equal(0, holder.newerNeighborID);
	}
}
